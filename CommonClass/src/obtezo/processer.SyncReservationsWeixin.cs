/*
 * Handles socket requests for dish synchronisation, reservations, reservation time settings and
 * shop service status, as handlers on the partial processer class. Each handler splits its
 * condition string on commonFunction.SOCKET_SEPARATOR into positional fields, builds SQLite
 * statements, runs them through SqliteClass, and writes resultData as a status code, separator,
 * JSON text and trailing separator. Codes used here are "2" success, "3" a refused or empty
 * business case, "1" no shop bound, "-2" database failure, "-3" unparsable input, "-4" remote
 * service lookup failure and "-5" bad paging. Most quoted text values pass through sqlEscape,
 * while values spliced in as raw SQL lists must first pass isLiteralList. getCurrentId keeps a
 * per-day counter under a static lock.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Management;
using System.Threading;
using System.Collections.Generic;
using LitJson;
using CommonClass;

namespace obtezo
{
    partial class processer
    {
        // the base global lock
        public static Mutex mut = new Mutex();

        // processing lock
        public static Mutex mutProcess = new Mutex();

        // upload fileData and files
        public static Mutex mutUpload = new Mutex();


        /// <summary>
        /// Expects condition as "names SEP foods SEP". Names is a raw SQL list of dish names that
        /// stay active, and foods is a run of records, each ending with CELL_SEPARATOR. The sync is
        /// refused unless every seat is idle. Dishes outside the list are set to one state and
        /// dishes inside it to another, and listed foods whose name is not yet in T_sjcp are
        /// inserted, all in one dbStoreTran call. getOpCmd then runs once for each new dish.
        /// </summary>
        private void excute_tongbu_foods_from_obrotix(string condition, ref string resultData)
        {
            string sNames = string.Empty;
            string lstFoodsJson = string.Empty;
            int n = 0;

            try
            {
                // A missing separator makes IndexOf return -1, and Substring(0, -1) throws into
                // the catch, giving "-3"; both fields therefore need their trailing separator.
                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                sNames = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                lstFoodsJson = condition.Substring(0, n).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // sNames goes unquoted into the "in (...)" clauses below, so it must be a plain list
            // such as "'A','B'" with nothing but literals, commas and simple characters.
            if (!isLiteralList(sNames))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Sync time that replaces the systemInfo.CHECKDATE placeholder in every new food's
            // value list.
            string s_date = DateTime.Now.ToString(commonDefine.dateTime_formatString);
            string strCommand = "select seatId from " + tableName.T_seat 
                               + " where workState<>'空闲'";
            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, strCommand);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Any returned row means some seat has a workState other than '空闲', so code 3 is sent
            // before anything is written.
            DataTableReader dtr = ds.CreateDataReader();
            if (dtr.Read())
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("还有桌位正在营业，不能同步到本地！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Existing names are collected as "A,B,", each followed by a comma; the membership
            // test below wraps the candidate as ",N," and searches in "," + this string, so "B"
            // matches but a partial name such as "A" inside "AB," does not.
            string sjcpName_in = string.Empty;
            strCommand = "select sjcpName from " + tableName.T_sjcp
                        + " where sjcpName in (" + sNames + ")";
            ds = SqliteClass.dbSelect(systemInfo.strConnection, strCommand);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            dtr = ds.CreateDataReader();
            while (dtr.Read())
            {
                sjcpName_in = sjcpName_in + dtr["sjcpName"].ToString() + ",";
            }

            // get sjcpCode
            int sjcpCode_value = 1;
            string s_tmp = string.Empty;
            strCommand = "select max(sjcpCode) from " + tableName.T_sjcp;
            if (!SqliteClass.dbSelectOneData(systemInfo.strConnection, strCommand, ref s_tmp))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // When max(sjcpCode) does not parse as an int (for example an empty table giving empty
            // text), numbering starts from 10000. Each new dish then increments first, so new
            // codes run 10001, 10002, … or max+1, max+2, … otherwise.
            try
            {
                sjcpCode_value = Int32.Parse(s_tmp);
            }
            catch
            {
                sjcpCode_value = 10000;
            }

            List<string> lstStr = new List<string>();
            // These two state updates share the transaction with the inserts queued below, so the
            // state changes and the new rows are stored by the same dbStoreTran call.
            strCommand = "update " + tableName.T_sjcp + " set sjcpState='停用' where sjcpName not in (" + sNames + ")";
            lstStr.Add(strCommand);
            strCommand = "update " + tableName.T_sjcp + " set sjcpState='正常' where sjcpName in (" + sNames + ")";
            lstStr.Add(strCommand);

            List<string> sjcpNames = new List<string>();
            List<string> guidIds = new List<string>();
            try
            {
                // Each loop pass cuts one record up to CELL_SEPARATOR; a remainder without the
                // separator makes IndexOf -1 and Substring throw, and the catch answers "-3". A
                // record starts "'C','G','N',…". The first cut yields "C" as sjclName and leaves
                // "'G','N',…". The second yields "G" as GuidId and leaves "'N',…". The name "N" is
                // then read without cutting, so sFoodJson still begins with it.
                while (commonFunction.CELL_SEPARATOR.Length <= lstFoodsJson.Length)
                {
                    n = lstFoodsJson.IndexOf(commonFunction.CELL_SEPARATOR);
                    string sFoodJson = lstFoodsJson.Substring(0, n).Trim();
                    lstFoodsJson = lstFoodsJson.Substring(n + commonFunction.CELL_SEPARATOR.Length);
                    string sjclName = sFoodJson.Substring(1, sFoodJson.IndexOf("','") - 1);
                    sFoodJson = sFoodJson.Substring(sFoodJson.IndexOf("','") + 2);
                    string GuidId = sFoodJson.Substring(1, sFoodJson.IndexOf("','") - 1);
                    sFoodJson = sFoodJson.Substring(sFoodJson.IndexOf("','") + 2);
                    string sjcpName = sFoodJson.Substring(1, sFoodJson.IndexOf("','") - 1);

                    // Only names not already in T_sjcp are inserted; dishes that already exist are
                    // covered by the state updates alone.
                    if (0 > ("," + sjcpName_in).IndexOf("," + sjcpName + ","))
                    {
                        sjcpCode_value += 1;
                        string sjclId = "0";
                        strCommand = "select sjclId from " + tableName.T_sjcl
                                    + " where sjclName='" + sqlEscape(sjclName) + "'";
                        // The category is looked up by name. When that leaves sjclId empty, the
                        // highest existing sjclId is used instead. If the table has no category at
                        // all, the break ends the loop: later foods are skipped, but statements
                        // queued so far still run.
                        if (!SqliteClass.dbSelectOneData(systemInfo.strConnection, strCommand, ref sjclId))
                        {
                            resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                                        + commonFunction.SOCKET_SEPARATOR;
                            return;
                        }
                        if (0 >= sjclId.Length)
                        {
                            strCommand = "select max(sjclId) from " + tableName.T_sjcl;
                            if (!SqliteClass.dbSelectOneData(systemInfo.strConnection, strCommand, ref sjclId))
                            {
                                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                                            + commonFunction.SOCKET_SEPARATOR;
                                return;
                            }
                            if (0 >= sjclId.Length)
                            {
                                break;
                            }
                        }

                        // The placeholder is replaced before validation, because the whole
                        // remainder is spliced raw into the VALUES list.
                        sFoodJson = sFoodJson.Replace(systemInfo.CHECKDATE, s_date);
                        if (!isLiteralList(sFoodJson))
                        {
                            resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                                        + commonFunction.SOCKET_SEPARATOR;
                            return;
                        }
                        // sFoodJson must supply eight values, sjcpName through checkdate, in
                        // column order. The code prepends sjcpCode and sjclId and appends fixed
                        // values for costPrice, unit, isDiscount, modifiNum and modifiPrice,
                        // giving all 15 listed columns.
                        strCommand = "insert into " + tableName.T_sjcp + " (sjcpCode,sjclId,sjcpName,price,brevityCode,sjcpState,required,picPath,Note,checkdate,costPrice,unit,isDiscount,modifiNum,modifiPrice) values('" + sjcpCode_value.ToString() + "'," + sjclId + "," + sFoodJson + ",'0','份','','False','False')";
                        lstStr.Add(strCommand);
                        sjcpNames.Add(sjcpName);
                        guidIds.Add(GuidId);
                    }
                }
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            if (!SqliteClass.dbStoreTran(systemInfo.strConnection, lstStr))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // sjcpNames and guidIds are filled together, so index i pairs a new dish with its
            // GuidId. lstStr is cleared once and then passed by ref to getOpCmd for each dish, and
            // each dbStoreTran result goes unchecked, so the reply after this point is always code
            // 2.
            lstStr.Clear();
            for (int i = 0; i < sjcpNames.Count; i++)
            {
                getOpCmd(sjcpNames[i], guidIds[i], ref lstStr);
                SqliteClass.dbStoreTran(systemInfo.strConnection, lstStr);
            }

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("同步菜品成功！")
                         + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Expects eight fields: name, huiyuanCode, tel, personNum, seatIds, yudingDate, beizhu and
        /// yudingUserId. The first seven each end with a separator. Name, tel and date must be
        /// non-empty. The reservation row is inserted with state '客未到', then one DC_Sys_Yuding_seat
        /// row is added per seat id. If the seat rows fail, the reservation row is deleted.
        /// </summary>
        private void excute_yuding_record(string condition, ref string resultData)
        {
            string sName = string.Empty;
            string huiyuanCode = string.Empty;
            string tel = string.Empty;
            string personNum = string.Empty;
            string seatIds = string.Empty;
            string yudingDate = string.Empty;
            string beizhu = string.Empty;
            string yudingUserId = string.Empty;
            int n = 0;
            try
            {
                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                sName = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                huiyuanCode = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                tel = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                personNum = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                seatIds = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                yudingDate = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                beizhu = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                // The last field is whatever remains with every separator removed, so its trailing
                // separator is optional.
                yudingUserId = condition.Replace(commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            if ((0 >= sName.Length) || (0 >= tel.Length) || (0 >= yudingDate.Length))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            DateTime dt = DateTime.Now;
            string strToday = dt.ToString(CommonClass.commonDefine.dateTime_formatString);
            string strCommand = string.Empty;
            string strYudingId = string.Empty;
            int j;

            // insert record
            strCommand = "insert into DC_Sys_Yuding(name,huiyuanCode,tel,personNum,createtime,yudingtime,state,beizhu,yudingUserid)"
                       + "values('" + sqlEscape(sName) + "','" + sqlEscape(huiyuanCode) + "','" + sqlEscape(tel) + "','" + sqlEscape(personNum) + "','" + strToday + "','" + sqlEscape(yudingDate) + "','客未到','" + sqlEscape(beizhu) + "','" + sqlEscape(yudingUserId) + "');select last_insert_rowid();";
            // The insert and "select last_insert_rowid()" go out as one command text, so the
            // returned value is the new reservation's row id, used below as yudingid.
            if (!SqliteClass.dbSelectOneData(systemInfo.strConnection, strCommand, ref strYudingId))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // A reservation without seats is complete at this point and succeeds with no seat
            // rows.
            if (0 >= seatIds.Length)
            {
                resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("预订成功！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // seatIds is a CELL_SEPARATOR list. With no separator (j < 0) the whole text is one
            // seat. With j > 0 the loop splits it: "A SEP B" yields "A", leaves "B", then j = -1
            // adds "B" and stops, and a trailing separator just empties the remainder. A list
            // starting with the separator gives j = 0, and neither branch adds a command.
            j = seatIds.IndexOf(commonFunction.CELL_SEPARATOR);
            List<string> lst_cmd = new List<string>();
            strCommand = "insert into DC_Sys_Yuding_seat(yudingid,seatid)values('" + strYudingId + "','";
            if ((0 > j) && (0 < seatIds.Length))
            {
                strCommand = strCommand + sqlEscape(seatIds) + "')";
                lst_cmd.Add(strCommand);
            }
            if (0 < j)
            {
                try
                {
                    while (0 < seatIds.Length)
                    {
                        j = seatIds.IndexOf(commonFunction.CELL_SEPARATOR);
                        if (-1 == j)
                        {
                            strCommand = "insert into DC_Sys_Yuding_seat(yudingid,seatid)values('" + strYudingId + "','" + sqlEscape(seatIds) + "')";
                            lst_cmd.Add(strCommand);
                            break;
                        }
                        string st_one = seatIds.Substring(0, j).Trim();
                        seatIds = seatIds.Substring(j + commonFunction.CELL_SEPARATOR.Length);
                        strCommand = "insert into DC_Sys_Yuding_seat(yudingid,seatid)values('" + strYudingId + "','" + sqlEscape(st_one) + "')";
                        lst_cmd.Add(strCommand);
                    }
                }
                catch
                {
                    resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                                + commonFunction.SOCKET_SEPARATOR;
                    return;
                }
            }
            // Removes the reservation inserted above when its seat rows fail; SQLite table names
            // are case-insensitive, so DC_Sys_yuding is the same table. The delete's own result is
            // not checked.
            if (!SqliteClass.dbStoreTran(systemInfo.strConnection, lst_cmd))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                strCommand = "delete from DC_Sys_yuding where id='" + strYudingId + "'";
                SqliteClass.dbStore(systemInfo.strConnection, strCommand);
                return;
            }

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("预订成功！")
                         + commonFunction.SOCKET_SEPARATOR;
                return;
        }

        /// <summary>
        /// Expects start time, end time, column name, column value, then two paging values (the
        /// last being the remainder). With no start time it lists every reservation in either
        /// waiting state. With both times it lists reservations whose yudingtime falls in that
        /// range, optionally filtered by a LIKE on the named column. With a start time but no end
        /// time neither branch runs and an empty command is passed to dbSelect.
        /// </summary>
        private void excute_yuding_get_info(string condition, ref string resultData)
        {
            string sStartTime = string.Empty;
            string sEndTime = string.Empty;
            string fieldName = string.Empty;
            string fieldValue = string.Empty;
            string dbIndex = string.Empty;
            string curIndex = string.Empty;
            int nPageIndex = 0;
            int nPageSize = 0;
            int n = 0;
            try
            {
                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                sStartTime = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                sEndTime = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldName = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                fieldValue = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                dbIndex = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                curIndex = condition.Replace(commonFunction.SOCKET_SEPARATOR, "");

            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // Code "-5" is sent when stringToInt cannot turn the two paging fields into nPageIndex
            // and nPageSize.
            if (!stringToInt(dbIndex, curIndex, ref nPageIndex, ref nPageSize))
            {
                resultData = "-5" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("请求的页数或页面大小无效！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            appCommonFunction.check_yuding();

            // 查询
            DateTime dt = DateTime.Now;
            string strToday = dt.ToString(CommonClass.commonDefine.dateTime_formatString);
            string strCommand = string.Empty;
            if (0 >= sStartTime.Length)
            {
                // The count subquery repeats the outer filter, so every returned row carries
                // totalCount, the number of matching reservations.
                strCommand = "select (select count(*) from view_yuding_info where state='客未到' or state='预订时间已过,顾客未到')"
                            + "as totalCount,* from View_yuding_info where state='客未到' or state='预订时间已过,顾客未到'"
                            + " order by yudingtime";
            }
            if ((0 < sStartTime.Length) && (0 < sEndTime.Length))
            {
                strCommand = "select (select count(*) from view_yuding_info where yudingtime between '" + sqlEscape(sStartTime) + "' and '" + sqlEscape(sEndTime) + "'";
                if ((0 < fieldName.Length) && (0 < fieldValue.Length))
                {
                    // fieldName is used as a column identifier: it is wrapped in double quotes
                    // with inner double quotes doubled, and fieldValue matches anywhere in that
                    // column through '%…%'. The same clause is added to both the count subquery
                    // and the outer query, so totalCount agrees with the returned rows.
                    strCommand = strCommand + " and \"" + fieldName.Replace("\"", "\"\"") + "\" like '%" + sqlEscape(fieldValue) + "%'";
                }
                strCommand = strCommand
                                + ")as totalCount,* from View_yuding_info where yudingtime between '" + sqlEscape(sStartTime) + "' and '" + sqlEscape(sEndTime) + "'";

                if ((0 < fieldName.Length) && (0 < fieldValue.Length))
                {
                    strCommand = strCommand + " and \"" + fieldName.Replace("\"", "\"\"") + "\" like '%" + sqlEscape(fieldValue) + "%'";
                }

                strCommand = strCommand
                                + " order by yudingtime";
            }

            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, strCommand);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // makeJson writes the DataSet's JSON into resultData, which is then wrapped with code
            // 2 and separators.
            commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData
                             + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Reads a seat id from the first field and returns reservations still in state '客未到' that
        /// are linked to that seat through T_yuding_seat, ordered by reservation time.
        /// </summary>
        private void excute_yuding_get_info_by_seat(string condition, ref string resultData)
        {
            string seatId = string.Empty;
            int n = 0;
            try
            {
                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                seatId = condition.Substring(0, n).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            appCommonFunction.check_yuding();

            // 查询
            DateTime dt = DateTime.Now;
            string strToday = dt.ToString(CommonClass.commonDefine.dateTime_formatString);
            string strCommand = string.Empty;
            strCommand = "select * from " + tableName.T_yuding+ " where state='客未到' and id in"
                         + " (select yudingid from " + tableName.T_yuding_seat + " where seatid = '"
                         + sqlEscape(seatId) + "') order by yudingtime";

            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, strCommand);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData
                             + commonFunction.SOCKET_SEPARATOR;
        }

        /// <summary>
        /// Expects handleUserId, handleUserName, yudingId and state, the last being the remainder.
        /// It sets the reservation's state and handler fields, stamped with the current time;
        /// dbStore's boolean is the only success check.
        /// </summary>
        private void excute_yuding_state_change(string condition, ref string resultData)
        {
            string handleUserId = string.Empty;
            string handleUserName = string.Empty;
            string yudingId = string.Empty;
            string state = string.Empty;
            int n = 0;
            try
            {
                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                handleUserId = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                handleUserName = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                yudingId = condition.Substring(0, n).Trim();
                condition = condition.Substring(n + commonFunction.SOCKET_SEPARATOR.Length);

                state = condition.Replace(commonFunction.SOCKET_SEPARATOR, "");
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            DateTime dt = DateTime.Now;
            string handleTime = dt.ToString(CommonClass.commonDefine.dateTime_formatString);
            string strCommand = string.Empty;
            strCommand = "update DC_Sys_yuding set state='" + sqlEscape(state) + "',handleUserid='"
                        + sqlEscape(handleUserId) + "',handleUserName='" + sqlEscape(handleUserName)
                        + "',handleTime='" + handleTime + "' where id='"
                        + sqlEscape(yudingId) + "'";
            if (false == SqliteClass.dbStore(systemInfo.strConnection, strCommand))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("预订修改状态成功！")
                         + commonFunction.SOCKET_SEPARATOR;
        }

        private void excute_yuding_get_timeset(string condition, ref string resultData)
        {
            string strCommand = string.Empty;

            // condition is not read; "limit 0,1" returns at most the first row of the settings
            // table.
            strCommand = "select * from " + tableName.T_yuding_timeset + " limit 0,1";
            DataSet ds = SqliteClass.dbSelect(systemInfo.strConnection, strCommand);
            if (null == ds)
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            commonFunction.makeJson(ds, ref resultData);
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + resultData
                             + commonFunction.SOCKET_SEPARATOR;
            return;
        }

        /// <summary>
        /// Replaces the whole settings table with a single row: the delete and the insert go to
        /// dbStoreTran together. The insert names no columns, so timeSetValue must supply a value
        /// for every column, in table order, and must pass isLiteralList because it is spliced
        /// unquoted.
        /// </summary>
        private void excute_yuding_save_timeset(string condition, ref string resultData)
        {
            string timeSetValue = string.Empty;

            int n = 0;
            try
            {
                n = condition.IndexOf(commonFunction.SOCKET_SEPARATOR);
                timeSetValue = condition.Substring(0, n).Trim();
            }
            catch
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            if (!isLiteralList(timeSetValue))
            {
                resultData = "-3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("传递的参数无法解析！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> lstStr = new List<string>();
            string strCommand = string.Empty;

            strCommand = "delete from " + tableName.T_yuding_timeset;
            lstStr.Add(strCommand);
            strCommand = "insert into " + tableName.T_yuding_timeset + " values (" + timeSetValue + ")";
            lstStr.Add(strCommand);
            if (false == SqliteClass.dbStoreTran(systemInfo.strConnection, lstStr))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("保存成功！")
                         + commonFunction.SOCKET_SEPARATOR;
        }

        #region 微信服务器相关
        /// <summary>
        /// The shop id is re-read from the bind table on every call and stored in the shared
        /// systemInfo.strShopid. With no shop bound, the answer is code 1 with state "1" added to
        /// the JSON. Otherwise the platform's service list is fetched and T_Dzsw_ServiceTime is
        /// rebuilt from it, and the list is echoed back as {"state":"2","data":[…]}.
        /// </summary>
        private void excute_weixing_get_server_state(string condition, ref string resultData)
        {
            string shopid = "";
            string cmd = "select shop_id from " + CommonClass.tableName.T_dzsw_bindinfo;
            if (!SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, cmd, ref shopid))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            CommonClass.systemInfo.strShopid = shopid;
            if (0 >= CommonClass.systemInfo.strShopid.Length)
            {
                // 终端用 getstate_url 读这个应答的状态，所以 JSON 里也带上 state
                string msg = commonFunction.makeJson("没有绑定店家！");
                commonFunction.makeJson("state", "1", ref msg);
                resultData = "1" + commonFunction.SOCKET_SEPARATOR + msg + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<JsonData> jsonDataList = new List<JsonData>();
            // resultData serves as the buffer for the platform reply, which is parsed below; every
            // error branch overwrites it. Only ret == 2 counts as having services, any other
            // non-negative value gives code 3.
            int ret = CommonClass.obrotix_processor.obrotix_get_server_by_shopid(CommonClass.systemInfo.strShopid, ref resultData);
            if (ret < 0)
            {
                resultData = "-4" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("获取店家服务列表失败！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            if (ret != 2)
            {
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("没有购买业务！")
                             + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            commonFunction.parseJson(ref jsonDataList, resultData);

            List<string> lstStr = new List<string>();
            cmd = "delete from " + CommonClass.tableName.T_Dzsw_ServiceTime;
            lstStr.Add(cmd);

            foreach (JsonData data in jsonDataList)
            {
                // serviceId is spliced unquoted, so it is stored as the number the platform sent;
                // the null first value lets SQLite assign the row key.
                cmd = "insert into " + CommonClass.tableName.T_Dzsw_ServiceTime + " values (null,"
                        + data["serviceId"].ToString() + ",'"
                        + sqlEscape(data["serviceName"].ToString()) + "','"
                        + sqlEscape(data["expiryTime"].ToString()) + "','"
                        + sqlEscape(data["createTime"].ToString()) + "','"
                        + sqlEscape(data["updateTime"].ToString()) + "')";
                lstStr.Add(cmd);
            }

            // A count of one means only the delete was queued, so nothing was parsed. Code 3 is
            // sent and the existing service rows are left untouched, because the delete never
            // runs.
            if (1 >= lstStr.Count)  // 只有一行代码清空 表示没有数据
            {
                string msg = commonFunction.makeJson("没有购买业务！");
                commonFunction.makeJson("state", "3", ref msg);
                resultData = "3" + commonFunction.SOCKET_SEPARATOR + msg + commonFunction.SOCKET_SEPARATOR;
                return;
            }
            if (!SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, lstStr))
            {
                resultData = "-2" + commonFunction.SOCKET_SEPARATOR + commonFunction.makeJson("数据库错误，请联系工程师！")
                            + commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // 成功：回给终端刚存下的服务列表，形式同平台应答（state 在前，列表在 data 下），
            // 终端用 getstate_url 读状态、用 parseJson 取列表
            JsonData services = new JsonData();
            services.SetJsonType(JsonType.Array);
            foreach (JsonData data in jsonDataList)
            {
                services.Add(data);
            }
            JsonData answer = new JsonData();
            answer["state"] = "2";
            answer["data"] = services;
            resultData = "2" + commonFunction.SOCKET_SEPARATOR + answer.ToJson() + commonFunction.SOCKET_SEPARATOR;
        }
        #endregion  // 微信服务器相关


        #region 特殊函数处理

        /// <summary>
        /// Gives a counter per keytype that restarts each day. One transaction deletes the
        /// keytype's rows dated before today, inserts a row with currentid 0 when none is dated
        /// after today, and increments. For example, the first call of a day replaces the old row,
        /// and the increment makes it 1, so newid is "1"; the next call that day gives "2". Both
        /// date filters compare checkdate as text against the date-only string, so the full
        /// timestamp format must sort after today's date string.
        /// </summary>
        private bool getCurrentId(string keytype, ref string newid)
        {
            List<string> lstStr = new List<string>();
            string cmd = string.Empty;

            // Get Today
            DateTime dt = DateTime.Now;
            string today = dt.ToString(CommonClass.commonDefine.dateTime_formatString_today);

            // delete not today data
            cmd = "delete from " + CommonClass.tableName.T_currentid 
                + " where keytype='" + keytype + "' and checkdate < '" + today + "'";
            lstStr.Add(cmd);

            // set today data
            DateTime dt2 = DateTime.Now;
            string s_date = dt2.ToString(CommonClass.commonDefine.dateTime_formatString);
            cmd = "insert into " + CommonClass.tableName.T_currentid + " (keytype, currentid, checkdate) "
                + "select '" + keytype + "', '0', '" + s_date + "' where not exists (select * from "
                + CommonClass.tableName.T_currentid + " where keytype='" + keytype
                + "' and checkdate > '" + today + "')";
            lstStr.Add(cmd);

            // update
            cmd = "update " + CommonClass.tableName.T_currentid + " set currentid=currentid+1 where keytype='" + keytype + "'";
            lstStr.Add(cmd);
            
            // The increment and the read share one critical section on a static lock. Two callers
            // in this process therefore cannot both increment before either reads, and each
            // receives a distinct number.
            lock (lock_currentid)
            {
                if (!SqliteClass.dbStoreTran(systemInfo.strConnection, lstStr))
                {
                    return false;
                }

                cmd = "select currentid from " + CommonClass.tableName.T_currentid + " where keytype='" + keytype + "'";
                if (!SqliteClass.dbSelectOneData(systemInfo.strConnection, cmd, ref newid))
                {
                    return false;
                }
                try
                {
                    // The conversion only checks that newid is an integer; a non-numeric value
                    // makes the method return false.
                    int n = Convert.ToInt32(newid);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        static private object lock_currentid = new object();

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '…' literal: "O'Neil" becomes
        /// "O''Neil". Null is passed back unchanged.
        /// </summary>
        private static string sqlEscape(string value)
        {
            if (null == value)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        // a comma separated list of quoted strings and plain values
        private static bool isLiteralList(string value)
        {
            // Inside quotes any character is accepted, and a doubled quote stays inside the
            // literal. Outside quotes only letters, digits, whitespace and ",.+-_" are allowed,
            // and "--" is rejected. So "'a''b',12" passes, while "'x');x" fails on ')'. An empty
            // string passes because the loop never runs.
            bool inQuote = false;
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (inQuote)
                {
                    if ('\'' == c)
                    {
                        if ((i + 1 < value.Length) && ('\'' == value[i + 1])) { i++; }
                        else { inQuote = false; }
                    }
                    continue;
                }
                if ('\'' == c) { inQuote = true; }
                else if (('-' == c) && (i + 1 < value.Length) && ('-' == value[i + 1])) { return false; }
                else if (!(char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || (0 <= ",.+-_".IndexOf(c)))) { return false; }
            }
            // An unclosed quote leaves inQuote true, so the value is rejected.
            return !inQuote;
        }
        #endregion 
    }
}
