/*
 * Helpers for records held as LitJson JsonData objects, each class naming the keys its records
 * use. The create methods build records with every key present. The getValues methods turn a
 * record, or a list of them, into comma-separated SQL literals whose text is single-quoted, with
 * embedded quotes doubled by sqltext.escape. List outputs end each entry with
 * commonFunction.CELL_SEPARATOR, and shop supplies a placeholder name when there is no record.
 */
using System;
using System.Collections.Generic;
using LitJson;
using CommonClass;

namespace evdarix
{
    internal static class sqltext
    {
        /// <summary>
        /// Converts the value with ToString and doubles each single quote so the text can sit
        /// between quotes in SQL, e.g. it's becomes it''s; callers add the surrounding quotes.
        /// </summary>
        public static string escape(JsonData value)
        {
            return value.ToString().Replace("'", "''");
        }
    }

    /// <summary>
    /// Key names of a fuwufei record: id, name, parent id and level under the sjcl constants, plus
    /// start time, end time and baifenbi values.
    /// </summary>
    public class fuwufei
    {
        public const string sjclid = "sjclid";
        public const string sjclname = "sjclname";
        public const string sjcl_parentid = "sjcl_parentid";
        public const string sjcl_lvl = "sjcl_lvl";
        public const string fuwufei_starttime = "fuwufei_starttime";
        public const string fuwufei_endtime = "fuwufei_endtime";
        public const string fuwufei_baifenbi = "fuwufei_baifenbi";


        /// <summary>
        /// New record with the three fuwufei_ values blank, so every key that getValues reads is
        /// present.
        /// </summary>
        public static JsonData create(string sjclid, string name, string parentid, string lvl)
        {
            JsonData obj = new JsonData();
            obj[fuwufei.sjclid] = sjclid;
            obj[fuwufei.sjclname] = name;
            obj[fuwufei.sjcl_parentid] = parentid;
            obj[fuwufei.sjcl_lvl] = lvl;
            obj[fuwufei.fuwufei_starttime] = string.Empty;
            obj[fuwufei.fuwufei_endtime] = string.Empty;
            obj[fuwufei.fuwufei_baifenbi] = string.Empty;
            return obj;
        }

        /// <summary>
        /// Builds a record with a new name, parent and level that takes its id and the three
        /// fuwufei_ values from obj; obj is only read.
        /// </summary>
        public static JsonData create(JsonData obj,string name, string parentid, string lvl)
        {
            JsonData new_obj = new JsonData();
            new_obj[fuwufei.sjclid] = obj[fuwufei.sjclid];
            new_obj[fuwufei.sjclname] = name;
            new_obj[fuwufei.sjcl_parentid] = parentid;
            new_obj[fuwufei.sjcl_lvl] = lvl;
            new_obj[fuwufei.fuwufei_starttime] = obj[fuwufei.fuwufei_starttime];
            new_obj[fuwufei.fuwufei_endtime] = obj[fuwufei.fuwufei_endtime];
            new_obj[fuwufei.fuwufei_baifenbi] = obj[fuwufei.fuwufei_baifenbi];
            return new_obj;
        }

        /// <summary>
        /// Each record becomes '&lt;id&gt;','&lt;start&gt;','&lt;end&gt;','&lt;baifenbi&gt;'
        /// followed by CELL_SEPARATOR, including after the last one; an empty list gives an empty
        /// string.
        /// </summary>
        public static string getValues(List<JsonData> fuwufeiSettings)
        {
            string rtn = "";
            foreach (JsonData obj in fuwufeiSettings)
            {
                rtn += "'" + sqltext.escape(obj[sjclid]) + "','" + sqltext.escape(obj[fuwufei_starttime]) + "','"
                    + sqltext.escape(obj[fuwufei_endtime]) + "','" + sqltext.escape(obj[fuwufei_baifenbi]) + "'" + 
                    commonFunction.CELL_SEPARATOR;
            }
            return rtn;
        }

        /// <summary>
        /// Linear search comparing the string form of each record's sjclid; returns the first
        /// match, or null when nothing matches or the list is empty.
        /// </summary>
        public static JsonData find(List<JsonData> lst, string sjclid)
        {
            foreach (JsonData obj in lst)
            {
                if (sjclid == obj[fuwufei.sjclid].ToString())
                {
                    return obj;
                }
            }
            return null;
        }
    }

    public class workdaybegintime
    {
        public const string begintime = "begintime";

    }

    /// <summary>
    /// getValues writes only show_bmp, show_text and weixin_text, in that order; bmpfilepath is not
    /// part of its output.
    /// </summary>
    public class shouyingtiaoweixin
    {
        public const string show_bmp = "show_bmp";
        public const string show_text = "show_text";
        public const string bmpfilepath = "bmpfilepath";
        public const string weixin_text = "weixin_text";

