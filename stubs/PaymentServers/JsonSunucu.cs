// Shared part of the payment stand-ins (PavoSunucu, OdealSunucu): a small HTTP server on
// 127.0.0.1 that hands each request's path, headers and JSON body to the stand-in and writes its
// answer back as JSON (a string answer is sent as plain text).
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace PaymentServers
{
    public abstract class JsonSunucu : IDisposable
    {
        readonly HttpListener dinleyici = new HttpListener();

        public int Port { get; private set; }

        public string Adres { get { return "http://127.0.0.1:" + Port; } }

        /// <summary>
        /// Starts listening; port 0 takes a free port.
        /// </summary>
        public void Baslat(int port = 0)
        {
            if (port == 0)
            {
                TcpListener bos = new TcpListener(IPAddress.Loopback, 0);
                bos.Start();
                port = ((IPEndPoint)bos.LocalEndpoint).Port;
                bos.Stop();
            }
            Port = port;
            dinleyici.Prefixes.Add(Adres + "/");
            dinleyici.Start();
            new Thread(Dinle) { IsBackground = true }.Start();
        }

        void Dinle()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = dinleyici.GetContext(); }
                catch { return; }
                int durum;
                object cevap;
                try
                {
                    string govde = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    lock (this)
                        durum = Cevapla(ctx.Request.Url.AbsolutePath, ctx.Request.Headers, govde, out cevap);
                }
                catch (Exception ex)
                {
                    // A body that does not fit the model.
                    durum = 400;
                    cevap = ex.Message;
                }
                string metin = cevap as string;
                byte[] veri = Encoding.UTF8.GetBytes(metin ?? JsonConvert.SerializeObject(cevap));
                ctx.Response.StatusCode = durum;
                ctx.Response.ContentType = (metin == null ? "application/json" : "text/plain") + "; charset=utf-8";
                ctx.Response.ContentLength64 = veri.Length;
                ctx.Response.OutputStream.Write(veri, 0, veri.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Answers one request: returns the HTTP status and sets the answer object.
        /// </summary>
        protected abstract int Cevapla(string yol, NameValueCollection basliklar, string govde, out object cevap);

        protected static T Oku<T>(string govde)
        {
            T model = JsonConvert.DeserializeObject<T>(govde);
            if (model == null) throw new Exception("Boş istek");
            return model;
        }

        /// <summary>
        /// A document number as the e-documents carry it: three letters, the year, nine digits.
        /// </summary>
        protected static string BelgeNo(string onek, int sira)
        {
            return onek + DateTime.Now.Year + sira.ToString("000000000");
        }

        public void Dispose()
        {
            dinleyici.Close();
        }
    }
}
