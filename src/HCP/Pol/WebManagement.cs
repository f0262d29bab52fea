/*
 * Remembers the serial port that the user chose, in the [Port] section of the INI file that
 * IniHelper.FilePath names, so that a new instance finds it again.
 */
using AppConfigure;

namespace HCP.Pol
{
    public class WebManagement
    {
        private const string Section = "Port";
        private const string Key = "COM";

        public void SaveCOM(string com)
        {
            IniHelper.WriteIniKey(Section, Key, com);
        }

        public string GetCOM()
        {
            return IniHelper.GetIniKeyValue(Section, Key);
        }
    }
}
