/*
 * Turns a LitJson record into SQL text: getValues_add gives a VALUES list and getValues_update
 * gives a SET list. Both read the same key constants and double the single quotes in every value.
 * typeid and checkdate are never read from the item.
 */
using System;
using LitJson;

namespace evdarix
{
    class huiyuantype
    {
        public const string paixuid = "paixuid";
        public const string typeid = "typeid";
        public const string typename = "typename";
        public const string chushijifen = "chushijifen";
        public const string xiaofeijinger = "xiaofeijinger";
        public const string xiaofeijifen = "xiaofeijifen";
        public const string zhekou = "zhekou";
        public const string flag_hasmoney = "flag_hasmoney";
        public const string chushijinger = "chushijinger";
        public const string touzhierdu = "touzhierdu";

        public const string checkdate = "checkdate";

        /// <summary>
        /// Produces eleven values: paixuid, an unquoted null, typename, chushijifen, xiaofeijinger,
        /// xiaofeijifen, zhekou, flag_hasmoney, chushijinger, touzhierdu and the quoted CHECKDATE
        /// token. Numeric fields stay quoted text.
        /// </summary>
        public static string getValues_add(JsonData item)
        {
            string sql = "";

            // It has no quotes, so the second value is SQL NULL.
            string userid = "null";
            string datetime = "CHECKDATE";

            sql = sql + "'" + item[paixuid].ToString().Replace("'", "''") + "'," + userid + ",'" +
                item[typename].ToString().Replace("'", "''") + "','" +
                item[chushijifen].ToString().Replace("'", "''") + "','" +
                item[xiaofeijinger].ToString().Replace("'", "''") + "','" +
                item[xiaofeijifen].ToString().Replace("'", "''") + "','" +
                item[zhekou].ToString().Replace("'", "''") + "','" +
                item[flag_hasmoney].ToString().Replace("'", "''") + "','" +
                item[chushijinger].ToString().Replace("'", "''") + "','" +
                item[touzhierdu].ToString().Replace("'", "''") + "','" +
                datetime + "'";

            return sql;
        }

        /// <summary>
        /// Gives nine column='value' pairs from paixuid to touzhierdu after a leading space, for
        /// example " paixuid='2',typename='a''b',...". typeid and checkdate are absent, so this
        /// list never changes them.
        /// </summary>
        public static string getValues_update(JsonData item)
        {
            string sql = " ";

            sql = sql + "paixuid='" + item[paixuid].ToString().Replace("'", "''") +
                "',typename='" + item[typename].ToString().Replace("'", "''") +
                "',chushijifen='" + item[chushijifen].ToString().Replace("'", "''") +
                "',xiaofeijinger='" + item[xiaofeijinger].ToString().Replace("'", "''") +
                "',xiaofeijifen='" + item[xiaofeijifen].ToString().Replace("'", "''") +
                "',zhekou='" + item[zhekou].ToString().Replace("'", "''") +
                "',flag_hasmoney='" + item[flag_hasmoney].ToString().Replace("'", "''") +
                "',chushijinger='" + item[chushijinger].ToString().Replace("'", "''") +
                "',touzhierdu='" + item[touzhierdu].ToString().Replace("'", "''") +
                "'";
            return sql;
        }
    }
}
