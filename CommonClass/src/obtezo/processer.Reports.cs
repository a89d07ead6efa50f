/*
 * Answers report requests against a SQLite sales database. Each excute_report_* method splits a
 * condition string on SOCKET_SEPARATOR into fields and validates them. It then builds an SQL
 * string, runs it with CommonClass.SqliteClass.dbSelect on CommonClass.systemInfo.strConnection,
 * and writes the reply into resultData. Text values are made quote-safe with escapeSqlText, and a
 * caller-chosen column name must pass isSqlColumnName before either is pasted into the SQL. Every
 * reply has the same frame: status code, separator, JSON, separator; the status is -3 for
 * unparseable or invalid fields, -5 for a rejected page or page size, -2 when dbSelect returns
 * null, and 2 on success. Three of the paged reports also add a totalcount column, computed by a
 * nested count over the same filter as the listing.
 */
using System;
using System.Linq;
using System.Data.SQLite;

namespace obtezo
{
    partial class processer       
    {      
        //SQL 文本值转义
        private static string escapeSqlText(string value)
        {
            // Doubling each single quote keeps the value inside the '...' literal it is pasted
            // into, so it's becomes it''s. Null is returned as null. Only quoted text is covered
            // this way, which is why column names go through isSqlColumnName instead.
            return value == null ? value : value.Replace("'", "''");
        }

        //检查字段名是否合法
        private static bool isSqlColumnName(string value)
        {
            // Null or empty is rejected first, so callers can pass strKeyType straight from
            // parsing.
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            foreach (char ch in value)
            {
                // Only letters, digits and underscore pass. char.IsLetterOrDigit accepts any
                // Unicode letter, so a name in Chinese characters passes. A space, dot, quote or
                // bracket makes the method return false. This is the only guard on strKeyType,
                // which is placed in the SQL without quotes.
                if (!(char.IsLetterOrDigit(ch) || ch == '_'))
                {
                    return false;
                }
            }
            return true;
        }

