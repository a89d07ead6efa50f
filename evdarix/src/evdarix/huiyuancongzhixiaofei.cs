/*
 * Turns one LitJson record into a VALUES list of seven quoted strings: kahao, the CHECKDATE token,
 * note, congzhi, xiaofei, yuer and danhao. Single quotes inside each value are doubled.
 */
using System;
using LitJson;

namespace evdarix
{
    class huiyuancongzhixiaofei
    {
        public const string TYPE_CONGZHI = "充值";
        public const string TYPE_XIAOFEI = "消费";

        public const string totalcount = "totalcount";
        public const string kahao = "kahao";
        public const string checkdate = "checkdate";
        public const string note = "note";
        public const string congzhi = "congzhi";
        public const string xiaofei = "xiaofei";
        public const string yuer = "yuer";
        public const string danhao = "danhao";

        /// <summary>
        /// No value is converted to a number, so amounts stay quoted text. For example, yuer 100
        /// becomes '100', and note a'b becomes 'a''b'.
        /// </summary>
        public static string getValues(JsonData item)
        {
            string sql = "";

            sql = sql + "'" + item[kahao].ToString().Replace("'", "''") + "','" +
                "CHECKDATE" + "','" +
                item[note].ToString().Replace("'", "''") + "','" +
                item[huiyuancongzhixiaofei.congzhi].ToString().Replace("'", "''") + "','" +
                item[xiaofei].ToString().Replace("'", "''") + "','" +
                item[yuer].ToString().Replace("'", "''") + "','" +
                item[danhao].ToString().Replace("'", "''") + "'";

            return sql;
        }    
    }
}
