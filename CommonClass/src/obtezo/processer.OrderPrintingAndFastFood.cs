/*
 * Serves order requests that arrive as separator-delimited strings, and turns order lines into
 * printed kitchen labels. Each excute_ method splits its condition argument on SOCKET_SEPARATOR
 * and builds SQL against the order tables. It answers through resultData with a status code ("2"
 * success, "-2" database error, "-3" unparsable input) followed by a JSON payload, each part
 * ending in SOCKET_SEPARATOR. printFoods_thread decodes food strings through addPrintFoods, which
 * looks up each dish's printer settings, and then groups the dishes into labels per area printer
 * and per dish printer. In the printing path, errors go to the class-level resultData rather than
 * to a parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace obtezo
{
    partial class processer
    {
        /// <summary>
        /// Takes an object array. Element 0 holds food strings parsed as returned dishes, element 1
        /// holds normal food strings, element 2 the order id and element 3 the waiter name shown on
        /// every label. Both addPrintFoods calls append to one list and share the seat-id and
        /// user-id accumulators. A failed query in this method writes a "-2" reply and returns
        /// before any label is printed. A failure inside addPrintFoods only ends that call, and
        /// printing goes on with the dishes already gathered.
        /// </summary>
        private void printFoods_thread(object obj)
        {
            object[] obj2 = (object[])obj;

            List<CommonClass.fooddetails> fooditems = new List<CommonClass.fooddetails>();
            string tablenumids = string.Empty;
            string userid = string.Empty;
            List<string> foods;
            foods = (List<string>)obj2[0];
            addPrintFoods(fooditems, foods, true, ref tablenumids, ref userid);
            foods = (List<string>)obj2[1];
            addPrintFoods(fooditems, foods, false, ref tablenumids, ref userid);

            string shopname = string.Empty;
            string sql = "select shopname from " + CommonClass.tableName.T_shop;
            // dbSelectOneData fills shopname by ref and returns false on failure; the shop name
            // goes into every label built below.
            if (!CommonClass.SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, sql, ref shopname))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                    CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // title and startTime stay empty and are passed unchanged into each label.
            string title = "";
            string orderid = (string)obj2[2];
            string startTime = "";
            string seatname = "";
            // tablenumids is the comma-separated seat list built by addPrintFoods and sits
            // unquoted inside the IN clause; it only ever receives ids that passed isSqlId.
            sql = "select seatname from " + CommonClass.tableName.T_seat + " where seatId in (" + tablenumids + ")";
            DataSet dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (dataSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                    CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            DataTableReader reader = dataSet.CreateDataReader();
            // Joins all matching seat names with commas and then drops the last comma, e.g. rows
            // "A1" and "A2" give "A1,A2"; with no rows seatname stays empty.
            while (reader.Read())
            {
                seatname += reader["seatname"].ToString() + ",";
            }
            if (seatname.EndsWith(","))
            {
                seatname = seatname.Substring(0, seatname.Length - 1);
            }

            string fuwuyuan = (string)obj2[3];
            string zhifuyuan = "";
            // userid comes from the last food string parsed, not from each dish; when it is empty
            // the cashier field stays blank.
            if (0 < userid.Length)
            {
                sql = "select loginName,userName from " + CommonClass.tableName.T_user + " where userId='" + userid.Replace("'", "''") + "'";
                dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
                if (dataSet == null)
                {
                    resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                        CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                    return;
                }

                reader = dataSet.CreateDataReader();
                if (reader.Read())
                {
                    // Formats the cashier as "(loginName)userName", using only the first matching
                    // user row.
                    zhifuyuan = "(" + reader["loginName"].ToString() + ")" + reader["userName"].ToString();
                }
            }

            CommonClass.printlabel_foods_by_type lable;
            int ret = 0;

            // First pass: dishes that have an area printer. printer_area is assigned only for
            // non-returned dishes in addPrintFoods.
            List<CommonClass.fooddetails> fooditems_area_normal = new List<CommonClass.fooddetails>();
            for (int i = 0; i < fooditems.Count; i++)
            {
                if (0 < fooditems[i].printer_area.Length)
                {
                    fooditems_area_normal.Add(fooditems[i]);
                }
            }

            List<CommonClass.fooddetails> items = new List<CommonClass.fooddetails>();

            // Each round takes the first remaining dish and gathers every dish with the same
            // printer_area. The first dish always matches itself, so each round removes at least
            // one dish and the loop ends. The group is printed as one label and then removed.
            // Example: areas P1, P2, P1 give one label with two dishes on P1 and one label with
            // one dish on P2.
            while (0 < fooditems_area_normal.Count)
            {
                items.Clear();
                CommonClass.fooddetails fooditem = fooditems_area_normal[0];
                for (int i = 0; i < fooditems_area_normal.Count; i++)
                {
                    if (fooditem.printer_area == fooditems_area_normal[i].printer_area)
                    {
                        items.Add(fooditems_area_normal[i]);
                    }
                }

                // "--" marks a setting with no printer; such a group is removed without printing.
                if (0 < fooditem.printer_area.Length && "--" != fooditem.printer_area)
                {
                    lable = new CommonClass.printlabel_foods_by_type(shopname, title, items, orderid,
                        startTime, seatname, fuwuyuan, zhifuyuan);
                    lable.setPrinter(fooditem.printer_area);
                    ret = CommonClass.commonFunction.print(lable, false);
                    if (ret != 1)
                    {
                    }
                }
                for (int i = 0; i < items.Count; i++)
                {
                    fooditems_area_normal.Remove(items[i]);
                }
            }

            // Second pass over all collected dishes, including those already printed by area. It
            // routes each dish by its own printer and printtype from the dish-category setting.
            // Every branch removes at least the first dish, so the loop always terminates.
            while (0 < fooditems.Count)
            {
                items.Clear();
                CommonClass.fooddetails fooditem = fooditems[0];

                // "明细" prints one label per dish.
                if (fooditem.printertype == "明细")
                {
                    items.Add(fooditem);
                    if (0 < fooditem.printer.Length && "--" != fooditem.printer)
                    {
                        lable = new CommonClass.printlabel_foods_by_type(shopname, title, items, orderid,
                            startTime, seatname, fuwuyuan, zhifuyuan);
                        lable.setPrinter(fooditem.printer);
                        ret = CommonClass.commonFunction.print(lable, false);
                        if (ret != 1)
                        {
                        }
                    }
                    fooditems.Remove(fooditem);
                }
                else if (fooditem.printertype == "聚合")
                {
                    // "聚合" puts every remaining dish that shares this printer and printtype into
                    // one label.
                    for (int i = 0; i < fooditems.Count; i++)
                    {
                        if ((fooditem.printer == fooditems[i].printer) && (fooditem.printertype == fooditems[i].printertype))
                        {
                            items.Add(fooditems[i]);
                        }
                    }

                    if (0 < fooditem.printer.Length && "--" != fooditem.printer)
                    {
                        lable = new CommonClass.printlabel_foods_by_type(shopname, title, items, orderid,
                            startTime, seatname, fuwuyuan, zhifuyuan);
                        lable.setPrinter(fooditem.printer);
                        ret = CommonClass.commonFunction.print(lable, false);
                        if (ret != 1)
                        {
                        }
                    }

                    for (int i = 0; i < items.Count; i++)
                    {
                        fooditems.Remove(items[i]);
                    }
                }
                else if (fooditem.printertype == "类总单")
                {
                    // "类总单" also requires the same foodtype, which gives one label per category
                    // per printer. For example, two noodle dishes and one drink on the same
                    // printer print two labels.
                    for (int i = 0; i < fooditems.Count; i++)
                    {
                        if ((fooditem.printer == fooditems[i].printer) && (fooditem.printertype == fooditems[i].printertype) && (fooditem.foodtype == fooditems[i].foodtype))
                        {
                            items.Add(fooditems[i]);
                        }
                    }

                    if (0 < fooditem.printer.Length && "--" != fooditem.printer)
                    {
                        lable = new CommonClass.printlabel_foods_by_type(shopname, title, items, orderid,
                            startTime, seatname, fuwuyuan, zhifuyuan);
                        lable.setPrinter(fooditem.printer);
                        ret = CommonClass.commonFunction.print(lable, false);
                        if (ret != 1)
                        {
                        }
                    }

                    for (int i = 0; i < items.Count; i++)
                    {
                        fooditems.Remove(items[i]);
                    }
                }
                else
                {
                    // A dish with any other printtype is dropped without printing.
                    fooditems.Remove(fooditem);
                }
            }
        }
        /// <summary>
        /// Decodes each food string into a fooddetails and appends it to fooditems when its dish
        /// category maps to a real printer. Values are separated by "','" and the first two
        /// characters are skipped. Field 0 is the seat id, 1 the user id, 4 the dish name, 5 the
        /// count, 9 a URL-encoded JSON option list, 10 extra note text, and 15 the dish category.
        /// seatid builds up a comma list across calls, and each string overwrites userid. A missing
        /// separator makes IndexOf return -1 and Substring throw; this method has no catch.
        /// </summary>
        private void addPrintFoods(List<CommonClass.fooddetails> fooditems, List<string> foods, bool isTuiCai, ref string seatid, ref string userid)
        {
            if (foods == null)
            {
                return;
            }

            if (0 < foods.Count)
            {
                foreach (string food in foods)
                {
                    string buff = food;
                    CommonClass.fooddetails fooditem = new CommonClass.fooddetails();

                    int npos = buff.IndexOf("','");
                    // The seat id starts at index 2 and ends at the first separator, e.g. a string
                    // beginning "xx12','" yields "12".
                    string curseatid = buff.Substring(2, npos - 2);
                    // The seat id is added only if it passes isSqlId and is not already a
                    // substring of seatid, because seatid later sits unquoted in an IN clause.
                    if (isSqlId(curseatid) && 0 > seatid.IndexOf(curseatid))
                    {
                        seatid += curseatid + ",";
                    }

                    // Each step moves buff past a separator by 3 characters, the separator's
                    // length; fields that are not needed are skipped by moving on without reading
                    // them.
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    userid = buff.Substring(0, npos);

                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    fooditem.foodname = buff.Substring(0, npos);
                    if (isTuiCai)
                    {
                        fooditem.foodname = "(退) " + fooditem.foodname;
                    }
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    fooditem.count = buff.Substring(0, npos);
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    fooditem.note = buff.Substring(0, npos);
                    // Field 9 is URL-decoded and parsed as a JSON list of chosen options. note is
                    // then rebuilt from the option names and the raw text is dropped.
                    fooditem.note = CommonClass.commonFunction.UrlDecodeUnicode(fooditem.note);
                    List<LitJson.JsonData> cellxuanxiang = new List<LitJson.JsonData>();
                    int nRet = CommonClass.commonFunction.parseJson(ref cellxuanxiang, fooditem.note);
                    fooditem.note = "";
                    if (0 < nRet)
                    {
                        foreach (LitJson.JsonData jdata in cellxuanxiang)
                        {
                            CommonClass.foodBiXuanXiang bixuanxiang = new CommonClass.foodBiXuanXiang(jdata);
                            // Only a positive option price replaces the dish price, and when
                            // several options have prices the last one wins. It is formatted with
                            // two decimals, e.g. 12.5 becomes "12.50".
                            if (0 < bixuanxiang._opprice)
                            {
                                fooditem.price = bixuanxiang._opprice.ToString("0.00");
                            }
                            fooditem.note = fooditem.note + bixuanxiang._opname + ",";
                        }
                    }
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    // Field 10 is appended after the option names and one trailing comma is
                    // trimmed. Options "加辣" and "大份" with an empty field 10 give "加辣,大份"; with
                    // field 10 "少盐" they give "加辣,大份,少盐".
                    fooditem.note += buff.Substring(0, npos);
                    if (fooditem.note.EndsWith(","))
                    {
                        fooditem.note = fooditem.note.Substring(0, fooditem.note.Length - 1);
                    }
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    buff = buff.Substring(npos + 3);
                    npos = buff.IndexOf("','");
                    buff = buff.Substring(npos + 3);
                    // For a normal dish, field 15 is the last value and the string's final
                    // character is cut off. A returned dish has more fields after it, so its
                    // category ends at the next separator instead.
                    fooditem.foodtype = buff.Substring(0, buff.Length - 1);
                    if (isTuiCai)
                    {
                        npos = buff.IndexOf("','");
                        fooditem.foodtype = buff.Substring(0, npos);
                        buff = buff.Substring(npos + 3);
                    }

                    // Looks up the printer and print type set for the dish category. With no
                    // matching row, both fields keep their initial values.
                    string sql = "select printer,printtype from " + CommonClass.tableName.T_printsetting +
                        " where itemtype='菜类' and itemname='" + fooditem.foodtype.Replace("'", "''") + "'";
                    DataSet dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
                    if (dataSet == null)
                    {
                        // A database error ends the whole call: later dishes are not added and
                        // seatid keeps its trailing comma.
                        resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                            CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                        return;
                    }

                    DataTableReader dataReader = dataSet.CreateDataReader();

                    if (dataReader.Read())
                    {
                        fooditem.printer = dataReader["printer"].ToString();
                        fooditem.printertype = dataReader["printtype"].ToString();
                    }
                    if (!isTuiCai)
                    {
                        // A normal dish with an empty seat id also ends the whole call, with the
                        // same effect on later dishes and on seatid.
                        if (0 >= curseatid.Length)
                        {
                            return;
                        }

                        // Finds this seat's area printer by linking the seat to its area through
                        // areaId, then the area name to a '区域' print setting; only the first row
                        // is used.
                        sql = "select a.printer from " + CommonClass.tableName.T_printsetting +
                            " as a, " + CommonClass.tableName.T_seat + 
                            " as b," + CommonClass.tableName.T_area + " as c" +
                            " where a.itemtype='区域' and b.seatId='" + curseatid.Replace("'", "''") + "'" + 
                            " and b.areaId = c.areaId" +
                            " and a.itemname=c.areaName";
                        dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
                        if (dataSet == null)
                        {
                            resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                                CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                            return;
                        }

                        dataReader = dataSet.CreateDataReader();

                        if (dataReader.Read())
                        {
                            fooditem.printer_area = dataReader["printer"].ToString();
                        }
                    }
                    // A dish whose category has no printer, or "--", is never collected, so it is
                    // printed neither by area nor by category.
                    if (0 < fooditem.printer.Length && "--" != fooditem.printer)
                    {
                        fooditems.Add(fooditem);
                    }
                }
                // Drops the trailing comma so the list can go straight into an IN clause, e.g.
                // "3,7," becomes "3,7".
                if (seatid.EndsWith(","))
                {
                    seatid = seatid.Substring(0, seatid.Length - 1);
                }
            }
        }

        /// <summary>
        /// Expects condition as "danhao SEP source SEP". A missing separator makes IndexOf return
        /// -1 and Substring throw, which the catch turns into a "-3" reply. source "快餐" reads the
        /// fast-food summary table, "退单" reads the return table, and any other value reads the main
        /// summary table.
        /// </summary>
        private void excute_order_get_suminfo_by_danhao(string condition, ref string resultData)
        {
            string danhao = string.Empty;
            string source = string.Empty;
            int npos;
            try
            {
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                danhao = condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                source = condition.Substring(0, npos).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            string sql = "select * from " + CommonClass.tableName.T_foodListSummaryInfo + " where danhao='" + danhao.Replace("'", "''") + "'";
            if ("快餐" == source)
            {
                sql = "select * from " + CommonClass.tableName.T_foodListSummaryInfo_kc + " where danhao ='" + danhao.Replace("'", "''") + "'";
            }
            else if ("退单" == source)
            {
                sql = "select * from " + CommonClass.tableName.T_foodListSummaryInfo_td + " where danhao ='" + danhao.Replace("'", "''") + "'";
            }
            DataSet dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (dataSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                    CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            // makeJson writes the DataSet as JSON into resultData, which is then wrapped in the
            // success code and separators.
            CommonClass.commonFunction.makeJson(dataSet, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }
        /// <summary>
        /// Archives an order. For six order tables, the rows with this danhao are copied into the
        /// matching _del table and then deleted. Only the first field of condition is read; an
        /// empty or unterminated order number gets a "-3" reply.
        /// </summary>
        private void excute_order_del(string condition, ref string resultData)
        {
            string danhao = string.Empty;
            int npos;
            try
            {
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                danhao = condition.Substring(0, npos).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            if (0 >= danhao.Length)
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> sqlArray = new List<string>();
            string sql = "";
            // The quote-doubled order number is built once and reused in every statement below.
            string danhaoSql = danhao.Replace("'", "''");

            // Each insert-select comes before its delete so the rows are copied before they are
            // removed. All twelve statements go to dbStoreTran in this order as one batch, and one
            // boolean reports the result.
            sql = "insert into " + CommonClass.tableName.T_foodListSummaryInfo_del +
                " select * from " + CommonClass.tableName.T_foodListSummaryInfo + " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "delete from " + CommonClass.tableName.T_foodListSummaryInfo +
                " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "insert into " + CommonClass.tableName.T_foodListSummaryInfo_kc_del +
                " select * from " + CommonClass.tableName.T_foodListSummaryInfo_kc + " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "delete from " + CommonClass.tableName.T_foodListSummaryInfo_kc +
                " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "insert into " + CommonClass.tableName.T_foodListSummaryInfo_td_del +
                " select * from " + CommonClass.tableName.T_foodListSummaryInfo_td + " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "delete from " + CommonClass.tableName.T_foodListSummaryInfo_td +
                " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "insert into " + CommonClass.tableName.T_order_seat_del +
                " select * from " + CommonClass.tableName.T_order_seat + " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "delete from " + CommonClass.tableName.T_order_seat +
                " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "insert into " + CommonClass.tableName.T_foodListDetail_del +
                " select * from " + CommonClass.tableName.T_foodListDetail + " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "delete from " + CommonClass.tableName.T_foodListDetail +
                " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "insert into " + CommonClass.tableName.T_order_pay_del +
                " select * from " + CommonClass.tableName.T_order_pay + " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);
            sql = "delete from " + CommonClass.tableName.T_order_pay +
                " where danhao='" + danhaoSql + "'";
            sqlArray.Add(sql);

            if (!CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, sqlArray))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                    CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                CommonClass.commonFunction.makeJson("删除成功！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }
        /// <summary>
        /// Saves a fast-food order, either under a new order number or by replacing an existing
        /// order's summary, detail and payment rows. condition holds ten
        /// SOCKET_SEPARATOR-terminated fields: 0 danhao, 1 summary values, 3 detail rows, 5 print
        /// rows, 6 payment values, 8 order state. Fields 2, 4, 7 and 9 are discarded but must still
        /// be terminated. Statements are only collected until the single dbStoreTran call, so a
        /// parse error returns before anything is written.
        /// </summary>
        private void excute_order_modify_kc(string condition, ref string resultData)
        {
            string danhao = string.Empty;
            string list1 = string.Empty;
            string list2 = string.Empty;
            string list3 = string.Empty;
            string list4 = string.Empty;
            string list5 = string.Empty;
            int npos;
            try
            {
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                danhao = condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                list1 = condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                list2 = condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                list4 = condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                list5 = condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                list3 = condition.Substring(0, npos).Trim();

                condition = condition.Substring(npos + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                condition.Substring(0, npos).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // A quote is appended to list1 because the summary insert closes its last value with
            // "')"; list5 is checked exactly as it goes into the payment insert.
            if (!isLiteralList(list1 + "'") || !isLiteralList(list5))
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> sqlArray = new List<string>();
            string sql = string.Empty;
            bool isNewOrder = false;

            // An empty danhao means a new order. If getCurrentId fails, the number is "K" plus
            // DateTime ticks. Otherwise the counter is left-padded with zeros to five characters
            // and prefixed with "K" and the day string without dashes, e.g. counter "37" becomes
            // "K" + day + "00037".
            if (0 >= danhao.Length)
            {
                DateTime now = DateTime.Now;
                danhao = "K" + now.Ticks.ToString();
                isNewOrder = true;

                if (!getCurrentId("orderid", ref danhao))
                {
                    danhao = "K" + now.Ticks.ToString();
                }
                else
                {
                    for (int i = danhao.Trim().Length; i < 5; i++)
                    {
                        danhao = "0" + danhao;
                    }
                    danhao = "K" + now.ToString(CommonClass.commonDefine.dateTime_formatString_day).Replace("-", "") + danhao;
                }
            }
            else
            {
                // An existing order's rows are deleted first so the inserts below replace them;
                // its T_order_seat row is not touched.
                sql = "delete from " + CommonClass.tableName.T_foodListSummaryInfo_kc + " where danhao='" + danhao.Replace("'", "''") + "'";
                sqlArray.Add(sql);
                sql = "delete from " + CommonClass.tableName.T_foodListDetail + " where danhao='" + danhao.Replace("'", "''") + "'";
                sqlArray.Add(sql);
                sql = "delete from " + CommonClass.tableName.T_order_pay + " where danhao='" + danhao.Replace("'", "''") + "'";
                sqlArray.Add(sql);
            }

            DateTime dt = DateTime.Now;
            string curtime = dt.ToString(CommonClass.commonDefine.dateTime_formatString);
            // CHECKDATE placeholders in the submitted values are replaced with the server's
            // current time.
            list1 = list1.Replace(CommonClass.systemInfo.CHECKDATE, curtime);
            // list1 supplies everything after the order number in the values list, except the
            // closing quote of its last value.
            sql = "insert into " + CommonClass.tableName.T_foodListSummaryInfo_kc + " values ('" + danhao.Replace("'", "''") + "'" + list1 + "')";
            sqlArray.Add(sql);

            if (isNewOrder)
            {
                // A new order gets a seat from the "kc_seatid" counter, defaulting to "1", under
                // the fixed seat name 快餐桌; the id is inserted unquoted.
                string seatid = "1";
                if (!getCurrentId("kc_seatid", ref seatid))
                {
                    seatid = "1";
                }
                sql = "insert into " + CommonClass.tableName.T_order_seat + " values ('" + danhao.Replace("'", "''") + "'," + seatid + ",'快餐桌')";
                sqlArray.Add(sql);
            }

            try
            {
                // Splits list2 on CELL_SEPARATOR, and each piece that passes isLiteralList becomes
                // one detail row after the order number. The loop stops when fewer characters
                // remain than the separator's length, so a shorter leftover is ignored. A longer
                // leftover with no separator makes Substring throw, which gives "-3".
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= list2.Length)
                {
                    npos = list2.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string detail = list2.Substring(0, npos).Trim();
                    list2 = list2.Substring(npos + CommonClass.commonFunction.CELL_SEPARATOR.Length);

                    if (!isLiteralList(detail))
                    {
                        throw new FormatException();
                    }
                    detail = detail.Replace(CommonClass.systemInfo.CHECKDATE, curtime);
                    sql = "insert into " + CommonClass.tableName.T_foodListDetail + " values ('" + danhao.Replace("'", "''") + "'" + detail + ")";
                    sqlArray.Add(sql);
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            List<string> detail_print = new List<string>();
            try
            {
                // list4 is split the same way but not validated; in this method its pieces only go
                // to printFoods and never into SQL.
                while (CommonClass.commonFunction.CELL_SEPARATOR.Length <= list4.Length)
                {
                    npos = list4.IndexOf(CommonClass.commonFunction.CELL_SEPARATOR);
                    string detail = list4.Substring(0, npos).Trim();
                    detail_print.Add(detail);
                    list4 = list4.Substring(npos + CommonClass.commonFunction.CELL_SEPARATOR.Length).Trim();
                }
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The payment row is written only when list5 is at least as long as CELL_SEPARATOR; a
            // shorter value leaves the order with no payment row.
            if (CommonClass.commonFunction.CELL_SEPARATOR.Length <= list5.Length)
            {
                sql = "insert into " + CommonClass.tableName.T_order_pay + " values ('" + danhao.Replace("'", "''") + "'" + list5 + ")";
                sqlArray.Add(sql);
            }

            if (!CommonClass.SqliteClass.dbStoreTran(CommonClass.systemInfo.strConnection, sqlArray))
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                    CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            // The summary row is read back after the commit and returned. If this read fails, the
            // reply is "-2" and printing is skipped even though the order was saved.
            sql = "select * from " + CommonClass.tableName.T_foodListSummaryInfo_kc
                + " where danhao='" + danhao.Replace("'", "''") + "'";
            DataSet dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (dataSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                    CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            CommonClass.commonFunction.makeJson(dataSet, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
            // Printing starts only after the reply is built, with null as the first argument and
            // with the same curtime that replaced CHECKDATE.
            printFoods(null, detail_print, danhao, curtime);

            // A paid or cleared order state triggers the two appCommonFunction thread calls with
            // this order number; any other state only saves and prints.
            if ("已结账" == list3 || "已清台" == list3)
            {
                CommonClass.appCommonFunction.getServicestate_thread();
                CommonClass.appCommonFunction.save_order_to_obrotix_thread(danhao);
            }
        }
        /// <summary>
        /// Lists fast-food orders together with their seat id; the inner join drops any order that
        /// has no T_order_seat row. When the first condition field is not empty, the list is
        /// filtered by danState and by startTime. When it is empty, orders of every state and day
        /// are returned.
        /// </summary>
        private void excute_order_get_suminfo_kc(string condition, ref string resultData)
        {
            string isJiezhang = string.Empty;
            int npos;
            try
            {
                npos = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
                isJiezhang = condition.Substring(0, npos).Trim();
            }
            catch
            {
                resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }

            DateTime your_date = DateTime.Now;
            string today_0_0_0 = your_date.ToString(CommonClass.commonDefine.dateTime_formatString_today);

            string sql = "select a.seatid, b.* from " + CommonClass.tableName.T_order_seat + " as a, " + 
                CommonClass.tableName.T_foodListSummaryInfo_kc + " as b where a.[danhao] = b.[danhao]";
            if (0 < isJiezhang.Length)
            {
                // startTime is compared as text against the today_0_0_0 string built from
                // dateTime_formatString_today.
                sql += " and b.danState='" + isJiezhang.Replace("'", "''") + "' and b.startTime > '" + today_0_0_0 + "'";
            }
            DataSet dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
            if (dataSet == null)
            {
                resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR +
                    CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
                return;
            }
            CommonClass.commonFunction.makeJson(dataSet, ref resultData);
            resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
        }
    }
}
