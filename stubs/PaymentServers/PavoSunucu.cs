// Stand-in for the Pavo payment device's HTTP API, which the program's PavoProcess reaches at
// ODEALBASEURL: POST /Pairing, /CompleteSale, /Login, /Logout, /CreateReport, /GetSaleResult.
// No device is attached: it keeps the device's serial number, the last transaction sequence, the
// cashier logged in, the card limit and the sales it completed, and answers each call from the
// request with the program's own Pavo response models.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using dalreRex.PaymentSystems.Pavo;
using Newtonsoft.Json;

namespace PaymentServers
{
    public class PavoSunucu : JsonSunucu
    {
        /// <summary>
        /// Error codes of the answers. 73: the sequence was already used (the program resends
        /// with the device's sequence plus one).
        /// </summary>
        public const int HataSeriNo = 11, HataOdeme = 12, HataUrunYok = 13, HataGiris = 14, HataOturum = 15, HataSatisYok = 16, HataSira = 73, HataKart = 51;

        /// <summary>
        /// StatusId of a completed sale (7 would be a sale the customer cancelled on the device).
        /// </summary>
        public const int SatisTamamlandi = 1;

        public string SeriNo;
        public int SonSira;
        public string Kasiyer;

        /// <summary>
        /// What the card of the next payments may draw; a card payment above it is declined.
        /// </summary>
        public double KartLimiti = double.MaxValue;

        /// <summary>
        /// Completed sales by their transaction sequence.
        /// </summary>
        public readonly Dictionary<int, PavoSendInvoiceResponse.InvoiceResponse> Satislar = new Dictionary<int, PavoSendInvoiceResponse.InvoiceResponse>();

        int belgeSira;

        public PavoSunucu(string seriNo, int sonSira = 0)
        {
            SeriNo = seriNo;
            SonSira = sonSira;
        }

        PavoSendInvoiceResponse.TransactionHandle Handle(string fingerprint)
        {
            return new PavoSendInvoiceResponse.TransactionHandle { SerialNumber = SeriNo, Fingerprint = fingerprint, TransactionSequence = SonSira, TransactionDate = DateTime.Now };
        }

