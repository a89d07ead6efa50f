/*
 * Handles socket requests for dish deletion, print settings, the printer list, user and group
 * rights, return reasons, special requests and the service fee, each reading fields from the
 * condition string and writing a reply into resultData. A handler splits its fields on
 * SOCKET_SEPARATOR (and for row sets on CELL_SEPARATOR), passes id fields through checkNumericId,
 * builds SQL from the table names in CommonClass.tableName and runs it through SqliteClass against
 * systemInfo.strConnection. Every reply is a status code, a separator, a JSON payload from
 * makeJson and a closing separator, where "2" is success, "3" a refusal, "-2" a database error and
 * "-3" unparseable input. Save handlers put a delete of the current set and the inserts of the new
 * set into one list for dbStoreTran, so the old set is replaced in a single call.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Data;
using System.Data.SQLite;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
//引用设备信息类命名空间
using System.Management;
//引用Excel命名空间
namespace obtezo
{
    partial class processer
    {
        //店家菜品删除
        private void excute_sjcp_del(string condition,ref string resultData)
        {
            // Expects two separator-terminated fields, a dish id and a category id, and deletes
            // either that one dish or every dish under that category, but only when no row in
            // T_foodListDetail still refers to those dishes.
            string sjcpId = string.Empty;
            string arr = string.Empty;
            int j = -1;
            try
            {
                // Each field must end with SOCKET_SEPARATOR; if it is missing, IndexOf gives -1,
                // Substring(0, -1) throws, and the catch turns that into the "-3" reply.
                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                // An empty field passes checkNumericId unchanged, so a request can fill just one
                // of the two ids and leave the other empty.
                sjcpId = checkNumericId(condition.Substring(0, j).Trim());
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                // Only the second field is read; any text after its separator is ignored.
                arr = checkNumericId(condition.Substring(0, j).Trim());
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            string sql = string.Empty;
            // 说明是删除所选菜品

            if (sjcpId.Length > 0)
            {
                // Looks for detail rows that still refer to this single dish before anything is
                // deleted.
                sql = "select * from " + CommonClass.tableName.T_foodListDetail + " where sjcpId =" + sjcpId;
            }

            // 说明是删除所选类别下的全部菜品
            if (arr.Length > 0)
            {
                // The category id is matched both as a sjclId and as a sjdlId, so with arr = 5
                // this covers dishes in category 5 and dishes in every sjcl row whose sjdlId is 5;
                // when both ids were sent, this query replaces the one above.
                sql = "select * from " + CommonClass.tableName.T_foodListDetail + " where sjcpId in (select sjcpId from " + CommonClass.tableName.T_sjcp + " where sjclId=" + arr + " or sjclId in (select sjclId from " + CommonClass.tableName.T_sjcl + " where sjdlId =" + arr + "))";

            }

            // dbSelect returning null is treated as a database failure, not as an empty result.
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            DataTableReader reader = ds.CreateDataReader();
            // A single matching row is enough to refuse with status "3", and in that case nothing
            // is deleted.
            if (reader.Read())
            {
                resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("还有订单没有删除！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            List<string> sqlList = new List<string>();
            // 说明是删除所选菜品
            if (sjcpId.Length > 0)
            {
                // T_required rows are deleted before the dish rows they refer to, and both
                // statements run together through dbStoreTran below.
                sql = "delete from " + CommonClass.tableName.T_required + " where sjcpId = " + sjcpId;
                sqlList.Add(sql);

                sql = "delete from " + CommonClass.tableName.T_sjcp + " where sjcpId = " + sjcpId;
                sqlList.Add(sql);
            }
            // 说明是删除所选类别下的全部菜品
            else if (arr.Length > 0)
            {
                // The T_required delete must come before the T_sjcp delete, because its subquery
                // reads T_sjcp to find the dish ids; with the order reversed, the subquery would
                // find no dishes and the T_required rows would stay. When both ids were given, the
                // single-dish branch above wins through the else-if.
                sql = "delete from " + CommonClass.tableName.T_required + " where sjcpId in (select sjcpId from " + CommonClass.tableName.T_sjcp + " where sjclId=" + arr + " or sjclId in (select sjclId from " + CommonClass.tableName.T_sjcl + " where sjdlId =" + arr + "))";
                sqlList.Add(sql);
                sql = "delete from " + CommonClass.tableName.T_sjcp + " where sjcpId in (select sjcpId from " + CommonClass.tableName.T_sjcp + " where sjclId=" + arr + " or sjclId in (select sjclId from " + CommonClass.tableName.T_sjcl + " where sjdlId =" + arr + "))";
                sqlList.Add(sql);
            }
            // Both deletes are passed as one list, and a false return from dbStoreTran becomes
            // "-2".
            if (!CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("店家菜品删除成功") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //获取打印设置
        private void excute_printsettting_get(string condition, ref string resultData)
        {
            // Returns the whole print settings table with no filter, so the condition argument is
            // not read.
            string sql = "select * from " + CommonClass.tableName.T_printsetting;

            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // makeJson writes the table's JSON into resultData, and the next line then wraps that
            // JSON with the status code and separators.
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;

        }

        //保存打印设置
        private void excute_printsettting_save(string condition, ref string resultData)
        {
            string p_order = string.Empty;
            int j = -1;
            try
            {
                // Only the first field is used; it holds the whole settings set as a run of rows,
                // each row ended by CELL_SEPARATOR.
                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                p_order = condition.Substring(0, j).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            List<string> sqlList = new List<string>();
            string sql = string.Empty;
            // The delete of every existing setting comes first in the list, so the saved set
            // replaces the stored one instead of adding to it; an empty p_order leaves only this
            // delete and clears the table.
            sql = "delete from " + CommonClass.tableName.T_printsetting;
            sqlList.Add(sql);
            try
            {
                // The loop runs while at least a separator's length of text remains. With p_order
                // = "a" + CELL_SEPARATOR + "b" + CELL_SEPARATOR it adds two inserts and stops.
                // Trailing text shorter than the separator is dropped. A longer trailing piece
                // with no separator makes IndexOf return -1, Substring throws, and the request
                // fails with "-3".
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= p_order.Length)
                {
                    j = p_order.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string printer_order = p_order.Substring(0, j).Trim();
                    p_order = p_order.Substring(j + CommonClass.commonFunction.CELL_SEPARATOR.Length);
                    // Each row has to pass isLiteralList, and a row that fails aborts the whole
                    // save before anything is written.
                    if (!isLiteralList(printer_order))
                    {
                        throw new FormatException();
                    }

                    // The row text becomes the full VALUES list, so its items must match the
                    // table's columns in number and order.
                    sql = "insert into " + CommonClass.tableName.T_printsetting + " values (" + printer_order + ")";
                    sqlList.Add(sql);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The delete and all inserts go to dbStoreTran as a single list.
            if (!CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //获取打印机
        private void excute_printer_get(string condition, ref string resultData)
        {

            // Asks load_printers to fill the list and ignores the condition argument.
            List<string> printerlist = new List<string>();
            if (!CommonClass.commonFunction.load_printers(ref printerlist))
            {
                // A failed printer lookup answers "3", not the "-2" used for database failures.
                resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("打印机获取失败！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The printer names are encoded under the key "printer" before the status wrapper is
            // added.
            CommonClass.commonFunction.makeJson("printer", printerlist, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;

        }

        //获取所有权限
        private void excute_all_right_get(string condition, ref string resultData)
        {
            // Returns every row of the rights table and ignores the condition.
            string sql = "select * from " + CommonClass.tableName.T_right;

            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //根据类型和用户/组id查询权限
        private void excute_right_get_by_type_and_id(string condition, ref string resultData)
        {
            // Reads three separator-terminated fields (item type, item id and an optional right
            // id) and returns the matching rows of T_right_userandgroup.
            string item_type = string.Empty;
            string item_id = string.Empty;
            string right_id = string.Empty;
            int j = -1;
            try
            {
                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                // item_type is not checked with checkNumericId, because it is used as a quoted
                // text value in the query below.
                item_type = condition.Substring(0, j).Trim();
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                item_id = checkNumericId(condition.Substring(0, j).Trim());
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                // An empty right_id is accepted and means no right filter is applied.
                right_id = checkNumericId(condition.Substring(0, j).Trim());
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Single quotes in item_type are doubled so that the value stays one SQL string
            // literal; for example a'b becomes 'a''b'.
            string sql = "select * from " + CommonClass.tableName.T_right_userandgroup + " where item_type='" + item_type.Replace("'", "''") + "' and item_id=" + item_id;
            // The right filter is added only when a right id was sent.
            if (0 < right_id.Length)
            {
                sql += " and right_id=" + right_id;
            }

            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //保存权限
        private void excute_right_save(string condition, ref string resultData)
        {
            // Replaces every right row for one item type and item id with the rows sent in the
            // rest of the condition.
            string item_type = string.Empty;
            string item_id = string.Empty;
            string right_id = string.Empty;
            int j = -1;
            try
            {
                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                item_type = condition.Substring(0, j).Trim();
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                item_id = checkNumericId(condition.Substring(0, j).Trim());
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                // Everything after the item id, with all SOCKET_SEPARATORs removed, is treated as
                // a run of CELL_SEPARATOR-terminated rows.
                right_id = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");

            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            List<string> sqlList = new List<string>();
            string sql = string.Empty;
            // The delete is limited to the given type and id, so rows for other users or groups
            // are kept.
            sql = "delete from " + CommonClass.tableName.T_right_userandgroup + " where item_type='" + item_type.Replace("'", "''") + "' and item_id=" + item_id;
            sqlList.Add(sql);
            try
            {
                // This uses the same row-splitting rules as the print-settings save: a leftover
                // piece with no separator fails with "-3", and leftover text shorter than the
                // separator is dropped.
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= right_id.Length)
                {
                    j = right_id.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string right_id2 = right_id.Substring(0, j).Trim();
                    right_id = right_id.Substring(j + CommonClass.commonFunction.CELL_SEPARATOR.Length);
                    if (!isLiteralList(right_id2))
                    {
                        throw new FormatException();
                    }

                    // Each checked row is inserted as a complete VALUES list into
                    // T_right_userandgroup.
                    sql = "insert into " + CommonClass.tableName.T_right_userandgroup + " values (" + right_id2 + ")";
                    sqlList.Add(sql);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            if (!CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //根据类型和用户/组id查询权限
        private void excute_right_get_by_type_and_id_v2(string condition, ref string resultData)
        {
            // Selects rights from T_right through group membership, filtered by a comma-separated
            // group id list, a user id and an optional right id, each of which may be empty.
            string groupId = string.Empty;
            string userId = string.Empty;
            string right_id = string.Empty;
            int j = -1;
            try
            {
                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                groupId = condition.Substring(0, j).Trim();
                // Each comma-separated part goes through checkNumericId only so that a bad part
                // throws; the trimmed original string, not the checked parts, is what goes into
                // the query.
                foreach (string g in groupId.Split(',')) checkNumericId(g.Trim());
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                userId = checkNumericId(condition.Substring(0, j).Trim());
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                right_id = checkNumericId(condition.Substring(0, j).Trim());
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Starting with "where 1=1" lets every optional filter below begin with "and",
            // whichever ones are present.
            string sql = "select * from " + CommonClass.tableName.T_right + " where 1=1 ";
            if (0 < groupId.Length)
            {
                // With groupId "1,2" the clause becomes "groupId in (1,2)", keeping rights linked
                // to either group.
                sql = sql + " and right_id in (select right_id from " + CommonClass.tableName.T_right_group + " where groupId in (" + groupId + "))";
            }
            if (0 < userId.Length)
            {
                // The user filter goes from the user to their groups in T_usergroup_v2, then to
                // those groups' rights in T_right_group. When both filters are present, a right
                // must match both of them.
                sql = sql + " and right_id in (select right_id from " + CommonClass.tableName.T_right_group + " where groupId " +
                    "in (select groupId from " + CommonClass.tableName.T_usergroup_v2 + " where userId=" + userId + "))";
            }
            if (0 < right_id.Length)
            {
                sql += " and right_id=" + right_id;
            }

            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //保存权限
        private void excute_right_save_v2(string condition, ref string resultData)
        {
            // Replaces the right set of a single group with the rows sent after the group id.
            string groupId = string.Empty;
            string right_id = string.Empty;
            int j = -1;
            try
            {
                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                // Unlike the lookup above, this takes one numeric group id, not a comma list.
                groupId = checkNumericId(condition.Substring(0, j).Trim());
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                right_id = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");

            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            List<string> sqlList = new List<string>();
            string sql = string.Empty;
            // Every existing right row of this group is removed first, so rights left out of the
            // request are revoked.
            sql = "delete from " + CommonClass.tableName.T_right_group + " where groupId=" + groupId;
            sqlList.Add(sql);
            try
            {
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= right_id.Length)
                {
                    j = right_id.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string right_id2 = right_id.Substring(0, j).Trim();
                    right_id = right_id.Substring(j + CommonClass.commonFunction.CELL_SEPARATOR.Length);
                    if (!isLiteralList(right_id2))
                    {
                        throw new FormatException();
                    }

                    // Each row is inserted as a complete VALUES list into T_right_group, so a row
                    // is expected to carry its own group id along with its other values.
                    sql = "insert into " + CommonClass.tableName.T_right_group + " values (" + right_id2 + ")";
                    sqlList.Add(sql);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            if (!CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //获取退菜理由
        private void excute_tuicailiyou_get(string condition, ref string resultData)
        {
            // Returns the full return-reason table and ignores the condition.
            string sql = "select * from " + CommonClass.tableName.T_tuicailiyou;

            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;

        }

        //新增退菜理由
        private void excute_tuicailiyou_add(string condition, ref string resultData)
        {
            // Adds one return reason, taking the whole condition as its name.
            string tuicailiyou_name = string.Empty;
            try
            {
                // Replace only throws here when condition is null; in that case the
                // NullReferenceException is caught and answered with "-3".
                tuicailiyou_name = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The duplicate check is an exact name match with quotes doubled, so names that differ
            // only in spaces or case count as different.
            string sql = "select * from " + CommonClass.tableName.T_tuicailiyou + " where tuicailiyou_name='" + tuicailiyou_name.Replace("'", "''") + "'";
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            System.Data.DataTableReader reader = ds.CreateDataReader();
            if (reader.Read())
            {
                resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("此退菜理由已存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // null is passed for the first column and the name for the second, so the id column is
            // left for the database to fill.
            sql = "insert into " + CommonClass.tableName.T_tuicailiyou + " values (null,'" + tuicailiyou_name.Replace("'", "''") + "')";

            // This is a single statement, so it uses dbStore instead of the transactional list
            // call.
            if (!CommonClass.SqliteClass.dbStore(CommonClass.systemInfo.strConnection, sql))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //修改退菜理由
        private void excute_tuicailiyou_modify(string condition, ref string resultData)
        {
            // Renames the return reason with the given id by deleting its row and inserting it
            // again under the same id with the new name.
            string tuicailiyou_id = string.Empty;
            string tuicailiyou_name = string.Empty;
            int j = -1;
            try
            {
                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                tuicailiyou_id = checkNumericId(condition.Substring(0, j).Trim());
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                tuicailiyou_name = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The name check covers every row, including the one being edited, so saving a reason
            // under its current name is refused with "3".
            string sql = "select * from " + CommonClass.tableName.T_tuicailiyou + " where tuicailiyou_name='" + tuicailiyou_name.Replace("'", "''") + "'";
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            System.Data.DataTableReader reader = ds.CreateDataReader();
            if (reader.Read())
            {
                resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("此退菜理由已存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            List<string> sqlList = new List<string>();
            // Delete and insert run in one dbStoreTran list, so the id is kept and the row is not
            // left missing if the insert fails.
            sql = "delete from " + CommonClass.tableName.T_tuicailiyou + " where tuicailiyou_id=" + tuicailiyou_id;
            sqlList.Add(sql);
            sql = "insert into " + CommonClass.tableName.T_tuicailiyou + " values (" + tuicailiyou_id + ",'" + tuicailiyou_name.Replace("'", "''") + "')";
            sqlList.Add(sql);

            if (!CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //删除退菜理由
        private void excute_tuicailiyou_del(string condition, ref string resultData)
        {
            // The whole condition, with separators removed and trimmed, is the id of the return
            // reason to delete.
            string tuicailiyou_id = string.Empty;
            try
            {
                tuicailiyou_id = checkNumericId(condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "").Trim());
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // No existence check is made before the delete, so an unknown id still reaches dbStore
            // and its result decides the reply.
            string sql = "delete from " + CommonClass.tableName.T_tuicailiyou + " where tuicailiyou_id=" + tuicailiyou_id;
            if (!CommonClass.SqliteClass.dbStore(CommonClass.systemInfo.strConnection, sql))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //获取特殊要求
        private void excute_teshuyaoqiu_get(string condition, ref string resultData)
        {
            // Returns the full special-request table and ignores the condition.
            string sql = "select * from " + CommonClass.tableName.T_teshuyaoqiu;

            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;

        }

        //新增特殊要求
        private void excute_teshuyaoqiu_add(string condition, ref string resultData)
        {
            // Works like the return-reason add: the whole condition with separators removed is the
            // name, and a null condition becomes "-3".
            string teshuyaoqiu_name = string.Empty;
            try
            {
                teshuyaoqiu_name = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // An existing row with exactly the same name stops the insert with status "3".
            string sql = "select * from " + CommonClass.tableName.T_teshuyaoqiu + " where teshuyaoqiu_name='" + teshuyaoqiu_name.Replace("'", "''") + "'";
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            System.Data.DataTableReader reader = ds.CreateDataReader();
            if (reader.Read())
            {
                resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("此特殊要求已存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // null is passed for the first column, the same way the return-reason insert does.
            sql = "insert into " + CommonClass.tableName.T_teshuyaoqiu + " values (null,'" + teshuyaoqiu_name.Replace("'", "''") + "')";

            if (!CommonClass.SqliteClass.dbStore(CommonClass.systemInfo.strConnection, sql))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //修改特殊要求
        private void excute_teshuyaoqiu_modify(string condition, ref string resultData)
        {
            // Works like the return-reason edit: one id field, then the rest of the condition with
            // separators removed is the new name.
            string teshuyaoqiu_id = string.Empty;
            string teshuyaoqiu_name = string.Empty;
            int j = -1;
            try
            {
                j = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                teshuyaoqiu_id = checkNumericId(condition.Substring(0, j).Trim());
                condition = condition.Substring(j + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

                teshuyaoqiu_name = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Because the check includes the edited row itself, keeping the same name is refused
            // as a duplicate.
            string sql = "select * from " + CommonClass.tableName.T_teshuyaoqiu + " where teshuyaoqiu_name='" + teshuyaoqiu_name.Replace("'", "''") + "'";
            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            System.Data.DataTableReader reader = ds.CreateDataReader();
            if (reader.Read())
            {
                resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("此特殊要求已存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            List<string> sqlList = new List<string>();
            sql = "delete from " + CommonClass.tableName.T_teshuyaoqiu + " where teshuyaoqiu_id=" + teshuyaoqiu_id;
            sqlList.Add(sql);
            // The row is inserted again with the id that was sent, after the delete above in the
            // same transaction list.
            sql = "insert into " + CommonClass.tableName.T_teshuyaoqiu + " values (" + teshuyaoqiu_id + ",'" + teshuyaoqiu_name.Replace("'", "''") + "')";
            sqlList.Add(sql);

            if (!CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //删除特殊要求
        private void excute_teshuyaoqiu_del(string condition, ref string resultData)
        {
            // The id is the whole condition with separators removed and then trimmed; an empty id
            // passes checkNumericId and reaches the delete unchanged.
            string teshuyaoqiu_id = string.Empty;
            try
            {
                teshuyaoqiu_id = checkNumericId(condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "").Trim());
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The delete uses dbStore, and its boolean result alone decides between "-2" and the
            // success reply.
            string sql = "delete from " + CommonClass.tableName.T_teshuyaoqiu + " where teshuyaoqiu_id=" + teshuyaoqiu_id;
            if (!CommonClass.SqliteClass.dbStore(CommonClass.systemInfo.strConnection, sql))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("保存成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //获取服务费
        private void excute_fuwufei_get(string condition, ref string resultData)
        {
            // Returns every service-fee row and ignores the condition.
            string sql = "select * from " + CommonClass.tableName.T_fuwufei;

            DataSet ds = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (ds == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            CommonClass.commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }

        //校验数字编号
        private static string checkNumericId(string s)
        {
            // An empty string passes unchanged, so callers can treat empty fields as optional. Any
            // other value must pass isSqlId or a FormatException is thrown, which the callers'
            // catch blocks turn into "-3". The input is returned so the check can wrap a parse
            // expression inline.
            if (s.Length > 0 && !isSqlId(s))
            {
                throw new FormatException();
            }
            return s;
        }
    }
}
