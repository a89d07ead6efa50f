using System.Windows.Forms;

namespace CommonClass
{
    /// <summary>
    /// 服务端运行信息：当前账套的连接串、账套列表、绑定的网店、上传图片的目录
    /// </summary>
    public class systemInfo
    {
        //账套列表：文件名 CELL_SEPARATOR 文件名(DEFAULT) ...；启动时由 loadCfg 读入，当前账套由 EXCUTE_SAVE_DATABASE 设定
        public static string databaselist = "DC_data.db(DEFAULT)";
        //BusyTimeout：别的线程或终端正在写时，读写等它写完，而不是立刻报 database is locked
        public const string busyTimeout = ";BusyTimeout=30000";
        public static string strConnection = "data source=" + Application.StartupPath + "\\DC_data.db" + busyTimeout;

        //绑定的网上店铺序号
        public static string strShopid = string.Empty;

        //终端拼出的 SQL 里代表当前时间的占位符
        public const string CHECKDATE = "CHECKDATE";

        //收银条广告、微信二维码图片的保存目录
        public static string shouyingtiaoadvfilepath = Application.StartupPath + "\\shouyingtiao_adv\\";
        public static string shouyingtiaoweixinfilepath = Application.StartupPath + "\\shouyingtiao_weixin\\";
    }
}
