/*
 * Handles report and sync requests. Each method reads its parameters from a condition string of
 * fields, each ending in commonFunction.SOCKET_SEPARATOR, builds SQLite SQL text, runs it through
 * SqliteClass and writes a reply into resultData: a status code, the separator, a JSON body and a
 * closing separator. The report methods return day-by-day sales totals, item and category sales
 * over both summary tables, and paged per-employee figures with a total-count column. The two sync
 * methods stop while any seat is in use, then pass all their updates and inserts to one
 * dbStoreTran call. Status codes used are "2" on completion, "3" for seats in use, "-2" for a
 * database failure, "-3" for unparsable parameters and "-5" for bad paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CommonClass;

namespace obtezo
{
    partial class processer
    {
        /// <summary>
        /// 销售营业额报表
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_report_xiaopiao_rishouru(string condition, ref string resultData)
        {
            // Both dates must be non-empty. Unlike the other reports, this one has no unfiltered
            // fallback; an empty date is answered with "-3".
            string beginDate = string.Empty;
            string endDate = string.Empty;
            // 解析传入的参数
            try
            {
                // If a field lacks its trailing separator, IndexOf returns -1 and Substring(0, -1)
                // throws. A null condition throws too. Either way the catch turns it into a "-3"
                // reply, so every field, the last included, must end with the separator.
                int pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                beginDate = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                endDate = condition.Substring(0, pos_find).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // This check lies outside the try. An empty field parses without error, so it has to
            // be caught here.
            if (0 >= beginDate.Length || 0 >= endDate.Length)
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // 查询营业额数据
            string sql = string.Empty;

            // Only the first ten characters of beginDate seed the day loop. Any time part is
            // dropped, so each day is queried as a whole. This Substring is outside the try, so a
            // beginDate shorter than ten characters throws from here and is not turned into a "-3"
            // reply.
            string tmpDate = beginDate.Substring(0, 10);
            // The loop runs while the day text sorts before endDate. If endDate is a bare day
            // string, that last day is left out. If it carries a time after the day, its
            // ten-character prefix sorts lower, so that day is included. An endDate that is not
            // after the first day adds no select, and sql stays empty.
            while (0 > tmpDate.CompareTo(endDate))
            {
                string dateValue = escapeSqlValue(tmpDate);
                // One select per day is chained with "union", giving one row per day. The upper
                // bound "99:99:99" sorts after any two-digit time, so text comparison takes in
                // every endTime on that day. Rows come from both summary tables combined.
                sql += " select '" + dateValue + "' as checkdate, " +
                        " sum(totalMoney) as totalMoney " +
                        " from (select * from " + tableName.T_foodListSummaryInfo + " union select * from " + tableName.T_foodListSummaryInfo_kc + ") " +
                        " where endTime between '" + dateValue + " 00:00:00" + "' and '" + dateValue + " 99:99:99" + "' union";

                // The next day is parsed and formatted again with the day format string, so the
                // loop comparison stays between strings of the same shape.
                DateTime d = DateTime.Parse(tmpDate);
                tmpDate = d.AddDays(1).ToString(commonDefine.dateTime_formatString_day);
            }
            // Each day's select ends with "union", so the last one is cut off to leave valid SQL.
            if (sql.EndsWith("union"))
            {
                sql = sql.Substring(0, sql.Length - "union".Length);
            }
            // dbSelect signals failure with null, and every caller in this file maps that to a
            // "-2" reply.
            System.Data.DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // 将结果集转成json格式
            commonFunction.makeJson(ds, ref resultData);

            // makeJson writes the JSON of the result set into resultData. The status code and
            // separators are then wrapped around it.
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 销售菜品明细表
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_report_xiaopiao_caipingmingxi(string condition, ref string resultData)
        {
            string beginDate = string.Empty;
            string endDate = string.Empty;
            // 解析传入的参数
            try
            {
                int pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                beginDate = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                endDate = condition.Substring(0, pos_find).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string dateCondition = "";
            // The date filter is added only when both dates are given. Otherwise every bill in
            // both summary tables counts, so an empty date pair gives an all-time report.
            if (0 < beginDate.Length && 0 < endDate.Length)
            {
                dateCondition = " and endTime between '" + escapeSqlValue(beginDate) + "' and '" + escapeSqlValue(endDate) + "'";
            }
            // 查询销售菜品明细
            string sql = string.Empty;
            // Detail rows are kept when their danhao appears in either summary table. The same
            // date filter applies to both halves of the union. Quantities and the price column are
            // summed per item name, with price summed as stored rather than multiplied by amount.
            sql = "select sjcpName as name, sum(amount) as amount, sum(price) as price from " + tableName.T_foodListDetail +
                    " where danhao in (select danhao from " + tableName.T_foodListSummaryInfo + " where 1=1 " + dateCondition +
                    " union " +
                    " select danhao from " + tableName.T_foodListSummaryInfo_kc + " where 1=1 " + dateCondition + ")";
            sql += " group by sjcpName order by amount desc";
            System.Data.DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // 将结果集转成json格式
            commonFunction.makeJson(ds, ref resultData);

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 销售菜类明细表
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_report_xiaopiao_caileimingxi(string condition, ref string resultData)
        {
            string beginDate = string.Empty;
            string endDate = string.Empty;
            // 解析传入的参数
            try
            {
                int pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                beginDate = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                endDate = condition.Substring(0, pos_find).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string dateCondition = "";
            if (0 < beginDate.Length && 0 < endDate.Length)
            {
                dateCondition = " and endTime between '" + escapeSqlValue(beginDate) + "' and '" + escapeSqlValue(endDate) + "'";
            }
            // 查询销售菜类明细
            string sql = string.Empty;
            // The comma joins are inner joins from detail to sjcp by sjcpId and on to sjcl by
            // sjclId. A detail row whose item or category has no match is therefore left out of
            // the totals.
            sql = "select c.[sjclName] as name, sum(a.amount) as amount, sum(a.price) as price " +
                " from " + tableName.T_foodListDetail + " as a," + tableName.T_sjcp + " as b, " + tableName.T_sjcl + " as c " +
                " where a.[sjcpId]=b.[sjcpId] and b.[sjclId]=c.[sjclId] and a.danhao in (select danhao from " + tableName.T_foodListSummaryInfo + " where 1=1 " + dateCondition +
                " union " +
                " select danhao from " + tableName.T_foodListSummaryInfo_kc + " where 1=1 " + dateCondition + ")";

            // Rows are ordered by the summed amount, with the largest quantity first.
            sql += " group by c.[sjclName] order by amount desc";
            System.Data.DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // 将结果集转成json格式
            commonFunction.makeJson(ds, ref resultData);

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 员工业绩统计表
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_report_yuangongjixiao(string condition, ref string resultData)
        {
            // 变量初始化
            string beginDate = string.Empty;
            string endDate = string.Empty;
            // condItem names a column to filter on and condValue is the text it must contain. The
            // two are used only together.
            string condItem = string.Empty;
            string condValue = string.Empty;
            string pageId = string.Empty;
            string pageSize = string.Empty;
            // 解析传入的参数
            try
            {
                // 截取开始日期 
                int pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                beginDate = condition.Substring(0, pos_find).Trim();

                // Each step drops the consumed field and its separator, so the next IndexOf finds
                // the following field.
                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // 截取结束日期
                endDate = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // 截取查询条件名称
                condItem = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // 截取查询条件的值
                condValue = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // 截取请求的页数
                pageId = condition.Substring(0, pos_find).Trim();

                // pageSize takes whatever remains, with separators removed, so the last field may
                // come with or without its trailing separator.
                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                // 截取请求的页面大小
                pageSize = condition.Replace(commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // 解析请求的页数和页面大小
            int startId = 0;
            int rowNum = 0;
            // On success startId holds the row offset and rowNum the page size for the limit
            // clause. An empty, non-numeric or out-of-range value gives "-5".
            if(!stringToInt(pageId, pageSize, ref startId, ref rowNum))
            {
                resultData = "-5" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("请求的页数或页面大小无效！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // 检查查询条件
            if (0 < condValue.Length && !isColumnName(condItem))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Quotes are doubled here, after the length checks, because every later use puts these
            // values inside single-quoted literals.
            beginDate = escapeSqlValue(beginDate);
            endDate = escapeSqlValue(endDate);
            condValue = escapeSqlValue(condValue);
            // 查询总记录数
            string sql = "(select count(*) from (select * from DC_foodListDetail where 1=1 ";
            if (0 < beginDate.Length && 0 < endDate.Length)
            {
                // Both date bounds must be present for the filter. With only one, the report
                // covers all dates.
                sql += " and checkdate between '" + beginDate + "' and '" + endDate + "'";
            }
            if (0 < condValue.Length)
            {
                sql += " and " + condItem + " like '%" + condValue + "%'";
            }
            // Grouping by userId and counting the groups gives the number of employees that match
            // the filters, not the number of rows. The outer query repeats this as totalcount on
            // each row, so a client can work out the page count.
            sql += " group by userId)) ";
            
            // Repeats the same filters with alias c for the correlated subquery. That subquery
            // counts the distinct bills of each employee under the same date and condition limits
            // as the main rows.
            string zongji_dancount_sql = string.Empty;
            if (0 < beginDate.Length && 0 < endDate.Length)
            {
                zongji_dancount_sql += " and c.checkdate between '" + beginDate + "' and '" + endDate + "'";
            }
            if (0 < condValue.Length)
            {
                zongji_dancount_sql += " and c." + condItem + " like '%" + condValue + "%'";
            }
            
            // 查询员工业绩统计表数据
            sql = "select " + sql + " as totalcount, " +
                " b.loginName, " +
                " b.[userName], " +
                " (select count(*) from (select distinct c.danhao from " + tableName.T_foodListDetail + " as c where c.userid = a.userid "+zongji_dancount_sql+")) as dan_count, " +
                " sum(a.amount) as amount," +
                "sum(a.amount*a.price) as price " +
                " from " + tableName.T_foodListDetail + " as a " +
                " left join " + tableName.T_user + " as b on a.[userid]=b.userid" +
                " where 1=1 ";

            // The same filters are applied a third time to the main rows, so the totals, the bill
            // counts and totalcount all cover the same set.
            if (0 < beginDate.Length && 0 < endDate.Length)
            {
                sql += " and a.checkdate between '" + beginDate + "' and '" + endDate + "'";
            }
            if (0 < condValue.Length)
            {
                sql += " and a." + condItem + " like '%" + condValue + "%'";
            }
            // Each row is one employee. The left join keeps employees whose userid has no user
            // record, with null names.
            sql += " group by a.[userId] ";
            // 增加limit
            sql += " limit " + startId + "," + rowNum;

            // The limit clause takes offset then count. For example, pageId 1 and pageSize 20 give
            // "limit 20,20", which is the second page of twenty employees.
            System.Data.DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // 将结果集转成json格式
            commonFunction.makeJson(ds, ref resultData);

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 员工点菜明细表
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_report_yuangongdiancaimingxi(string condition, ref string resultData)
        {
            // 变量初始化
            string beginDate = string.Empty;
            string endDate = string.Empty;
            string condItem = string.Empty;
            string condValue = string.Empty;
            string pageId = string.Empty;
            string pageSize = string.Empty;
            // 解析传入的参数
            try
            {
                // 截取开始日期 
                int pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // Same field layout and parsing as the employee performance report: begin date,
                // end date, condition column, condition value, page number and page size.
                beginDate = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // 截取结束日期
                endDate = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // 截取查询条件名称
                condItem = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // 截取查询条件的值
                condValue = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // 截取请求的页数
                pageId = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                // 截取请求的页面大小
                pageSize = condition.Replace(commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // 解析请求的页数和页面大小
            int startId = 0;
            int rowNum = 0;
            if (!stringToInt(pageId, pageSize, ref startId, ref rowNum))
            {
                resultData = "-5" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("请求的页数或页面大小无效！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // 检查查询条件
            if (0 < condValue.Length && !isColumnName(condItem))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            beginDate = escapeSqlValue(beginDate);
            endDate = escapeSqlValue(endDate);
            condValue = escapeSqlValue(condValue);
            // 查询总记录数
            string sql = "(select count(*) from (select * from DC_foodListDetail where 1=1 ";
            if (0 < beginDate.Length && 0 < endDate.Length)
            {
                sql += " and checkdate between '" + beginDate + "' and '" + endDate + "'";
            }
            if (0 < condValue.Length)
            {
                sql += " and " + condItem + " like '%" + condValue + "%'";
            }
            // Groups here are employee and item pairs, so totalcount is the number of such pairs,
            // matching the rows of the main query.
            sql += " group by userId,sjcpName)) ";

            // 查询员工点菜明细表数据
            sql = "select " + sql + " as totalcount, " +
                " b.loginName, " +
                " b.[userName], " +
                " a.sjcpName, " +
                " sum(a.amount) as amount," +
                " sum(a.amount*a.price) as price " +
                " from " + tableName.T_foodListDetail + " as a " +
                " left join " + tableName.T_user + " as b on a.[userid]=b.userid" +
                " where 1=1 ";

            if (0 < beginDate.Length && 0 < endDate.Length)
            {
                sql += " and a.checkdate between '" + beginDate + "' and '" + endDate + "'";
            }
            if (0 < condValue.Length)
            {
                sql += " and a." + condItem + " like '%" + condValue + "%'";
            }
            // One row per employee and item. The amount and amount*price sums are per pair.
            sql += " group by a.[userId], a.sjcpName ";
            // 增加limit
            sql += " limit " + startId + "," + rowNum;
            
            System.Data.DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // 将结果集转成json格式
            commonFunction.makeJson(ds, ref resultData);

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }
        /// <summary>
        /// 分页字符串转成整型
        /// </summary>
        /// <param name="pageId"></param>
        /// <param name="pageSize"></param>
        /// <param name="startId"></param>
        /// <param name="rowNum"></param>
        /// <returns></returns>
        private bool stringToInt(string pageId, string pageSize, ref int startId, ref int rowNum)
        {
            // Empty strings are rejected before conversion. Convert.ToInt32 would turn a null into
            // 0, but an empty string would throw.
            if (0 >= pageId.Length || 0 >= pageSize.Length)
            {
                return false;
            }
            try
            {
                // For example, pageId 2 and pageSize 10 give startId 20 and rowNum 10: the
                // callers page with SQLite's "limit startId,rowNum", which takes rowNum as a row
                // count. A non-numeric value or an int overflow throws and returns false.
                startId = Convert.ToInt32(pageId) * Convert.ToInt32(pageSize);
                rowNum = Convert.ToInt32(pageSize);
            }
            catch
            {
                return false;
            }
            // A pageSize of 0 or less is rejected. A negative startId, from a negative page
            // number or size, is rejected too.
            if (0 > startId || 0 >= rowNum)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string escapeSqlValue(string value)
        {
            // Doubling each single quote keeps the value inside one quoted SQL literal, for
            // example O'Neil becomes O''Neil. A null value throws.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 检查字段名是否只包含字母、数字和下划线
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool isColumnName(string name)
        {
            // An empty name passes because the loop never runs. Callers check the name only when a
            // condition value is present.
            foreach (char ch in name)
            {
                // char.IsLetterOrDigit is Unicode-aware, so letters and digits from non-Latin
                // scripts also pass.
                if (!char.IsLetterOrDigit(ch) && '_' != ch)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查字符串是否为逗号分隔的SQL常量列表（单引号字符串或数字）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool isSqlValueList(string value)
        {
            // Accepts a comma-separated list whose items are either single-quoted strings, with ''
            // standing for a quote inside, or numbers made of an optional sign followed by digits
            // and dots. Whitespace is allowed around items. For example "'a''b', -3, 4.5" passes,
            // while "'a' 'b'", "1," and "abc" fail.
            int i = 0;
            int len = value.Length;
            while (i < len && char.IsWhiteSpace(value[i])) i++;
            // Empty or all-whitespace text passes, so an empty list reaches the callers' "in ()"
            // clauses.
            if (i == len) return true;
            while (true)
            {
                while (i < len && char.IsWhiteSpace(value[i])) i++;
                // A quoted item runs to the first quote not followed by another quote.
                if (i < len && '\'' == value[i])
                {
                    i++;
                    while (true)
                    {
                        // Reaching the end inside a quoted item means the quote was never closed,
                        // so the text is rejected.
                        if (i >= len) return false;
                        if ('\'' == value[i])
                        {
                            // A doubled quote is an escaped quote inside the string. Both
                            // characters are skipped and the scan stays in the string.
                            if (i + 1 < len && '\'' == value[i + 1])
                            {
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        i++;
                    }
                }
                else
                {
                    // Dots are not counted, so "1.2.3" passes. A lone sign with no digit or dot
                    // after it is rejected.
                    if (i < len && ('-' == value[i] || '+' == value[i])) i++;
                    int start = i;
                    while (i < len && (('0' <= value[i] && '9' >= value[i]) || '.' == value[i])) i++;
                    // Nothing matched as a quoted string or a number. This also rejects a trailing
                    // comma, because after "1," the scan reaches the end with no item.
                    if (i == start) return false;
                }
                while (i < len && char.IsWhiteSpace(value[i])) i++;
                // After each item only the end of the text or a comma may follow. Anything else,
                // such as a second item without a comma, fails.
                if (i == len) return true;
                if (',' != value[i]) return false;
                i++;
            }
        }

        /// <summary>
        /// 从迷糊Ex同步桌位
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_tongbu_desktops_from_obrotix(string condition, ref string resultData)
        {
            #region 解析传入的参数
            // tongbudesktops holds rows of SQL values, each ending in
            // commonFunction.CELL_SEPARATOR. desktops is the list of seat codes and names to keep,
            // and it is spliced directly into "in (...)" clauses.
            string tongbudesktops = string.Empty;
            string desktops = string.Empty;
            try
            {
                int pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                desktops = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                tongbudesktops = condition.Substring(0, pos_find).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The list goes unquoted into the SQL, so it must parse as quoted strings or numbers
            // only.
            if (!isSqlValueList(desktops))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion

            #region 检查是否有正在就餐的桌位
            // 获取当前时间
            string temp_now = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            // 查询桌位信息
            string sql = "select seatId from " + tableName.T_seat + " where workState<>'空闲'";
            // Any seat whose workState differs from '空闲', the same literal the insert below gives
            // new seats, stops the sync with status "3" before anything is changed.
            System.Data.DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            System.Data.DataTableReader dataRead = ds.CreateDataReader();
            // Read returns true when there is at least one row, which is enough to refuse.
            if (dataRead.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("还有桌位正在营业，不能同步到本地！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            #endregion

            #region 插入或更新
            // Collects the code and name of each local seat already named in the list, as
            // comma-terminated text, for example "c1,n1,c2,n2,". Rows matching any entry are not
            // inserted again.
            string desktops_containedByLocal = string.Empty;
            sql = "select seatCode,seatName from " + tableName.T_seat + " where seatName in (" + desktops + ") or seatCode in (" + desktops + ")";
            ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            dataRead = ds.CreateDataReader();
            while (dataRead.Read())
            {
                desktops_containedByLocal += dataRead["seatCode"].ToString() + "," + dataRead["seatName"].ToString() + ",";
            }

            List<string> sqlCmds = new List<string>();
            // 更新为停用状态
            sql = "update " + tableName.T_seat + " set seatState='停用' where workState='空闲' and seatName not in (" + desktops + ") and seatCode not in (" + desktops + ")";
            // Seats whose workState is '空闲' and whose name and code are both absent from the list
            // get seatState '停用'. They are not deleted.
            sqlCmds.Add(sql);
            // Listed seats found by name or code get seatState '正常'. Both updates are queued
            // before any insert and stored in the same dbStoreTran call.
            sql = "update " + tableName.T_seat + " set seatState='正常' where seatName in (" + desktops + ") or seatCode in (" + desktops + ")";
            sqlCmds.Add(sql);
            // 插入本地没有的数据
            try
            {
                // The loop runs while at least a separator's length remains. A remainder without a
                // separator makes IndexOf return -1 and Substring throw, which the catch answers
                // with "-3". So every row, the last one too, must end with the separator.
                while (commonFunction.CELL_SEPARATOR.Length <= tongbudesktops.Length)
                {
                    int pos_find = tongbudesktops.IndexOf(commonFunction.CELL_SEPARATOR);
                    string row = tongbudesktops.Substring(0, pos_find).Trim();
                    tongbudesktops = tongbudesktops.Substring(pos_find + commonFunction.CELL_SEPARATOR.Length);

                    // The row must start with a quoted value followed by "','". The text between
                    // the opening quote and that comma is taken as the first value, the seatCode
                    // column, with doubled quotes made single again to match stored text. For
                    // example, the row 'c1','n1',... gives c1.
                    string temp_desktopName = row.Substring(1, row.IndexOf("','") - 1).Replace("''", "'");
                    // Commas are added on both sides so only whole entries match. ",c1,n1,"
                    // contains ",c1," but not ",c,".
                    if (0 > ("," + desktops_containedByLocal).IndexOf("," + temp_desktopName + ","))
                    {
                        // The systemInfo.CHECKDATE placeholder is replaced with the current time
                        // text before the row is checked, so the stored checkdate is the time of
                        // this sync.
                        row = row.Replace(systemInfo.CHECKDATE, temp_now);
                        // Only a valid value list is accepted. The number of values is not checked
                        // here.
                        if (!isSqlValueList(row))
                        {
                            resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                            return;
                        }
                        // The row must supply exactly four values, for seatCode, seatName,
                        // seatNote and checkdate. The other four columns are fixed constants. Any
                        // other count makes the statement fail in dbStoreTran, which gives "-2".
                        sql = "insert into " + tableName.T_seat + " (seatCode,seatName,seatNote,checkdate,areaId,seatPeopleNum,workState,seatState) values(" + row + ",'1','8','空闲','正常')";
                        sqlCmds.Add(sql);
                    }
                }
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion
            // All queued statements go to a single dbStoreTran call. A false result gives "-2",
            // and no partial reply is written.
            if (!SqliteClass.dbStoreTran(systemInfo.strConnection, sqlCmds))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            // 应答
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("同步桌位成功！") + commonFunction.SOCKET_SEPARATOR; ;
        }

        /// <summary>
        /// 从迷糊Ex同步菜类
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="resultData"></param>
        private void excute_tongbu_foodtypes_from_obrotix(string condition, ref string resultData)
        {
            #region 解析传入的参数
            // Same two-field layout as the seat sync: a value list of category names, then rows
            // ending in CELL_SEPARATOR.
            string tongbufoodtypes = string.Empty;
            string foodtypes = string.Empty;
            try
            {
                int pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                foodtypes = condition.Substring(0, pos_find).Trim();

                condition = condition.Substring(pos_find + commonFunction.SOCKET_SEPARATOR.Length);
                pos_find = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                tongbufoodtypes = condition.Substring(0, pos_find).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // foodtypes goes unquoted into the "in (...)" clause, so it must be a value list.
            if (!isSqlValueList(foodtypes))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion

            #region 检查是否有正在就餐的桌位
            // 获取当前时间
            string temp_now = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            // 查询桌位信息
            string sql = "select seatId from " + tableName.T_seat + " where workState<>'空闲'";
            // Categories are synced only while no seat is in use, using the same check as the seat
            // sync.
            System.Data.DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            System.Data.DataTableReader dataRead = ds.CreateDataReader();
            if (dataRead.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("还有桌位正在营业，不能同步到本地！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            #endregion

            #region 插入或更新
            string foodtypes_containedByLocal = string.Empty;
            // Only names are compared here. Local categories missing from the list are neither
            // updated nor removed.
            sql = "select sjclName from " + tableName.T_sjcl + " where sjclName in (" + foodtypes + ")";
            ds = SqliteClass.dbSelect(systemInfo.strConnection, sql);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            dataRead = ds.CreateDataReader();
            while (dataRead.Read())
            {
                // Builds the comma-terminated list of local names that the row check below
                // searches.
                foodtypes_containedByLocal += dataRead["sjclName"].ToString() + ",";
            }

            List<string> sqlCmds = new List<string>();
            // 插入本地没有的数据
            try
            {
                // Row handling follows the seat sync. Each row must end with the separator, or the
                // catch answers "-3".
                while (commonFunction.CELL_SEPARATOR.Length <= tongbufoodtypes.Length)
                {
                    int pos_find = tongbufoodtypes.IndexOf(commonFunction.CELL_SEPARATOR);
                    string row = tongbufoodtypes.Substring(0, pos_find).Trim();
                    tongbufoodtypes = tongbufoodtypes.Substring(pos_find + commonFunction.CELL_SEPARATOR.Length);

                    // The second value of the row, sjclName, is matched against local names, with
                    // its doubled quotes made single again as they are stored.
                    int nameStart = row.IndexOf("','") + 3;
                    string temp_foodtypesName = row.Substring(nameStart, row.IndexOf("','", nameStart) - nameStart).Replace("''", "'");
                    // A row whose name is already stored locally is skipped. Only new names
                    // produce an insert.
                    if (0 > ("," + foodtypes_containedByLocal).IndexOf("," + temp_foodtypesName + ","))
                    {
                        // The checkdate placeholder becomes the current time, as in the seat sync.
                        row = row.Replace(systemInfo.CHECKDATE, temp_now);
                        if (!isSqlValueList(row))
                        {
                            resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                            return;
                        }
                        // The row supplies three values, sjclCode, sjclName and checkdate. sjdlId,
                        // layer, path and isDiscount are fixed constants.
                        sql = "insert into " + tableName.T_sjcl + " (sjclCode,sjclName,checkdate,sjdlId,layer,path,isDiscount) values(" + row + ",'0','1','','False')";
                        sqlCmds.Add(sql);
                    }
                }
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion
            // The inserts are stored in one call, with "-2" if it reports failure.
            if (!SqliteClass.dbStoreTran(systemInfo.strConnection, sqlCmds))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            // 应答
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("同步菜类成功！") + commonFunction.SOCKET_SEPARATOR; ;
        }
    }
}
