using System;
using System.Globalization;

/// <summary>
/// Conversions of field and text values used all over the program (x.ToFloat(), x.ToInt() ...) and
/// behind trexLib's FieldToX / StrToX. DBNull, null, "" and text that is no number give 0, false
/// or 01.01.1900; numbers may be typed with "," or "." as the decimal separator.
/// </summary>
public static class ObjectExtension
{
    public static readonly DateTime BosTarih = new DateTime(1900, 1, 1);

    public static double ToFloat(this object Deger)
    {
        if (Deger == null || Deger is DBNull) return 0;
        if (!(Deger is string)) 
            try { return Convert.ToDouble(Deger, CultureInfo.InvariantCulture); }
            catch { return 0; }
        string s = ((string)Deger).Trim().Replace(" ", "");
        int virgul = s.LastIndexOf(','), nokta = s.LastIndexOf('.');
        // With both separators the last one is the decimal mark and the other groups thousands.
        if (virgul > -1 && nokta > -1)
            s = virgul > nokta ? s.Replace(".", "").Replace(',', '.') : s.Replace(",", "");
        else
            s = s.Replace(',', '.');
        double d;
        return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
    }

    public static int ToInt(this object Deger)
    {
        if (Deger == null || Deger is DBNull) return 0;
        int i;
        if (Deger is string && int.TryParse(((string)Deger).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
        if (Deger is bool) return (bool)Deger ? 1 : 0;
        double d = Deger.ToFloat();
        return d > int.MaxValue || d < int.MinValue ? 0 : (int)d;
    }

    public static bool ToBoolean(this object Deger)
    {
        if (Deger == null || Deger is DBNull) return false;
        if (Deger is bool) return (bool)Deger;
        string s = Deger.ToString().Trim();
        if (s.Equals("True", StringComparison.OrdinalIgnoreCase) || s.Equals("Checked", StringComparison.OrdinalIgnoreCase)) return true;
        return Deger.ToFloat() != 0;
    }

    public static DateTime ToDateTime(this object Deger)
    {
        if (Deger == null || Deger is DBNull) return BosTarih;
        if (Deger is DateTime) return (DateTime)Deger;
        string s = Deger.ToString().Trim();
        DateTime t;
        if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out t)) return t;
        if (DateTime.TryParse(s, new CultureInfo("tr-TR"), DateTimeStyles.None, out t)) return t;
        if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) return t;
        return BosTarih;
    }
}
