/*
 * Runs the background side of a restaurant point-of-sale client. It loads configuration, upgrades
 * the local SQLite schema and default permissions, and keeps polling threads that push shop
 * registration, daily sales figures and orders to a remote service through obrotix_processor and
 * keep reservation seat states current. loadCfg must run before the text-message and email
 * helpers, since they read the gateway address and encryption key it fills in. loadTask starts six
 * threads: five loop forever, sleeping a configured interval before each pass, and the schema
 * check runs once. The threads share systemInfo.strConnection and systemInfo.strShopid;
 * getServicestate refreshes the shop id and mirrors the remote service list into a local table,
 * which isServiceInPiry reads to decide whether sales and order uploads may run, while orders that
 * fail to upload wait in a retry table that the order thread replays for up to three days.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using LitJson;

using System.Net.Mail; 
using System.Net.Security;
using System.Security.Cryptography; 
using System.Security.Cryptography.X509Certificates;

namespace CommonClass
{
    #region online common functions

    /// <summary>
    /// Every member is static, so the state kept here, the wx_yingyeshuju_times counter, is shared
    /// by all threads that loadTask starts and by any outside caller of the public methods.
    /// </summary>
    public class appCommonFunction
    {
        /// <summary>
        /// Running total, in the same millisecond units passed to Thread.Sleep, of wx_yingyeshuju
        /// calls in the current cycle. It climbs by one interval per call and wraps back to one
        /// interval once it passes wx_yingyeshuju_time_jiange_noservice, so an upload without an
        /// active service happens only when it equals exactly one interval. It starts at 0, so the
        /// first call after start lands on one interval.
        /// </summary>
        private static int wx_yingyeshuju_times;

        /// <summary>
        /// Prepares a value for a single-quoted SQL string literal by doubling each apostrophe,
        /// e.g. O'Neil becomes O''Neil; null is returned unchanged, and concatenating null into a
        /// C# string yields an empty literal ''.
        /// </summary>
        private static string sqlText(string value)
        {
            return null == value ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends one row to the rizhi table through DBFDataClass rather than SqliteClass. The
        /// columns are positional, in this fixed order: user name, timestamp, client IP, then the
        /// four descriptive arguments, so the argument order must match the table's column order.
        /// Returns false only when the store call reports failure.
        /// </summary>
        public static bool operateLog(string username, string clientip, string duixiang, string chaozuo, string result, string shuoming)
        {
            DateTime dt = System.DateTime.Now;

            string sqlY;
            // The timestamp comes from ToShortDateString and ToShortTimeString, whose formats
            // follow the current culture and drop seconds, so two entries in the same minute share
            // one timestamp; only the caller-supplied values pass through sqlText.
            sqlY="insert into rizhi values ('"+sqlText(username)+"','"+dt.ToShortDateString()+" "+dt.ToShortTimeString()+"','"+sqlText(clientip)+"','"+sqlText(duixiang)+"','"+sqlText(chaozuo)+"','"+sqlText(result)+"','"+sqlText(shuoming)+"')";
            if (false == DBFDataClass.dbStore(systemInfo.strConnection, sqlY))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a text message with one HTTP request to the gateway URL loaded by loadCfg, so
        /// userConfig.checkmessage_addr must already be set. The stored address has to carry its
        /// own query string, because the parameters are appended with &amp; rather than ?.
        /// </summary>
        public static bool sendTelMsg(string content, string telnum)
        {
            string tmpResult = string.Empty;
            string url = string.Empty;
            
            // The message body goes through convertStrTo16 using its GB2312 bytes, while the phone
            // number is appended exactly as given.
            url = userConfig.checkmessage_addr
                + "&MsgContent=" + commonFunction.convertStrTo16(content, Encoding.GetEncoding("GB2312"))
                + "&Telephone=" + telnum;

            // The response is decoded as GB2312, the same encoding used for the message body.
            tmpResult = HttpClient.sendRequestAndGetResponse(url,Encoding.GetEncoding("GB2312"));
            // Success is judged from the response text alone: it must be non-empty and start with
            // success in any letter case, so SUCCESS:1 passes while an empty body or any other
            // text returns false.
            if ((0 < tmpResult.Length) && (tmpResult.ToLower().StartsWith("success")))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mails a binding link to the address in to. The user id and address are packed into a
        /// query string and encrypted with userConfig.encryptkey, so loadCfg must run first; the
        /// encrypted text is appended to the link in the HTML body, letting the receiving page
        /// recover which account and address to bind. Returns whatever commonFunction.sendEmail
        /// reports.
        /// </summary>
        public static bool sendEmail(string strUserId, string to)
        {
            string encryptResult = commonFunction.encrypt("type=3&user_id=" + strUserId + "&email=" + to, userConfig.encryptkey);

            // The sender name, sender account and SMTP host are fixed in this call; only the
            // recipient and the encrypted link change per call.
            if (false == commonFunction.sendEmail(
                "棉花糖"
                , "sender@obrotix.example"
                , "smtp_user"
                , "smtp.ym.163.com"
                , to
                , "<html><body>点击激活：<br/><a href=\"http://obrotix.example:8088/mianhuatang_phone/emailBind?"
                + encryptResult + "\">点击完成此邮箱与你的棉花糖账号的绑定</a></body></html>"
                , "来自棉花糖的邮件"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads four settings from the user config file and, for each one that is empty, puts a
        /// built-in default both in memory and back into the file, so later starts read the same
        /// stored value. serverpath works differently: it only overrides obrotix_sysInfo.SERVERPATH
        /// when present and is never written back. Always returns true.
        /// </summary>
        public static bool loadCfg()
        {
            //配置文件
            commonFunction.LOG_DIR_Name = "\\config\\RensanexLog_server";

            // getFromConfigFile must return a non-null string here, since .Length is read straight
            // away; an empty result triggers the default-and-persist step.
            systemInfo.databaselist = commonFunction.getFromConfigFile(userConfig.userConfigFile, "databaselist");
            if (0 >= systemInfo.databaselist.Length)
            {
                systemInfo.databaselist = "DC_data.db(DEFAULT)";
                commonFunction.setToConfigFile(userConfig.userConfigFile, "databaselist", systemInfo.databaselist);
            }

            // The key default is persisted like the others, so links made by sendEmail before and
            // after a restart use the same key unless the file is edited.
            userConfig.encryptkey = commonFunction.getFromConfigFile(userConfig.userConfigFile, "encryptkey");
            if (0 >= userConfig.encryptkey.Length)
            {
                userConfig.encryptkey = "ENCRYPT_KEY_PLACEHOLDER";
                commonFunction.setToConfigFile(userConfig.userConfigFile, "encryptkey", userConfig.encryptkey);
            }

            userConfig.checkmessage = commonFunction.getFromConfigFile(userConfig.userConfigFile, "checkmessage");
            if (0 >= userConfig.checkmessage.Length)
            {
                // The default text is built once from the value of userConfig.CHECKCODE at load
                // time; after it is persisted, later starts read the stored text instead, so a
                // changed CHECKCODE only reaches config files that have no checkmessage yet.
                userConfig.checkmessage = "此次的验证码是：" + userConfig.CHECKCODE + "，此消息来自棉花糖！";
                commonFunction.setToConfigFile(userConfig.userConfigFile, "checkmessage", userConfig.checkmessage);
            }

            userConfig.checkmessage_addr = commonFunction.getFromConfigFile(userConfig.userConfigFile, "checkmessage_addr");
            if (0 >= userConfig.checkmessage_addr.Length)
            {
                // The default is a complete URL with its own query string, which sendTelMsg
                // extends with further & parameters.
                userConfig.checkmessage_addr = "http://203.0.113.2:8080/smsInterface/SMSSubmit?loginId=LOGIN_ID_PLACEHOLDER&loginPass=PASSWORD_PLACEHOLDER&LongCode=00000001";
                commonFunction.setToConfigFile(userConfig.userConfigFile, "checkmessage_addr", userConfig.checkmessage_addr);
            }

            //网上平台的地址
            string serverpath = commonFunction.getFromConfigFile(userConfig.userConfigFile, "serverpath");
            // An empty serverpath leaves obrotix_sysInfo.SERVERPATH at whatever value it already
            // holds.
            if (0 < serverpath.Length)
            {
                obrotix_sysInfo.SERVERPATH = serverpath;
            }

            return true;
        }

        /// <summary>
        /// Starts one thread per background job and returns without waiting for any of them. The
        /// threads keep the default foreground setting, so the five endless loops keep the process
        /// running after the main window closes unless it is ended some other way. Each poller
        /// sleeps before its first pass, so nothing is uploaded during the first interval after
        /// start.
        /// </summary>
        public static void loadTask()
        {
            System.Threading.Thread tmpThread;

            tmpThread = new System.Threading.Thread(loadTask_getData);
            tmpThread.Start();

            tmpThread = new System.Threading.Thread(loadTask_check_zhuche);
            tmpThread.Start();

            tmpThread = new System.Threading.Thread(loadTask_check_database);
            tmpThread.Start();

            tmpThread = new System.Threading.Thread(loadTask_wx_yingyeshuju);
            tmpThread.Start();

            tmpThread = new System.Threading.Thread(loadTask_wx_order);
            tmpThread.Start();

            tmpThread = new System.Threading.Thread(loadTask_check_yuding);
            tmpThread.Start();
        }

        

        /// <summary>
        /// Polls a flag row in T_sys_allflag every get_data_time_jiange milliseconds and runs
        /// saveData whenever its flag_value is non-empty and not exactly the text false. Nothing
        /// here resets the flag, so saveData runs again on each pass while the flag stays set.
        /// </summary>
        private static void loadTask_getData()
        {
            int i = 0;

            while (true)
            {
                System.Threading.Thread.Sleep(userConfig.get_data_time_jiange);
                string sql = "select flag_value from " + tableName.T_sys_allflag + " where flag_name='有数据需要同步到棉花糖'";
                string result = string.Empty;

                if (true == SqliteClass.dbSelectOneData(systemInfo.strConnection, sql, ref result))
                {
                    // The comparison is case-sensitive: false skips the sync while False, true or
                    // 1 all trigger it; a failed select or an empty value also skips it.
                    if ((0 < result.Length) && (false == ("false" == result)))
                    {
                        saveData();
                    }
                }

                i++;
            }
        }

        /// <summary>
        /// Runs the three uploads in a fixed order: seats first, then food categories, then foods.
        /// </summary>
        private static void saveData()
        {
            //餐台
            saveSeatToOBROTIX();

            //菜品分类
            saveFoodTypeToOBROTIX();

            //菜品
            saveFoodToOBROTIX();
        }

        private static void saveSeatToOBROTIX()
        { 

        }

        private static void getSeatFromOBROTIX()
        { 
        
        }

        private static void saveFoodTypeToOBROTIX()
        { 

        }

        private static void getFoodTypeFromOBROTIX()
        { 
        
        }

        private static void saveFoodToOBROTIX()
        { 

        }

        private static void getFoodFromOBROTIX()
        { 
        
        }

        #region check_zhuche
        /// <summary>
        /// Calls check_zhuche every check_zhuche_time_jiange milliseconds; once flag_zhuche holds
        /// 2, each pass costs only one select.
        /// </summary>
        private static void loadTask_check_zhuche()
        {
            int i = 0;

            while (true)
            {
                System.Threading.Thread.Sleep(userConfig.check_zhuche_time_jiange);
                check_zhuche();
                i++;
            }
        }

        /// <summary>
        /// Registers the shop once. flag_zhuche "2" marks it as done, so later calls return at
        /// once. A return value of 2 from obrotix_processor means success.
        /// </summary>
        public static void check_zhuche()
        {
            // Only the first shop row is read. With an empty shop table Read returns false and
            // nothing happens; a null DataSet is logged as a failure.
            string sql = "select * from " + tableName.T_shop + " limit 0,1";
            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);

            if (null == ds)
            {
                commonFunction.runLog("check_zhuche: get shopinfo false!");
                return;
            }

            DataTableReader myReader;

            myReader = ds.CreateDataReader();
            if (myReader.Read())
            {
                if (myReader["flag_zhuche"].ToString() == "2")
                {
                    return;
                }

                // The contact phone number is both the key sent to the service and the key used to
                // update the local shop row afterwards.
                string tmp_id = myReader["lianxiren_dianhua"].ToString();

                // The second argument is one pre-built value list: nine single-quoted,
                // comma-separated fields in the order shown, the last a fixed tag.
                if (2 == obrotix_processor.obrotix_saveShopRegInfo(
                    tmp_id,
                    "'"
                    + myReader["lianxiren_dianhua"].ToString()
                    + "','" + myReader["shopname"].ToString()
                    + "','" + myReader["shopaddr"].ToString()
                    + "','" + myReader["shoptype"].ToString()
                    + "','" + myReader["lianxidanhua"].ToString()
                    + "','" + myReader["lianxiren"].ToString()
                    + "','" + myReader["lianxiren_qq"].ToString()
                    + "','" + myReader["checkdate"].ToString()
                    + "','rensanex_obrotix_cy_4.5.3'"))
                {

                    // The registration flag is set before the binding step, so if binding below
                    // fails, later calls still return early on flag_zhuche 2 and do not try the
                    // binding again.
                    sql = "update " + tableName.T_shop + " set flag_zhuche='2' where lianxiren_dianhua='"
                        + sqlText(tmp_id) + "'";

                    SqliteClass.dbStore(systemInfo.strConnection, sql);

                    //绑定棉花糖账户
                    sql = "select * from " + tableName.T_dzsw_bindinfo;

                    DataSet ds1 = SqliteClass.dbSelect(systemInfo.strConnection, sql);
                    if (null == ds1)
                    {
                        commonFunction.runLog("check_zhuche: get shop bindinfo false!");
                        return;
                    }
                    // myReader is still positioned on the shop row and supplies the name, address
                    // and phone for the call below.
                    DataTableReader myReader1 = ds1.CreateDataReader();
                    JsonData result = new JsonData();
                    int tmp_result = -1;

                    // An existing binding row passes its shop_id to the service; with no row an
                    // empty id is sent instead.
                    if (myReader1.Read())
                    {
                        tmp_result = obrotix_processor.obrotix_create_modify_shop(myReader1["shop_id"].ToString(), myReader["shopname"].ToString(), myReader["shopaddr"].ToString(), myReader["lianxiren_dianhua"].ToString(), ref result);
                    }
                    else
                    {
                        tmp_result = obrotix_processor.obrotix_create_modify_shop("", myReader["shopname"].ToString(), myReader["shopaddr"].ToString(), myReader["lianxiren_dianhua"].ToString(), ref result);
                    }

                    // On a result of 2 the bind table is replaced wholesale: the delete and the
                    // single insert go to dbStoreTran together, leaving one binding row when both
                    // run. The second column stores nichen and password joined by one space, e.g.
                    // abc and xyz become abc xyz.
                    if (2 == tmp_result)
                    {
                        List<string> sqlList = new List<string>();

                        sql = string.Empty;
                        sql = "delete from " + tableName.T_dzsw_bindinfo;
                        sqlList.Add(sql);
                        sql = "insert into " + tableName.T_dzsw_bindinfo + " values ('"
                            + sqlText(result["user_ID"].ToString()) + "','"
                            + sqlText(result["nichen"].ToString()) + " " + sqlText(result["password"].ToString()) + "','"
                            + sqlText(result["shopid"].ToString()) + "','"
                            + sqlText(myReader["shopname"].ToString()) + "')";
                        sqlList.Add(sql);

                        SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList);
                    }

                    
                }
            }
        }
        #endregion check_zhuche

        #region check_database
        /// <summary>
        /// Runs once at start-up to bring an older database up to the current schema. No CREATE
        /// statement has IF NOT EXISTS, so SQLite rejects it when the table or view already exists;
        /// the failure is only logged and the next statement still runs, so the method can be
        /// repeated on every start and only adds missing objects. Existing tables are never
        /// altered, so a column added to a definition here reaches only databases that lack that
        /// table.
        /// </summary>
        private static void loadTask_check_database()
        {
            string sql;

            #region 营业统计，充值消费
            sql=""
            + "CREATE TABLE [DC_HY_congzhixiaofei] ("
            + "  [kahao] VARCHAR, "
            + "  [checkdate] VARCHAR, "
            + "  [note] VARCHAR, "
            + "  [congzhi] VARCHAR, "
            + "  [xiaofei] VARCHAR, "
            + "  [yuer] VARCHAR, "
            + "  [danhao] VARCHAR);";
            // A false result is the normal outcome on a database that already has the table; the
            // log line records the full statement.
            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
            + "CREATE TABLE [DC_HY_huiyuan] ("
            + "  [paixuid] VARCHAR, "
            + "  [huiyuanid] INTEGER PRIMARY KEY AUTOINCREMENT, "
            + "  [kahao] VARCHAR, "
            + "  [telnum] VARCHAR, "
            + "  [shengfenzhen] VARCHAR, "
            + "  [name] VARCHAR, "
            + "  [sex] VARCHAR, "
            + "  [borthday] VARCHAR, "
            + "  [danwei] VARCHAR, "
            + "  [addr] VARCHAR, "
            + "  [qq] VARCHAR, "
            + "  [weibo] VARCHAR, "
            + "  [email] VARCHAR, "
            + "  [checkdate] VARCHAR);";
            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            // kahao is the primary key, so each card number can appear in only one row.
            sql = ""
            + "CREATE TABLE [DC_HY_huiyuanka] ("
            + "  [paixuid] VARCHAR, "
            + "  [kahao] VARCHAR, "
            + "  [typeid] INTEGER, "
            + "  [zhekou] VARCHAR, "
            + "  [jifen] VARCHAR, "
            + "  [jinger] VARCHAR, "
            + "  [touzhierdu] VARCHAR, "
            + "  [state] VARCHAR, "
            + "  [beizhu] VARCHAR, "
            + "  [checkdate] VARCHAR, "
            + "  CONSTRAINT [sqlite_autoindex_DC_HY_huiyuanka_1] PRIMARY KEY ([kahao]));";
            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
            + "CREATE TABLE [DC_HY_huiyuantype] ("
            + "  [paixuid] VARCHAR, "
            + "  [typeid] INTEGER PRIMARY KEY AUTOINCREMENT, "
            + "  [typename] VARCHAR, "
            + "  [chushijifen] VARCHAR, "
            + "  [xiaofeijinger] VARCHAR, "
            + "  [xiaofeijifen] VARCHAR, "
            + "  [zhekou] VARCHAR, "
            + "  [flag_hasmoney] VARCHAR, "
            + "  [chushijinger] VARCHAR, "
            + "  [touzhierdu] VARCHAR, "
            + "  [checkdate] VARCHAR);";
            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
            + "CREATE TABLE [DC_Sys_Shouyingtiao_Adv] ("
            + "  [show_bmp] VARCHAR, "
            + "  [show_text] VARCHAR, "
            + "  [show_datetime] VARCHAR, "
            + "  [advtext] VARCHAR, "
            + "  [begintime] VARCHAR, "
            + "  [endtime] VARCHAR, "
            + "  [bmpfilepath] VARCHAR);";
            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            // 27 columns; the _kc_del copy further down repeats this list exactly.
            sql = ""
                + "CREATE TABLE [DC_foodListSummaryInfo_kc] ("
                + "  [danhao] VARCHAR, "
                + "  [customerNum] VARCHAR, "
                + "  [memberId] INTEGER, "
                + "  [totalFoods] VARCHAR, "
                + "  [totalMoney] VARCHAR, "
                + "  [money_serviceCharge] VARCHAR, "
                + "  [money_discount] VARCHAR, "
                + "  [weishuchuli_type] VARCHAR, "
                + "  [weishuchuli_money] VARCHAR, "
                + "  [totalMoney_needpay] VARCHAR, "
                + "  [totalMoney_shishou] VARCHAR, "
                + "  [xiaofei] VARCHAR, "
                + "  [money_change] VARCHAR, "
                + "  [totalCost] VARCHAR, "
                + "  [danState] VARCHAR, "
                + "  [sourceType] VARCHAR, "
                + "  [startNote] VARCHAR, "
                + "  [startTime] VARCHAR, "
                + "  [endNote] VARCHAR, "
                + "  [endTime] VARCHAR, "
                + "  [custom_nichen] VARCHAR, "
                + "  [custom_name] VARCHAR, "
                + "  [custom_tel] VARCHAR, "
                + "  [createUserId] INTEGER NOT NULL, "
                + "  [createUserName] VARCHAR, "
                + "  [cashUserId] INTEGER, "
                + "  [cashUserName] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
            + "CREATE TABLE [DC_Sys_CurrentId] ("
            + "  [keytype] VARCHAR, "
            + "  [currentid] VARCHAR, "
            + "  [checkdate] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }
            #endregion 统计，充值消费

            #region 预定

            // The id column is what DC_Sys_yuding_seat.yudingid points at, as the views below join
            // a.id to b.yudingid.
            sql = ""
            + "CREATE TABLE [DC_Sys_Yuding] ("
            + "  [id] INTEGER PRIMARY KEY AUTOINCREMENT, "
            + "  [name] varchar NOT NULL, "
            + "  [huiyuanCode] varchar, "
            + "  [tel] varchar, "
            + "  [personNum] varchar, "
            + "  [createtime] varchar, "
            + "  [yudingtime] varchar, "
            + "  [state] varchar, "
            + "  [beizhu] varchar, "
            + "  [yudingUserid] INT, "
            + "  [handleUserid] int, "
            + "  [handleTime] varchar, "
            + "  [handleUserName] varchar);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
            + "CREATE TABLE [DC_Sys_yuding_seat] ("
            + "[yudingid] varchar, "
            + "[seatid] varchar);"
            + "";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            // Pairs each reservation-seat link with its seat row from DC_Pos_seat;
            // View_yuding_info below reads from this view.
            sql = ""
                    + "CREATE VIEW [View_yuding_seat] AS "
                    + "select * from DC_Sys_yuding_seat a,DC_Pos_seat b where a.[seatid]=b.seatid;";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            // The left join keeps reservations with no linked seat, giving null seat columns,
            // while the inner join to DC_Sys_User drops any reservation whose yudingUserid has no
            // user row. A reservation with two seats yields two rows.
            sql = ""
                    + "CREATE VIEW [View_yuding_info] AS "
                    + "select a.*,b.seatid,b.seatName,c.username as yudingUserName from DC_Sys_Yuding a  left join View_yuding_seat b on a.id=b.yudingid "
                    + "inner join DC_Sys_User c on a.[yudingUserid]=c.userid;";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            #endregion 预定

            #region 电子商务
            sql = ""
            + "CREATE TABLE [DC_Dzsw_ServiceTime] ("
            + "  [id] INTEGER PRIMARY KEY AUTOINCREMENT, "
            + "  [serviceid] INTEGER, "
            + "  [servicename] VARCHAR, "
            + "  [expirytime] VARCHAR, "
            + "  [createtime] VARCHAR, "
            + "  [updatetime] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
            + "CREATE TABLE [DC_Sys_Shouyingtiao_Adv_weizi] ("
            + "  [flag_weizi] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            // Retry table for addFalseSaveOrder and wx_order: one row per order number, with the
            // time it was parked kept as text.
            sql = ""
            + "CREATE TABLE [DC_Dzsw_FalseSaveOrder] ("
            + "  [danhao] VARCHAR, "
            + "  [checkdate] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }
            #endregion 电子商务

            #region 退单保存桌位信息
            // Same columns as the _kc summary table plus olddanhao after startTime, 28 in all; the
            // _td_del copy repeats this list.
            sql = ""
                + "CREATE TABLE [DC_foodListSummaryInfo_td] ("
                + "  [danhao] VARCHAR, "
                + "  [customerNum] VARCHAR, "
                + "  [memberId] INTEGER, "
                + "  [totalFoods] VARCHAR, "
                + "  [totalMoney] VARCHAR, "
                + "  [money_serviceCharge] VARCHAR, "
                + "  [money_discount] VARCHAR, "
                + "  [weishuchuli_type] VARCHAR, "
                + "  [weishuchuli_money] VARCHAR, "
                + "  [totalMoney_needpay] VARCHAR, "
                + "  [totalMoney_shishou] VARCHAR, "
                + "  [xiaofei] VARCHAR, "
                + "  [money_change] VARCHAR, "
                + "  [totalCost] VARCHAR, "
                + "  [danState] VARCHAR, "
                + "  [sourceType] VARCHAR, "
                + "  [startNote] VARCHAR, "
                + "  [startTime] VARCHAR, "
                + "  [olddanhao] VARCHAR, "
                + "  [endNote] VARCHAR, "
                + "  [endTime] VARCHAR, "
                + "  [custom_nichen] VARCHAR, "
                + "  [custom_name] VARCHAR, "
                + "  [custom_tel] VARCHAR, "
                + "  [createUserId] INTEGER NOT NULL, "
                + "  [createUserName] VARCHAR, "
                + "  [cashUserId] INTEGER, "
                + "  [cashUserName] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }
            #endregion 退单保存桌位信息

            #region 用户分组权限
            sql = ""
                    + "CREATE TABLE [DC_Sys_UserGroup_V2] ("
                    + "  [userId] int, "
                    + "  [groupId] int);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
                    + "CREATE TABLE [DC_Sys_Right_Group] ("
                    + "  [right_id] INT, "
                    + "  [groupId] int);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            // Rebuilds the permission list and the default administrator group on every start. The
            // 13 rights, ids 3 and 5 to 16, are deleted and reinserted; group 1 is recreated and
            // granted every right through an insert-select, which must come after the right
            // inserts to see them; user 1 is put back into group 1 alone. Changes to group 1 or to
            // user 1's group links are therefore undone each start, while other groups keep their
            // links.
            List<string> sqlList = new List<string>();
            sql = "delete from " + tableName.T_right;
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (3, '餐厅营业', '开台点单预订')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (5, '餐厅营业', '赠菜')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (6, '餐厅营业', '退菜')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (7, '餐厅营业', '电子商务')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (8, '餐厅营业', '会员管理')";
            sqlList.Add(sql);

            sql = "insert into " + tableName.T_right + " values (9, '收银财务', '退单')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (10, '收银财务', '结账（包含快餐）')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (11, '收银财务', '报表（包含小票报表、员工绩效等）')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (12, '收银财务', '挂单')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (13, '收银财务', '账单修改')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (14, '收银财务', '账单删除')";
            sqlList.Add(sql);

            sql = "insert into " + tableName.T_right + " values (15, '系统设置', '基础资料（菜品、桌位、用户、无线点单等）')";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right + " values (16, '系统设置', '注册')";
            sqlList.Add(sql);

            //插入新的默认组权限
            sql = "delete from " + tableName.T_group + " where groupid=1";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_group + " values (1, '管理员', 0, '2013-09-14 23:59:59')";
            sqlList.Add(sql);
            sql = "delete from " + tableName.T_right_group + " where groupid=1";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_right_group + " select right_id,1 from " + tableName.T_right;
            sqlList.Add(sql);
            sql = "delete from " + tableName.T_usergroup_v2 + " where userid=1";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_usergroup_v2 + " values(1,1)";
            sqlList.Add(sql);

            // The statements go to dbStoreTran as one list in the order built above; a false
            // result is only logged.
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                commonFunction.runLog("update right difine false ");
            }
            #endregion 用户分组权限

            #region 营业数据
            sql = ""
            + "CREATE TABLE [DC_Sys_Shouyingtiao_Weixin] ("
            + "  [show_bmp] VARCHAR, "
            + "  [show_text] VARCHAR, "
            + "  [weixin_text] VARCHAR, "
            + "  [bmpfilepath] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }
            #endregion 营业数据

            #region 退菜保存菜品等信息
            
            // Unlike the summary tables, prices here are typed money, which SQLite treats as a
            // numeric affinity.
            sql = ""
                + "CREATE TABLE [DC_foodListDetail_del] ("
                + "  [danhao] VARCHAR NOT NULL, "
                + "  [seatId] int NOT NULL, "
                + "  [userId] int NOT NULL, "
                + "  [loginName] varchar, "
                + "  [sjcpId] int NOT NULL, "
                + "  [sjcpName] varchar, "
                + "  [amount] int, "
                + "  [units] varchar, "
                + "  [costPrice] money, "
                + "  [price] money, "
                + "  [sjcpRequired] varchar, "
                + "  [sjcpRequire] varchar, "
                + "  [printState] varchar, "
                + "  [checkdate] VARCHAR, "
                + "  [price_discount] money, "
                + "  [sjclId] int, "
                + "  [sjclName] varchar(20));";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
                + "CREATE TABLE [DC_foodListSummaryInfo_del] ("
                + "  [danhao] VARCHAR, "
                + "  [customerNum] VARCHAR, "
                + "  [memberId] INTEGER, "
                + "  [totalFoods] VARCHAR, "
                + "  [totalMoney] VARCHAR, "
                + "  [money_serviceCharge] VARCHAR, "
                + "  [money_discount] VARCHAR, "
                + "  [weishuchuli_type] VARCHAR, "
                + "  [weishuchuli_money] VARCHAR, "
                + "  [totalMoney_needpay] VARCHAR, "
                + "  [totalMoney_shishou] VARCHAR, "
                + "  [xiaofei] VARCHAR, "
                + "  [money_change] VARCHAR, "
                + "  [totalCost] VARCHAR, "
                + "  [danState] VARCHAR, "
                + "  [sourceType] VARCHAR, "
                + "  [startNote] VARCHAR, "
                + "  [startTime] VARCHAR, "
                + "  [endNote] VARCHAR, "
                + "  [endTime] VARCHAR, "
                + "  [custom_nichen] VARCHAR, "
                + "  [custom_name] VARCHAR, "
                + "  [custom_tel] VARCHAR, "
                + "  [createUserId] INTEGER NOT NULL, "
                + "  [createUserName] VARCHAR, "
                + "  [cashUserId] INTEGER, "
                + "  [cashUserName] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
                + "CREATE TABLE [DC_foodListSummaryInfo_kc_del] ("
                + "  [danhao] VARCHAR, "
                + "  [customerNum] VARCHAR, "
                + "  [memberId] INTEGER, "
                + "  [totalFoods] VARCHAR, "
                + "  [totalMoney] VARCHAR, "
                + "  [money_serviceCharge] VARCHAR, "
                + "  [money_discount] VARCHAR, "
                + "  [weishuchuli_type] VARCHAR, "
                + "  [weishuchuli_money] VARCHAR, "
                + "  [totalMoney_needpay] VARCHAR, "
                + "  [totalMoney_shishou] VARCHAR, "
                + "  [xiaofei] VARCHAR, "
                + "  [money_change] VARCHAR, "
                + "  [totalCost] VARCHAR, "
                + "  [danState] VARCHAR, "
                + "  [sourceType] VARCHAR, "
                + "  [startNote] VARCHAR, "
                + "  [startTime] VARCHAR, "
                + "  [endNote] VARCHAR, "
                + "  [endTime] VARCHAR, "
                + "  [custom_nichen] VARCHAR, "
                + "  [custom_name] VARCHAR, "
                + "  [custom_tel] VARCHAR, "
                + "  [createUserId] INTEGER NOT NULL, "
                + "  [createUserName] VARCHAR, "
                + "  [cashUserId] INTEGER, "
                + "  [cashUserName] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
                + "CREATE TABLE [DC_foodListSummaryInfo_td_del] ("
                + "  [danhao] VARCHAR, "
                + "  [customerNum] VARCHAR, "
                + "  [memberId] INTEGER, "
                + "  [totalFoods] VARCHAR, "
                + "  [totalMoney] VARCHAR, "
                + "  [money_serviceCharge] VARCHAR, "
                + "  [money_discount] VARCHAR, "
                + "  [weishuchuli_type] VARCHAR, "
                + "  [weishuchuli_money] VARCHAR, "
                + "  [totalMoney_needpay] VARCHAR, "
                + "  [totalMoney_shishou] VARCHAR, "
                + "  [xiaofei] VARCHAR, "
                + "  [money_change] VARCHAR, "
                + "  [totalCost] VARCHAR, "
                + "  [danState] VARCHAR, "
                + "  [sourceType] VARCHAR, "
                + "  [startNote] VARCHAR, "
                + "  [startTime] VARCHAR, "
                + "  [olddanhao] VARCHAR, "
                + "  [endNote] VARCHAR, "
                + "  [endTime] VARCHAR, "
                + "  [custom_nichen] VARCHAR, "
                + "  [custom_name] VARCHAR, "
                + "  [custom_tel] VARCHAR, "
                + "  [createUserId] INTEGER NOT NULL, "
                + "  [createUserName] VARCHAR, "
                + "  [cashUserId] INTEGER, "
                + "  [cashUserName] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
                + "CREATE TABLE [DC_order_pay_del] ("
                + "  [danhao] varchar, "
                + "  [rmb] money, "
                + "  [bankCard] money, "
                + "  [coupon] money, "
                + "  [other] money, "
                + "  [free] money);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }

            sql = ""
                + "CREATE TABLE [DC_Order_Seat_del] ("
                + "  [danhao] VARCHAR, "
                + "  [seatId] INTEGER, "
                + "  [seatName] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }
            #endregion 退菜保存菜品等信息

            #region 预定时间设置
            sql = ""
                + "CREATE TABLE [DC_Sys_Yuding_Timeset] ("
                        + "  [tiqian] VARCHAR, "
                        + "  [yanchi] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }
            #endregion 预定时间设置

            #region 工作日起始时间
            sql = ""
                        + "CREATE TABLE [DC_Sys_WorkDayBeginTime] ("
                        + "  [begintime] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }
            #endregion 工作日起始时间

            #region 设置各菜品类别的服务费时间段和百分比
            sql = ""
                        + "CREATE TABLE [DC_Sys_FuWuFei] ("
                        + "  [sjclid] VARCHAR, "
                        + "  [fuwufei_starttime] VARCHAR, "
                        + "  [fuwufei_endtime] VARCHAR,"
                        + "  [fuwufei_baifenbi] VARCHAR);";

            if (false == SqliteClass.dbStore(systemInfo.strConnection, sql))
            {
                commonFunction.runLog("create tabel false: " + sql);
            }
            #endregion 设置各菜品类别的服务费时间段和百分比
        }
        #endregion check_database

        #region wx_yingyeshuju
        /// <summary>
        /// Calls wx_yingyeshuju every wx_yingyeshuju_time_jiange milliseconds.
        /// </summary>
        private static void loadTask_wx_yingyeshuju()
        {
            int i = 0;

            while (true)
            {
                System.Threading.Thread.Sleep(userConfig.wx_yingyeshuju_time_jiange);
                wx_yingyeshuju();
                i++;
            }
        }

        /// <summary>
        /// Refreshes the shop id and service list, then computes today's sales figures from the
        /// local order summary tables and sends them. With service 1 active it uploads on every
        /// call, without it once per counter cycle. Example with an interval of 60000 and a
        /// no-service limit of 600000: the counter runs 60000, 120000 up to 600000, then 660000
        /// exceeds the limit and resets to 60000, so it uploads on the first call and every tenth
        /// after. A limit below one interval resets on every call, so every call uploads.
        /// </summary>
        public static void wx_yingyeshuju()
        {
            // The counter advances before any early return, so calls skipped for a missing shop id
            // still count toward the cycle.
            wx_yingyeshuju_times += userConfig.wx_yingyeshuju_time_jiange;
            if (userConfig.wx_yingyeshuju_time_jiange_noservice < wx_yingyeshuju_times)
            {
                wx_yingyeshuju_times = userConfig.wx_yingyeshuju_time_jiange;
            }

            //获取店铺信息
            getServicestate();

            // When strShopid is empty after the refresh, nothing is sent.
            if (0 >= systemInfo.strShopid.Length)
            {
                return;
            }

            if ( !isServiceInPiry("1") && (userConfig.wx_yingyeshuju_time_jiange != wx_yingyeshuju_times) )
            {
                commonFunction.runLog("save_order_to_obrotix: no service (1)");
                return;
            }

            // Day of the month, 1 to 31, used below as the divisor for the average per elapsed
            // day.
            int iday = DateTime.Now.Day;
            string sql = "";
            DataSet ds;
            DataTableReader myReader;
            string totalmoney;
            string zhuoshu;
            string customernum;
            string renjun;
            string totalmoney_yesterday;
            string avg_day;

            // An aggregate query without GROUP BY returns one row even when no order is in range.
            // Today covers endtime from the start of today to the start of tomorrow; yesterday
            // uses the day before; avg_day divides the month's total, with both month bounds
            // exclusive, by iday, e.g. 4500 on day 9 gives 500. The checks compare endtime as
            // text, so it must sort in time order like the commonDefine formats. Each select *
            // UNION needs both tables to have equal column counts and drops rows identical in
            // every column.
            sql = "select "
                        + "(select shop_id from " + tableName.T_dzsw_bindinfo + " limit 0,1) as shopid, "
                        + "(select shopname from " + tableName.T_shop + " limit 0,1) as shopname,"
                        + "total(totalMoney) as totalmoney, "
                        + "total(customerNum) as customernum, "
                        + "count(danhao) as zhuoshu, "
                        + "(total(totalMoney)/total(customerNum)) as renjun,"
                        + "(select total(totalMoney) from (select * from " + tableName.T_foodListSummaryInfo + " union select * from " + tableName.T_foodListSummaryInfo_kc + ") "
                        + "where endtime >= '" + DateTime.Now.AddDays(-1).ToString(commonDefine.dateTime_formatString_today) + "' and "
                        + "endtime < '" + DateTime.Now.ToString(commonDefine.dateTime_formatString_today) + "') "
                        + "as totalmoney_yesterday, "
                        + "(select total(totalMoney)/" + iday + " from (select * from " + tableName.T_foodListSummaryInfo + " union select * from " + tableName.T_foodListSummaryInfo_kc + ") "
                        + "where endtime > '" + DateTime.Now.ToString(commonDefine.dateTime_formatString_month_begin) + "' and "
                        + "endtime < '" + DateTime.Now.ToString(commonDefine.dateTime_formatString_month_end) + "') "
                        +"as avg_day "
                        + "from (select * from " + tableName.T_foodListSummaryInfo + " union select * from " + tableName.T_foodListSummaryInfo_kc + ") "
                        + "where endtime >= '" + DateTime.Now.ToString(commonDefine.dateTime_formatString_today) + "' and "
                        + "endtime < '" + DateTime.Now.AddDays(1).ToString(commonDefine.dateTime_formatString_today) + "'";

            ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                commonFunction.runLog("wx_yingyeshuju: get yingyeshuju false!");
                return;
            }

            myReader = ds.CreateDataReader();
            if (false == myReader.Read())
            {
                commonFunction.runLog("wx_yingyeshuju: no yingyeshuju!");
                return;
            }
            
            // Each figure is parsed and reformatted on its own, so one bad value falls back to its
            // default without affecting the others; money keeps two decimals, and counts are
            // rounded to whole numbers by the 0 format. decimal.Parse follows the current culture.
            totalmoney = "0.00";
            try
            {
                totalmoney = decimal.Parse(myReader["totalmoney"].ToString()).ToString("0.00");
            }
            catch
            {
                totalmoney = "0.00";
            }

            zhuoshu = "0";
            try
            {
                zhuoshu = decimal.Parse(myReader["zhuoshu"].ToString()).ToString("0");
            }
            catch
            {
                zhuoshu = "0";
            }

            customernum = "0";
            try
            {
                customernum = decimal.Parse(myReader["customernum"].ToString()).ToString("0");
            }
            catch
            {
                customernum = "0";
            }

            // With no customers recorded, the renjun division is by zero, which SQLite returns as
            // NULL; the empty text fails decimal.Parse and the catch keeps 0.00.
            renjun = "0.00";
            try
            {
                renjun = decimal.Parse(myReader["renjun"].ToString()).ToString("0.00");
            }
            catch
            {
                renjun = "0.00";
            }

            totalmoney_yesterday = "0.00";
            try
            {
                totalmoney_yesterday = decimal.Parse(myReader["totalmoney_yesterday"].ToString()).ToString("0.00");
            }
            catch
            {
                totalmoney_yesterday = "0.00";
            }

            avg_day = "0.00";
            try
            {
                avg_day = decimal.Parse(myReader["avg_day"].ToString()).ToString("0.00");
            }
            catch
            {
                avg_day = "0.00";
            }

            // The value list starts with the shop id unquoted, followed by seven single-quoted
            // fields: shop name, total, order count, customers, average per customer, yesterday's
            // total and daily average. A result other than 2 is only logged.
            if (2 != obrotix_processor.obrotix_saveShopYingYeShuJu(systemInfo.strShopid,
                systemInfo.strShopid + ",'"
                + myReader["shopname"].ToString() + "','"
                + totalmoney + "','"
                + zhuoshu + "','"
                + customernum + "','"
                + renjun + "','"
                + totalmoney_yesterday + "','"
                + avg_day + "'"))
            {
                commonFunction.runLog("wx_yingyeshuju: save yingyeshuju false!");
            }
        }
        #endregion wx_yingyeshuju

        #region wx_order
        /// <summary>
        /// Calls wx_order every wx_order_time_jiange milliseconds.
        /// </summary>
        private static void loadTask_wx_order()
        {
            int i = 0;

            while (true)
            {
                System.Threading.Thread.Sleep(userConfig.wx_order_time_jiange);
                wx_order();
                i++;
            }
        }

        private static void wx_order()
        {
            string sql = "";
            // Entries parked more than three days ago are purged before the replay, so an order
            // that keeps failing drops out after about three days; the cut-off is a text
            // comparison in the same format addFalseSaveOrder writes.
            sql = "delete from " + tableName.T_Dzsw_FalseSaveOrder + " where checkdate<'" + DateTime.Now.AddDays(-3).ToString(commonDefine.dateTime_formatString) + "'";
            SqliteClass.dbStore(systemInfo.strConnection, sql);

            sql = "select danhao from " + tableName.T_Dzsw_FalseSaveOrder;
            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            // If the select fails, this pass does nothing and the next pass tries again.
            if (null == ds)
            {
                return;
            }

            DataTableReader myReader = ds.CreateDataReader();
            // Retries pass isCover false, so re-failing an order does not refresh its timestamp
            // and keep it alive forever. A single array is reused because each save_order_to_obrotix
            // call finishes before the next row is read.
            object[] obj0 = new object[2];
            obj0[1] = false;
            while (myReader.Read())
            {
                obj0[0] = myReader["danhao"].ToString();
                save_order_to_obrotix(obj0);
            }
        }

        /// <summary>
        /// Uploads one order on a new thread and returns at once. isCover is true here, so if every
        /// attempt fails the order is parked with a fresh timestamp, replacing any earlier entry
        /// and restarting its three-day window.
        /// </summary>
        public static void save_order_to_obrotix_thread( string danhao )
        { 
            System.Threading.Thread tmpThread;
            object[] obj0 = new object[2];
            obj0[0] = danhao;
            obj0[1] = true;

            tmpThread = new System.Threading.Thread(save_order_to_obrotix);
            tmpThread.Start(obj0);
        }

        /// <summary>
        /// Sends one order to obrotix_processor. obj must be an object array of at least two items
        /// holding the order number string and the isCover flag, or the casts below throw. The
        /// order is parked for retry only after three failed upload attempts; a missing shop id, an
        /// inactive service 2, a failed select or an unknown order each return without parking, so
        /// wx_order will not retry those orders.
        /// </summary>
        private static void save_order_to_obrotix(object obj)
        {
            commonFunction.runLog("save_order_to_obrotix: shopid " + systemInfo.strShopid);
            // strShopid holds whatever the last getServicestate call left; nothing here refreshes
            // it.
            if (0 >= systemInfo.strShopid.Length)
            {
                commonFunction.runLog("save_order_to_obrotix: no shopid(" + systemInfo.strShopid + ")");
                return;
            }

            // Service 2 must have a local expiry time later than now.
            if (false == isServiceInPiry("2"))
            {
                commonFunction.runLog("save_order_to_obrotix: no service (2)");
                return;
            }

            object[] tmpObj = (object[])obj;
            string danhao = (string)tmpObj[0];
            bool isCover = (bool)tmpObj[1];
            string tablenums;

            string sql = "";
            tablenums = string.Empty;

            sql = "select seatName from " + tableName.T_order_seat + " where danhao='" + sqlText(danhao) + "'";
            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                commonFunction.runLog("save_order_to_obrotix: get order seat false!");
                return;
            }
            DataTableReader myReader = ds.CreateDataReader();
            // Each seat linked to the order is added with a trailing comma, e.g. A1 and A2 give
            // A1,A2, and an order with no seats gives an empty string.
            while (myReader.Read())
            {
                tablenums += myReader["seatName"].ToString() + ",";
            }
            
            // The order is looked up in both summary tables through UNION, and only the first row
            // read is used.
            sql = "select danhao,totalmoney,danState from " + tableName.T_foodListSummaryInfo + " where  danhao='" + sqlText(danhao) 
                + "' union select danhao,totalmoney,danState from " + tableName.T_foodListSummaryInfo_kc + " where  danhao='" + sqlText(danhao) + "'";
            DataSet ds1 = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds1)
            {
                commonFunction.runLog("save_order_to_obrotix: get order false!");
                return;
            }
            DataTableReader myReader1 = ds1.CreateDataReader();

            if (false == myReader1.Read())
            {
                commonFunction.runLog("save_order_to_obrotix: no order!");
                return;
            }

            //生成积分码
            string totalMoneyHuihua = createJifenma(danhao);
            string zhuotaiStr = "0";
            // Only the three listed states send 2 as the table status; every other state sends 0.
            if ("已结账" == myReader1["danState"].ToString() || "已清台" == myReader1["danState"].ToString() || "挂单" == myReader1["danState"].ToString())
            {
                zhuotaiStr = "2";
            }

            // Up to three attempts run back to back without any pause; the first result of 2
            // removes the order from the retry table and ends the method.
            for (int itimes = 0; itimes < 3; itimes++)
            {
                if (2 == obrotix_processor.obrotix_saveShopOrder(systemInfo.strShopid, 
                    danhao,
                    tablenums,
                    totalMoneyHuihua,
                    myReader1["totalmoney"].ToString(),zhuotaiStr))
                {
                    sql = "delete from " + tableName.T_Dzsw_FalseSaveOrder + " where danhao='" + sqlText(danhao) + "'";
                    SqliteClass.dbStore(systemInfo.strConnection, sql);
                    return;
                }
            }

            commonFunction.runLog("save_order_to_obrotix: save order false!");
            //如果保存失败，则将单号存到待续保存表中，等待重新保存
            addFalseSaveOrder(danhao, isCover);
        }

        /// <summary>
        /// Parks an order number with the current time in the retry table and keeps one row per
        /// order by deleting before inserting. With isCover false an existing row is left alone,
        /// keeping its original timestamp so the three-day purge still applies, and a failed lookup
        /// also returns without writing. With isCover true the row is rewritten.
        /// </summary>
        private static void addFalseSaveOrder(string danhao,bool isCover)
        {
            string sql = "";

            if (false == isCover)
            {
                string orderCount0 = "";
                sql = "select danhao from " + tableName.T_Dzsw_FalseSaveOrder + " where danhao='" + sqlText(danhao) + "'";
                if (false == SqliteClass.dbSelectOneData(systemInfo.strConnection, sql, ref orderCount0))
                {
                    commonFunction.runLog("addFalseSaveOrder: get order false!");
                    return;
                }
                if (0 < orderCount0.Length)
                {
                    //已存在相应的记录。
                    return;
                }
            }

            List<string> sqlList = new List<string>();
            string dt = DateTime.Now.ToString(commonDefine.dateTime_formatString);

            sql = "delete from " + tableName.T_Dzsw_FalseSaveOrder + " where danhao='" + sqlText(danhao) + "'";
            sqlList.Add(sql);
            sql = "insert into " + tableName.T_Dzsw_FalseSaveOrder + " values ('" + sqlText(danhao) + "','" + dt + "')";
            sqlList.Add(sql);

            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                commonFunction.runLog("addFalseSaveOrder: save order false!");
            }
        }
        #endregion wx_order

        #region shop_service
        /// <summary>
        /// Runs getServicestate on a new thread so the caller does not wait for the remote call.
        /// </summary>
        public static void getServicestate_thread()
        {
            System.Threading.Thread tmpThread;
            tmpThread = new System.Threading.Thread(getServicestate);
            tmpThread.Start();
        }

        /// <summary>
        /// Reads the bound shop id into systemInfo.strShopid and, when one is set, fetches that
        /// shop's services and replaces the local service table with them. A failed select leaves
        /// strShopid as it was; a successful one overwrites it, even with an empty value. Any
        /// remote result other than 2 leaves the service table unchanged, so the last known expiry
        /// times stay in force.
        /// </summary>
        public static void getServicestate()
        {
            string shopid = "";
            string sql = "select shop_id from " + tableName.T_dzsw_bindinfo;
            if (false == SqliteClass.dbSelectOneData(systemInfo.strConnection, sql, ref shopid))
            {
                return;
            }
            systemInfo.strShopid = shopid;

            if (0 >= systemInfo.strShopid.Length)
            {
                return;
            }

            string result_str = "";
            List<JsonData> result_List = new List<JsonData>();
            int call_times = obrotix_processor.obrotix_get_server_by_shopid(systemInfo.strShopid, ref result_str);
            if (0 > call_times)
            {
                return;
            }

            //错误返回
            if (2 != call_times)
            {
                return;
            }
            // Each parsed entry must carry serviceId, serviceName, expiryTime, createTime and
            // updateTime, which the inserts below read.
            commonFunction.parseJson(ref result_List, result_str);

            List<string> sqlList = new List<string>();
            // The delete always comes first, so a successful call that returns no services empties
            // the table and isServiceInPiry then reports every service as inactive. The null first
            // value lets the AUTOINCREMENT id column pick its own id.
            sql = "delete from " + tableName.T_Dzsw_ServiceTime;
            sqlList.Add(sql);
            foreach (JsonData tmpJsonData in result_List)
            {
                sql = "insert into " + tableName.T_Dzsw_ServiceTime + " values ("
                    + "null" + ",'"
                    + sqlText(tmpJsonData["serviceId"].ToString()) + "','"
                    + sqlText(tmpJsonData["serviceName"].ToString()) + "','"
                    + sqlText(tmpJsonData["expiryTime"].ToString()) + "','"
                    + sqlText(tmpJsonData["createTime"].ToString()) + "','"
                    + sqlText(tmpJsonData["updateTime"].ToString()) + "')";
                sqlList.Add(sql);
            }

            if (0 >= sqlList.Count)
            {
                return;
            }
            SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList);
        }

        /// <summary>
        /// Returns true when the service table holds a row for serviceId whose expirytime sorts
        /// after the current time in dateTime_formatString; the comparison is textual, so stored
        /// expiry times must use that format. A failed select counts as inactive. wx_yingyeshuju
        /// checks id 1 and save_order_to_obrotix checks id 2.
        /// </summary>
        public static bool isServiceInPiry(string serviceId)
        {
            string str = "select * from " + tableName.T_Dzsw_ServiceTime + " where serviceid='"
                + sqlText(serviceId) + "' and expirytime>'" + DateTime.Now.ToString(commonDefine.dateTime_formatString) + "'";

            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, str);
            if (null == ds)
            {
                return false;
            }

            DataTableReader myReader0 = ds.CreateDataReader();
            if (myReader0.Read())
            {
                return true;
            }

            return false;
        }
        #endregion shop_service

        /// <summary>
        /// Derives a six-digit code from an order number. A digit, 1 for numbers starting with D
        /// and 2 otherwise, is appended to the last six characters, then each adjacent pair is
        /// summed modulo 10. Example: D00123456 gives 1234561, whose pair sums 3, 5, 7, 9, 11, 7
        /// reduce to 357917. A non-digit among those characters makes Convert.ToInt32 throw, and
        /// the result becomes empty; a number shorter than six characters throws from Substring
        /// outside the try.
        /// </summary>
        public static string createJifenma(string danhao)
        {
            string result = "";

            if (danhao.StartsWith("D"))
            {
                result = "1";
            }
            else
            {
                result = "2";
            }
            result = danhao.Substring(danhao.Length - 6) + result;

            string tmpResult0 = string.Empty;
            int i;
            try
            {
                for (i = 0; i < 6; i++)
                {
                    tmpResult0 += ((Convert.ToInt32(result.Substring(0, 1)) + Convert.ToInt32(result.Substring(1, 1))) % 10).ToString();
                    result = result.Substring(1);
                }
            }
            catch
            {
                tmpResult0 = string.Empty;
            }

            return tmpResult0;
        }

        #region check_yuding
        /// <summary>
        /// Calls check_yuding every check_yuding_time_jiange milliseconds.
        /// </summary>
        private static void loadTask_check_yuding()
        {
            int i = 0;

            while (true)
            {
                System.Threading.Thread.Sleep(userConfig.check_yuding_time_jiange);
                check_yuding();
                i++;
            }
        }

        /// <summary>
        /// Reads the settings from the first timeset row, each defaulting to half an hour, and sets
        /// a cut-off of now minus yanchi hours. Seats of pending reservations later than the
        /// cut-off are held as 预订, 预订 seats held by no such reservation go back to 空闲, and pending
        /// reservations at or before the cut-off are marked as past. Example: at 18:00 with yanchi
        /// 0.5 the cut-off is 17:30, so a 17:45 booking keeps its seat while a 17:20 booking
        /// expires and frees its seat.
        /// </summary>
        public static void check_yuding()
        {
            double tiqian = 0.5;
            double yanchi = 0.5;
            string sql = "select * from " + tableName.T_yuding_timeset + " limit 0,1";
            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null != ds)
            {
                DataTableReader myReader = ds.CreateDataReader();
                if (myReader.Read())
                {
                    // Both values are parsed in one try, so a bad yanchi also resets tiqian to 0.5
                    // and the reverse; double.Parse follows the current culture.
                    try
                    {
                        tiqian = double.Parse(myReader["tiqian"].ToString().Trim());
                        yanchi = double.Parse(myReader["yanchi"].ToString().Trim());
                    }
                    catch
                    {
                        tiqian = 0.5;
                        yanchi = 0.5;
                    }
                }
            }

            string dt = "";
            // The cut-off is compared to yudingtime as text, so reservation times must be stored
            // in dateTime_formatString. Any later pending reservation counts, even one days ahead,
            // so its seat stays 预订 until the state changes or the cut-off passes it.
            dt = DateTime.Now.AddHours(-yanchi).ToString(commonDefine.dateTime_formatString);
            //不在预定时间内，将台位状态置为预订。
            sql = "update " + tableName.T_seat + " set workState='预订' where workState='空闲' and seatId in "
                + "(select seatid from " + tableName.T_yuding_seat + " where yudingid in "
                + "(select id from " + tableName.T_yuding + " where state='客未到' and yudingtime > '" + dt + "'"
                + "))";
            // Only seats currently 空闲 are changed, so a seat in any other working state keeps it.
            SqliteClass.dbStore(systemInfo.strConnection, sql);

            //在预定时间内，将台位状态置为空闲。
            sql = "update " + tableName.T_seat + " set workState='空闲' where workState='预订' and seatId not in "
                + "(select seatid from " + tableName.T_yuding_seat + " where yudingid in "
                + "(select id from " + tableName.T_yuding + " where state='客未到' and yudingtime > '" + dt + "'"
                + "))";
            // Frees every 预订 seat not held by a later pending reservation, whatever set it to 预订.
            SqliteClass.dbStore(systemInfo.strConnection, sql);

            //将过了预定时间的预订单的状态设置为过时，不用了。
            sql = "update " + tableName.T_yuding + " set state='预订时间已过,顾客未到' where yudingtime <= '" + dt + "' and state='客未到'";
            // Runs after the seat updates; both seat queries already skip reservations at or
            // before the cut-off, so this order does not change which seats are freed in a pass.
            SqliteClass.dbStore(systemInfo.strConnection, sql);
        }
        #endregion check_yuding
    }
    #endregion online common functions
}
