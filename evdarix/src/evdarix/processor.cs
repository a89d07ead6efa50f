/*
 * Wraps each request this client makes to its servers in a static method that builds the request,
 * sends it, reads a status string from the reply and, for fetches, fills the caller's ref argument
 * from the reply's JSON. Two transports are used. The methods from get_versionurl_by_versiontype
 * through obrotix_useWeixingHuiyuan_yuohuiquan build a URL with appFunction.geturl or geturl_POST,
 * send it through HttpClient with sysInfo.http_encoding and read the status with
 * appFunction.getstate_url. From get_adv on, the methods build a command with appFunction.getCmd
 * from fields joined by commonFunction.SOCKET_SEPARATOR and send it through a new SocketClient to
 * sysInfo.serverip and sysInfo.serverport, reading the status with appFunction.getstate. Most int
 * methods return -1 when no status could be read and -2 for states they do not accept, so callers
 * test for these exact numbers; no state is kept between calls apart from the static sysInfo
 * settings read on each call.
 */
using CommonClass;
using LitJson;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace evdarix
{
    /// <summary>
    /// Has no fields except the constants below and no instance members, so its methods need no
    /// setup and can be called in any order. Each socket method creates its own SocketClient for
    /// its single request instead of sharing one.
    /// </summary>
    class processor
    {
        #region 网上平台的请求（appFunction.geturl 按其选接口）
        /// <summary>
        /// Each CMD_ value is a C# const copied from request_cmd; consts are compiled into the code
        /// that uses them, so after a request_cmd value changes, that code must be rebuilt to pick
        /// up the new value.
        /// </summary>
        public const UInt64 CMD_Client_Version_Updata = request_cmd.OBROTIX_EXCUTE_CHECK_VERSION_BY_TYPE;
        public const UInt64 CMD_Client_Message_Updata = request_cmd.OBROTIX_EXCUTE_CHECK_MESSAGE_TEL;
        public const UInt64 CMD_Client_Version_Check = request_cmd.OBROTIX_EXCUTE_SYSTEM;
        public const UInt64 CMD_Client_User_Get = request_cmd.OBROTIX_EXCUTE_USER_LOGIN;
        public const UInt64 CMD_Client_Shop_Get = request_cmd.OBROTIX_EXCUTE_SHOPID_GET_BY_USERID_CLIENT;
        public const UInt64 CMD_Client_Orders_Get = request_cmd.OBROTIX_EXCUTE_SHOP_GET_DCLIST_BY_SHOPID_CLIENT;
        public const UInt64 CMD_Client_Orders_Get_More = request_cmd.OBROTIX_EXCUTE_FOOD_GET_DCLIST_DETAIL_CLIENT;
        public const UInt64 CMD_Client_Orders_Get_More2 = request_cmd.OBROTIX_EXCUTE_FOOD_DCLIST_STATE_CHANGE_CLIENT;
        public const UInt64 CMD_Client_Seats_Get = request_cmd.OBROTIX_EXCUTE_SHOP_GET_SEAT;
        public const UInt64 CMD_Client_FoodTypes_Get = request_cmd.OBROTIX_EXCUTE_FOODTYPE_GET_BY_SHOP;
        public const UInt64 CMD_Client_Foods_Get = request_cmd.OBROTIX_EXCUTE_FOOD_GET_BY_SHOP;
        public const UInt64 CMD_Client_Tongbu_Check = request_cmd.OBROTIX_EXCUTE_TONGBU_DESKTOPS_FROM_CY;
        public const UInt64 CMD_Client_Tongbu_Order_Coupon = request_cmd.OBROTIX_EXCUTE_TONGBU_FOODTYPES_FROM_CY;
        public const UInt64 CMD_Client_Tongbu_Coupon_WeiHexiao = request_cmd.OBROTIX_EXCUTE_TONGBU_FOODS_FROM_CY;
        public const UInt64 CMD_Client_Etick_Food_Get_For_Print = request_cmd.EXCUTE_WEIXING_GET_YOUHUIQUAN;
        public const UInt64 CMD_Client_Etick_Post = request_cmd.EXCUTE_WEIXING_SAVE_YOUHUIQUAN;
        #endregion

        /// <summary>
        /// Asks the HTTP endpoint for the record matching version and version_type. When the reply
        /// status is "2" it returns whatever the DataTable overload of commonFunction.parseJson
        /// returns for table. Otherwise it returns -1 for an empty status and -2 for any other
        /// status, so the caller can tell an unreadable reply from a reply that carries a different
        /// state.
        /// </summary>
        public static int get_versionurl_by_versiontype(string version, string version_type, ref System.Data.DataTable table)
        {
            // The query is plain concatenation in the order type, version_name, version_type. For
            // version "1.0" and version_type "pc" the end of the query reads
            // &version_name=1.0&version_type=pc.
            string url = appFunction.geturl(appFunction.COMMAND_GET_VERSION_URL, "type=" + appFunction.TYPE_GET_VERSION_URL + "&version_name=" + version + "&version_type=" + version_type);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            // getstate_url yields an empty string when it finds no state. An empty string also
            // fails the CompareTo test below, so this earlier check is the only thing that
            // separates -1 from -2.
            if (state.Length <= 0)
            {
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                return -2;
            }
            return commonFunction.parseJson(ref table, response);
        }

        /// <summary>
        /// Sends a phone number and a check code to the HTTP endpoint. It returns 2 only when the
        /// reply status is "1", whereas the other HTTP calls here accept "2". The reply body is
        /// never parsed. An empty status gives -1 and any other status gives -2.
        /// </summary>
        public static int obrotix_checkMsg(string telnum, string msg)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_CHECKMSG, "type="+ appFunction.TYPE_OBROTIX_ORDER_CHECKMSG + "&telnum=" + telnum + "&checkcode=" + msg);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return -1;
            }
            // A status of "2", which the neighbouring HTTP methods accept, lands here and returns
            // -2.
            if (state.CompareTo("1") != 0)
            {
                return -2;
            }
            return 2;     
        }

        /// <summary>
        /// Logs in against the HTTP endpoint with username and pswd and, on status "2", parses the
        /// reply into user. Each failing step has its own code: -1 for no status, -2 for a status
        /// other than "2", and -3 when parseJson rejects the reply. Success returns 2.
        /// </summary>
        public static int obrotix_login_user_pswd(string username, string pswd, ref LitJson.JsonData user)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_LOGIN, "type=" + appFunction.TYPE_OBROTIX_ORDER_LOGIN + "&nichen=" + username + "&password=" + pswd);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                return -2;
            }
           
            // The JsonData overload of parseJson returns bool, while the List and DataTable
            // overloads used elsewhere in this class return int.
            if (!commonFunction.parseJson(ref user, response))
            {
                return -3;
            }
            return 2;
        }

        /// <summary>
        /// Fetches the shops linked to userid over HTTP and returns the int result of the List
        /// overload of parseJson. An empty status and a status other than "2" both give -1 here, so
        /// the caller cannot tell them apart. shops is not cleared before the parse.
        /// </summary>
        public static int obrotix_getShopsByUserid(string userid, ref List<LitJson.JsonData> shops)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_GET_SHOPS, "type=" + appFunction.TYPE_OBROTIX_ORDER_GET_SHOPS + "&user_id=" + userid);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                return -1;
            }

            return commonFunction.parseJson(ref shops, response);
        }

        /// <summary>
        /// Requests one page of a shop's orders, filtered by opstate, sourcetype, danstate and the
        /// begindate to enddate range, and fills orders from the reply. pageid and pagesize are
        /// passed on as given, so the server decides how pages are counted. Both failed status
        /// checks return -1; otherwise the DataTable overload of parseJson supplies the result.
        /// </summary>
        public static int obrotix_getOrdersByShopid(string shopid, string opstate, string sourcetype, string danstate, string begindate, string enddate, string pageid, string pagesize, ref DataTable orders)
        {
            // Query order: type, shopid, opstate, sourcetype, danstate, begindate, enddate,
            // pageid, pagesize. Each value is inserted as given.
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_GET_ORDERS, "type=" + appFunction.TYPE_OBROTIX_ORDER_GET_ORDERS + "&shopid=" + shopid + "&opstate=" + opstate + "&sourcetype=" + sourcetype + "&danstate=" + danstate + "&begindate=" + begindate + "&enddate=" + enddate + "&pageid=" + pageid + "&pagesize=" + pagesize);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                return -1;
            }

            return commonFunction.parseJson(ref orders, response);
        }

        /// <summary>
        /// Fetches the detail lines of one order, sending orderid as the danhao parameter together
        /// with delflag. It returns parseJson's int result for orderdetails, or -1 when the status
        /// is empty or not "2". orderdetails is not cleared here.
        /// </summary>
        public static int obrotix_getOrderdetailsByOrderid(string orderid, string delflag, ref List<LitJson.JsonData> orderdetails)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_GET_ORDERDETAILS, "type=" + appFunction.TYPE_OBROTIX_ORDER_GET_ORDERDETAILS + "&danhao=" + orderid + "&delflag=" + delflag);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                return -1;
            }

            return commonFunction.parseJson(ref orderdetails, response);
        }

        /// <summary>
        /// Changes the opstate of order orderid through the HTTP endpoint and returns true only for
        /// status "2". Nothing else is read from the reply, so any data sent back with the change
        /// is dropped.
        /// </summary>
        public static bool obrotix_setOpstateByOrderid(string orderid, string opstate)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_SET_OPSTATE_BY_ORDERID, "type=" + appFunction.TYPE_OBROTIX_ORDER_SET_OPSTATE_BY_ORDERID + "&danhao=" + orderid + "&opstate=" + opstate);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return false;
            }
            if (state.CompareTo("2") != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the interval reported by the HTTP heart-beat endpoint and falls back to 300
        /// whenever the call or the parse fails. Callers therefore always get a number and never an
        /// error code. This method only converts the "interval" field to int; how the value is used
        /// is up to the caller.
        /// </summary>
        public static int obrotix_getIntervalRefreshOrder()
        {
            // Default returned on an empty status, on a status other than "2", and from the catch
            // below.
            int time_interval = 300;

            string url = appFunction.geturl(appFunction.COMMAND_CYXT_HEART_BEAT, "type=" + appFunction.TYPE_OBROTIX_ORDER_HEART_BEAT);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return time_interval;
            }
            if (state.CompareTo("2") != 0)
            {
                return time_interval;
            }

            try
            {
                LitJson.JsonData interval = new LitJson.JsonData();
                // The bool result is ignored. A reply without an "interval" field that converts to
                // int ends in an exception, and the catch turns it into 300. For example, interval
                // "60" returns 60, while "abc" makes Convert.ToInt32 throw FormatException and
                // returns 300.
                commonFunction.parseJson(ref interval, response);
                time_interval = Convert.ToInt32(interval["interval"].ToString());
            }
            catch
            {
                time_interval = 300;
            }
            return time_interval;
        }

        /// <summary>
        /// Fetches a shop's food types over HTTP into foodtypes. Both failed status checks give -1;
        /// otherwise the result of the DataTable overload of parseJson is returned. foodtypes is
        /// not cleared first.
        /// </summary>
        public static int obrotix_getFoodTypeByShopid(string shopid, ref System.Data.DataTable foodtypes)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_SET_FOODTYPE_BY_SHOPID, "type=" + appFunction.TYPE_OBROTIX_ORDER_GET_FOODTYPE_BY_SHOPID + "&shopid=" + shopid);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                return -1;
            }

            return commonFunction.parseJson(ref foodtypes, response);
        }

        /// <summary>
        /// Follows the same flow as obrotix_getFoodByShopid's neighbour for food types, but this is
        /// the only HTTP method here that shows a MessageBox on failure. MessageBox.Show is modal
        /// and blocks the calling thread until the user closes it, so -1 reaches the caller only
        /// after that.
        /// </summary>
        public static int obrotix_getFoodByShopid(string shopid, ref System.Data.DataTable foods)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_SET_FOOD_BY_SHOPID, "type=" + appFunction.TYPE_OBROTIX_ORDER_GET_FOOD_BY_SHOPID + "&shopid=" + shopid);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show(evdarix.Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                System.Windows.Forms.MessageBox.Show(evdarix.Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return -1;
            }

            return commonFunction.parseJson(ref foods, response);
        }

        /// <summary>
        /// Fetches a shop's seats into tmp. The table is cleared only after the status is "2", so
        /// on failure the caller keeps its previous rows. tmp must not be null at that point,
        /// because Clear is called on it directly.
        /// </summary>
        public static int obrotix_getSeatByShopid(string shopid, ref DataTable tmp)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_GET_TABLEINFO, "type=" + appFunction.TYPE_OBROTIX_ORDER_GET_TABLEINFO + "&shopid=" + shopid);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                return -1;
            }
            // DataTable.Clear removes the rows and keeps the columns, so a schema built by an
            // earlier fill is still there when parseJson runs.
            tmp.Clear();
            return commonFunction.parseJson(ref tmp, response);
        }

        /// <summary>
        /// Posts the seat names in seatname_lst and the matching strValues to the HTTP endpoint and
        /// returns true only for status "2". Unlike the GET methods, the parameters go through
        /// geturl_POST, and whatever it leaves in postvalues is sent as the request body.
        /// </summary>
        public static bool obrotix_tongbu_desktops_from_cy(string shopid, string seatname_lst, string strValues)
        {
            // Passing a variable by ref requires it to be assigned first. The text that is posted
            // comes from geturl_POST, not from this starting value.
            string postvalues = "";
            string url = appFunction.geturl_POST(appFunction.COMMAND_CYXT_TONGBU_DESKTOPS_FROM_CY, "type=" + appFunction.TYPE_OBROTIX_ORDER_TONGBU_DESKTOPS_FROM_CY + "&shopid=" + shopid  + "&keylst=" + seatname_lst + "&valueslst=" + strValues, ref postvalues);
            string response = HttpClient.sendRequestAndGetResponse_POST(url, postvalues, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return false;
            }
            if (state.CompareTo("2") != 0)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Uses the same POST flow as obrotix_tongbu_desktops_from_cy, sending food-type names in
        /// name_lst and their strValues as the keylst and valueslst parameters.
        /// </summary>
        public static bool obrotix_tongbu_foodtypes_from_cy(string shopid, string name_lst, string strValues)
        {
            string postvalues = "";
            string url = appFunction.geturl_POST(appFunction.COMMAND_CYXT_TONGBU_FOODTYPES_FROM_CY, "type=" + appFunction.TYPE_OBROTIX_ORDER_TONGBU_FOODTYPES_FROM_CY + "&shopid=" + shopid + "&keylst=" + name_lst + "&valueslst=" + strValues, ref postvalues);
            string response = HttpClient.sendRequestAndGetResponse_POST(url, postvalues, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return false;
            }
            if (state.CompareTo("2") != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same POST flow as obrotix_tongbu_foodtypes_from_cy with its own command and
        /// type constants. true means the status was "2".
        /// </summary>
        public static bool obrotix_tongbu_foods_from_cy(string shopid, string name_lst, string strValues)
        {
            string postvalues = "";
            string url = appFunction.geturl_POST(appFunction.COMMAND_CYXT_TONGBU_FOODS_FROM_CY, "type=" + appFunction.TYPE_OBROTIX_ORDER_TONGBU_FOODS_FROM_CY + "&shopid=" + shopid + "&keylst=" + name_lst + "&valueslst=" + strValues, ref postvalues);
            string response = HttpClient.sendRequestAndGetResponse_POST(url, postvalues, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                return false;
            }
            if (state.CompareTo("2") != 0)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Fetches one order, identified by shop id and danhao, into tmp. A failed status check
        /// writes the raw reply to commonFunction.runLog and returns -1. A reply that the bool
        /// parseJson overload rejects returns -2 without logging. Success returns 2.
        /// </summary>
        public static int obrotix_getShopOrder(string obrotix_shopid, string danhao, ref JsonData tmp)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_GET_SHOPORDER, "type=" + appFunction.TYPE_OBROTIX_ORDER_GET_SHOPORDER + "&shopid=" + obrotix_shopid + "&danhao=" + danhao);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                commonFunction.runLog("get shop order to OBROTIX err: " + response);
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                commonFunction.runLog("get shop order to OBROTIX err: " + response);
                return -1;
            }

            if (commonFunction.parseJson(ref tmp, response))
            {
                return 2;
            }

            return -2;
        }

        /// <summary>
        /// Fetches the entries for obrotix_shopid and user_id into tmp and logs any failed status
        /// together with the raw reply. Any parseJson result of zero or more counts as success.
        /// </summary>
        public static int obrotix_getWeixingHuiyuan_yuohuiquan(string obrotix_shopid, string user_id, ref List<LitJson.JsonData> tmp)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_GET_EXTRA_YOUHUIQUAN, "type=" + appFunction.TYPE_OBROTIX_ORDER_GET_EXTRA_YOUHUIQUAN + "&shopid=" + obrotix_shopid + "&user_id=" + user_id);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                commonFunction.runLog("get shop order to OBROTIX err: " + response);
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                commonFunction.runLog("get shop order to OBROTIX err: " + response);
                return -1;
            }

            // For example, a parse that yields 0 items returns 2 here, while login_user_pswd
            // treats the same 0 as failure and returns -2. Only a negative result gives -2.
            if (0 <= commonFunction.parseJson(ref tmp, response))
            {
                return 2;
            }

            return -2;
        }

        /// <summary>
        /// Sends the entries in eticklist for order danhao of a shop. Only the status is checked
        /// and the body is not parsed. Failures are logged with the raw reply and return -1; status
        /// "2" returns 2.
        /// </summary>
        public static int obrotix_useWeixingHuiyuan_yuohuiquan(string obrotix_shopid, string danhao, string eticklist)
        {
            string url = appFunction.geturl(appFunction.COMMAND_CYXT_USE_EXTRA_YOUHUIQUAN, "type=" + appFunction.TYPE_OBROTIX_ORDER_USE_EXTRA_YOUHUIQUAN + "&shopid=" + obrotix_shopid + "&danhao=" + danhao + "&eticklist=" + eticklist);
            string response = HttpClient.sendRequestAndGetResponse(url, sysInfo.http_encoding);

            string state = appFunction.getstate_url(response);
            if (state.Length <= 0)
            {
                commonFunction.runLog("get shop order to OBROTIX err: " + response);
                return -1;
            }
            if (state.CompareTo("2") != 0)
            {
                commonFunction.runLog("get shop order to OBROTIX err: " + response);
                return -1;
            }

            return 2;
        }


        /// <summary>
        /// Downloads filepath through a new SocketClient and returns the byte list from its
        /// download call. The request goes to sysInfo.serverip on sysInfo.serverport_download, a
        /// port separate from the sysInfo.serverport that the command methods below use.
        /// </summary>
        public static List<byte> downloadFromServer(string filepath, string serverip, int serverport)
        {
            SocketClient sc = new SocketClient();
            return sc.download(filepath, sysInfo.serverip, sysInfo.serverport_download);
        }



        /// <summary>
        /// The first socket method: getCmd builds the command with an empty argument, SocketClient
        /// sends it and appFunction.getstate reads the status. On "2" the list is cleared and then
        /// refilled by parseJson, whose int result is returned. On any other outcome js_lst is left
        /// as the caller passed it.
        /// </summary>
        public static int get_adv(ref List<LitJson.JsonData> js_lst)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_ADV, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);

            string state = appFunction.getstate(response);
            // 0 >= state.Length is the same empty-status test written as Length <= 0 in the HTTP
            // methods; it keeps -1 apart from -2.
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                js_lst.Clear();
                return commonFunction.parseJson(ref js_lst, response);
            }
            return -2;
        }

        /// <summary>
        /// Fetches a single JSON object over the socket and returns parseJson's bool. On status "2"
        /// js is first replaced by a new JsonData, so the object the caller passed is no longer
        /// reachable through js even if the parse then fails. An empty or other status returns
        /// false and leaves js unchanged.
        /// </summary>
        public static bool get_database(ref LitJson.JsonData js)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_DATABASE, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return false;
            }
            if (state.CompareTo("2") == 0)
            {
                js = new JsonData();
                return commonFunction.parseJson(ref js, response);
            }
            return false;
        }

        /// <summary>
        /// Sends values as the command's only argument and returns true only for status "2". getCmd
        /// receives the string as given, so any separators needed between its fields must already
        /// be in values.
        /// </summary>
        public static bool save_database(string values)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SAVE_DATABASE, values);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return false;
            }
            if (state.CompareTo("2") == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Asks the server to create strName. States "2" and "1" are returned as 2 and 1 so the
        /// caller can handle each; an empty status gives -1 and any other state gives -2.
        /// </summary>
        public static int create_database(string strName)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_CREATE_DATABASE, strName);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("1") == 0)
            {
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// Sends client_version to the serverip and serverport passed in rather than the sysInfo
        /// defaults, so it can query a server other than the configured one. It accepts states "1"
        /// and "2", parses the reply for either, and returns the state as 1 or 2.
        /// </summary>
        public static int get_server_version(string client_version, ref LitJson.JsonData server_version, string serverip, int serverport)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_VERSION, client_version);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, serverip, serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            // Any state other than "1" or "2" stops here with -2 before any parsing, so a "3"
            // reply never touches server_version.
            if (state.CompareTo("1") != 0 && state.CompareTo("2") != 0)
            {
                return -2;
            }
            // The parse runs for both accepted states. For example, state "1" with valid JSON
            // returns 1, while state "1" with a body the parser rejects returns -3.
            if (!commonFunction.parseJson(ref server_version, response))
            {
                return -3;
            }
            if (state.CompareTo("1") == 0)
            {
                return 1;
            }
            return 2;

        }


        /// <summary>
        /// Socket login that sends username and pswd joined by SOCKET_SEPARATOR. State "3" is
        /// returned as 3 before any parsing, state "2" needs a positive parse result, and any other
        /// state gives -2.
        /// </summary>
        public static int login_user_pswd(string username, string pswd, ref System.Collections.Generic.List<LitJson.JsonData> user_lst)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_LOGIN, username + commonFunction.SOCKET_SEPARATOR + pswd);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            if (state.CompareTo("2") == 0)
            {
                // A parse result of zero or less counts as failure. An empty user list on state
                // "2" therefore returns -2, not 2.
                if (0 >= commonFunction.parseJson(ref user_lst, response))
                {
                    return -2;
                }
                return 2;
            }
            return -2;
        }
        /// <summary>
        /// Fetches the user types for userid. On state "2" usertypes is cleared and then refilled,
        /// and parseJson's int result is returned; on failure the list is left as it was.
        /// </summary>
        public static int getUserTypes(string userid, ref System.Collections.Generic.List<LitJson.JsonData> usertypes)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_USERTYPES, userid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                usertypes.Clear();
                return commonFunction.parseJson(ref usertypes, response);
            }
            return -2;
        }
        /// <summary>
        /// DataTable version of the previous overload with the same command, argument and return
        /// codes. Clear drops old rows but keeps the columns.
        /// </summary>
        public static int getUserTypes(string userid, ref System.Data.DataTable usertypes)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_USERTYPES, userid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                usertypes.Clear();
                return commonFunction.parseJson(ref usertypes, response);
            }
            return -2;
        }


        /// <summary>
        /// Adds a user type with name and state. States "2" and "3" are returned as 2 and 3, an
        /// empty status gives -1 and anything else gives -2. The reply status is held in res_state
        /// because the name state is already taken by the parameter sent as data.
        /// </summary>
        public static int addUserType(string name, string state)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_USERTYPE, name + commonFunction.SOCKET_SEPARATOR + state);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string res_state = appFunction.getstate(response);
            if (0 >= res_state.Length)
            {
                return -1;
            }
            if (res_state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (res_state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Same return codes as addUserType. The fields are sent in the order id, name, state.
        /// </summary>
        public static int modifyUserType(string id, string name, string state)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_USERTYPE, id + commonFunction.SOCKET_SEPARATOR + name + commonFunction.SOCKET_SEPARATOR + state);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string res_state = appFunction.getstate(response);
            if (0 >= res_state.Length)
            {
                return -1;
            }
            if (res_state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (res_state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Deletes the user type by id. Only "2" is accepted here, so a "3" reply maps to -2,
        /// unlike addUserType and modifyUserType, which pass 3 through.
        /// </summary>
        public static int delUserType(string id)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_DEL_USERTYPE, id);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }


        /// <summary>
        /// Requests every user with an empty argument. The table is cleared and refilled only on
        /// state "2".
        /// </summary>
        public static int getUsers(ref System.Data.DataTable users)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_USERS, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                users.Clear();
                return commonFunction.parseJson(ref users, response);
            }
            return -2;
        }

        /// <summary>
        /// Works like getUsers but sends COMMAND_GET_USERS_V2 instead. Both share the same
        /// clear-and-parse steps and return codes.
        /// </summary>
        public static int getUsers_v2(ref System.Data.DataTable users)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_USERS_V2, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                users.Clear();
                return commonFunction.parseJson(ref users, response);
            }
            return -2;
        }

        /// <summary>
        /// Reuses COMMAND_GET_USERS but sends id and state as the argument instead of an empty
        /// string. The same command therefore serves both the unfiltered list in getUsers and this
        /// filtered one. The reply status is kept in res_state because state is a parameter here.
        /// </summary>
        public static int getUsersByUserType(string id, string state, ref System.Data.DataTable users)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_USERS, id + commonFunction.SOCKET_SEPARATOR + state);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string res_state = appFunction.getstate(response);
            if (0 >= res_state.Length)
            {
                return -1;
            }
            if (res_state.CompareTo("2") == 0)
            {
                users.Clear();
                return commonFunction.parseJson(ref users, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends loginName, then the output of user.getValues(ur, true), then a separator with
        /// nothing after it. The last slot, which addUser(user) fills with user-type values, stays
        /// empty. ur must contain a loginName key because it is indexed directly.
        /// </summary>
        public static int addUser(LitJson.JsonData ur)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_USER, ur["loginName"].ToString() + commonFunction.SOCKET_SEPARATOR + user.getValues(ur, true) + commonFunction.SOCKET_SEPARATOR);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Uses the same command and return codes as the JsonData overload. The values are read
        /// from ur.userinfo, and the last slot carries ur.getUertypeValues().
        /// </summary>
        public static int addUser(user ur)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_USER, ur.userinfo["loginName"].ToString() + commonFunction.SOCKET_SEPARATOR + user.getValues(ur.userinfo, true) + commonFunction.SOCKET_SEPARATOR + ur.getUertypeValues());
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Follows the same layout as addUser(JsonData) but starts with userId and calls the
        /// one-argument user.getValues(ur) instead of the (ur, true) form used when adding. The
        /// last slot is left empty after its separator.
        /// </summary>
        public static int modifyUser(LitJson.JsonData ur)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_USER, ur["userId"].ToString() + commonFunction.SOCKET_SEPARATOR + ur["loginName"].ToString() + commonFunction.SOCKET_SEPARATOR + user.getValues(ur) + commonFunction.SOCKET_SEPARATOR);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Modify counterpart of addUser(user). It reads userId and loginName from ur.userinfo and
        /// appends ur.getUertypeValues() in the last slot.
        /// </summary>
        public static int modifyUser(user ur)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_USER, ur.userinfo["userId"].ToString() + commonFunction.SOCKET_SEPARATOR + ur.userinfo["loginName"].ToString() + commonFunction.SOCKET_SEPARATOR + user.getValues(ur.userinfo) + commonFunction.SOCKET_SEPARATOR + ur.getUertypeValues());
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Deletes userid. Unlike delUserType, a "3" reply is passed through as 3 rather than
        /// folded into -2.
        /// </summary>
        public static int delUser(string userid)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_DEL_USER, userid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Reads the shop record into shopInfo. After a successful parse it also checks shopname,
        /// which must be present in the reply because it is indexed directly.
        /// </summary>
        public static int getShopInfo(ref JsonData shopInfo)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_SHOPINFO, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                if (!commonFunction.parseJson(ref shopInfo, response))
                {
                    return -2;
                }
                // A name that is empty after Trim returns 1 instead of 2, so callers can tell an
                // empty name from a filled one. For example, shopname "   " gives 1 and "A" gives
                // 2.
                if (0 >= shopInfo["shopname"].ToString().Trim().Length)
                {
                    return 1;
                }
                return 2;
            }
            return -2;
        }


        /// <summary>
        /// Turns shopInfo into the command argument with shop.getValues. It returns 2 for state
        /// "2", -1 for no status and -2 otherwise.
        /// </summary>
        public static int saveShopInfo(LitJson.JsonData shopInfo)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SAVE_SHOPINFO, shop.getValues(shopInfo));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }


        /// <summary>
        /// Fetches the printer settings. On state "2" the list is cleared and then filled by
        /// parseJson, whose int result is returned.
        /// </summary>
        public static int getPrinterSetting(ref List<LitJson.JsonData> printerSetttings)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_PRINTERSETTING_GET, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                printerSetttings.Clear();
                return commonFunction.parseJson(ref printerSetttings, response);
            }
            return -2;
        }
        /// <summary>
        /// Uses the same flow as getPrinterSetting with COMMAND_PRINTERSETTING_GET_PRINTER, filling
        /// printers.
        /// </summary>
        public static int getPrinter(ref List<LitJson.JsonData> printers)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_PRINTERSETTING_GET_PRINTER, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                printers.Clear();
                return commonFunction.parseJson(ref printers, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends the settings string from ps.getValues(). It returns 2 only for state "2"; an empty
        /// status gives -1.
        /// </summary>
        public static int savePrinterSetting(printerSettins ps)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_PRINTERSETTING_SAVE, ps.getValues());
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);

            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }

            return -2;
        }

        /// <summary>
        /// Fetches every right with an empty argument. rights is cleared and refilled only on state
        /// "2".
        /// </summary>
        public static int getAllRight(ref List<LitJson.JsonData> rights)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_RIGHT, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                rights.Clear();
                return commonFunction.parseJson(ref rights, response);
            }
            return -2;
        }

        /// <summary>
        /// Fetches rights filtered by type, id and right_id, joined in that order. The list is
        /// cleared only after state "2" arrives.
        /// </summary>
        public static int getRightsByTypeAndId(string type, string id, string right_id, ref List<LitJson.JsonData> rights)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_RIGHT_BY_TYPE_AND_ID, type + commonFunction.SOCKET_SEPARATOR + id + commonFunction.SOCKET_SEPARATOR + right_id);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                rights.Clear();
                return commonFunction.parseJson(ref rights, response);
            }
            return -2;
        }

        /// <summary>
        /// Turns the whole rights list into one value with right_item.getValues and sends it after
        /// type and id, so the full set goes in a single command.
        /// </summary>
        public static int saveRightsByTypeAndId(string type, string id, List<LitJson.JsonData> rights)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SAVE_RIGHT, type + commonFunction.SOCKET_SEPARATOR + id + commonFunction.SOCKET_SEPARATOR + right_item.getValues(rights));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Same fields as getRightsByTypeAndId, sent as the _V2 request (rights of a group).
        /// </summary>
        public static int getRightsByTypeAndId_V2(string type, string id, string right_id, ref List<LitJson.JsonData> rights)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_RIGHT_BY_TYPE_AND_ID_V2, type + commonFunction.SOCKET_SEPARATOR + id + commonFunction.SOCKET_SEPARATOR + right_id);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                rights.Clear();
                return commonFunction.parseJson(ref rights, response);
            }
            return -2;
        }

        /// <summary>
        /// The V2 save sends no id. type is followed directly by right_group.getValues(rights),
        /// whereas saveRightsByTypeAndId uses right_item and includes an id.
        /// </summary>
        public static int saveRightsByType_V2(string type, List<LitJson.JsonData> rights)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SAVE_RIGHT_V2, type + commonFunction.SOCKET_SEPARATOR + right_group.getValues(rights));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }


        /// <summary>
        /// Always sends the constant argument "1". The DataTable overload below sends the same
        /// value, so a change here must be made in both.
        /// </summary>
        public static int getArea(ref System.Collections.Generic.List<LitJson.JsonData> areas)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_AREA_INFO, "1");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                areas.Clear();
                return commonFunction.parseJson(ref areas, response);
            }
            return -2;
        }
        /// <summary>
        /// DataTable twin of the list overload above, with the same command, the same "1" argument
        /// and the same return codes.
        /// </summary>
        public static int getArea(ref System.Data.DataTable areas)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_AREA_INFO, "1");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                areas.Clear();
                return commonFunction.parseJson(ref areas, response);
            }
            return -2;
        }

        /// <summary>
        /// Adds an area from areaname and areastate. States "2" and "3" are returned as 2 and 3; an
        /// empty status gives -1 and anything else gives -2.
        /// </summary>
        public static int addArea(string areaname, string areastate)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_AREA, areaname + commonFunction.SOCKET_SEPARATOR + areastate);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Sends areaid, areaname, areastate in that order and uses the same return codes as
        /// addArea.
        /// </summary>
        public static int modifyArea(string areaid, string areaname, string areastate)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_AREA, areaid + commonFunction.SOCKET_SEPARATOR + areaname + commonFunction.SOCKET_SEPARATOR + areastate);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Deletes areaid. Unlike delUserType, a "3" reply is passed through as 3.
        /// </summary>
        public static int delArea(string areaid)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_DEL_AREA, areaid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }


        /// <summary>
        /// Forwards to the five-field overload with an empty seatCode so the command keeps its
        /// layout. With S standing for SOCKET_SEPARATOR, seatid "5", seatName "A", workstate "1"
        /// and state "0" produce 5S S A S1S0 with nothing in the second slot, that is "5", "", "A",
        /// "1", "0".
        /// </summary>
        public static int getDesktops(string seatid, string seatName, string workstate, string state, ref System.Collections.Generic.List<LitJson.JsonData> desktops)
        {
            return getDesktops(seatid, "", seatName, workstate, state, ref desktops);
        }
        /// <summary>
        /// Sends seatid, seatCode, seatName, workstate and state in that order. The list is cleared
        /// and refilled only on state "2"; res_state holds the reply status because state is a
        /// parameter.
        /// </summary>
        public static int getDesktops(string seatid, string seatCode, string seatName, string workstate, string state, ref System.Collections.Generic.List<LitJson.JsonData> desktops)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_SEAT_INFO, seatid + commonFunction.SOCKET_SEPARATOR + seatCode + commonFunction.SOCKET_SEPARATOR + seatName + commonFunction.SOCKET_SEPARATOR + workstate + commonFunction.SOCKET_SEPARATOR + state);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string res_state = appFunction.getstate(response);
            if (0 >= res_state.Length)
            {
                return -1;
            }
            if (res_state.CompareTo("2") == 0)
            {
                desktops.Clear();
                return commonFunction.parseJson(ref desktops, response);
            }
            return -2;
        }
        /// <summary>
        /// DataTable version of the four-field shortcut, which likewise passes an empty seatCode.
        /// </summary>
        public static int getDesktops(string seatid, string seatName, string workstate, string state, ref System.Data.DataTable desktops)
        {
            return getDesktops(seatid, "", seatName, workstate, state, ref desktops);
        }
        /// <summary>
        /// DataTable version of the five-field seat query, with the same field order and return
        /// codes as the list overload.
        /// </summary>
        public static int getDesktops(string seatid, string seatCode, string seatName, string workstate, string state, ref System.Data.DataTable desktops)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_SEAT_INFO, seatid + commonFunction.SOCKET_SEPARATOR + seatCode + commonFunction.SOCKET_SEPARATOR + seatName + commonFunction.SOCKET_SEPARATOR + workstate + commonFunction.SOCKET_SEPARATOR + state);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string res_state = appFunction.getstate(response);
            if (0 >= res_state.Length)
            {
                return -1;
            }
            if (res_state.CompareTo("2") == 0)
            {
                desktops.Clear();
                return commonFunction.parseJson(ref desktops, response);
            }
            return -2;
        }


        /// <summary>
        /// Fetches the seats of area id filtered by state. The ref parameter is named users but
        /// receives the seat rows; it is cleared only after state "2".
        /// </summary>
        public static int getDesktopsByArea(string id, string state, ref System.Data.DataTable users)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_SEAT_INFO_BY_AREA, id + commonFunction.SOCKET_SEPARATOR + state);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string res_state = appFunction.getstate(response);
            if (0 >= res_state.Length)
            {
                return -1;
            }
            if (res_state.CompareTo("2") == 0)
            {
                users.Clear();
                return commonFunction.parseJson(ref users, response);
            }
            return -2;
        }

        /// <summary>
        /// Reads seven keys from dt (areaId, seatCode, seatName, seatPeopleNum, workState,
        /// seatState, seatNote) and sends them in that order. Each key is indexed and converted
        /// with ToString, so all seven must be present. States "2" and "3" are returned as 2 and 3.
        /// </summary>
        public static int addDesktop(LitJson.JsonData dt)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_SEAT_INFO, dt["areaId"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatCode"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatName"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatPeopleNum"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["workState"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatState"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatNote"].ToString());
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string res_state = appFunction.getstate(response);
            if (0 >= res_state.Length)
            {
                return -1;
            }
            if (res_state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (res_state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Starts with seatId and then sends the fields of addDesktop except workState, which is
        /// not part of the modify command. The return codes are the same as in addDesktop.
        /// </summary>
        public static int modifyDesktop(LitJson.JsonData dt)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_SEAT_INFO, dt["seatId"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["areaId"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatCode"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatName"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatPeopleNum"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatState"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatNote"].ToString());
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string res_state = appFunction.getstate(response);
            if (0 >= res_state.Length)
            {
                return -1;
            }
            if (res_state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (res_state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Deletes a seat and sends both seatId and areaid. "2" and "3" are passed through as 2 and
        /// 3.
        /// </summary>
        public static int delDesktop(string seatId, string areaid)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_DEL_SEAT_INFO, seatId + commonFunction.SOCKET_SEPARATOR + areaid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Forwards with an empty noChild so the command always carries three fields: parentId, lvl
        /// and an empty third.
        /// </summary>
        public static int getFoodType(string parentId, string lvl, ref List<LitJson.JsonData> foodtypes)
        {
            return getFoodType(parentId, lvl, "", ref foodtypes);
        }
        /// <summary>
        /// Sends parentId, lvl and noChild. On state "2" foodtypes is cleared and then filled by
        /// parseJson, whose int result is returned.
        /// </summary>
        public static int getFoodType(string parentId, string lvl, string noChild, ref List<LitJson.JsonData> foodtypes)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_FOODTYPE_INFO, parentId + commonFunction.SOCKET_SEPARATOR + lvl + commonFunction.SOCKET_SEPARATOR + noChild);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                foodtypes.Clear();
                return commonFunction.parseJson(ref foodtypes, response);
            }
            return -2;
        }

        /// <summary>
        /// DataTable version of the three-field food-type query, with the same command and return
        /// codes.
        /// </summary>
        public static int getFoodType(string parentId, string lvl, string noChild, ref DataTable foodtypes)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_FOODTYPE_INFO, parentId + commonFunction.SOCKET_SEPARATOR + lvl + commonFunction.SOCKET_SEPARATOR + noChild);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                foodtypes.Clear();
                return commonFunction.parseJson(ref foodtypes, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends six keys of tmp in the order sjclCode, sjclName, sjdlId, layer, path, isDiscount;
        /// each is indexed directly and must exist. States "2" and "3" are returned as 2 and 3.
        /// </summary>
        public static int addFoodType(LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_FOODTYPE_INFO, tmp["sjclCode"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["sjclName"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["sjdlId"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["layer"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["path"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["isDiscount"].ToString());
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Starts with sjclId and then sends the same six fields as addFoodType, in the same order.
        /// </summary>
        public static int modifyFoodType(LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_FOODTYPE_INFO, tmp["sjclId"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["sjclCode"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["sjclName"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["sjdlId"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["layer"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["path"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["isDiscount"].ToString());
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Sends sjclId and isDelZiCaiLei. This is the only delete here that also maps state "4",
        /// returning 4, alongside 2 and 3.
        /// </summary>
        public static int delFoodType(string sjclId, string isDelZiCaiLei)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_DEL_FOODTYPE_INFO, sjclId + commonFunction.SOCKET_SEPARATOR + isDelZiCaiLei);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            if (state.CompareTo("4") == 0)
            {
                return 4;
            }
            return -2;
        }

        /// <summary>
        /// Sends foodTypeId, foodId, foodName, condition and foodState in that order. The table is
        /// cleared and refilled only on state "2".
        /// </summary>
        public static int getFood(string foodTypeId, string foodId, string foodName, string condition, string foodState, ref System.Data.DataTable foods)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_FOOD_INFO, foodTypeId + commonFunction.SOCKET_SEPARATOR + foodId + commonFunction.SOCKET_SEPARATOR + foodName + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + foodState);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                foods.Clear();
                return commonFunction.parseJson(ref foods, response);
            }
            return -2;
        }

        /// <summary>
        /// List version of the food query, with the same field order and return codes as the
        /// DataTable overload.
        /// </summary>
        public static int getFood(string foodTypeId, string foodId, string foodName, string condition, string foodState, ref List<LitJson.JsonData> foods)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_FOOD_INFO, foodTypeId + commonFunction.SOCKET_SEPARATOR + foodId + commonFunction.SOCKET_SEPARATOR + foodName + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + foodState);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                foods.Clear();
                return commonFunction.parseJson(ref foods, response);
            }
            return -2;
        }
        /// <summary>
        /// Turns the food's fields into one argument, thirteen in a fixed order: _bianhao,
        /// _foodname, _costPrice, _price, _danwei, _foodtypeid, _brevityCode, _foodstate,
        /// _required, _modifiNum, _modifiPrice, _foodjieshao, _foodimage. The receiving side reads
        /// them by position, so inserting a field changes every later one.
        /// </summary>
        public static int addFood(food tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_FOOD_INFO
   , tmp._bianhao + commonFunction.SOCKET_SEPARATOR + tmp._foodname + commonFunction.SOCKET_SEPARATOR + tmp._costPrice.ToString() + commonFunction.SOCKET_SEPARATOR + tmp._price.ToString() + commonFunction.SOCKET_SEPARATOR + tmp._danwei + commonFunction.SOCKET_SEPARATOR + tmp._foodtypeid + commonFunction.SOCKET_SEPARATOR + tmp._brevityCode + commonFunction.SOCKET_SEPARATOR + tmp._foodstate + commonFunction.SOCKET_SEPARATOR + tmp._required + commonFunction.SOCKET_SEPARATOR + tmp._modifiNum.ToString() + commonFunction.SOCKET_SEPARATOR + tmp._modifiPrice.ToString() + commonFunction.SOCKET_SEPARATOR + tmp._foodjieshao + commonFunction.SOCKET_SEPARATOR + tmp._foodimage);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Same thirteen fields as addFood with _sjcpId placed first, fourteen in all. "2" and "3"
        /// are passed through as 2 and 3.
        /// </summary>
        public static int modifyFood(food tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_FOOD_INFO
   , tmp._sjcpId + commonFunction.SOCKET_SEPARATOR + tmp._bianhao + commonFunction.SOCKET_SEPARATOR + tmp._foodname + commonFunction.SOCKET_SEPARATOR + tmp._costPrice.ToString() + commonFunction.SOCKET_SEPARATOR + tmp._price.ToString() + commonFunction.SOCKET_SEPARATOR + tmp._danwei + commonFunction.SOCKET_SEPARATOR + tmp._foodtypeid + commonFunction.SOCKET_SEPARATOR + tmp._brevityCode + commonFunction.SOCKET_SEPARATOR + tmp._foodstate + commonFunction.SOCKET_SEPARATOR + tmp._required + commonFunction.SOCKET_SEPARATOR + tmp._modifiNum.ToString() + commonFunction.SOCKET_SEPARATOR + tmp._modifiPrice.ToString() + commonFunction.SOCKET_SEPARATOR + tmp._foodjieshao + commonFunction.SOCKET_SEPARATOR + tmp._foodimage);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Deletes the food by sjcpId and also sends sjclId. The return codes match addFood.
        /// </summary>
        public static int delFood(string sjcpId, string sjclId)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_DEL_FOOD_INFO, sjcpId + commonFunction.SOCKET_SEPARATOR + sjclId);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Fetches the entries for foodid. The list is cleared and refilled only on state "2".
        /// </summary>
        public static int getFoodBiXuanXiang(string foodid, ref List<LitJson.JsonData> foodBxxs)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_FOOD_BIXUANXIANG_INFO, foodid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                foodBxxs.Clear();
                return commonFunction.parseJson(ref foodBxxs, response);
            }
            return -2;
        }

        /// <summary>
        /// Requests the full set with an empty argument. The table is cleared and refilled only on
        /// state "2".
        /// </summary>
        public static int getTuicailiyou(ref System.Data.DataTable tuicailiyous)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_TUICAILIYOU_GET, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tuicailiyous.Clear();
                return commonFunction.parseJson(ref tuicailiyous, response);
            }
            return -2;
        }
        /// <summary>
        /// Adds tuicailiyou_name as the only field. "2" and "3" are passed through as 2 and 3.
        /// </summary>
        public static int addTuicailiyou(string tuicailiyou_name)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_TUICAILIYOU_ADD, tuicailiyou_name);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Sends id and name. "2" and "3" are passed through as 2 and 3.
        /// </summary>
        public static int modifyTuicailiyou(string id, string name)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_TUICAILIYOU_MODIFY, id + commonFunction.SOCKET_SEPARATOR + name);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Deletes by id. Only "2" is accepted, so a "3" reply maps to -2.
        /// </summary>
        public static int delTuicailiyou(string id)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_TUICAILIYOU_DELETE, id);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Requests the full set with an empty argument and refills teshuyaoqius on state "2".
        /// </summary>
        public static int getTeshuyaoqiu(ref System.Data.DataTable teshuyaoqius)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_TESHUYAOQIU_GET, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                teshuyaoqius.Clear();
                return commonFunction.parseJson(ref teshuyaoqius, response);
            }
            return -2;
        }
        /// <summary>
        /// Adds teshuyaoqiu_name as the only field, with the same codes as addTuicailiyou.
        /// </summary>
        public static int addTeshuyaoqiu(string teshuyaoqiu_name)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_TESHUYAOQIU_ADD, teshuyaoqiu_name);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Sends id and name, with the same codes as modifyTuicailiyou.
        /// </summary>
        public static int modifyTeshuyaoqiu(string id, string name)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_TESHUYAOQIU_MODIFY, id + commonFunction.SOCKET_SEPARATOR + name);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }
        /// <summary>
        /// Deletes by id. As in delTuicailiyou, only "2" is accepted.
        /// </summary>
        public static int delTeshuyaoqiu(string id)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_TESHUYAOQIU_DELETE, id);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }
        /// <summary>
        /// Fetches the settings list, clearing it first only when the state is "2".
        /// </summary>
        public static int getFuwufeiSetting(ref List<LitJson.JsonData> fuwufeirSetttings)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_FUWUFEI_GET, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                fuwufeirSetttings.Clear();
                return commonFunction.parseJson(ref fuwufeirSetttings, response);
            }
            return -2;
        }
        /// <summary>
        /// Turns the whole list into one argument with fuwufei.getValues. It returns 2 for state
        /// "2", -1 for no status and -2 otherwise.
        /// </summary>
        public static int saveFuwufeiSetting(List<LitJson.JsonData> fuwufeirSetttings)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_FUWUFEI_SAVE, fuwufei.getValues(fuwufeirSetttings));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);

            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }

            return -2;
        }

        /// <summary>
        /// Reads a single JSON object with the bool parseJson overload. A parse failure and an
        /// unexpected state both give -2, so only -1 (no status) is reported separately.
        /// </summary>
        public static int getWorkDayBeginTime(ref LitJson.JsonData time)
        {
            string cmd = appFunction.getCmd(appFunction.WORKDAYBEGINTIME_GET, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                if (commonFunction.parseJson(ref time, response))
                {
                    return 2;
                }
                return -2;
            }
            return -2;
        }

        /// <summary>
        /// Sends time as the only argument and returns 2 only for state "2".
        /// </summary>
        public static int saveWorkDayBeginTime(string time)
        {
            string cmd = appFunction.getCmd(appFunction.WORKDAYBEGINTIME_SAVE, time);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Unlike most list fetches in this class, tmp is not cleared here before the parse, so how
        /// earlier items are handled depends on parseJson or on the caller clearing the list.
        /// </summary>
        public static int getShouyingtiaoWeixin(ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_SHOUYINGTIAO_WEIXIN, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends filetype, the values from shouyingtiaoweixin.getValues, and the image bytes as a
        /// Base64 string. For example, bytes 1, 2, 3 become "AQID". An empty array gives an empty
        /// last field, and a null imagedata makes Convert.ToBase64String throw before anything is
        /// sent.
        /// </summary>
        public static int saveShouyingtiaoWeixin(string filetype, byte[] imagedata, LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SAVE_SHOUYINGTIAO_WEIXIN, filetype + commonFunction.SOCKET_SEPARATOR + shouyingtiaoweixin.getValues(tmp) + commonFunction.SOCKET_SEPARATOR + Convert.ToBase64String(imagedata));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Works like getShouyingtiaoWeixin with its own command. tmp is not cleared before
        /// parsing.
        /// </summary>
        public static int getShouyingtiaoAdv(ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_SHOUYINGTIAO_ADV, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Same layout as saveShouyingtiaoWeixin with shouyingtiaoadv.getValues, plus a fifth
        /// field, tmp["flag_weizi"], after the Base64 image. That key must be present in tmp.
        /// </summary>
        public static int saveShouyingtiaoAdv(string filetype, byte[] imagedata, LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SAVE_SHOUYINGTIAO_ADV, filetype + commonFunction.SOCKET_SEPARATOR + shouyingtiaoadv.getValues(tmp) + commonFunction.SOCKET_SEPARATOR + Convert.ToBase64String(imagedata) + commonFunction.SOCKET_SEPARATOR + tmp["flag_weizi"].ToString());
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Shortcut that searches only by telnum, shengfenzhen and kahao. It fills the remaining
        /// fields with fixed values: starttime "0000-00-00 00:00:00", endtime "9999-99-99
        /// 99:99:99", empty key and condition, pageid "0" and pagesize "1000".
        /// </summary>
        public static int getHuiyuan(string telnum, string shengfenzhen, string kahao, ref System.Collections.Generic.List<LitJson.JsonData> tmp)
        {
            return getHuiyuan(telnum, shengfenzhen, kahao, "0000-00-00 00:00:00", "9999-99-99 99:99:99", "", "", "0", "1000", ref tmp);
        }

        /// <summary>
        /// The command puts the range and paging fields first and the three lookup fields last:
        /// starttime, endtime, key, condition, pageid, pagesize, telnum, shengfenzhen, kahao. This
        /// differs from the parameter order, so callers should not rely on the argument order to
        /// match the sent order.
        /// </summary>
        public static int getHuiyuan(string telnum, string shengfenzhen, string kahao, string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Collections.Generic.List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_HUIYUAN, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize + commonFunction.SOCKET_SEPARATOR + telnum + commonFunction.SOCKET_SEPARATOR + shengfenzhen + commonFunction.SOCKET_SEPARATOR + kahao);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// DataTable version of the full search, with the same field order, clear-before-parse step
        /// and return codes.
        /// </summary>
        public static int getHuiyuan(string telnum, string shengfenzhen, string kahao, string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_HUIYUAN, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize + commonFunction.SOCKET_SEPARATOR + telnum + commonFunction.SOCKET_SEPARATOR + shengfenzhen + commonFunction.SOCKET_SEPARATOR + kahao);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends telnum, shengfenzhen, kahao and paixuid, then the record values from
        /// huiyuan.getValues_add and the card values from huiyuanka.getValues(tmp, true), all in
        /// one command. "2" and "3" are passed through as 2 and 3.
        /// </summary>
        public static int addHuiyuan(LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_HUIYUAN, tmp["telnum"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["shengfenzhen"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["kahao"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["paixuid"].ToString() + commonFunction.SOCKET_SEPARATOR + huiyuan.getValues_add(tmp) + commonFunction.SOCKET_SEPARATOR + huiyuanka.getValues(tmp, true));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Unlike addHuiyuan, uses huiyuan.getValues_update and starts with huiyuanid. The card
        /// part is built with the same huiyuanka.getValues(tmp, true) call, and the return codes
        /// are the same.
        /// </summary>
        public static int modifyHuiyuan(LitJson.JsonData tmp)
        {
            // The server reads member id, card number, phone, ID number, sort number in this order.
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_HUIYUAN, tmp["huiyuanid"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["kahao"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["telnum"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["shengfenzhen"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["paixuid"].ToString() + commonFunction.SOCKET_SEPARATOR + huiyuan.getValues_update(tmp) + commonFunction.SOCKET_SEPARATOR + huiyuanka.getValues(tmp, true));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Deletes by id. Only "2" counts, so a "3" reply maps to -2.
        /// </summary>
        public static int delHuiyuan(string id)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_DEL_HUIYUAN, id);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Card lookup by kahao alone, using the same fixed range strings, empty key and condition,
        /// page "0" and size "1000" as the getHuiyuan shortcut.
        /// </summary>
        public static int getHuiyuanka(string kahao, ref List<LitJson.JsonData> tmp)
        {
            return getHuiyuanka(kahao, "0000-00-00 00:00:00", "9999-99-99 99:99:99", "", "", "0", "1000", ref tmp);
        }

        /// <summary>
        /// Sends starttime, endtime, key, condition, pageid, pagesize and then kahao. The list is
        /// cleared and refilled only on state "2".
        /// </summary>
        public static int getHuiyuanka(string kahao, string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_HUIYUANKA, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize + commonFunction.SOCKET_SEPARATOR + kahao);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// DataTable shortcut with the same fixed defaults as the list shortcut.
        /// </summary>
        public static int getHuiyuanka(string kahao, ref System.Data.DataTable tmp)
        {
            return getHuiyuanka(kahao, "0000-00-00 00:00:00", "9999-99-99 99:99:99", "", "", "0", "1000", ref tmp);
        }

        /// <summary>
        /// DataTable version of the full card search, with the same field order and return codes.
        /// </summary>
        public static int getHuiyuanka(string kahao, string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_HUIYUANKA, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize + commonFunction.SOCKET_SEPARATOR + kahao);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends kahao, paixuid, then count, then huiyuanka.getValues(tmp, true). count travels as
        /// the third field, after the two keys read from tmp.
        /// </summary>
        public static int addHuiyuanka(string count, LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_HUIYUANKA, tmp["kahao"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["paixuid"].ToString() + commonFunction.SOCKET_SEPARATOR + count + commonFunction.SOCKET_SEPARATOR + huiyuanka.getValues(tmp, true));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        public static int modifyHuiyuanka(LitJson.JsonData tmp)
        {
            // Builds the card values with getValues(tmp, false), whereas addHuiyuanka and the
            // huiyuan add and modify calls pass true.
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_HUIYUANKA, tmp["kahao"].ToString() + commonFunction.SOCKET_SEPARATOR + huiyuanka.getValues(tmp, false));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Fetches by typeid. The list is cleared and refilled only on state "2".
        /// </summary>
        public static int getHuiyuanleixing(string typeid, ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_HUIYUANLEIXING, typeid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// DataTable version of the typeid lookup, with the same command and return codes.
        /// </summary>
        public static int getHuiyuanleixing(string typeid, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_HUIYUANLEIXING, typeid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends typename followed by huiyuantype.getValues_add(tmp). "2" and "3" are passed
        /// through as 2 and 3.
        /// </summary>
        public static int addHuiyuanleixing(LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_HUIYUANLEIXING, tmp["typename"].ToString() + commonFunction.SOCKET_SEPARATOR + huiyuantype.getValues_add(tmp));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Sends typeid and typename followed by huiyuantype.getValues_update(tmp), using the same
        /// codes as addHuiyuanleixing.
        /// </summary>
        public static int modifyHuiyuanleixing(LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_HUIYUANLEIXING, tmp["typeid"].ToString() + commonFunction.SOCKET_SEPARATOR + tmp["typename"].ToString() + commonFunction.SOCKET_SEPARATOR + huiyuantype.getValues_update(tmp));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Deletes by id. Only "2" is accepted.
        /// </summary>
        public static int delHuiyuanleixing(string id)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_DEL_HUIYUANLEIXING, id);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Sends the usual range and paging fields with type last, under
        /// COMMAND_GET_HUIYUANLICUN_V2. The list is cleared and refilled only on state "2".
        /// </summary>
        public static int getHY_moneyrecode(string type, string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_HUIYUANLICUN_V2, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize + commonFunction.SOCKET_SEPARATOR + type);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// DataTable version of the record query, with the same field order and return codes.
        /// </summary>
        public static int getHY_moneyrecode(string type, string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_HUIYUANLICUN_V2, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize + commonFunction.SOCKET_SEPARATOR + type);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }



        /// <summary>
        /// Sends kahao, the card values from huiyuanka.getValues(tmp, false), and the caller's
        /// congzhixiaofei_values string as the last field. It returns 2 only for state "2".
        /// </summary>
        public static int addHY_moneyrecode(string congzhixiaofei_values, LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_ADD_HUIYUANLICUN, tmp["kahao"].ToString() + commonFunction.SOCKET_SEPARATOR + huiyuanka.getValues(tmp, false) + commonFunction.SOCKET_SEPARATOR + congzhixiaofei_values);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Builds the command from three parts of the order (getValuesSumInfo, getValuesDesktops,
        /// getValuesDesktopIdList) followed by desktopState. It returns 2 only for state "2".
        /// </summary>
        public static int openDesktop(order od, string desktopState)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_OPEN_DESKTOP, od.getValuesSumInfo() + commonFunction.SOCKET_SEPARATOR + od.getValuesDesktops() + commonFunction.SOCKET_SEPARATOR + od.getValuesDesktopIdList() + commonFunction.SOCKET_SEPARATOR + desktopState);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Fetches the entries for seatId. The list is cleared and refilled only on state "2".
        /// </summary>
        public static int getOrdersBySeatId(string seatId, ref List<LitJson.JsonData> od_lst)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_ORDER_BY_DESKTOPID, seatId);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                od_lst.Clear();
                return commonFunction.parseJson(ref od_lst, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends danhao and ordertype and fills dt_lst on state "2", clearing it first.
        /// </summary>
        public static int getDesktopByOrderId(string danhao, string ordertype, ref List<LitJson.JsonData> dt_lst)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_ORDER_DESKTOP_BY_DESKTOPID, danhao + commonFunction.SOCKET_SEPARATOR + ordertype);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                dt_lst.Clear();
                return commonFunction.parseJson(ref dt_lst, response);
            }
            return -2;
        }

        /// <summary>
        /// Fetches the food lines of order danhao into a list, clearing it only on state "2".
        /// </summary>
        public static int getFoodsByOrderId(string danhao, ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_ORDER_FOOD_BY_DESKTOPID, danhao);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// DataTable version of getFoodsByOrderId, with the same command and return codes.
        /// </summary>
        public static int getFoodsByOrderId(string danhao, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_ORDER_FOOD_BY_DESKTOPID, danhao);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }




        /// <summary>
        /// Forwards with an empty oldDtid and no card data, so the full overload takes its branch
        /// that leaves the three card slots empty.
        /// </summary>
        public static int modifyOrder(order od, string strVtc, string strVxd, string strVdtid, string dtstate)
        {
            return modifyOrder(od, strVtc, strVxd, strVdtid, dtstate, "", null, null);
        }

        /// <summary>
        /// Forwards with no card data, so the full overload takes its branch that leaves the three
        /// card slots empty.
        /// </summary>
        public static int modifyOrder(order od, string strVtc, string strVxd, string strVdtid, string dtstate, string oldDtid)
        {
            return modifyOrder(od, strVtc, strVxd, strVdtid, dtstate, oldDtid, null, null);
        }

        /// <summary>
        /// Builds ten fields in the order danhao, sum info, desktops, food items, strVtc, strVxd,
        /// pay items, strVdtid, dtstate, oldDtid, then three card fields. It returns 2 only for
        /// state "2" and -1 when no status is read.
        /// </summary>
        public static int modifyOrder(order od, string strVtc, string strVxd, string strVdtid, string dtstate, string oldDtid, LitJson.JsonData huiyuanka_xiaofei, LitJson.JsonData huiyuanka_js)
        {
            string cmd_values = od._danhao + commonFunction.SOCKET_SEPARATOR + od.getValuesSumInfo() + commonFunction.SOCKET_SEPARATOR + od.getValuesDesktops() + commonFunction.SOCKET_SEPARATOR + od.getValuesFooditems() + commonFunction.SOCKET_SEPARATOR + strVtc + commonFunction.SOCKET_SEPARATOR + strVxd + commonFunction.SOCKET_SEPARATOR + od.getValuesPayitems() + commonFunction.SOCKET_SEPARATOR + strVdtid + commonFunction.SOCKET_SEPARATOR + dtstate + commonFunction.SOCKET_SEPARATOR + oldDtid;
            // Both branches append exactly three separators so the command always has thirteen
            // fields. With S standing for SOCKET_SEPARATOR, the no-card branch ends "oldDtid S S
            // S", three empty fields; the card branch ends "oldDtid S kahao S cardvalues S
            // spendvalues".
            if (huiyuanka_js == null)
            {
                cmd_values = cmd_values + commonFunction.SOCKET_SEPARATOR + commonFunction.SOCKET_SEPARATOR + commonFunction.SOCKET_SEPARATOR;
            }
            else
            {
                // Whenever huiyuanka_js is set, huiyuanka_xiaofei must be set too, because its
                // "yuer" value is read here and passed to huiyuanka.getValues as a third argument.
                cmd_values = cmd_values + commonFunction.SOCKET_SEPARATOR + huiyuanka_js["kahao"].ToString() + commonFunction.SOCKET_SEPARATOR + huiyuanka.getValues(huiyuanka_js, false, huiyuanka_xiaofei["yuer"].ToString()) + commonFunction.SOCKET_SEPARATOR + huiyuancongzhixiaofei.getValues(huiyuanka_xiaofei);
            }
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_ODER_INFO
           , cmd_values);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Fetches an order by orderId and ordertype into tmp, clearing it only on state "2".
        /// </summary>
        public static int getOrdersByOrderId(string orderId, string ordertype, ref System.Collections.Generic.List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_SINGLE_ORDER_BY_DANHAO, orderId + commonFunction.SOCKET_SEPARATOR + ordertype);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }
        /// <summary>
        /// Deletes orderId. It returns 2 only for state "2".
        /// </summary>
        public static int delOrder(string orderId)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_DEL_SINGLE_ORDER_BY_DANHAO, orderId);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }
        /// <summary>
        /// Uses the ten-field layout of modifyOrder with a different command. The desktop field is
        /// sent empty, the state field comes from the order's _danState instead of a parameter, and
        /// no card fields follow. On state "2" the reply is parsed into tmp_js, and a parse failure
        /// gives -2.
        /// </summary>
        public static int modifyOrder_kc(order od, string strVtc, string strVxd, string strVdtid, string oldDtid, ref LitJson.JsonData tmp_js)
        {
            // The two separators in a row leave the third field, which carries getValuesDesktops()
            // in modifyOrder, empty.
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_ODER_INFO_KC
           , od._danhao + commonFunction.SOCKET_SEPARATOR + od.getValuesSumInfo() + commonFunction.SOCKET_SEPARATOR  + commonFunction.SOCKET_SEPARATOR + od.getValuesFooditems() + commonFunction.SOCKET_SEPARATOR + strVtc + commonFunction.SOCKET_SEPARATOR + strVxd + commonFunction.SOCKET_SEPARATOR + od.getValuesPayitems() + commonFunction.SOCKET_SEPARATOR + strVdtid + commonFunction.SOCKET_SEPARATOR + od._danState + commonFunction.SOCKET_SEPARATOR + oldDtid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                if (commonFunction.parseJson(ref tmp_js, response))
                {
                    return 2;
                }
                return -2;
            }
            return -2;
        }

        /// <summary>
        /// Sends danstate as the only filter and refills tmp on state "2".
        /// </summary>
        public static int getOrders_kc(string danstate, ref DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_ORDERS_KC, danstate);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Same layout as modifyOrder_kc, but sends its own command and passes the literal "退单" to
        /// getValuesSumInfo. The desktop field is empty and the state comes from _danState.
        /// </summary>
        public static int modifyOrder_td(order od, string strVtc, string strVxd, string strVdtid, string oldDtid, ref LitJson.JsonData tmp_js)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_MODIFY_ODER_INFO_TD
           , od._danhao + commonFunction.SOCKET_SEPARATOR + od.getValuesSumInfo("退单") + commonFunction.SOCKET_SEPARATOR +  commonFunction.SOCKET_SEPARATOR + od.getValuesFooditems() + commonFunction.SOCKET_SEPARATOR + strVtc + commonFunction.SOCKET_SEPARATOR + strVxd + commonFunction.SOCKET_SEPARATOR + od.getValuesPayitems() + commonFunction.SOCKET_SEPARATOR + strVdtid + commonFunction.SOCKET_SEPARATOR + od._danState + commonFunction.SOCKET_SEPARATOR + oldDtid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                if (commonFunction.parseJson(ref tmp_js, response))
                {
                    return 2;
                }
                return -2;
            }
            return -2;
        }


        /// <summary>
        /// Reads a single JSON object into bd. A parse failure and any state other than "2" both
        /// return -2.
        /// </summary>
        public static int getBindInfo(ref LitJson.JsonData bd)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_BIND_OBROTIX_GET, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                if (commonFunction.parseJson(ref bd, response))
                {
                    return 2;
                }
                return -2;
            }
            return -2;
        }

        /// <summary>
        /// Sends the string from bindmht.getValues(bd). It returns 2 only for state "2".
        /// </summary>
        public static int saveBindInfo(LitJson.JsonData bd)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_BIND_OBROTIX_SAVE, bindmht.getValues(bd));
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Fetches the list with an empty argument and clears gn_lst only on state "2".
        /// </summary>
        public static int getDzswGongNeng(ref List<LitJson.JsonData> gn_lst)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_DZSWGONGNENG, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                gn_lst.Clear();
                return commonFunction.parseJson(ref gn_lst, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends gn and seq in that order. It returns 2 only for state "2".
        /// </summary>
        public static int saveDzswGongNeng(string gn, string seq)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SAVE_DZSWGONGNENG, gn + commonFunction.SOCKET_SEPARATOR + seq);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// The report queries share a six-field layout: starttime, endtime, key, condition, pageid,
        /// pagesize. Each clears tmp and parses into it only after state "2" and otherwise returns
        /// -1 or -2.
        /// </summary>
        public static int report_caiping(string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_CAIPING_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Same six-field report layout as report_caiping with its own command constant.
        /// </summary>
        public static int report_cailei(string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_CAILEI_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Same six-field report layout with its own command constant.
        /// </summary>
        public static int report_order(string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_ORDER_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Sends only starttime and endtime; there are no key, condition or paging fields in this
        /// report.
        /// </summary>
        public static int report_ribaobiao(string starttime, string endtime, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_RIBAOBIAO_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Two-field report, shaped like report_ribaobiao, with its own command.
        /// </summary>
        public static int report_yuebaobiao(string starttime, string endtime, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_YUEBAOBIAO_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Adds a type field between condition and pageid, making seven fields: starttime, endtime,
        /// key, condition, type, pageid, pagesize.
        /// </summary>
        public static int report_tuicai(string starttime, string endtime, string key, string condition, string type, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_TUICAI_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + type + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Parses into a single JsonData with the bool overload. It returns 2 on success and -2 on
        /// a parse failure or an unexpected state.
        /// </summary>
        public static int report_xiaopiao_zhonghe(string starttime, string endtime, ref LitJson.JsonData tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_XIAOPIAO_ZHONGHE_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                if (commonFunction.parseJson(ref tmp, response))
                {
                    return 2;
                }
                return -2;
            }
            return -2;
        }

        /// <summary>
        /// tmp is not cleared here, unlike the DataTable reports above. parseJson's int result is
        /// returned unchanged.
        /// </summary>
        public static int report_xiaopiao_rishouru(string starttime, string endtime, ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_XIAOPIAO_RISHOURU_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Two-field list report that, like report_xiaopiao_rishouru, does not clear tmp before
        /// parsing.
        /// </summary>
        public static int report_xiaopiao_caipingmingxi(string starttime, string endtime, ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_XIAOPIAO_CAIPINGMINGXI_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Two-field list report that does not clear tmp first. The result comes from parseJson.
        /// </summary>
        public static int report_xiaopiao_caileimingxi(string starttime, string endtime, ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_XIAOPIAO_CAILEIMINGXI_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }
        
        /// <summary>
        /// Same six-field report layout as report_caiping, clearing tmp only on state "2".
        /// </summary>
        public static int report_guadan(string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_GUADAN_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Same six-field report layout with its own command.
        /// </summary>
        public static int report_yuangongjixiao(string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_YUANGONGJIXIAO_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Same six-field report layout with its own command.
        /// </summary>
        public static int report_yuangongdiancaimingxi(string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref System.Data.DataTable tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_REPORT_YUANGONGDIANCAIMINGXI_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }


        /// <summary>
        /// Socket-side counterpart of obrotix_tongbu_desktops_from_cy. It sends the seat-name list
        /// and matching values as two fields and passes "2" and "3" through as 2 and 3.
        /// </summary>
        public static int tongbushuju_desktops_fromOBROTIX(string strSeatName_lst, string strValues)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SYH_TONGBU_DESKTOPS, strSeatName_lst + commonFunction.SOCKET_SEPARATOR + strValues);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Same two-field layout as tongbushuju_desktops_fromOBROTIX, for food types.
        /// </summary>
        public static int tongbushuju_foodtypes_fromOBROTIX(string strName_lst, string strValues)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SYH_TONGBU_FOODTYPES, strName_lst + commonFunction.SOCKET_SEPARATOR + strValues);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /// <summary>
        /// Same two-field layout as tongbushuju_desktops_fromOBROTIX, for foods.
        /// </summary>
        public static int tongbushuju_foods_fromOBROTIX(string strName_lst, string strValues)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_SYH_TONGBU_FOODS, strName_lst + commonFunction.SOCKET_SEPARATOR + strValues);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        /*预订功能开始*/
        public static int yuding_get_info(string starttime, string endtime, string key, string condition, string pageid, string pagesize, ref DataTable tmp)
        {
            // Uses the six-field range and paging layout of the reports and refills tmp only on
            // state "2".
            string cmd = appFunction.getCmd(appFunction.COMMAND_YUDING_INFO_GET, starttime + commonFunction.SOCKET_SEPARATOR + endtime + commonFunction.SOCKET_SEPARATOR + key + commonFunction.SOCKET_SEPARATOR + condition + commonFunction.SOCKET_SEPARATOR + pageid + commonFunction.SOCKET_SEPARATOR + pagesize);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        /// <summary>
        /// Fetches the entries for strSeatid, clearing tmp only on state "2".
        /// </summary>
        public static int yuding_get_info_by_seat(string strSeatid, ref List<LitJson.JsonData> tmp)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_YUDING_INFO_GET_BYSEAT, strSeatid);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                tmp.Clear();
                return commonFunction.parseJson(ref tmp, response);
            }
            return -2;
        }

        public static int addyuding(LitJson.JsonData dt)
        {
            // Reads eight keys from dt (name, huiyuanCode, tel, personNum, seatid, yudingtime,
            // beizhu, yudingUserid) and sends them in that order. Each is indexed directly, so
            // every key must be present. "2" and "3" are passed through as 2 and 3.
            string cmd = appFunction.getCmd(appFunction.COMMAND_YUDING_ADD, dt["name"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["huiyuanCode"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["tel"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["personNum"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["seatid"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["yudingtime"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["beizhu"].ToString() + commonFunction.SOCKET_SEPARATOR + dt["yudingUserid"].ToString());
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }


        /// <summary>
        /// Sends handleUserId, handluUserName, yudingId and yudingstate in that order. It returns 2
        /// only for state "2".
        /// </summary>
        public static int yuding_state_change(string handleUserId, string handluUserName, string yudingId, string yudingstate)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_YUDING_STATE_CHANGE, handleUserId + commonFunction.SOCKET_SEPARATOR + handluUserName + commonFunction.SOCKET_SEPARATOR + yudingId + commonFunction.SOCKET_SEPARATOR + yudingstate);
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }

        /// <summary>
        /// Reads a single JSON object into timeset. A parse failure and any state other than "2"
        /// both return -2.
        /// </summary>
        public static int yuding_get_timeset(ref JsonData timeset)
        {
            string cmd = appFunction.getCmd(appFunction.COMMAND_YUDING_TIMESET_GET, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                if (commonFunction.parseJson(ref timeset, response))
                {
                    return 2;
                }
                return -2;
            }
            return -2;
        }

        public static int yuding_save_timeset(string tiqian, string yanchi)
        {
            // Unlike the other commands, the argument is not joined with SOCKET_SEPARATOR: each
            // value is wrapped in single quotes and the two are separated by a comma. For example,
            // tiqian "10" and yanchi "20" become '10','20'.
            string cmd = appFunction.getCmd(appFunction.COMMAND_YUDING_TIMESET_SAVE, "'" + tiqian + "','" + yanchi + "'");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                return 2;
            }
            return -2;
        }
        /*预订功能结束*/

        public static int getObrotixServerList(ref List<LitJson.JsonData> tmp)
        {
            // Sends its command over the socket like its neighbours but reads the status with
            // appFunction.getstate_url, the reader the HTTP methods use. States "1" and "3" are
            // returned directly without parsing.
            string cmd = appFunction.getCmd(appFunction.COMMAND_GET_MHTSERVERLIST, "");
            SocketClient sc = new SocketClient();
            string response = sc.sendRequestAndGetResponse(cmd, sysInfo.serverip, sysInfo.serverport);
            string state = appFunction.getstate_url(response);
            if (0 >= state.Length)
            {
                return -1;
            }
            if (state.CompareTo("2") == 0)
            {
                // On state "2" the parse result decides the code: for example, 4 items give 2, 0
                // items give 3 (the same code as a "3" state), and a negative result gives -2.
                int nes = commonFunction.parseJson(ref tmp, response);
                if (0 < nes)
                {
                    return 2;
                }
                if (0 == nes)
                {
                    return 3;
                }
                return -2;
            }
            else if (state.CompareTo("1") == 0)
            {
                return 1;
            }
            else if (state.CompareTo("3") == 0)
            {
                return 3;
            }
            return -2;
        }

        public static void updateOrder(order od)
        {
        }

        static void updateOrder_thread(object obj)
        {
        }
    }
}
