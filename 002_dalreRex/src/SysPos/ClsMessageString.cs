/*
 * Holds the user-facing text of the point-of-sale screens in one object. The constructor gives
 * each public string property a Turkish default, and callers read the properties when they build
 * message boxes, labels, buttons and status lines. Every property has a public setter, so any code
 * holding an instance can replace a default after construction, and later reads of that instance
 * return the new text. Many values are fragments meant to be joined to other fragments or to
 * runtime values, and some hold composite-format placeholders. Their exact leading line breaks,
 * quotes, spaces and trailing colons are therefore part of how the pieces fit together.
 */
namespace SysPos
{
    /// <summary>
    /// Has no logic beyond auto-properties and a constructor, and no static state. Each instance
    /// gets its own copy of the defaults, so changing a property on one instance leaves every other
    /// instance as constructed. The property prefixes group the texts by kind and are used as they
    /// stand.
    /// </summary>
    public class ClsMessageString
    {
        // ReSharper disable InconsistentNaming

        public string msg_sunucubaglantisiyok { get; set; }
        /// <summary>
        /// The msg_ properties hold message texts whose defaults are assigned in the constructor
        /// below. A string auto-property that the constructor does not assign stays null. Any new
        /// property added here therefore needs its assignment added there too, or callers that
        /// concatenate or format it will get empty text or a null.
        /// </summary>
        public string msg_dildosyasiniguncellenecekeminmisin { get; set; }
        public string msg_anamakinayaverigonderiliyor { get; set; }
        /// <summary>
        /// Its default text is character for character the same as msg_arkaplandaverigonderiliyor.
        /// The two are still separate properties, so replacing or editing one leaves the other with
        /// the old text.
        /// </summary>
        public string msg_arkaplandaanamakinayaverigonderiliyor { get; set; }
        public string msg_carihareketyok { get; set; }
        public string msg_dosyaolusturuldu { get; set; }
        public string msg_satislistesibosolamaz { get; set; }
        public string msg_terminaltanimlariyok { get; set; }
        public string msg_sirketsubebos { get; set; }
        public string msg_indirimdetaylari { get; set; }
        public string msg_tekrardeneyiniz { get; set; }
        public string msg_syspospersonel { get; set; }
        public string msg_urunsatisiyapiniz { get; set; }
        public string msg_bucariborclandirilamaz { get; set; }
        public string msg_nakitiadesisor { get; set; }
        public string msg_belgekopyayazdiriliyor { get; set; }
        public string msg_maliraporyazdiriliyor { get; set; }
        public string msg_veriaktarimiicinsatissonlandir { get; set; }
        /// <summary>
        /// Its default ends with a label followed by a colon, so the text reads as a full sentence
        /// only once a value is appended after it.
        /// </summary>
        public string msg_okcfissiniriasildi { get; set; }
        public string msg_demokayitsiniriaildi { get; set; }
        public string msg_subetanimlariyok { get; set; }
        public string msg_kullanicisubetanimlariyok { get; set; }
        /// <summary>
        /// Its default ends in a colon and a space, so an error description appended directly after
        /// it is already separated from the label without the caller adding a space.
        /// </summary>
        public string msg_hataolustu { get; set; }
        /// <summary>
        /// Its default begins with an apostrophe and a space. It reads correctly only after a text
        /// that opened the quote, for example a quoted name placed in front of it.
        /// </summary>
        public string msg_borclandiriliyor { get; set; }
        /// <summary>
        /// This property and the next three form a chain of fragments. This one ends with a colon,
        /// and msg_harcanantutar, msg_harcanabilecektutar and msg_krediyukleyin each begin with two
        /// CRLF pairs. Joining them in order with amounts after the colons gives one message with a
        /// blank line between parts. For example, limit "100" and spent "40" yield the limit line,
        /// a blank line, then the spent line.
        /// </summary>
        public string msg_gunlukharcamalimiti { get; set; }
        public string msg_harcanantutar { get; set; }
        public string msg_harcanabilecektutar { get; set; }
        public string msg_krediyukleyin { get; set; }
        /// <summary>
        /// Its default ends in a colon after the balance label, so the current balance is expected
        /// to be appended straight after it.
        /// </summary>
        public string msg_yetersizbakiyemevcutbakiyeniz { get; set; }
        public string msg_borcriskiasildi { get; set; }
        /// <summary>
        /// This property and msg_diskolusturmahata both end in a colon, leaving room for an error
        /// detail to be appended after the label.
        /// </summary>
        public string msg_teraziayarlarihatali { get; set; }
        public string msg_diskolusturmatamam { get; set; }
        public string msg_diskolusturmahata { get; set; }
        public string msg_caribuluanamadi { get; set; }
        public string msg_cariseciniz { get; set; }
        public string msg_kkartiseciniz { get; set; }
        public string msg_sifirdanbuyuk { get; set; }
        public string msg_Islembasarili { get; set; }
        public string msg_kkfisitekraryazdirilmaz { get; set; }
        public string msg_fisdahaonceyazdirilmis { get; set; }
        /// <summary>
        /// Its default starts with a minus sign and a space, so the message opens with the symbol
        /// it refers to.
        /// </summary>
        public string msg_eksirakamgirilmez { get; set; }
        public string msg_arkaplandaverigonderiliyor { get; set; }
        public string msg_askidasatisvar { get; set; }
        public string msg_yazarkasabaglantisivarraporalinmaz { get; set; }
        public string msg_giderkartitanimsiz { get; set; }
        public string msg_zorunlualanlar { get; set; }
        public string msg_gereklialanlar { get; set; }
        public string msg_eksikbilgi { get; set; }
        public string msg_uyari { get; set; }
        /// <summary>
        /// Its default ends in a colon so that the rejected tax or identity number can be shown
        /// right after it.
        /// </summary>
        public string msg_verginotcnoyanlis { get; set; }
        public string msg_kurguncellemesibulunamadi { get; set; }
        public string msg_dosyaolustu { get; set; }
        public string msg_kartokutunuz { get; set; }
        public string msg_yetersizbakiye { get; set; }
        public string msg_eminmisiniz { get; set; }
        public string msg_urunbulunamadi { get; set; }
        public string msg_stokkartibulunamadi { get; set; }
        /// <summary>
        /// This property and msg_sube end with a space and colon, and are used as prefixes in front
        /// of a cashier or branch value.
        /// </summary>
        public string msg_kasiyer { get; set; }
        public string msg_sube { get; set; }
        /// <summary>
        /// Its default starts with a space, so it is appended after a name or count without the
        /// caller adding a separator.
        /// </summary>
        public string msg_aktariliyor { get; set; }
        public string msg_verialinmamis { get; set; }
        public string msg_xmldosyasiolusturulsunmu { get; set; }
        /// <summary>
        /// The identifier contains a non-ASCII letter. C# accepts Unicode letters in identifiers,
        /// so every caller must spell the name with that exact character, and a plain ASCII
        /// spelling is a different, unknown member.
        /// </summary>
        public string msg_kullanşicidepohareketleri { get; set; }
        public string msg_askiyaalacaksatisbulunamadi { get; set; }
        public string msg_vardiyaacilisiyapiniz { get; set; }
        public string msg_vardiyaacilisiyapildi { get; set; }
        public string msg_vardiyaacilisihata { get; set; }
        public string msg_hatalisifre { get; set; }
        public string msg_fisbulunamadi { get; set; }
        public string msg_belgeyazdirmadahata { get; set; }
        public string msg_askidakisatislarikapatmadanvardiyakapanmaz { get; set; }
        /// <summary>
        /// Its default has no placeholders. msg_okutulanbarkodkullanilmis reports a related case
        /// and is a format string that needs two arguments.
        /// </summary>
        public string msg_bubarkoddahaonceokutuldu { get; set; }
        public string msg_satisdosyasiyok { get; set; }
        public string msg_klasoreerisilmiyor { get; set; }
        public string msg_yetkilisifredegil { get; set; }
        public string msg_indirimleruygulanmayacak { get; set; }
        public string msg_kasiyersecilmemis { get; set; }
        public string msg_belgeaciklamagirisi { get; set; }
        public string msg_satisiptaledileceksoru { get; set; }
        public string msg_bekleyendosyavarsilinsinmi { get; set; }
        public string msg_kredikartiiadesiyapliyor { get; set; }
        public string msg_okutulanbarkodkullanilmis { get; set; }
        public string msg_urunokutmalisiniz { get; set; }
        public string msg_faturanogirin { get; set; }
        /// <summary>
        /// The X, Z and yk groups each have four texts in a fixed pattern: a confirmation question,
        /// a please-wait text, a completion text and a failure text. A change to one stage's
        /// wording usually needs the matching change in the other three.
        /// </summary>
        public string msg_xraporusor { get; set; }
        public string msg_xraporualiniyor { get; set; }
        public string msg_xraporualindi { get; set; }
        public string msg_xraporualirkenhata { get; set; }
        public string msg_zraporusor { get; set; }
        public string msg_zraporualiniyor { get; set; }
        public string msg_zraporualindi { get; set; }
        public string msg_zraporualirkenhata { get; set; }
        public string msg_ykislemdurdursor { get; set; }
        public string msg_ykislemdurduruluyor { get; set; }
        public string msg_ykislemdurduruldu { get; set; }
        public string msg_ykislemdurdurhata { get; set; }
        public string msg_musteriacilsinmi { get; set; }
        public string msg_islemleritamamlayiniz { get; set; }
        public string msg_personeldegisti { get; set; }
        /// <summary>
        /// Its default starts with CRLF and a space, so it is placed on its own line under whatever
        /// text it is appended to.
        /// </summary>
        public string msg_probramilebilgisaytarkapanacak { get; set; }
        /// <summary>
        /// Its default begins with a space and is appended after an instalment count or amount.
        /// </summary>
        public string msg_taksitolaraktahsil { get; set; }
        public string msg_sysposaktivasyon { get; set; }
        public string msg_programkapatilacak { get; set; }
        public string msg_kullanicigirisiyapilmadi { get; set; }
        public string msg_kullanicipersonelatamasiyok { get; set; }
        public string msg_kullanicibulunamadi { get; set; }
        public string msg_personelseilmedi { get; set; }
        public string msg_sifrezorunlu { get; set; }
        public string msg_otogiris { get; set; }
        public string msg_kullanicisecilmedi { get; set; }
        public string msg_subesecilmedi { get; set; }
        /// <summary>
        /// The msg_lisans texts all begin with a colon and are therefore suffixes for a prefix
        /// placed before them. msg_lisansdefault reports an unknown warning code in the same style.
        /// </summary>
        public string msg_lisansolusturmahata { get; set; }
        public string msg_lisans401 { get; set; }
        public string msg_lisans402 { get; set; }
        public string msg_lisans403 { get; set; }
        public string msg_lisans404 { get; set; }
        public string msg_lisans405 { get; set; }
        public string msg_lisans406 { get; set; }
        public string msg_lisans407 { get; set; }
        public string msg_lisans408 { get; set; }
        public string msg_lisansdefault { get; set; }
        public string msg_smsonaykodu { get; set; }
        /// <summary>
        /// msg_paraustu ends with an opening apostrophe and msg_paraustudovizcinsinden starts with
        /// the closing one. The change amount belongs between them, as traced in the constructor.
        /// </summary>
        public string msg_buyukdegergirdiniz { get; set; }
        public string msg_paraustu { get; set; }
        public string msg_paraustudovizcinsinden { get; set; }
        /// <summary>
        /// Its default ends with a single line feed, so a detail appended after it starts on a new
        /// line.
        /// </summary>
        public string msg_dovizfuncellemehata { get; set; }
        public string msg_dovizkursifirolamaz { get; set; }
        /// <summary>
        /// Its default ends with a total-points label and colon. msg_girilen starts with CRLF, so
        /// the total, then msg_girilen, then the entered value give a two-line message.
        /// </summary>
        public string msg_puantoplamyuksekolamaz { get; set; }
        public string msg_girilen { get; set; }
        public string msg_fistoplamindanfazlakartcekilmez { get; set; }
        public string msg_fisintamaminaindirimyapilamaz { get; set; }
        public string msg_tanimlananecokindirim { get; set; }
        /// <summary>
        /// This property and msg_eksiktahsilatyaptiniz begin with two spaces and are appended after
        /// an amount. Each also contains a line feed before its second sentence.
        /// </summary>
        public string msg_fazlatahsilatyaptiniz { get; set; }
        public string msg_eksiktahsilatyaptiniz { get; set; }
        public string msg_sirketsubetanimlariyok { get; set; }
        public string msg_tekkartgsmnumarasi { get; set; }
        public string msg_tekkartadsoyadgir { get; set; }
        public string msg_tekkartsifregonderilmedi { get; set; }
        public string msg_efatura { get; set; }
        public string msg_earsiv { get; set; }
        public string msg_islemyapiliyor { get; set; }
        /// <summary>
        /// Its default begins with a space, so it follows a name or count directly.
        /// </summary>
        public string msg_tumuaktariliyor { get; set; }
        public string msg_kayityapilmadi { get; set; }
        /// <summary>
        /// Its default ends in a colon so the missing terminal or definition detail can follow it.
        /// </summary>
        public string msg_efaturatanimlariyok { get; set; }
        public string msg_subegrupkoduyok { get; set; }
        public string msg_alacakkartibulunamadi { get; set; }
        public string msg_kurlaranamakinadanalinsinmi { get; set; }
        public string msg_kurlaranamakinadagunceldegil { get; set; }
        public string msg_efaturabelgenouygundegil { get; set; }
        public string msg_devamedilecekfisyok { get; set; }
        public string msg_fisseciniz { get; set; }
        public string msg_guvenlik { get; set; }
        public string msg_internetyok { get; set; }
        public string msg_sifregiriniz { get; set; }
        public string msg_aktarilmisveriler { get; set; }
        public string msg_guncellemealindi { get; set; }
        public string msg_veritabanibakimiyapiliyor { get; set; }
        public string msg_srinobulunamadi { get; set; }
        /// <summary>
        /// Its default starts with a space followed by a currency word, so the maximum amount goes
        /// in front of it.
        /// </summary>
        public string msg_maksimumfiyat { get; set; }
        /// <summary>
        /// This property and msg_evrakkayittahata end in a colon and a space, so exception text
        /// appended to them is already separated.
        /// </summary>
        public string msg_evrakyazdirmahata { get; set; }
        /// <summary>
        /// Its default ends in a colon and space for appended detail.
        /// msg_yazarkasafisiyazdirmahatasi covers a similar failure as a two-argument format string
        /// instead.
        /// </summary>
        public string msg_yazarkasafisiyazdirmahata { get; set; }
        public string msg_miktarlibarkodtanimlarieksik { get; set; }
        public string msg_yazdirilacakformyok { get; set; }
        public string msg_yazdirmaformusecin { get; set; }
        public string msg_evrakkayittahata { get; set; }
        public string msg_yazarkasafisiyazdirilsinmi { get; set; }
        public string msg_yazarkasafisiyazdiriliyor { get; set; }
        public string msg_yazarkasakagityok { get; set; }
        public string msg_yazarkasabaglantikuruluyor { get; set; }
        public string msg_yazarkasasiciluygundegil { get; set; }
        public string msg_yazarkasaservismodunagececek { get; set; }
        public string msg_yazarkasabekleniyor { get; set; }
        public string msg_yazarkasabaglandi { get; set; }
        /// <summary>
        /// These two texts belong to the same case. The first says the sale is being cancelled and
        /// the second says it was cancelled.
        /// </summary>
        public string msg_yazarkasasatissysposfarkli { get; set; }
        public string msg_yazarkasasatissysposfarkliiptlal { get; set; }
        public string msg_indirimgonderirkenhataoldu { get; set; }
        public string msg_islemiptaloldu { get; set; }
        public string msg_islemzamanasimi { get; set; }
        public string msg_yanlisalandabarkodokutuldu { get; set; }
        public string msg_yazarkasabelgetutarsiziptal { get; set; }
        public string msg_yazarkasabaglantisiyokyenidenbaglansinmi { get; set; }
        public string msg_yazarkasafisiyazdirmahatasi { get; set; }
        public string msg_degisiklikleriptaledilecek { get; set; }
        /// <summary>
        /// The two variants differ only in the lengths they state (10 or 11 characters versus 5).
        /// The lengths exist only as text here, and nothing in this class checks any input against
        /// them.
        /// </summary>
        public string msg_evraksecverginoevraknouyari { get; set; }
        public string msg_evraksecverginoevraknouyari5 { get; set; }
        public string msg_veritabaniolusturulamadi { get; set; }
        public string msg_guncellemesoru { get; set; }
        public string msg_kisayollaryukleniyor { get; set; }
        public string msg_iadeolusturuluyor { get; set; }
        public string msg_islemleribitirin { get; set; }
        public string msg_yetkilisifresiuygundegil { get; set; }
        public string msg_gezgintezgahtardosyasiolustu { get; set; }
        public string msg_gezgintezgahtardosyasiokundu { get; set; }
        public string msg_maksimumiskontoorani { get; set; }
        public string msg_yardimprogramdosyayolubelirt { get; set; }
        public string msg_programacilisihatalioldu { get; set; }
        public string msg_adminmodusor { get; set; }
        /// <summary>
        /// The lvh_ properties are short captions and get their defaults in the constructor like
        /// the rest.
        /// </summary>
        public string lvh_fisaciklamasi { get; set; }
        public string lvh_fissure { get; set; }

