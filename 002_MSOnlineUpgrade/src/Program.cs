/*
 * Entry point that loads language and skin choices from Option.xml, falls back to the installed UI
 * culture when no language is stored, reads command-line switches and then runs FrmMain. A first
 * argument of any value sets the framework flag, and "X" also turns on prompts. A second argument
 * gives the fallback old version.
 */
using System;
using System.Windows.Forms;
using System.Configuration.MyConfig ;
namespace MSOnlineUpgrade
{
    static class Program
    {
        public static string g_strLanguage = "";
        public static enumskin  g_enumskin =enumskin.DiamondBlue;
        /// <summary>
        /// When false, FrmMain kills running copies and reports results without asking.
        /// </summary>
        public static bool g_bolNeedAsk = false;   
        public static string  g_oldversion = "0.0.00.00";
        public static ClsConfig  g_Config;
        public static bool g_bolshowFrameworkUpgrade = false;
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Must be created before GetModuleValueFromXML, which skips reading when g_Config is
            // null.
            g_Config = new ClsConfig(Application.StartupPath + "\\Option.xml");
           GetModuleValueFromXML(); 
            if (g_strLanguage.Length == 0)
            {
                getSuitableLanguage();
            }
          
           if (args.Length > 0)
           {
               if (args[0] == "X")
               {
                   g_bolNeedAsk = true;
               }
               g_bolshowFrameworkUpgrade = true; 
           }
           if (args.Length > 1)
           {
               g_oldversion = args[1];
           }
           Application.Run(new FrmMain());
        }
        public static void getSuitableLanguage()
        {

            g_strLanguage = System.Globalization.CultureInfo.InstalledUICulture.Name;    
            // Sets the main thread's UI culture only on this fallback path.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(g_strLanguage);

        }
        public static void GetModuleValueFromXML()
        {
            if (g_Config != null)
            {


                g_strLanguage = g_Config.Read("Language", "");
                // The stored skin is an integer cast to enumskin, defaulting to "1"; a non-numeric
                // value makes Convert throw.
                g_enumskin = (enumskin)Convert.ToInt32(g_Config.Read("SkinFile", "1"));




            }
        }
        public static string getFileNameFromEnumSkin(enumskin skin)
        {
            string strFileName = "";
            switch (skin)
            {
                case enumskin.DiamondBlue:
                    strFileName = "skin\\DiamondBlue.ssk";
                    break;
                case enumskin.DiamondGreen:
                    strFileName = "skin\\DiamondGreen.ssk";
                    break;
                case enumskin.SteelBlack:
                    strFileName = "skin\\SteelBlack.ssk";
                    break;
            }
            // Returns an empty string for any enumskin value not in the switch.
            return strFileName;        
        }
    }
}
