using System;
namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        // Department names 1..100 and the price limits of departments 1..9, stored like the other prop_* fields.
        private string prop_strDepartmentName1 { get { return strGetFiledValue("DepartmentName1"); } set { vSetFiledValue("DepartmentName1", value); } }
        private string prop_strDepartmentName2 { get { return strGetFiledValue("DepartmentName2"); } set { vSetFiledValue("DepartmentName2", value); } }
        private string prop_strDepartmentName3 { get { return strGetFiledValue("DepartmentName3"); } set { vSetFiledValue("DepartmentName3", value); } }
        private string prop_strDepartmentName4 { get { return strGetFiledValue("DepartmentName4"); } set { vSetFiledValue("DepartmentName4", value); } }
        private string prop_strDepartmentName5 { get { return strGetFiledValue("DepartmentName5"); } set { vSetFiledValue("DepartmentName5", value); } }
        private string prop_strDepartmentName6 { get { return strGetFiledValue("DepartmentName6"); } set { vSetFiledValue("DepartmentName6", value); } }
        private string prop_strDepartmentName7 { get { return strGetFiledValue("DepartmentName7"); } set { vSetFiledValue("DepartmentName7", value); } }
        private string prop_strDepartmentName8 { get { return strGetFiledValue("DepartmentName8"); } set { vSetFiledValue("DepartmentName8", value); } }
        private string prop_strDepartmentName9 { get { return strGetFiledValue("DepartmentName9"); } set { vSetFiledValue("DepartmentName9", value); } }
        private string prop_strDepartmentName10 { get { return strGetFiledValue("DepartmentName10"); } set { vSetFiledValue("DepartmentName10", value); } }
        private string prop_strDepartmentName11 { get { return strGetFiledValue("DepartmentName11"); } set { vSetFiledValue("DepartmentName11", value); } }
        private string prop_strDepartmentName12 { get { return strGetFiledValue("DepartmentName12"); } set { vSetFiledValue("DepartmentName12", value); } }
        private string prop_strDepartmentName13 { get { return strGetFiledValue("DepartmentName13"); } set { vSetFiledValue("DepartmentName13", value); } }
        private string prop_strDepartmentName14 { get { return strGetFiledValue("DepartmentName14"); } set { vSetFiledValue("DepartmentName14", value); } }
        private string prop_strDepartmentName15 { get { return strGetFiledValue("DepartmentName15"); } set { vSetFiledValue("DepartmentName15", value); } }
        private string prop_strDepartmentName16 { get { return strGetFiledValue("DepartmentName16"); } set { vSetFiledValue("DepartmentName16", value); } }
        private string prop_strDepartmentName17 { get { return strGetFiledValue("DepartmentName17"); } set { vSetFiledValue("DepartmentName17", value); } }
        private string prop_strDepartmentName18 { get { return strGetFiledValue("DepartmentName18"); } set { vSetFiledValue("DepartmentName18", value); } }
        private string prop_strDepartmentName19 { get { return strGetFiledValue("DepartmentName19"); } set { vSetFiledValue("DepartmentName19", value); } }
        private string prop_strDepartmentName20 { get { return strGetFiledValue("DepartmentName20"); } set { vSetFiledValue("DepartmentName20", value); } }
        private string prop_strDepartmentName21 { get { return strGetFiledValue("DepartmentName21"); } set { vSetFiledValue("DepartmentName21", value); } }
        private string prop_strDepartmentName22 { get { return strGetFiledValue("DepartmentName22"); } set { vSetFiledValue("DepartmentName22", value); } }
        private string prop_strDepartmentName23 { get { return strGetFiledValue("DepartmentName23"); } set { vSetFiledValue("DepartmentName23", value); } }
        private string prop_strDepartmentName24 { get { return strGetFiledValue("DepartmentName24"); } set { vSetFiledValue("DepartmentName24", value); } }
        private string prop_strDepartmentName25 { get { return strGetFiledValue("DepartmentName25"); } set { vSetFiledValue("DepartmentName25", value); } }
        private string prop_strDepartmentName26 { get { return strGetFiledValue("DepartmentName26"); } set { vSetFiledValue("DepartmentName26", value); } }
        private string prop_strDepartmentName27 { get { return strGetFiledValue("DepartmentName27"); } set { vSetFiledValue("DepartmentName27", value); } }
        private string prop_strDepartmentName28 { get { return strGetFiledValue("DepartmentName28"); } set { vSetFiledValue("DepartmentName28", value); } }
        private string prop_strDepartmentName29 { get { return strGetFiledValue("DepartmentName29"); } set { vSetFiledValue("DepartmentName29", value); } }
        private string prop_strDepartmentName30 { get { return strGetFiledValue("DepartmentName30"); } set { vSetFiledValue("DepartmentName30", value); } }
        private string prop_strDepartmentName31 { get { return strGetFiledValue("DepartmentName31"); } set { vSetFiledValue("DepartmentName31", value); } }
        private string prop_strDepartmentName32 { get { return strGetFiledValue("DepartmentName32"); } set { vSetFiledValue("DepartmentName32", value); } }
        private string prop_strDepartmentName33 { get { return strGetFiledValue("DepartmentName33"); } set { vSetFiledValue("DepartmentName33", value); } }
        private string prop_strDepartmentName34 { get { return strGetFiledValue("DepartmentName34"); } set { vSetFiledValue("DepartmentName34", value); } }
        private string prop_strDepartmentName35 { get { return strGetFiledValue("DepartmentName35"); } set { vSetFiledValue("DepartmentName35", value); } }
        private string prop_strDepartmentName36 { get { return strGetFiledValue("DepartmentName36"); } set { vSetFiledValue("DepartmentName36", value); } }
        private string prop_strDepartmentName37 { get { return strGetFiledValue("DepartmentName37"); } set { vSetFiledValue("DepartmentName37", value); } }
        private string prop_strDepartmentName38 { get { return strGetFiledValue("DepartmentName38"); } set { vSetFiledValue("DepartmentName38", value); } }
        private string prop_strDepartmentName39 { get { return strGetFiledValue("DepartmentName39"); } set { vSetFiledValue("DepartmentName39", value); } }
        private string prop_strDepartmentName40 { get { return strGetFiledValue("DepartmentName40"); } set { vSetFiledValue("DepartmentName40", value); } }
        private string prop_strDepartmentName41 { get { return strGetFiledValue("DepartmentName41"); } set { vSetFiledValue("DepartmentName41", value); } }
        private string prop_strDepartmentName42 { get { return strGetFiledValue("DepartmentName42"); } set { vSetFiledValue("DepartmentName42", value); } }
        private string prop_strDepartmentName43 { get { return strGetFiledValue("DepartmentName43"); } set { vSetFiledValue("DepartmentName43", value); } }
        private string prop_strDepartmentName44 { get { return strGetFiledValue("DepartmentName44"); } set { vSetFiledValue("DepartmentName44", value); } }
        private string prop_strDepartmentName45 { get { return strGetFiledValue("DepartmentName45"); } set { vSetFiledValue("DepartmentName45", value); } }
        private string prop_strDepartmentName46 { get { return strGetFiledValue("DepartmentName46"); } set { vSetFiledValue("DepartmentName46", value); } }
        private string prop_strDepartmentName47 { get { return strGetFiledValue("DepartmentName47"); } set { vSetFiledValue("DepartmentName47", value); } }
        private string prop_strDepartmentName48 { get { return strGetFiledValue("DepartmentName48"); } set { vSetFiledValue("DepartmentName48", value); } }
        private string prop_strDepartmentName49 { get { return strGetFiledValue("DepartmentName49"); } set { vSetFiledValue("DepartmentName49", value); } }
        private string prop_strDepartmentName50 { get { return strGetFiledValue("DepartmentName50"); } set { vSetFiledValue("DepartmentName50", value); } }
        private string prop_strDepartmentName51 { get { return strGetFiledValue("DepartmentName51"); } set { vSetFiledValue("DepartmentName51", value); } }
        private string prop_strDepartmentName52 { get { return strGetFiledValue("DepartmentName52"); } set { vSetFiledValue("DepartmentName52", value); } }
        private string prop_strDepartmentName53 { get { return strGetFiledValue("DepartmentName53"); } set { vSetFiledValue("DepartmentName53", value); } }
        private string prop_strDepartmentName54 { get { return strGetFiledValue("DepartmentName54"); } set { vSetFiledValue("DepartmentName54", value); } }
        private string prop_strDepartmentName55 { get { return strGetFiledValue("DepartmentName55"); } set { vSetFiledValue("DepartmentName55", value); } }
        private string prop_strDepartmentName56 { get { return strGetFiledValue("DepartmentName56"); } set { vSetFiledValue("DepartmentName56", value); } }
        private string prop_strDepartmentName57 { get { return strGetFiledValue("DepartmentName57"); } set { vSetFiledValue("DepartmentName57", value); } }
        private string prop_strDepartmentName58 { get { return strGetFiledValue("DepartmentName58"); } set { vSetFiledValue("DepartmentName58", value); } }
        private string prop_strDepartmentName59 { get { return strGetFiledValue("DepartmentName59"); } set { vSetFiledValue("DepartmentName59", value); } }
        private string prop_strDepartmentName60 { get { return strGetFiledValue("DepartmentName60"); } set { vSetFiledValue("DepartmentName60", value); } }
        private string prop_strDepartmentName61 { get { return strGetFiledValue("DepartmentName61"); } set { vSetFiledValue("DepartmentName61", value); } }
        private string prop_strDepartmentName62 { get { return strGetFiledValue("DepartmentName62"); } set { vSetFiledValue("DepartmentName62", value); } }
        private string prop_strDepartmentName63 { get { return strGetFiledValue("DepartmentName63"); } set { vSetFiledValue("DepartmentName63", value); } }
        private string prop_strDepartmentName64 { get { return strGetFiledValue("DepartmentName64"); } set { vSetFiledValue("DepartmentName64", value); } }
        private string prop_strDepartmentName65 { get { return strGetFiledValue("DepartmentName65"); } set { vSetFiledValue("DepartmentName65", value); } }
        private string prop_strDepartmentName66 { get { return strGetFiledValue("DepartmentName66"); } set { vSetFiledValue("DepartmentName66", value); } }
        private string prop_strDepartmentName67 { get { return strGetFiledValue("DepartmentName67"); } set { vSetFiledValue("DepartmentName67", value); } }
        private string prop_strDepartmentName68 { get { return strGetFiledValue("DepartmentName68"); } set { vSetFiledValue("DepartmentName68", value); } }
        private string prop_strDepartmentName69 { get { return strGetFiledValue("DepartmentName69"); } set { vSetFiledValue("DepartmentName69", value); } }
        private string prop_strDepartmentName70 { get { return strGetFiledValue("DepartmentName70"); } set { vSetFiledValue("DepartmentName70", value); } }
        private string prop_strDepartmentName71 { get { return strGetFiledValue("DepartmentName71"); } set { vSetFiledValue("DepartmentName71", value); } }
        private string prop_strDepartmentName72 { get { return strGetFiledValue("DepartmentName72"); } set { vSetFiledValue("DepartmentName72", value); } }
        private string prop_strDepartmentName73 { get { return strGetFiledValue("DepartmentName73"); } set { vSetFiledValue("DepartmentName73", value); } }
        private string prop_strDepartmentName74 { get { return strGetFiledValue("DepartmentName74"); } set { vSetFiledValue("DepartmentName74", value); } }
        private string prop_strDepartmentName75 { get { return strGetFiledValue("DepartmentName75"); } set { vSetFiledValue("DepartmentName75", value); } }
        private string prop_strDepartmentName76 { get { return strGetFiledValue("DepartmentName76"); } set { vSetFiledValue("DepartmentName76", value); } }
        private string prop_strDepartmentName77 { get { return strGetFiledValue("DepartmentName77"); } set { vSetFiledValue("DepartmentName77", value); } }
        private string prop_strDepartmentName78 { get { return strGetFiledValue("DepartmentName78"); } set { vSetFiledValue("DepartmentName78", value); } }
        private string prop_strDepartmentName79 { get { return strGetFiledValue("DepartmentName79"); } set { vSetFiledValue("DepartmentName79", value); } }
        private string prop_strDepartmentName80 { get { return strGetFiledValue("DepartmentName80"); } set { vSetFiledValue("DepartmentName80", value); } }
        private string prop_strDepartmentName81 { get { return strGetFiledValue("DepartmentName81"); } set { vSetFiledValue("DepartmentName81", value); } }
        private string prop_strDepartmentName82 { get { return strGetFiledValue("DepartmentName82"); } set { vSetFiledValue("DepartmentName82", value); } }
        private string prop_strDepartmentName83 { get { return strGetFiledValue("DepartmentName83"); } set { vSetFiledValue("DepartmentName83", value); } }
        private string prop_strDepartmentName84 { get { return strGetFiledValue("DepartmentName84"); } set { vSetFiledValue("DepartmentName84", value); } }
        private string prop_strDepartmentName85 { get { return strGetFiledValue("DepartmentName85"); } set { vSetFiledValue("DepartmentName85", value); } }
        private string prop_strDepartmentName86 { get { return strGetFiledValue("DepartmentName86"); } set { vSetFiledValue("DepartmentName86", value); } }
        private string prop_strDepartmentName87 { get { return strGetFiledValue("DepartmentName87"); } set { vSetFiledValue("DepartmentName87", value); } }
        private string prop_strDepartmentName88 { get { return strGetFiledValue("DepartmentName88"); } set { vSetFiledValue("DepartmentName88", value); } }
        private string prop_strDepartmentName89 { get { return strGetFiledValue("DepartmentName89"); } set { vSetFiledValue("DepartmentName89", value); } }
        private string prop_strDepartmentName90 { get { return strGetFiledValue("DepartmentName90"); } set { vSetFiledValue("DepartmentName90", value); } }
        private string prop_strDepartmentName91 { get { return strGetFiledValue("DepartmentName91"); } set { vSetFiledValue("DepartmentName91", value); } }
        private string prop_strDepartmentName92 { get { return strGetFiledValue("DepartmentName92"); } set { vSetFiledValue("DepartmentName92", value); } }
        private string prop_strDepartmentName93 { get { return strGetFiledValue("DepartmentName93"); } set { vSetFiledValue("DepartmentName93", value); } }
        private string prop_strDepartmentName94 { get { return strGetFiledValue("DepartmentName94"); } set { vSetFiledValue("DepartmentName94", value); } }
        private string prop_strDepartmentName95 { get { return strGetFiledValue("DepartmentName95"); } set { vSetFiledValue("DepartmentName95", value); } }
        private string prop_strDepartmentName96 { get { return strGetFiledValue("DepartmentName96"); } set { vSetFiledValue("DepartmentName96", value); } }
        private string prop_strDepartmentName97 { get { return strGetFiledValue("DepartmentName97"); } set { vSetFiledValue("DepartmentName97", value); } }
        private string prop_strDepartmentName98 { get { return strGetFiledValue("DepartmentName98"); } set { vSetFiledValue("DepartmentName98", value); } }
        private string prop_strDepartmentName99 { get { return strGetFiledValue("DepartmentName99"); } set { vSetFiledValue("DepartmentName99", value); } }
        private string prop_strDepartmentName100 { get { return strGetFiledValue("DepartmentName100"); } set { vSetFiledValue("DepartmentName100", value); } }
        private double prop_decDepartmentPriceLimitation1 { get { try { return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation1")); } catch { vSetFiledValue("DepartmentPriceLimitation1", ""); return 0; } } set { vSetFiledValue("DepartmentPriceLimitation1", String.Format("{0}", value)); } }
        private double prop_decDepartmentPriceLimitation2 { get { try { return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation2")); } catch { vSetFiledValue("DepartmentPriceLimitation2", ""); return 0; } } set { vSetFiledValue("DepartmentPriceLimitation2", String.Format("{0}", value)); } }
        private double prop_decDepartmentPriceLimitation3 { get { try { return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation3")); } catch { vSetFiledValue("DepartmentPriceLimitation3", ""); return 0; } } set { vSetFiledValue("DepartmentPriceLimitation3", String.Format("{0}", value)); } }
        private double prop_decDepartmentPriceLimitation4 { get { try { return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation4")); } catch { vSetFiledValue("DepartmentPriceLimitation4", ""); return 0; } } set { vSetFiledValue("DepartmentPriceLimitation4", String.Format("{0}", value)); } }
        private double prop_decDepartmentPriceLimitation5 { get { try { return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation5")); } catch { vSetFiledValue("DepartmentPriceLimitation5", ""); return 0; } } set { vSetFiledValue("DepartmentPriceLimitation5", String.Format("{0}", value)); } }
        private double prop_decDepartmentPriceLimitation6 { get { try { return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation6")); } catch { vSetFiledValue("DepartmentPriceLimitation6", ""); return 0; } } set { vSetFiledValue("DepartmentPriceLimitation6", String.Format("{0}", value)); } }
        private double prop_decDepartmentPriceLimitation7 { get { try { return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation7")); } catch { vSetFiledValue("DepartmentPriceLimitation7", ""); return 0; } } set { vSetFiledValue("DepartmentPriceLimitation7", String.Format("{0}", value)); } }
        private double prop_decDepartmentPriceLimitation8 { get { try { return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation8")); } catch { vSetFiledValue("DepartmentPriceLimitation8", ""); return 0; } } set { vSetFiledValue("DepartmentPriceLimitation8", String.Format("{0}", value)); } }
        private double prop_decDepartmentPriceLimitation9 { get { try { return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation9")); } catch { vSetFiledValue("DepartmentPriceLimitation9", ""); return 0; } } set { vSetFiledValue("DepartmentPriceLimitation9", String.Format("{0}", value)); } }
    }
}
