// Stand-in for the Ödeal cloud basket service, which the program's OdeAlProcess reaches at
// ODEALBASEURL (else the provider's test hosts): POST /v1/Auth/AccessToken,
// /v1/Basket/BasketTransfer and /v1/Basket/GetBasketStatus. No service is reached: it keeps one
// account (e-mail, password, tax number), the device keys registered to it, the tokens it gave
// and the baskets it received, and answers from the request with the program's basketModel.
// A basket moves one step each time its status is read: waiting (1000), paid with its document
// number (5000), documented with its PDF link (6000), as a device completing it would.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using dalreRex.PaymentSystems.OdeAl;

namespace PaymentServers
{
    public class OdealSunucu : JsonSunucu
    {
        public const int Bekliyor = 1000, Odendi = 5000, Belgelendi = 6000;

        public string Eposta, Sifre, Vkn, Unvan;

        /// <summary>
        /// externalDeviceKey values of the devices registered to the account.
        /// </summary>
        public readonly List<string> Cihazlar = new List<string>();

        public readonly Dictionary<string, basketModel.Basket> Sepetler = new Dictionary<string, basketModel.Basket>();

        readonly List<string> anahtarlar = new List<string>();
        int belgeSira;

        public OdealSunucu(string eposta, string sifre, string vkn, params string[] cihazlar)
        {
            Eposta = eposta;
            Sifre = sifre;
            Vkn = vkn;
            Unvan = "Mağaza " + vkn;
            Cihazlar.AddRange(cihazlar);
        }

        protected override int Cevapla(string yol, NameValueCollection basliklar, string govde, out object cevap)
        {
            if (yol == "/v1/Auth/AccessToken")
                return Giris(Oku<basketModel.AccessToken>(govde), out cevap);
            if (yol != "/v1/Basket/BasketTransfer" && yol != "/v1/Basket/GetBasketStatus")
            {
                cevap = "Bilinmeyen uç: " + yol;
                return 404;
            }
            string yetki = basliklar["Authorization"] ?? "";
            if (!yetki.StartsWith("Bearer ") || !anahtarlar.Contains(yetki.Substring(7)))
            {
                cevap = "Yetkisiz istek: geçerli bir erişim anahtarı yok";
                return 401;
            }
            if (yol == "/v1/Basket/BasketTransfer")
                return Aktar(Oku<basketModel.Basket>(govde), out cevap);
            basketModel.Basket sepet;
            string kod = Oku<basketModel.StatusReferenceCode>(govde).referenceCode ?? "";
            if (!Sepetler.TryGetValue(kod, out sepet))
            {
                cevap = "Sepet bulunamadı: " + kod;
                return 404;
            }
            Ilerlet(sepet);
            cevap = sepet;
            return 200;
        }

        int Giris(basketModel.AccessToken istek, out object cevap)
        {
            var sonuc = new basketModel.AccessTokenResponseBody.Root { customers = new List<basketModel.AccessTokenResponseBody.Customer>() };
            sonuc.isSucceed = string.Equals(istek.eMail, Eposta, StringComparison.OrdinalIgnoreCase) && istek.password == Sifre && istek.customerIdentity == Vkn;
            cevap = sonuc;
            if (!sonuc.isSucceed)
            {
                sonuc.result = "E-posta, şifre veya vergi numarası hatalı";
                sonuc.resultEnumValue = 401;
                return 401;
            }
            sonuc.accessToken = Guid.NewGuid().ToString("N");
            sonuc.refreshToken = Guid.NewGuid().ToString("N");
            anahtarlar.Add(sonuc.accessToken);
            sonuc.result = "OK";
            sonuc.customers.Add(new basketModel.AccessTokenResponseBody.Customer { identity = Vkn, title = Unvan });
            sonuc.userInfo = new basketModel.AccessTokenResponseBody.UserInfo { name = istek.name, surname = istek.surname, loggedCustomerIdentity = Vkn, loggedCustomerTitle = Unvan };
            return 200;
        }

        int Aktar(basketModel.Basket sepet, out object cevap)
        {
            double odenen = (sepet.paymentOptions ?? new List<basketModel.PaymentOption>()).Sum(p => p.amount);
            if (string.IsNullOrEmpty(sepet.referenceCode) || Sepetler.ContainsKey(sepet.referenceCode))
                cevap = "Referans kodu boş ya da daha önce kullanıldı: " + sepet.referenceCode;
            else if (!Cihazlar.Contains(sepet.externalDeviceKey))
                cevap = "Cihaz bu hesaba tanımlı değil: " + sepet.externalDeviceKey;
            else if (sepet.items == null || sepet.items.Count == 0)
                cevap = "Sepette ürün yok";
            else if (sepet.price == null || odenen < sepet.price.grossPrice - 0.01)
                cevap = string.Format("Ödeme tutarı ({0:0.00}) sepet tutarından ({1:0.00}) az", odenen, sepet.price?.grossPrice ?? 0);
            else
            {
                sepet.status = "WAITING";
                sepet.statusEnumValue = Bekliyor;
                sepet.number = null;
                sepet.pdfUrl = null;
                Sepetler[sepet.referenceCode] = sepet;
                cevap = sepet;
                return 200;
            }
            return 400;
        }

        /// <summary>
        /// A company's basket (10-digit tax number) becomes an e-invoice, any other an e-archive
        /// invoice.
        /// </summary>
        void Ilerlet(basketModel.Basket sepet)
        {
            if (sepet.statusEnumValue == Bekliyor)
            {
                bool efatura = (sepet.customer?.taxNumber ?? "").Length == 10;
                sepet.type = efatura ? "EFATURA" : "EARSIV";
                sepet.number = BelgeNo(efatura ? "OEF" : "OEA", ++belgeSira);
                sepet.status = "PAID";
                sepet.statusEnumValue = Odendi;
            }
            else if (sepet.statusEnumValue == Odendi)
            {
                sepet.documentDate = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                sepet.pdfUrl = Adres + "/v1/Document/Pdf?kod=" + Guid.NewGuid().ToString().ToUpper();
                sepet.status = "COMPLETED";
                sepet.statusEnumValue = Belgelendi;
            }
        }
    }
}
