/*
 * Request handlers that each take a `condition` string of fields, turn it into SQLite statements
 * and write a reply into `resultData`. That reply is a status code, `SOCKET_SEPARATOR`, a JSON
 * payload and a closing `SOCKET_SEPARATOR`. The codes are "2" for success, "3" for an existing
 * record, "-2" for a database failure, "-3" for unparsable input and "-5" for bad paging values.
 * Write handlers collect their statements in a list and pass it once to `SqliteClass.dbStoreTran`,
 * so an early return writes nothing. Read handlers call `SqliteClass.dbSelect` and
 * `commonFunction.makeJson`. Client-supplied value lists have the `systemInfo.CHECKDATE`
 * placeholder replaced with the current time and must pass `isLiteralList` before they are
 * concatenated into an insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using CommonClass;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace obtezo
{
    partial class processer
    {
        #region <退单流水>
        /// <summary>
        /// 111：退单流水
        /// </summary>
        private void excute_order_modify_td(string condition, ref string resultData)
        {
            // The fields arrive in this order: danhao, stmain, value, stdetail, stdetailvalue,
            // payinfo, pay, qiantaixinxi, port, remark. Only danhao, stmain, stdetail and pay are
            // used below.
            string danhao = string.Empty;
            string stmain = string.Empty;
            string value = string.Empty;
            string stdetail = string.Empty;
            string stdetailvalue = string.Empty;
            string payinfo = string.Empty;
            string pay = string.Empty;
            string qiantaixinxi = string.Empty;
            string port = string.Empty;
            string remark = string.Empty;
            int indexpos;
            try
            {
                // Each field is the text up to the next `SOCKET_SEPARATOR`, trimmed, and the rest
                // of the string carries on to the next step. If a separator is missing, `IndexOf`
                // returns -1 and `Substring(0, -1)` throws, which the catch turns into a "-3"
                // reply.
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                danhao = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                stmain = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                value = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                stdetail = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                stdetailvalue = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                payinfo = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                pay = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                qiantaixinxi = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                port = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // The last field also needs a trailing separator, or this line throws; any text
                // after it is ignored.
                remark = condition.Substring(0, indexpos).Trim();
            }
            catch
            {
                // This returns before any statement is built, so a malformed request never touches
                // the database.
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Doubling single quotes keeps danhao inside the quoted literal it is placed in, in
            // every delete, insert and select below.
            danhao = danhao.Replace("'", "''");

            List<string> sqlList = new List<string>();
            string sqlstr = string.Empty;
            bool isNewOrder = false;
            // An empty danhao means a new record is created, with a generated key, instead of
            // replacing an existing one.
            if (0 >= danhao.Length)
            {
                //申请订单号
                DateTime t = DateTime.Now;
                // The ticks-based value is the fallback key; `getCurrentId` receives it by ref,
                // and on success the call replaces it with the next "orderid" counter.
                danhao = "T" + t.Ticks.ToString();
                isNewOrder = true;
                if (!getCurrentId("orderid", ref danhao))
                {
                    // The fallback is assigned again because the ref call may have changed danhao
                    // before it failed.
                    danhao = "T" + t.Ticks.ToString();
                }
                else
                {
                    // The counter is left-padded with zeros to at least five characters, so 42
                    // becomes "00042"; a value with five or more digits is left unchanged.
                    for (int i = danhao.Trim().Length; i < 5; i++)
                    {
                        danhao = "0" + danhao;
                    }
                    // The key becomes "T", then the current day in `dateTime_formatString_day`
                    // with every "-" removed, then the padded counter.
                    danhao = "T" + t.ToString(commonDefine.dateTime_formatString_day).Replace("-", "") + danhao;
                }
            }
            else
            {
                // For an existing danhao, its summary, detail and pay rows are deleted first so
                // that the inserts below replace them. These statements run in the same
                // `dbStoreTran` call as the inserts.
                sqlstr = "delete from " + tableName.T_foodListSummaryInfo_td + " where danhao='" + danhao + "'";
                sqlList.Add(sqlstr);
                sqlstr = "delete from " + tableName.T_foodListDetail + " where danhao='" + danhao + "'";
                sqlList.Add(sqlstr);
                sqlstr = "delete from " + tableName.T_order_pay + " where danhao='" + danhao + "'";
                sqlList.Add(sqlstr);
            }
            DateTime dttime = DateTime.Now;
            // One timestamp is taken and reused for every placeholder, so the summary and detail
            // rows of one request carry the same time.
            string checkdate = dttime.ToString(commonDefine.dateTime_formatString);
            stmain = stmain.Replace(systemInfo.CHECKDATE, checkdate);
            // stmain must start with a comma and supply the remaining columns with the closing
            // quote of its last value left off. This line adds that quote and the closing
            // parenthesis, so ",'a','b" becomes "values ('danhao','a','b')".
            sqlstr = "insert into " + tableName.T_foodListSummaryInfo_td + " values ('" + danhao + "'" + stmain + "')";
            sqlList.Add(sqlstr);
            // Only a newly keyed record gets a `T_order_seat` row; a replaced one keeps the seat
            // row it already has, because the deletes above do not touch that table.
            if (isNewOrder)
            {
                string seatid = "1";
                // If the "td_seatid" counter cannot be read, the seat id falls back to "1".
                if (!getCurrentId("td_seatid", ref seatid))
                {
                    seatid = "1";
                }
                sqlstr = "insert into " + tableName.T_order_seat + " values ('" + danhao + "'," + seatid + ",'退单流水')";
                sqlList.Add(sqlstr);
            }
            try
            {
                // Each detail row in stdetail ends with `CELL_SEPARATOR`. The loop consumes one
                // row per pass and stops once fewer characters than one separator remain, so an
                // empty stdetail adds no detail rows.
                while (commonFunction.CELL_SEPARATOR.Length <= stdetail.Length)
                {
                    // A trailing fragment with no closing `CELL_SEPARATOR` makes `IndexOf` return
                    // -1; `Substring` then throws and the catch answers "-3".
                    int posindex = stdetail.IndexOf(commonFunction.CELL_SEPARATOR);
                    string stvalue = stdetail.Substring(0, posindex).Trim();
                    stdetail = stdetail.Substring(posindex + commonFunction.CELL_SEPARATOR.Length);
                    stvalue = stvalue.Replace(systemInfo.CHECKDATE, checkdate);
                    // Each row is checked after the placeholder is replaced, so the text inserted
                    // is exactly the text validated; one bad row rejects the whole request.
                    if (!isLiteralList(stvalue))
                    {
                        resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                        return;
                    }
                    // The row text continues the values list after danhao, so it must begin with a
                    // comma, as in ",1,'x'". This line supplies only the closing parenthesis.
                    sqlstr = "insert into " + tableName.T_foodListDetail + " values ('" + danhao + "'" + stvalue + ")";
                    sqlList.Add(sqlstr);
                }
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // pay is a single row, not split on `CELL_SEPARATOR`. It is inserted only when it is
            // at least one separator long, so an empty pay writes no pay row.
            if (commonFunction.CELL_SEPARATOR.Length <= pay.Length)
            {
                if (!isLiteralList(pay))
                {
                    resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                    return;
                }
                sqlstr = "insert into " + tableName.T_order_pay + " values ('" + danhao + "'" + pay + ")";
                sqlList.Add(sqlstr);
            }

            // The deletes and all inserts go to the database in this one list, so a replaced
            // record is rewritten by one call, and a false result answers "-2".
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            #region 返回数据到客户端
            // The stored summary row is read back by danhao, which may be the newly generated key,
            // so the client learns the key it was given.
            sqlstr = "select * from " + tableName.T_foodListSummaryInfo_td + " where danhao='" + danhao + "'";
            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sqlstr);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            commonFunction.makeJson(ds, ref resultData);
            // The JSON produced by `makeJson` is wrapped with the success code "2" and separators.
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
            #endregion
        }
        #endregion
        
        #region <会员>
        /// <summary>
        /// 14：获取会员卡列表
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_hy_huiyuanka_get(string condition, ref string resultData)
        {
            string dtstart = string.Empty;
            string dtend = string.Empty;
            string field = string.Empty;
            string fieldvalue = string.Empty;
            string pageindex = string.Empty;
            string pagesize = string.Empty;
            string kahao = string.Empty;
            // The fields are dtstart, dtend, field, fieldvalue, pageindex, pagesize and kahao.
            // Each field, the last one included, must end with `SOCKET_SEPARATOR`.
            int indexpos;
            try
            {
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                dtstart = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                dtend = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                field = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldvalue = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                pageindex = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                pagesize = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                kahao = condition.Substring(0, indexpos).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // `stringToInt` turns the page values into the offset and row count used in the LIMIT
            // clause; a false result answers "-5" before any query runs.
            Int32 startIndex = 0;
            Int32 pageSize = 0;
            if (false == stringToInt(pageindex, pagesize, ref startIndex, ref pageSize))
            {
                resultData = "-5" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("请求的页数或页面大小无效！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // field is concatenated as a column name rather than as a quoted value, so it must be
            // letters, digits or underscores. It is checked only when fieldvalue is non-empty,
            // because only then is it used.
            if (0 < fieldvalue.Length && !Regex.IsMatch(field, @"^\w+$"))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The quoted values are escaped by doubling single quotes; field is not escaped here,
            // because the regex above already restricts it.
            dtstart = dtstart.Replace("'", "''");
            dtend = dtend.Replace("'", "''");
            fieldvalue = fieldvalue.Replace("'", "''");
            kahao = kahao.Replace("'", "''");

            // The shared FROM/WHERE tail joins each card to its type and keeps cards whose
            // checkdate falls between dtstart and dtend as SQLite compares them. Cards whose
            // typeid has no type row are left out.
            string sqlstr = " from " + tableName.T_hy_huiyuanka + " as a," + tableName.T_hy_huiyuantype +
                " as b where a.typeid=b.typeid and a.checkdate between '" + dtstart + "' and '" + dtend + "'";
            if (0 < fieldvalue.Length)
            {
                // typename is the only searchable column that lives on the type table, so it is
                // qualified with b; every other name is taken as a card column on a.
                if ("typename" == field)
                {
                    // The value is matched as a substring: "12" matches any value containing "12".
                    sqlstr += " and b." + field + " like '%" + fieldvalue + "%'";
                }
                else
                {
                    sqlstr += " and a." + field + " like '%" + fieldvalue + "%'";
                }
            }
            if (0 < kahao.Length)
            {
                // Unlike the filter above, a card number is matched exactly.
                sqlstr += " and a.kahao='" + kahao + "'";
            }
            sqlstr += " order by a.paixuid";

            // The count subquery reuses the same tail without the LIMIT. Every returned row
            // therefore carries the total number of matching cards, which the client can use to
            // count pages.
            string sqlstr2 = "select (select count(*) " + sqlstr + ") as totalcount,"
                + "a.paixuid, a.kahao, a.typeid,"
                + "b.typename as typename, b.zhekou, a.jifen,a.jinger,b.touzhierdu, a.state,a.beizhu,a.checkdate " + sqlstr;
            // SQLite reads "LIMIT a,b" as skip a rows and return b rows.
            sqlstr2 += " LIMIT " + startIndex + "," + pageSize;

            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sqlstr2);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            commonFunction.makeJson(ds, ref resultData);
            // An empty page is still a success, with whatever `makeJson` produces for an empty
            // DataSet.
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 15：增加会员卡
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_hy_huiyuanka_add(string condition, ref string resultData)
        {
            string danhao = string.Empty;
            string dangheishu = string.Empty;
            string stimenums = string.Empty;
            string val = string.Empty;
            // The fields are danhao (the first card number), dangheishu, stimenums (how many cards
            // to create) and val (the remaining column values).
            int indexpos;
            try
            {
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                danhao = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                dangheishu = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                stimenums = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                val = condition.Substring(0, indexpos).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            int stimes = 0;
            try
            {
                // A non-numeric count becomes 0 and is then rejected together with zero and
                // negative counts.
                stimes = Convert.ToInt32(stimenums);
            }
            catch
            {
                stimes = 0;
            }
            if (stimes <= 0)
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            int dangher = 1;
            try
            {
                // A missing or non-numeric dangheishu defaults to 1 and becomes the first column
                // of each new card; zero or negative values are passed through.
                dangher = Convert.ToInt32(dangheishu);
            }
            catch
            {
                dangher = 1;
            }

            Int64 i = 0;
            try
            {
                // The starting number must parse as a positive Int64. This also means danhao needs
                // no quote escaping in the queries below.
                i = Convert.ToInt64(danhao);
            }
            catch
            {
                i = 0;
            }
            if (0 >= i)
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Existing card numbers at or above the start are collected into ",a,b,c,". Wrapping
            // the number being tested in commas makes the check match whole entries only, so "10"
            // does not match inside ",110,".
            string sqlData = ",";
            string sqlstr = "select kahao from " + tableName.T_hy_huiyuanka + " where kahao>='" + danhao + "'";
            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sqlstr);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            DataTableReader dr = ds.CreateDataReader();
            while (dr.Read())
            {
                sqlData += dr["kahao"].ToString() + ",";
            }

            // If the starting number itself already exists, the whole request answers "3" and
            // nothing is created. The check uses danhao as sent, while the loop below uses the
            // parsed number, so "007" is tested as "007" but generated as 7.
            if (0 <= sqlData.IndexOf("," + danhao + ","))
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("此会员卡号已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string checkdate = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            List<string> sqlList = new List<string>();
            // val is validated once, with the same placeholder replacement that every insert below
            // applies, since every new card gets the same values.
            if (!isLiteralList(val.Replace(systemInfo.CHECKDATE, checkdate)))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // count advances only when a card is inserted, while i advances on every pass, so
            // taken numbers are skipped. Example: start 100, three cards, 101 already taken, gives
            // inserts 100, 102 and 103.
            for (int count = 0; count < stimes; )
            {
                string stnum = i.ToString();
                i = i + 1;
                if (0 > sqlData.IndexOf("," + stnum + ","))
                {
                    // The row is dangher, the generated number and then val, so val must supply
                    // every remaining column, separated by commas.
                    sqlstr = "insert into " + tableName.T_hy_huiyuanka
                        + " values ('" + dangher.ToString() + "','" + stnum + "'," + val.Replace(systemInfo.CHECKDATE, checkdate) + ")";
                    sqlList.Add(sqlstr);
                    ++ count;
                }
            }

            // All generated cards are written in one call; if it fails, the reply is "-2".
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("成功！") + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 16：修改会员卡
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_hy_huiyuanka_modify(string condition, ref string resultData)
        {
            string danhao = string.Empty;
            string val = string.Empty;
            int indexpos;
            try
            {
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                danhao = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                // Everything after the first field becomes val, with every `SOCKET_SEPARATOR`
                // removed rather than split on, so val is the full values list of the new card
                // row.
                val = condition.Replace(commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            danhao = danhao.Replace("'", "''");

            List<string> sqlList = new List<string>();
            // The card is replaced by a delete followed by an insert. The new row's kahao comes
            // from val, so it may differ from danhao, and the old row is still removed.
            string sqlstr = " delete from " + tableName.T_hy_huiyuanka + " where kahao='" + danhao + "'";
            sqlList.Add(sqlstr);
            // The check runs before `dbStoreTran`, so on failure the queued delete never runs and
            // the card is unchanged.
            if (!isLiteralList(val))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            sqlstr = "insert into " + tableName.T_hy_huiyuanka + " values (" + val + ")";
            sqlList.Add(sqlstr);
            // The delete and the insert are sent in one list, so a failed call reports "-2" and
            // the card row is not left half-replaced by this handler.
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("保存成功！") + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 23：获取会员列表
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_hy_huiyuan_get(string condition, ref string resultData)
        {
            string dtstart = string.Empty;
            string dtend = string.Empty;
            string field = string.Empty;
            string fieldvalue = string.Empty;
            string pageindex = string.Empty;
            string pagesize = string.Empty;
            string telnum = string.Empty;
            string shengfenzhen = string.Empty;
            string kahao = string.Empty;
            // The fields are dtstart, dtend, field, fieldvalue, pageindex, pagesize, telnum,
            // shengfenzhen and kahao, and each one must end with `SOCKET_SEPARATOR`.
            int indexpos;
            try
            {
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                dtstart = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                dtend = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                field = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldvalue = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                pageindex = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                pagesize = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                telnum = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                shengfenzhen = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                kahao = condition.Substring(0, indexpos).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            Int32 startIndex = 0;
            Int32 pageSize = 0;
            if (false == stringToInt(pageindex, pagesize, ref startIndex, ref pageSize))
            {
                resultData = "-5" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("请求的页数或页面大小无效！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // As with the card list, field is used as a bare column name and must match `^\w+$`
            // whenever a search value is given.
            if (0 < fieldvalue.Length && !Regex.IsMatch(field, @"^\w+$"))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            dtstart = dtstart.Replace("'", "''");
            dtend = dtend.Replace("'", "''");
            fieldvalue = fieldvalue.Replace("'", "''");
            telnum = telnum.Replace("'", "''");
            shengfenzhen = shengfenzhen.Replace("'", "''");
            kahao = kahao.Replace("'", "''");

            // Members are left-joined to their cards, but the WHERE clause requires
            // `b.typeid=c.typeid`. A member without a card, or whose card has no type row, is
            // therefore excluded, just as an inner join would exclude it.
            string sqlstr = " from " + tableName.T_hy_huiyuan
                + " as a left join " + tableName.T_hy_huiyuanka + " as b on a.kahao=b.kahao," + tableName.T_hy_huiyuantype +
                " as c where b.typeid=c.typeid and a.checkdate  between '" + dtstart + "' and '" + dtend + "'";
            if (0 < fieldvalue.Length)
            {
                // Here field is always taken as a member column on a, so searching by card type
                // name is not possible in this list.
                sqlstr += " and a." + field + " like '%" + fieldvalue + "%'";
            }
            // Phone, shengfenzhen and card number are exact-match filters, added only when
            // non-empty, and combined with AND.
            if (0 < telnum.Length)
            {
                sqlstr += " and a.telnum='" + telnum + "'";
            }
            if (0 < shengfenzhen.Length)
            {
                sqlstr += " and a.shengfenzhen='" + shengfenzhen + "'";
            }
            if (0 < kahao.Length)
            {
                sqlstr += " and a.kahao='" + kahao + "'";
            }
            sqlstr += " order by a.paixuid";

            // Every row carries totalcount, from the same tail without LIMIT, then all member
            // columns and then the card and type columns. kahao, paixuid and checkdate therefore
            // appear from both a and b.
            string sqlstr2 = "select (select count(*) " + sqlstr + ") as totalcount,a.*,"
                + "b.paixuid, b.kahao, b.typeid,"
                + "c.typename as typename, c.zhekou, b.jifen,b.jinger,c.touzhierdu, b.state,b.beizhu,b.checkdate " + sqlstr;
            sqlstr2 += " LIMIT " + startIndex + "," + pageSize;

            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sqlstr2);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 24：添加会员
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_hy_huiyuan_add(string condition, ref string resultData)
        {
            string tel = string.Empty;
            string shengfenzhen = string.Empty;
            string kahao = string.Empty;
            string paixuid = string.Empty;
            string val1 = string.Empty;
            string val2 = string.Empty;
            // The fields are tel, shengfenzhen, kahao, paixuid, then val1 (the member row values)
            // and val2 (the card values after paixuid and kahao).
            int indexpos;
            try
            {
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                tel = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                shengfenzhen = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                kahao = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                paixuid = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                val1 = condition.Substring(0, indexpos).Trim();
                condition = condition.Substring(indexpos + commonFunction.SOCKET_SEPARATOR.Length);
                indexpos = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                val2 = condition.Substring(0, indexpos).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // val1 and val2 are not escaped here; they are validated with `isLiteralList` further
            // down instead.
            tel = tel.Replace("'", "''");
            shengfenzhen = shengfenzhen.Replace("'", "''");
            kahao = kahao.Replace("'", "''");
            paixuid = paixuid.Replace("'", "''");

            // The duplicate check matches an existing member by phone or by shengfenzhen,
            // whichever was given, or by either one when both were given.
            string sqlstr = "select * from " + tableName.T_hy_huiyuan
                + " where 1=1 ";
            if (0 < tel.Length)
            {
                if (0 < shengfenzhen.Length)
                {
                    sqlstr += " and (telnum='" + tel + "' or shengfenzhen='" + shengfenzhen + "')";
                }
                else
                {
                    sqlstr += " and telnum='" + tel + "'";
                }
            }
            else if (0 < shengfenzhen.Length)
            {
                sqlstr += " and shengfenzhen='" + shengfenzhen + "'";
            }
            else
            {
                // With neither value given, "1=0" makes the check find nothing, so the member is
                // added without any duplicate test.
                sqlstr += " and 1=0";
            }

            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sqlstr);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            DataTableReader dr = ds.CreateDataReader();
            // Any matching member, even a single row, stops the request with "3" before anything
            // is written.
            if (dr.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("此会员已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The card is looked up so that an existing card keeps its own paixuid and checkdate
            // when it is rewritten below.
            sqlstr = "select * from " + tableName.T_hy_huiyuanka
                + " where kahao='" + kahao + "'";
            ds = SqliteClass.dbSelect(systemInfo.strConnection, sqlstr);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            dr = ds.CreateDataReader();

            List<string> sqlList = new List<string>();
            string checkdate = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            // Both value lists are checked before any statement is queued, so a bad val1 or val2
            // answers "-3" with nothing written.
            if (!isLiteralList(val1.Replace(systemInfo.CHECKDATE, checkdate))
                || !isLiteralList(val2.Replace(systemInfo.CHECKDATE, checkdate)))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The card reader was opened before the validation and is read only now. A found card
            // is deleted and re-inserted with its stored paixuid, and with its stored checkdate in
            // place of the placeholder, so only the val2 columns change.
            if (dr.Read())
            {
                sqlstr = "delete from " + tableName.T_hy_huiyuanka + " where kahao='" + kahao + "'";
                sqlList.Add(sqlstr);
                sqlstr = "insert into " + tableName.T_hy_huiyuanka + " values ('" + dr["paixuid"].ToString()
                    + "','" + kahao + "'," + val2.Replace(systemInfo.CHECKDATE, dr["checkdate"].ToString()) + ")";
                sqlList.Add(sqlstr);
            }
            else
            {
                // For a new card, the client's paixuid is used and the placeholder becomes the
                // current time.
                sqlstr = "insert into " + tableName.T_hy_huiyuanka + " values ('" + paixuid
                    + "','" + kahao + "'," + val2.Replace(systemInfo.CHECKDATE, checkdate) + ")";
                sqlList.Add(sqlstr);
            }
            // The member row is built entirely from val1, after the card statements, in the same
            // list.
            sqlstr = "insert into " + tableName.T_hy_huiyuan + " values (" + val1.Replace(systemInfo.CHECKDATE, checkdate) + ")";
            sqlList.Add(sqlstr);
            // The card replacement or creation and the member insert are sent in one call; a false
            // result answers "-2".
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("成功！") + commonFunction.SOCKET_SEPARATOR;
        }

        #endregion
	}
}
