// Stand-in for OpenFTP (FTP client library; not served by NuGet here). Only the members the lib
// calls (trexLib.FTPDosyaGonder): connect, upload one file, read its progress, disconnect. The
// upload is done for real through System.Net.FtpWebRequest, and ends before Upload returns.
using System;
using System.IO;
using System.Net;

namespace OpenFTP
{
    public class FTP
    {
        internal string Host = "";
        internal NetworkCredential Credential;

        public FTP()
        {
            Files = new FTPFiles(this);
        }

        public FTPFiles Files { get; private set; }

        public void Connect(string host, string userName, string password)
        {
            Host = host ?? "";
            Credential = new NetworkCredential(userName, password);
        }

        public void Disconnect()
        {
            Credential = null;
        }
    }

    public class FTPFiles
    {
        private readonly FTP ftp;

        internal FTPFiles(FTP ftp)
        {
            this.ftp = ftp;
        }

        public bool UploadComplete { get; private set; }
        public long TotalBytes { get; private set; }
        public int PercentComplete { get; private set; }

        /// <summary>Sends the local file under the remote name into the server's login folder.</summary>
        public void Upload(string remoteName, string localPath)
        {
            if (ftp.Credential == null) throw new InvalidOperationException("Not connected");
            UploadComplete = false;
            TotalBytes = 0;
            PercentComplete = 0;
            string host = ftp.Host.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase) ? ftp.Host : "ftp://" + ftp.Host;
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(host.TrimEnd('/') + "/" + remoteName);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = ftp.Credential;
            byte[] content = File.ReadAllBytes(localPath);
            request.ContentLength = content.Length;
            using (Stream s = request.GetRequestStream())
                s.Write(content, 0, content.Length);
            using (request.GetResponse()) { }
            TotalBytes = content.Length;
            PercentComplete = 100;
            UploadComplete = true;
        }
    }
}
