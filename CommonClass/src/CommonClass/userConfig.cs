using System.Windows.Forms;

namespace CommonClass
{
    /// <summary>
    /// 服务端配置：配置文件位置、其中的键，以及后台任务的间隔（毫秒）
    /// </summary>
    public class userConfig
    {
        /// <summary>
        /// Both paths are built from the program folder, so they move with the executable.
        /// </summary>
        public static string userConfigFile = Application.StartupPath + "\\config\\config.cfg";
        public static string systemCfgFile = Application.StartupPath + "\\config\\sysconfig.txt";

        public static string encryptkey = string.Empty;
        public static string checkmessage = string.Empty;
        public static string checkmessage_addr = string.Empty;
        //短信模板里验证码的占位符
        public const string CHECKCODE = "CHECKCODE";

        /// <summary>
        /// These intervals are in milliseconds: 60000 is one minute, 300000 is five minutes and
        /// 3600000 is one hour.
        /// </summary>
        public static int get_data_time_jiange = 60000;
        public static int check_zhuche_time_jiange = 300000;
        public static int check_yuding_time_jiange = 60000;
        public static int wx_order_time_jiange = 60000;
        public static int wx_yingyeshuju_time_jiange = 300000;
        public static int wx_yingyeshuju_time_jiange_noservice = 3600000;
    }
}
