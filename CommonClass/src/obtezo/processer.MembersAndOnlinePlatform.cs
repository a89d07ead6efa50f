using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using CommonClass;
using System.Net.NetworkInformation;

namespace obtezo
{
    partial class processer
    {
        #region 会员管理
        /// <summary>
        /// Updates a member and its card in one request. Expected fields, in order: member id, card
        /// number, phone, ID number, card type, a ready-made set clause for the member row and a
        /// ready-made value list for the card row. The member is refused with code 3 when another
        /// member already has the same phone or ID number. Then the card row is replaced or created
        /// and the member row updated, all three writes going through dbStoreTran together.
        /// </summary>
        private void excute_hy_huiyuan_modify(string condition, ref string resultData)
        {
            string paixuid = string.Empty;
            string cardId = string.Empty;
            string tel = string.Empty;
            string shengfenzhen = string.Empty;
            string cardType = string.Empty;
            string hyFieldStr = string.Empty;
            string hyCardFieldStr = string.Empty;
            int pos_splitMark;

            try
            {
                // IndexOf returns -1 when the separator is missing, so Substring(0, -1) throws and
                // the catch below reports -3; each field must therefore be followed by a
                // separator, including the last.
                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                paixuid = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                cardId = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                tel = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                shengfenzhen = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                cardType = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                hyFieldStr = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // The remainder after the last separator is ignored, so extra trailing fields do
                // not cause an error.
                hyCardFieldStr = condition.Substring(0, pos_splitMark).Trim();
            }
            catch
            {
                // Reached when condition is null or has fewer than seven separators.
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            //1、查找是否有已经存在的会员  
            if (!isSqlId(paixuid) || !isLiteralList(hyFieldStr.Replace("=", ",")) || !isLiteralList(hyCardFieldStr))
            {
                // paixuid goes into the SQL unquoted and must pass isSqlId; the set clause is
                // checked by isLiteralList after every '=' becomes ',', so "a='x',b='y'" is
                // checked as "a,'x',b,'y'".
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Looks for a different member (huiyuanid not equal to the one being edited) sharing
            // the phone or ID number, so a member keeping its own values does not clash with
            // itself.
            string sql_select = "select * from " + tableName.T_hy_huiyuan + " where huiyuanid<>" + paixuid;
            if (tel.Length > 0)
            {
                // With both values given the check matches either one: phone "123" and ID "X9"
                // finds any other member whose telnum is 123 or whose shengfenzhen is X9.
                if (shengfenzhen.Length > 0)
                {
                    sql_select += " and (telnum='" + escapeSqlText(tel) + "' or shengfenzhen='" + escapeSqlText(shengfenzhen) + "')";
                }
                else
                {
                    sql_select += " and telnum='" + escapeSqlText(tel) + "'";
                }
            }
            else if (shengfenzhen.Length > 0)
            {
                sql_select += " and shengfenzhen='" + escapeSqlText(shengfenzhen) + "'";
            }
            else
            {
                // With neither phone nor ID number supplied the condition matches no rows, so the
                // duplicate check passes without looking at anyone.
                sql_select += " and 1=0";
            }
            DataSet dataSet = SqliteClass.dbSelect(systemInfo.strConnection, sql_select);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            DataTableReader dataTableReader = dataSet.CreateDataReader();
            // Any returned row counts as a clash; the response is code 3 and nothing is written.
            if (dataTableReader.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("此会员已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            //2、查找是否有已经存在的会员卡
            sql_select = "select * from " + tableName.T_hy_huiyuanka + " where kahao=" + "'" + escapeSqlText(cardId) + "'";
            // Looks the card number up in the card table to decide between replacing the existing
            // card row and inserting a new one.
            dataSet = SqliteClass.dbSelect(systemInfo.strConnection, sql_select);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            dataTableReader = dataSet.CreateDataReader();
            List<string> sqlList = new List<string>();
            // Formatted with commonDefine.dateTime_formatString; used only when the card is new.
            String checkDate = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            // The reader is left on the found row so its columns can be copied into the
            // replacement row below.
            if (dataTableReader.Read())//会员卡已存在，直接替换
            {
                sql_select = "delete from " + tableName.T_hy_huiyuanka + " where kahao=" + "'" + escapeSqlText(cardId) + "'";
                sqlList.Add(sql_select);
                // The replacement keeps the found row's paixuid as its first column and
                // substitutes the found row's checkdate for every systemInfo.CHECKDATE marker in
                // the value list, so the card keeps its original date; the insert has no column
                // list and relies on the table's column order.
                sql_select = "insert into " + tableName.T_hy_huiyuanka + " values ('" + dataTableReader["paixuid"].ToString() + "','" + escapeSqlText(cardId) + "'," + hyCardFieldStr.Replace(systemInfo.CHECKDATE, dataTableReader["checkdate"].ToString()) + ")";
                sqlList.Add(sql_select);
            }
            else//新卡，不存在此卡
            {
                // A new card row is laid out as card type, card number, the client's value list,
                // then the current time as the last column; the value list must supply exactly the
                // columns in between.
                sql_select = "insert into " + tableName.T_hy_huiyuanka + " values ('" + escapeSqlText(cardType) + "','" + escapeSqlText(cardId) + "'," + hyCardFieldStr + ",'" + checkDate + "')";
                sqlList.Add(sql_select);
            }

            //3、修改会员信息表
            sql_select = "update " + tableName.T_hy_huiyuan + " set " + hyFieldStr + " where huiyuanid=" + paixuid;
            // The member update runs last in the list, after the delete and insert of the card
            // row; the delete must precede the insert so the card number is not stored twice.
            sqlList.Add(sql_select);

            // A false result from dbStoreTran is reported as -2.
            if (!SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("保存成功！") + commonFunction.SOCKET_SEPARATOR;
            return;
        }

        /// <summary>
        /// Deletes a member by id; the card table is not touched.
        /// </summary>
        private void excute_hy_huiyuan_del(string condition, ref string resultData)
        {
            string huiyuanid = string.Empty;

            try
            {
                // Replace only throws when condition is null; every separator is stripped, so "7"
                // followed by a separator becomes "7", and the result must still pass isSqlId.
                huiyuanid = condition.Replace(commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            if (!isSqlId(huiyuanid))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The id is placed unquoted, which is why it must pass isSqlId first.
            string strSql = "delete from " + tableName.T_hy_huiyuan + " where huiyuanid=" + huiyuanid;

            if (!SqliteClass.dbStore(systemInfo.strConnection, strSql))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("删除成功！") + commonFunction.SOCKET_SEPARATOR;
            return;
        }


        /// <summary>
        /// Returns member types as JSON, either all of them or the one whose typeid matches the
        /// first field.
        /// </summary>
        private void excute_hy_huiyuantype_get(string condition, ref string resultData)
        {
            string huiyuanId = string.Empty;
            int pos_splitMark;

            try
            {
                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                huiyuanId = condition.Substring(0, pos_splitMark).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string strSql = "select * from " + tableName.T_hy_huiyuantype;
            // An empty first field (a bare separator) skips the filter and returns every type.
            if (huiyuanId.Length > 0)
            {
                if (!isSqlId(huiyuanId))
                {
                    resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                    return;
                }
                strSql += " where typeid=" + huiyuanId;
            }
            // Rows are ordered by paixuid whether or not a filter is applied.
            strSql += " order by paixuid";
            DataSet dataSet = SqliteClass.dbSelect(systemInfo.strConnection, strSql);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // makeJson writes the serialized rows into resultData, which is then wrapped with the
            // success code.
            commonFunction.makeJson(dataSet, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
            return;
        }
        /// <summary>
        /// Adds a member type. Fields: the type name, used only for the duplicate check, and the
        /// full value list for the new row.
        /// </summary>
        private void excute_hy_huiyuantype_add(string condition, ref string resultData)
        {
            string name = string.Empty;
            string fieldStr = string.Empty;
            int pos_splitMark;

            try
            {
                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                name = condition.Substring(0, pos_splitMark).Trim();

                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldStr = condition.Substring(0, pos_splitMark).Trim();                
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The value list is inserted as-is, so it must pass isLiteralList.
            if (!isLiteralList(fieldStr))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // A type with the same typename already present gives code 3 and no insert.
            String strSql = "select * from " + tableName.T_hy_huiyuantype + " where typename='" + escapeSqlText(name) + "'";
            DataSet dataSet = SqliteClass.dbSelect(systemInfo.strConnection, strSql);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            DataTableReader dataTableReader = dataSet.CreateDataReader();
            if (dataTableReader.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("此会员类型已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
	        String checkDate = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            // Every systemInfo.CHECKDATE marker in the value list is replaced with the current
            // time; the list must contain the name itself, since the name field is not inserted
            // separately.
            strSql = "insert into " + tableName.T_hy_huiyuantype + " values (" + fieldStr.Replace(systemInfo.CHECKDATE, checkDate) + ")";

            if (!SqliteClass.dbStore(systemInfo.strConnection, strSql))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("成功！") + commonFunction.SOCKET_SEPARATOR;
            return;
        }
        /// <summary>
        /// Renames or edits a member type. Fields: type id, new name for the duplicate check and a
        /// set clause applied to that type's row.
        /// </summary>
        private void excute_hy_huiyuantype_modify(string condition, ref string resultData)
        {
            string typeId = string.Empty;
            string typeName = string.Empty;
            string fieldStr = string.Empty;
            int pos_splitMark;
            try
            {
                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                typeId = condition.Substring(0, pos_splitMark).Trim();

                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                typeName = condition.Substring(0, pos_splitMark).Trim();                

                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldStr = condition.Substring(0, pos_splitMark).Trim();                
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The set clause is checked the same way as in the member update, by turning '=' into
            // ',' before isLiteralList.
            if (!isSqlId(typeId) || !isLiteralList(fieldStr.Replace("=", ",")))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Excludes the type being edited, so keeping its current name is not reported as a
            // clash.
            String strSql = "select * from " + tableName.T_hy_huiyuantype + " where typename='" + escapeSqlText(typeName) + "' and typeid<>" + typeId;
            DataSet dataSet = SqliteClass.dbSelect(systemInfo.strConnection, strSql);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            DataTableReader dataTableReader = dataSet.CreateDataReader();
            if (dataTableReader.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("此会员类型已存在！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // The set clause is applied verbatim; it is not rewritten with typeName, so the new
            // name must be inside the clause.
            strSql = "update " + tableName.T_hy_huiyuantype + " set " + fieldStr + " where typeid=" + typeId;

            if (!SqliteClass.dbStore(systemInfo.strConnection, strSql))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("保存成功！") + commonFunction.SOCKET_SEPARATOR;
            return;
        }
        /// <summary>
        /// Deletes a member type, but only when no card refers to it.
        /// </summary>
        private void excute_hy_huiyuantype_del(string condition, ref string resultData)
        {
            string typeId = string.Empty;

            try
            {
                typeId = condition.Replace(commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            if (!isSqlId(typeId))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // Any card row whose typeid matches blocks the delete.
            String strSql = "select * from " + tableName.T_hy_huiyuanka + " where typeid=" + typeId;
            DataSet dataSet = SqliteClass.dbSelect(systemInfo.strConnection, strSql);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            DataTableReader dataTableReader = dataSet.CreateDataReader();
            // Code 3 tells the client the type is still in use by a card.
            if (dataTableReader.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("此会员类型已办理过会员卡！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Reached only when no card uses the type.
            strSql = "delete from " + tableName.T_hy_huiyuantype + " where typeid=" + typeId;

            if (!SqliteClass.dbStore(systemInfo.strConnection, strSql))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("删除成功！") + commonFunction.SOCKET_SEPARATOR;
            return;
        }

        /// <summary>
        /// Pages through recharge and spending records. Fields: start and end time, column to
        /// search, search text, page value, page size and record kind. The response rows each carry
        /// a totalcount column with the count of all matching rows before paging.
        /// </summary>
        private void excute_hy_moneyrecode_get(string condition, ref string resultData)
        {
            string beginDate = string.Empty;
            string endDate = string.Empty;
            string fieldName = string.Empty;
            string fieldKeyStr = string.Empty;
            string pageNum = string.Empty;
            string pageSize = string.Empty;
            string type = string.Empty;
            int pos_splitMark;

            try
            {
                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                beginDate = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                endDate = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldName = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldKeyStr = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                pageNum = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                pageSize = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                // A type of "充值" keeps rows with a non-empty congzhi, "消费" keeps rows with a
                // non-empty xiaofei, and any other value, including empty, keeps both.
                type = condition.Substring(0, pos_splitMark).Trim();

            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }


            int intPageNum = 0;
            int intPageSize = 0;
            // A false result from stringToInt, for either value, gives -5 before any SQL is built.
            if (!stringToInt(pageNum, pageSize, ref intPageNum, ref intPageSize))
            {
                resultData = "-5" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("请求的页数或页面大小无效！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }


            // The column name goes into the SQL unquoted, so it is checked only when a search text
            // is present; with an empty search text fieldName is never used.
            if (0 < fieldKeyStr.Length && !isSqlColumnName(fieldName))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            beginDate = escapeSqlText(beginDate);
            endDate = escapeSqlText(endDate);
            fieldKeyStr = escapeSqlText(fieldKeyStr);
            // between includes both ends and compares checkdate as text, so the bounds must use
            // the same format as stored dates for the range to select correctly.
            string strSql = " from " + tableName.T_hy_congzhixiaofei + " where checkdate between "
                        + "'" + beginDate + "'" + " and " + "'" + endDate + "'";
            if (0 < fieldKeyStr.Length)
            {
                // The search is a substring match: text "13" matches "0138" and "5513".
                strSql += " and " + fieldName + " like " + "'%" + fieldKeyStr + "%'";
            }
            if ("充值" == type )
            {
                strSql += " and congzhi <> ''";
            }
            else if ("消费" == type)
            {
                strSql += " and xiaofei <> ''";
            }

            strSql += " order by checkdate desc";            
            // The same from-clause is used twice, once in a scalar subquery for the total and once
            // for the rows, so both always reflect the same filters.
            String strSqlCount = "select (select count(*) " + strSql + ") as totalcount,* " + strSql;
            // In SQLite "LIMIT a,b" skips a rows and returns b, so the value from pageNum acts as
            // a row offset: 20 and 10 return rows 21 to 30 of the sorted result.
            strSqlCount += " LIMIT " + intPageNum + "," + intPageSize ;
            DataSet dataSet = SqliteClass.dbSelect(systemInfo.strConnection, strSqlCount);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            commonFunction.makeJson(dataSet, ref resultData);            
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
            return;
        }

        /// <summary>
        /// Records a recharge or spending entry and replaces the card row in one transaction.
        /// Fields: card number, full value list for the new card row and value list for the record
        /// row.
        /// </summary>
        private void excute_hy_moneyrecode_add(string condition, ref string resultData)
        {
            string hhCardId = string.Empty;
            string hhCardFieldStr = string.Empty;
            string decordFieldStr = string.Empty;
            int pos_splitMark;
            try
            {
                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                hhCardId = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                hhCardFieldStr = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                decordFieldStr = condition.Substring(0, pos_splitMark).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Both value lists are inserted verbatim, so both must pass isLiteralList.
            if (!isLiteralList(hhCardFieldStr) || !isLiteralList(decordFieldStr))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            List<string> sqlList = new List<string>();
            String checkDate = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            string strSql;           
            // The record row gets the current time wherever systemInfo.CHECKDATE appears in its
            // value list.
            strSql = "insert into " + tableName.T_hy_congzhixiaofei + " values (" + decordFieldStr.Replace(systemInfo.CHECKDATE, checkDate) + ")";
            sqlList.Add(strSql);
            // Deleting by card number first means the following insert leaves exactly one row for
            // the card as long as the new row carries the same number.
            strSql = "delete from " + tableName.T_hy_huiyuanka + " where kahao=" + "'" + escapeSqlText(hhCardId) + "'";
            sqlList.Add(strSql);
            // The new card row comes entirely from the client, including the card number and any
            // balance it holds; nothing is read from the old row.
            strSql = "insert into " + tableName.T_hy_huiyuanka + " values (" + hhCardFieldStr + ")";
            sqlList.Add(strSql);
            // All three statements go to dbStoreTran in the order record insert, card delete, card
            // insert; a false result gives -2.
            if (!SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("成功！") + commonFunction.SOCKET_SEPARATOR;
        }

        #endregion


        #region 客房预订信息
        /// <summary>
        /// Returns the stored binding information; condition is not read.
        /// </summary>
        private void excute_bind_mhtshop_get(string condition, ref string resultData)
        {
            string strSql = "select * from " + tableName.T_dzsw_bindinfo;
            DataSet dataSet = SqliteClass.dbSelect(systemInfo.strConnection, strSql);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            DataTableReader dataTableReader = dataSet.CreateDataReader();
            // The reader is used only to see whether any row exists; makeJson works from the
            // DataSet itself.
            if (dataTableReader.Read())
            {
                commonFunction.makeJson(dataSet, ref resultData);
                resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // No row gives code 1 rather than an error, so the client can tell "not set" apart
            // from a database failure.
            resultData = "1" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("无绑定绑信息！") + commonFunction.SOCKET_SEPARATOR;
         }

        /// <summary>
        /// Saves the binding information by replacing the whole table with one row built from the
        /// first field.
        /// </summary>
        private void excute_bind_mhtshop_save(string condition, ref string resultData)
        {
            string fieldStr = string.Empty;
  
            int pos_splitMark;
            try
            {
                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldStr = condition.Substring(0, pos_splitMark).Trim();
                
               }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            
            if (!isLiteralList(fieldStr))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            List<string> sqlList = new List<string>();            
 
            string strSql = string.Empty;

            // The unconditional delete clears every existing row, so after a successful save the
            // table holds only the inserted row.
            strSql = "delete from " + tableName.T_dzsw_bindinfo;
            sqlList.Add(strSql);

            // The value list must supply every column of the table in order, since no column list
            // is given.
            strSql = "insert into " + tableName.T_dzsw_bindinfo + " values (" + fieldStr +")";
            sqlList.Add(strSql);
 
            if (!SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("保存成功！") + commonFunction.SOCKET_SEPARATOR;
        }

        #endregion

        #region 业务-电子商务功能
        private void excute_dzsw_gongneng_get(string condition, ref string resultData)
        {
            // Sorted by sequence, highest first; condition is not read.
            string strSql = "select * from " + tableName.T_dzsw_gongneng + " order by sequence desc";
            DataSet dataSet = SqliteClass.dbSelect(systemInfo.strConnection, strSql);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            commonFunction.makeJson(dataSet, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
            return;
        }
        /// <summary>
        /// Stores the setting for one feature. Fields: the gongneng_type key and a text value; the
        /// old row for that key is deleted and a two-column row inserted.
        /// </summary>
        private void excute_dzsw_gongneng_shengqing(string condition, ref string resultData)
        {
            string gongnengID = string.Empty;
            string fieldStr = string.Empty;
            int pos_splitMark;
            try
            {
                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                gongnengID = condition.Substring(0, pos_splitMark).Trim();

                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldStr = condition.Substring(0, pos_splitMark).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> sqlList = new List<string>();

            string strSql = string.Empty;

            // Deleting by key before inserting keeps at most one row per gongneng_type.
            strSql = "delete from " + tableName.T_dzsw_gongneng + " where gongneng_type='" + escapeSqlText(gongnengID) + "'";
            sqlList.Add(strSql);
            // Unlike the value lists elsewhere, fieldStr is stored as one quoted text value after
            // escapeSqlText, so its content is not parsed as SQL columns.
            strSql = "insert into " + tableName.T_dzsw_gongneng + " values ('" + escapeSqlText(gongnengID) + "','"  + escapeSqlText(fieldStr) + "')";
            sqlList.Add(strSql);
            

            if (!SqliteClass.dbStoreTran(systemInfo.strConnection, sqlList))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("保存成功！") + commonFunction.SOCKET_SEPARATOR;
        }

        #endregion


        #region 收银报表
        /// <summary>
        /// Builds a paged dish sales summary over paid orders whose end time falls in a range.
        /// Fields: start and end time, column to search, search text, page value and page size.
        /// Each row sums quantities and money for one sjcpName and units pair and carries a
        /// totalcount column with the number of such pairs.
        /// </summary>
        private void excute_report_sjcp(string condition, ref string resultData)
        {

            string beginDate = string.Empty;           
            string endDate = string.Empty;
            string fieldName = string.Empty;
            string fieldKeyStr = string.Empty;
            string pageNum = string.Empty;
            string pageSize = string.Empty;
            int pos_splitMark;
            try
            {
                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                beginDate = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                endDate = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldName = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldKeyStr = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                pos_splitMark = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                pageNum = condition.Substring(0, pos_splitMark).Trim();
                condition = condition.Substring(pos_splitMark + commonFunction.SOCKET_SEPARATOR.Length);

                // The page size is the rest of condition with every separator removed, so it needs
                // no trailing separator, but any extra fields after it are glued onto it and then
                // fail stringToInt.
                pageSize = condition.Replace(commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }


            int intPageNum = 0;
            int intPageSize = 0;
            if (!stringToInt(pageNum, pageSize, ref intPageNum, ref intPageSize))
            {
                resultData = "-5" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("请求的页数或页面大小无效！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            if (0 < fieldKeyStr.Length && !isSqlColumnName(fieldName))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            beginDate = escapeSqlText(beginDate);
            endDate = escapeSqlText(endDate);
            fieldKeyStr = escapeSqlText(fieldKeyStr);
            // The count subquery groups the same rows as the main query and counts the groups, so
            // totalcount is the number of sjcpName/units pairs, not the number of detail lines.
            string strSql = " (select count(*) from (select sjcpName,sum(amount)amount,units,price,costPrice,sum(amount*price)as yingshou" +
                        ",sum(amount*price*price_discount/100)as shishou" +
                        ",sum((amount*price)-(amount*price*price_discount/100))as youhui" +
                        ",sum((amount*price*price_discount/100)-(amount*costPrice))as lirun,checkdate " +
                        " from " + tableName.T_foodListDetail +
                        " where printState='已结账' and danhao in (select danhao from " + tableName.T_foodListSummaryInfo +
                        " where endtime  between " + "'" + beginDate + "'" + " and " + "'" + endDate + "'" + " union select danhao from " + 
                        tableName.T_foodListSummaryInfo_kc + " where endtime  between " + "'" + beginDate + "'" + " and " + "'" + endDate + "'" + ")";
            if (0 < fieldKeyStr.Length)
            {
                strSql += " and " + fieldName + " like " + "'%" + fieldKeyStr + "%'";
            }
            // The closing brackets end the grouped subquery and the scalar count, which is spliced
            // into the select list of the main query as its first column.
            strSql += " group by sjcpName,units)) as totalcount";

            string stat_sql = string.Empty;
            // Money columns per group, for example amount 2, price 30, price_discount 80,
            // costPrice 10: yingshou 2*30=60, shishou 60*80/100=48, youhui 60-48=12, lirun
            // 48-2*10=28.
            stat_sql = "select " + strSql + ",sjcpName,price,sum(amount)amount,units,costPrice,sum(amount*price)as yingshou" +
                       ",sum(amount*price*price_discount/100)as shishou" +
                       ",sum((amount*price)-(amount*price*price_discount/100))as youhui" +
                       ",sum((amount*price*price_discount/100)-(amount*costPrice))as lirun,checkdate " +
                       " from " + tableName.T_foodListDetail +
                       " where printState='已结账' and danhao in (select danhao from " + tableName.T_foodListSummaryInfo +
                       " where endtime  between " + "'" + beginDate + "'" + " and " + "'" + endDate + "'" + " union select danhao from " + 
                       tableName.T_foodListSummaryInfo_kc + " where endtime  between " + "'" + beginDate + "'" + " and " + "'" + endDate + "'" + ")";
            // The same search filter is added as in the count subquery so that totalcount and the
            // returned groups match.
            if (0 < fieldKeyStr.Length)
            {
                stat_sql += " and " + fieldName + " like " + "'%" + fieldKeyStr + "%'";
            }
            
            // price, costPrice and checkdate are not aggregated, so each group reports them from
            // one of its rows, and the ordering uses that row's checkdate.
            stat_sql += " group by sjcpName,units order by checkdate desc";
            // As in the record query, the first LIMIT value is a row offset: 0 and 15 return the
            // first fifteen groups.
            stat_sql += " LIMIT " + intPageNum + "," + intPageSize;
            DataSet dataSet = SqliteClass.dbSelect(systemInfo.strConnection, stat_sql);
            if (null == dataSet)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！") + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            commonFunction.makeJson(dataSet, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData + commonFunction.SOCKET_SEPARATOR;
            return;
        }


        #endregion    
    }
}
