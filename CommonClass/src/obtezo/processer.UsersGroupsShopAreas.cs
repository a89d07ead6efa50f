/*
 * Handles requests for users, user groups, shop settings and shop areas. Each excute_ method takes
 * a condition string whose fields are split by commonFunction.SOCKET_SEPARATOR, checks those
 * fields, builds SQLite statements against the tableName tables, and writes its reply into
 * resultData. Every reply is a status code, a separator, JSON and a separator. The codes are -3
 * when input cannot be parsed, -2 when a database call fails, 3 when a rule blocks the change
 * (duplicate name, existing orders or seats), and 2 on success. Query handlers put the dataset
 * JSON where the message would go. Ids must pass isSqlId before they are spliced into SQL, and
 * text values go through escapeSqlText; changes to several tables are queued in a list and sent in
 * one dbStoreTran call, after all validation.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Timers;
using System.Web.Configuration;
using System.Management.Instrumentation;
using CommonClass;

namespace obtezo
{
    partial class processer
    {
        /// <summary>
        /// Accepts any text that long.TryParse can read as a 64-bit integer under its default
        /// integer style. Surrounding whitespace and a leading sign are allowed, so " 42" and "-7"
        /// pass, while "", "4.2", "12a" and values beyond the long range fail. Callers use it
        /// before placing an id unquoted into SQL.
        /// </summary>
        private static bool isSqlId(string value)
        {
            long number;
            return long.TryParse(value, out number);
        }

        /// <summary>
        /// Adds a user. The condition must hold a login name, a column list and right ids, each
        /// followed by SOCKET_SEPARATOR. The login name must not already exist, and the user row
        /// and its right links are written in a single dbStoreTran call.
        /// </summary>
        private void excute_user_add(string condition, ref string resultData)
        {
            string loginName = string.Empty;
            string param = string.Empty;
            string rightInfo = string.Empty;
            int tempIndex;
            try
            {
                // If a separator is missing, IndexOf returns -1 and Substring(0, -1) throws, which
                // the catch turns into the -3 reply. This holds for every field, so even the last
                // field must end with a separator.
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                loginName = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                param = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                rightInfo = condition.Substring(0, tempIndex).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            
            // The uniqueness check runs before anything is written; any row with this login name,
            // whatever its other columns, yields status 3.
            string queryString = "select * from " + tableName.T_user + " where loginName='" + escapeSqlText(loginName) + "'";
            DataSet dataset = SqliteClass.dbSelect(systemInfo.strConnection, queryString);
            // dbSelect returning null is the only case treated as a database failure here; an
            // empty dataset means the name is free.
            if (null == dataset)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            DataTableReader dtr = dataset.CreateDataReader();
            if (dtr.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("登录名已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            
            List<string> storeString = new List<string>();
            // One timestamp is taken here and used twice. It replaces the systemInfo.CHECKDATE
            // placeholder inside param, and the later statements find the new user by checkdate
            // equal to this same value, because the id column is given as null in the insert and
            // its value is not known here.
            string checkdate = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            param = param.Replace(systemInfo.CHECKDATE, checkdate);
            // The check runs after the placeholder replacement, so the timestamp text is part of
            // what isLiteralList sees.
            if (!isLiteralList(param))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // param is appended directly after null, so it must start with a comma. For param
            // ,'a','b' the statement ends in values (null,'a','b').
            queryString = "insert into " + tableName.T_user + " values (null" + param + ")";
            storeString.Add(queryString);
            // With no right ids given, the user inherits rights from its group instead of getting
            // explicit T_usergroup_v2 rows.
            if (0 >= rightInfo.Length)
            {
                // Each T_right_userandgroup row of item_type 角色 whose item_id equals the new
                // user's groupid is copied with item_type 用户 and the new userid. b.checkdate picks
                // out the user inserted by the previous statement, so this statement must stay
                // after it in the list.
                queryString = "insert into " + tableName.T_right_userandgroup + " select a.right_id,'用户',b.userid from " + tableName.T_right_userandgroup + " as a, " + tableName.T_user + " as b where a.item_type='角色' and a.item_id=b.groupid and b.checkdate='" + checkdate + "'";
                storeString.Add(queryString);
            }
            else
            {
                try
                {
                    // Each id must be followed by CELL_SEPARATOR. The loop runs while at least one
                    // separator's length of text remains, so a shorter leftover is ignored. A
                    // longer leftover without a separator makes IndexOf return -1 and Substring
                    // throw, which ends in -3. With a one-character separator, the text 3,
                    // separator, 5, separator yields ids 3 and 5, and the empty rest ends the
                    // loop.
                    while (commonFunction.CELL_SEPARATOR.Length <= rightInfo.Length)
                    {
                        tempIndex = rightInfo.IndexOf(commonFunction.CELL_SEPARATOR);
                        string rightid = rightInfo.Substring(0, tempIndex).Trim();
                        rightInfo = rightInfo.Substring(tempIndex + commonFunction.CELL_SEPARATOR.Length);
                        // One bad id abandons the whole request; nothing queued so far has been
                        // executed, because dbStoreTran has not been called yet.
                        if (!isSqlId(rightid))
                        {
                            resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                            return;
                        }
                        // Pairs the new user's id, found by checkdate, with rightid as a
                        // T_usergroup_v2 row. rightid goes in unquoted, which is why isSqlId must
                        // pass first.
                        queryString = "insert into " + tableName.T_usergroup_v2 + " select a.userid," + rightid + " from " + tableName.T_user + " as a where a.checkdate='" + checkdate + "'";
                        storeString.Add(queryString);
                    }
                }
                catch
                {
                    resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                    return;
                }
            }
            // All queued statements go to dbStoreTran together, and its single boolean decides
            // between -2 and the success reply.
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, storeString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("用户新增成功！") + commonFunction.SOCKET_SEPARATOR; ;
        }

        /// <summary>
        /// Replaces a user. The condition holds a user id, a login name, a full column list and
        /// right ids, each ended by SOCKET_SEPARATOR. The user row is deleted and re-inserted from
        /// param rather than updated, and T_usergroup_v2 links are rebuilt only when right ids are
        /// supplied.
        /// </summary>
        private void excute_user_modifi(string condition, ref string resultData)
        {
            string userid = string.Empty;
            string loginName = string.Empty;
            string param = string.Empty;
            string rightInfo = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                userid = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                loginName = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                param = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                rightInfo = condition.Substring(0, tempIndex).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // userid is placed unquoted in several statements below, so it must parse as a long
            // before any query is built.
            if (!isSqlId(userid))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The duplicate check skips the user's own row. Keeping the same login name is
            // allowed; taking another user's name returns 3.
            string queryString = "select * from " + tableName.T_user + " where userId !=" + userid + " and loginName ='" + escapeSqlText(loginName) + "'";

            DataSet dataset = SqliteClass.dbSelect(systemInfo.strConnection, queryString);
            if (null == dataset)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            DataTableReader dtr = dataset.CreateDataReader();
            if (dtr.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("登录名已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> storeString = new List<string>();
            // The delete is queued ahead of the insert so the re-inserted row can reuse the same
            // key.
            queryString = "delete from " + tableName.T_user + " where userId=" + userid;
            storeString.Add(queryString);
            if (!isLiteralList(param))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Unlike excute_user_add, no null is prefixed. An insert without a column list must
            // supply a value for every column, so param has to carry the id column as well.
            queryString = "insert into " + tableName.T_user + " values (" + param + ")";
            storeString.Add(queryString);
            // An empty right list leaves existing T_usergroup_v2 rows untouched; a non-empty one
            // deletes them all and inserts one row per id.
            if (0 < rightInfo.Length)
            {
                queryString = "delete from " + tableName.T_usergroup_v2 + " where userId=" + userid;
                storeString.Add(queryString);
                try
                {
                    // Same parsing rule as in excute_user_add: each id must end with
                    // CELL_SEPARATOR, and an unterminated leftover longer than the separator
                    // throws into the -3 reply.
                    while (commonFunction.CELL_SEPARATOR.Length <= rightInfo.Length)
                    {
                        tempIndex = rightInfo.IndexOf(commonFunction.CELL_SEPARATOR);
                        string rightid = rightInfo.Substring(0, tempIndex).Trim();
                        rightInfo = rightInfo.Substring(tempIndex + commonFunction.CELL_SEPARATOR.Length);
                        if (!isSqlId(rightid))
                        {
                            resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                            return;
                        }
                        // Here the user id is already known, so rows are inserted directly as
                        // (userid, rightid) instead of being located by checkdate.
                        queryString = "insert into " + tableName.T_usergroup_v2 + " values (" + userid + "," + rightid + ")";
                        storeString.Add(queryString);
                    }
                }
                catch
                {
                    resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                    return;
                }
            }
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, storeString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("保存成功！") + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Deletes a user and its T_usergroup_v2 rows, but only if the id appears in no order
        /// table. Only the id field, ended by a separator, is read from condition.
        /// </summary>
        private void excute_user_del(string condition, ref string resultData)
        {
            string userid = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                userid = condition.Substring(0, tempIndex).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            if (!isSqlId(userid))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The union checks T_foodListDetail by userid, and each of the three summary tables
            // (plain, _kc and _td) by both createUserId and cashUserId.
            string queryString = "select userid from " + tableName.T_foodListDetail
                + " where userid =" + userid
                + " union select createUserId as userid from " + tableName.T_foodListSummaryInfo
                + " where createUserId =" + userid
                + " union select cashUserId as userid from " + tableName.T_foodListSummaryInfo
                + " where cashUserId =" + userid
                + " union select createUserId as userid from " + tableName.T_foodListSummaryInfo_kc
                + " where createUserId =" + userid
                + " union select cashUserId as userid from " + tableName.T_foodListSummaryInfo_kc
                + " where cashUserId =" + userid
                + " union select createUserId as userid from " + tableName.T_foodListSummaryInfo_td
                + " where createUserId =" + userid
                + " union select cashUserId as userid from " + tableName.T_foodListSummaryInfo_td
                + " where cashUserId =" + userid;

            DataSet dataset = SqliteClass.dbSelect(systemInfo.strConnection, queryString);
            if (null == dataset)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            DataTableReader dtr = dataset.CreateDataReader();
            // A single returned row is enough to refuse with status 3, leaving the user and its
            // links in place.
            if (dtr.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("有订单存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The user row and its group links are removed in one dbStoreTran call, so both
            // deletes are submitted together.
            List<string> storeString = new List<string>();
            queryString = "delete from " + tableName.T_user + " where userId=" + userid;
            storeString.Add(queryString);
            queryString = "delete from " + tableName.T_usergroup_v2 + " where userId=" + userid;
            storeString.Add(queryString);
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, storeString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("删除成功！") + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Adds a user group. Only the group name needs a trailing separator; everything after it
        /// becomes groupState.
        /// </summary>
        private void excute_group_add(string condition, ref string resultData)
        {
            string groupName = string.Empty;
            string param = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                groupName = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                // Replace strips every separator, not only a trailing one, and then trims. The
                // text 正常 followed by a separator gives groupState 正常, and a, separator, b becomes
                // ab.
                param = condition.Replace(commonFunction.SOCKET_SEPARATOR, "").Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            string queryString = string.Empty;
            string resultString = string.Empty;
            // select 1 where exists returns the single value 1 only when a matching row exists.
            // dbSelectOneData writes it to resultString and returns false only on failure.
            queryString = "select 1 where exists (select * from " + tableName.T_group + " where groupName='" + escapeSqlText(groupName) + "')";
            if (false == SqliteClass.dbSelectOneData(systemInfo.strConnection, queryString, ref resultString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // Only the exact string 1 counts as a duplicate name.
            if (resultString == "1")
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("登录名已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // checkdate is set to the current time in commonDefine.dateTime_formatString; the
            // group id is left out of the column list.
            string checkdate = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            queryString = "Insert into " + tableName.T_group + " (groupName,groupState,checkdate)values('" + escapeSqlText(groupName) + "','" + escapeSqlText(param) + "','" + checkdate + "')";
            if (false == SqliteClass.dbStore(systemInfo.strConnection, queryString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("用户类型新增成功") + commonFunction.SOCKET_SEPARATOR; ;
        }

        /// <summary>
        /// Renames a group and sets its state. condition holds the group id and name, each followed
        /// by a separator, then the state text, which has its separators stripped as in
        /// excute_group_add.
        /// </summary>
        private void excute_group_modifi(string condition, ref string resultData)
        {
            string groupId = string.Empty;
            string groupName = string.Empty;
            string param = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                groupId = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                groupName = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                param = condition.Replace(commonFunction.SOCKET_SEPARATOR, "").Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // groupId is concatenated unquoted into both the check and the update, so it must
            // parse as a long.
            if (!isSqlId(groupId))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string queryString = string.Empty;
            string resultString = string.Empty;
            // The name check excludes this group's own id, so saving with an unchanged name
            // succeeds.
            queryString = "select 1 where exists (select * from " + tableName.T_group + " where groupId !=" + groupId + " and groupName='" + escapeSqlText(groupName) + "')";
            if (false == SqliteClass.dbSelectOneData(systemInfo.strConnection, queryString, ref resultString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            if (resultString == "1")
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("用户类型已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Updated in place with a single dbStore call, unlike users, whose rows are deleted
            // and re-inserted.
            queryString = "update " + tableName.T_group + " set groupName='" + escapeSqlText(groupName) + "',groupState='" + escapeSqlText(param) + "' where groupID=" + groupId;
            if (false == SqliteClass.dbStore(systemInfo.strConnection, queryString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("用户类型修改成功") + commonFunction.SOCKET_SEPARATOR; ;
        }

        /// <summary>
        /// Deletes a group together with its T_usergroup_v2 links and its T_right_group rows.
        /// </summary>
        private void excute_group_del(string condition, ref string resultData)
        {
            string groupId = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                groupId = condition.Substring(0, tempIndex).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            if (!isSqlId(groupId))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> storeString = new List<string>();
            string queryString = "";
            // The three deletes, for the group row, the user links and the group rights, are
            // queued and then submitted together to dbStoreTran.
            queryString = "delete from " + tableName.T_group + " where groupId=" + groupId;
            storeString.Add(queryString);
            queryString = "delete from " + tableName.T_usergroup_v2 + " where groupId=" + groupId;
            storeString.Add(queryString);
            queryString = "delete from " + tableName.T_right_group + " where groupId=" + groupId;
            storeString.Add(queryString);
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, storeString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("用户类型修改成功") + commonFunction.SOCKET_SEPARATOR; ;
        }

	    /// <summary>
	    /// Returns users joined to their groups. condition must still contain a separator, or the
	    /// reply is -3.
	    /// </summary>
	    private void excute_user_info_get(string condition, ref string resultData)
        {
            string userID = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                userID = condition.Substring(0, tempIndex).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            string queryString = string.Empty;
            // The inner join keeps only users whose GroupId matches a T_group row, and groupName
            // becomes the first column.
            queryString = "select b.groupName, a.* from " + tableName.T_user + " as a," + tableName.T_group + " as b where a.GroupId=b.groupID";
            DataSet dataset = SqliteClass.dbSelect(systemInfo.strConnection, queryString);
            if (null == dataset)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            // makeJson fills resultData from the dataset; the status code and separators are then
            // wrapped around that JSON.
            commonFunction.makeJson(dataset, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Lists every user without joining T_group. The constant empty groupName column keeps
        /// groupName as the leading column, as in excute_user_info_get, and users are returned
        /// whatever their GroupId.
        /// </summary>
        private void excute_user_info_get_v2(string condition, ref string resultData)
        {
            string queryString = string.Empty;
            queryString = "select '' as groupName, * from " + tableName.T_user + "";
            DataSet dataset = SqliteClass.dbSelect(systemInfo.strConnection, queryString);
            if (null == dataset)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            commonFunction.makeJson(dataset, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Lists groups. An empty id before the first separator returns all of them, while a
        /// numeric id returns only the groups that T_usergroup_v2 links to that user.
        /// </summary>
        private void excute_group_info_get(string condition, ref string resultData)
        {
            string userid = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                userid = condition.Substring(0, tempIndex).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // An empty id is allowed here, unlike in the other handlers, but a non-empty one must
            // still pass isSqlId.
            if (0 < userid.Length && !isSqlId(userid))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            string queryString = string.Empty;
            // where 1=1 lets the optional filter be appended with and, whether or not it is used.
            queryString = "select * from " + tableName.T_group + " where 1=1";
            if (0 < userid.Length)
            {
                queryString += " and groupId in (select groupId from " + tableName.T_usergroup_v2 + " where userId=" + userid + ")";
            }
            DataSet dataset = SqliteClass.dbSelect(systemInfo.strConnection, queryString);
            if (null == dataset)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            commonFunction.makeJson(dataset, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Reads the shop settings row. condition is not parsed, so no -3 reply comes from this
        /// handler.
        /// </summary>
        private void excute_shop_get(string condition, ref string resultData)
        {
            string queryString = string.Empty;
            string resultString = string.Empty;
            // limit 0,1 is SQLite's offset 0, count 1, so only the first shop row is returned, or
            // an empty set if there is none.
            queryString = "select * from " + tableName.T_shop + " limit 0,1";
            DataSet dataset = SqliteClass.dbSelect(systemInfo.strConnection, queryString);
            if (null == dataset)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            commonFunction.makeJson(dataset, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Replaces the shop settings. Every T_shop row is deleted and one new row is inserted, so
        /// after a successful save the table holds exactly one row.
        /// </summary>
        private void excute_shop_save(string condition, ref string resultData)
        {
            string param = "";
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                param = condition.Substring(0, tempIndex).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            List<string> cmdStr = new List<string>();
            string databasestr = "";
            databasestr = "delete from " + tableName.T_shop;
            cmdStr.Add(databasestr);
            // The check comes after the delete is queued but before dbStoreTran, so a rejected
            // param leaves T_shop untouched.
            if (!isLiteralList(param))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // param is followed by a comma and the current time, so param supplies all leading
            // columns and the timestamp fills the last one.
            databasestr = "insert into " + tableName.T_shop + " values (" + param + ",'" + DateTime.Now.ToString(commonDefine.dateTime_formatString) + "')";
            cmdStr.Add(databasestr);
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, cmdStr))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // appCommonFunction.check_zhuche is started on a new thread only after the save
            // succeeded; the reply below is set without waiting for it.
            Thread mythread = new Thread(new ThreadStart(appCommonFunction.check_zhuche));
            mythread.Start();
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("保存成功！") + commonFunction.SOCKET_SEPARATOR; ;
        }

        //添加区域名
        private void excute_shop_area_add(string condition, ref string resultData)
        {
            // Adds a shop area from a name and a state text, parsed as in excute_group_add. Only
            // the name needs a trailing separator.
            string areaName = string.Empty;
            string param = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                areaName = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                param = condition.Replace(commonFunction.SOCKET_SEPARATOR, "").Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            string queryString = string.Empty;
            string resultString = string.Empty;
            // Only areas whose areaState is 正常 count as duplicates, so a name held by an area in
            // any other state can be added again.
            queryString = "select 1 where exists (select * from " + tableName.T_area + " where areaName='" + escapeSqlText(areaName) + "' and areaState='正常')";
            if (false == SqliteClass.dbSelectOneData(systemInfo.strConnection, queryString, ref resultString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            if (resultString == "1")
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("区域名称已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The current time, in commonDefine.dateTime_formatString, is stored as checkdate;
            // areaId is left out of the column list.
            string checkdate = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            queryString = "insert into " + tableName.T_area + "(areaName,areaState,checkdate)values('" + escapeSqlText(areaName) + "','" + escapeSqlText(param) + "','" + checkdate + "')";
            if (false == SqliteClass.dbStore(systemInfo.strConnection, queryString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("店家区域新增成功") + commonFunction.SOCKET_SEPARATOR; ;
        }

        //修改区域名称
        private void excute_shop_area_modifi(string condition, ref string resultData)
        {
            // Renames an area and sets its state. Unlike excute_shop_area_add, the duplicate check
            // here looks at areas in every state and excludes only this areaId.
            string areaId = string.Empty;
            string areaName = string.Empty;
            string param = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                areaId = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                areaName = condition.Substring(0, tempIndex).Trim();
                condition = condition.Substring(tempIndex + commonFunction.SOCKET_SEPARATOR.Length);

                param = condition.Replace(commonFunction.SOCKET_SEPARATOR, "").Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            // areaId goes unquoted into both the check and the update, so it must parse as a long
            // first.
            if (!isSqlId(areaId))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string queryString = string.Empty;
            string resultString = string.Empty;
            queryString = "select 1 where exists (select * from " + tableName.T_area + " where areaId !=" + areaId + " and areaName='" + escapeSqlText(areaName) + "')";
            if (false == SqliteClass.dbSelectOneData(systemInfo.strConnection, queryString, ref resultString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            if (resultString == "1")
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("区域名称已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The update is done in place through one dbStore call, and no other table is touched.
            queryString = "update " + tableName.T_area + " set areaName='" + escapeSqlText(areaName) + "',areaState='" + escapeSqlText(param) + "' where areaId=" + areaId;
            if (false == SqliteClass.dbStore(systemInfo.strConnection, queryString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("店家区域修改成功") + commonFunction.SOCKET_SEPARATOR; ;
        }

        //查询区域名称
        private void excute_shop_area_get(string condition, ref string resultData)
        {
            // Returns every T_area row, whatever its areaState, as JSON wrapped in the status-2
            // reply.
            string queryString = string.Empty;
            string resultString = string.Empty;
            queryString = "select * from " + tableName.T_area + "";
            DataSet dataset = SqliteClass.dbSelect(systemInfo.strConnection, queryString);
            if (null == dataset)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }

            commonFunction.makeJson(dataset, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
        }

        //删除区域名
        private void excute_shop_area_del(string condition, ref string resultData)
        {
            // Deletes an area only if no T_seat row still refers to its areaId.
            string areaId = string.Empty;
            int tempIndex;
            try
            {
                tempIndex = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                areaId = condition.Substring(0, tempIndex).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            if (!isSqlId(areaId))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string queryString = string.Empty;
            string resultString = string.Empty;
            queryString = "select * from " + tableName.T_seat + " where areaId=" + areaId;
            DataSet dataset = SqliteClass.dbSelect(systemInfo.strConnection, queryString);
            if (null == dataset)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            DataTableReader dtr = dataset.CreateDataReader();
            // Any seat row with this areaId blocks the delete with status 3, and nothing is
            // changed.
            if (dtr.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("区域还有桌位没有删除！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // A single-statement delete through dbStore is enough here, since no other table is
            // modified.
            queryString = "delete from " + tableName.T_area + " where areaId=" + areaId;
            if (false == SqliteClass.dbStore(systemInfo.strConnection, queryString))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR; ;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("店家区域删除成功") + commonFunction.SOCKET_SEPARATOR; ;
        }
    }
}
