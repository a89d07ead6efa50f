/*
 * Names the service ids, their display names and the JSON keys of a service-state record, and
 * finds a record in a list by its service id.
 */
using System.Collections.Generic;
using LitJson;

namespace evdarix
{
    public class mhtservicestate
    {
        /// <summary>
        /// Each id here pairs with the constant of the same name plus _Name below.
        /// </summary>
        public const string SERVICE_BusinessStastic = "BusinessStastic";
        public const string SERVICE_WeixinCRM = "WeixinCRM";
        public const string SERVICE_WeixinActivity = "WeixinActivity";
        public const string SERVICE_MobileRestaurant = "MobileRestaurant";
        public const string SERVICE_OpenPlatform = "OpenPlatform";


        public const string VERSION_default = "default";


        public const string SERVICE_BusinessStastic_Name = "营业状态查询";
        public const string SERVICE_WeixinCRM_Name = "微信CRM客户关系管理";
        public const string SERVICE_WeixinActivity_Name = "微信活动营销";
        public const string SERVICE_MobileRestaurant_Name = "手机餐厅";
        public const string SERVICE_OpenPlatform_Name = "开放平台";

        public const string service = "service";
        public const string serviceid = "serviceId";
        public const string servicename = "serviceName";

        public const string version = "version";
        public const string versionid = "versionId";
        public const string versionname = "versionName";

        public const string expirytime = "expiryTime";

        public const string createtime = "createTime";
        public const string updatetime = "updateTime";

        /// <summary>
        /// 根据 service查找item
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        public static JsonData find(string sv, List<JsonData> lst)
        {
            // Scans the list in order, so when service values repeat, the first match wins. An
            // empty list returns null.
            for (int i = 0; i < lst.Count; i++)
            {
                // The service value is compared as text with ==, which is ordinal and
                // case-sensitive, so "weixincrm" does not match WeixinCRM.
                if (sv == lst[i][mhtservicestate.service].ToString())
                {
                    return lst[i];
                }
            }
            return null;
        }
    }
}
