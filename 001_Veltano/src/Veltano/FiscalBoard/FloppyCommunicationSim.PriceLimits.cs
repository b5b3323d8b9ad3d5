using System;
namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim: IFloppyCommunication, IDisposable
    {
   
     #region   DEPARTMENTPRICELIMITATION10

    /// <summary>
    /// Backed only by the text stored under the key DepartmentPriceLimitation10. The getter and
    /// setter must name the same key, and no other property here may reuse it, or two limits would
    /// share one stored value.
    /// </summary>
    private double prop_decDepartmentPriceLimitation10
    { 
        get
        {
            try
            {
                // Parses under the current culture and accepts a leading sign, a decimal point, an
                // exponent, thousands separators and surrounding white space. For example, "12.5"
                // under an English culture returns 12.5.
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation10"));
            }
            catch
            {
                // Reached on any exception, whether from the lookup or from parsing. The rejected
                // text is overwritten with an empty string, so it is no longer there to inspect.
                vSetFiledValue("DepartmentPriceLimitation10", "");
                // An empty string itself fails to parse, so every later read lands here again and
                // keeps returning 0 until the setter stores a number.
                return 0;
            }
        }
        set
        {
            // Formats under the current culture, the same one the getter parses with. So 12.5 is
            // stored as "12.5" and reads back as 12.5 while the culture is unchanged.
            vSetFiledValue("DepartmentPriceLimitation10", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION11

    /// <summary>
    /// Keyed on DepartmentPriceLimitation11. A stored "0" and a failed read both return 0; only the
    /// failed read also rewrites the stored text.
    /// </summary>
    private double prop_decDepartmentPriceLimitation11
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation11"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation11", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation11", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION12

    /// <summary>
    /// Keyed on DepartmentPriceLimitation12. The setter does no range check, so a negative limit
    /// such as -5 is stored as "-5" and read back as -5.
    /// </summary>
    private double prop_decDepartmentPriceLimitation12
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation12"));
            }
            catch
            {
                // This write runs inside the catch block, so if vSetFiledValue throws here, that
                // exception leaves the getter in place of the 0.
                vSetFiledValue("DepartmentPriceLimitation12", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation12", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION13

    /// <summary>
    /// Keyed on DepartmentPriceLimitation13. Nothing is cached, so each read does a fresh lookup
    /// and sees any write made to the same key since the previous read.
    /// </summary>
    private double prop_decDepartmentPriceLimitation13
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation13"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation13", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation13", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION14

    /// <summary>
    /// Keyed on DepartmentPriceLimitation14. Reading has a side effect, since a failed parse writes
    /// an empty string back under this key.
    /// </summary>
    private double prop_decDepartmentPriceLimitation14
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation14"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation14", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation14", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION15

    /// <summary>
    /// Keyed on DepartmentPriceLimitation15. A culture change between write and read can change the
    /// value. For example, "1234,5" written under a comma-decimal culture is read as 12345 under an
    /// English culture, where the comma counts as a thousands separator.
    /// </summary>
    private double prop_decDepartmentPriceLimitation15
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation15"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation15", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation15", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION16

    /// <summary>
    /// Keyed on DepartmentPriceLimitation16. double.NaN passed to the setter is stored as the
    /// culture's NaN symbol and parses back to NaN, so NaN is not rejected here.
    /// </summary>
    private double prop_decDepartmentPriceLimitation16
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation16"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation16", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation16", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION17

    private double prop_decDepartmentPriceLimitation17
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation17"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation17", "");
                return 0;
            }
        }
        // The setter has no try block, so any failure in vSetFiledValue propagates to the caller.
        set
        {
            vSetFiledValue("DepartmentPriceLimitation17", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION18

    /// <summary>
    /// Keyed on DepartmentPriceLimitation18. Leading or trailing spaces in the stored text are
    /// tolerated, so " 7.5 " reads as 7.5 without clearing.
    /// </summary>
    private double prop_decDepartmentPriceLimitation18
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation18"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation18", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation18", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION19

    /// <summary>
    /// Keyed on DepartmentPriceLimitation19. A leading plus sign is accepted, so "+3" reads as 3,
    /// while "(3)" fails and clears the key.
    /// </summary>
    private double prop_decDepartmentPriceLimitation19
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation19"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation19", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation19", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION20

    /// <summary>
    /// Keyed on DepartmentPriceLimitation20. Hexadecimal text such as "0x10" is not accepted, so
    /// reading it returns 0 and leaves an empty string stored.
    /// </summary>
    private double prop_decDepartmentPriceLimitation20
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation20"));
            }
            catch
            {
                // Because the key is cleared before returning, the next caller reads an empty
                // string rather than the rejected text; the result is 0 either way.
                vSetFiledValue("DepartmentPriceLimitation20", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation20", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION21

    /// <summary>
    /// Keyed on DepartmentPriceLimitation21. Writing this property leaves every other numbered
    /// limit untouched, because each property names its own key.
    /// </summary>
    private double prop_decDepartmentPriceLimitation21
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation21"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation21", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation21", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION22

    /// <summary>
    /// Keyed on DepartmentPriceLimitation22. Under an English culture "1,000" reads as 1000 because
    /// thousands separators are allowed. Under a culture that uses the comma as its decimal
    /// separator, the same text reads as 1.
    /// </summary>
    private double prop_decDepartmentPriceLimitation22
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation22"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation22", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation22", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION23

    /// <summary>
    /// Keyed on DepartmentPriceLimitation23. The bare catch also absorbs failures from
    /// strGetFiledValue itself, which are handled exactly like unparsable text.
    /// </summary>
    private double prop_decDepartmentPriceLimitation23
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation23"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation23", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation23", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION24

    /// <summary>
    /// Keyed on DepartmentPriceLimitation24. Assigning 0.25 stores "0.25" under an English culture,
    /// and a later read returns 0.25 because both directions use the same culture.
    /// </summary>
    private double prop_decDepartmentPriceLimitation24
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation24"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation24", "");
                return 0;
            }
        }
        // The setter overwrites whatever text was stored, including an empty string left by a
        // failed read, which ends the cycle of repeated clearing.
        set
        {
            vSetFiledValue("DepartmentPriceLimitation24", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION25

    /// <summary>
    /// Keyed on DepartmentPriceLimitation25. A caller cannot tell a stored zero from a failed read
    /// by the returned value, only by whether the stored text became empty.
    /// </summary>
    private double prop_decDepartmentPriceLimitation25
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation25"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation25", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation25", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION26

    /// <summary>
    /// Keyed on DepartmentPriceLimitation26. Text with two decimal points, such as "1.2.3", fails
    /// to parse and is replaced by an empty string.
    /// </summary>
    private double prop_decDepartmentPriceLimitation26
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation26"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation26", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation26", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION27

    /// <summary>
    /// Keyed on DepartmentPriceLimitation27. An exponent with a sign is accepted, so "2.5E-1" reads
    /// as 0.25.
    /// </summary>
    private double prop_decDepartmentPriceLimitation27
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation27"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation27", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation27", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION28

    /// <summary>
    /// Keyed on DepartmentPriceLimitation28. A key that starts out empty returns 0 and is rewritten
    /// with the same empty string on each read.
    /// </summary>
    private double prop_decDepartmentPriceLimitation28
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation28"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation28", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation28", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION29

    /// <summary>
    /// Keyed on DepartmentPriceLimitation29. The "{0}" format gives the same text as the double's
    /// own ToString under the current culture.
    /// </summary>
    private double prop_decDepartmentPriceLimitation29
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation29"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation29", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation29", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION30

    /// <summary>
    /// Keyed on DepartmentPriceLimitation30. A negative number with an exponent, such as "-1.5E2",
    /// reads as -150.
    /// </summary>
    private double prop_decDepartmentPriceLimitation30
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation30"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation30", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation30", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION31

    /// <summary>
    /// Keyed on DepartmentPriceLimitation31. Nothing limits how large a stored limit may be, so
    /// 99999999 is written and read back unchanged.
    /// </summary>
    private double prop_decDepartmentPriceLimitation31
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation31"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation31", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation31", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION32

    /// <summary>
    /// Keyed on DepartmentPriceLimitation32. Only the text is kept, so any precision the text form
    /// drops is lost between a set and a get.
    /// </summary>
    private double prop_decDepartmentPriceLimitation32
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation32"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation32", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation32", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION33

    /// <summary>
    /// Keyed on DepartmentPriceLimitation33. A lone minus sign "-" has no digits, so it fails to
    /// parse and clears the key.
    /// </summary>
    private double prop_decDepartmentPriceLimitation33
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation33"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation33", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation33", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION34

    /// <summary>
    /// Keyed on DepartmentPriceLimitation34. Assigning 100 stores "100" with no decimal part, and
    /// reading returns 100.0.
    /// </summary>
    private double prop_decDepartmentPriceLimitation34
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation34"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation34", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation34", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION35

    /// <summary>
    /// Keyed on DepartmentPriceLimitation35. The getter's catch returns 0 only after the clearing
    /// write has finished.
    /// </summary>
    private double prop_decDepartmentPriceLimitation35
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation35"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation35", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation35", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION36

    /// <summary>
    /// Keyed on DepartmentPriceLimitation36. Infinity passed to the setter is written as the
    /// culture's infinity symbol, which the getter parses back to infinity.
    /// </summary>
    private double prop_decDepartmentPriceLimitation36
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation36"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation36", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation36", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION37

    /// <summary>
    /// Keyed on DepartmentPriceLimitation37. "12." with nothing after the point still reads as 12
    /// under an English culture.
    /// </summary>
    private double prop_decDepartmentPriceLimitation37
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation37"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation37", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation37", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION38

    /// <summary>
    /// Keyed on DepartmentPriceLimitation38. A value with no leading digit, such as ".5", reads as
    /// 0.5 under an English culture.
    /// </summary>
    private double prop_decDepartmentPriceLimitation38
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation38"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation38", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation38", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION39

    /// <summary>
    /// Keyed on DepartmentPriceLimitation39. Failures are absorbed by the catch, so callers of this
    /// getter never see a parse exception, only the 0.
    /// </summary>
    private double prop_decDepartmentPriceLimitation39
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation39"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation39", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation39", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION40

    /// <summary>
    /// Keyed on DepartmentPriceLimitation40. A getter call after a setter call reads through the
    /// helpers again rather than returning the assigned value directly.
    /// </summary>
    private double prop_decDepartmentPriceLimitation40
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation40"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation40", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation40", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION41

    /// <summary>
    /// Keyed on DepartmentPriceLimitation41. Under an English culture, text holding two numbers
    /// separated by a space, such as "1 2", fails to parse and the key is cleared.
    /// </summary>
    private double prop_decDepartmentPriceLimitation41
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation41"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation41", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation41", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION42

    /// <summary>
    /// Keyed on DepartmentPriceLimitation42. The getter takes no argument and always uses this one
    /// key, so the limit is fixed by which property is used, not passed in.
    /// </summary>
    private double prop_decDepartmentPriceLimitation42
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation42"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation42", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation42", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION43

    /// <summary>
    /// Keyed on DepartmentPriceLimitation43. Assigning -0.5 stores "-0.5" and reads back as -0.5,
    /// with no clamping to zero.
    /// </summary>
    private double prop_decDepartmentPriceLimitation43
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation43"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation43", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation43", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION44

    /// <summary>
    /// Keyed on DepartmentPriceLimitation44. A tab or newline around the digits counts as white
    /// space for parsing, so "8" followed by a tab reads as 8.
    /// </summary>
    private double prop_decDepartmentPriceLimitation44
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation44"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation44", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation44", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION45

    /// <summary>
    /// Keyed on DepartmentPriceLimitation45. A percent sign, as in "5%", is not allowed by the
    /// parse style, so the read returns 0 and clears the key.
    /// </summary>
    private double prop_decDepartmentPriceLimitation45
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation45"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation45", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation45", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION46

    /// <summary>
    /// Keyed on DepartmentPriceLimitation46. Once cleared to an empty string, this key returns 0 on
    /// every read and costs one extra write per read.
    /// </summary>
    private double prop_decDepartmentPriceLimitation46
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation46"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation46", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation46", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION47

    /// <summary>
    /// Keyed on DepartmentPriceLimitation47. Assigning 3 and then 4 leaves only "4" stored, since
    /// the setter replaces the text each time.
    /// </summary>
    private double prop_decDepartmentPriceLimitation47
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation47"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation47", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation47", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION48

    /// <summary>
    /// Keyed on DepartmentPriceLimitation48. A stored "-3" is read as -3, so negative text put
    /// under this key by other code also passes through unchecked.
    /// </summary>
    private double prop_decDepartmentPriceLimitation48
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation48"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation48", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation48", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION49

    /// <summary>
    /// Keyed on DepartmentPriceLimitation49. "1e2" with a lower-case exponent letter is accepted
    /// and reads as 100.
    /// </summary>
    private double prop_decDepartmentPriceLimitation49
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation49"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation49", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation49", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION50

    /// <summary>
    /// Keyed on DepartmentPriceLimitation50. A value such as 0.1 is formatted as "0.1" and parsed
    /// back to 0.1 under the same culture.
    /// </summary>
    private double prop_decDepartmentPriceLimitation50
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation50"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation50", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation50", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION51

    /// <summary>
    /// Keyed on DepartmentPriceLimitation51. A double minus sign, "--5", fails to parse and is
    /// replaced by an empty string.
    /// </summary>
    private double prop_decDepartmentPriceLimitation51
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation51"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation51", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation51", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION52

    /// <summary>
    /// Keyed on DepartmentPriceLimitation52. Only the getter ever writes an empty string here; the
    /// setter always writes the formatted number.
    /// </summary>
    private double prop_decDepartmentPriceLimitation52
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation52"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation52", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation52", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION53

    /// <summary>
    /// Keyed on DepartmentPriceLimitation53. A sign after the digits, as in "5-", is not allowed by
    /// the parse style, so it clears the key.
    /// </summary>
    private double prop_decDepartmentPriceLimitation53
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation53"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation53", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation53", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION54

    /// <summary>
    /// Keyed on DepartmentPriceLimitation54. Under a culture with a comma decimal separator,
    /// assigning 2.5 stores "2,5", which that culture reads back as 2.5.
    /// </summary>
    private double prop_decDepartmentPriceLimitation54
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation54"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation54", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation54", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION55

    /// <summary>
    /// Keyed on DepartmentPriceLimitation55. The empty string written on failure is the same marker
    /// every property here leaves for an unreadable limit.
    /// </summary>
    private double prop_decDepartmentPriceLimitation55
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation55"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation55", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation55", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION56

    /// <summary>
    /// Keyed on DepartmentPriceLimitation56. "2.5" written under an English culture may parse as 25
    /// when read under a culture whose thousands separator is a period.
    /// </summary>
    private double prop_decDepartmentPriceLimitation56
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation56"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation56", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation56", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION57

    /// <summary>
    /// Keyed on DepartmentPriceLimitation57. The getter returns the parsed number as it is, with no
    /// rounding to a step such as two decimal places.
    /// </summary>
    private double prop_decDepartmentPriceLimitation57
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation57"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation57", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation57", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION58

    /// <summary>
    /// Keyed on DepartmentPriceLimitation58. An exponent with no digits, such as "1E", fails to
    /// parse and leaves the key empty.
    /// </summary>
    private double prop_decDepartmentPriceLimitation58
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation58"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation58", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation58", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION59

    /// <summary>
    /// Keyed on DepartmentPriceLimitation59. The catch covers only this read, so one bad value here
    /// does not affect reads of the other numbered limits.
    /// </summary>
    private double prop_decDepartmentPriceLimitation59
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation59"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation59", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation59", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION60

    /// <summary>
    /// Keyed on DepartmentPriceLimitation60. Assigning 1000000 stores "1000000" with no group
    /// separators, so the text parses to the same number under any culture.
    /// </summary>
    private double prop_decDepartmentPriceLimitation60
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation60"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation60", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation60", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION61

    /// <summary>
    /// Keyed on DepartmentPriceLimitation61. A stored "007" reads as 7, since leading zeros are
    /// allowed.
    /// </summary>
    private double prop_decDepartmentPriceLimitation61
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation61"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation61", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation61", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION62

    /// <summary>
    /// Keyed on DepartmentPriceLimitation62. Parsing never rounds to an integer, so "9.99" reads as
    /// 9.99.
    /// </summary>
    private double prop_decDepartmentPriceLimitation62
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation62"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation62", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation62", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION63

    /// <summary>
    /// Keyed on DepartmentPriceLimitation63. The literal "NaN" in the stored text parses to NaN
    /// under an English culture rather than failing, so it is not cleared.
    /// </summary>
    private double prop_decDepartmentPriceLimitation63
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation63"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation63", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation63", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION64

    private double prop_decDepartmentPriceLimitation64
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation64"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation64", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation64", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION65

    /// <summary>
    /// Keyed on DepartmentPriceLimitation65. The getter and setter key strings are separate
    /// literals, so renaming the key means changing all three occurrences together.
    /// </summary>
    private double prop_decDepartmentPriceLimitation65
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation65"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation65", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation65", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION66

    /// <summary>
    /// Keyed on DepartmentPriceLimitation66. Assigning a tiny value such as 0.00001 stores it in
    /// exponent form as "1E-05", which the getter accepts.
    /// </summary>
    private double prop_decDepartmentPriceLimitation66
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation66"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation66", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation66", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION67

    /// <summary>
    /// Keyed on DepartmentPriceLimitation67. A stored "," under an English culture has no digits,
    /// so it fails and the key is cleared.
    /// </summary>
    private double prop_decDepartmentPriceLimitation67
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation67"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation67", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation67", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION68

    /// <summary>
    /// Keyed on DepartmentPriceLimitation68. Assigning -7.25 under an English culture stores
    /// "-7.25", and a read returns -7.25.
    /// </summary>
    private double prop_decDepartmentPriceLimitation68
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation68"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation68", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation68", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION69

    /// <summary>
    /// Keyed on DepartmentPriceLimitation69. The catch has no filter, so any exception type from
    /// the lookup is turned into a 0 and a cleared key.
    /// </summary>
    private double prop_decDepartmentPriceLimitation69
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation69"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation69", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation69", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION70

    /// <summary>
    /// Keyed on DepartmentPriceLimitation70. A stored "70" reads as 70, and assigning 70 writes
    /// that same text back.
    /// </summary>
    private double prop_decDepartmentPriceLimitation70
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation70"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation70", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation70", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION71

    /// <summary>
    /// Keyed on DepartmentPriceLimitation71. A stored "4.50" reads as 4.5, and the next write of
    /// that value would store "4.5".
    /// </summary>
    private double prop_decDepartmentPriceLimitation71
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation71"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation71", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation71", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION72

    /// <summary>
    /// Keyed on DepartmentPriceLimitation72. A sign followed by a leading decimal separator, "-.5",
    /// reads as -0.5 under an English culture.
    /// </summary>
    private double prop_decDepartmentPriceLimitation72
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation72"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation72", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation72", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION73

    /// <summary>
    /// Keyed on DepartmentPriceLimitation73. Writing 2, reading it, then writing it again stores
    /// the identical text "2" each time.
    /// </summary>
    private double prop_decDepartmentPriceLimitation73
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation73"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation73", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation73", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION74

    /// <summary>
    /// Keyed on DepartmentPriceLimitation74. A read that returns 0 while the key still holds "0"
    /// means a real zero limit; an empty key means the last read failed.
    /// </summary>
    private double prop_decDepartmentPriceLimitation74
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation74"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation74", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation74", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION75

    /// <summary>
    /// Keyed on DepartmentPriceLimitation75. Three consecutive failed reads perform three identical
    /// writes of the empty string.
    /// </summary>
    private double prop_decDepartmentPriceLimitation75
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation75"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation75", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation75", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION76

    /// <summary>
    /// Keyed on DepartmentPriceLimitation76. Assigning 12345.678 under an English culture stores
    /// "12345.678"; the "{0}" format adds no grouping commas.
    /// </summary>
    private double prop_decDepartmentPriceLimitation76
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation76"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation76", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation76", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION77

    /// <summary>
    /// Keyed on DepartmentPriceLimitation77. Formatting a double with "{0}" does not fail, so any
    /// exception from the setter comes from vSetFiledValue.
    /// </summary>
    private double prop_decDepartmentPriceLimitation77
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation77"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation77", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation77", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION78

    /// <summary>
    /// Keyed on DepartmentPriceLimitation78. "+0" reads as 0 and is not cleared, unlike an empty
    /// string, which also yields 0.
    /// </summary>
    private double prop_decDepartmentPriceLimitation78
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation78"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation78", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation78", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION79

    /// <summary>
    /// Keyed on DepartmentPriceLimitation79. A read returns either the parsed number or 0, unless
    /// the clearing write throws.
    /// </summary>
    private double prop_decDepartmentPriceLimitation79
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation79"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation79", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation79", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION80

    /// <summary>
    /// Keyed on DepartmentPriceLimitation80. A stored "80.00" reads as 80, because trailing zeros
    /// after the decimal point do not change the parsed double.
    /// </summary>
    private double prop_decDepartmentPriceLimitation80
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation80"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation80", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation80", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION81

    /// <summary>
    /// Keyed on DepartmentPriceLimitation81. Text of "-0" parses without error, so the catch does
    /// not run and the key is kept.
    /// </summary>
    private double prop_decDepartmentPriceLimitation81
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation81"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation81", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation81", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION82

    /// <summary>
    /// Keyed on DepartmentPriceLimitation82. The setter writes whatever double it gets, with no
    /// cross-check against the neighbouring numbered limits.
    /// </summary>
    private double prop_decDepartmentPriceLimitation82
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation82"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation82", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation82", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION83

    /// <summary>
    /// Keyed on DepartmentPriceLimitation83. Text with a letter O in place of a zero, such as "1O",
    /// fails and clears the key.
    /// </summary>
    private double prop_decDepartmentPriceLimitation83
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation83"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation83", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation83", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION84

    /// <summary>
    /// Keyed on DepartmentPriceLimitation84. A successful read is lookup, parse, return; the
    /// failure path adds exactly one write before returning 0.
    /// </summary>
    private double prop_decDepartmentPriceLimitation84
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation84"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation84", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation84", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION85

    /// <summary>
    /// Keyed on DepartmentPriceLimitation85. Assigning 3.75 under a comma-decimal culture stores
    /// "3,75", which reads back as 3.75 under that same culture.
    /// </summary>
    private double prop_decDepartmentPriceLimitation85
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation85"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation85", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation85", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION86

    /// <summary>
    /// Keyed on DepartmentPriceLimitation86. A stored "1.5E+3" reads as 1500.
    /// </summary>
    private double prop_decDepartmentPriceLimitation86
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation86"));
            }
            catch
            {
                vSetFiledValue("DepartmentPriceLimitation86", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation86", String.Format("{0}", value));
        }
    }

    #endregion


     #region   DEPARTMENTPRICELIMITATION87

    /// <summary>
    /// Keyed on DepartmentPriceLimitation87, the highest number in this run. It behaves like every
    /// other limit here: failed reads clear the key and writes are not checked.
    /// </summary>
    private double prop_decDepartmentPriceLimitation87
    { 
        get
        {
            try
            {
                return Convert.ToDouble(strGetFiledValue("DepartmentPriceLimitation87"));
            }
            catch
            {
                // As in each getter above, this write stores the same empty string that caused or
                // will cause the next failure, so only the setter below breaks the cycle.
                vSetFiledValue("DepartmentPriceLimitation87", "");
                return 0;
            }
        }
        set
        {
            vSetFiledValue("DepartmentPriceLimitation87", String.Format("{0}", value));
        }
    }

    #endregion
    }
}