        /// <summary>
        /// Fallback image from the project's resources and a fixed text, held in static fields that
        /// can be reassigned.
        /// </summary>
        public static System.Drawing.Bitmap DEFAULT_BMP = evdarix.Properties.Resources.weixin_obrotix;//商讯信息默认图片
        public static string DEFAULT_TEXT = "扫二维码并发送积分码即可积分。\r\n微信回复“积分”可查询积分与规则\r\n积分满100可享受95折优惠；\r\n积分满300可享受88折优惠；\r\n积分满500可享受80折优惠；\r\n积分满1000可享受76折优惠；\r\n积分满2000可享受72折优惠；\r\n积分满5000可享受68折优惠。";//商讯信息默认文字


        public static string getValues(JsonData item)
        {
            string rtn = "";
            {
                rtn += "'" + sqltext.escape(item[show_bmp]) + "','" + sqltext.escape(item[show_text]) + "','" 
                    + sqltext.escape(item[weixin_text]) + "'";
            }

            return rtn;
        }
    }

    /// <summary>
    /// getValues writes six values in the order show_bmp, show_text, show_datetime, advtext,
    /// begintime, endtime; bmpfilepath and flag_weizi are not included.
    /// </summary>
    public class shouyingtiaoadv
    {
        public const string show_bmp = "show_bmp";
        public const string show_text = "show_text";
        public const string show_datetime = "show_datetime";
        public const string bmpfilepath = "bmpfilepath";
        public const string advtext = "advtext";
        public const string begintime = "begintime";
        public const string endtime = "endtime";
        public const string flag_weizi = "flag_weizi";

        public static System.Drawing.Bitmap DEFAULT_BMP = evdarix.Properties.Resources.adv_shouying;//商讯信息默认图片
        public static string DEFAULT_TEXT = "请在“设置”->“收银条信息设置”" + Environment.NewLine + "修改此处的内容";//商讯信息默认文字


        public static string getValues(JsonData item)
        {
            string rtn = "";
            {
                rtn += "'" + sqltext.escape(item[show_bmp]) + "','" + sqltext.escape(item[show_text]) + "','"
                    + sqltext.escape(item[show_datetime]) + "','" + sqltext.escape(item[advtext]) + "','"
                    + sqltext.escape(item[begintime]) + "','" + sqltext.escape(item[endtime]) + "'";
            }

            return rtn;
        }
    }

    /// <summary>
    /// Key names of a group record and the two state codes with their display texts; user repeats
    /// the same state constants.
    /// </summary>
    public class usertype
    {
        public const string STATE_USE = "0";
        public const string STATE_NOUSE = "1";
        public const string STATE_USE_TEXT = "正常";
        public const string STATE_NOUSE_TEXT = "停用";

        public const string groupID = "groupID";
        public const string groupName = "groupName";
        public const string groupState = "groupState";
        public const string checkdate = "checkdate";
    }

    /// <summary>
    /// Pairs a user record with the list of group records that belongs to it.
    /// </summary>
    public class user
    {
        public JsonData userinfo = new JsonData();
        public List<JsonData> usertype_lst = new List<JsonData>();

        public const string STATE_USE = "0";
        public const string STATE_NOUSE = "1";
        public const string STATE_USE_TEXT = "正常";
        public const string STATE_NOUSE_TEXT = "停用";

        public const string userId = "userId";
        public const string loginName = "loginName";
        public const string password = "password";
        public const string userName = "userName";
        public const string sex = "sex";
        public const string tel = "tel";
        public const string address = "address";
        public const string email = "email";
        public const string entryTime = "entryTime";
        public const string birthDay = "birthDay";
        public const string QQ = "QQ";
        public const string sina = "sina";
        public const string GroupId = "GroupId";
        public const string groupName = "groupName";
        public const string userState = "userState";
        public const string note = "note";
        public const string checkdate = "checkdate";

        /// <summary>
        /// userId, sex, address, email, birthDay, sina, groupName and checkdate are left blank and
        /// GroupId is fixed to "1"; the group list is stored as the same reference, not copied.
        /// </summary>
        public static user create_v2(string loginName, string password, string userState,
            string userName, string tel, string entryTime, string QQ, string note,
            List<JsonData> _usertype_lst)
        {
            user _user = new user();
            _user.userinfo = create("", loginName, password, userName, "", tel, "", "", entryTime, "",
                QQ, "", "1", "", userState, note, "");
            _user.usertype_lst = _usertype_lst;
            return _user;
        }

        public static JsonData create(string userId, string loginName, string password, string userName, string sex,
            string tel, string address, string email, string entryTime, string birthDay,
            string QQ, string sina, string GroupId, string groupName, string userState, string note,
            string checkdate)
        {
            JsonData obj = new JsonData();
            obj[user.userId] = userId;
            obj[user.loginName] = loginName;
            obj[user.password] = password;
            obj[user.userName] = userName;
            obj[user.sex] = sex;
            obj[user.tel] = tel;
            obj[user.address] = address;
            obj[user.email] = email;
            obj[user.entryTime] = entryTime;
            obj[user.birthDay] = birthDay;
            obj[user.QQ] = QQ;
            obj[user.sina] = sina;
            obj[user.GroupId] = GroupId;
            obj[user.groupName] = groupName;
            obj[user.userState] = userState;
            obj[user.note] = note;
            obj[user.checkdate] = checkdate;
            return obj;
        }

