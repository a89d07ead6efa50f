// Stand-in for the online platform that the server obtezo and the
// terminal evdarix call over HTTP. Not the real platform: it keeps only what the two programs send and read.
// This file: the HTTP listener, the endpoints (with their "type" numbers) and the admin calls used by tests.
//
// usage: mono platform.exe [port=8088] [key=ENCRYPT_KEY_PLACEHOLDER] [datafile=./platform_data.json] [test]
// It answers on any path by the request's last segment; "test" (passed only by the tests) allows the admin call setservice.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using LitJson;

namespace platform
{
    class Program
    {
        const string ROOT = "/";

        static int Main(string[] args)
        {
            int port = 8088;
            if (0 < args.Length && 0 < args[0].Length && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: platform.exe [port] [key] [datafile] [test]");
                return 2;
            }
            string key = 1 < args.Length && 0 < args[1].Length ? args[1] : "ENCRYPT_KEY_PLACEHOLDER";
            string file = 2 < args.Length && 0 < args[2].Length ? args[2] : "./platform_data.json";

            Platform pf = new Platform(new PlatformStore(file), key, 3 < args.Length && "test" == args[3]);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + ROOT);
            listener.Prefixes.Add("http://localhost:" + port + ROOT);
            listener.Start();
            Console.WriteLine("platform stand-in listening on http://127.0.0.1:" + port + ROOT + " data " + Path.GetFullPath(file));

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                int status = 200;
                string reply;
                try
                {
                    reply = pf.handle(ctx.Request, ref status);
                }
                catch (Exception e)
                {
                    status = 500;
                    reply = Platform.answer("-1", e.GetType().Name + ": " + e.Message);
                }
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + ctx.Request.HttpMethod + " " + pf.lastRequest + " -> " + status + " " + Platform.stateOf(reply));
                byte[] b = Encoding.UTF8.GetBytes(reply);
                try
                {
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.ContentLength64 = b.Length;
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    ctx.Response.Close();
                }
                catch (Exception e)
                {
                    Console.WriteLine("reply failed: " + e.Message);
                }
            }
        }
    }

    /// <summary>
    /// Every reply is JSON: {"state":"2","data":...} for success (the payload under "data", as
    /// commonFunction.parseJson reads it), {"state":"&lt;other&gt;","message":"..."} otherwise.
    /// "state" is always the first key: the callers take the first "state" in the text.
    /// </summary>
    class Platform
    {
        readonly PlatformStore st;
        readonly string key;
        readonly bool testing;
        bool dirty;
        public string lastRequest = string.Empty;

        // the paid services a shop can have: key, serviceId, name (sub_DianZiShangWu_ServerList, mhtservicestate;
        // the server checks serviceId 1 before the takings upload and 2 before the order upload)
        static readonly string[,] SERVICE_KINDS =
        {
            { "BusinessStastic", "1", "营业状态查询" },
            { "WeixinCRM", "2", "微信CRM客户关系管理" },
            { "WeixinActivity", "3", "微信活动营销" },
            { "MobileRestaurant", "4", "手机餐厅" },
            { "OpenPlatform", "5", "开放平台" },
        };

        // the paths the two programs build (appFunction.geturl / geturl_POST, obrotix_appFunction.geturl)
        static readonly HashSet<string> ENDPOINTS = new HashSet<string> { "systemInfo", "checkVersion", "checkMessage", "userInfo",
            "shopInfo", "shopRegInfo", "orderInfo", "foodTypeInfo", "foodInfo", "seatInfo", "tongbu", "yingye", "etickInfo" };

        public Platform(PlatformStore _st, string _key, bool _testing)
        {
            st = _st;
            key = _key;
            testing = _testing;
        }

        #region replies
        public static string answer(string state, string message)
        {
            JsonData r = PlatformStore.newObject();
            r["state"] = state;
            r["message"] = message;
            return r.ToJson();
        }

        static string ok(JsonData payload)
        {
            JsonData r = PlatformStore.newObject();
            r["state"] = "2";
            if (null != payload)
            {
                r["data"] = payload;
            }
            return r.ToJson();
        }

        static string okList(IEnumerable<JsonData> rows)
        {
            JsonData a = PlatformStore.newArray();
            foreach (JsonData row in rows)
            {
                a.Add(row);
            }
            return ok(a);
        }

        public static string stateOf(string reply)
        {
            try
            {
                return PlatformStore.s(JsonMapper.ToObject(reply), "state");
            }
            catch
            {
                return "?";
            }
        }
        #endregion

        public string handle(HttpListenerRequest req, ref int status)
        {
            string raw = req.RawUrl;
            int q = raw.IndexOf('?');
            string path = Uri.UnescapeDataString(0 <= q ? raw.Substring(0, q) : raw);
            string query = 0 <= q ? raw.Substring(q + 1) : string.Empty;
            string endpoint = path.TrimEnd('/');
            endpoint = endpoint.Substring(endpoint.LastIndexOf('/') + 1);
            lastRequest = endpoint;

            string reply;
            dirty = false;
            if ("admin" == endpoint)
            {
                NameValueCollection a = HttpUtility.ParseQueryString(query, Encoding.UTF8);
                lastRequest = "admin op=" + a["op"];
                reply = admin(a, ref status);
            }
            else if (!ENDPOINTS.Contains(endpoint))
            {
                status = 404;
                reply = answer("-1", "unknown path " + endpoint);
            }
            else
            {
                string body = query;
                if ("POST" == req.HttpMethod)
                {
                    using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8))
                    {
                        body = r.ReadToEnd();
                    }
                }
                string p = PlatformStore.getP(body);
                string plain;
                try
                {
                    plain = PlatformStore.decrypt(p, key);
                }
                catch
                {
                    status = 400;
                    return answer("-1", "no readable p");
                }
                Dictionary<string, string> prm = PlatformStore.parseParams(plain);
                string type = get(prm, "type");
                lastRequest = endpoint + " type=" + type;
                reply = dispatch(endpoint, type, prm, ref status);
            }
            if (dirty)
            {
                st.save();
            }
            return reply;
        }

        static string get(Dictionary<string, string> prm, string name)
        {
            string v;
            return prm.TryGetValue(name, out v) ? v : string.Empty;
        }

        string dispatch(string endpoint, string type, Dictionary<string, string> prm, ref int status)
        {
            switch (endpoint + ":" + type)
            {
                case "checkVersion:101": return checkVersion(prm);
                case "checkMessage:102": return answer("0", "activation code refused");   // the licence check never passes
                case "systemInfo:103": return heartbeat();
                case "userInfo:104": return login(prm);
                case "shopInfo:105": return shopsOfUser(prm);
                case "orderInfo:106": return orders(prm);
                case "orderInfo:107": return orderDetails(prm);
                case "orderInfo:108": return setOpstate(prm);
                case "seatInfo:109": return shopList(prm, PlatformStore.SEATS, "seatid", "shopid", "name", "shuoming", "checkdate");
                case "foodTypeInfo:110": return shopList(prm, PlatformStore.FOODTYPES, "sjcl_id", "name", "checkdate");
                case "foodInfo:111": return shopList(prm, PlatformStore.FOODS, "sjcp_id", "sjcp_name", "sjcl_name", "price_obrotix", "photo", "tastes", "volumes", "beizhu", "checkdate");
                case "tongbu:112": return syncSeats(prm);
                case "tongbu:113": return syncFoodtypes(prm);
                case "tongbu:114": return syncFoods(prm);
                case "yingye:115": return getShopOrder(prm);
                case "etickInfo:116": return coupons(prm);
                case "etickInfo:117": return useCoupons(prm);
                // the server's calls (obrotix_processor)
                case "shopRegInfo:1": return saveShopReg(prm);
                case "yingye:1": return saveTakings(prm);
                case "yingye:2": return saveShopOrder(prm);
                case "shopInfo:12": return createModifyShop(prm);
                case "shopInfo:13": return servicesOfShop(prm);
            }
            status = 404;
            return answer("-1", "unknown request " + endpoint + " type=" + type);
        }

        #region lookups
        JsonData shop(string shopid)
        {
            if (0 >= shopid.Length)
            {
                return null;
            }
            return st.find(PlatformStore.SHOPS, x => PlatformStore.s(x, "shopid") == shopid);
        }

        JsonData user(string user_ID)
        {
            return st.find(PlatformStore.USERS, x => PlatformStore.s(x, "user_ID") == user_ID);
        }

        JsonData userByName(string nichen)
        {
            return st.find(PlatformStore.USERS, x => PlatformStore.s(x, "nichen") == nichen);
        }

        static string fixDate(string d)
        {
            return (0 >= d.Trim().Length || "CHECKDATE" == d) ? PlatformStore.now() : d;
        }

        /// <summary>'1','3' or 2,3,4 as a set; null when empty (no filter).</summary>
        static HashSet<string> valueSet(string list)
        {
            if (0 >= list.Trim().Length)
            {
                return null;
            }
            return new HashSet<string>(PlatformStore.tokens(list));
        }
        #endregion

        #region system, version, login, shops
        string heartbeat()
        {
            JsonData d = PlatformStore.newObject();
            d["interval"] = PlatformStore.s(st.data, "interval");
            return ok(d);
        }

        /// <summary>Versions of the asked type newer than the asked one (none unless added by admin).</summary>
        string checkVersion(Dictionary<string, string> prm)
        {
            string vname = get(prm, "version_name");
            string vtype = get(prm, "version_type");
            List<JsonData> rows = new List<JsonData>();
            foreach (JsonData v in st.findAll(PlatformStore.VERSIONS, x => PlatformStore.s(x, "version_type") == vtype))
            {
                if (0 < compareVersion(PlatformStore.s(v, "version_name"), vname))
                {
                    // the column names the terminal reads (evdarix version.versiontype, versionname, versionurl, versiondate)
                    JsonData row = PlatformStore.newObject();
                    row["client_type"] = PlatformStore.s(v, "version_type");
                    row["mhtversion"] = PlatformStore.s(v, "version_name");
                    row["filepath"] = PlatformStore.s(v, "url");
                    row["checkdate"] = PlatformStore.s(v, "checkdate");
                    rows.Add(row);
                }
            }
            return okList(rows);
        }

        static int compareVersion(string a, string b)
        {
            // the programs' version names carry this prefix (sysInfo.VERSION)
            a = a.Replace("rensanex_obrotix_cy_", "");
            b = b.Replace("rensanex_obrotix_cy_", "");
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                string x = i < pa.Length ? pa[i] : "0";
                string y = i < pb.Length ? pb[i] : "0";
                int nx, ny;
                int c = (int.TryParse(x, out nx) && int.TryParse(y, out ny)) ? nx.CompareTo(ny) : string.CompareOrdinal(x, y);
                if (0 != c)
                {
                    return c;
                }
            }
            return 0;
        }

        /// <summary>type 104: nichen + password of an account created by admin adduser.</summary>
        string login(Dictionary<string, string> prm)
        {
            JsonData u = userByName(get(prm, "nichen"));
            if (null == u || PlatformStore.s(u, "password") != get(prm, "password"))
            {
                return answer("1", "wrong user name or password");
            }
            return ok(PlatformStore.copy(u, "user_ID", "nichen", "name"));
        }

        /// <summary>type 105: the shops of a user (shopid, name as bindmht reads them).</summary>
        string shopsOfUser(Dictionary<string, string> prm)
        {
            string uid = get(prm, "user_id");
            if (null == user(uid))
            {
                return answer("1", "no such user");
            }
            List<JsonData> rows = new List<JsonData>();
            foreach (JsonData s in st.findAll(PlatformStore.SHOPS, x => PlatformStore.s(x, "user_ID") == uid))
            {
                rows.Add(PlatformStore.copy(s, "shopid", "name", "addr", "tel"));
            }
            return okList(rows);
        }

        /// <summary>server type 1: the shop's registration text, kept by phone number.</summary>
        string saveShopReg(Dictionary<string, string> prm)
        {
            string tel = get(prm, "telnum");
            if (0 >= tel.Length)
            {
                return answer("1", "no telnum");
            }
            JsonData r = st.find(PlatformStore.REGS, x => PlatformStore.s(x, "telnum") == tel);
            if (null == r)
            {
                r = PlatformStore.newObject();
                r["telnum"] = tel;
                st.list(PlatformStore.REGS).Add(r);
            }
            r["values"] = get(prm, "values");
            r["updateTime"] = PlatformStore.now();
            dirty = true;
            return ok(null);
        }

        /// <summary>
        /// server type 12: an empty shopid creates a shop for the account whose name is the phone number
        /// (the account must exist), else the shop is modified. The reply carries what check_zhuche stores:
        /// user_ID, nichen, password (never given out here: empty), shopid.
        /// </summary>
        string createModifyShop(Dictionary<string, string> prm)
        {
            string shopid = get(prm, "shopid");
            JsonData s;
            JsonData u;
            if (0 >= shopid.Length)
            {
                u = userByName(get(prm, "tel"));
                if (null == u)
                {
                    return answer("1", "no account for this phone number");
                }
                s = PlatformStore.newObject();
                s["shopid"] = st.newId();
                s["user_ID"] = PlatformStore.s(u, "user_ID");
                s["createTime"] = PlatformStore.now();
                st.list(PlatformStore.SHOPS).Add(s);
            }
            else
            {
                s = shop(shopid);
                if (null == s)
                {
                    return answer("1", "no such shop");
                }
                u = user(PlatformStore.s(s, "user_ID"));
            }
            s["name"] = get(prm, "name");
            s["addr"] = get(prm, "addr");
            s["tel"] = get(prm, "tel");
            dirty = true;

            JsonData d = PlatformStore.newObject();
            d["user_ID"] = PlatformStore.s(u, "user_ID");
            d["nichen"] = PlatformStore.s(u, "nichen");
            d["password"] = string.Empty;
            d["shopid"] = PlatformStore.s(s, "shopid");
            d["name"] = PlatformStore.s(s, "name");
            return ok(d);
        }

        /// <summary>server type 13: the shop's services; an empty list while nothing is bought.</summary>
        string servicesOfShop(Dictionary<string, string> prm)
        {
            string shopid = get(prm, "shopid");
            if (null == shop(shopid))
            {
                return answer("1", "no such shop");
            }
            List<JsonData> rows = new List<JsonData>();
            foreach (JsonData sv in st.findAll(PlatformStore.SERVICES, x => PlatformStore.s(x, "shopid") == shopid))
            {
                rows.Add(PlatformStore.copy(sv, "serviceId", "service", "serviceName", "versionId", "versionName", "expiryTime", "createTime", "updateTime"));
            }
            return okList(rows);
        }
        #endregion

        #region tables, dish categories, dishes
        string shopList(Dictionary<string, string> prm, string list, params string[] keys)
        {
            string shopid = get(prm, "shopid");
            if (null == shop(shopid))
            {
                return answer("1", "no such shop");
            }
            List<JsonData> rows = new List<JsonData>();
            foreach (JsonData x in st.findAll(list, y => PlatformStore.s(y, "shopid") == shopid))
            {
                rows.Add(PlatformStore.copy(x, keys));
            }
            return okList(rows);
        }

        /// <summary>
        /// The sent rows (valueslst, rows ended by "&lt;#&gt;") become the shop's list; a row whose name
        /// was there keeps its id.
        /// </summary>
        string sync(Dictionary<string, string> prm, string list, string idKey, string nameKey, int minFields, Action<JsonData, List<string>> fill)
        {
            string shopid = get(prm, "shopid");
            if (null == shop(shopid))
            {
                return answer("1", "no such shop");
            }
            List<JsonData> rows = new List<JsonData>();
            foreach (string line in get(prm, "valueslst").Split(new string[] { "<#>" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (0 >= line.Trim().Length)
                {
                    continue;
                }
                List<string> f = PlatformStore.tokens(line);
                if (f.Count < minFields)
                {
                    return answer("1", "bad row: " + line);
                }
                JsonData row = PlatformStore.newObject();
                row["shopid"] = shopid;
                fill(row, f);
                rows.Add(row);
            }
            JsonData kept = PlatformStore.newArray();
            JsonData old = st.list(list);
            for (int i = 0; i < old.Count; i++)
            {
                if (PlatformStore.s(old[i], "shopid") != shopid)
                {
                    kept.Add(old[i]);
                }
            }
            foreach (JsonData row in rows)
            {
                string name = PlatformStore.s(row, nameKey);
                JsonData before = st.find(list, x => PlatformStore.s(x, "shopid") == shopid && PlatformStore.s(x, nameKey) == name);
                JsonData ordered = PlatformStore.newObject();
                ordered[idKey] = null == before ? st.newId() : PlatformStore.s(before, idKey);
                foreach (string k in ((System.Collections.IDictionary)row).Keys)
                {
                    ordered[k] = row[k];
                }
                kept.Add(ordered);
            }
            st.setList(list, kept);
            dirty = true;
            return ok(null);
        }

        // desktop.getValuesToOBROTIX: 'seatName','seatNote','checkdate'
        string syncSeats(Dictionary<string, string> prm)
        {
            return sync(prm, PlatformStore.SEATS, "seatid", "name", 3, (row, f) =>
            {
                row["name"] = f[0];
                row["shuoming"] = f[1];
                row["checkdate"] = fixDate(f[2]);
            });
        }

        // foodtype.getValuesToOBROTIX: 'sjclName','checkdate'
        string syncFoodtypes(Dictionary<string, string> prm)
        {
            return sync(prm, PlatformStore.FOODTYPES, "sjcl_id", "name", 2, (row, f) =>
            {
                row["name"] = f[0];
                row["checkdate"] = fixDate(f[1]);
            });
        }

        // food.getValuesToOBROTIX: 'category','name','','price','price','note','checkdate','tastes','portions'
        string syncFoods(Dictionary<string, string> prm)
        {
            return sync(prm, PlatformStore.FOODS, "sjcp_id", "sjcp_name", 9, (row, f) =>
            {
                row["sjcp_name"] = f[1];
                row["sjcl_name"] = f[0];
                row["price_obrotix"] = f[3];
                row["photo"] = f[2];
                row["tastes"] = f[7];
                row["volumes"] = f[8];
                row["beizhu"] = f[5];
                row["checkdate"] = fixDate(f[6]);
            });
        }
        #endregion

        #region online orders
        static readonly string[] ORDER_COLUMNS = { "id", "user_id", "username", "nichen", "telnum", "danhao", "seatid", "seatname", "foodTotal",
            "totalMoney", "totalMoney_needpay", "totalMoney_paid", "totalMoney_obrotix", "sourcetype", "opState", "danState", "danType", "checkdate" };

        /// <summary>type 106: a page of the shop's orders, newest first, each row with totalCount.</summary>
        string orders(Dictionary<string, string> prm)
        {
            string shopid = get(prm, "shopid");
            if (null == shop(shopid))
            {
                return answer("1", "no such shop");
            }
            HashSet<string> opstate = valueSet(get(prm, "opstate"));
            HashSet<string> sourcetype = valueSet(get(prm, "sourcetype"));
            HashSet<string> danstate = valueSet(get(prm, "danstate"));
            string begin = get(prm, "begindate");
            string end = get(prm, "enddate");
            List<JsonData> hit = st.findAll(PlatformStore.ORDERS, o =>
                PlatformStore.s(o, "shopid") == shopid
                && (null == opstate || opstate.Contains(PlatformStore.s(o, "opState")))
                && (null == sourcetype || sourcetype.Contains(PlatformStore.s(o, "sourcetype")))
                && (null == danstate || danstate.Contains(PlatformStore.s(o, "danState")))
                && (0 >= begin.Length || 0 <= string.CompareOrdinal(PlatformStore.s(o, "checkdate"), begin))
                && (0 >= end.Length || 0 >= string.CompareOrdinal(PlatformStore.s(o, "checkdate"), end)));
            hit.Sort((a, b) =>
            {
                int c = string.CompareOrdinal(PlatformStore.s(b, "checkdate"), PlatformStore.s(a, "checkdate"));
                return 0 != c ? c : int.Parse(PlatformStore.s(b, "id")).CompareTo(int.Parse(PlatformStore.s(a, "id")));
            });
            int page, size;
            if (!int.TryParse(get(prm, "pageid"), out page) || 1 > page) page = 1;
            if (!int.TryParse(get(prm, "pagesize"), out size) || 1 > size) size = hit.Count;
            List<JsonData> rows = new List<JsonData>();
            for (int i = (page - 1) * size; i < hit.Count && i < page * size; i++)
            {
                JsonData row = PlatformStore.copy(hit[i], ORDER_COLUMNS);
                row["totalCount"] = hit.Count.ToString();
                rows.Add(row);
            }
            return okList(rows);
        }

        JsonData order(string danhao)
        {
            return 0 >= danhao.Length ? null : st.find(PlatformStore.ORDERS, o => PlatformStore.s(o, "danhao") == danhao);
        }

        /// <summary>type 107: the order's dishes whose delflag is the asked one (1 in the order, 2 withdrawn).</summary>
        string orderDetails(Dictionary<string, string> prm)
        {
            JsonData o = order(get(prm, "danhao"));
            if (null == o)
            {
                return answer("1", "no such order");
            }
            string delflag = get(prm, "delflag");
            List<JsonData> rows = new List<JsonData>();
            JsonData items = o["items"];
            for (int i = 0; i < items.Count; i++)
            {
                if (0 < delflag.Length && PlatformStore.s(items[i], "delflag") != delflag)
                {
                    continue;
                }
                JsonData row = PlatformStore.copy(items[i], "name", "count", "price_obrotix", "foodNote", "flag", "delflag");
                row["danhao"] = PlatformStore.s(o, "danhao");
                row["nichen"] = PlatformStore.s(o, "nichen");
                rows.Add(row);
            }
            return okList(rows);
        }

        /// <summary>type 108: the terminal marks an order handled (2) or a problem (4).</summary>
        string setOpstate(Dictionary<string, string> prm)
        {
            JsonData o = order(get(prm, "danhao"));
            string opstate = get(prm, "opstate");
            if (null == o || 0 >= opstate.Length)
            {
                return answer("1", "no such order");
            }
            o["opState"] = opstate;
            o["updateTime"] = PlatformStore.now();
            dirty = true;
            return ok(null);
        }
        #endregion

        #region takings, shop orders (points / WeChat discount), coupons
        /// <summary>server yingye type 1: the day's takings, one record per shop and day (the last one sent).</summary>
        string saveTakings(Dictionary<string, string> prm)
        {
            string shopid = get(prm, "shopid");
            if (null == shop(shopid))
            {
                return answer("1", "no such shop");
            }
            string day = DateTime.Now.ToString("yyyy-MM-dd");
            JsonData t = st.find(PlatformStore.TAKINGS, x => PlatformStore.s(x, "shopid") == shopid && PlatformStore.s(x, "day") == day);
            if (null == t)
            {
                t = PlatformStore.newObject();
                t["shopid"] = shopid;
                t["day"] = day;
                st.list(PlatformStore.TAKINGS).Add(t);
            }
            string values = get(prm, "values");
            t["values"] = values;
            // appCommonFunction.wx_yingyeshuju: shopid,'shopname','totalmoney','zhuoshu','customernum','renjun','totalmoney_yesterday','avg_day'
            string[] names = { "shopid_sent", "shopname", "totalmoney", "zhuoshu", "customernum", "renjun", "totalmoney_yesterday", "avg_day" };
            List<string> f = PlatformStore.tokens(values);
            for (int i = 0; i < names.Length && i < f.Count; i++)
            {
                t[names[i]] = f[i];
            }
            t["updateTime"] = PlatformStore.now();
            dirty = true;
            return ok(null);
        }

        /// <summary>server yingye type 2: an order with its points code; a WeChat member may claim it later.</summary>
        string saveShopOrder(Dictionary<string, string> prm)
        {
            string shopid = get(prm, "shopid");
            string danhao = get(prm, "danhao");
            if (null == shop(shopid) || 0 >= danhao.Length)
            {
                return answer("1", "no such shop");
            }
            JsonData so = shopOrder(shopid, danhao, true);
            so["seatlst"] = get(prm, "seatlst");
            so["jifenma"] = get(prm, "jifenma");
            so["totalmoney"] = get(prm, "totalmoney");
            so["danstate"] = get(prm, "danstate");
            so["updateTime"] = PlatformStore.now();
            dirty = true;
            return ok(null);
        }

        JsonData shopOrder(string shopid, string danhao, bool create)
        {
            JsonData so = st.find(PlatformStore.SHOPORDERS, x => PlatformStore.s(x, "shopid") == shopid && PlatformStore.s(x, "danhao") == danhao);
            if (null == so && create)
            {
                so = PlatformStore.newObject();
                so["shopid"] = shopid;
                so["danhao"] = danhao;
                so["seatlst"] = "";
                so["jifenma"] = "";
                so["totalmoney"] = "";
                so["danstate"] = "";
                so["state"] = "0";   // 1 once a member claimed it
                so["userid"] = "";
                so["zhekou"] = "";
                st.list(PlatformStore.SHOPORDERS).Add(so);
            }
            return so;
        }

        /// <summary>
        /// type 115: the WeChat member's claim on the order (state 1, userid, zhekou); refused while no
        /// member has claimed it.
        /// </summary>
        string getShopOrder(Dictionary<string, string> prm)
        {
            JsonData so = shopOrder(get(prm, "shopid"), get(prm, "danhao"), false);
            if (null == so)
            {
                return answer("1", "no such order");
            }
            if ("1" != PlatformStore.s(so, "state"))
            {
                return answer("3", "no member claimed this order");
            }
            return ok(PlatformStore.copy(so, "state", "danhao", "seatlst", "jifenma", "totalmoney", "danstate", "userid", "zhekou"));
        }

        /// <summary>type 116: the member's unused coupons for the shop.</summary>
        string coupons(Dictionary<string, string> prm)
        {
            string shopid = get(prm, "shopid");
            string uid = get(prm, "user_id");
            if (null == shop(shopid))
            {
                return answer("1", "no such shop");
            }
            List<JsonData> rows = new List<JsonData>();
            foreach (JsonData c in st.findAll(PlatformStore.COUPONS, x => PlatformStore.s(x, "shopid") == shopid && PlatformStore.s(x, "user_id") == uid && "0" == PlatformStore.s(x, "state")))
            {
                // the terminal reads the id as mhtweixingcoupon.couponid
                JsonData row = PlatformStore.copy(c, "user_id", "promotion_name", "discount");
                row["couponid"] = PlatformStore.s(c, "id");
                rows.Add(row);
            }
            return okList(rows);
        }

        /// <summary>type 117: marks the listed coupons (ids) used for the order; all or none.</summary>
        string useCoupons(Dictionary<string, string> prm)
        {
            string shopid = get(prm, "shopid");
            string danhao = get(prm, "danhao");
            List<JsonData> used = new List<JsonData>();
            foreach (string id in PlatformStore.tokens(get(prm, "eticklist").Replace(';', ',').Replace('|', ',')))
            {
                if (0 >= id.Length)
                {
                    continue;
                }
                JsonData c = st.find(PlatformStore.COUPONS, x => PlatformStore.s(x, "id") == id && PlatformStore.s(x, "shopid") == shopid);
                if (null == c || "0" != PlatformStore.s(c, "state"))
                {
                    return answer("1", "coupon " + id + " unknown or used");
                }
                used.Add(c);
            }
            if (0 >= used.Count || 0 >= danhao.Length)
            {
                return answer("1", "no coupon or no order");
            }
            foreach (JsonData c in used)
            {
                c["state"] = "1";
                c["danhao"] = danhao;
            }
            dirty = true;
            return ok(null);
        }
        #endregion

        #region admin (plain GET, only for tests)
        string admin(NameValueCollection a, ref int status)
        {
            string op = a["op"] ?? string.Empty;
            switch (op)
            {
                case "adduser": return adminAddUser(a);
                case "addshop": return adminAddShop(a);
                case "setservice": return testing ? adminSetService(a) : answer("1", "setservice: only for the tests' stand-in");
                case "addorder": return adminAddOrder(a);
                case "claimorder": return adminClaimOrder(a);
                case "addcoupon": return adminAddCoupon(a);
                case "addversion": return adminAddVersion(a);
                case "setinterval": return adminSetInterval(a);
                case "dump": return ok(st.data);
            }
            status = 404;
            return answer("-1", "unknown op " + op);
        }

        static string arg(NameValueCollection a, string name)
        {
            return (a[name] ?? string.Empty).Trim();
        }

        string adminAddUser(NameValueCollection a)
        {
            string name = arg(a, "name");
            string pswd = a["password"] ?? string.Empty;
            if (0 >= name.Length || 0 >= pswd.Length)
            {
                return answer("1", "name and password needed");
            }
            if (null != userByName(name))
            {
                return answer("1", "user exists");
            }
            JsonData u = PlatformStore.newObject();
            u["user_ID"] = st.newId();
            u["nichen"] = name;
            u["name"] = name;
            u["password"] = pswd;
            st.list(PlatformStore.USERS).Add(u);
            dirty = true;
            return ok(PlatformStore.copy(u, "user_ID", "nichen", "name"));
        }

        /// <summary>user_id or user (name), shopname, addr, tel</summary>
        string adminAddShop(NameValueCollection a)
        {
            JsonData u = 0 < arg(a, "user_id").Length ? user(arg(a, "user_id")) : userByName(arg(a, "user"));
            string name = arg(a, "shopname");
            if (null == u || 0 >= name.Length)
            {
                return answer("1", "existing user and shopname needed");
            }
            JsonData s = PlatformStore.newObject();
            s["shopid"] = st.newId();
            s["user_ID"] = PlatformStore.s(u, "user_ID");
            s["createTime"] = PlatformStore.now();
            s["name"] = name;
            s["addr"] = arg(a, "addr");
            s["tel"] = arg(a, "tel");
            st.list(PlatformStore.SHOPS).Add(s);
            dirty = true;
            return ok(PlatformStore.copy(s, "shopid", "name", "user_ID"));
        }

        /// <summary>shopid, service (BusinessStastic|WeixinCRM|WeixinActivity|MobileRestaurant|OpenPlatform), expiry, version</summary>
        string adminSetService(NameValueCollection a)
        {
            string shopid = arg(a, "shopid");
            string service = arg(a, "service");
            int k = -1;
            for (int i = 0; i < SERVICE_KINDS.GetLength(0); i++)
            {
                if (SERVICE_KINDS[i, 0] == service) k = i;
            }
            DateTime expiry;
            if (null == shop(shopid) || 0 > k)
            {
                return answer("1", "existing shopid and a known service needed");
            }
            if (!DateTime.TryParse(arg(a, "expiry"), CultureInfo.InvariantCulture, DateTimeStyles.None, out expiry))
            {
                return answer("1", "expiry needed (yyyy-MM-dd HH:mm:ss)");
            }
            JsonData sv = st.find(PlatformStore.SERVICES, x => PlatformStore.s(x, "shopid") == shopid && PlatformStore.s(x, "service") == service);
            if (null == sv)
            {
                sv = PlatformStore.newObject();
                sv["shopid"] = shopid;
                sv["serviceId"] = SERVICE_KINDS[k, 1];
                sv["service"] = service;
                sv["serviceName"] = SERVICE_KINDS[k, 2];
                sv["createTime"] = PlatformStore.now();
                st.list(PlatformStore.SERVICES).Add(sv);
            }
            string version = arg(a, "version");
            sv["versionId"] = "1";
            sv["versionName"] = 0 < version.Length ? version : "default";
            sv["expiryTime"] = expiry.ToString(PlatformStore.TIME_FORMAT);
            sv["updateTime"] = PlatformStore.now();
            dirty = true;
            return ok(PlatformStore.copy(sv, "serviceId", "service", "serviceName", "versionName", "expiryTime", "createTime", "updateTime"));
        }

        /// <summary>
        /// shopid, and optional danhao, seatname, seatid, nichen, username, telnum, user_id, sourcetype (2),
        /// opState (1 = new), danState (1), danType, checkdate (now),
        /// items = JSON list of {name, count, price_obrotix, foodNote, flag, delflag (1)}.
        /// </summary>
        string adminAddOrder(NameValueCollection a)
        {
            string shopid = arg(a, "shopid");
            if (null == shop(shopid))
            {
                return answer("1", "existing shopid needed");
            }
            string id = st.newId();
            string danhao = arg(a, "danhao");
            if (0 >= danhao.Length)
            {
                danhao = "W" + DateTime.Now.ToString("yyyyMMddHHmmss") + id;
            }
            if (null != order(danhao))
            {
                return answer("1", "order exists");
            }
            JsonData items = PlatformStore.newArray();
            decimal total = 0, count = 0;
            string itemsText = a["items"] ?? string.Empty;
            if (0 < itemsText.Trim().Length)
            {
                JsonData given;
                try
                {
                    given = JsonMapper.ToObject(itemsText);
                }
                catch (Exception e)
                {
                    return answer("1", "items is not JSON: " + e.Message);
                }
                for (int i = 0; given.IsArray && i < given.Count; i++)
                {
                    JsonData it = PlatformStore.copy(given[i], "name", "count", "price_obrotix", "foodNote", "flag", "delflag");
                    if (0 >= PlatformStore.s(it, "count").Length) it["count"] = "1";
                    if (0 >= PlatformStore.s(it, "price_obrotix").Length) it["price_obrotix"] = PlatformStore.s(given[i], "price");
                    if (0 >= PlatformStore.s(it, "delflag").Length) it["delflag"] = "1";
                    decimal c, p;
                    if (decimal.TryParse(PlatformStore.s(it, "count"), NumberStyles.Number, CultureInfo.InvariantCulture, out c)
                        && decimal.TryParse(PlatformStore.s(it, "price_obrotix"), NumberStyles.Number, CultureInfo.InvariantCulture, out p)
                        && "1" == PlatformStore.s(it, "delflag"))
                    {
                        total += c * p;
                        count += c;
                    }
                    items.Add(it);
                }
            }
            JsonData o = PlatformStore.newObject();
            o["id"] = id;
            o["shopid"] = shopid;
            o["danhao"] = danhao;
            o["user_id"] = arg(a, "user_id");
            o["username"] = arg(a, "username");
            o["nichen"] = arg(a, "nichen");
            o["telnum"] = arg(a, "telnum");
            o["seatid"] = arg(a, "seatid");
            o["seatname"] = arg(a, "seatname");
            o["foodTotal"] = count.ToString(CultureInfo.InvariantCulture);
            string money = 0 < arg(a, "totalmoney").Length ? arg(a, "totalmoney") : total.ToString("0.00", CultureInfo.InvariantCulture);
            o["totalMoney"] = money;
            o["totalMoney_needpay"] = money;
            o["totalMoney_paid"] = 0 < arg(a, "paid").Length ? arg(a, "paid") : "0.00";
            o["totalMoney_obrotix"] = money;
            o["sourcetype"] = 0 < arg(a, "sourcetype").Length ? arg(a, "sourcetype") : "2";
            o["opState"] = 0 < arg(a, "opState").Length ? arg(a, "opState") : "1";
            o["danState"] = 0 < arg(a, "danState").Length ? arg(a, "danState") : "1";
            o["danType"] = arg(a, "danType");
            o["checkdate"] = 0 < arg(a, "checkdate").Length ? arg(a, "checkdate") : PlatformStore.now();
            o["items"] = items;
            st.list(PlatformStore.ORDERS).Add(o);
            dirty = true;
            return ok(PlatformStore.copy(o, "id", "danhao", "totalMoney_obrotix", "checkdate"));
        }

        /// <summary>shopid, danhao, userid, zhekou: a WeChat member claims the shop order (created if not sent yet).</summary>
        string adminClaimOrder(NameValueCollection a)
        {
            string shopid = arg(a, "shopid");
            string danhao = arg(a, "danhao");
            if (null == shop(shopid) || 0 >= danhao.Length || 0 >= arg(a, "userid").Length)
            {
                return answer("1", "existing shopid, danhao and userid needed");
            }
            JsonData so = shopOrder(shopid, danhao, true);
            so["state"] = "1";
            so["userid"] = arg(a, "userid");
            so["zhekou"] = 0 < arg(a, "zhekou").Length ? arg(a, "zhekou") : "10";
            so["updateTime"] = PlatformStore.now();
            dirty = true;
            return ok(PlatformStore.copy(so, "shopid", "danhao", "state", "userid", "zhekou"));
        }

        /// <summary>shopid, user_id, promotion_name, discount</summary>
        string adminAddCoupon(NameValueCollection a)
        {
            string shopid = arg(a, "shopid");
            if (null == shop(shopid) || 0 >= arg(a, "user_id").Length)
            {
                return answer("1", "existing shopid and user_id needed");
            }
            JsonData c = PlatformStore.newObject();
            c["id"] = st.newId();
            c["shopid"] = shopid;
            c["user_id"] = arg(a, "user_id");
            c["promotion_name"] = arg(a, "promotion_name");
            c["discount"] = 0 < arg(a, "discount").Length ? arg(a, "discount") : "0";
            c["state"] = "0";
            c["danhao"] = "";
            st.list(PlatformStore.COUPONS).Add(c);
            dirty = true;
            return ok(PlatformStore.copy(c, "id", "user_id", "promotion_name", "discount"));
        }

        /// <summary>version_type, version_name, url</summary>
        string adminAddVersion(NameValueCollection a)
        {
            if (0 >= arg(a, "version_type").Length || 0 >= arg(a, "version_name").Length)
            {
                return answer("1", "version_type and version_name needed");
            }
            JsonData v = PlatformStore.newObject();
            v["version_type"] = arg(a, "version_type");
            v["version_name"] = arg(a, "version_name");
            v["url"] = arg(a, "url");
            v["checkdate"] = PlatformStore.now();
            st.list(PlatformStore.VERSIONS).Add(v);
            dirty = true;
            return ok(PlatformStore.copy(v, "version_type", "version_name", "url"));
        }

        /// <summary>seconds: the order poll interval answered by systemInfo</summary>
        string adminSetInterval(NameValueCollection a)
        {
            int n;
            if (!int.TryParse(arg(a, "seconds"), out n) || 0 >= n)
            {
                return answer("1", "seconds needed");
            }
            st.data["interval"] = n.ToString();
            dirty = true;
            return heartbeat();
        }
        #endregion
    }
}