        /// <summary>
        /// The same handle in the shape of another response model.
        /// </summary>
        static T Kopya<T>(object o)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(o));
        }

        protected override int Cevapla(string yol, NameValueCollection basliklar, string govde, out object cevap)
        {
            // Every request carries a TransactionHandle; the serial number must be this device's.
            var istek = Oku<PavoGetSaleResultModel.SaleResult>(govde);
            string seri = istek.TransactionHandle?.SerialNumber;
            string parmakIzi = istek.TransactionHandle?.Fingerprint;
            string seriHata = seri == SeriNo ? null : "Seri numarası bu cihaza ait değil: " + seri;
            switch (yol)
            {
                case "/Pairing":
                    cevap = new PavoPairResponse.PairResponse { HasError = seriHata != null, Message = seriHata, TransactionHandle = Kopya<PavoPairResponse.TransactionHandle>(Handle(parmakIzi)) };
                    return 200;
                case "/CompleteSale":
                    cevap = Satis(Oku<PavoSendInvoiceModel.Invoice>(govde), seriHata);
                    return 200;
                case "/Login":
                case "/Logout":
                    cevap = Oturum(yol == "/Login" ? Oku<PavoLoginModel.Login>(govde).LoginInfo : null, seriHata, parmakIzi);
                    return 200;
                case "/CreateReport":
                    cevap = Rapor(seriHata, parmakIzi);
                    return 200;
                case "/GetSaleResult":
                    PavoSendInvoiceResponse.InvoiceResponse satis;
                    int sira = istek.TransactionHandle?.TransactionSequence ?? 0;
                    if (seriHata == null && !Satislar.TryGetValue(sira, out satis))
                        seriHata = "Bu sıra numarasıyla satış yok: " + sira;
                    cevap = seriHata != null
                        ? new PavoGetSaleResultResponse.GetSaleResult { HasError = true, ErrorCode = seri == SeriNo ? HataSatisYok : HataSeriNo, Message = seriHata, TransactionHandle = Kopya<PavoGetSaleResultResponse.TransactionHandle>(Handle(parmakIzi)) }
                        : Kopya<PavoGetSaleResultResponse.GetSaleResult>(Satislar[sira]);
                    return 200;
            }
            cevap = "Bilinmeyen uç: " + yol;
            return 404;
        }

        PavoSendInvoiceResponse.InvoiceResponse Hata(int kod, string mesaj, string parmakIzi)
        {
            return new PavoSendInvoiceResponse.InvoiceResponse { HasError = true, ErrorCode = kod, Message = mesaj, TransactionHandle = Handle(parmakIzi) };
        }

        PavoSendInvoiceResponse.InvoiceResponse Satis(PavoSendInvoiceModel.Invoice fatura, string seriHata)
        {
            var th = fatura.TransactionHandle;
            var sale = fatura.Sale;
            if (seriHata != null) return Hata(HataSeriNo, seriHata, th.Fingerprint);
            if (th.TransactionSequence <= SonSira)
                return Hata(HataSira, "Sıra numarası daha önce kullanıldı: " + th.TransactionSequence, th.Fingerprint);
            // From here on the sequence is used, whether the sale is completed or refused.
            SonSira = th.TransactionSequence;
            var satirlar = sale.AddedSaleItems ?? new List<PavoSendInvoiceModel.AddedSaleItem>();
            var odemeler = sale.PaymentInformations ?? new List<PavoSendInvoiceModel.PaymentInformation>();
            if (satirlar.Count == 0) return Hata(HataUrunYok, "Satışta ürün yok", th.Fingerprint);
            if (odemeler.Sum(o => o.Amount) < sale.TotalPrice - 0.01)
                return Hata(HataOdeme, string.Format("Ödemeler ({0:0.00}) satış tutarını ({1:0.00}) karşılamıyor", odemeler.Sum(o => o.Amount), sale.TotalPrice), th.Fingerprint);
            double kart = odemeler.Where(o => o.Mediator != 1 && o.Mediator != 27).Sum(o => o.Amount);
            if (kart > KartLimiti) return Hata(HataKart, "Kart işlemi onaylanmadı: limit yetersiz", th.Fingerprint);
            if (kart > 0) KartLimiti -= kart;

            // Line totals after the line discounts, scaled to the sale's total so that the
            // sale discount is spread over the lines; VAT is inside each line's total.
            var tutarlar = satirlar.Select(s => s.PriceEffect == null ? s.TotalPriceAmount
                : s.PriceEffect.Type == 1 ? s.TotalPriceAmount * (1 - s.PriceEffect.Rate / 100) : s.TotalPriceAmount - s.PriceEffect.Amount).ToList();
            double oran = tutarlar.Sum() == 0 ? 0 : sale.TotalPrice / tutarlar.Sum();
            belgeSira++;
            string uid = Guid.NewGuid().ToString();
            var data = new PavoSendInvoiceResponse.Data
            {
                Id = belgeSira,
                SaleNumber = belgeSira.ToString(),
                TypeId = sale.MainDocumentType,
                StatusId = SatisTamamlandi,
                SaleDate = DateTime.Now,
                GrossPrice = sale.GrossPrice,
                TotalPrice = sale.TotalPrice,
                CurrencyCode = "TRY",
                ExchangeRate = 1,
                TerminalSerialNo = SeriNo,
                RefererApp = sale.RefererApp,
                RefererAppVersion = sale.RefererAppVersion,
                SaleUid = uid,
                SaleInquieryLink = Adres + "/Sale/" + uid,
                AddedSaleItems = new List<PavoSendInvoiceResponse.AddedSaleItem>(),
                AddedPayments = new List<PavoSendInvoiceResponse.AddedPayment>(),
                Taxes = new List<PavoSendInvoiceResponse.Taxis>(),
                CustomerParty = sale.CustomerParty == null ? null : new PavoSendInvoiceResponse.CustomerParty
                {
                    CustomerTypeId = sale.CustomerParty.CustomerType, TaxNumber = sale.CustomerParty.TaxNumber, FirstName = sale.CustomerParty.FirstName,
                    MiddleName = sale.CustomerParty.MiddleName, FamilyName = sale.CustomerParty.FamilyName, PhoneNo = sale.CustomerParty.Phone,
                    EMail = sale.CustomerParty.EMail, Country = sale.CustomerParty.Country, City = sale.CustomerParty.City,
                    District = sale.CustomerParty.District, Address = sale.CustomerParty.Address
                },
                // A company (tax number, type 2) gets an e-invoice, anyone else an e-archive invoice.
                FinancialDocuments = new List<PavoSendInvoiceResponse.FinancialDocument> { new PavoSendInvoiceResponse.FinancialDocument {
                    Id = belgeSira,
                    InvoiceNo = BelgeNo(sale.CustomerParty?.CustomerType == 2 ? "PEF" : "PEA", belgeSira),
                    DocumentNo = Guid.NewGuid().ToString().ToUpper(),
                    Type = sale.CustomerParty?.CustomerType == 2
                        ? new PavoSendInvoiceResponse.Type { Id = 2, Name = "E-Fatura", Cancellable = true }
                        : new PavoSendInvoiceResponse.Type { Id = 1, Name = "E-Arşiv", Cancellable = true } } }
            };
            for (int i = 0; i < satirlar.Count; i++)
            {
                var s = satirlar[i];
                int kdv;
                int.TryParse((s.TaxGroupCode ?? "").Replace("KDV", ""), out kdv);
                double toplam = Math.Round(tutarlar[i] * oran, 2);
                double vergi = Math.Round(toplam * kdv / (100 + kdv), 2);
                data.AddedSaleItems.Add(new PavoSendInvoiceResponse.AddedSaleItem { Id = i + 1, StatusId = SatisTamamlandi, Name = s.Name, ItemQuantity = s.ItemQuantity, UnitPriceAmount = s.UnitPriceAmount, GrossPriceAmount = s.GrossPriceAmount, TotalPriceAmount = toplam, VATAmount = vergi, VATRate = kdv, ReservedText = s.ReservedText, UnitName = s.UnitCode, IsGeneric = s.IsGeneric });
                var grup = data.Taxes.FirstOrDefault(t => t.TaxRate == kdv);
                if (grup == null) data.Taxes.Add(grup = new PavoSendInvoiceResponse.Taxis { TaxRate = kdv });
                grup.TotalAmount += toplam;
                grup.TotalTaxAmount += vergi;
            }
            data.TotalVATAmount = data.Taxes.Sum(t => t.TotalTaxAmount);
            foreach (var o in odemeler)
            {
                int id = data.AddedPayments.Count + 1;
                data.AddedPayments.Add(new PavoSendInvoiceResponse.AddedPayment
                {
                    Id = id, SaleId = data.Id, StatusId = SatisTamamlandi, PaymentAmount = o.Amount, PaymentMediatorId = o.Mediator, CurrencyCode = "TRY", ExchangeRate = 1,
                    CashPayment = o.Mediator == 1 ? new PavoSendInvoiceResponse.CashPayment { Id = id, PaymentId = id, SaleId = data.Id, GivenAmount = o.GivenAmount, ChangeAmount = o.GivenAmount - o.Amount } : null,
                    OnlinePayment = o.Mediator == 1 ? null : new PavoSendInvoiceResponse.OnlinePayment { Id = id, PaymentId = id, SaleId = data.Id, PaymentMediatorId = o.Mediator, TransactionNo = th.TransactionSequence.ToString(), AuthorizationCode = (belgeSira * 1000 + id).ToString("000000") }
                });
            }
            data.MultiPayment = data.AddedPayments.Count > 1;
            var cevap = new PavoSendInvoiceResponse.InvoiceResponse { HasError = false, ErrorCode = 0, TransactionHandle = Handle(th.Fingerprint), Data = data };
            Satislar[th.TransactionSequence] = cevap;
            return cevap;
        }

        PavoLoginLogoutResponse.LoginLogout Oturum(PavoLoginModel.LoginInfo giris, string seriHata, string parmakIzi)
        {
            var cevap = new PavoLoginLogoutResponse.LoginLogout { TransactionHandle = Kopya<PavoLoginLogoutResponse.TransactionHandle>(Handle(parmakIzi)), Data = new PavoLoginLogoutResponse.Data { Errors = new List<string>() } };
            if (seriHata != null) { cevap.ErrorCode = HataSeriNo; cevap.Message = seriHata; }
            else if (giris != null && (string.IsNullOrEmpty(giris.UserName) || string.IsNullOrEmpty(giris.Password))) { cevap.ErrorCode = HataGiris; cevap.Message = "Kullanıcı adı ve şifre gerekli"; }
            else if (giris == null && Kasiyer == null) { cevap.ErrorCode = HataOturum; cevap.Message = "Açık oturum yok"; }
            else Kasiyer = giris?.UserName;
            cevap.HasError = cevap.Message != null;
            if (cevap.HasError) cevap.Data.Errors.Add(cevap.Message);
            return cevap;
        }

        PavoReportResponse.ReportRespons Rapor(string seriHata, string parmakIzi)
        {
            var cevap = new PavoReportResponse.ReportRespons { HasError = seriHata != null, ErrorCode = seriHata == null ? 0 : HataSeriNo, Message = seriHata, TransactionHandle = Kopya<PavoReportResponse.TransactionHandle>(Handle(parmakIzi)) };
            if (seriHata != null) return cevap;
            var odemeler = Satislar.Values.SelectMany(s => s.Data.AddedPayments).ToList();
            cevap.Data = new PavoReportResponse.Data
            {
                reportResult = string.Format("Satış: {0}, Toplam: {1:0.00}, Nakit: {2:0.00}, Kart: {3:0.00}, KDV: {4:0.00}",
                    Satislar.Count, Satislar.Values.Sum(s => s.Data.TotalPrice), odemeler.Where(o => o.PaymentMediatorId == 1).Sum(o => o.PaymentAmount),
                    odemeler.Where(o => o.PaymentMediatorId != 1 && o.PaymentMediatorId != 27).Sum(o => o.PaymentAmount), Satislar.Values.Sum(s => s.Data.TotalVATAmount)),
                images = new List<string>(),
                datas = new List<PavoReportResponse.Data>()
            };
            return cevap;
        }
    }
}
