/*
 * Handles the server's dish and dish-category requests against a SQLite database: deleting
 * categories, adding, changing and listing dishes, and storing or listing each dish's option rows.
 * Each excute_ handler splits its condition string into fields at
 * CommonClass.commonFunction.SOCKET_SEPARATOR. It builds SQL by concatenation, with sqlText
 * quoting text values and sqlNumber turning ids into integers or NULL, and runs it through
 * CommonClass.SqliteClass. Each excute_ handler answers only through resultData, as a status code,
 * a separator, a makeJson payload and a closing separator. The codes are -3 for input that cannot
 * be split, -2 for a database failure, 3 or 4 for a refused request and 2 for success. The add and
 * modify handlers share restorestr, which replaces a dish's rows in T_required. getOpCmd parses
 * the same option format into a list of statements without running them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace obtezo
{
    /// <summary>
    /// 服务进程处理模块
    /// </summary>
    partial class processer
    {
        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        /// <param name="value">字符串参数</param>
        /// <returns></returns>
        private static string sqlText(string value)
        {
            // A null value becomes an empty string, and every single quote is doubled so the value
            // can sit inside '...' in the SQL built below; for example it's becomes it''s.
            return null == value ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 检查sql数字参数
        /// </summary>
        /// <param name="value">数字参数</param>
        /// <returns></returns>
        private static string sqlNumber(string value)
        {
            // long.TryParse with its default style accepts an optional sign and surrounding white
            // space, so " 42" yields 42 and "+7" yields 7. Anything else yields the SQL keyword
            // NULL, including an empty string, letters or a number outside the long range.
            long number;
            if (null == value || !long.TryParse(value, out number))
            {
                // A comparison with NULL is never true in SQL, so a clause such as sjcpId=NULL
                // matches no rows; an unusable id then selects, updates or deletes nothing instead
                // of breaking the statement.
                return "NULL";
            }
            // The parsed number is written back rather than the input, so only digits and an
            // optional minus sign reach the SQL text.
            return number.ToString();
        }

        /// <summary>
        /// 店家菜类删除
        /// </summary>
        /// <param name="condition">参数描述</param>
        /// <param name="resultData">返回数据</param>
        private void excute_sjcl_del(string condition, ref string resultData)
        {
            // The request carries two fields, each followed by SOCKET_SEPARATOR: the category id
            // and a state flag. Anything after the second separator is ignored.
            string id = string.Empty;
            string state = string.Empty;
            int len;

            #region 获取参数
            try
            {
                // When the separator is missing, IndexOf returns -1 and Substring(0, -1) throws.
                // That exception, or one from a null condition, lands in the catch below and
                // becomes the -3 reply. For example, 12, separator, 0, separator gives id "12" and
                // state "0".
                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                id = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                // The state must also be followed by a separator; a condition that ends right
                // after the state throws here and is answered with -3.
                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                state = condition.Substring(0, len).Trim();
            }
            catch
            {
                // Every reply in this class has this shape: status code, separator, JSON text from
                // makeJson, separator. Here -3 marks a request whose fields could not be split.
                resultData = "-3"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion
            //查询sql
            string sql = string.Empty;
            DataSet ds = null;
            //判断是否是大类: the category itself ("0") may go only once its child categories are
            // gone; "1" is the request that removes those children.
            if ("0" == state)
            {
                //查询数据
                sql = "select * from " +
                    CommonClass.tableName.T_sjcl +
                    " where sjdlId =" + sqlNumber(id);
                // A null DataSet from dbSelect is taken as a database failure and answered with
                // -2.
                ds = CommonClass.SqliteClass.dbSelect(
                    CommonClass.systemInfo.strConnection, sql);
                if (ds == null)
                {
                    resultData = "-2"
                        + CommonClass.commonFunction.SOCKET_SEPARATOR
                        + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                    return;
                }
                // Read returns true as soon as one row exists, so a single category whose sjdlId
                // equals id is enough to refuse the delete with code 3. The row contents are never
                // looked at.
                DataTableReader reader = ds.CreateDataReader();
                if (reader.Read())
                {
                    //查询到数据，有子菜类没有删除
                    resultData = "3"
                        + CommonClass.commonFunction.SOCKET_SEPARATOR
                        + CommonClass.commonFunction.makeJson("还有子菜类没有删除！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                    return;
                }
            }
            //查询该菜类下或是该大类下的菜品数据
            sql = "select * from " +
                CommonClass.tableName.T_sjcp +
                " where sjclId =" + sqlNumber(id) +
                " or sjclId in (select sjclId from "
                + CommonClass.tableName.T_sjcl +
                " where sjdlId =" + sqlNumber(id) + ")";
            // This check runs for every state. It looks for dishes filed directly under id and for
            // dishes filed under any category whose sjdlId is id, so no delete below runs while
            // such dishes exist.
            ds = CommonClass.SqliteClass.dbSelect(
                CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            DataTableReader reader1 = ds.CreateDataReader();
            // One matching dish is enough to answer 4 and leave both tables unchanged.
            if (reader1.Read())
            {
                //查询到数据，有菜品没有删除
                resultData = "4"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("还有菜品没有删除！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //进行存储sql的字符串
            if ("1" == state)
            {
                //是大类进行大类的删除
                sql = "delete from " +
                    CommonClass.tableName.T_sjcl +
                    " where sjdlId=" + sqlNumber(id);
            }
            else
            {
                //不是大类进行菜类的删除
                sql = "delete from " +
                    CommonClass.tableName.T_sjcl +
                    " where sjclId=" + sqlNumber(id);
            }
            //存储sql更新数据库
            if (!CommonClass.SqliteClass.dbStore(
                CommonClass.systemInfo.strConnection, sql))
            {
                // The delete that dbStore ran was chosen just above. State "1" removes every
                // category whose sjdlId is id, and any other state, including "0", removes the
                // category whose sjclId is id. A false return becomes -2.
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Code 2 is the success status used by every handler in this class.
            resultData = "2"
                + CommonClass.commonFunction.SOCKET_SEPARATOR
                + CommonClass.commonFunction.makeJson("店家菜类删除成功")
                + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        ///店家菜品添加
        /// </summary>
        /// <param name="condition">参数描述</param>
        /// <param name="resultData">返回数据</param>
        private void excute_sjcp_add(string condition, ref string resultData)
        {
            // The request carries thirteen fields in this order: code, name, price1 (stored as
            // costPrice), price, unit, category id, brevity code, state, option list, modifiNum,
            // modifiPrice, note and picture path.
            string code = string.Empty;
            string name = string.Empty;
            string price = string.Empty;
            string price1 = string.Empty;
            string unit = string.Empty;
            string sjclid = string.Empty;
            string brevity = string.Empty;
            string state = string.Empty;
            string stringRequired = string.Empty;
            string modifiNum = string.Empty;
            string modifiPrice = string.Empty;
            string note = string.Empty;
            string picPath = string.Empty;

            int len;

            #region 获取参数
            try
            {
                // The first twelve fields are each cut at the next separator and trimmed. A
                // missing separator makes Substring throw, and the request is answered with -3.
                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                code = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                name = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                price1 = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                price = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                unit = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                sjclid = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                brevity = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                state = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                stringRequired = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                modifiNum = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                modifiPrice = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                note = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                // The picture path takes whatever remains, with every separator occurrence removed
                // rather than split on. A trailing separator is therefore optional, and any text
                // after it is merged into the path.
                picPath = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "").Trim();
            }
            catch
            {
                resultData = "-3" +
                    CommonClass.commonFunction.SOCKET_SEPARATOR +
                    CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion
            string sql = string.Empty;
            string sqlState = string.Empty;
            //查询货品编号
            sql = "select 1 where exists (select * from " +
                CommonClass.tableName.T_sjcp +
                " where sjcpCode='" + sqlText(code) + "' and sjcpState='正常')";
            // select 1 where exists (...) yields the single value 1 when a match exists and no row
            // otherwise, so sqlState is compared with "1". Only dishes whose sjcpState equals '正常'
            // count as holding the code.
            if (!CommonClass.SqliteClass.dbSelectOneData(
                CommonClass.systemInfo.strConnection, sql, ref sqlState))
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            if (sqlState == "1")
            {
                // A duplicate code is answered with 3 before the name is checked. When both code
                // and name are taken, only the code message comes back.
                resultData = "3"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("菜品编号存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //查询货品名称
            sqlState = string.Empty;
            // sqlState was emptied just above so that this comparison reflects only the name
            // query. The name check uses the same '正常' state filter as the code check.
            sql = "select 1 where exists (select * from " +
                CommonClass.tableName.T_sjcp +
                " where sjcpName='" + sqlText(name) + "' and sjcpState='正常')";
            if (!CommonClass.SqliteClass.dbSelectOneData(
                CommonClass.systemInfo.strConnection, sql, ref sqlState))
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            if (sqlState == "1")
            {
                resultData = "3"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("菜品名称存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //插入的日期参数
            string date;

            //日期初始化
            DateTime dt = DateTime.Now;

            //获取日期
            date = dt.ToString(CommonClass.commonDefine.dateTime_formatString);
            // date holds the server's local time in dateTime_formatString and goes into checkdate
            // on either insert path. An option list shorter than two characters, such as "" or
            // "[", takes the plain insert with required '0' and no option rows. "[]" has two
            // characters, so it takes the option path; there restorestr treats it as empty, and
            // the dish is stored with required '1' and no option rows.
            if (2 > stringRequired.Length)
            {
                //没有加料料
                //插入sql
                sql = "insert into " +
                    CommonClass.tableName.T_sjcp +
                    " (sjcpCode,sjcpName,costPrice,price,unit,brevityCode,sjclId,sjcpState,required,modifiNum,modifiPrice,Note,picPath,checkdate) values ('" +
                    sqlText(code) + "','" + sqlText(name) + "','" +
                    sqlText(price1) + "','" + sqlText(price) + "','" +
                    sqlText(unit) + "','" + sqlText(brevity) + "','" +
                    sqlText(sjclid) + "','" + sqlText(state) + "','0','"
                    + sqlText(modifiNum) + "','"
                    + sqlText(modifiPrice) + "','"
                    + sqlText(note) + "','"
                    + sqlText(picPath) + "','"
                    + date
                    + "')";
                //存储sql更新数据库
                if (!CommonClass.SqliteClass.dbStore(
                    CommonClass.systemInfo.strConnection, sql))
                {
                    resultData = "-2"
                        + CommonClass.commonFunction.SOCKET_SEPARATOR
                        + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                    return;
                }
                resultData = "2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("店家菜品新增成功")
                    + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // On this path the insert and select last_insert_rowid() go to SQLite as one command
            // text. SQLite's last_insert_rowid reports the most recent insert on the connection it
            // is called on, so both statements must run on the same connection. The value that
            // comes back in sqlInsert is then used as the dish's sjcpId for its options.
            string sqlInsert = string.Empty;
            //有加料料
            //插入sql
            sql = "insert into " +
                CommonClass.tableName.T_sjcp +
                " (sjcpCode,sjcpName,costPrice,price,unit,brevityCode,sjclId,sjcpState,required,modifiNum,modifiPrice,Note,picPath,checkdate) values ('" +
                sqlText(code) + "','" + sqlText(name) + "','" +
                sqlText(price1) + "','" + sqlText(price) + "','" +
                sqlText(unit) + "','" + sqlText(brevity) + "','" +
                sqlText(sjclid) + "','" + sqlText(state) + "','1','"
                + sqlText(modifiNum) + "','"
                + sqlText(modifiPrice) + "','"
                + sqlText(note) + "','"
                + sqlText(picPath) + "','"
                + date
                + "');" +
                "select last_insert_rowid()";
            // A failure here is answered with -2 before any option row has been written.
            if (!CommonClass.SqliteClass.dbSelectOneData(
                    CommonClass.systemInfo.strConnection, sql, ref sqlInsert))
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // restorestr first clears option rows for the new id and then inserts one row per
            // bracketed group in stringRequired. When it returns false, it may already have
            // inserted some groups.
            if (!restorestr(sqlInsert, stringRequired, ref resultData))
            {
                // If saving the options fails, the new dish is removed by its id, along with any
                // of its option rows, so the dish is not left half-added.
                sql = "delete from " +
                    CommonClass.tableName.T_sjcp +
                    " where sjcpId = " + sqlNumber(sqlInsert) + ";" +
                    "delete from " + CommonClass.tableName.T_required +
                    " where sjcpId=" + sqlNumber(sqlInsert);
                CommonClass.SqliteClass.dbStore(
                CommonClass.systemInfo.strConnection, sql);
                // Whatever restorestr put in resultData, including its -3 parse reply, is replaced
                // here by -2.
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Success requires both the dish row and every option group to have been stored.
            resultData = "2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("店家菜品新增成功")
                    + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 店家加料料添加，传参非状态:sjcpId，String
        /// </summary>
        /// <param name="sjcpId">菜品ID</param>
        /// <param name="str">传输的参数</param>
        /// <param name="resultData">返回数据</param>
        /// <returns></returns>
        private bool restorestr(string sjcpId, string str, ref string resultData)
        {
            // The existing option rows for the dish are removed first, so the groups in str
            // replace the whole set rather than adding to it. This delete runs even when str turns
            // out to be empty. A non-integer sjcpId becomes NULL, which deletes nothing here and
            // puts NULL into each inserted row.
            string sql = "delete from " + CommonClass.tableName.T_required +
                " where sjcpId = " + sqlNumber(sjcpId);
            if (!CommonClass.SqliteClass.dbStore(
                CommonClass.systemInfo.strConnection, sql))
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return false;
            }
            str = str.Trim();
            // After trimming, a list of two characters or fewer, such as "[]", means no options.
            // The delete above has already cleared the old rows, so the method reports success.
            if (2 >= str.Length)
            {
                return true;
            }
            // The first and last characters are dropped without being checked. A list like
            // [[a,b,c,d],[e,f,g,h]] leaves [a,b,c,d],[e,f,g,h], and what remains must itself start
            // with [ and end with ] or the reply is -3.
            str = str.Substring(1, str.Length - 2).Trim();
            try
            {
                if (!str.StartsWith("[") || !str.EndsWith("]"))
                {
                    resultData = "-3" +
                        CommonClass.commonFunction.SOCKET_SEPARATOR +
                        CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                    return false;
                }
                int n = -1;
                String s1 = "";
                String s2 = "";
                bool flag = false;
                // Each pass takes one group. With str = [a,b,c,d],[e,f,g,h], "],[" is found at
                // index 8, so s1 becomes Substring(1, 7) = a,b,c,d and str becomes Substring(10) =
                // [e,f,g,h]. On the next pass no "],[" remains, so s1 is the text between the last
                // brackets, e,f,g,h, and the loop ends after that group.
                while (!flag)
                {
                    n = str.IndexOf("],[");
                    if (0 > n)
                    {
                        s1 = str.Substring(1, str.Length - 2).Trim();
                        flag = true;
                    }
                    else
                    {
                        s1 = str.Substring(1, n - 1);
                        str = str.Substring(n + 2).Trim();
                    }
                    // Each group becomes its own insert: sjcpId as a number, then the group's
                    // comma-separated values as quoted text for optionType, optionName, price and
                    // defaultSet.
                    string sqlrequired = "insert into " +
                        CommonClass.tableName.T_required +
                        " (sjcpId,optionType,optionName,price,defaultSet)values(" +
                        sqlNumber(sjcpId) + ",'";
                    // Each value before a comma is trimmed and quoted, but the text after the last
                    // comma is quoted as it stands, so a space after that comma is kept. A group
                    // needs exactly four values to match the four text columns. A comma inside a
                    // value splits it, and a different count gives an insert that SQLite rejects.
                    n = s1.IndexOf(",");
                    int k = 0;
                    while (0 <= n)
                    {
                        s2 = s1.Substring(0, n).Trim();
                        s1 = s1.Substring(n + 1);
                        n = s1.IndexOf(",");
                        sqlrequired = sqlrequired + sqlText(s2) + "','";
                        k++;
                    }
                    s2 = s1;
                    sqlrequired = sqlrequired + sqlText(s2) + "')";
                    // Groups are stored one at a time, so when one fails, the earlier groups from
                    // this call are already in T_required. Both callers in this class then delete
                    // the dish's option rows.
                    if (!CommonClass.SqliteClass.dbStore(
                    CommonClass.systemInfo.strConnection, sqlrequired))
                    {
                        resultData = "-2"
                            + CommonClass.commonFunction.SOCKET_SEPARATOR
                            + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception thrown while slicing the groups is reported as -3.
                resultData = "-3" +
                    CommonClass.commonFunction.SOCKET_SEPARATOR +
                    CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 生成菜品加料料的sql脚本
        /// </summary>
        /// <param name="sjcpName">菜品名称</param>
        /// <param name="str">处理字符</param>
        /// <param name="cmd_lst">sql脚本</param>
        /// <returns></returns>
        private int getOpCmd(string sjcpName, string str, ref List<String> cmd_lst)
        {
            // The return value uses the same status numbers the handlers put at the front of a
            // reply: 2 for success, -2 when the dish lookup fails or finds nothing, and -3 for a
            // malformed list. Statements are only appended to cmd_lst and never executed here. An
            // empty list of two characters or fewer returns 2 without queuing anything, whereas
            // restorestr clears the old rows even in that case.
            str = str.Trim();
            if (2 >= str.Length)
            {
                return 2;
            }
            str = str.Substring(1, str.Length - 2).Trim();
            string sqlSjcpid = string.Empty;
            string sql = "select sjcpId from " +
                CommonClass.tableName.T_sjcp +
                " where sjcpName='" + sqlText(sjcpName) + "'";
            // The dish is found by name rather than by id. When the lookup leaves sqlSjcpid empty,
            // the method returns -2, the same code as a database failure.
            if (!CommonClass.SqliteClass.dbSelectOneData(
                CommonClass.systemInfo.strConnection, sql, ref sqlSjcpid))
            {
                return -2;
            }
            if (0 >= sqlSjcpid.Length)
            {
                return -2;
            }
            // The delete is queued ahead of the inserts, so running the list in order makes the
            // new groups replace the old set. The id is written exactly as read from the database,
            // without sqlNumber.
            sql = "delete from " +
                CommonClass.tableName.T_required +
                " where sjcpId = " + sqlSjcpid;
            cmd_lst.Add(sql);

            try
            {
                // A -3 return, here or from the catch, leaves the queued delete and any inserts
                // queued before the failure in cmd_lst.
                if (!str.StartsWith("[") || !str.EndsWith("]"))
                {
                    return -3;
                }
                int n = -1;
                string s1 = "";
                string s2 = "";
                bool flag = false;
                while (!flag)
                {
                    // Groups are split exactly as in restorestr, and each group becomes one queued
                    // insert whose values follow the id in the order optionType, optionName,
                    // price, defaultSet.
                    n = str.IndexOf("],[");
                    if (0 > n)
                    {
                        s1 = str.Substring(1, str.Length - 2).Trim();
                        flag = true;
                    }
                    else
                    {
                        s1 = str.Substring(1, n - 1);
                        str = str.Substring(n + 2).Trim();
                    }
                    string sqlrequired = "insert into " +
                        CommonClass.tableName.T_required +
                        " (sjcpId,optionType,optionName,price,defaultSet)values(" +
                        sqlSjcpid + ",'";
                    n = s1.IndexOf(",");
                    int k = 0;
                    while (0 <= n)
                    {
                        s2 = s1.Substring(0, n).Trim();
                        s1 = s1.Substring(n + 1);
                        n = s1.IndexOf(",");
                        sqlrequired = sqlrequired + sqlText(s2) + "','";
                        k++;
                    }
                    s2 = s1;
                    sqlrequired = sqlrequired + sqlText(s2) + "')";
                    cmd_lst.Add(sqlrequired);
                }
            }
            catch (Exception)
            {
                return -3;
            }
            return 2;
        }

        /// <summary>
        /// 店家菜品修改
        /// </summary>
        /// <param name="condition">参数描述</param>
        /// <param name="resultData">返回数据</param>
        private void excute_sjcp_modifi(string condition, ref string resultData)
        {
            // The request carries fourteen fields: the dish id, then the add request's thirteen
            // fields in the same order (code, name, cost price, price, unit, category id, brevity
            // code, state, option list, modifiNum, modifiPrice, note, picture path).
            string id = string.Empty;
            string code = string.Empty;
            string name = string.Empty;
            string costPrice = string.Empty;
            string price = string.Empty;
            string unit = string.Empty;
            string brevity = string.Empty;
            string classId = string.Empty;
            string state = string.Empty;
            string required = string.Empty;
            string modifiNum = string.Empty;
            string modifiPrice = string.Empty;
            string note = string.Empty;

            string picPath = string.Empty;

            int len;

            #region 获取参数
            try
            {
                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                id = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                code = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                name = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                costPrice = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                price = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                unit = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                classId = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                brevity = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                state = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                required = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                modifiNum = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                modifiPrice = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                note = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                // As in the add handler, the picture path is the remainder with every separator
                // removed.
                picPath = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "").Trim();
            }
            catch
            {
                resultData = "-3"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion
            string sql = string.Empty;
            string sqlState = string.Empty;
            //查询货品编号

            sql = "select 1 where exists (select * from " +
                CommonClass.tableName.T_sjcp +
                " where sjcpId !=" + sqlNumber(id) + " and sjcpCode='" + sqlText(code) + "')";
            // Unlike in the add handler, these duplicate checks ignore sjcpState and exclude the
            // dish being changed, so a dish may keep its own code or name. A non-integer id
            // becomes NULL, sjcpId != NULL is never true, and both checks then find nothing.
            if (!CommonClass.SqliteClass.dbSelectOneData(
                CommonClass.systemInfo.strConnection, sql, ref sqlState))
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            if (sqlState == "1")
            {
                resultData = "3"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("菜品编号存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            //查询货品名称
            sqlState = string.Empty;
            sql = "select 1 where exists (select * from " +
                CommonClass.tableName.T_sjcp +
                " where sjcpId !=" + sqlNumber(id) + " and sjcpName='" + sqlText(name) + "')";
            if (!CommonClass.SqliteClass.dbSelectOneData(
                CommonClass.systemInfo.strConnection, sql, ref sqlState))
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            if (sqlState == "1")
            {
                resultData = "3"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("菜品名称存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The same two-character rule as in the add handler decides whether options are
            // present. In this branch the flag becomes '0', but rows already in T_required for the
            // dish are left as they are.
            if (2 > required.Length)
            {
                //没有加料料
                sql = "update " +
                    CommonClass.tableName.T_sjcp +
                    " set sjcpCode='" + sqlText(code) +
                    "',sjcpName='" + sqlText(name) +
                    "',costPrice='" + sqlText(costPrice) +
                    "',price='" + sqlText(price) +
                    "',unit='" + sqlText(unit) +
                    "',brevityCode='" + sqlText(brevity) +
                    "',sjclId='" + sqlText(classId) +
                    "',sjcpState='" + sqlText(state) +
                    "',required='0" +
                    "',modifiNum='" + sqlText(modifiNum) +
                    "',modifiPrice='" + sqlText(modifiPrice) +
                    "',Note='" + sqlText(note) +
                    "'," +
                    "picpath='" + sqlText(picPath) + "' where sjcpId=" + sqlNumber(id);
                //存储sql更新数据库
                if (!CommonClass.SqliteClass.dbStore(
                    CommonClass.systemInfo.strConnection, sql))
                {
                    resultData = "-2"
                        + CommonClass.commonFunction.SOCKET_SEPARATOR
                        + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                    return;
                }
                resultData = "2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("店家菜品修改成功")
                    + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // This is the same update as above except that required becomes '1'. picpath reaches
            // the picPath column used by the insert because SQLite column names are
            // case-insensitive.
            sql = "update " +
                    CommonClass.tableName.T_sjcp +
                    " set sjcpCode='" + sqlText(code) +
                    "',sjcpName='" + sqlText(name) +
                    "',costPrice='" + sqlText(costPrice) +
                    "',price='" + sqlText(price) +
                    "',unit='" + sqlText(unit) +
                    "',brevityCode='" + sqlText(brevity) +
                    "',sjclId='" + sqlText(classId) +
                    "',sjcpState='" + sqlText(state) +
                    "',required='1" +
                    "',modifiNum='" + sqlText(modifiNum) +
                    "',modifiPrice='" + sqlText(modifiPrice) +
                    "',Note='" + sqlText(note) +
                    "'," +
                     "picpath='" + sqlText(picPath) + "' where sjcpId=" + sqlNumber(id);
            // If this update fails, T_required has not been touched yet.
            if (!CommonClass.SqliteClass.dbStore(
                    CommonClass.systemInfo.strConnection, sql))
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Only runs after the dish row has been updated. A failure inside restorestr can
            // happen after its delete; the dish then stays, marked as having no options.
            if (!restorestr(id, required, ref resultData))
            {
                sql = "update "
                    + CommonClass.tableName.T_sjcp +
                    " set required='0' where sjcpId=" + sqlNumber(id) + ";" +
                    "delete from " + CommonClass.tableName.T_required +
                    " where sjcpId=" + sqlNumber(id);
                CommonClass.SqliteClass.dbStore(
                   CommonClass.systemInfo.strConnection, sql);
                // Any -3 parse reply from restorestr is replaced here by -2, as in the add
                // handler.
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("店家菜品修改成功")
                    + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 店家菜品查询
        /// </summary>
        /// <param name="condition">参数描述</param>
        /// <param name="resultData">返回数据</param>
        private void excute_sjcp_get(string condition, ref string resultData)
        {
            // The request carries five fields, each a filter that applies only when non-empty:
            // category id, dish id, exact name, search text for code or brevity code, and state.
            // All five separators must be present even when the fields are empty.
            string classId = string.Empty;
            string id = string.Empty;
            string name = string.Empty;
            string codeRecovery = string.Empty;
            string state = string.Empty;

            int len;

            #region 获取参数
            try
            {
                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                classId = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                id = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                name = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                codeRecovery = condition.Substring(0, len).Trim();
                condition = condition.Substring(len + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                state = condition.Substring(0, len).Trim();
            }
            catch
            {
                resultData = "-3"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion
            //查询sql
            string sql = string.Empty;
            //拼接查询语句
            sql = "select b.sjclName,a.* from " + CommonClass.tableName.T_sjcp
                + " as a," + CommonClass.tableName.T_sjcl + " as b"
                + " where a.sjclId=b.sjclId";
            //判断菜类编号
            if (0 < classId.Length)
            {
                // The category filter matches dishes filed directly under classId and dishes under
                // any category whose sjdlId is classId, so asking for a parent category also lists
                // its children's dishes. For example, classId 5 adds a.sjclId=5 or a.sjclId in the
                // categories with sjdlId=5.
                sql += " and (a.sjclId=" + sqlNumber(classId) + " or a.sjclId in (select sjclId from "
                    + CommonClass.tableName.T_sjcl + " where sjdlId=" + sqlNumber(classId) + "))";
            }
            //判断菜品编号
            if (0 < id.Length)
            {
                // A non-integer id gives a.sjcpId=NULL, which matches no dish, so the reply is an
                // empty result rather than an error.
                sql += " and a.sjcpId=" + sqlNumber(id);
            }
            //判断菜品名称
            if (0 < name.Length)
            {
                sql += " and a.sjcpName='" + sqlText(name) + "'";
            }
            //判断菜品编码
            if (0 < codeRecovery.Length)
            {
                // The search text may match anywhere inside the code or the brevity code. sqlText
                // only doubles quotes, so % and _ in the text keep their LIKE wildcard meaning,
                // and SQLite's LIKE ignores ASCII letter case by default.
                sql += " and (a.sjcpCode like '%" + sqlText(codeRecovery)
                    + "%' or a.brevityCode like '%" + sqlText(codeRecovery) + "%')";
            }
            //判断菜品状态
            if (0 < state.Length)
            {
                sql += " and a.sjcpState='" + sqlText(state) + "'";
            }
            //排序
            sql += " order by a.sjcpCode";
            //查询数据
            DataSet ds = CommonClass.SqliteClass.dbSelect(
                CommonClass.systemInfo.strConnection, sql);
            // Only a null DataSet counts as a failure. A query that matches no dishes still goes
            // through makeJson and is answered with 2.
            if (ds == null)
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // makeJson fills resultData with the JSON form of the DataSet, which is then wrapped
            // in the usual code and separators. The join puts the category name ahead of every
            // dish column, and dishes whose sjclId has no row in T_sjcl are never listed.
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2"
                + CommonClass.commonFunction.SOCKET_SEPARATOR
                + resultData
                + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// 菜品加料料查询
        /// </summary>
        /// <param name="condition">参数描述</param>
        /// <param name="resultData">返回数据</param>
        private void excute_sjcp_required_get(string condition, ref string resultData)
        {
            // Only the first field is read. It must be followed by a separator, and anything after
            // it is ignored.
            string sjcpId = string.Empty;

            int len;
            #region 获取参数
            try
            {
                len = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                sjcpId = condition.Substring(0, len).Trim();
            }
            catch
            {
                resultData = "-3"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            #endregion
            //查询sql
            string sql = string.Empty;
            //拼接查询语句
            sql = "select * from " + CommonClass.tableName.T_required +
                " where sjcpId='" + sqlText(sjcpId) +
                "'";
            //查询数据
            DataSet ds = CommonClass.SqliteClass.dbSelect(
                CommonClass.systemInfo.strConnection, sql);
            // The query above compares sjcpId with quoted text from sqlText rather than through
            // sqlNumber. An empty id therefore still runs a query, comparing sjcpId with ''.
            if (ds == null)
            {
                resultData = "-2"
                    + CommonClass.commonFunction.SOCKET_SEPARATOR
                    + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // All columns of the dish's T_required rows come back as JSON with code 2, and a dish
            // without options gives an empty result rather than an error.
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2"
                + CommonClass.commonFunction.SOCKET_SEPARATOR
                + resultData
                + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }
    }
}
