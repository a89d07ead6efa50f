/*
 * Gathers program-wide constants and static defaults: UI font, colors and button images,
 * application name and version, config and printer-settings file paths, live and test server hosts
 * and ports, network-state codes, order-number prefixes, paging size and screen areas. Fields not
 * marked const are also not readonly, so other code can overwrite defaults such as the last-login
 * values or the server ip at run time. Static initializers run on first use of the class, loading
 * resource images and reading screen geometry at that moment.
 */
using System;
using System.Text;
using CommonClass;
using System.IO.Ports;
using System.Windows.Forms;
using System.Management;
using LitJson;
using System.Drawing;
using System.Drawing.Printing;
using evdarix.Properties;


namespace evdarix
{
    class sysInfo
    {
        public static  Font TITLE_FONT = new Font("宋体", ctlLayout.getLength(10), FontStyle.Bold);

        public static  Color TITLE_COLOR = Color.White;

        public static  String VERSION_server = String.Empty;


        /// <summary>
        /// Gives the name without the version suffix that APPNAME appends.
        /// </summary>
        public static string APPNAME_NOV
        {
            get
            {
                return "棉花糖餐饮管理系统";
            }
        }
        public static string APPNAME
        {
            get
            {
                return "棉花糖餐饮管理系统 4.5.3版";
            }
        }

        /// <summary>
        /// Built once from the executable's startup folder, joined with a forward slash.
        /// </summary>
        public static String download_path =  System.Windows.Forms.Application.StartupPath + "/download";
        

        private static String systemCfgDirector = "c:\\rensanex\\rensanex_obrotix_cy_config\\";
        /// <summary>
        /// The config paths are plain concatenations onto the directory string, which already ends
        /// in a backslash. Changing the directory later would not move these files.
        /// </summary>
        public static String systemCfgFile = systemCfgDirector + "sysconfig.txt";
        //last login setting 
        public static String last_login_user_name = "admin";
        public static String last_login_pswd = "";
        public static Boolean last_login_checked = false;

        public static String serverip = String.Empty;
        public static int serverport = 10231;
        public static int serverport_download = 20231;


        //base infomation
        public static String userConfigFile = systemCfgDirector + "config.cfg";
        public static String[] SERVERADDR = { "www.server-a.example", "server-b.example", "server-c.example" }; 

        
        public static String SERVERTIP = "203.0.113.10";
        public static String SERVERPATH = "http://www.server-a.example:8088/mianhuatang_phone/";

        public static String[] SERVERADDR_TEST = { "test-a.example", "test-b.example" };
        public static String SERVERTIP_TEST = "192.168.1.4";
        public static String SERVERPATH_TEST = "http://test-a.example:8080/mianhuatang_phone/";

        public static String encrypt_key = "ENCRYPT_KEY_PLACEHOLDER";

        public static Encoding http_encoding = Encoding.GetEncoding("utf-8");

        public static Boolean flag_isReged = false;

        /// <summary>
        /// The version text that APPNAME shows must be kept in step with this constant by hand.
        /// </summary>
        public const string VERSION = "rensanex_obrotix_cy_4.5.3";
        
        public const int SERVERPORT = 8088;
        public const int SERVERPORT_TEST = 8080;

        //network state
        public const int NET_OK = 0;
        /// <summary>
        /// These are the codes stored in currentInfo.currnet_net_state, which starts at
        /// NET_NONETWORK.
        /// </summary>
        public const int NET_NONETWORK = 1;
        public const int NET_NO_OBROTIX_SERVER = 2;


        public const String empty_printer = "--";

        public const String CHECKDATE = "CHECKDATE";

        public const String DANHAO_PRE = "D";
        public const String DANHAO_PRE_KC = "K";

        public static int fresh_data_interval = 300;

        //order page
        public static int orderspagesize = 20;

        /// <summary>
        /// Both dimensions come from ctlLayout.getLength(30), so the button is square.
        /// </summary>
        public static int morebtn_W = ctlLayout.getLength(30);
        public static int morebtn_H = ctlLayout.getLength(30);

        public static Image morebtn_bg_up_L = global::evdarix.Properties.Resources.diancai_foodtypes_more_left;
        public static Image morebtn_bg_up_R = global::evdarix.Properties.Resources.diancai_foodtypes_more_right;

        public static Image morepagebtn_bg = global::evdarix.Properties.Resources.main_title_btn_close;


        public const string DATABASE_DEFAULT = "(DEFAULT)";
        public const string DATABASE_DC_DATA = "DC_data.db";

        public const string JS_MESSAGE = "message";

        //printers setting
        public static String printerSettings_filepath = "/printerSetting";
        /// <summary>
        /// Computed once from printerSettings_filepath, so reassigning that folder field later
        /// leaves this path unchanged. Both are relative paths starting with a slash.
        /// </summary>
        public static String printerSettings_file = printerSettings_filepath + "/printerSetting.txt";

        //display
        public static Rectangle ScreenArea= Screen.PrimaryScreen.WorkingArea;

        /// <summary>
        /// Both areas are captured once at type initialization and are not refreshed if the display
        /// layout changes while running.
        /// </summary>
        public static Rectangle ShowArea = SystemInformation.WorkingArea;
    }
}
