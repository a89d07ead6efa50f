/*
 * Formats a LitJson card record as a SQL VALUES list, and reads its jinger amount as a decimal.
 * The three-argument getValues does the work; the two-argument form passes no replacement amount.
 */
using System;
using System.Globalization;
using LitJson;

namespace evdarix
{
    class huiyuanka
    {
        public const string STATE_TING = "停用";
        public const string STATE_NOMORL = "正常";

        public const string totalcount = "totalcount";
        public const string paixuid = "paixuid";
        public const string kahao = "kahao";
        public const string typeid = "typeid";
        public const string typename = "typename";
        public const string zhekou = "zhekou";
        public const string jifen = "jifen";
        public const string jinger = "jinger";
        public const string touzhierdu = "touzhierdu";
        public const string state = "state";
        public const string beizhu = "beizhu";
        public const string checkdate = "checkdate";

        /// <summary>
        /// Passing "" makes the length check below fail, so the stored jinger is written.
        /// </summary>
        public static string getValues(JsonData item, bool isNew)
        {
            return getValues(item, isNew, "");
        }
        public static string getValues(JsonData item, bool isNew,string newYuer)
        {
            string sql = "";

            string stryuer = item[jinger].ToString();
            // A non-empty newYuer replaces jinger only in the output text; item itself is not
            // changed.
            if (0 < newYuer.Length)
            {
                stryuer = newYuer;
            }
            // typeid must parse as an integer in invariant culture, otherwise long.Parse throws.
            // It is written unquoted, so " 7" becomes 7.
            long typeidValue = long.Parse(item[typeid].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture);
            sql = sql + typeidValue.ToString(CultureInfo.InvariantCulture) + ",'" +
                item[zhekou].ToString().Replace("'", "''") + "','" +
                item[jifen].ToString().Replace("'", "''") + "','" +
                stryuer.Replace("'", "''") + "','" +
                item[touzhierdu].ToString().Replace("'", "''") + "','" +
                item[state].ToString().Replace("'", "''") + "','"+
                item[beizhu].ToString().Replace("'", "''") + "','"+
                "CHECKDATE" + "'";
            // For an existing record, quoted paixuid and kahao go in front, making ten values
            // instead of eight. The CHECKDATE token is also swapped for the item's stored
            // checkdate text.
            if (!isNew)
            {
                sql = "'" + item[paixuid].ToString().Replace("'", "''") + "','" +
                item[kahao].ToString().Replace("'", "''") + "'," + sql.Replace("CHECKDATE", item[checkdate].ToString().Replace("'", "''"));
            }
            return sql;
        }

        /// <summary>
        /// Any failure, whether a missing key or non-numeric text, yields 0. decimal.Parse follows
        /// the current culture's number format.
        /// </summary>
        public static decimal getJinger(JsonData item)
        {

            decimal yuer = 0;
            try
            {
                yuer = decimal.Parse(item[jinger].ToString());
            }
            catch
            {
                yuer = 0;
            }
            return yuer;
        }
    }
}
