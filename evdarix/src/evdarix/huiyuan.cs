/*
 * Turns one record's fields into a LitJson object, then reads that object back out as SQL text
 * fragments. create fills a JsonData under the key constants below and under seven literal keys.
 * getValues_add reads a subset of those keys to build a VALUES list, and getValues_update reads
 * them to build a SET list. Both builders double every single quote so a value can't end its SQL
 * string literal early. Neither builder reads huiyuanid or any of the seven literal keys.
 */
using System;
using LitJson;

namespace evdarix
{
    class huiyuan
    {
        public const string totalcount = "totalcount";
        public const string paixuid = "paixuid";
        public const string huiyuanid = "huiyuanid";  //会员领卡表本id
        public const string kahao = "kahao";
        public const string telnum = "telnum";              //11位手机号
        public const string shengfenzhen = "shengfenzhen";
        public const string name = "name";
        public const string sex = "sex";
        public const string borthday = "borthday";  //出生日期
        public const string danwei = "danwei";      //工作单位
        public const string addr = "addr";      //居住地址
        public const string qq = "qq";      //qq
        public const string weibo = "weibo";
        public const string email = "email";    //电子邮件
        public const string checkdate = "checkdate";    //登记日期

        public const string paixuid1 = "paixuid1";  //会员类型id
        public const string kahao1 = "kahao1";      //会员卡号
        public const string checkdate1 = "checkdate1";  //领卡日期

        /// <summary>
        /// Stores each argument unchanged under its key. The last seven go under the literal keys
        /// typeid, zhekou, jifen, jinger, touzhierdu, state and beizhu, not under constants of this
        /// class. Every key the two builders read is set here, so an item made by create supplies
        /// them all.
        /// </summary>
        public static JsonData create(
            string _paixuid,
            string _huiyuanid,

            string _kahao ,
            string _telnum ,              //11位手机号
            string _shengfenzhen ,
            string _name ,
            string _sex ,
            string _borthday ,  //出生日期
            string _danwei ,      //工作单位
            string _addr,      //居住地址
            string _qq ,      //qq
            string _weibo ,
            string _email ,    //电子邮件
            string _checkdate ,

            //huiyuankacreate
            string _typeid ,  //会员类型
            string _zhekou ,
            string _jifen ,
            string _jinger ,
            string _touzhierdu ,
            string _state ,
            string _beizhu      //客户备注信息
            )
        {
            JsonData item = new JsonData();

            item[huiyuan.paixuid] = _paixuid;
            item[huiyuan.huiyuanid] = _huiyuanid;

            item[huiyuan.kahao] = _kahao;
            item[huiyuan.telnum] = _telnum;              //11位手机号
            item[huiyuan.shengfenzhen] = _shengfenzhen;
            item[huiyuan.name] = _name;
            item[huiyuan.sex] = _sex;
            item[huiyuan.borthday] = _borthday;  //出生日期
            item[huiyuan.danwei] = _danwei;      //工作单位
            item[huiyuan.addr] = _addr;      //居住地址
            item[huiyuan.qq] = _qq;      //qq
            item[huiyuan.weibo] = _weibo;
            item[huiyuan.email] = _email;    //电子邮件
            item[huiyuan.checkdate] = _checkdate;    //登记日期

            item["typeid"] = _typeid;  //会员类型
            item["zhekou"] = _zhekou;
            item["jifen"] = _jifen;
            item["jinger"] = _jinger;
            item["touzhierdu"] = _touzhierdu;
            item["state"] = _state;
            item["beizhu"] = _beizhu;      //客户备注信息

            return item;
        }

        /// <summary>
        /// Builds fourteen comma-separated values in a fixed order: paixuid, an unquoted null,
        /// kahao, telnum, shengfenzhen, name, sex, borthday, danwei, addr, qq, weibo, email, then
        /// the date token. The caller's column list must follow this order.
        /// </summary>
        public static string getValues_add(JsonData item)
        {
            string sql = "";

            // It is written without quotes, so the second value is SQL NULL rather than the text
            // null.
            string userid = "null";
            // The literal token CHECKDATE is emitted, quoted, where a date would go; this method
            // never substitutes it.
            string datetime = "CHECKDATE";
            
            // For example, paixuid "3", name "a'b" and every other field "x" yield
            // '3',null,'x',...,'a''b',...,'x','CHECKDATE'.
            sql = sql + "'" + item[huiyuan.paixuid].ToString().Replace("'", "''") + "',"+ userid + ",'" +
                item[huiyuan.kahao].ToString().Replace("'", "''") + "','" +
                item[huiyuan.telnum].ToString().Replace("'", "''") + "','" +
                item[huiyuan.shengfenzhen].ToString().Replace("'", "''") + "','" +
                item[huiyuan.name].ToString().Replace("'", "''") + "','" +
                item[huiyuan.sex].ToString().Replace("'", "''") + "','" +
                item[huiyuan.borthday].ToString().Replace("'", "''") + "','" +
                item[huiyuan.danwei].ToString().Replace("'", "''") + "','" +
                item[huiyuan.addr].ToString().Replace("'", "''") + "','" +
                item[huiyuan.qq].ToString().Replace("'", "''") + "','" +
                item[huiyuan.weibo].ToString().Replace("'", "''") + "','" +
                item[huiyuan.email].ToString().Replace("'", "''") + "','" +
                datetime + "'";

            return sql;
        }

        /// <summary>
        /// Builds twelve column='value' pairs from paixuid through email. huiyuanid, checkdate and
        /// the literal keys are left out, so an update built from this list leaves those columns
        /// unchanged.
        /// </summary>
        public static string getValues_update(JsonData item)
        {
            // Starts with one space so the list can follow a keyword directly.
            string  sql=" ";

            // Each literal closes the previous value's quote and opens the next one. For example,
            // paixuid "3" and kahao "k" give paixuid='3',kahao='k', and the final "'" closes
            // email.
            sql = sql + "paixuid='" + item[huiyuan.paixuid].ToString().Replace("'", "''") +
                "',kahao='" + item[huiyuan.kahao].ToString().Replace("'", "''") +             
                "',telnum='" + item[huiyuan.telnum].ToString().Replace("'", "''") +             //11位手机号
                "',shengfenzhen='" + item[huiyuan.shengfenzhen].ToString().Replace("'", "''") +
                "',name='" + item[huiyuan.name].ToString().Replace("'", "''") +
                "',sex='" + item[huiyuan.sex].ToString().Replace("'", "''") +
                "',borthday='" + item[huiyuan.borthday].ToString().Replace("'", "''") +  //出生日期
                "',danwei='" + item[huiyuan.danwei].ToString().Replace("'", "''") +      //工作单位
                "',addr='" + item[huiyuan.addr].ToString().Replace("'", "''") +      //居住地址
                "',qq='" + item[huiyuan.qq].ToString().Replace("'", "''") +      //qq
                "',weibo='" + item[huiyuan.weibo].ToString().Replace("'", "''") +
                "',email='" + item[huiyuan.email].ToString().Replace("'", "''") + //电子邮件
                "'";

            return sql;
        }
    }
}
