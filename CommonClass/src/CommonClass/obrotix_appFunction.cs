/*
 * Works out which server address answers and builds the base URL from it, then turns request
 * parameters into encrypted request URLs and reads the state field out of replies.
 * initServerIpAndPath must run first, because it sets obrotix_sysInfo.SERVERTIP and SERVERPATH,
 * and geturl reads SERVERPATH on every call. Callers send geturl's URL with the HTTP client and
 * pass the reply text to getstate, whose value decides success.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Management;

using System.Security.Cryptography;

using Microsoft.Win32;
using System.Data.SqlTypes;

using LitJson;

namespace CommonClass
{
    class obrotix_appFunction
    {
        //初始化mht_sysinfo的地址和端口
        public static bool initServerIpAndPath()
        {
            //先获取ip地址
            if (!initServerIp())
            {
                return false;
            }

            //生成访问路径
            obrotix_sysInfo.SERVERPATH = "http://" + obrotix_sysInfo.SERVERTIP + ":" + obrotix_sysInfo.SERVERPORT.ToString() + "/mianhuatang_phone/";

            return true;
        }
        
        //获取可用的ip地址
        private static bool initServerIp()
        {
            // 先ping域名
            String validIP =  String.Empty;
            // Host names are tried in array order and the first one pingIP accepts wins. The
            // address pingIP writes into validIP then replaces SERVERTIP.
            for (int i = 0; i < obrotix_sysInfo.SERVERADDR.Length; i++)
            {
                if (commonFunction.pingIP(obrotix_sysInfo.SERVERADDR[i], ref validIP))
                {
                    obrotix_sysInfo.SERVERTIP = validIP;
                    return true;
                }
            }

            // 若域名方式不行，ping ip
            if (!commonFunction.pingIP(obrotix_sysInfo.SERVERTIP, ref validIP))
            {
                return  false;
            }

            return true;
        }     

        /// <summary>
        /// 获取当前返回数据的状态
        /// </summary>
        /// <param name="resp"></param>
        /// <returns></returns>
        public static string getstate(string resp)
        {
            string strret = string.Empty;
            // Takes the text between the first pair of quotes after the key "state". For example,
            // {"state":"2","n":1} is cut to :"2","n":1}, then to 2","n":1}, then to 2. A cut that
            // runs out of range, such as one with no closing quote, or a null resp throws here and
            // yields an empty string, which callers treat as failure.
            try
            {
                strret = resp.Substring(resp.IndexOf("\"state\"") + "\"state\"".Length);
                strret = strret.Substring(strret.IndexOf("\"") + 1);
                strret = strret.Substring(0, strret.IndexOf("\""));
            }
            catch (Exception e)
            {
                return string.Empty;
            }

            return strret;
        }

        /// <summary>
        /// 获取请求URL
        /// </summary>
        /// <param name="request_type"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string geturl(long request_type, string param)
        {
            // The whole query string is encrypted as one piece and appended after the endpoint's
            // question mark. Several request types map to the same endpoint, and only their
            // encrypted parameters differ.
            string strret = commonFunction.encrypt(param, obrotix_sysInfo.encrypt_key);
            switch (request_type)
            {
                case obrotix_url_request_type.OBROTIX_EXCUTE_SYSTEM:
                    strret = obrotix_sysInfo.SERVERPATH + "systemInfo?" + strret;
                    break;
                case obrotix_url_request_type.OBROTIX_EXCUTE_SAVE_SHOPREGINFO:
                    strret = obrotix_sysInfo.SERVERPATH + "shopRegInfo?" + strret;
                    break;
                case obrotix_url_request_type.EXCUTE_WEIXING_SAVE_YINGYESHUJU:
                case obrotix_url_request_type.EXCUTE_WEIXING_SAVE_JIFENZHEKOU:
                case obrotix_url_request_type.EXCUTE_WEIXING_GET_JIFENZHEKOU:
                    strret = obrotix_sysInfo.SERVERPATH + "yingye?" + strret;
                    break;
                case obrotix_url_request_type.OBROTIX_EXCUTE_CREATE_MODIFY_SHOP:
                case obrotix_url_request_type.OBROTIX_EXCUTE_GET_SERVER_BY_SHOPID:
                    strret = obrotix_sysInfo.SERVERPATH + "shopInfo?" + strret;
                    break;
                case obrotix_url_request_type.OBROTIX_EXCUTE_FOODTYPE_GET_BY_SHOP:
                    strret = obrotix_sysInfo.SERVERPATH + "foodTypeInfo?" + strret;
                    break;

                case obrotix_url_request_type.OBROTIX_EXCUTE_FOOD_GET_BY_FOODTYPE:
                    strret = obrotix_sysInfo.SERVERPATH + "foodInfo?" + strret;
                    break;

                case obrotix_url_request_type.OBROTIX_EXCUTE_SHOP_GET_SEAT:
                    strret = obrotix_sysInfo.SERVERPATH + "seatInfo?" + strret;
                    break;

                // A type not listed here gets no server path, so the result is only the encrypted
                // parameters.
                default:
                    break;
            }
            return strret;
        }
    }
}
