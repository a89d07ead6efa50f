/*
 * Handles client requests for settings rows, two stored image files and order records, inside the
 * partial processer class. Each handler reads its fields from a condition string in which every
 * field ends with SOCKET_SEPARATOR. Some fields are further split into cells ended by
 * CELL_SEPARATOR. The handler then builds SQL text and either reads one DataSet through
 * SqliteClass.dbSelect or passes a list of statements to SqliteClass.dbStoreTran. Replies go into
 * resultData as status, separator, JSON and separator: "2" for success, "-2" for a database
 * failure, "-3" for unparsable input and "-4" when an image file is not written. Input checks
 * finish before any statement list reaches the database, and the order writes then start follow-up
 * calls and, for modifications, printing on a thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;

using System.Data.Common;
using System.Management;
using System.Windows.Forms;

using System.ServiceProcess;
using System.Configuration.Install;  

using System.Web;

namespace obtezo
{
    partial class processer
    {
        /// <summary>
        /// Replaces every row of T_fuwufei with the cells the client sends. The first field of
        /// condition holds zero or more cells, each ended by CELL_SEPARATOR. Each cell is used
        /// verbatim as the contents of one "values (...)" list. An empty field still queues the
        /// delete, so the table ends up empty.
        /// </summary>
        private void excute_fuwufei_save(string condition, ref string resultData)
        {
            string readString = string.Empty;
            int last;

            try
            {
                // If condition has no SOCKET_SEPARATOR, IndexOf returns -1 and Substring(0, -1)
                // throws ArgumentOutOfRangeException. A null condition throws as well. Both cases
                // land in the catch and produce the "-3" reply, and any text after the first
                // separator is ignored.
                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                readString = condition.Substring(0, last).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> strList = new List<string>();
            string sql = string.Empty;

            // The delete is queued first so the inserts that follow become the table's whole
            // content instead of being added to the old rows.
            sql = "delete from " + CommonClass.tableName.T_fuwufei;
            strList.Add(sql);

            try
            {
                // The loop runs while the remaining text is at least as long as the separator.
                // With two cells each ended by CELL_SEPARATOR, it runs twice and stops on an empty
                // remainder. A trailing piece long enough but lacking a separator makes IndexOf
                // return -1, so Substring throws and the catch replies "-3". A trailing piece
                // shorter than the separator is dropped silently.
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= readString.Length)
                {
                    int cell_last = readString.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string cell_string = readString.Substring(0, cell_last).Trim();

                    // The remainder is cut before the cell is checked, but a failed check throws
                    // out of the loop and returns. As a result, none of the statements queued so
                    // far reach the database.
                    readString = readString.Substring(cell_last + CommonClass.commonFunction.CELL_SEPARATOR.Length);
                    // The cell goes unquoted into the insert, so it must pass isLiteralList. A
                    // false result throws FormatException, which the catch turns into "-3".
                    if (!isLiteralList(cell_string))
                    {
                        throw new FormatException();
                    }

                    sql = "insert into " + CommonClass.tableName.T_fuwufei + " values (" + cell_string + ")";
                    strList.Add(sql);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The delete and every insert go to dbStoreTran as one list. Only a true return gives
            // "2"; otherwise the reply is "-2".
            bool ret = CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, strList);
            if (!ret)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            else
            {
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        /// <summary>
        /// Reads at most one row of T_workdaybegintime ("limit 0,1") and returns it as JSON;
        /// condition is not read. A null DataSet from dbSelect is reported as "-2".
        /// </summary>
        private void excute_workday_begintime_get(string condition, ref string resultData)
        {
            string sql = "select * from " + CommonClass.tableName.T_workdaybegintime + " limit 0,1";
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // makeJson writes the DataSet into resultData, which is then wrapped between the "2"
            // status and a trailing separator.
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Stores one text value as the single row of T_workdaybegintime. The first field is
        /// trimmed, passed through escapeSqlText and quoted. It is then inserted after a delete of
        /// all existing rows, so the getter above only ever sees the latest value.
        /// </summary>
        private void excute_workday_begintime_save(string condition, ref string resultData)
        {
            string readString = string.Empty;
            int last;

            try
            {
                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                readString = condition.Substring(0, last).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> strList = new List<string>();
            string sql = string.Empty;

            sql = "delete from " + CommonClass.tableName.T_workdaybegintime;
            strList.Add(sql);

            sql = "insert into " + CommonClass.tableName.T_workdaybegintime + " values ('" + escapeSqlText(readString) + "')";
            strList.Add(sql);

            bool ret = CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, strList);
            if (!ret)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            else
            {
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        /// <summary>
        /// Same single-row read as the workday getter, applied to T_shouyingtiao_weixin. That row
        /// holds the flag and the stored path written by the matching save below.
        /// </summary>
        private void excute_shouyingtiao_weixin_get(string condition, ref string resultData)
        {
            string sql = "select * from " + CommonClass.tableName.T_shouyingtiao_weixin + " limit 0,1";
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Writes an image file, then records it. Condition carries three fields in this order:
        /// file name, flag_enable, and the file content in Base64. The bytes are written under
        /// shouyingtiaoweixinfilepath first. Only if that succeeds is T_shouyingtiao_weixin
        /// rewritten with one row of the flag and the directory plus file name.
        /// </summary>
        private void excute_shouyingtiao_weixin_save(string condition, ref string resultData)
        {
            string filename = string.Empty;
            string flag_enable = string.Empty;
            string filecontent = string.Empty;

            int last;

            try
            {
                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                filename = condition.Substring(0, last).Trim();
                // Each parsed field is cut off the front of condition so the next IndexOf finds
                // the following separator. A missing separator on any of the three fields sends
                // the request to "-3".
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                flag_enable = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                filecontent = condition.Substring(0, last).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Convert.FromBase64String turns the third field into the bytes that are written to
            // disk.
            byte[] fileContentByte = System.Convert.FromBase64String(filecontent);

            // Path.GetFileName keeps only the last path part; for example "dir\\logo.png" becomes
            // "logo.png". The file therefore lands directly in the configured directory.
            filename = System.IO.Path.GetFileName(filename);
            // flag_enable is placed unquoted as the first column, so it must pass isLiteralList
            // before the file or the table is touched.
            if (!isLiteralList(flag_enable))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // A false return from saveBytesToFile gives "-4" and leaves the database unchanged.
            // The file write always happens before the statement list runs.
            bool ret = CommonClass.commonFunction.saveBytesToFile(CommonClass.systemInfo.shouyingtiaoweixinfilepath + filename, fileContentByte);
            if (!ret)
            {
                resultData = "-4" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("图片保存失败！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> strList = new List<string>();
            string sql = string.Empty;

            sql = "delete from " + CommonClass.tableName.T_shouyingtiao_weixin;
            strList.Add(sql);

            // The second value is the configured directory plus the escaped file name, quoted. The
            // first value is flag_enable exactly as sent.
            sql = "insert into " + CommonClass.tableName.T_shouyingtiao_weixin + " values ("
                + flag_enable + ",'" + CommonClass.systemInfo.shouyingtiaoweixinfilepath + escapeSqlText(filename) + "')";
            strList.Add(sql);

            ret = CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, strList);
            if (!ret)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            else
            {
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        /// <summary>
        /// Returns the first T_shouyingtiao_adv row with one extra column, flag_weizi, which a
        /// scalar subquery takes from the first row of T_Shouyingtiao_Adv_weizi. If the adv table
        /// is empty, the result has no row even when the weizi table has one. If the weizi table is
        /// empty, flag_weizi is NULL.
        /// </summary>
        private void excute_shouyingtiao_adv_get(string condition, ref string resultData)
        {
            string sql = "select *,"
                + "(select flag_weizi from " + CommonClass.tableName.T_Shouyingtiao_Adv_weizi + " limit 0,1) as flag_weizi "
                + "from " + CommonClass.tableName.T_shouyingtiao_adv + " limit 0,1";
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Works like the weixin save but takes a fourth field, flag_weizi, and touches two tables.
        /// The file goes under shouyingtiaoadvfilepath. Then T_shouyingtiao_adv and
        /// T_Shouyingtiao_Adv_weizi are each cleared and given one new row, all in the single list
        /// passed to dbStoreTran.
        /// </summary>
        private void excute_shouyingtiao_adv_save(string condition, ref string resultData)
        {
            string filename = string.Empty;
            string flag_enable = string.Empty;
            string filecontent = string.Empty;
            string flag_weizi = string.Empty;

            int last;

            try
            {
                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                filename = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                flag_enable = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                filecontent = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                flag_weizi = condition.Substring(0, last).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            byte[] fileContentByte = System.Convert.FromBase64String(filecontent);

            // Uses the same name stripping and the same flag_enable check as the weixin save; a
            // failed check replies "-3" before the file is written.
            filename = System.IO.Path.GetFileName(filename);
            if (!isLiteralList(flag_enable))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The file is written under shouyingtiaoadvfilepath. On failure the reply is "-4" and
            // neither table is changed.
            bool ret = CommonClass.commonFunction.saveBytesToFile(CommonClass.systemInfo.shouyingtiaoadvfilepath + filename, fileContentByte);
            if (!ret)
            {
                resultData = "-4" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("图片保存失败！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> strList = new List<string>();
            string sql = string.Empty;

            sql = "delete from " + CommonClass.tableName.T_shouyingtiao_adv;
            strList.Add(sql);

            sql = "insert into " + CommonClass.tableName.T_shouyingtiao_adv + " values ("
                + flag_enable + ",'" + CommonClass.systemInfo.shouyingtiaoadvfilepath + escapeSqlText(filename) + "')";
            strList.Add(sql);

            // The weizi table is replaced in the same list as the image row, so a "2" reply covers
            // both. Unlike flag_enable, flag_weizi is escaped and quoted instead of being checked
            // with isLiteralList.
            sql = "delete from " + CommonClass.tableName.T_Shouyingtiao_Adv_weizi;
            strList.Add(sql);

            sql = "insert into " + CommonClass.tableName.T_Shouyingtiao_Adv_weizi + " values ('" + escapeSqlText(flag_weizi) + "')";
            strList.Add(sql);

            ret = CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, strList);
            if (!ret)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            else
            {
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        /// <summary>
        /// Creates an order. Condition holds four fields: the summary tail, the seat cells, a
        /// seat-id list and a work state. The handler builds a new order number (danhao) and queues
        /// one summary row, one T_order_seat row per seat cell and one seat-state update. It runs
        /// them through dbStoreTran, and the follow-up calls at the end start only after a
        /// successful store.
        /// </summary>
        private void excute_order_add(string condition, ref string resultData)
        {
            string summaryString = string.Empty;
            string seats_string = string.Empty;
            string seatIds_string = string.Empty;
            string workState_string = string.Empty;

            int last;

            try
            {
                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                summaryString = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                seats_string = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                seatIds_string = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                workState_string = condition.Substring(0, last).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The summary text is inserted right after "'danhao'" and closed by the statement's
            // own "')", so its last value is left open. Adding "'" here checks the text as it will
            // appear in the SQL. seatIds_string goes unquoted into an IN list, so it is checked
            // too.
            if (!isLiteralList(summaryString + "'") || !isLiteralList(seatIds_string))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> strList = new List<string>();
            string sql = string.Empty;

            // "D" followed by the ticks of DateTime.Now is the fallback number. The same
            // current_dateTime is reused below, so the number and the CHECKDATE replacement share
            // one instant.
            string danhao = "D";
            DateTime current_dateTime = DateTime.Now;
            danhao += current_dateTime.Ticks.ToString();
            // getCurrentId receives danhao by ref. When it returns false, danhao is rebuilt as "D"
            // plus ticks, in case the call changed it.
            if (!getCurrentId("orderid", ref danhao))
            {
                danhao = "D";
                danhao += current_dateTime.Ticks.ToString();
            }
            else
            {
                // Left-pads the id with zeros to at least five characters. For example "37"
                // becomes "00037", while "123456" is left as it is.
                for (int i = danhao.Trim().Length; 5 > i; i++)
                {
                    danhao = "0" + danhao;
                }

                // The final number is "D", then the day formatted with dateTime_formatString_day
                // with its dashes removed, then the padded id.
                danhao = "D" + current_dateTime.ToString(CommonClass.commonDefine.dateTime_formatString_day).Replace("-", "") + danhao;
            }

            //插入foodlistsummary中
            summaryString = summaryString.Replace(CommonClass.systemInfo.CHECKDATE, current_dateTime.ToString(CommonClass.commonDefine.dateTime_formatString));
            // CHECKDATE inside the summary has just been replaced by the current time in
            // dateTime_formatString. The summary must begin with the comma that follows the quoted
            // number, because nothing else separates them.
            sql = "insert into " + CommonClass.tableName.T_foodListSummaryInfo + " values ('" + danhao + "'" + summaryString + "')";
            strList.Add(sql);

            //插入seat中
            try
            {
                // This is the same cell loop as in the T_fuwufei save. A short tail is ignored,
                // and a missing separator or a failed isLiteralList replies "-3". Nothing is
                // stored in that case, since dbStoreTran has not run yet.
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= seats_string.Length)
                {
                    int seats_last = seats_string.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string seats_string_one = seats_string.Substring(0, seats_last).Trim();

                    seats_string = seats_string.Substring(seats_last + CommonClass.commonFunction.CELL_SEPARATOR.Length);
                    if (!isLiteralList(seats_string_one))
                    {
                        throw new FormatException();
                    }

                    // Each seat cell follows the quoted order number directly, so it must supply
                    // its own leading comma and the remaining seat columns.
                    sql = "insert into " + CommonClass.tableName.T_order_seat + " values ('" + danhao + "'" + seats_string_one + ")";
                    strList.Add(sql);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            //更新座位
            sql = "update " + CommonClass.tableName.T_seat + " set workState='" + escapeSqlText(workState_string) + "' where seatId in (" + seatIds_string + ")";
            // The update sets every seat in seatIds_string to the escaped work state. It is queued
            // last, after the summary and the seat links.
            strList.Add(sql);

            //开启事务
            bool ret = CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, strList);
            // Only a true return from dbStoreTran counts as stored; any other result gives "-2"
            // and skips the follow-up calls.
            if (!ret)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            else
            {
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;

                // getServicestate_thread and save_order_to_obrotix_thread run only on this success
                // path, the second one with the new order number. The reply is already set before
                // they are called.
                CommonClass.appCommonFunction.getServicestate_thread();
                CommonClass.appCommonFunction.save_order_to_obrotix_thread(danhao);
            }
        }

        /// <summary>
        /// Finds the most recent open order on one seat. It selects summary rows whose danhao is
        /// linked to the seat in T_order_seat, leaves out danState '已清台' and '挂单', sorts by
        /// startTime newest first and keeps at most one row.
        /// </summary>
        private void excute_order_get_suminfo_no_jiezhang_by_seatid(string condition, ref string resultData)
        {
            string seatId = string.Empty;

            int last;

            try
            {
                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                seatId = condition.Substring(0, last).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // seatId is placed unquoted into the subquery, so it must pass isSqlId; otherwise the
            // reply is "-3".
            if (!isSqlId(seatId))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string sql = "select * from " + CommonClass.tableName.T_foodListSummaryInfo
                + " where danState<>'已清台' and danState<>'挂单' "
                + "and danhao in (select danhao from " + CommonClass.tableName.T_order_seat + " where seatId=" + seatId + ") "
                + "order by startTime desc limit 0,1";
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);

            if (null == ds)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Returns the seats of an order from two fields, the order number and an order type. By
        /// default it joins T_seat to T_order_seat and returns the T_seat columns for the seats
        /// linked to the order. For type "快餐" or "退单" it returns the T_order_seat rows themselves,
        /// without the join.
        /// </summary>
        private void excute_order_get_desktops_by_danhao(string condition, ref string resultData)
        {
            string readString = string.Empty;
            string ordertype = string.Empty;

            int last;

            try
            {
                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                readString = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                ordertype = condition.Substring(0, last).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The order number is escaped once here because all three possible queries embed
            // readString inside quotes.
            readString = escapeSqlText(readString);
            string sql = "select a.* from " + CommonClass.tableName.T_seat + " as a," + CommonClass.tableName.T_order_seat + " as b " +
                " where a.seatId=b.seatId and b.danhao ='" + readString + "'";

            // Both branches build the same query. Any other type, including an empty one, keeps
            // the join.
            if ("快餐" == ordertype)
            {
                sql = "select * from " + CommonClass.tableName.T_order_seat + " where danhao ='" + readString + "'";
            }
            else if ("退单" == ordertype)
            {
                sql = "select * from " + CommonClass.tableName.T_order_seat + " where danhao ='" + readString + "'";
            }

            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Returns every T_foodListDetail row for the order number in the first field, escaped and
        /// quoted. Whenever dbSelect returns a DataSet, the status is "2" whatever the row count.
        /// </summary>
        private void excute_order_get_foods_by_danhao(string condition, ref string resultData)
        {
            string readString = string.Empty;
            int last;

            try
            {
                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                readString = condition.Substring(0, last).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string sql = string.Empty;

            sql = "select * from " + CommonClass.tableName.T_foodListDetail + " where danhao='" + escapeSqlText(readString) + "'";

            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Rewrites an order in full, or creates one when the number field is empty. Condition
        /// holds 13 fields in this order: danhao, summary tail, seat cells, food cells,
        /// foods_string_tuicai cells, xiadanFood_string cells, payment tail, the seat ids for
        /// workState, workState, the seat ids to free, kahao, huiyuanka_string and conzhixiaofei.
        /// Existing summary, seat, detail and payment rows are deleted and written again.
        /// T_report_tuicai rows are only added.
        /// </summary>
        private void excute_order_modify(string condition, ref string resultData)
        {
            string danhao = string.Empty;
            string summaryString = string.Empty;
            string desktop_string_begin = string.Empty;
            string foods_string = string.Empty;
            string foods_string_tuicai = string.Empty;
            string xiadanFood_string = string.Empty;
            string payString = string.Empty;
            string desktop_string_end = string.Empty;
            string workState_string = string.Empty;
            string desktop_string_free = string.Empty;
            string kahao = string.Empty;
            string huiyuanka_string = string.Empty;
            string conzhixiaofei = string.Empty;

            int last;

            try
            {
                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                danhao = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                summaryString = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                desktop_string_begin = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                foods_string = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                foods_string_tuicai = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                xiadanFood_string = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                payString = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                desktop_string_end = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                workState_string = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                desktop_string_free = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                kahao = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                huiyuanka_string = condition.Substring(0, last).Trim();
                condition = condition.Substring(last + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                last = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                // The last field also needs its own trailing separator; without it IndexOf returns
                // -1 and the request ends as "-3".
                conzhixiaofei = condition.Substring(0, last).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // These fields are embedded unquoted, with the summary given its closing quote as in
            // order creation, so each must pass isLiteralList. Seat, food and foods_string_tuicai
            // cells are checked one by one in their loops. kahao and workState_string are escaped
            // instead, and the xiadanFood_string cells never enter SQL.
            if (!isLiteralList(summaryString + "'") || !isLiteralList(payString) || !isLiteralList(desktop_string_end) || !isLiteralList(desktop_string_free)
                || !isLiteralList(huiyuanka_string) || !isLiteralList(conzhixiaofei))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // danhao is escaped before it is used in the deletes and inserts. If it is empty, a
            // new number is generated below.
            danhao = escapeSqlText(danhao);
            // One timestamp string is used for every CHECKDATE replacement and is also passed to
            // printing, so all rows written by this call carry the same time.
            string current_datetimeString = DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString);

            List<string> strList = new List<string>();
            string sql = string.Empty;

            //插入充值
            if (0 < kahao.Length)
            {
                // When a card number is sent, three statements are queued first. The conzhixiaofei
                // row is inserted with CHECKDATE replaced. Then the T_hy_huiyuanka row for that
                // kahao is deleted and huiyuanka_string is inserted in its place. With an empty
                // kahao, both strings are still checked above but nothing is written from them.
                sql = "insert into " + CommonClass.tableName.T_hy_congzhixiaofei + " values (" + conzhixiaofei.Replace(CommonClass.systemInfo.CHECKDATE, current_datetimeString) + ")";
                strList.Add(sql);

                sql = "delete from " + CommonClass.tableName.T_hy_huiyuanka + " where kahao='" + escapeSqlText(kahao) + "'";
                strList.Add(sql);

                sql = "insert into " + CommonClass.tableName.T_hy_huiyuanka + " values (" + huiyuanka_string + ")";
                strList.Add(sql);
            }

            //插入foodlistsummary中
            if (0 >= danhao.Length)
            {
                // No number was sent, so one is generated exactly as in excute_order_add. Nothing
                // is deleted, and the call acts as a create.
                DateTime current_dateTime = DateTime.Now;
                danhao = "D";
                danhao += current_dateTime.Ticks.ToString();
                if (!getCurrentId("orderid", ref danhao))
                {
                    danhao = "D";
                    danhao += current_dateTime.Ticks.ToString();
                }
                else
                {
                    for (int i = danhao.Trim().Length; 5 > i; i++)
                    {
                        danhao = "0" + danhao;
                    }

                    danhao = "D" + current_dateTime.ToString(CommonClass.commonDefine.dateTime_formatString_day).Replace("-", "") + danhao;
                }
            }
            else
            {
                // An existing number has its summary, seat links, detail and payment rows cleared,
                // so the inserts below replace them instead of adding duplicates. T_report_tuicai
                // is not cleared, so its rows accumulate across modifications of the same order.
                sql = "delete from " + CommonClass.tableName.T_foodListSummaryInfo + " where danhao='" + danhao + "'";
                strList.Add(sql);

                sql = "delete from " + CommonClass.tableName.T_order_seat + " where danhao='" + danhao + "'";
                strList.Add(sql);

                sql = "delete from " + CommonClass.tableName.T_foodListDetail + " where danhao='" + danhao + "'";
                strList.Add(sql);

                sql = "delete from " + CommonClass.tableName.T_order_pay + " where danhao='" + danhao + "'";
                strList.Add(sql);
            }
            // The summary has the same shape as in creation: it starts right after the quoted
            // number, begins with a comma and is closed by "')".
            summaryString = summaryString.Replace(CommonClass.systemInfo.CHECKDATE, current_datetimeString);
            sql = "insert into " + CommonClass.tableName.T_foodListSummaryInfo + " values ('" + danhao + "'" + summaryString + "')";
            strList.Add(sql);

            //插入seat中
            List<string> seats = new List<string>();
            // Each seat cell is added to seats and inserted into T_order_seat after the order
            // number. A parse or check failure replies "-3" before the database is touched.
            try
            {
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= desktop_string_begin.Length)
                {
                    int desktop_begin_last = desktop_string_begin.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string desktop_string_one = desktop_string_begin.Substring(0, desktop_begin_last).Trim();
                    seats.Add(desktop_string_one);

                    desktop_string_begin = desktop_string_begin.Substring(desktop_begin_last + CommonClass.commonFunction.CELL_SEPARATOR.Length);
                    if (!isLiteralList(desktop_string_one))
                    {
                        throw new FormatException();
                    }

                    //插入seat
                    sql = "insert into " + CommonClass.tableName.T_order_seat + " values ('" + danhao + "'" + desktop_string_one + ")";
                    strList.Add(sql);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            //插入foodlistdetail中
            try
            {
                // Each food cell gets CHECKDATE replaced only after isLiteralList passes. It then
                // becomes one T_foodListDetail row after the order number.
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= foods_string.Length)
                {
                    int food_begin_last = foods_string.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string food_string_one = foods_string.Substring(0, food_begin_last).Trim();

                    foods_string = foods_string.Substring(food_begin_last + CommonClass.commonFunction.CELL_SEPARATOR.Length);
                    if (!isLiteralList(food_string_one))
                    {
                        throw new FormatException();
                    }

                    food_string_one = food_string_one.Replace(CommonClass.systemInfo.CHECKDATE, current_datetimeString);
                    sql = "insert into " + CommonClass.tableName.T_foodListDetail + " values ('" + danhao + "'" + food_string_one + ")";
                    strList.Add(sql);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> foods_tui = new List<string>();
            //插入退菜
            try
            {
                // Unlike the seat and food loops, this loop trims the remainder after each cell,
                // so whitespace between cells is dropped. foods_tui receives each cell before
                // CHECKDATE is replaced; the time reaches printing separately as the checkdate
                // argument.
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= foods_string_tuicai.Length)
                {
                    int tuicai_begin_last = foods_string_tuicai.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string tuicai_string_one = foods_string_tuicai.Substring(0, tuicai_begin_last).Trim();
                    foods_tui.Add(tuicai_string_one);

                    foods_string_tuicai = foods_string_tuicai.Substring(tuicai_begin_last + CommonClass.commonFunction.CELL_SEPARATOR.Length).Trim();
                    if (!isLiteralList(tuicai_string_one))
                    {
                        throw new FormatException();
                    }

                    //插入退菜
                    tuicai_string_one = tuicai_string_one.Replace(CommonClass.systemInfo.CHECKDATE, current_datetimeString);
                    sql = "insert into " + CommonClass.tableName.T_report_tuicai + " values ('" + danhao + "'" + tuicai_string_one + ")";
                    strList.Add(sql);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            //插入orderpay
            if (CommonClass.commonFunction.CELL_SEPARATOR.Length <= payString.Length)
            {
                // A payment row is inserted only when payString is at least CELL_SEPARATOR.Length
                // long. Shorter text, including an empty one, leaves the order with no T_order_pay
                // row after the delete above.
                sql = "insert into " + CommonClass.tableName.T_order_pay + " values ('" + danhao + "'" + payString + ")";
                strList.Add(sql);
            }

            //更新座位
            if (0 < desktop_string_end.Length)
            {
                // The seats in desktop_string_end take the escaped workState_string. An empty list
                // skips this update.
                sql = "update " + CommonClass.tableName.T_seat + " set workState='" + escapeSqlText(workState_string) + "' where seatId in (" + desktop_string_end + ")";
                strList.Add(sql);
            }

            if (0 < desktop_string_free.Length)
            {
                // The seats in desktop_string_free are set to '空闲'. This statement is queued after
                // the workState update, so it is the later of the two for any seat listed in both.
                sql = "update " + CommonClass.tableName.T_seat + " set workState='空闲' where seatId in (" + desktop_string_free + ")";
                strList.Add(sql);
            }

            List<string> foods_xiadan = new List<string>();
            //收集下单菜品
            try
            {
                // Only gathers the xiadanFood_string cells into foods_xiadan for printing; none of
                // them become SQL. A missing separator still rejects the whole request with "-3",
                // before dbStoreTran runs.
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= xiadanFood_string.Length)
                {
                    int xiadan_begin_last = xiadanFood_string.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string xiadan_string_one = xiadanFood_string.Substring(0, xiadan_begin_last).Trim();

                    foods_xiadan.Add(xiadan_string_one);

                    xiadanFood_string = xiadanFood_string.Substring(xiadan_begin_last + CommonClass.commonFunction.CELL_SEPARATOR.Length).Trim();
                    xiadan_string_one = xiadan_string_one.Replace(CommonClass.systemInfo.CHECKDATE, current_datetimeString);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            //开启事务
            bool ret = CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, strList);
            if (!ret)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            else
            {
                //打印
                printFoods(foods_tui, foods_xiadan, danhao, current_datetimeString);

                // printFoods runs only after dbStoreTran succeeds, and it starts its own thread,
                // so this reply is set without waiting for printing.
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("修改订单成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;

                // These are the same follow-up calls as after an order is created, given the final
                // order number, including one that was just generated.
                CommonClass.appCommonFunction.getServicestate_thread();
                CommonClass.appCommonFunction.save_order_to_obrotix_thread(danhao);
            }
        }

        /// <summary>
        /// Starts a new thread on printFoods_thread and returns at once. The four values travel in
        /// one object array in the order foods_tui, foods_xiadan, danhao, checkdate, and the thread
        /// method has to unpack them in that order. The thread is not marked as background, so
        /// under the .NET default it keeps the process alive until it finishes.
        /// </summary>
        private void printFoods(List<string>foods_tui,List<string>foods_xiadan,string danhao,string checkdate)
        {
            Thread newThread = new Thread(printFoods_thread);
            newThread.Start(new object[] { foods_tui, foods_xiadan, danhao, checkdate });
        }
    }
}