        //执行：查询-报表-商品
        private void excute_report_sjcl(string condition, ref string resultData)//查询-报表-商品
        {
            // Returns one row per sjclName, holding quantity, list value, discounted value, cost
            // and profit for orders whose endtime falls in the range, ordered by profit. Every row
            // also carries the number of groups in totalcount.
            string strBeginTime = string.Empty;//开始时间
            string strEndTime = string.Empty;//结束时间
            string strKeyType = string.Empty;//条件字段
            string strKeyWord = string.Empty;//条件值
            string strPage = string.Empty;
            string strPageSize = string.Empty;
            int pos = 0;

            #region 解析参数

            // The condition holds six fields in order: begin, end, key type, keyword, page and
            // page size, each followed by SOCKET_SEPARATOR. A missing separator makes IndexOf
            // return -1, and Substring(0, -1) then throws; a null condition throws as well. The
            // catch turns either case into -3.
            try
            {
                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strBeginTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strEndTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strKeyType = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strKeyWord = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strPage = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                // The last field keeps everything after the fifth separator with every remaining
                // separator removed, so a trailing separator is accepted: 20 followed by one
                // separator becomes 20.
                strPageSize = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                // The error text is wrapped by makeJson and framed like a normal reply, so the
                // client reads the status first and the message second.
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //获取页码
            int page = 0;
            int pageSize = 0;
            // stringToInt decides whether page and page size are valid and fills them. On false
            // the reply is -5 and no query runs.
            if (!stringToInt(strPage, strPageSize, ref page, ref pageSize))
            {
                resultData = "-5" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("请求的页数或页面大小无效！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion 解析参数
            // strKeyType is checked only when a keyword is present, because it reaches the SQL
            // only together with a keyword. With an empty keyword, any key type, even an invalid
            // one, is ignored.
            if (0 < strKeyWord.Length && !isSqlColumnName(strKeyType))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Escaping runs after the checks on the raw values, and the escaped text is what goes
            // between quotes below.
            strBeginTime = escapeSqlText(strBeginTime);
            strEndTime = escapeSqlText(strEndTime);
            strKeyWord = escapeSqlText(strKeyWord);
            // The count subquery repeats the grouped query with the same filters and counts its
            // rows, so totalcount is the number of distinct sjclName groups, not of detail lines.
            // Orders are picked by danhao from both summary tables whose endtime lies between the
            // bounds; between on text includes both ends.
            string strSql = "(select count(*) from (select sjclName, sum(amount)amount,sum(amount*price)price,sum(amount*price*price_discount/100)price_discount,sum(amount*costPrice)costPrice,sum(amount*(price*price_discount/100-costPrice))lirun from " + CommonClass.tableName.T_foodListDetail + " where danhao in (select danhao from " + CommonClass.tableName.T_foodListSummaryInfo + " where endtime  between '" + strBeginTime + "' and '" + strEndTime + "' union select danhao from " + CommonClass.tableName.T_foodListSummaryInfo_kc + " where endtime  between '" + strBeginTime + "' and '" + strEndTime + "')";
            if (0 < strKeyWord.Length)
            {
                // The column name goes in unquoted, and the keyword is wrapped in % wildcards so
                // it matches anywhere in the column's value.
                strSql += " and " + strKeyType + " like '%" + strKeyWord + "%'";
            }
            // Closing the subquery here ends the scalar expression that becomes the totalcount
            // column of every result row.
            strSql += " group by sjclName))as totalcount";
            // price_discount is a percentage. For 2 of price 50 and price_discount 80, the paid
            // amount is 2*50*80/100 = 80, youhui is 20, and with a costPrice of 25, lirun is 30.
            strSql = "select " +strSql +",sjclName, sum(amount)amount,sum(amount*price)price,sum(amount*price*price_discount/100)price_discount,sum(amount*(price - price*price_discount/100))youhui,sum(amount*costPrice)costPrice,sum(amount*(price*price_discount/100-costPrice))lirun from " + CommonClass.tableName.T_foodListDetail + " where danhao in (select danhao from " + CommonClass.tableName.T_foodListSummaryInfo + " where endtime  between '" + strBeginTime + "' and '" + strEndTime + "' union select danhao from " + CommonClass.tableName.T_foodListSummaryInfo_kc + " where endtime  between '" + strBeginTime + "' and '" + strEndTime + "')";
            // This is the same keyword filter as in the count, so totalcount and the listed rows
            // describe the same set; changing one without the other breaks paging.
            if (0 < strKeyWord.Length)
            {
                strSql += " and " + strKeyType + " like '%" + strKeyWord + "%'";
            }
            // SQLite reads LIMIT a,b as offset a and count b, so page is used as a row offset:
            // page 20 with pageSize 10 returns the 21st to 30th groups by profit.
            strSql += " group by sjclName order by lirun desc limit " + page + "," + pageSize;
            // A null DataSet is answered with -2. Otherwise resultData goes to makeJson together
            // with the DataSet and is then framed as 2, separator, JSON, separator.
            System.Data.DataSet dSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, strSql);

            if (dSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
            else
            {
                CommonClass.commonFunction.makeJson(dSet, ref resultData);
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        //执行：查询-报表-结账单
        private void excute_report_jiezhangdan(string condition, ref string resultData)//查询-报表-结账单
        {
            // Lists orders from both summary tables joined to their seat row, labelled 点单 or 快餐 by
            // source table, newest endTime first. totalcount is taken over the same filter.
            string strBeginTime = string.Empty;//开始时间
            string strEndTime = string.Empty;//结束时间
            string strKeyType = string.Empty;//条件字段
            string strKeyWord = string.Empty;//条件值
            string strPage = string.Empty;
            string strPageSize = string.Empty;
            int pos = 0;
            #region 解析参数

            // The field layout matches the product report: begin, end, key type, keyword, page and
            // page size.
            try
            {
                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strBeginTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strEndTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strKeyType = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strKeyWord = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strPage = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                strPageSize = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //获取页码
            int page = 0;
            int pageSize = 0;
            if (!stringToInt(strPage, strPageSize, ref page, ref pageSize))
            {
                resultData = "-5" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("请求的页数或页面大小无效！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion 解析参数
            // As in the other reports, the key type is checked and used only when a keyword is
            // given.
            if (0 < strKeyWord.Length && !isSqlColumnName(strKeyType))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            strBeginTime = escapeSqlText(strBeginTime);
            strEndTime = escapeSqlText(strEndTime);
            strKeyWord = escapeSqlText(strKeyWord);
            // With key type ordertype, the keyword picks the source table by substring match
            // against the two labels: 快 or 快餐 selects the 快餐 table, and 点, 单 or 点单 selects the
            // other. A keyword found in neither label cannot match any row, so an empty result
            // with code 2 is returned without a query.
            if ("ordertype" == strKeyType && 0 < strKeyWord.Length && 0 > "快餐".IndexOf(strKeyWord) && 0 > "点单".IndexOf(strKeyWord))
            {
                //返回
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + "[[{}]]" + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // strSql first collects the count query, which is kept as strTolal and embedded in
            // every selected row.
            string strSql = " (select count(*) from (";//sql
            //sql
            if ("ordertype" == strKeyType && 0 < strKeyWord.Length && 0 <= "点单".IndexOf(strKeyWord))
            {
                // An ordertype keyword limits the count to one table and adds no LIKE, because the
                // choice of table is the filter.
                strSql += "select  b.[seatId],a.[startTime],a.endTime,a.cashUserName,a.totalMoney,a.totalMoney_needpay,a.danhao from " + CommonClass.tableName.T_foodListSummaryInfo + " a inner join "
                    + CommonClass.tableName.T_order_seat + " b on a.[danhao]=b.danhao where endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
            }
            else if ("ordertype" == strKeyType && 0 < strKeyWord.Length && 0 <= "快餐".IndexOf(strKeyWord))
            {
                // The 快餐 keyword counts only the _kc summary table, joined to T_order_seat in the
                // same way.
                strSql += "select  b.[seatId],a.[startTime],a.endTime,a.cashUserName,a.totalMoney,a.totalMoney_needpay,a.danhao from " + CommonClass.tableName.T_foodListSummaryInfo_kc + " a inner join "
                    + CommonClass.tableName.T_order_seat + " b on a.[danhao]=b.danhao where endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
            }
            else
            {
                // Without an ordertype filter, both tables are counted through a union, and each
                // half carries the same keyword condition.
                strSql += "select  b.[seatId],a.[startTime],a.endTime,a.cashUserName,a.totalMoney,a.totalMoney_needpay,a.danhao from " + CommonClass.tableName.T_foodListSummaryInfo + " a inner join "
                    + CommonClass.tableName.T_order_seat + " b on a.[danhao]=b.danhao where endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
                if ("ordertype" != strKeyType && 0 < strKeyWord.Length)
                {
                    // seatId and seatName are prefixed with b because they are read from
                    // T_order_seat. Every other key type is treated as a column of the summary
                    // table a.
                    if (strKeyType.Equals("seatId") || strKeyType.Equals("seatName"))
                    {
                        strSql += " and b." + strKeyType + " like '%" + strKeyWord + "%'";
                    }
                    else
                    {
                        strSql += " and a." + strKeyType + " like '%" + strKeyWord + "%'";
                    }
                }
                // Both halves use an inner join, so orders without a row in T_order_seat are left
                // out of the count just as they are left out of the listing.
                strSql += " union select  b.[seatId],a.[startTime],a.endTime,a.cashUserName,a.totalMoney,a.totalMoney_needpay,a.danhao from " + CommonClass.tableName.T_foodListSummaryInfo_kc + " a inner join "
                    + CommonClass.tableName.T_order_seat + " b on a.[danhao]=b.danhao where endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
                if ("ordertype" != strKeyType && 0 < strKeyWord.Length)
                {
                    if (strKeyType.Equals("seatId") || strKeyType.Equals("seatName"))
                    {
                        strSql += " and b." + strKeyType + " like '%" + strKeyWord + "%'";
                    }
                    else
                    {
                        strSql += " and a." + strKeyType + " like '%" + strKeyWord + "%'";
                    }
                }
            }
            strSql += " ))as totalcount";
            // strTolal is reused in both halves of the listing, so every row carries the same
            // totalcount.
            string strTolal = strSql;
            // By default the listing unions both tables and tags each row with a literal
            // ordertype, so the client can tell which table it came from. Each half gets the same
            // keyword filter as the count.
            strSql = "select " +strTolal +",a.danhao as danhao,b.[seatId] as seatId,startTime,endTime,cashUserName,totalMoney,totalMoney_needpay, '点单' as ordertype from " + CommonClass.tableName.T_foodListSummaryInfo + " a inner join "
                 + CommonClass.tableName.T_order_seat + " b on a.[danhao]=b.danhao where endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
            if ("ordertype" != strKeyType && 0 < strKeyWord.Length)
            {
                if (strKeyType.Equals("seatId") || strKeyType.Equals("seatName"))
                {
                    strSql += " and b." + strKeyType + " like '%" + strKeyWord + "%'";
                }
                else
                {
                    strSql += " and a." + strKeyType + " like '%" + strKeyWord + "%'";
                }
            }
            // This second half repeats the first for the _kc table, with 快餐 as the label.
            strSql += " union select " +strTolal +",a.danhao as danhao,b.[seatId] as seatId,startTime,endTime,cashUserName,totalMoney,totalMoney_needpay, '快餐' as ordertype from " + CommonClass.tableName.T_foodListSummaryInfo_kc + " a inner join "
                + CommonClass.tableName.T_order_seat + " b on a.[danhao]=b.danhao where endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
            if ("ordertype" != strKeyType && 0 < strKeyWord.Length)
            {
                if (strKeyType.Equals("seatId") || strKeyType.Equals("seatName"))
                {
                    strSql += " and b." + strKeyType + " like '%" + strKeyWord + "%'";
                }
                else
                {
                    strSql += " and a." + strKeyType + " like '%" + strKeyWord + "%'";
                }
            }
            // When ordertype picked a table, the union built above is discarded and replaced by a
            // single-table select. Keep this choice in step with the count branches at the top, or
            // totalcount would cover a different set of rows.
            if ("ordertype" == strKeyType && 0 < strKeyWord.Length && 0 <= "点单".IndexOf(strKeyWord))
            {
                strSql = "select " +strTolal +",a.danhao as danhao,b.[seatId] as seatId,startTime,endTime,cashUserName,totalMoney,totalMoney_needpay, '点单' as ordertype from " + CommonClass.tableName.T_foodListSummaryInfo + " a inner join "
                    + CommonClass.tableName.T_order_seat + " b on a.[danhao]=b.danhao where endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
            }
            else if ("ordertype" == strKeyType && 0 < strKeyWord.Length && 0 <= "快餐".IndexOf(strKeyWord))
            {
                strSql = "select " +strTolal +",a.danhao as danhao,b.[seatId] as seatId,startTime,endTime,cashUserName,totalMoney,totalMoney_needpay, '快餐' as ordertype from " + CommonClass.tableName.T_foodListSummaryInfo_kc + " a inner join "
                    + CommonClass.tableName.T_order_seat + " b on a.[danhao]=b.danhao where endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
            }
            // ORDER BY and LIMIT are appended after any union, so they apply to the combined
            // result: newest endTime first, with page as the row offset.
            strSql += " order by endTime desc limit " + page + "," + pageSize;
            // A null DataSet gives -2. Otherwise the JSON is framed with code 2 between
            // separators.
            System.Data.DataSet dSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, strSql);

            if (dSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
            else
            {
                CommonClass.commonFunction.makeJson(dSet, ref resultData);
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        //执行：查询-报表-营业统计-月报
        private void excute_report_month(string condition, ref string resultData)//查询-报表-营业统计-月报
        {
            // Aggregates orders from both summary tables, each joined to its payment row, into one
            // row per month of endtime, limited by year and ordered by profit.
            string strBeginTime = string.Empty;//开始时间
            string strEndTime = string.Empty;//结束时间
            int pos = 0;

            #region 解析参数

            // Only begin and end are read here. The end value must be followed by a separator too,
            // or Substring throws and the reply is -3.
            try
            {
                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strBeginTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strEndTime = condition.Substring(0, pos).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion 解析参数
            // Begin and end must each have at least 4 characters for the Substring(0, 4) below,
            // so a shorter value returns -3.
            if (strBeginTime.Length < 4 || strEndTime.Length < 4)
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            strBeginTime = escapeSqlText(strBeginTime);
            strEndTime = escapeSqlText(strEndTime);
            string strSql = string.Empty;

            // In SQLite, substr with a start of 0 returns one character fewer than the length. So
            // substr(endtime,0,8) groups on the first 7 characters, and substr(endtime,0,5) gives
            // the first 4, which are compared with the first 4 characters of each input. The range
            // therefore covers whole years even when the inputs include months or days. renjun
            // divides two sums, so zero customers gives NULL in SQLite. The UNION of select *
            // needs both summary tables to have the same number of columns.
            strSql = "select substr(endtime,0,8)month,count(a.danhao)danNum,sum(totalMoney)yingshou,sum(totalMoney_needpay)shishou,sum(totalcost)cost,sum(totalMoney_needpay-totalcost)lirun,sum(totalMoney-totalMoney_needpay)youhui,"+
            "sum(customerNum)customerNum,sum(totalMoney)/sum(customerNum)renjun,(sum(rmb)-sum(money_change))rmb,sum(bankcard)bankcard,sum(coupon)coupon,sum(money_serviceCharge)money_serviceCharge,sum(xiaofei)xiaofei,sum(free)free,sum(other)other "+
            " from (select * from " + CommonClass.tableName.T_foodListSummaryInfo + " union select * from " + CommonClass.tableName.T_foodListSummaryInfo_kc + ") a inner join " + CommonClass.tableName.T_order_pay +
            " b on a.danhao=b.danhao where substr(endtime,0,5) between '" + strBeginTime.Substring(0,4) + "' and '" + strEndTime.Substring(0, 4) + "' group by substr(endtime,0,8) order by lirun desc";
            
            // The reply uses the same frame: -2 on a null DataSet, otherwise 2 with the JSON
            // between separators.
            System.Data.DataSet dSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, strSql);

            if (dSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
            else
            {
                CommonClass.commonFunction.makeJson(dSet, ref resultData);
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        //执行：查询-报表-营业统计-日报
        private void excute_report_day(string condition, ref string resultData)//查询-报表-营业统计-日报
        {
            // Uses the same aggregation and joins as the month report, grouped by day instead of
            // month.
            string strBeginTime = string.Empty;//开始时间
            string strEndTime = string.Empty;//结束时间
            int pos = 0;

            #region 解析参数

            try
            {
                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strBeginTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strEndTime = condition.Substring(0, pos).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion 解析参数
            // Both inputs need at least 10 characters for the Substring(0, 10) below; shorter
            // values give -3 before any escaping.
            if (strBeginTime.Length < 10 || strEndTime.Length < 10)
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            strBeginTime = escapeSqlText(strBeginTime);
            strEndTime = escapeSqlText(strEndTime);
            string strSql = string.Empty;

            // With a start of 0, substr(endtime,0,11) yields the first 10 characters in SQLite.
            // Grouping and the range therefore use the same 10-character prefix that Substring(0,
            // 10) takes from each input, and both end days are included. rmb is cash received
            // minus change given.
            strSql = "select substr(endtime,0,11)day,count(a.danhao)danNum,sum(totalMoney)yingshou,sum(totalMoney_needpay)shishou,sum(totalcost)cost,sum(totalMoney_needpay-totalcost)lirun,sum(totalMoney-totalMoney_needpay)youhui,"+
            "sum(customerNum)customerNum,sum(totalMoney)/sum(customerNum)renjun,(sum(rmb)-sum(money_change))rmb,sum(bankcard)bankcard,sum(coupon)coupon,sum(money_serviceCharge)money_serviceCharge,sum(xiaofei)xiaofei,sum(free)free,sum(other)other "+
            " from (select * from " + CommonClass.tableName.T_foodListSummaryInfo + " union select * from " + CommonClass.tableName.T_foodListSummaryInfo_kc + ") a inner join " + CommonClass.tableName.T_order_pay +
            " b on a.danhao=b.danhao where substr(endtime,0,11) between '" + strBeginTime.Substring(0, 10) + "' and '" + strEndTime.Substring(0, 10) + "' group by substr(endtime,0,11) order by lirun desc";
            
            System.Data.DataSet dSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, strSql);

            if (dSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
            else
            {
                CommonClass.commonFunction.makeJson(dSet, ref resultData);
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        //执行：查询-报表-退菜
        private void excute_report_tuicai(string condition, ref string resultData)//查询-报表-退菜
        {
            //开始时间endtime end时间qucan type条件字段名keytype 条件keyword  选择页显示reportType 当前页码page 页大小pagesize
            string strBeginTime = string.Empty;//开始时间
            // Reports rows of T_report_tuicai in the checkdate range, either line by line (明细) or
            // with amounts summed per sjcpName (汇总). Each row carries totalcount for paging.
            string strEndTime = string.Empty;//结束时间
            string strKeyType = string.Empty;//条件字段
            string strKeyWord = string.Empty;//条件值
            string strReportType = string.Empty;
            string strPage = string.Empty;
            string strPageSize = string.Empty;
            int pos = 0;

            #region 解析参数

            // This request has seven fields: the report type sits between the keyword and the
            // page.
            try
            {
                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strBeginTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strEndTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strKeyType = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strKeyWord = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strReportType = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strPage = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                strPageSize = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //获取页码
            int page = 0;
            int pageSize = 0;
            if (!stringToInt(strPage, strPageSize, ref page, ref pageSize))
            {
                resultData = "-5" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("请求的页数或页面大小无效！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion 解析参数

            // Only the exact strings 明细 and 汇总 pass, which ensures that exactly one branch of each
            // pair below runs.
            if ("明细" != strReportType && "汇总" != strReportType)
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            if (0 < strKeyWord.Length && !isSqlColumnName(strKeyType))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            strBeginTime = escapeSqlText(strBeginTime);
            strEndTime = escapeSqlText(strEndTime);
            strKeyWord = escapeSqlText(strKeyWord);
            string strSql = string.Empty;
            //sql
            if ("明细" == strReportType)
            {
                // The SQL is built in parts. This part opens the outer select and the count
                // subquery, the optional LIKE follows, and then one of the two branches below
                // closes the count and starts the listing.
                strSql = "select (select count(*) from (select danhao,sjcpName,amount,units,price,checkdate,sjclName,tuicailiyou_name,loginName from " + CommonClass.tableName.T_report_tuicai + " where checkdate between '" + strBeginTime + "' and '" + strEndTime + "'";
            }
            if ("汇总" == strReportType)
            {
                // For 汇总 the inner query is grouped, so count(*) counts sjcpName groups; for 明细 it
                // counts individual lines.
                strSql = "select (select count(*) from (select sjcpName,sum(amount)amount,units,price,checkdate,sjclName,tuicailiyou_name,loginName from " + CommonClass.tableName.T_report_tuicai + " where checkdate between '" + strBeginTime + "' and '" + strEndTime + "'";
            }
            if (0 < strKeyWord.Length)
            {
                strSql += " and " + strKeyType + " like '%" + strKeyWord + "%'";
            }
            if ("汇总" == strReportType)
            {
                // In the grouped listing, every column other than sjcpName and sum(amount) is a
                // bare column, which SQLite fills from one row of each group.
                strSql += " group by sjcpName))as totalcount,sjcpName,sum(amount)amount,units,price,checkdate,sjclName,tuicailiyou_name,loginName from " + CommonClass.tableName.T_report_tuicai + " where checkdate between '" + strBeginTime + "' and '" + strEndTime + "'";
            }
            if ("明细" == strReportType)
            {
                strSql += " ))as totalcount,danhao,sjcpName,amount,units,price,checkdate,sjclName,tuicailiyou_name,loginName from " + CommonClass.tableName.T_report_tuicai + " where checkdate between '" + strBeginTime + "' and '" + strEndTime + "'";
            }
            // The listing gets the same keyword filter as the count, so totalcount matches the
            // rows being paged.
            if (0 < strKeyWord.Length)
            {
                strSql += " and " + strKeyType + " like '%" + strKeyWord + "%'";
            }
            if ("汇总" == strReportType)
            {
                strSql += " group by sjcpName";
            }

            // page is the row offset and pageSize the row count, as in the other paged reports.
            strSql += " limit " + page + "," + pageSize;
            // A null DataSet gives -2; otherwise the JSON is framed with code 2.
            System.Data.DataSet dSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, strSql);

            if (dSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
            else
            {
                CommonClass.commonFunction.makeJson(dSet, ref resultData);
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        //执行：查询-报表-挂单
        private void excute_report_guadan(string condition, ref string resultData)//查询-报表-挂单
        {
            // Lists 挂单 orders from the main summary table joined to their payment row, optionally
            // limited by endTime and a keyword column. This report returns no totalcount.
            string strBeginTime = string.Empty;//开始时间
            string strEndTime = string.Empty;//结束时间
            string strKeyType = string.Empty;//条件字段
            string strKeyWord = string.Empty;//条件值
            string strPage = string.Empty;
            string strPageSize = string.Empty;
            int pos = 0;

            #region 解析参数

            // Six fields, in the same order as the product report.
            try
            {
                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strBeginTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strEndTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strKeyType = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strKeyWord = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strPage = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                strPageSize = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //获取页码
            int page = 0;
            int pageSize = 0;
            if (!stringToInt(strPage, strPageSize, ref page, ref pageSize))
            {
                resultData = "-5" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("请求的页数或页面大小无效！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion 解析参数
            // The key type is validated only when a keyword will place it in the SQL.
            if (0 < strKeyWord.Length && !isSqlColumnName(strKeyType))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数错误！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            strBeginTime = escapeSqlText(strBeginTime);
            strEndTime = escapeSqlText(strEndTime);
            strKeyWord = escapeSqlText(strKeyWord);

            string strSql = string.Empty;
            //sql
            strSql = "select * from " + CommonClass.tableName.T_foodListSummaryInfo + " a inner join "
                 + CommonClass.tableName.T_order_pay + " b on a.danhao=b.danhao where danState='挂单'";
            // The time filter is added only when both bounds are non-empty, so two empty times
            // list every 挂单 order.
            if (0 < strBeginTime.Length && 0 < strEndTime.Length)
            {
                strSql += " and endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
            }
            if (0 < strKeyWord.Length)
            {
                // The column is not prefixed, so it must name a column found in only one of the
                // two joined tables. A name present in both, such as danhao, is ambiguous in
                // SQLite.
                strSql += " and " + strKeyType + " like '%" + strKeyWord + "%'";
            }

            // page is used as the row offset and pageSize as the row count.
            strSql += "limit " + page + "," + pageSize;
            // A null DataSet gives -2; otherwise the JSON is framed with code 2.
            System.Data.DataSet dSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, strSql);

            if (dSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
            else
            {
                CommonClass.commonFunction.makeJson(dSet, ref resultData);
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }

        //执行：查询-报表-小票综合打印
        private void excute_report_xiaopiao_zhonghe(string condition, ref string resultData)//查询-报表-小票综合打印
        {
            // Builds a single summary row for a receipt over an optional time range. It covers
            // refunds, totals, unsettled amounts, the split between payment types, order and
            // customer counts, averages and discounts.
            string strBeginTime = string.Empty;//开始时间
            string strEndTime = string.Empty;//结束时间
            int pos = 0;

            #region 解析参数

            // Two fields are read. An empty begin or end turns off every time filter below.
            try
            {
                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strBeginTime = condition.Substring(0, pos).Trim();
                condition = condition.Substring(pos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                pos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                strEndTime = condition.Substring(0, pos).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion 解析参数
            strBeginTime = escapeSqlText(strBeginTime);
            strEndTime = escapeSqlText(strEndTime);
            string strSql = string.Empty;

            // strWhere_endtime goes into the refund subquery and strWhere_startTime into the
            // unsettled subquery. The same range is thus matched on endTime for refunds and on
            // startTime for orders that are neither 已结账 nor 已清台.
            string strWhere_endtime = "";
            if (0 < strBeginTime.Length && 0 < strEndTime.Length)
            {
                strWhere_endtime = " and endTime between '" + strBeginTime + "' and '" + strEndTime + "'";
            }

            string strWhere_startTime = "";
            if (0 < strBeginTime.Length && 0 < strEndTime.Length)
            {
                strWhere_startTime = " and startTime between '" + strBeginTime + "' and '" + strEndTime + "'";
            }

            // The outer query reads both summary tables joined to T_order_pay, so an order counts
            // once for each payment row. shishou is rmb + bankCard + coupon - money_change -
            // (other + free): with 100, 50, 20, change 10, other 5 and free 15 it is 140, and
            // youhui is 20. Without GROUP BY one row always comes back, with NULL sums and
            // dancount 0 when nothing matches. Division by zero in the averages gives NULL in
            // SQLite.
            strSql = "select (select sum(totalMoney_needpay) as totalMoney_shitui from " + CommonClass.tableName.T_foodListSummaryInfo_td + " where danState='已清台' " + strWhere_endtime +
            ") as totalMoney_shitui, sum(totalMoney) as totalMoney,(select sum(totalMoney) as totalMoney_weijiezhang from (select * from " + CommonClass.tableName.T_foodListSummaryInfo +
            " union select * from " + CommonClass.tableName.T_foodListSummaryInfo_kc + ") where danState<>'已结账' and danState<>'已清台' " + strWhere_startTime +
            ") as totalMoney_weijiezhang, (sum(rmb) - sum(money_change)) as rmb, sum(bankCard) as bankCard, sum(coupon) as huiyuanka,sum(other) as other1,sum(free) as other2, count(a.danhao) as dancount, sum(customerNum) as customerNum," +
            "(sum(totalMoney)/count(a.danhao)) as pingjun_dan,(sum(totalMoney)/sum(customerNum)) as pingjun_ren,(sum(totalMoney) - sum(totalMoney_needpay)) as zhekou_weishuchuli,sum(totalMoney_needpay) as totalMoney_needpay,"+
            "(sum(rmb) + sum(bankCard) + sum(coupon) - sum(money_change) -(sum(other) + sum(free))) as shishou,(sum(other) + sum(free)) as youhui from (select * from " + CommonClass.tableName.T_foodListSummaryInfo +
            " union select * from " + CommonClass.tableName.T_foodListSummaryInfo_kc + ") as a, " + CommonClass.tableName.T_order_pay + " as b where a.danhao=b.danhao";
            // The main aggregate is filtered on endTime, using the same bounds as the refund
            // subquery.
            if (0 < strBeginTime.Length && 0 < strEndTime.Length)
            {
                strSql += " and endTime between '" + strBeginTime + "' and '" + strEndTime+"'";
            } 
            // A null DataSet gives -2; otherwise the single summary row is framed as 2, separator,
            // JSON, separator.
            System.Data.DataSet dSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, strSql);

            if (dSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
            else
            {
                CommonClass.commonFunction.makeJson(dSet, ref resultData);
                resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
            }
        }
    }
}
