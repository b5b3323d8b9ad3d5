using Veltano.CommonLibrary;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// Named values kept between runs, in section [Parameters] of floppy.ini.
    /// </summary>
    internal static class Parameters
    {
        private const string m_strSection = "Parameters";

        public static void vSetParameter(string prm_strName, string prm_strValue)
        {
            IniFile.xGetInstance().vIniWriteValue(m_strSection, prm_strName, prm_strValue, FloppyKeys.xGetInstance().strFloppyIniFilePath);
        }

        public static string strGetParameter(string prm_strName, string prm_strDefault)
        {
            return IniFile.xGetInstance().strIniReadValue(m_strSection, prm_strName, prm_strDefault, FloppyKeys.xGetInstance().strFloppyIniFilePath);
        }

        public static int iGetParameter(string prm_strName, int prm_iDefault)
        {
            int iValue;
            return int.TryParse(strGetParameter(prm_strName, prm_iDefault.ToString()), out iValue) ? iValue : prm_iDefault;
        }
    }
}
