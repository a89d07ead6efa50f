/*
 * Sends shop registration, business data, redemption orders, shop create or modify requests and
 * server-list requests to the remote server, and reports each outcome as an int. Each method
 * builds a plain key=value query, lets obrotix_appFunction.geturl encrypt it and pick the
 * endpoint, sends it with HttpClient using obrotix_sysInfo.http_encoding, and reads the reply's
 * state with getstate. A state of exactly "2" returns 2. An empty or different state logs the raw
 * reply and returns -1. The server path set by initServerIpAndPath must be in place before any
 * call.
 */
using System;
using LitJson;
using System.Security.Cryptography;

namespace CommonClass
{
    class obrotix_processor
    {
        public static int obrotix_saveShopRegInfo(string telnum, string values)
        {
            string url = obrotix_appFunction.geturl(obrotix_url_request_type.OBROTIX_EXCUTE_SAVE_SHOPREGINFO, "type=1" + "&telnum=" + telnum + "&values=" + values);

            //请求数据
            string resp = HttpClient.sendRequestAndGetResponse(url, obrotix_sysInfo.http_encoding);
            // getstate returns an empty string when the reply has no readable state, and the first
            // check below turns that into -1.
            string resp_state = obrotix_appFunction.getstate(resp);

            //解析数据
            if (0 >= resp_state.Length)
            {
                commonFunction.runLog("save shop reginfo to OBROTIX err: " + resp);
                return -1;
            }

            // Only the exact state "2" counts as success, so "1" or "20" both return -1.
            if (resp_state.CompareTo("2") != 0)
            {
                commonFunction.runLog("save shop reginfo to OBROTIX err: " + resp);
                return -1;
            }
            else
            {
                commonFunction.runLog("save shop reginfo to OBROTIX success!");
                return 2;
            }
        }

        /// <summary>
        /// Same contract as obrotix_saveShopRegInfo: 2 on success, -1 otherwise, and the raw reply is
        /// logged on failure.
        /// </summary>
        public static int obrotix_saveShopYingYeShuJu(string obrotix_shopid, string values)
        {
            // The query uses type=1, as obrotix_saveShopRegInfo does, but
            // EXCUTE_WEIXING_SAVE_YINGYESHUJU routes it to the yingye endpoint instead.
            string url = obrotix_appFunction.geturl(obrotix_url_request_type.EXCUTE_WEIXING_SAVE_YINGYESHUJU, "type=1&shopid=" + obrotix_shopid + "&values=" + values);

            //请求数据
            string resp = HttpClient.sendRequestAndGetResponse(url, obrotix_sysInfo.http_encoding);
            string resp_state = obrotix_appFunction.getstate(resp);

            //解析数据
            if (0 >= resp_state.Length)
            {
                commonFunction.runLog("save shop yingyeshuju to OBROTIX err: " + resp);
                return -1;
            }

            if (resp_state.CompareTo("2") != 0)
            {
                commonFunction.runLog("save shop yingyeshuju to OBROTIX err: " + resp);
                return -1;
            }
            else
            {
                commonFunction.runLog("save shop yingyeshuju to OBROTIX success!");
                return 2;
            }
        }

        //保存门店积分兑换订单
        public static int obrotix_saveShopOrder(string obrotix_shopid,
            string danhao, string seatlst, string jifenma,
            string totalmoney, string danstate)
        {
            // This goes to the same yingye endpoint as the business data but with type=2. All six
            // order fields are sent as plain strings, so totalmoney arrives already formatted by
            // the caller.
            string url = obrotix_appFunction.geturl(obrotix_url_request_type.EXCUTE_WEIXING_SAVE_JIFENZHEKOU, "type=2&shopid="
                + obrotix_shopid + "&danhao=" + danhao + "&seatlst=" + seatlst + "&jifenma=" + jifenma + "&totalmoney=" + totalmoney + "&danstate=" + danstate);

            commonFunction.runLog("save shop order to OBROTIX start..");

            //请求数据
            string resp = HttpClient.sendRequestAndGetResponse(url, obrotix_sysInfo.http_encoding);
            // Unlike the other calls, this one logs the raw reply and its state before any check,
            // so they are logged on success too.
            commonFunction.runLog("save shop order to OBROTIX recevice:" + resp);

            string resp_state = obrotix_appFunction.getstate(resp);
            commonFunction.runLog("save shop order to OBROTIX recevice state:" + resp_state);

            //解析数据
            if (0 >= resp_state.Length)
            {
                commonFunction.runLog("save shop order to OBROTIX err: " + resp);
                return -1;
            }

            if (resp_state.CompareTo("2") != 0)
            {
                commonFunction.runLog("save shop order to OBROTIX err: " + resp);
                return -1;
            }
            else
            {
                commonFunction.runLog("save shop order to OBROTIX success!");
                return 2;
            }
        }
        /// <summary>
        /// 创建门店
        /// </summary>
        /// <param name="obrotix_shopid"></param>
        /// <param name="name"></param>
        /// <param name="addr"></param>
        /// <param name="tel"></param>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public static int obrotix_create_modify_shop(string obrotix_shopid,string name,string addr, string tel,ref JsonData tmp)
        {
            // Sends type=12 to the shopInfo endpoint, with the shop's name, address and phone in
            // the same query.
            string url = obrotix_appFunction.geturl(obrotix_url_request_type.OBROTIX_EXCUTE_CREATE_MODIFY_SHOP, "type=12&shopid=" + obrotix_shopid +
                "&name=" + name + "&addr=" + addr + "&tel=" + tel );

            //请求数据
            string resp = HttpClient.sendRequestAndGetResponse(url, obrotix_sysInfo.http_encoding);
            string resp_state = obrotix_appFunction.getstate(resp);

            //返回数据
            if (0 >= resp_state.Length)
            {
                commonFunction.runLog("obrotix_create_modify_shop err: " + resp);
                return -1;
            }

            if (resp_state.CompareTo("2") != 0)
            {
                commonFunction.runLog("obrotix_create_modify_shop err: " + resp);
                return -1;
            }
            else
            {
                // The whole reply is parsed into tmp only after the state is "2". A reply with
                // state "2" that parseJson rejects returns -3, so callers can tell a bad body
                // apart from a refused request.
                if (commonFunction.parseJson(ref tmp, resp))
                {
                    return 2;
                }

                return -3;
            }
        }
        /// <summary>
        ///根据门店序号获取服务器列表
        /// </summary>
        /// <param name="obrotix_shopid"></param>
        /// <param name="resultdate"></param>
        /// <returns></returns>
        public static int obrotix_get_server_by_shopid(string obrotix_shopid,ref string resultdate)
        {
            // Sends type=13 to the same shopInfo endpoint that shop creation uses.
            string url = obrotix_appFunction.geturl(obrotix_url_request_type.OBROTIX_EXCUTE_GET_SERVER_BY_SHOPID, "type=13&shopid=" + obrotix_shopid);

            //请求数据
            string resp = HttpClient.sendRequestAndGetResponse(url, obrotix_sysInfo.http_encoding);
            string resp_state = obrotix_appFunction.getstate(resp);

            //返回数据
            if (0 >= resp_state.Length)
            {
                commonFunction.runLog("obrotix_create_modify_shop err: " + resp);
                return -1;
            }

            if (resp_state.CompareTo("2") != 0)
            {
                commonFunction.runLog("obrotix_create_modify_shop err: " + resp);
                return -1;
            }
            else
            {
                // The raw reply text is handed back, not a parsed object. On every failure path
                // resultdate keeps its incoming value.
                resultdate = resp;
                return 2;                
            }
        }
    }
}