        /// <summary>
        /// Joins the groupID of every group, each followed by CELL_SEPARATOR; the literal key
        /// matches usertype.groupID.
        /// </summary>
        public string getUertypeValues()
        {
            string rtn = "";
            foreach (JsonData type in usertype_lst)
            {
                rtn += type["groupID"].ToString() + commonFunction.CELL_SEPARATOR;
            }
            return rtn;
        }

        public static string getValues(JsonData _user)
        {
            return getValues(_user, false);
        }

        /// <summary>
        /// Without flag_isNew the text starts with the quoted userId and ends with the record's own
        /// checkdate. With it, the text begins with a comma and the last value is the literal
        /// 'CHECKDATE', e.g. ,'login','pw',...,1,'0','note','CHECKDATE'.
        /// </summary>
        public static string getValues(JsonData _user, bool flag_isNew)
        {
            string rtn = string.Empty;
            string date = "CHECKDATE";
            if (!flag_isNew)
            {
                rtn = "'" + sqltext.escape(_user[user.userId]) + "'";
                date = sqltext.escape(_user[user.checkdate]);
            }
            // GroupId is the only unquoted value: it is parsed as a long with the invariant
            // culture and written back, so " 007" becomes 7; non-numeric text throws
            // FormatException and out-of-range text throws OverflowException.
            rtn += ",'" + sqltext.escape(_user[user.loginName]) + "',"
                + "'" + sqltext.escape(_user[user.password]) + "',"
                + "'" + sqltext.escape(_user[user.userName]) + "',"
                + "'" + sqltext.escape(_user[user.sex]) + "',"
                + "'" + sqltext.escape(_user[user.tel]) + "',"
                + "'" + sqltext.escape(_user[user.address]) + "',"
                + "'" + sqltext.escape(_user[user.email]) + "',"
                + "'" + sqltext.escape(_user[user.entryTime]) + "',"
                + "'" + sqltext.escape(_user[user.birthDay]) + "',"
                + "'" + sqltext.escape(_user[user.QQ]) + "',"
                + "'" + sqltext.escape(_user[user.sina]) + "',"
                + long.Parse(_user[user.GroupId].ToString(), System.Globalization.NumberStyles.Integer,
                    System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                + "'" + sqltext.escape(_user[user.userState]) + "',"
                + "'" + sqltext.escape(_user[user.note]) + "',"
                + "'" + date + "'";
            return rtn;
        }
    }

    /// <summary>
    /// Key names of the shop record and the three flag_zhuche codes.
    /// </summary>
    public class shop
    {
        public const string FLAG_ZHUCHE_NO_REG = "0";
        public const string FLAG_ZHUCHE_REGED = "1";
        public const string FLAG_ZHUCHE_REGED_SAVED_TO_OBROTIX = "2";//链锁店员注册后保存在云平台

        public const string WEI_SHEZHI_DIANJIAMING = "未设置店家名";
        public const string shopname = "shopname";
        public const string shopaddr = "shopaddr";
        public const string shoptype = "shoptype";
        public const string lianxidanhua = "lianxidanhua";
        public const string lianxiren = "lianxiren";
        public const string lianxiren_dianhua = "lianxiren_dianhua";
        public const string lianxiren_qq = "lianxiren_qq";
        public const string zhuchema = "zhuchema";
        public const string flag_zhuche = "flag_zhuche";
        public const string checkdate = "checkdate";

        /// <summary>
        /// A null record gives the WEI_SHEZHI_DIANJIAMING placeholder; otherwise the shopname value
        /// as text.
        /// </summary>
        public static string getShopName(JsonData shopinfo)
        {
            if (null == shopinfo) return WEI_SHEZHI_DIANJIAMING;

            return shopinfo[shopname].ToString();
        }

        /// <summary>
        /// Nine quoted values in the order shopname, shopaddr, shoptype, lianxidanhua, lianxiren,
        /// lianxiren_dianhua, lianxiren_qq, flag_zhuche, zhuchema, so flag_zhuche comes before
        /// zhuchema, unlike the declaration order; checkdate is not written.
        /// </summary>
        public static string getValues(JsonData shopinfo)
        {
            return "'" + sqltext.escape(shopinfo[shopname]) + "','" + sqltext.escape(shopinfo[shopaddr]) + "','"
                + sqltext.escape(shopinfo[shoptype]) + "','" + sqltext.escape(shopinfo[lianxidanhua])
                + "','" + sqltext.escape(shopinfo[lianxiren]) + "','" + sqltext.escape(shopinfo[lianxiren_dianhua])
                + "','" + sqltext.escape(shopinfo[lianxiren_qq]) + "','" + sqltext.escape(shopinfo[flag_zhuche])
                + "','" + sqltext.escape(shopinfo[zhuchema]) + "'";
        }

    }
}