        /// <summary>
        /// These three properties hold the names of three sale document types, read as plain
        /// captions.
        /// </summary>
        public string lbl_lblInputBilgiperakende { get; set; }
        public string lbl_lblInputBilgiirsaliye { get; set; }
        public string lbl_lblInputBilgisiparis { get; set; }
        public string lbl_aranacakdegergir { get; set; }
        public string lbl_yetkilisifresiferekmektedir { get; set; }
        public string lbl_bankayayatanpara { get; set; }
        public string lbl_gunluklimiti { get; set; }
        public string lbl_gunlukharcadigi { get; set; }
        public string lbl_kasaavansgiris { get; set; }
        public string lbl_kasaparacikis { get; set; }
        public string lbl_bakiye { get; set; }
        public string lbl_adminmodagec { get; set; }
        public string lbl_satismodagec { get; set; }
        /// <summary>
        /// Its default begins with an apostrophe and space, so it reads correctly only after text
        /// that opened the quote.
        /// </summary>
        public string lbl_tutar { get; set; }
        /// <summary>
        /// This property and lbl_alacakkarti contain CRLF pairs, so the caption spans two or three
        /// lines with the key name in brackets on the last line. The control showing it must allow
        /// multi-line text.
        /// </summary>
        public string lbl_veresiye { get; set; }
        public string lbl_alacakkarti { get; set; }
        public string lbl_kartno { get; set; }
        public string lbl_musteriadi { get; set; }
        public string lbl_musterino { get; set; }
        /// <summary>
        /// These five labels each end with a colon and a space and act as prefixes for a value
        /// shown after them.
        /// </summary>
        public string lbl_okutulan { get; set; }
        public string lbl_miktar { get; set; }
        public string lbl_alinan { get; set; }
        public string lbl_toplam { get; set; }
        public string lbl_kalan { get; set; }
        /// <summary>
        /// The three change-summary labels are built to be joined. The first has no leading break
        /// and the next two start with CRLF, so total, received and change each land on their own
        /// line.
        /// </summary>
        public string lbl_paraustututar { get; set; }
        public string lbl_paraustualinan { get; set; }
        public string lbl_paraustuparaustu { get; set; }
        public string lbl_vardiyakapat { get; set; }
        public string lbl_vardiyaac { get; set; }
        public string lbl_degisenverileraliniyor { get; set; }
        public string lbl_degisenverileralindi { get; set; }
        public string lbl_degisenverileralinamadi { get; set; }
        /// <summary>
        /// These three labels are format strings with one placeholder for a document count, and
        /// each splits its text over two lines.
        /// </summary>
        public string lbl_aktarilacakveri { get; set; }
        public string lbl_aktarilmayanveri { get; set; }
        public string lbl_aktarilmayanverisunucuyok { get; set; }
        public string lbl_gunluklimit { get; set; }
        public string lbl_tanimlikkartibulunamadi { get; set; }
        public string lbl_indirimorani { get; set; }
        public string lbl_tekkartuyelikvar { get; set; }
        public string lbl_tekkartuyelikyok { get; set; }
        public string lbl_tekkartpuan { get; set; }
        public string lbl_tekkartavtutar { get; set; }
        public string lbl_bekleyen { get; set; }
        public string lbl_yemekcekleri { get; set; }
        public string lbl_kredikartlari { get; set; }
        public string lbl_kullanilacakpara { get; set; }
        public string lbl_eldekipuan { get; set; }
        /// <summary>
        /// The db_ properties hold plain texts with no placeholders or separators.
        /// </summary>
        public string db_krediyuklemeislemi { get; set; }
        public string db_bankayayatan { get; set; }
        /// <summary>
        /// The btn_ properties hold button captions.
        /// </summary>
        public string btn_degistir { get; set; }
        public string btn_urunusat { get; set; }
        public string btn_tamam { get; set; }

