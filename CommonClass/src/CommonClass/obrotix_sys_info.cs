/*
 * Holds process-wide settings shared by the server calls: candidate host names, the current server
 * IP and base path, the port, the encryption key, the HTTP encoding, refresh and paging sizes,
 * printer-setting file paths, and the numeric request types that geturl switches on. The static
 * fields are mutable, and obrotix_appFunction.initServerIpAndPath overwrites SERVERTIP and
 * SERVERPATH at run time.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Management;
using System.Messaging;
using Microsoft.Win32;
using System.Data.SqlTypes;

namespace CommonClass
{
    class obrotix_sysInfo
    {
        /// <summary>
        /// initServerIp tries these host names in this order.
        /// </summary>
        public static string[] SERVERADDR = new string[3] { "obrotix.server-one.example", "obrotix.server-two.example", "server-two.example" };
        public static string SERVERTIP = "203.0.113.10";
        /// <summary>
        /// Used as it is until initServerIpAndPath rebuilds it from SERVERTIP and SERVERPORT.
        /// </summary>
        public static string SERVERPATH = "http://203.0.113.10:8088/mianhuatang_phone/";
        public static string SERVERPATH_TEST = "http://test-server.example:8080/mianhuatang_phone/";

        public const int SERVERPORT = 8088;

        public static string encrypt_key = "ENCRYPT_KEY_PLACEHOLDER";
        public static System.Text.Encoding http_encoding = System.Text.Encoding.GetEncoding("utf-8");

        public static Boolean flag_isReged = false;

        public static int fresh_data_interval = 300;

        public static int orderspagesize = 20;

        //设置打印相关
        public static string printerSettings_filepath  = "./printerSetting";
        /// <summary>
        /// Computed once when the class is first initialised, giving
        /// ./printerSetting/printerSetting_. Assigning printerSettings_filepath later does not
        /// change it.
        /// </summary>
        public static string printerSettings_file = printerSettings_filepath + "/printerSetting_";
        public const string empty_printer = "--";

        /// <summary>
        /// Read when asked for, so the service, which has no screen, can use this class.
        /// </summary>
        public static Rectangle ScreenArea { get { return Screen.PrimaryScreen.WorkingArea; } }
    }

    /// <summary>
    /// geturl switches on these values to map each request to an endpoint, so two case labels with
    /// the same value would not compile.
    /// </summary>
    class obrotix_url_request_type
    {
        //获取系统信息
        public const long OBROTIX_EXCUTE_SYSTEM = 1;

        //保存餐厅注册信息
        public const long OBROTIX_EXCUTE_SAVE_SHOPREGINFO = 0x010107;

        //获取菜单
        public const long OBROTIX_EXCUTE_FOODTYPE_GET_BY_SHOP = 0x030201;
        public const long OBROTIX_EXCUTE_FOOD_GET_BY_FOODTYPE = 0x030202;
        public const long OBROTIX_EXCUTE_SHOP_GET_SEAT = 0x030103;

        //保存营业数据
        public const long EXCUTE_WEIXING_SAVE_YINGYESHUJU = 0x070201;

        //保存积分兑换数据
        public const long EXCUTE_WEIXING_SAVE_JIFENZHEKOU = 0x070202;

        //获取积分兑换数据
        public const long EXCUTE_WEIXING_GET_JIFENZHEKOU = 0x070203;


        //根据门店序号获取服务器列表
        public const long OBROTIX_EXCUTE_GET_SERVER_BY_SHOPID = 0x070204;
        //新增或修改门店
        public const long OBROTIX_EXCUTE_CREATE_MODIFY_SHOP = 0x070205;
    }

    class obrotix_respInfo
    {
        //系统返回的时间信息
        public const string system_interval = "interval";
    }
}
