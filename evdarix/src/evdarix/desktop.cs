/*
 * Defines seat records as LitJson objects: the constants give the status values and the field
 * keys, create builds a row with every key set, and the helpers read those keys back. Lists of
 * rows are joined into comma-separated id text and matched by seatId alone. DataGridView rows,
 * whose columns use the same key names, are turned into quoted, escaped value lists.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonClass;
using LitJson;

namespace evdarix
{
    public class desktop
    {
        //座位状态
        public const String WORKSTATE_EMPTY = "空闲";
        public const String WORKSTATE_WORK = "营业";
        public const String WORKSTATE_YUDING = "预订";

        public const String STATE_USE = "正常";
        public const String STATE_NOUSE = "停用";

        public const String seatId = "seatId";
        public const String areaId = "areaId";
        public const String areaName = "areaName";
        public const String seatCode = "seatCode";
        public const String seatName = "seatName";
        public const String seatPeopleNum = "seatPeopleNum";
        public const String workState = "workState";
        public const String seatState = "seatState";
        public const String seatNote = "seatNote";
        public const String checkdate = "checkdate";

        /// <summary>
        ///  初始化函数
        /// </summary>
        /// <returns></returns>
        public static JsonData create() { return create("", "", "", "", "", "", "", WORKSTATE_EMPTY, STATE_USE, ""); }
        /// <summary>
        ///  初始化函数
        /// </summary>
        /// <returns></returns>
        public static JsonData create(string _seatcode, string _seatname) { return create("", "", "", _seatcode, _seatname, "", "", WORKSTATE_EMPTY, STATE_USE, ""); }
        /// <summary>
        /// Every key is set, so later lookups such as dt[seatName] find a value; the shorter
        /// overloads pass empty strings with workState 空闲 and seatState 正常.
        /// </summary>
        public static JsonData create(string _seatid, string _areaid, string _areaname, string _code, string _name, string _note, string _personnum, string _workstate, string _state, string _date)
        {
            JsonData column_row = new JsonData();
            column_row[seatId] = (JsonData)_seatid;
            column_row[areaId] = (JsonData)_areaid;
            column_row[areaName] = (JsonData)_areaname;
            column_row[seatCode] = (JsonData)_code;
            column_row[seatName] = (JsonData)_name;
            column_row[seatNote] = (JsonData)_note;
            column_row[seatPeopleNum] = (JsonData)_personnum;
            column_row[workState] = (JsonData)_workstate;
            column_row[seatState] = (JsonData)_state;
            column_row[checkdate] = (JsonData)_date;
            return column_row;
        }

        /// <summary>
        /// Falls back to seatCode when seatName is empty, so a seat with name "" and code A3 shows
        /// as A3.
        /// </summary>
        public static string getSeatnameAndEx(JsonData dt) { if (dt[seatName].ToString().Length > 0) { return dt[seatName].ToString(); } return dt[seatCode].ToString(); }
        public static string getSeatnameAndID_kc(JsonData dt) { return "快餐" + dt[seatId].ToString() + "号"; }
        /// <summary>
        /// Joins each seatId with a comma and then drops the trailing one: ids 3 and 7 give "3,7",
        /// and an empty list gives "".
        /// </summary>
        public static string getSeatId(List<JsonData> dt_lst)
        {
            string s = "";
            foreach (JsonData dt in dt_lst)
            {
                s += dt[seatId].ToString() + ",";
            }
            if (s.EndsWith(","))
                s = s.Substring(0, s.Length - 1);
           
            return s;
        }
        /// <summary>
        /// Reads the seatName, seatNote and checkdate columns of each grid row, doubles single
        /// quotes and wraps each value in them; an empty checkdate becomes CHECKDATE. A row with
        /// name A'1 and an empty note and date gives 'A''1','','CHECKDATE' followed by
        /// CELL_SEPARATOR, which also ends the last row. Each cell's Value must be non-null,
        /// because ToString is called on it.
        /// </summary>
        public static string getValuesToOBROTIX(System.Windows.Forms.DataGridView dgv)
        {
            string v = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                string eb = dgv[checkdate, i].Value.ToString().Trim();
                if (0 >= eb.Length) eb = "CHECKDATE"; 
                v += "'" + dgv[seatName, i].Value.ToString().Replace("'", "''") + "','" + dgv[seatNote, i].Value.ToString().Replace("'", "''") + "','" + eb.Replace("'", "''") + "'" + commonFunction.CELL_SEPARATOR;
            }
            return v;
        }
        /// <summary>
        /// Applies the same quoting to seatName only, joins the names with commas and removes the
        /// last comma; an empty grid yields "".
        /// </summary>
        public static string getSeatNameToOBROTIX(System.Windows.Forms.DataGridView dgv)
        {
            string v = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                v += "'" + dgv[seatName, i].Value.ToString().Replace("'", "''") + "',";
            }
            if (v.EndsWith(",")) v = v.Substring(0, v.Length - 1);
            return v;
        }

        public static bool isContains(List<JsonData> dt_lst, JsonData dt)
        {
            foreach (JsonData dt2 in dt_lst)
            {
                if (isEquals(dt2, dt)) return true;
            }
            return false;
        }
        /**
     * 比较是否相等
     * @param dt1
     * @param dt2
     * @return
     */
        public static bool isEquals(JsonData dt1, JsonData dt2)
        {
            // Rows count as equal when their seatId text matches and all other fields are ignored,
            // so isContains finds a seat by id even if its name differs.
            if (dt1[seatId].ToString() == dt2[seatId].ToString())
                return true;
            return false;
        }
    }
}