        /// <summary>
        /// Sets the default text of the properties, so every new instance starts with the same
        /// Turkish texts and reads nothing from outside. The escape sequences in these literals
        /// become real CR and LF characters at compile time. Some values use CRLF and others only
        /// LF, and each literal is kept exactly as written.
        /// </summary>
        public ClsMessageString()
        {
            // Any text change here changes what every caller shows. Keep leading and trailing
            // spaces, quotes, colons and line breaks when editing, because callers glue fragments
            // together without adding their own separators.
            msg_sunucubaglantisiyok = "Sunucu Bağlantısı sağlanamadı..!";
            msg_dildosyasiniguncellenecekeminmisin = "Dil Dosyası Güncellenecek Eminmisiniz ? Program Türkçe Açılmış Olmalı..";
            msg_anamakinayaverigonderiliyor = "Ana Makinaya Veri Gönderiliyor";
            msg_arkaplandaanamakinayaverigonderiliyor = "Arka Planda Veriler Gönderiliyor. Daha Sonra Tekrar Deneyiniz";
            msg_carihareketyok = "İşlem Görmeyen Bir Cari Seçtiniz.";
            msg_dosyaolusturuldu = "Dosya Oluşturuldu...";
            msg_satislistesibosolamaz = "Satış Listesi Boş Olamaz.....";
            msg_terminaltanimlariyok = "Terminal Tanımları Yapılmamış Önce Terminal Tanımlarını Yapınız..";
            msg_sirketsubebos = "Şirket ve Şube Boş Olamaz.";
            msg_indirimdetaylari = "%%indirim Detaylari%%";
            msg_tekrardeneyiniz = "Tekrar Deneyiniz";
            msg_syspospersonel = "SYSPOS PERSONEL :";
            msg_urunsatisiyapiniz = "Ürün Satışı Yapınız";
            msg_bucariborclandirilamaz = "Cari Seçiniz, bu cari borçlandırılamaz";
            msg_nakitiadesisor = "Nakit İadesi Yapılıyor Eminmisiniz..?";
            msg_belgekopyayazdiriliyor = "Belge Kopyası Yazdırılıyor.. Bekleyiniz..";
            msg_maliraporyazdiriliyor = "Mali Rapor Yazdırılıyor.. Bekleyiniz..";
            msg_veriaktarimiicinsatissonlandir = "Veri Aktarma İşlemleri için Önce Satış Sonlandırılmalıdır.";
            msg_okcfissiniriasildi = "Fiş Sınırı Üzerine Çıkıldığında Fatura Kesilmelidir..../n/rFiş Sınırı :";
            // The two LF escapes leave one empty line between the limit sentence and the contact
            // sentence.
            msg_demokayitsiniriaildi = "Demo Kayıt sınırını Aştınız..\n\nLisanslı Müşteri Olmak İçin Bayinizle İrtibata Geçiniz...";
            msg_subetanimlariyok = "Şube Tanımları Eksik. Lütfen Tamamlayınız";
            msg_kullanicisubetanimlariyok = "Kullanıcıya ait şube Tanımları Yok. Lütfen Tanımlayınız";
            msg_hataolustu = "İşlem Sırasında Hata Oluştu : ";
            msg_borclandiriliyor = "' Borçlandırılıyor, Eminmisiniz?";
            // Traced with the chain: this value + "100" + msg_harcanantutar + "40" +
            // msg_harcanabilecektutar + "60" + msg_krediyukleyin gives four parts separated by
            // blank lines. "100" follows the limit label directly because this text ends with a
            // colon and no space.
            msg_gunlukharcamalimiti = "Günlük Harcama Limiti Aşılıyor.\r\n\r\nGünlük Harcama Limiti:";
            msg_harcanantutar = "\r\n\r\nBugün Harcanan Tutar :";
            msg_harcanabilecektutar = "\r\n\r\nBugün Harcanabilecek Tutar :";
            msg_krediyukleyin = "\r\n\r\nLütfen Kredi Yükleyiniz..";
            msg_yetersizbakiyemevcutbakiyeniz = "Yetersiz Bakiye.\r\n\r\nMevcut Bakiyeniz:";
            msg_borcriskiasildi = "Borç Riski Aşıldığından Bu Satışa İzin Verilmiyor!";
            msg_teraziayarlarihatali = "Terazi Ayarlarında Hata Var :";
            msg_diskolusturmatamam = "Disk Oluşturma İşlemi Tamamlandı ..";
            msg_diskolusturmahata = "Disk Oluştururken Hata Oldu :";
            msg_caribuluanamadi = "Cari Kart Bulunamadı";
            msg_cariseciniz = "Lütfen Cari hesap Seçiniz!";
            msg_kkartiseciniz = "Lütfen Kredi kartı seçiniz!";
            msg_sifirdanbuyuk = "Lütfen '0' dan farklı veya büyük bir Tutar Giriniz!";
            msg_Islembasarili = "İşlemi Başarı ile tamamlandı ";
            msg_kkfisitekraryazdirilmaz = "Kredi Kartı Tahsilatı Olan Fiş Tekrar Yazdırılamaz..";
            msg_fisdahaonceyazdirilmis = "Seçilen Fiş Daha Önce Yazdırılmış..";
            msg_eksirakamgirilmez = "- Rakam Girişi Yapamazsınız";
            msg_arkaplandaverigonderiliyor = "Arka Planda Veriler Gönderiliyor. Daha Sonra Tekrar Deneyiniz";
            msg_askidasatisvar = "Askıdaki Satışları Kapatmadan İşlem Yapamazsınız..";
            msg_yazarkasabaglantisivarraporalinmaz = "Yazar Kasa Bağlantısı Yapıldığında Buradan Rapor Alınamaz... X-Raporu veya Z-Raporu Alınız...";
            msg_giderkartitanimsiz = "Gider Kartı Tanımlamalısınız.";
            msg_zorunlualanlar = "Lütfen Zorunlu Alanları Doldurun..";
            msg_gereklialanlar = "Gerekli Alanları Doldurunuz..";
            msg_eksikbilgi = "Eksik Bilgi";
            msg_uyari = "Uyarı";
            msg_verginotcnoyanlis = "Vergi No Doğru Değil:";
            msg_kurguncellemesibulunamadi = "Bu Tarihte Kur Güncellemesi Bulunamadı...";
            msg_dosyaolustu = "Dosya Oluşturuldu :";
            msg_kartokutunuz = "Kart Okutunuz";
            msg_yetersizbakiye = "Yetersiz Bakiye ...";
            msg_eminmisiniz = "Eminmisiniz?";
            msg_urunbulunamadi = "Ürün Bulunamadı?";
            msg_stokkartibulunamadi = "Stok Kartı Bulunamadı.";
            msg_kasiyer = "Kasiyer :";
            msg_sube = "Şube :";
            msg_aktariliyor = " Aktarılıyor";
            msg_verialinmamis = "Ana makinadan veri alınmamış";
            msg_xmldosyasiolusturulsunmu = "XML Dosyası Oluşturulsun mu ??";
            msg_kullanşicidepohareketleri = "Şimdi size ait depo hareketleri alınacaktır.\nTüm depo hareketleri alınsın istermisiniz?";
            msg_askiyaalacaksatisbulunamadi = "Askıya Alınacak Satış Bulunamadı";
            msg_vardiyaacilisiyapiniz = "Vardiya Başlangıcı Yapınız...";
            msg_vardiyaacilisiyapildi = "Vardiya Açılış İşlemi Yapıldı..";
            msg_vardiyaacilisihata = "Vardiya Açılış İşleminde Hata Oldu";
            msg_hatalisifre = "Hatalı Şifre Girdiniz.";
            msg_fisbulunamadi = "Fiş Bulunamadı.";
            msg_belgeyazdirmadahata = "Belge Yazdırmada Hata Oldu";
            msg_askidakisatislarikapatmadanvardiyakapanmaz = "Askıdaki Satışları Kapatmadan Vardiya Kapatamazsınız..";
            msg_bubarkoddahaonceokutuldu = "Bu Barkod Daha Önce Okundu..";
            msg_satisdosyasiyok = "Satış Dosyası Bulunamadı..";
            msg_klasoreerisilmiyor = "\r\nAna Makinadaki Klasöre Erişilemiyor...";
            msg_yetkilisifredegil = "Girilen Şifre Yetkili Şifresi Değil..";
            msg_indirimleruygulanmayacak = "İndirimler Uygulanmadan Geçilecek Eminmisiniz..";
            msg_kasiyersecilmemis = "Kasiyer Seçilmemiş";
            msg_belgeaciklamagirisi = "Belge İçin Açıklama Giriniz..";
            msg_satisiptaledileceksoru = "Satış İptal Edilecek Eminmisiniz...";
            msg_bekleyendosyavarsilinsinmi = "Bekleyen Dosya Var Silinsinmi";
            msg_kredikartiiadesiyapliyor = "Kredi Kartı İadesi Yapılıyor Eminmisiniz..?";
            // A composite format string with two placeholders. string.Format(text, "869001",
            // "ABC") fills them in order and yields "OKUTULAN BARKOD :869001 ABC" followed by CRLF
            // and the second sentence. Passing only one argument makes string.Format throw
            // FormatException because index 1 has no value.
            msg_okutulanbarkodkullanilmis = "OKUTULAN BARKOD :{0} {1} \r\nStok Kodunda Kullanmış..";
            msg_urunokutmalisiniz = "Önce ürün okutmalısınız...";
            msg_faturanogirin = "Fatura Numarasını Giriniz";
            msg_xraporusor = "X Raporu Yazdırılacak Eminmisiniz";
            msg_xraporualiniyor = "X-Raporu Alınıyor.. Bekleyiniz..";
            msg_xraporualindi = "X-Raporu alındı..";
            msg_xraporualirkenhata = "X-Raporu Alınırken hata oluştu..";
            msg_zraporusor = "Z Raporu Yazdırılacak Eminmisiniz";
            msg_zraporualiniyor = "Z-Raporu Alınıyor.. Bekleyiniz..";
            msg_zraporualindi = "Z-Raporu alındı..";
            msg_zraporualirkenhata = "Z-Raporu Alınırken hata oluştu..";
            msg_ykislemdurdursor = "İşlemler Durdurulacak eminmisiniz?";
            msg_ykislemdurduruluyor = "İşlemler durduruluyor.. Bekleyiniz..";
            msg_ykislemdurduruldu = "İşlemler durduruldu.";
            msg_ykislemdurdurhata = "İşlem durudurulurken hata oluştu..";
            msg_musteriacilsinmi = "Müşteri Bulunamadı Açılsınmı..?";
            msg_islemleritamamlayiniz = "İşlemlerinizi Tamamlayınız";
            msg_personeldegisti = "Personel Değişimi Yapıldı";
            msg_probramilebilgisaytarkapanacak = "\r\n Program İle Birlikte Bilgisayar KAPANACAKTIR.";
            msg_taksitolaraktahsil = " Taksit Olarak Tahsil Edilecek.";
            msg_sysposaktivasyon = "SysPOS Etkinleştirildi";
            msg_programkapatilacak = "Programdan Çıkılıp Bilgisayar Kapatılacak..";
            msg_kullanicigirisiyapilmadi = "Bu Kullanıcı İle Giriş Yapılamadı Yöneticiniz ile irtibata geçiniz...!\r\n";
            msg_kullanicipersonelatamasiyok = "Girilen Personelin Kullanıcı Ataması Bulunamadı...!";
            msg_kullanicibulunamadi = "Kullanıcı Bulunamadı...!";
            msg_personelseilmedi = "Personel Seçmediniz";
            msg_sifrezorunlu = "Şifre Tanımlamak Zorundasınız.";
            msg_otogiris = "Oto Giriş Yapılıyor...";
            msg_kullanicisecilmedi = "Kullanıcı Seçmelisiniz..";
            msg_subesecilmedi = "Şube Seçmelisiniz..";
            msg_lisansolusturmahata = ":Lisans dosyası oluşturmada hata!";
            msg_lisans401 = ":Auth_Code Doğrulamada Hata!";
            msg_lisans402 = ":Lisans kodu bulunamadı!";
            msg_lisans403 = ":Aktif olmayan lisans kodu bulundu !";
            msg_lisans404 = ":Bayi kodu ve/veya şifresi yanlış!";
            msg_lisans405 = ":Bayinin sözleşmesi geçerli değil!";
            msg_lisans406 = ":Aktivasyon Lisans Sayınız Dolmuş.";
            msg_lisans407 = ":Aktif Edebileceğiniz Boşta Lisans Yok.";
            msg_lisans408 = ": Bakiye Limiti Aşıldı Ödeme Yapınız.";
            msg_lisansdefault = ":Bilinmeyen Bir Uyarı Kodu.";
            msg_smsonaykodu = "SMS onay Kodu Girmelisiniz.";
            msg_buyukdegergirdiniz = "Çok Büyük Değer Girdiniz...";
            // Joined as msg_paraustu + "25,00" + msg_paraustudovizcinsinden, the two fragments
            // give "Para Üstü '25,00' Döviz Cinsinden mi verildi?", with the amount inside the
            // quotes.
            msg_paraustu = "Para Üstü '";
            msg_paraustudovizcinsinden = "' Döviz Cinsinden mi verildi?";
            msg_dovizfuncellemehata = "Döviz Hareket Güncellemede hata\n";
            msg_dovizkursifirolamaz = "Döviz Kur Sıfır Olamaz";
            msg_puantoplamyuksekolamaz = "Harcanacak Puan Toplam Puandan Yüksek Olamaz..\r\nToplam Puan :";
            msg_girilen = "\r\nGirilen :";
            msg_fistoplamindanfazlakartcekilmez = "Fiş Toplamından Fazla Kart Çekemezsiniz";
            msg_fisintamaminaindirimyapilamaz = "Fişin Tamamına İndirim Yapılamaz\r\nİskonto Sıfırlanacak..";
            msg_tanimlananecokindirim = "Tanımlanan En Çok İskonto Oranından Fazla İndirim Uyguladınız..\r\nİskonto Sıfırlanacak..";
            msg_fazlatahsilatyaptiniz = "  Fazla Tahsilat yaptınız.\nLütfen İşlemlerinizi Kontrol Ediniz.";
            msg_eksiktahsilatyaptiniz = "  Eksik Tahsilat yaptınız.\nLütfen İşlemlerinizi Kontrol Ediniz.";
            msg_sirketsubetanimlariyok = "Şirket Veya Şube Tanımları Eksik Ayarlar Ekranı Açılacak..";
            msg_tekkartgsmnumarasi = "Gsm Numarası Fazla Veya Eksik";
            msg_tekkartadsoyadgir = "Ad ve Soyad Girilmedidir.";
            msg_tekkartsifregonderilmedi = "Şifre Gönderilemedi ";
            msg_efatura = "E-Fatura";
            msg_earsiv = "E-Arşiv";
            msg_islemyapiliyor = "İşleminiz Yapılıyor. Lütfen Bekleyiniz...";
            msg_tumuaktariliyor = " (Tümü) Aktarılıyor.";
            msg_kayityapilmadi = "Kayıt Yapmadınız. Eminmisiniz";
            msg_efaturatanimlariyok = "Bu Terminal İçin Geçerli Tanım Bulunamadı :";
            // A one-placeholder format string. string.Format(text, "E-Fatura") puts that word
            // where {0} stands. msg_efaturabelgenouygundegil follows the same pattern with its own
            // wording.
            msg_subegrupkoduyok = "Bu Şube İçin {0} Grup Kodu Tanımlanmadığından numara oluşturulamıyor";
            msg_alacakkartibulunamadi = "Alacak Kartı Kullanılmış yada Böyle Bir kart Yok";
            msg_kurlaranamakinadanalinsinmi = "Bugünün Kurları YOK.\nAna Makineden Kurlar Alınsın mı?";
            msg_kurlaranamakinadagunceldegil = "Döviz Kurları Ana Makinede Güncellenmemiş";
            msg_efaturabelgenouygundegil = "Bu Şube İçin {0} Son No Uygun Değil";
            msg_devamedilecekfisyok = "Devam edilecek Fişi yok.";
            msg_fisseciniz = "Fiş Seçiniz.";
            msg_guvenlik = "Güvenlik";
            msg_internetyok = "İnternet Yok";
            msg_sifregiriniz = "Şifre Giriniz";
            msg_aktarilmisveriler = "Gönderilmiş Veriler Silinecek\nEminmisiniz?";
            msg_guncellemealindi = "Güncelleme Dosyası Alınmıştır. Program Kapanıyor.";
            msg_veritabanibakimiyapiliyor = "Veri Tabanı Kontrolü Yapılıyor";
            msg_srinobulunamadi = "Aranan Seri No ile ilgili kayıt Bulunamadı..";
            msg_maksimumfiyat = " TL den Daha Büyük Rakam Girişi Yapamazsınız";
            msg_evrakyazdirmahata = "Evrak yazdırmada Hata : ";
            msg_yazarkasafisiyazdirmahata = "Yazar Kasa Fişi Yazdırırken Hata Oluştu : ";
            msg_miktarlibarkodtanimlarieksik = "Miktarlı Barkod Tanımları Eksik Kontrol Ediniz..";
            msg_yazdirilacakformyok = "Listede yazdırılacak form bulunamadı.\nEl terminaline yazdırma formu yükleyiniz!";
            msg_yazdirmaformusecin = "Lütfen bir yazdırma formu seçiniz!";
            msg_evrakkayittahata = "Evrak Kayıtta Hata : ";
            msg_yazarkasafisiyazdirilsinmi = "Yazar Kasa Fişi Yazdırılsın mı ?";
            msg_yazarkasafisiyazdiriliyor = "Yazar Kasaya Fiş Yazdırılıyor";
            msg_yazarkasakagityok = "Yazar Kasada Kağıt Yok!";
            msg_yazarkasabaglantikuruluyor = "Yazar Kasa İle Bağlantı Kuruluyor...";
            msg_yazarkasasiciluygundegil = "Kasa SicilNo Uygun Değil";
            msg_yazarkasaservismodunagececek = "Yazar Kasa Servis Modunda! Servis Moduna Geçilecek ...";
            msg_yazarkasabekleniyor = "ÖKC Bekleniyor..";
            msg_yazarkasabaglandi = "Yazar Kasa İle Bağlantı Kuruldu";
            msg_yazarkasasatissysposfarkli = "Kasadaki Satış Adedi ile Yazılım Satış Adedi Farklı. Satış İptal Ediliyor";
            msg_yazarkasasatissysposfarkliiptlal = "Satış Farklı Olduğu İçin İptal Oldu";
            msg_indirimgonderirkenhataoldu = "İndirim Gönderirken Bir Sorun Oldu...";
            msg_islemiptaloldu = "İşlem İptal Oldu";
            msg_islemzamanasimi = "Zaman Aşımana Uğradı";
            msg_yanlisalandabarkodokutuldu = "Yanlış alanda barkod okutuldu";
            msg_yazarkasabelgetutarsiziptal = "Belgede Tutarsızlık Olduğundan İptal Edicek";
            msg_yazarkasabaglantisiyokyenidenbaglansinmi = "Yazar Kasa İle Bağlantı Kurulamadı. Yeniden Denensin mi??";
            // Needs two format arguments. {0} comes after a label on its own line, and {1} goes on
            // the last line after another line break. For example, string.Format(text, "Kapat",
            // "Zaman aşımı") places "Kapat" in the middle line and "Zaman aşımı" at the end.
            msg_yazarkasafisiyazdirmahatasi = "Yazar Kasaya Fişi Yazdırırken\n Hata Oluştu.\n Hata Yeri :{0} \nFiş İptal Edildi\n {1}";
            msg_degisiklikleriptaledilecek = "Yaptığınız ayar değişiklikleri İptal edilecek!";
            msg_evraksecverginoevraknouyari = "Fatura Belgesi Düzenlemede VergiNo 10 Karakter veya TcNo 11 Karakter Yazılmalıdır.\r\nEvrakno en az 5 Karakter Yazılmalıdır.";
            msg_evraksecverginoevraknouyari5 = "Fatura Belgesi Düzenlemede VergiNo 5 Karakter veya TcNo 5 Karakter Yazılmalıdır.\r\nEvrakno en az 5 Karakter Yazılmalıdır.";
            msg_veritabaniolusturulamadi = "Veri Tabanı Yeniden Oluşturulamadı. \nProgramı Kapatıp  İşlem Yapmadan Yeni Veritabanı Oluşturabilirsiniz.";
            msg_guncellemesoru = "Versiyon Güncelemesi Öncesinde Sistem Yedeğinizi Alınız \r\nGüncelleme Sonrası Oluşabilecek Problemler için Güncelleme İşlemini Bayiniz Kontrolünde Yapınız..\r\n\r\nGüncellemeyi Başlatmak istediğinizden Eminmisiniz...? ";
            msg_kisayollaryukleniyor = "Kısayollar Yükleniyor... ";
            msg_iadeolusturuluyor = "İade Faturası Oluşturuluyor";
            msg_islemleribitirin = "Önce İşlemleri Bitirmelisiniz!!";
            msg_yetkilisifresiuygundegil = "Yetkili Şifresi Uygun Değil ...";
            msg_gezgintezgahtardosyasiolustu = "Gezgin Tezgahtar Dosyası Oluşturudu..";
            msg_gezgintezgahtardosyasiokundu = "Gezgin Tezgahtar Dosyası Okundu..";
            msg_maksimumiskontoorani = "Maksimum İskonto Oranınıdan Fazlasını Yapamazsınız..";
            msg_yardimprogramdosyayolubelirt = "Ayarlar Bölümünden Yardım İstenecek Program Dosya Yolu Belirtilmelidir.";
            // {0} takes the error description. CRLF then starts the restart question on a new
            // line, so only one argument is needed.
            msg_programacilisihatalioldu = "Program Açılışı Başarısız Oldu Hata : {0}\r\nProgram Yeniden Başlatılsın mı ??";
            msg_adminmodusor = "Admin Moduna Geçilecek Eminmisiniz?";

            // These two captions are short single words with no separators.
            lvh_fisaciklamasi = "Fiş Açıklama";
            lvh_fissure = "Süre";

            // Each of these labels is plain text with no placeholders unless it shows braces.
            lbl_lblInputBilgiperakende = "Perakende Satış";
            lbl_lblInputBilgiirsaliye = "Satış İrsaliyesi";
            lbl_lblInputBilgisiparis = "Satış Siparişi";
            lbl_aranacakdegergir = "Aranacak Değer Giriniz";
            lbl_yetkilisifresiferekmektedir = "Bu İşlemi İçin Yetki Şifresi Gerekmektedir.";
            lbl_bankayayatanpara = "Bankaya Yatan Para";
            lbl_gunluklimiti = "Günlük Limiti :";
            lbl_gunlukharcadigi = "Bugün Harcadığı :";
            lbl_kasaavansgiris = "Kasaya Avans Para Girişi";
            lbl_kasaparacikis = "Kasa Para Çıkışı";
            lbl_bakiye = "Bakiye :";
            lbl_adminmodagec = "Admin Moda Al";
            lbl_satismodagec = "Satış Moduna Al";
            lbl_tutar = "' TUTAR ";
            // The CRLF escapes split the caption, so "[F11]" always appears on the last line of
            // the control text.
            lbl_veresiye = "Veresiye\r\n[F11]";
            lbl_alacakkarti = "Alacak Kartı\r\nVeresiye\r\n[F11]";
            lbl_kartno = "Kart No";
            lbl_musteriadi = "Müşteri Adı";
            lbl_musterino = "Müşteri No";
            lbl_okutulan = "Okutulan : ";
            lbl_miktar = "Miktar : ";
            lbl_alinan = "Alınan : ";
            lbl_toplam = "Toplam : ";
            lbl_kalan = "Kalan : ";
            // Traced: this + "150" + lbl_paraustualinan + "200" + lbl_paraustuparaustu + "50"
            // gives three lines, each starting with "||": total 150, received 200, change 50.
            lbl_paraustututar = "|| TOPLAM TUTAR:";
            lbl_paraustualinan = "\r\n|| ALINAN :";
            lbl_paraustuparaustu = "\r\n|| PARA ÜSTÜ :";
            lbl_vardiyakapat = "Vardiya Kapat";
            lbl_vardiyaac = "Vardiya Aç";
            lbl_degisenverileraliniyor = "Değişen Veriler Alınıyor...";
            lbl_degisenverileralindi = "Değişen Veriler Alındı...";
            lbl_degisenverileralinamadi = "Değişen Veriler Alındınamadı...";
            // With string.Format(text, 3), the second line reads "Aktatarılacak Belge 3". The
            // following two labels take their count the same way.
            lbl_aktarilacakveri = "Veriler Entegre Ediliyor...\r\nAktatarılacak Belge {0}";
            lbl_aktarilmayanveri = "Veriler Entegre Edildi...\r\nAktarılmayan Belge {0}";
            lbl_aktarilmayanverisunucuyok = "Sunucu Bağlantısı Yok.\r\nAktarılmayan Belge {0}";
            lbl_gunluklimit = "Günlük Harcama Limiti";
            lbl_tanimlikkartibulunamadi = "!!! TANIMLI KREDİ KARTI BULUNAMADI !!!";
            lbl_indirimorani = "İndirim Oranı %";
            lbl_tekkartuyelikvar = "Üyelik Durumu : Üyelik Kaydı Var";
            lbl_tekkartuyelikyok = "Üyelik Durumu : Üyelik Kaydı yok";
            lbl_tekkartpuan = "Mevcut Puanı : ";
            lbl_tekkartavtutar = "Alış Veriş Tutar : ";
            lbl_bekleyen = "Bekleyen : ";
            lbl_yemekcekleri = "YEMEK ÇEKLERİ";
            lbl_kredikartlari = "KREDİ KARTLARI";
            lbl_kullanilacakpara = "Kullanılacak Para";
            lbl_eldekipuan = "Eldeki Puan Para Karşılığı";
            // Plain texts with no placeholders, so they can be used as they stand.
            db_krediyuklemeislemi = "Kredi Yükleme İşlemi";
            db_bankayayatan = "Bankaya Yarırılan";

            // The last defaults set. Every button caption here is a single phrase with no line
            // breaks.
            btn_degistir = "Değiştir";
            btn_urunusat = "Bu Ürünü Sat";
            btn_tamam = "Tamam";
        }
    }
}
