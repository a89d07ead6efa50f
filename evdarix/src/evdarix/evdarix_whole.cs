/*
 * Gathers the constants and small helpers the client shares: numeric command codes for the local
 * service and the online platform, JSON key names for reading and writing JsonData, and static
 * routines that turn grid rows or JSON items into quoted value tuples with single quotes doubled.
 * Printer settings travel two ways. The flags and the checkout printer go to a local JSON file
 * through savePrinterSettings and come back through getPrinterSettings. The per-food-type and
 * per-area printer rows are loaded from JsonData lists into two lists that feed a DataTable and a
 * tuple string. Most tuple helpers end each row with commonFunction.CELL_SEPARATOR; the name-list
 * helpers join quoted names with commas instead. Version strings are compared numerically, segment
 * by segment, after a fixed prefix is removed.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CommonClass;
using LitJson;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace evdarix
{
    /// <summary>
    /// Command codes are hex literals grouped by their leading digits: every user and group code
    /// starts 0x12, and every shop, area, seat, sjcl and sjcp code starts 0x13. Within a group the
    /// numbers are not contiguous: 0x130110 follows 0x130109, and EXCUTE_SHOP_AREA_DEL (0x130117)
    /// sits among the area codes out of numeric order.
    /// </summary>
    class request_cmd
    {
        public const ulong EXCUTE_CHECK_VERSION = 0x110101;
        public const ulong EXCUTE_GET_ADV = 0x110102;
		public const ulong EXCUTE_GET_DATABASE = 0x110103;
		public const ulong EXCUTE_CREATE_DATABASE = 0x110104;
		public const ulong EXCUTE_SAVE_DATABASE = 0x110105;
		public const ulong EXCUTE_USER_LOGIN = 0x120101;
        public const ulong EXCUTE_USER_ADD = 0x120102;
        public const ulong EXCUTE_USER_MODIFI = 0x120103;
        public const ulong EXCUTE_GROUP_ADD = 0x120104;
        public const ulong EXCUTE_GROUP_MODIFI = 0x120105;
        public const ulong EXCUTE_USER_INFO_GET = 0x120106;
        public const ulong EXCUTE_GROUP_INFO_GET = 0x120107;
        public const ulong EXCUTE_GROUP_DEL = 0x120108;
        public const ulong EXCUTE_USER_INFO_GET_V2 = 0x120109;
        public const ulong EXCUTE_USER_DEL = 0x12010A;
		
        public const ulong EXCUTE_SHOP_GET = 0x130101;
        public const ulong EXCUTE_SHOP_SAVE = 0x130102;
        public const ulong EXCUTE_SHOP_AREA_ADD = 0x130103;
        public const ulong EXCUTE_SHOP_AREA_MODIFI = 0x130104;
        public const ulong EXCUTE_SHOP_AREA_GET= 0x130105;
        public const ulong EXCUTE_SHOP_AREA_DEL = 0x130117;
        public const ulong EXCUTE_SEAT_ADD= 0x130106;
        public const ulong EXCUTE_SEAT_MODIFI = 0x130107;
        public const ulong EXCUTE_SEAT_GET = 0x130108;
        public const ulong EXCUTE_SEAT_GET_BY_AREA = 0x130116;
        public const ulong EXCUTE_SEAT_DEL = 0x130118;
        public const ulong EXCUTE_SJCL_ADD = 0x130109;
        public const ulong EXCUTE_SJCL_MODIFI = 0x130110;
        public const ulong EXCUTE_SJCL_GET = 0x130111;
        public const ulong EXCUTE_SJCP_ADD = 0x130112;
        public const ulong EXCUTE_SJCP_MODIFI = 0x130113;
        public const ulong EXCUTE_SJCP_GET = 0x130114;
        public const ulong EXCUTE_SJCP_REQUIRED_GET = 0x130115;
        public const ulong EXCUTE_SJCL_DEL = 0x130119;
        public const ulong EXCUTE_SJCP_DEL = 0x130120;

        public const ulong EXCUTE_PRINTSETTING_GET = 0x140101;
        public const ulong EXCUTE_PRINTSETTING_SAVE = 0x140102;
        public const ulong EXCUTE_PRINTER_GET = 0x140103;

        public const ulong EXCUTE_ALL_RIGHT_GET = 0x140201;
        public const ulong EXCUTE_RIGHT_GET_BY_TYPE_AND_ID = 0x140202;
        public const ulong EXCUTE_RIGHT_SAVE = 0x140203;
        public const ulong EXCUTE_RIGHT_GET_BY_TYPE_AND_ID_V2 = 0x140204;
        public const ulong EXCUTE_RIGHT_SAVE_V2 = 0x140205;

        public const ulong EXCUTE_TUICAILIYOU_GET = 0x140301;
        public const ulong EXCUTE_TUICAILIYOU_ADD = 0x140302;
        public const ulong EXCUTE_TUICAILIYOU_MODIFY = 0x140303;
        public const ulong EXCUTE_TUICAILIYOU_DEL = 0x140304;

        public const ulong EXCUTE_TESHUYAOQIU_GET = 0x140401;
        public const ulong EXCUTE_TESHUYAOQIU_ADD = 0x140402;
        public const ulong EXCUTE_TESHUYAOQIU_MODIFY = 0x140403;
        public const ulong EXCUTE_TESHUYAOQIU_DEL = 0x140404;

        public const ulong EXCUTE_FUWUFEI_GET = 0x140501;
        public const ulong EXCUTE_FUWUFEI_SAVE = 0x140502;

        public const ulong EXCUTE_WORKDAY_BEGINTIME_GET = 0x140601;
        public const ulong EXCUTE_WORKDAY_BEGINTIME_SAVE = 0x140602;

        public const ulong EXCUTE_SHOUYINGTIAO_ADV_GET = 0x140701;
        public const ulong EXCUTE_SHOUYINGTIAO_ADV_SAVE = 0x140702;
        public const ulong EXCUTE_SHOUYINGTIAO_WEIXIN_GET = 0x140703;
        public const ulong EXCUTE_SHOUYINGTIAO_WEIXIN_SAVE = 0x140704;

        public const ulong EXCUTE_ORDER_ADD = 0x150101;
        public const ulong EXCUTE_ORDER_GET_SUMINFO_NO_JIEZHANG_BY_SEATID = 0x150102;
        public const ulong EXCUTE_ORDER_GET_DESKTOPS_BY_DANHAO = 0x150103;
        public const ulong EXCUTE_ORDER_GET_FOODS_BY_DANHAO = 0x150104;
        public const ulong EXCUTE_ORDER_MODIFI = 0x150105;
        public const ulong EXCUTE_ORDER_GET_SUMINFO_BY_DANHAO = 0x150106;
        public const ulong EXCUTE_ORDER_DEL = 0x150107;
        /// <summary>
        /// The KC and TD order codes lie in a 0x1510xx block, apart from the 0x1501xx run of order
        /// codes above them.
        /// </summary>
        public const ulong EXCUTE_ORDER_MODIFI_KC = 0x151001;
        public const ulong EXCUTE_ORDER_GET_SUMINFO_KC = 0x151002;
        public const ulong EXCUTE_ORDER_MODIFI_TD = 0x151003;

        public const ulong EXCUTE_HY_HUIYUANKA_ADD = 0x150201;
        public const ulong EXCUTE_HY_HUIYUANKA_MODIFY = 0x150202;
        public const ulong EXCUTE_HY_HUIYUANKA_GET = 0x150203;
        public const ulong EXCUTE_HY_HUIYUAN_ADD = 0x150204;
        public const ulong EXCUTE_HY_HUIYUAN_MODIFY = 0x150205;
        public const ulong EXCUTE_HY_HUIYUAN_DEL = 0x150206;
        public const ulong EXCUTE_HY_HUIYUAN_GET = 0x150207;
        public const ulong EXCUTE_HY_HUIYUANTYPE_ADD = 0x150208;
        public const ulong EXCUTE_HY_HUIYUANTYPE_MODIFY = 0x150209;
        public const ulong EXCUTE_HY_HUIYUANTYPE_DEL = 0x15020A;
        public const ulong EXCUTE_HY_HUIYUANTYPE_GET = 0x15020B;
        public const ulong EXCUTE_HY_MONEYRECODE_ADD = 0x15020C;
        public const ulong EXCUTE_HY_MONEYRECODE_GET= 0x15020D;

        public const ulong EXCUTE_BIND_MHTSHOP_GET = 0x160101;
        public const ulong EXCUTE_BIND_MHTSHOP_SAVE = 0x160102;
        public const ulong EXCUTE_DZSW_GONGNENG_GET = 0x160201;
        public const ulong EXCUTE_DZSW_GONGNENG_SHENGQING = 0x160202;

        public const ulong EXCUTE_REPORT_SJCP = 0x170101;
        public const ulong EXCUTE_REPORT_SJCL = 0x170102;
        public const ulong EXCUTE_REPORT_JIEZHANGDAN = 0x170103;
        public const ulong EXCUTE_REPORT_MONTH = 0x170104;
        public const ulong EXCUTE_REPORT_TUICAI = 0x170105;
        public const ulong EXCUTE_REPORT_GUADAN = 0x170106;
        public const ulong EXCUTE_REPORT_YUANGONGJIXIAO = 0x170107;
        public const ulong EXCUTE_REPORT_YUANGONGDIANCAIMINGXI = 0x170108;
        public const ulong EXCUTE_REPORT_DAY = 0x170109;
        public const ulong EXCUTE_REPORT_XIAOPIAO_ZHONGHE = 0x170201;
        public const ulong EXCUTE_REPORT_XIAOPIAO_RISHOURU = 0x170202;
        public const ulong EXCUTE_REPORT_XIAOPIAO_CAIPINGMINGXI = 0x170203;
        public const ulong EXCUTE_REPORT_XIAOPIAO_CAILEIMINGXI = 0x170204;

        public const ulong EXCUTE_TONGBU_DESKTOPS_FROM_OBROTIX = 0x180101;
        public const long EXCUTE_TONGBU_FOODTYPES_FROM_OBROTIX = 0x180102;
        public const long EXCUTE_TONGBU_FOODS_FROM_OBROTIX = 0x180103;

        public const ulong EXCUTE_YUDING_RECORD = 0x190101;
        public const ulong EXCUTE_YUDING_GET_INFO = 0x190102;
        public const ulong EXCUTE_YUDING_STATE_CHANGE = 0x190103;
        public const ulong EXCUTE_YUDING_GET_TIMESET = 0x190104;
        public const ulong EXCUTE_YUDING_SAVE_TIMESET = 0x190105;
        public const ulong EXCUTE_YUDING_GET_INFO_BY_SEAT = 0x190106;

        //微信点单服务器返回消息
        public const ulong EXCUTE_WEIXING_GET_SERVER_STATE = 0x210101;

        /// <summary>
        /// Codes with the OBROTIX_ prefix go to the online platform. Their values overlap with nothing
        /// above only by range, not by any check.
        /// </summary>
        public const long OBROTIX_EXCUTE_SYSTEM = 1;
        /// <summary>
        /// Platform codes follow the same hex pattern with leading groups 0x01, 0x02, 0x03 and
        /// 0x07, while OBROTIX_EXCUTE_SYSTEM is the bare value 1.
        /// </summary>
        public const long OBROTIX_EXCUTE_CHECK_VERSION_BY_TYPE = 0x10103;
        public const long OBROTIX_EXCUTE_CHECK_MESSAGE_TEL = 0x10106;

        public const long OBROTIX_EXCUTE_USER_LOGIN = 0x20101;

        public const long OBROTIX_EXCUTE_SHOPID_GET_BY_USERID_CLIENT = 0x30110;
        public const long OBROTIX_EXCUTE_SHOP_GET_DCLIST_BY_SHOPID_CLIENT = 0x30213;
        public const long OBROTIX_EXCUTE_FOOD_GET_DCLIST_DETAIL_CLIENT = 0x30214;
        public const long OBROTIX_EXCUTE_FOOD_DCLIST_STATE_CHANGE_CLIENT = 0x30215;

        public const long OBROTIX_EXCUTE_SHOP_GET_SEAT = 0x30103;
        public const long OBROTIX_EXCUTE_FOODTYPE_GET_BY_SHOP = 0x30201;
        public const long OBROTIX_EXCUTE_FOOD_GET_BY_SHOP = 0x30216;

        public const long OBROTIX_EXCUTE_TONGBU_DESKTOPS_FROM_CY = 0x70101;
        public const long OBROTIX_EXCUTE_TONGBU_FOODTYPES_FROM_CY = 0x70102;
        public const long OBROTIX_EXCUTE_TONGBU_FOODS_FROM_CY = 0x70103;


        public const long OBROTIX_EXCUTE_WEIXING_GET_JIFENZHEKOU = 0x70203;
        /// <summary>
        /// These two codes sit in the 0x702xx block next to the platform code above, even though
        /// they lack the OBROTIX_ prefix.
        /// </summary>
        public const long EXCUTE_WEIXING_SAVE_YOUHUIQUAN = 0x70206;
        public const long EXCUTE_WEIXING_GET_YOUHUIQUAN = 0x70207;
    }
    class respInfo
    {
        /// <summary>
        /// state holds its key wrapped in literal double quotes, so its text includes both quote
        /// characters, while version and system_interval are bare key names.
        /// </summary>
        public const string state = "\"state\"";
        public const string version = "version";
        public const string system_interval = "interval";
    }
    /// <summary>
    /// One printer routing row: a food type or an area, the printer it goes to, and, for food types
    /// only, the print style. The ITEMTYPE_ constants are the two itemtype values
    /// loadPrinterSettiongs_cailei_area accepts. The lower-case constants serve both as JSON keys
    /// and as DataTable column names.
    /// </summary>
    public class printerSettings_item
    {
        public const string ITEMTYPE_FOODTYPE = "菜类";
        public const string ITEMTYPE_AREA = "区域";
        public const string PRINTTYPE_JUHE = "聚合";
        public const string PRINTTYPE_LEIZHONGDAN = "类总单";
        public const string PRINTTYPE_MINGXI = "明细";

        public const string itemtype = "itemtype";
        public const string itemname = "itemname";
        public const string printer = "printer";
        public const string printerstate = "printerstate";
        public const string printtype = "printtype";

        public string _itemType = string.Empty;//子项目类型，菜类或区域
        public string _itemName = string.Empty;//子项名
        public string _printer = string.Empty;//打印机名
        public string _printerstate = string.Empty;//打印机状态
        public string _printerType = string.Empty;//菜类打印方式，明细或类总单，区域无需填写

        public printerSettings_item() { }
        /// <summary>
        /// Sets only type and name; printer, state and print style stay empty strings.
        /// </summary>
        public printerSettings_item(string type, string name)
        {
            _itemType = type;
            _itemName = name;
        }
        /// <summary>
        /// Compares the whole name with culture-sensitive CompareTo, so the match is
        /// case-sensitive. printerSettins.find relies on it.
        /// </summary>
        public bool isEquals(string name)
        {
            if (_itemName.CompareTo(name) == 0)
                return true;
            return false;
        }
    }

    /// <summary>
    /// Printer options live in two separate groups. Scalar flags and the checkout printer persist
    /// to the file named by sysInfo.printerSettings_file. The foodtype_items and area_items lists
    /// are filled from JsonData and exported as a DataTable or a tuple string, never to that file.
    /// </summary>
    public class printerSettins
    {
        public const int STATE_UNKOWN = 0;
        public const int STATE_FALSE = 1;
        public const int STATE_NODATA = 2;
        public const int STATE_SUCCESS = 3;
        public const int STATE_CHECKED = 4;

        public bool flag_useoneprinter = false;//是否有正常联打印机
        public bool flag_previewprint= true;//是否强制预览打印
        public bool flag_open_qianxiang = true;  //是否开钱箱
        public int printcounts_jiezhang = 1; //结账单打印联数
        /// <summary>
        /// "--" stays in place until a saved name is loaded; savePrinterSettings URL-encodes it
        /// like any other name, and the hyphens pass through unchanged.
        /// </summary>
        public string printer_jiezhang = "--";//结账单打印机


        /// <summary>
        /// Unlike the other flags this one has no initializer, so it starts false until
        /// getPrinterSettings reads the file.
        /// </summary>
        public bool flag_print_checks_Auto;//是否自动打印结账单
        /// <summary>
        /// getPrinterSettings sets this to STATE_UNKOWN when the settings file is absent; a
        /// successful load leaves it as it was.
        /// </summary>
        public int state;
        /// <summary>
        /// Food-type and area routing rows, filled by loadPrinterSettiongs_cailei_area;
        /// savePrinterSettings and getPrinterSettings never read or write these lists.
        /// </summary>
        public List<printerSettings_item> foodtype_items = new List<printerSettings_item>();
        public List<printerSettings_item> area_items = new List<printerSettings_item>();

        public printerSettins() { }

        /// <summary>
        /// Builds the JSON text by hand. Every flag is written as the string "true" or "false"
        /// rather than a JSON boolean, and the copy count is written as a quoted number. The result
        /// is whatever commonFunction.saveDataToFile returns, e.g.
        /// {"flag_print_checks_Auto":"false",...,"printer_jiezhang":"--"}.
        /// </summary>
        public bool savePrinterSettings()
        {
            string printersettings = sysInfo.printerSettings_file;
            string json = "{";
            if (flag_print_checks_Auto)
                json += "\"flag_print_checks_Auto\":\"true\",";
            else
                json += "\"flag_print_checks_Auto\":\"false\",";

            if (flag_useoneprinter)
                json += "\"flag_useoneprinter\":\"true\",";
            else
                json += "\"flag_useoneprinter\":\"false\",";

            if (flag_previewprint)
                json += "\"flag_previewprint\":\"true\",";
            else
                json += "\"flag_previewprint\":\"false\",";

            if (flag_open_qianxiang)
                json += "\"flag_open_qianxiang\":\"true\",";
            else
                json += "\"flag_open_qianxiang\":\"false\",";

            json += "\"printcounts_jiezhang\":\"" + printcounts_jiezhang.ToString() + "\",";
            // UrlEncodeUnicode turns a space into +, so the Replace switches it to %20;
            // getPrinterSettings reads the name back through UrlDecode.
            json += "\"printer_jiezhang\":\"" + HttpUtility.UrlEncodeUnicode(printer_jiezhang).Replace("+", "%20") + "\",";
            if (1 >= json.Length)
                return true;
            // Every pair was appended with a trailing comma, so the last one is cut off before the
            // closing brace.
            json = json.Substring(0, json.Length - 1) + "}";
            return commonFunction.saveDataToFile(printersettings, json);
        }
        /// <summary>
        /// Reads the file written by savePrinterSettings and sets each field whose key it
        /// recognises. Unknown keys are ignored, and a key missing from the file leaves its field
        /// unchanged. A flag becomes true only when its text equals "true" under CompareTo, so
        /// "True" or any other text makes it false. A missing file sets state to STATE_UNKOWN; a
        /// failed read returns with nothing changed.
        /// </summary>
        public void getPrinterSettings()
        {
            string printersettings = sysInfo.printerSettings_file;
            if (!System.IO.File.Exists(printersettings))
            {
                state = STATE_UNKOWN;
                return;
            }
            string jsonFile = string.Empty;
            if (!commonFunction.getDataFromFile(printersettings, ref jsonFile))
                return;
            // JsonMapper.ToObject parses the whole file text; the loop below walks the top-level
            // key/value pairs of that object.
            JsonData ps = JsonMapper.ToObject(jsonFile);
            foreach(KeyValuePair<string, JsonData> kvp in (IEnumerable)ps)
            {
                if(kvp.Key.CompareTo("flag_print_checks_Auto")==0)
                {
                    if (kvp.Value.ToString().CompareTo("true") == 0)
                        flag_print_checks_Auto = true;
                    else
                        flag_print_checks_Auto = false;
                    continue;
                }
                if (kvp.Key.CompareTo(("flag_useoneprinter")) == 0)
                {
                    if (kvp.Value.ToString().CompareTo("true") == 0)
                        flag_useoneprinter = true;
                    else
                        flag_useoneprinter = false;
                    continue;
                }
                else if (kvp.Key.CompareTo("flag_previewprint") == 0)
                {
                    if (kvp.Value.ToString().CompareTo("true") == 0)
                        flag_previewprint = true;
                    else
                        flag_previewprint = false;
                    continue;
                }
                else if (kvp.Key.CompareTo("flag_open_qianxiang") == 0)
                {
                    if (kvp.Value.ToString().CompareTo("true") == 0)
                        flag_open_qianxiang = true;
                    else
                        flag_open_qianxiang = false;
                    continue;
                }
                else if (kvp.Key.CompareTo("printcounts_jiezhang") == 0)
                {
                    // A count that does not parse as int, such as an empty string, falls back to 1
                    // instead of failing the load.
                    try { printcounts_jiezhang = int.Parse(kvp.Value.ToString()); }
                    catch { printcounts_jiezhang = 1; }
                    continue;
                }
                else if (kvp.Key.CompareTo("printer_jiezhang") == 0)
                    printer_jiezhang = HttpUtility.UrlDecode(kvp.Value.ToString());
            }
        }

        /// <summary>
        /// Rebuilds both routing lists from scratch, so an empty input empties both. An element
        /// whose itemtype equals ITEMTYPE_FOODTYPE goes to foodtype_items together with its
        /// printtype. One equal to ITEMTYPE_AREA goes to area_items without printtype, and any
        /// other itemtype is dropped.
        /// </summary>
        public void loadPrinterSettiongs_cailei_area(List<JsonData> dataitems)
        {
            foodtype_items.Clear();
            area_items.Clear();
            printerSettings_item item;
            foreach (JsonData ps in dataitems)
            {
                item = new printerSettings_item();
                if (ps[printerSettings_item.itemtype].ToString().CompareTo(printerSettings_item.ITEMTYPE_FOODTYPE) == 0)
                {
                    item._itemType = ps[printerSettings_item.itemtype].ToString();
                    item._itemName = ps[printerSettings_item.itemname].ToString();
                    item._printer = ps[printerSettings_item.printer].ToString();
                    item._printerType = ps[printerSettings_item.printtype].ToString();
                    foodtype_items.Add(item);
                }
                else if (ps[printerSettings_item.itemtype].ToString().CompareTo(printerSettings_item.ITEMTYPE_AREA) == 0)
                {
                    item._itemType = ps[printerSettings_item.itemtype].ToString();
                    item._itemName = ps[printerSettings_item.itemname].ToString();
                    item._printer = ps[printerSettings_item.printer].ToString();
                    area_items.Add(item);
                }
            }
        }
        /// <summary>
        /// Produces four string columns (itemtype, itemname, printer, printtype), each defaulting
        /// to "", with all food-type rows first and area rows after. Area rows carry whatever
        /// _printerType holds, which loadPrinterSettiongs_cailei_area leaves empty.
        /// </summary>
        public DataTable getPrinterSettiongs_cailei_area()
        {
            DataTable dt = new DataTable();
            string[] columns = new string[] { printerSettings_item.itemtype, printerSettings_item.itemname,
            printerSettings_item.printer, printerSettings_item.printtype };
            foreach (string str in columns)
            {
                DataColumn column = dt.Columns.Add(str, Type.GetType("System.String"));
                column.DefaultValue = "";
            }
            foreach (printerSettings_item ps in foodtype_items)
            {
                DataRow dr = dt.NewRow();
                dr[printerSettings_item.itemtype] = ps._itemType;
                dr[printerSettings_item.itemname] = ps._itemName;
                dr[printerSettings_item.printer] = ps._printer;
                dr[printerSettings_item.printtype] = ps._printerType;
                dt.Rows.Add(dr);
            }
            foreach (printerSettings_item ps in area_items)
            {
                DataRow dr = dt.NewRow();
                dr[printerSettings_item.itemtype] = ps._itemType;
                dr[printerSettings_item.itemname] = ps._itemName;
                dr[printerSettings_item.printer] = ps._printer;
                dr[printerSettings_item.printtype] = ps._printerType;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// Serialises both lists, food types first, as comma-joined tuples of four single-quoted
        /// fields with inner quotes doubled. Every row, the last included, is followed by
        /// commonFunction.CELL_SEPARATOR. A food type named a'b on printer P1 printed as 明细 yields
        /// '菜类','a''b','P1','明细' plus the separator; empty lists give "".
        /// </summary>
        public string getValues()
        {
            string values = "";
            foreach (printerSettings_item ps in foodtype_items)
                values +=  "'" + ps._itemType.Replace("'", "''") + "'," + "'" + ps._itemName.Replace("'", "''") + "'," + "'"
                    + ps._printer.Replace("'", "''") + "'," + "'" + ps._printerType.Replace("'", "''") + "'" + commonFunction.CELL_SEPARATOR;
            foreach (printerSettings_item ps in area_items)
                values += "'" + ps._itemType.Replace("'", "''") + "'," + "'" + ps._itemName.Replace("'", "''") + "'," + "'"
                    + ps._printer.Replace("'", "''") + "'," + "'" + ps._printerType.Replace("'", "''") + "'" + commonFunction.CELL_SEPARATOR;
            return values;
        }

        /// <summary>
        /// Linear search of whichever list is passed in; returns the first item whose name matches
        /// through isEquals, or null when none does.
        /// </summary>
        public printerSettings_item find(List<printerSettings_item> lst, string name)
        {
            foreach (printerSettings_item ps in lst)
            {
                if (ps.isEquals(name))
                    return ps;
            }
            return null;
        }
    }

    /// <summary>
    /// Status texts for items; obrotix_food.getValuesToLocal writes the same text as QIYONG as a
    /// literal for every row.
    /// </summary>
    public class itemstate
    {
        public const string TINGYONG = "停用";
        public const string QIYONG = "正常";
    }

    public class version
    {
        public const string TYPE_CLIENT = "3"; //菜品客户端
        public const string TYPE_ALL = "4";//完整版
        public const string TYPE_CLIENT_TEXT = "客户端版本";
        public const string TYPE_ALL_TEXT = "完整版本";

        public const string versionname = "mhtversion";
        public const string versionurl = "filepath";
        public const string versiondate = "checkdate";

        public const string versiontype = "client_type";
        /// <summary>
        /// Replace removes every occurrence of the prefix rensanex_obrotix_cy_, not only a leading
        /// one.
        /// </summary>
        public static string getVersion(string ver)
        {
            return ver.Replace("rensanex_obrotix_cy_", "");
        }
        //ver1>ver2 return 1;ver1<ver2 return -1;else return 0
        public static int comparer(string v1, string v2)
        {
            // Both sides lose the prefix first. Each pass of the loop then takes one dot-separated
            // segment from each side, parses it as an int, and the first unequal pair decides the
            // result. For example, 1.2.10 against 1.2.9 compares 1=1, then 2=2, then 10>9, and
            // returns 1. 1.2 against 1.2.0 ends with -1 against 0, so 1.2 is the smaller.
            v1 = v1.Replace("rensanex_obrotix_cy_", "");
            v2 = v2.Replace("rensanex_obrotix_cy_", "");

            // big and small are reset to -1 each pass, and a side becomes "" after its last
            // segment, so an exhausted or non-numeric segment counts as -1. A pass where both
            // sides give -1 ends the loop with 0. This also means 1.x.5 and 1.y.3 compare equal:
            // their third segments are never reached.
            int big = -1, i = 0, small = -1;
            do
            {
                big = -1;
                i = v1.IndexOf(".");
                if (0 <= i)
                {
                    try
                    {
                        big = int.Parse(v1.Substring(0, i));
                    }
                    catch { big = -1; }
                    v1 = v1.Substring(i + 1);
                }
                else
                {
                    try
                    {
                        big = int.Parse(v1);
                    }
                    catch { big = -1; }
                    v1 = "";
                }

                small = -1;
                i = v2.IndexOf(".");
                if (0 <= i)
                {
                    try
                    {
                        small = int.Parse(v2.Substring(0, i));
                    }
                    catch { small = -1; }
                    v2 = v2.Substring(i + 1);
                }
                else
                {
                    try
                    {
                        small = int.Parse(v2);
                    }
                    catch { small = -1; }
                    v2 = "";
                }

                if (big > small)
                    return 1;
                if (big < small)
                    return -1;
            } while (0 <= big || 0 <= small);
            return 0;
        }
    }

    public class adv
    {
        public const string imagepath = "imagepath";
        public const string clickurl = "clickurl";
    }
    public class bindmht
    {
        /// <summary>
        /// obrotix_user_name and obrotix_shop_name are both "name". They refer to fields of different
        /// platform objects.
        /// </summary>
        public const string obrotix_user_id = "user_ID";
        public const string obrotix_user_name = "name";
        public const string obrotix_shop_id = "shopid";
        public const string obrotix_shop_name = "name";

        /// <summary>
        /// Local key names used by create and getValues, distinct from the obrotix_ keys above.
        /// </summary>
        public const string user_id = "user_id";
        public const string user_name = "user_name";
        public const string shop_id = "shop_id";
        public const string shop_name = "shop_name";

        /// <summary>
        /// Assigning by string key makes the new JsonData a JSON object holding exactly these four
        /// local keys.
        /// </summary>
        public static JsonData create(string uid, string uname, string sid, string sname)
        {
            JsonData bd = new JsonData();
             bd[user_id] = uid;
             bd[user_name] = uname;
             bd[shop_id] = sid;
            bd[shop_name] =sname;
            return bd;
        }
        /// <summary>
        /// Returns one tuple, 'uid','uname','sid','sname', with inner single quotes doubled and no
        /// trailing CELL_SEPARATOR, unlike the list serialisers in this namespace.
        /// </summary>
        public static string getValues(JsonData _bd)
        {
            return "'" + _bd[user_id].ToString().Replace("'", "''") + "'," + "'" + _bd[user_name].ToString().Replace("'", "''") + "'," + "'" + 
                _bd[shop_id].ToString().Replace("'", "''") + "'," + "'" +_bd[shop_name].ToString().Replace("'", "''") +"'" ;
        }
    }

    public class dzswgongnengtype
    {
        public const string ZAIXIANDIANDAN = "在线点单";
        public const string ZAIXIANDIANDAN_SEQ = "100";

        public const string gongneng_type = "gongneng_type";
        public const string sequence = "sequence";
    }

    public class obrotix_order
    {
        public const string order_totalCount = "totalCount";
        public const string order_user_id = "user_id";
        public const string order_username = "username";
        public const string order_telnum = "telnum";
        public const string order_danState = "danState";
        public const string order_opState = "opState";
        public const string order_danhao = "danhao";
        public const string order_danType = "danType";
        public const string order_sourcetype = "sourcetype";
        public const string order_nichen = "nichen";
        public const string order_seatid = "seatid";
        public const string order_seatname = "seatname";
        public const string order_foodTotal = "foodTotal";
        public const string order_totalMoney = "totalMoney";
        public const string order_totalMoney_obrotix = "totalMoney_obrotix";
        public const string order_totalMoney_needpay = "totalMoney_needpay";
        public const string order_totalMoney_paid = "totalMoney_paid";
        public const string order_checkdate = "checkdate";
    }

    public class obrotix_orderdetails
    {
        public static string[] food_flag_v = new string[]{"小份","中份","大份"};
        public static string[] food_flag_t = new string[] { "微辣", "中辣", "重辣" };
        public const string food_name = "name";
        public const string food_count = "count";
        public const string food_note = "foodNote";
        public const string food_price = "price";
        public const string food_price_obrotix = "price_obrotix";
        public const string food_flag = "flag";//菜品属性：份量,口味 
    }

    public class obrotix_desktop
    {
        public const string seatid = "seatid";
        public const string shopid = "shopid";
        public const string name = "name";
        public const string shuoming = "shuoming";
        public const string checkdate = "checkdate";

        /// <summary>
        /// Reads each grid row by column name and emits a four-value tuple ending with
        /// CELL_SEPARATOR. The name cell supplies both of the first two values, followed by
        /// shuoming and then checkdate. A blank or all-space checkdate is written as the text
        /// CHECKDATE. Every read cell needs a non-null Value, since ToString is called on it
        /// directly.
        /// </summary>
        public static string getValuesToLocal(DataGridView dgv)
        {
            string values = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                string datatime = dgv[checkdate, i].Value.ToString().Trim();
                if (0 >= datatime.Length) datatime = "CHECKDATE";
                values += "'" + dgv[name, i].Value.ToString().Replace("'", "''") + "'," + "'" + dgv[name, i].Value.ToString().Replace("'", "''")
                    + "'," + "'" + dgv[shuoming, i].Value.ToString().Replace("'", "''") + "'," + "'" + datatime.Replace("'", "''") + "'"
                + commonFunction.CELL_SEPARATOR;
            }
            return values;
        }
        /// <summary>
        /// Joins every row's name cell into a quoted, comma-separated list such as 'A1','A2',
        /// trimming the final comma; a grid with no rows gives "".
        /// </summary>
        public static string getSeatNameToLocal(DataGridView dgv)
        {
            string values = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
                values += "'" + dgv[name, i].Value.ToString().Replace("'", "''") + "'" + ",";
            if (values.EndsWith(","))
                values = values.Substring(0, values.Length - 1);
            return values;
        }
    }

    public class obrotix_foodtype
    {
        public const string sjcl_id = "sjcl_id";
        public const string foodtypename = "name";
        public const string checkdate = "checkdate";

        /// <summary>
        /// Same shape as obrotix_desktop.getValuesToLocal but with three values per row: the name
        /// cell twice, then checkdate, with a blank date written as CHECKDATE.
        /// </summary>
        public static string getValuesToLocal(DataGridView dgv)
        {
            string values = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                string datatime = dgv[checkdate, i].Value.ToString().Trim();
                if (0 >= datatime.Length) datatime = "CHECKDATE";
                values += "'" + dgv[foodtypename, i].Value.ToString().Replace("'", "''") + "'," + "'" + dgv[foodtypename, i].Value.ToString().Replace("'", "''")
                    + "'," + "'" + datatime.Replace("'", "''") + "'"+ commonFunction.CELL_SEPARATOR;
            }
            return values;
        }

        public static string getNameToLocal(DataGridView dgv)
        {
            string values = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
                values += "'" + dgv[foodtypename, i].Value.ToString().Replace("'", "''") + "'" + ",";
            if (values.EndsWith(","))
                values = values.Substring(0, values.Length - 1);
            return values;
        }
    }

    public class obrotix_food
    {
        public const string sjcp_id = "sjcp_id";
        public const string sjcp_name = "sjcp_name";
        public const string photo = "photo";
        public const string sjcl_name = "sjcl_name";
        public const string price_obrotix = "price_obrotix";
        public const string tastes = "tastes";
        public const string volumes = "volumes";
        public const string beizhu = "beizhu";
        public const string checkdate = "checkdate";

        /// <summary>
        /// Emits ten quoted values per row, in order: sjcl_name, the getBixuanxiang text,
        /// sjcp_name, price_obrotix, commonFunction.GetSpellCode of sjcp_name, the literal 正常, the
        /// getBixuanxiang text again, photo, beizhu, and checkdate (blank becomes CHECKDATE). Each
        /// row ends with CELL_SEPARATOR. getBixuanxiang runs twice on the same two cells, so both
        /// copies match, and its "0" result is quoted like any other value.
        /// </summary>
        public static string getValuesToLocal(DataGridView dgv)
        {
            string values = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                string datatime = dgv[checkdate, i].Value.ToString().Trim();
                if (0 >= datatime.Length) datatime = "CHECKDATE";
                values += "'" + dgv[sjcl_name, i].Value.ToString().Replace("'", "''") + "'," + "'"
                        + getBixuanxiang(dgv[volumes, i].Value.ToString(),
                            dgv[tastes, i].Value.ToString()).Replace("'", "''")
                        + "'," + "'" + dgv[sjcp_name, i].Value.ToString().Replace("'", "''")
                        + "'," + "'" + dgv[price_obrotix, i].Value.ToString().Replace("'", "''")
                        + "'," + "'" + commonFunction.GetSpellCode(dgv[sjcp_name, i].Value.ToString()).Replace("'", "''")
                        + "'," + "'正常'" + "," + "'" + getBixuanxiang(dgv[volumes, i].Value.ToString(),
                            dgv[tastes, i].Value.ToString()).Replace("'", "''") + "'," + "'" +
                            dgv[photo, i].Value.ToString().Replace("'", "''") + "'," + "'" +
                            dgv[beizhu, i].Value.ToString().Replace("'", "''") + "'," + "'" +
                            datatime.Replace("'", "''") + "'" + commonFunction.CELL_SEPARATOR;
            }
            return values;
        }


        /// <summary>
        /// Same list shape as obrotix_foodtype.getNameToLocal, taken from the sjcp_name column.
        /// </summary>
        public static string getNameToLocal(DataGridView dgv)
        {
            string values = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
                values += "'" + dgv[sjcp_name, i].Value.ToString().Replace("'", "''") + "'" + ",";
            if (values.EndsWith(","))
                values = values.Substring(0, values.Length - 1);
            return values;
        }

        /// <summary>
        /// Merges comma-separated tastes and |-separated volume groups into one bracketed text of
        /// [kind,name,price,last] entries, tastes first with an empty price. last comes from
        /// bool.ToString, so it is True or False, and it is True only on the final piece of its own
        /// list. Example: tastes 微辣,重辣 with volumes {S,x,5} gives
        /// [[口味,微辣,,False],[口味,重辣,,True],[份量,S,5,True]].
        /// </summary>
        private static string getBixuanxiang(string volumes, string tastes)
        {
            string bxx = "[";
            bool last = false;
            int index;
            string tmpK;
            if (0 < tastes.Length)
            {
                while (0 < tastes.Length)
                {
                    last = false;
                    index = tastes.IndexOf(",");
                    tmpK = tastes;
                    // A trailing comma, as in a,b, leaves the loop with an empty remainder, so no
                    // taste entry is marked True; a doubled comma yields an entry with an empty
                    // name.
                    if (0 <= index)
                    {
                        tmpK = tastes.Substring(0, index);
                        tastes = tastes.Substring(index + 1);
                    }
                    else
                    {
                        last = true;
                        tastes = string.Empty;
                    }
                    bxx += "[" + "口味" + "," + tmpK + "," + "," + last.ToString() + "]" + ",";
                }
            }
            if (0 < volumes.Length)
            {
                while (0 < volumes.Length)
                {
                    last = false;
                    index = volumes.IndexOf("|");
                    tmpK = volumes;

                    if (0 <= index)
                    {
                        tmpK = volumes.Substring(0, index);
                        volumes = volumes.Substring(index + 1);
                    }
                    else
                    {
                        last = true;
                        volumes = string.Empty;
                    }
                    // A volume group counts only when it is wrapped in braces and holds at least
                    // two commas. The text before the first comma is the name, and everything
                    // after the second comma is the price. So {S,x,5} gives S and 5, while {S,5}
                    // or S,5 adds nothing, even when it was the piece marked last.
                    if (tmpK.StartsWith("{") && tmpK.EndsWith("}"))
                    {
                        tmpK = tmpK.Substring(1, tmpK.Length - 2);
                        index = tmpK.IndexOf(",");
                        string name = string.Empty;
                        if (0 <= index)
                        {
                            name = tmpK.Substring(0, index);
                            tmpK = tmpK.Substring(index + 1);
                            index = tmpK.IndexOf(",");
                            string price = string.Empty;
                            if (0 <= index)
                            {
                                price = tmpK.Substring(index + 1);
                                bxx += "[" + "份量" + "," + name + "," + price
                                    + "," + last.ToString() + "]" + ",";
                            }
                        }
                    }
                }
            }
            // Cuts off the trailing comma, or, with no entries, the opening [ itself, and appends
            // ]. An empty result is therefore a lone ], and any text of two or fewer characters
            // returns "0".
            bxx = bxx.Substring(0, bxx.Length - 1) + "]";
            if (2 < bxx.Length)
                return bxx;
            return "0";
        }
    }

	/// <summary>
	/// Right ids are numeric strings kept as string constants; right_id here is the same key text
	/// that right_item and right_group use.
	/// </summary>
	public class right
	{
        public const string RIGHT_kaitaidian = "3";//开台点单
        public const string RIGHT_zengcai = "5";//赠菜
        public const string RIGHT_tuicai = "6";//退菜
        public const string RIGHT_dianzishangwu = "7";//电子商务
        public const string RIGHT_huiyuanguanli = "8";//会员管理
        public const string RIGHT_tuidan = "9";//退单
        public const string RIGHT_jiezhang = "10";//结账
        public const string RIGHT_baobiao = "11";//报表统计
        public const string RIGHT_guadan = "12";//挂单
        public const string RIGHT_zhangdanxiugai = "13";//账单修改
        public const string RIGHT_zhangdan_del = "14";//删除账单
        public const string RIGHT_shezhi = "15";//设置
        public const string RIGHT_zhuche = "16";//退出时验证密码
        public const string right_id = "right_id";
        public const string right_type = "right_type";
        public const string right_name = "right_name";
	}

    public class right_item
    {
        public const string TYPE_USER = "用户";
        public const string TYPE_GROUP= "角色";
        public const string right_id = "right_id";
        public const string item_type = "item_type";
        public const string item_id = "item_id";

        /// <summary>
        /// One tuple per JsonData: quoted right_id, item_type and item_id with inner quotes
        /// doubled, each followed by CELL_SEPARATOR. For example right_id 10, item_type 用户, item_id
        /// 7 gives '10','用户','7' plus the separator.
        /// </summary>
        public static string getValues(List<JsonData> items)
        {
            string values = "";
            foreach (JsonData item in items)
                values += "'" + item[right_id].ToString().Replace("'", "''") + "'" + "," + "'" + item[item_type].ToString().Replace("'", "''") 
                    + "'" + "," + "'" + item[item_id].ToString().Replace("'", "''") + "'" + commonFunction.CELL_SEPARATOR;
            return values;
        }
    }

    public class right_group
    {
        public const string right_id = "right_id";
        public const string groupid = "groupID";
        /// <summary>
        /// Unlike right_item.getValues, writes the values bare as right_id,groupID, with no quotes
        /// or quote doubling, then CELL_SEPARATOR; right 3 in group 2 gives 3,2 plus the separator.
        /// </summary>
        public static string getValues(List<JsonData> items)
        {
            string values = "";
            foreach (JsonData item in items)
                values += item[right_id].ToString() + "," + item[groupid].ToString()+ commonFunction.CELL_SEPARATOR;
            return values;
        }
    }
    public class tuicailiyou
    {
        public const string tuicailiyou_id = "tuicailiyou_id";
        public const string tuicailiyou_name = "tuicailiyou_name";
    }

    public class teshuyaoqiu
    {
        public const string teshuyaoqiu_id = "teshuyaoqiu_id";
        public const string teshuyaoqiu_name = "teshuyaoqiu_name";
    }
    /// <summary>
    /// Inherits teshuyaoqiu_id and teshuyaoqiu_name and adds the order number and food code keys;
    /// foodBianhao holds the key text sjcpCode, so the constant name and key differ.
    /// </summary>
    public class teshuyaoqiu_inorder : teshuyaoqiu
    {
        public const string danhao = "danhao";
        public const string foodBianhao = "sjcpCode";
    }
}
