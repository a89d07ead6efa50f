/*
 * Handles three client requests: saving the list of account-set database files, creating a new
 * SQLite account-set file with its full schema and a default admin user, and checking a login
 * against the current account set. Each handler reads fields from a request string that are split
 * by SOCKET_SEPARATOR. Each writes its reply into resultData as a status code, a separator, a JSON
 * payload and a closing separator: -3 means the request could not be parsed, -2 a database
 * failure, and 2 success. Saving the list rewrites systemInfo.databaselist, the databaselist entry
 * in the config file and systemInfo.strConnection. Login queries that same connection, so a save
 * with a (DEFAULT) entry changes which file later logins read. Save and create both pass file
 * names through isDatabaseFileInStartupPath, which keeps them inside the program directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace obtezo
{
    partial class processer
    {
        #region 保存账套数据文件
        /// <summary>
        /// 功能：客户端- 保存账套数据文件
        /// </summary>
        /// <param name="condition">请求串</param>
        /// <param name="resultData">结果集</param>
        private void excute_save_database(string condition, ref string resultData)
        {
            // Holds the part of the list not yet parsed. The loop below consumes it until it is
            // empty.
            string databaselist = string.Empty;

            try
            {
                // If SOCKET_SEPARATOR is absent, IndexOf returns -1 and Substring throws, so the
                // catch answers -3. A null condition also reaches the catch. Everything before the
                // first separator is the list.
                int p = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                databaselist = condition.Substring(0, p).Trim();
            }
            catch
            {
                // This is the reply shape all handlers share: code, separator, JSON message,
                // separator.
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The loop destroys databaselist, so s_databaselist keeps the full text to be stored.
            // s_strConnection starts as the current connection, so a list with no (DEFAULT) entry
            // leaves the connection as it was.
            string s_databaselist = databaselist;
            string s_strConnection = CommonClass.systemInfo.strConnection;
            //解析账套文件
            while (0 < databaselist.Length)
            {
                string tmp = "";
                // Entries are split on CELL_SEPARATOR. For "a.db(DEFAULT)" + CELL_SEPARATOR +
                // "b.db", the first pass takes "a.db(DEFAULT)" and leaves "b.db". The second pass
                // finds no separator, takes "b.db" and empties the string, which ends the loop.
                int s = databaselist.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                if (0 > s)
                {
                    tmp = databaselist;
                    databaselist = "";
                }
                else
                {
                    tmp = databaselist.Substring(0, s);
                    databaselist = databaselist.Substring(s + CommonClass.commonFunction.CELL_SEPARATOR.Length);
                }

                // Only entries that carry the (DEFAULT) marker are checked and turned into a
                // connection. Other entries are kept only in the saved list text. If several
                // entries are marked, each overwrites s_strConnection, so the last one wins.
                if (0 <= tmp.IndexOf("(DEFAULT)"))
                {
                    // Cuts the marker and anything after it. For example, "shop.db(DEFAULT)"
                    // becomes "shop.db".
                    tmp = tmp.Substring(0, tmp.IndexOf("(DEFAULT)"));
                    if (!isDatabaseFileInStartupPath(tmp))
                    {
                        // A marked file outside the program directory rejects the whole request.
                        // No shared state has been changed at this point, so nothing is saved.
                        resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                        return;
                    }
                    // The name is joined to the start-up path, and busyTimeout is appended
                    // directly after the file name. Whatever follows the path in the connection
                    // string therefore comes from that value.
                    s_strConnection = "data source=" + Application.StartupPath + "\\" + tmp + CommonClass.systemInfo.busyTimeout;
                }
            }

            // Shared state is written only after every entry passed the loop. A rejected request
            // therefore leaves the list, the config file and the connection untouched.
            CommonClass.systemInfo.databaselist = s_databaselist;
            //保存账套列表到本地配置文件
            CommonClass.commonFunction.setToConfigFile(CommonClass.userConfig.userConfigFile, "databaselist", CommonClass.systemInfo.databaselist);
            // Later requests, including excute_user_login, query this connection, so from here on
            // they use the newly chosen default file.
            CommonClass.systemInfo.strConnection = s_strConnection;

            // The reply echoes the stored list text, with the (DEFAULT) marker still in place.
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson(CommonClass.systemInfo.databaselist) + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 判断账套数据文件是否位于程序目录内
        /// </summary>
        private static bool isDatabaseFileInStartupPath(string fileName)
        {
            // The base path is normalized to end with exactly one separator, so a start-up path
            // with or without a trailing slash gives the same prefix. The separator also keeps a
            // sibling folder whose name merely starts with the same text from passing the prefix
            // test.
            string basePath = System.IO.Path.GetFullPath(Application.StartupPath).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
            string fullPath;
            try
            {
                // GetFullPath resolves "." and ".." segments. A name such as "..\x.db" therefore
                // resolves to the parent directory and fails the prefix test below. Any exception
                // from GetFullPath returns false.
                fullPath = System.IO.Path.GetFullPath(basePath + fileName);
            }
            catch
            {
                // Invalid names are rejected here instead of letting the exception reach the
                // caller.
                return false;
            }
            // The length test rejects an empty name or one that resolves to the directory itself.
            // The prefix test is case-insensitive. Names inside subdirectories of the program
            // directory pass.
            return fullPath.Length > basePath.Length && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
        #region 新建账套
        /// <summary>
        /// 功能：客户端- 新建账套
        /// </summary>
        /// <param name="condition">请求串</param>
        /// <param name="resultData">结果集</param>
        private void excute_create_database(string condition, ref string resultData)
        {
            //*****解析传递的请求串*************************开始
            string s_databasefilename = string.Empty;   //账套数据文件名

            try
            {
                // Same parsing as the save request: the file name is everything before the first
                // SOCKET_SEPARATOR. If there is no separator, or condition is null, the reply is
                // -3.
                int p = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                s_databasefilename = condition.Substring(0, p).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //*****解析传递的请求串*************************结束

            if (!isDatabaseFileInStartupPath(s_databasefilename))
            {
                // This happens before anything touches the disk, so a name that escapes the
                // program directory never gets a file created.
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The name is made absolute only after the check, which already ran on the relative
            // name as the client sent it.
            s_databasefilename = Application.StartupPath + "\\" + s_databasefilename;

            // createdb's result selects the outcome: 2 answers "already exists", 1 answers
            // "creation failed", and any other value goes on to build the schema.
            int createdbflag = CommonClass.SqliteClass.createdb(s_databasefilename);//创建数据库
            if (2 == createdbflag)
            {
                // Status 1 is used only for this case. The existing file is left as it is.
                resultData = "1" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("此账套已存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            else if (1 == createdbflag)
            {
                // No cleanup is done here. Whether a file exists after a failed createdb depends
                // on createdb.
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("此账套创建失败！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            #region 新建账套文件内容
            // The list gets two entries: the whole schema script as one string, then the insert
            // for the admin user.
            List<string> l_sql = new List<string>();
            //所有表
            string s_sql =
                "CREATE TABLE [DC_Dzsw_Bindinfo] (\r\n  [user_id] VARCHAR, \r\n  [user_name] VARCHAR, \r\n  [shop_id] VARCHAR, \r\n  [shop_name] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Dzsw_FalseSaveOrder] (\r\n  [danhao] VARCHAR, \r\n  [checkdate] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Dzsw_GongNeng] (\r\n  [gongneng_type] VARCHAR, \r\n  [sequence] INTEGER);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Dzsw_ServiceTime] (\r\n  [id] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [serviceid] INTEGER, \r\n  [servicename] VARCHAR, \r\n  [expirytime] VARCHAR, \r\n  [createtime] VARCHAR, \r\n  [updatetime] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_foodListDetail] (\r\n  [danhao] VARCHAR NOT NULL, \r\n  [seatId] int NOT NULL, \r\n  [userId] int NOT NULL, \r\n  [loginName] varchar, \r\n  [sjcpId] int NOT NULL, \r\n  [sjcpName] varchar, \r\n  [amount] int, \r\n  [units] varchar, \r\n  [costPrice] money, \r\n  [price] money, \r\n  [sjcpRequired] varchar, \r\n  [sjcpRequire] varchar, \r\n  [printState] varchar, \r\n  [checkdate] VARCHAR, \r\n  [price_discount] money, \r\n  [sjclId] int, \r\n  [sjclName] varchar(20));\r\n\r\n\r\n" +
                "CREATE TABLE [DC_foodListDetail_del] (\r\n  [danhao] VARCHAR NOT NULL, \r\n  [seatId] int NOT NULL, \r\n  [userId] int NOT NULL, \r\n  [loginName] varchar, \r\n  [sjcpId] int NOT NULL, \r\n  [sjcpName] varchar, \r\n  [amount] int, \r\n  [units] varchar, \r\n  [costPrice] money, \r\n  [price] money, \r\n  [sjcpRequired] varchar, \r\n  [sjcpRequire] varchar, \r\n  [printState] varchar, \r\n  [checkdate] VARCHAR, \r\n  [price_discount] money, \r\n  [sjclId] int, \r\n  [sjclName] varchar(20));\r\n\r\n\r\n" +
                "CREATE TABLE [DC_foodListSummaryInfo] (\r\n  [danhao] VARCHAR, \r\n  [customerNum] VARCHAR, \r\n  [memberId] INTEGER, \r\n  [totalFoods] VARCHAR, \r\n  [totalMoney] VARCHAR, \r\n  [money_serviceCharge] VARCHAR, \r\n  [money_discount] VARCHAR, \r\n  [weishuchuli_type] VARCHAR, \r\n  [weishuchuli_money] VARCHAR, \r\n  [totalMoney_needpay] VARCHAR, \r\n  [totalMoney_shishou] VARCHAR, \r\n  [xiaofei] VARCHAR, \r\n  [money_change] VARCHAR, \r\n  [totalCost] VARCHAR, \r\n  [danState] VARCHAR, \r\n  [sourceType] VARCHAR, \r\n  [startNote] VARCHAR, \r\n  [startTime] VARCHAR, \r\n  [endNote] VARCHAR, \r\n  [endTime] VARCHAR, \r\n  [custom_nichen] VARCHAR, \r\n  [custom_name] VARCHAR, \r\n  [custom_tel] VARCHAR, \r\n  [createUserId] INTEGER NOT NULL, \r\n  [createUserName] VARCHAR, \r\n  [cashUserId] INTEGER, \r\n  [cashUserName] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_foodListSummaryInfo_del] (\r\n  [danhao] VARCHAR, \r\n  [customerNum] VARCHAR, \r\n  [memberId] INTEGER, \r\n  [totalFoods] VARCHAR, \r\n  [totalMoney] VARCHAR, \r\n  [money_serviceCharge] VARCHAR, \r\n  [money_discount] VARCHAR, \r\n  [weishuchuli_type] VARCHAR, \r\n  [weishuchuli_money] VARCHAR, \r\n  [totalMoney_needpay] VARCHAR, \r\n  [totalMoney_shishou] VARCHAR, \r\n  [xiaofei] VARCHAR, \r\n  [money_change] VARCHAR, \r\n  [totalCost] VARCHAR, \r\n  [danState] VARCHAR, \r\n  [sourceType] VARCHAR, \r\n  [startNote] VARCHAR, \r\n  [startTime] VARCHAR, \r\n  [endNote] VARCHAR, \r\n  [endTime] VARCHAR, \r\n  [custom_nichen] VARCHAR, \r\n  [custom_name] VARCHAR, \r\n  [custom_tel] VARCHAR, \r\n  [createUserId] INTEGER NOT NULL, \r\n  [createUserName] VARCHAR, \r\n  [cashUserId] INTEGER, \r\n  [cashUserName] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_foodListSummaryInfo_kc] (\r\n  [danhao] VARCHAR, \r\n  [customerNum] VARCHAR, \r\n  [memberId] INTEGER, \r\n  [totalFoods] VARCHAR, \r\n  [totalMoney] VARCHAR, \r\n  [money_serviceCharge] VARCHAR, \r\n  [money_discount] VARCHAR, \r\n  [weishuchuli_type] VARCHAR, \r\n  [weishuchuli_money] VARCHAR, \r\n  [totalMoney_needpay] VARCHAR, \r\n  [totalMoney_shishou] VARCHAR, \r\n  [xiaofei] VARCHAR, \r\n  [money_change] VARCHAR, \r\n  [totalCost] VARCHAR, \r\n  [danState] VARCHAR, \r\n  [sourceType] VARCHAR, \r\n  [startNote] VARCHAR, \r\n  [startTime] VARCHAR, \r\n  [endNote] VARCHAR, \r\n  [endTime] VARCHAR, \r\n  [custom_nichen] VARCHAR, \r\n  [custom_name] VARCHAR, \r\n  [custom_tel] VARCHAR, \r\n  [createUserId] INTEGER NOT NULL, \r\n  [createUserName] VARCHAR, \r\n  [cashUserId] INTEGER, \r\n  [cashUserName] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_foodListSummaryInfo_kc_del] (\r\n  [danhao] VARCHAR, \r\n  [customerNum] VARCHAR, \r\n  [memberId] INTEGER, \r\n  [totalFoods] VARCHAR, \r\n  [totalMoney] VARCHAR, \r\n  [money_serviceCharge] VARCHAR, \r\n  [money_discount] VARCHAR, \r\n  [weishuchuli_type] VARCHAR, \r\n  [weishuchuli_money] VARCHAR, \r\n  [totalMoney_needpay] VARCHAR, \r\n  [totalMoney_shishou] VARCHAR, \r\n  [xiaofei] VARCHAR, \r\n  [money_change] VARCHAR, \r\n  [totalCost] VARCHAR, \r\n  [danState] VARCHAR, \r\n  [sourceType] VARCHAR, \r\n  [startNote] VARCHAR, \r\n  [startTime] VARCHAR, \r\n  [endNote] VARCHAR, \r\n  [endTime] VARCHAR, \r\n  [custom_nichen] VARCHAR, \r\n  [custom_name] VARCHAR, \r\n  [custom_tel] VARCHAR, \r\n  [createUserId] INTEGER NOT NULL, \r\n  [createUserName] VARCHAR, \r\n  [cashUserId] INTEGER, \r\n  [cashUserName] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_foodListSummaryInfo_td] (\r\n  [danhao] VARCHAR, \r\n  [customerNum] VARCHAR, \r\n  [memberId] INTEGER, \r\n  [totalFoods] VARCHAR, \r\n  [totalMoney] VARCHAR, \r\n  [money_serviceCharge] VARCHAR, \r\n  [money_discount] VARCHAR, \r\n  [weishuchuli_type] VARCHAR, \r\n  [weishuchuli_money] VARCHAR, \r\n  [totalMoney_needpay] VARCHAR, \r\n  [totalMoney_shishou] VARCHAR, \r\n  [xiaofei] VARCHAR, \r\n  [money_change] VARCHAR, \r\n  [totalCost] VARCHAR, \r\n  [danState] VARCHAR, \r\n  [sourceType] VARCHAR, \r\n  [startNote] VARCHAR, \r\n  [startTime] VARCHAR, \r\n  [olddanhao] VARCHAR, \r\n  [endNote] VARCHAR, \r\n  [endTime] VARCHAR, \r\n  [custom_nichen] VARCHAR, \r\n  [custom_name] VARCHAR, \r\n  [custom_tel] VARCHAR, \r\n  [createUserId] INTEGER NOT NULL, \r\n  [createUserName] VARCHAR, \r\n  [cashUserId] INTEGER, \r\n  [cashUserName] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_foodListSummaryInfo_td_del] (\r\n  [danhao] VARCHAR, \r\n  [customerNum] VARCHAR, \r\n  [memberId] INTEGER, \r\n  [totalFoods] VARCHAR, \r\n  [totalMoney] VARCHAR, \r\n  [money_serviceCharge] VARCHAR, \r\n  [money_discount] VARCHAR, \r\n  [weishuchuli_type] VARCHAR, \r\n  [weishuchuli_money] VARCHAR, \r\n  [totalMoney_needpay] VARCHAR, \r\n  [totalMoney_shishou] VARCHAR, \r\n  [xiaofei] VARCHAR, \r\n  [money_change] VARCHAR, \r\n  [totalCost] VARCHAR, \r\n  [danState] VARCHAR, \r\n  [sourceType] VARCHAR, \r\n  [startNote] VARCHAR, \r\n  [startTime] VARCHAR, \r\n  [olddanhao] VARCHAR, \r\n  [endNote] VARCHAR, \r\n  [endTime] VARCHAR, \r\n  [custom_nichen] VARCHAR, \r\n  [custom_name] VARCHAR, \r\n  [custom_tel] VARCHAR, \r\n  [createUserId] INTEGER NOT NULL, \r\n  [createUserName] VARCHAR, \r\n  [cashUserId] INTEGER, \r\n  [cashUserName] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_HY_congzhixiaofei] (\r\n  [kahao] VARCHAR, \r\n  [checkdate] VARCHAR, \r\n  [note] VARCHAR, \r\n  [congzhi] VARCHAR, \r\n  [xiaofei] VARCHAR, \r\n  [yuer] VARCHAR, \r\n  [danhao] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_HY_huiyuan] (\r\n  [paixuid] VARCHAR, \r\n  [huiyuanid] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [kahao] VARCHAR, \r\n  [telnum] VARCHAR, \r\n  [shengfenzhen] VARCHAR, \r\n  [name] VARCHAR, \r\n  [sex] VARCHAR, \r\n  [borthday] VARCHAR, \r\n  [danwei] VARCHAR, \r\n  [addr] VARCHAR, \r\n  [qq] VARCHAR, \r\n  [weibo] VARCHAR, \r\n  [email] VARCHAR, \r\n  [checkdate] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_HY_huiyuanka] (\r\n  [paixuid] VARCHAR, \r\n  [kahao] VARCHAR, \r\n  [typeid] INTEGER, \r\n  [zhekou] VARCHAR, \r\n  [jifen] VARCHAR, \r\n  [jinger] VARCHAR, \r\n  [touzhierdu] VARCHAR, \r\n  [state] VARCHAR, \r\n  [beizhu] VARCHAR, \r\n  [checkdate] VARCHAR, \r\n  CONSTRAINT [sqlite_autoindex_DC_HY_huiyuanka_1] PRIMARY KEY ([kahao]));\r\n\r\n\r\n" +
                "CREATE TABLE [DC_HY_huiyuantype] (\r\n  [paixuid] VARCHAR, \r\n  [typeid] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [typename] VARCHAR, \r\n  [chushijifen] VARCHAR, \r\n  [xiaofeijinger] VARCHAR, \r\n  [xiaofeijifen] VARCHAR, \r\n  [zhekou] VARCHAR, \r\n  [flag_hasmoney] VARCHAR, \r\n  [chushijinger] VARCHAR, \r\n  [touzhierdu] VARCHAR, \r\n  [checkdate] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_order_pay] (\r\n  [danhao] varchar, \r\n  [rmb] money, \r\n  [bankCard] money, \r\n  [coupon] money, \r\n  [other] money, \r\n  [free] money);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_order_pay_del] (\r\n  [danhao] varchar, \r\n  [rmb] money, \r\n  [bankCard] money, \r\n  [coupon] money, \r\n  [other] money, \r\n  [free] money);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Order_Seat] (\r\n  [danhao] VARCHAR, \r\n  [seatId] INTEGER, \r\n  [seatName] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Order_Seat_del] (\r\n  [danhao] VARCHAR, \r\n  [seatId] INTEGER, \r\n  [seatName] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Pos_area] (\r\n  [areaId] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [areaName] varchar NOT NULL, \r\n  [areaState] varchar, \r\n  [checkdate] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Pos_seat] (\r\n  [seatId] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [areaId] int, \r\n  [seatCode] varchar, \r\n  [seatName] varchar, \r\n  [seatPeopleNum] varchar, \r\n  [workState] VARCHAR, \r\n  [seatState] varchar, \r\n  [seatNote] varchar, \r\n  [checkdate] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Pos_Sjcl] (\r\n  [sjclId] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [sjclCode] varchar NOT NULL, \r\n  [sjclName] varchar NOT NULL, \r\n  [sjdlId] int, \r\n  [layer] int, \r\n  [path] varchar, \r\n  [isDiscount] varchar, \r\n  [checkdate] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Pos_Sjcp] (\r\n  [sjcpId] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [sjcpCode] varchar, \r\n  [sjcpName] varchar, \r\n  [costPrice] decimal, \r\n  [price] decimal, \r\n  [unit] varchar, \r\n  [brevityCode] varchar, \r\n  [sjclId] int, \r\n  [isDiscount] varchar, \r\n  [sjcpState] varchar, \r\n  [required] varchar, \r\n  [modifiNum] varchar, \r\n  [modifiPrice] varchar, \r\n  [Note] varchar, \r\n  [picPath] varchar(50), \r\n  [checkdate] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Pos_sjcpRequire](\r\n\t[id] INTEGER PRIMARY KEY AUTOINCREMENT,\r\n\t[requireCode] [varchar](3)   NULL,\r\n\t[requireN] [varchar](20)   NULL);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Pos_sjcpRequired] (\r\n  [sjcpId] int, \r\n  [optionType] varchar, \r\n  [optionName] varchar, \r\n  [price] varchar, \r\n  [defaultSet] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Pos_tuiCai](\r\n\t[id] INTEGER PRIMARY KEY AUTOINCREMENT,\r\n\t[recedeCode] [varchar](2)   NOT NULL,\r\n\t[recedeNote] [varchar](50)   NOT NULL);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_report_tuicai] (\r\n  [danhao] VARCHAR NOT NULL, \r\n  [seatId] int NOT NULL, \r\n  [userId] int NOT NULL, \r\n  [loginName] varchar, \r\n  [sjcpId] int NOT NULL, \r\n  [sjcpName] varchar, \r\n  [amount] int, \r\n  [units] varchar, \r\n  [costPrice] money, \r\n  [price] money, \r\n  [sjcpRequired] varchar, \r\n  [sjcpRequire] varchar, \r\n  [printState] varchar, \r\n  [checkdate] datetime, \r\n  [price_discount] money, \r\n  [sjclId] int, \r\n  [sjclName] varchar(20), \r\n  [tuicailiyou_name] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Adv] (\r\n  [imagepath] VARCHAR, \r\n  [clickurl] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_AllFlag] (\r\n  [flag_name] VARCHAR, \r\n  [flag_value] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_CurrentId] (\r\n  [keytype] VARCHAR, \r\n  [currentid] VARCHAR, \r\n  [checkdate] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Group] (\r\n  [groupID] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [groupName] nvarchar NOT NULL, \r\n  [groupState] nvarchar, \r\n  [checkdate] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Printsetting] (\r\n  [itemtype] VARCHAR, \r\n  [itemname] VARCHAR, \r\n  [printer] VARCHAR, \r\n  [printtype] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Right] (\r\n  [right_id] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [right_type] VARCHAR, \r\n  [right_name] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Right_Group] (\r\n  [right_id] INT, \r\n  [groupId] int);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Right_UserAndGroup] (\r\n  [right_id] INTEGER, \r\n  [item_type] VARCHAR, \r\n  [item_id] INTEGER);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Shop] (\r\n  [shopname] VARCHAR, \r\n  [shopaddr] VARCHAR, \r\n  [shoptype] VARCHAR, \r\n  [lianxidanhua] VARCHAR, \r\n  [lianxiren] VARCHAR, \r\n  [lianxiren_dianhua] VARCHAR, \r\n  [lianxiren_qq] VARCHAR, \r\n  [flag_zhuche] VARCHAR, \r\n  [zhuchema] VARCHAR, \r\n  [checkdate] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Shouyingtiao_Adv] (\r\n  [show_bmp] VARCHAR, \r\n  [show_text] VARCHAR, \r\n  [show_datetime] VARCHAR, \r\n  [advtext] VARCHAR, \r\n  [begintime] VARCHAR, \r\n  [endtime] VARCHAR, \r\n  [bmpfilepath] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Shouyingtiao_Adv_weizi] (\r\n  [flag_weizi] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Shouyingtiao_Weixin] (\r\n  [show_bmp] VARCHAR, \r\n  [show_text] VARCHAR, \r\n  [weixin_text] VARCHAR, \r\n  [bmpfilepath] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_TeShuYaoQiu] (\r\n  [teshuyaoqiu_id] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [teshuyaoqiu_name] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_TuiCaiLiYou] (\r\n  [tuicailiyou_id] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [tuicailiyou_name] VARCHAR);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_User] (\r\n  [userId] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [loginName] varchar NOT NULL, \r\n  [password] varchar, \r\n  [userName] varchar, \r\n  [sex] varchar, \r\n  [tel] varchar, \r\n  [address] varchar, \r\n  [email] varchar, \r\n  [entryTime] varchar, \r\n  [birthDay] varchar, \r\n  [QQ] VARCHAR, \r\n  [sina] varchar(20), \r\n  [GroupId] int, \r\n  [userState] varchar, \r\n  [note] varchar(50), \r\n  [checkdate] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_UserGroup](\r\n\t[userId]  INTEGER PRIMARY KEY AUTOINCREMENT,\r\n\t[groupId] [int] NOT NULL \r\n);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_UserGroup_V2] (\r\n  [userId] int, \r\n  [groupId] int);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Yuding] (\r\n  [id] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n  [name] varchar NOT NULL, \r\n  [huiyuanCode] varchar, \r\n  [tel] varchar, \r\n  [personNum] varchar, \r\n  [createtime] varchar, \r\n  [yudingtime] varchar, \r\n  [state] varchar, \r\n  [beizhu] varchar, \r\n  [yudingUserid] INT, \r\n  [handleUserid] int, \r\n  [handleTime] varchar, \r\n  [handleUserName] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_yuding_seat] (\r\n  [yudingid] varchar, \r\n  [seatid] varchar);\r\n\r\n\r\n" +
                "CREATE TABLE [DC_Sys_Yuding_Timeset] (\r\n  [tiqian] VARCHAR, \r\n  [yanchi] VARCHAR);\r\n\r\n\r\n" +
                "CREATE VIEW [View_yuding_seat] AS \r\nselect * from DC_Sys_yuding_seat a,DC_Pos_seat b where a.[seatid]=b.seatid;\r\n\r\n\r\n" +
                "CREATE VIEW [View_yuding_info] AS \r\nselect a.*,b.seatid,b.seatName,c.username as yudingUserName from DC_Sys_Yuding a  left join View_yuding_seat b on a.id=b.yudingid \r\ninner join DC_Sys_User c on a.[yudingUserid]=c.userid;";
            // The full schema, including both views, is one list entry. View_yuding_info reads
            // from View_yuding_seat and DC_Sys_User, which are defined earlier in the same script.
            l_sql.Add(s_sql);

            //默认admin
            s_sql = "insert into " + CommonClass.tableName.T_user + " (loginname,password,groupid,userstate,checkdate) values ('admin', '', '1','正常','" + DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString) + "')";
            // Inserts the default admin with an empty password, group 1 and state '正常'.
            // excute_user_login loads only users with that state. It also treats an account set
            // whose only such user is admin with an empty password as freshly created.
            l_sql.Add(s_sql);
            #endregion

            // This connection string has no systemInfo.busyTimeout appended, unlike the one built
            // when the list is saved.
            string s_dbconn = "data source=" + s_databasefilename;

            // If the script or the insert fails, the file createdb made is deleted. Otherwise a
            // retry with the same name would get status 1, "already exists", for a file with no
            // schema.
            if (!CommonClass.SqliteClass.dbStoreTran(s_dbconn, l_sql))
            {
                if (System.IO.File.Exists(s_databasefilename))
                {
                    System.IO.File.Delete(s_databasefilename);
                }
                // Both failure and success replies carry the current account-set list, not a
                // message.
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson(CommonClass.systemInfo.databaselist) + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Creating a file does not add it to systemInfo.databaselist or change the connection.
            // That is left to a separate save request.
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson(CommonClass.systemInfo.databaselist) + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }
        #endregion
        #region 该功能：客户端- 验证用户
        /// <summary>
        /// 该功能：客户端- 验证用户
        /// </summary>
        /// <param name="condition">请求串</param>
        /// <param name="resultData">结果集</param>
        private void excute_user_login(string condition, ref string resultData)
        {
            //*****解析传递的请求串*************************开始
            string s_loginName = string.Empty;  //登录名
            // The login name is the text before the first separator, trimmed. Everything after it,
            // with every SOCKET_SEPARATOR removed, becomes the password, which is not trimmed. For
            // example, "admin" + sep + "123" + sep gives name "admin" and password "123".
            string s_password = string.Empty;   //密码

            // A missing separator or a null condition makes Substring or IndexOf throw, and the
            // catch answers -3.
            try
            {
                int p;
                p = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                s_loginName = condition.Substring(0, p).Trim();
                condition = condition.Substring(p + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                s_password = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //*****解析传递的请求串*************************结束

            //临时变量
            string sql = string.Empty;      //sql语句

            //组合sql
            sql = "select * from " + CommonClass.tableName.T_user + " where userState='正常'";
            // Only users whose state is '正常' are loaded, from the connection last set when the
            // list was saved. A user in any other state can never match below.
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);//查询sqlite
            // A null DataSet means the query failed. The reply is -2 with a message, and no user
            // data is returned.
            if (null == ds)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The reply is built from a copy. Blanking passwords in it then leaves the original
            // rows intact for the matching loop below.
            DataSet dsReply = ds.Copy();
            foreach (DataRow dr in dsReply.Tables[0].Rows)
            {
                // A row keeps its password in the reply only when both name and password equal the
                // request. Every other row has its password replaced with an empty string.
                if (s_loginName != dr["loginName"].ToString().Trim() || s_password != dr["password"].ToString().Trim())
                {
                    dr["password"] = "";
                }
            }
            // This makeJson overload writes the copied table as JSON into resultData. The branches
            // below wrap that JSON in the status frame.
            CommonClass.commonFunction.makeJson(dsReply, ref resultData);//封装json

            // The row count is taken from the original DataSet and compared as a string in the
            // first-run rule below.
            string rowcount = ds.Tables[0].Rows.Count.ToString();
            //循环遍历
            DataTableReader dtr = ds.CreateDataReader();
            // Reads the original rows one at a time. The first row that satisfies either rule ends
            // the method.
            while (dtr.Read())
            {
                //表没有数据，即新建账套只有admin
                if ("1" == rowcount && "admin" == dtr["loginName"].ToString().Trim() && ("" == dtr["password"].ToString().Trim()))
                {
                    // Accepted when the only active user is admin with an empty password, which is
                    // how a newly created account set looks. In that case the sent name and
                    // password are not compared.
                    resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
                    return;
                }
                else if (s_loginName == dtr["loginName"].ToString().Trim() && s_password == dtr["password"].ToString().Trim())
                {
                    // The normal case: login name and password both match one active row. The JSON
                    // built above is wrapped with status 2.
                    resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
                    return;
                }
            }

            // No row matched. Status 3 replaces the user JSON built earlier with an error message,
            // so no user data is returned.
            resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("用户名或密码错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }
        #endregion

    }
}
