/*
 * Handles seat and dish-category requests. Each handler takes a condition string of fields, each
 * ended by CommonClass.commonFunction.SOCKET_SEPARATOR, and splits it in a fixed field order. It
 * then checks, writes or reads the SQLite tables through CommonClass.SqliteClass and puts its
 * reply in resultData. Every reply is a status code, the separator, a JSON payload from makeJson,
 * and a closing separator: "-3" when the fields cannot be split, "-2" on a database failure, "3"
 * when a check rejects the request, and "2" on success. The add and modify handlers finish every
 * check before writing, so a rejected request changes no table. Two static helpers at the end turn
 * client text into number and quoted-list SQL literals for the queries.
 */
namespace obtezo {
	partial class processer {
		#region 座位
		/// <summary>
		/// Adds one seat row from seven fields in order: area id, code, name, people count, work
		/// state, state and note. The first six fields must each be followed by the separator. The
		/// note is whatever text is left, so its trailing separator is optional. The code must be
		/// unique across all seats, but the name only among seats whose seatState is '正常'.
		/// </summary>
		void excute_seat_add(string condition, ref string resultData) {//新增
			string areaid = string.Empty, seatcode = string.Empty, seatname = string.Empty, seatpeoplenum = string.Empty, workstate = string.Empty, seatstate = string.Empty, seatnote = string.Empty;
			try {
				// Each step finds the next separator, takes the text before it as a field, and
				// then drops that field and the separator. If a separator is missing, IndexOf
				// returns -1 and Substring(0, -1) throws, which the catch turns into the "-3"
				// reply. For example, input with only three separated fields throws at the fourth
				// step.
				int indexTmp;
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				areaid = condition.Substring(0, indexTmp).Trim(); //区域id
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatcode = condition.Substring(0, indexTmp).Trim(); //座位编号
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatname = condition.Substring(0, indexTmp).Trim(); //餐桌名称
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatpeoplenum = condition.Substring(0, indexTmp).Trim();//可就餐人数
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				workstate = condition.Substring(0, indexTmp).Trim();//工作状态
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatstate = condition.Substring(0, indexTmp).Trim();//状态
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				// Replace strips a separator that follows the last field, but it also removes any
				// separator inside the note, which joins the note's pieces together.
				seatnote = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "").Trim();//备注
			}
			catch {
				// The catch covers any exception from parsing, including a null condition, so
				// malformed input ends here before any database access.
				resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
				return;
			}
			{//数据合法性判断
				string sql = string.Empty;
				string temp = string.Empty;

				#region 判断座位编号

				// "select 1 where exists" yields a single 1 only when a matching seat exists, so
				// temp is compared with "1". A false return from dbSelectOneData is treated as a
				// database failure, not as "no match".
				sql = "select 1 where exists (select * from " + CommonClass.tableName.T_seat + " where seatCode='" + escapeSqlText(seatcode) + "')";
				if (!CommonClass.SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, sql, ref temp)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				// A "3" reply returns before the insert block, so a duplicate never reaches the
				// table.
				if (temp == "1") {
					resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("餐桌号已存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}

				#endregion

				#region 判断餐桌名称

				// The reset makes this check read only its own query's result, not a value left
				// over from the code check.
				temp = string.Empty;
				// Only seats in state '正常' count as name clashes, so on add a name held by a seat
				// in any other state can be used again.
				sql = "select 1 where exists (select * from " + CommonClass.tableName.T_seat + " where seatName='" + escapeSqlText(seatname) + "' and seatState='正常')";
				if (!CommonClass.SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, sql, ref temp)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				if (temp == "1") {
					resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("餐桌名称已存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}

				#endregion
			}
			{//写入数据库
				string sql = string.Empty, checkdate = string.Empty;
				// checkdate is the current local time in the project's date-time format. Every
				// other inserted value comes from the parsed fields as a quoted text literal.
				checkdate = System.DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString);
				sql = "insert into " + CommonClass.tableName.T_seat + " (areaId,seatCode,seatName,seatPeopleNum,workState,seatState,seatNote,checkdate)" +
							"values('" + escapeSqlText(areaid) + "','" + escapeSqlText(seatcode) + "','" + escapeSqlText(seatname) + "','" + escapeSqlText(seatpeoplenum) + "','" + escapeSqlText(workstate) + "','" + escapeSqlText(seatstate) + "','" + escapeSqlText(seatnote) + "','" + checkdate + "')";
				// The success reply below is reached only after dbStore returns true.
				if (!CommonClass.SqliteClass.dbStore(CommonClass.systemInfo.strConnection, sql)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}

			}
			resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("店家餐桌新增成功") + CommonClass.commonFunction.SOCKET_SEPARATOR;//成功返回
		}
		/// <summary>
		/// Updates one seat by id from seven fields: seat id, area id, code, name, people count,
		/// state and note, parsed by the same rules as the add handler. There is no work-state
		/// field, so workState keeps its stored value.
		/// </summary>
		void excute_seat_modifi(string condition, ref string resultData) {//修改
			string seatid = string.Empty, areaid = string.Empty, seatcode = string.Empty, seatname = string.Empty, seatpeoplenum = string.Empty, seatstate = string.Empty, seatnote = string.Empty;
			try {
				int indexTmp;
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatid = condition.Substring(0, indexTmp).Trim();//餐桌id
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				areaid = condition.Substring(0, indexTmp).Trim(); //区域id
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatcode = condition.Substring(0, indexTmp).Trim(); //座位编号
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatname = condition.Substring(0, indexTmp).Trim(); //餐桌名称
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatpeoplenum = condition.Substring(0, indexTmp).Trim();//可就餐人数
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatstate = condition.Substring(0, indexTmp).Trim();//状态
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				seatnote = condition.Replace(CommonClass.commonFunction.SOCKET_SEPARATOR, "").Trim();//备注
			}
			catch {
				resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
				return;
			}
			{//数据合法性判断
				string sql = string.Empty;
				string temp = string.Empty;

				#region 判断座位编号

				// Excluding the row's own seatId lets a seat keep its current code. For example,
				// saving seat 5 with its unchanged code matches only seat 5, which is excluded, so
				// the check passes.
				sql = "select 1 where exists (select * from " + CommonClass.tableName.T_seat + " where seatId !=" + toSqlNumber(seatid) + " and seatCode='" + escapeSqlText(seatcode) + "')";
				if (!CommonClass.SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, sql, ref temp)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				if (temp == "1") {
					resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("餐桌号已存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}

				#endregion

				#region 判断餐桌名称
				temp = string.Empty;
				// Unlike the add check, this name check has no seatState filter, so a name used by
				// another seat in any state rejects the change.
				sql = "select 1 where exists (select * from " + CommonClass.tableName.T_seat + " where seatId !=" + toSqlNumber(seatid) + " and seatName='" + escapeSqlText(seatname) + "')";
				if (!CommonClass.SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, sql, ref temp)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				if (temp == "1") {
					resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("餐桌名称已存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}

				#endregion
			}
			{//写入数据库
				string sql = string.Empty;
				// Columns not in the set list, such as workState and checkdate, keep their stored
				// values.
				sql = "update " + CommonClass.tableName.T_seat + " set areaId='" + escapeSqlText(areaid) + "',seatCode='" + escapeSqlText(seatcode) + "',seatName='" + escapeSqlText(seatname) + "',seatPeopleNum='" + escapeSqlText(seatpeoplenum) + "',seatState='" + escapeSqlText(seatstate) + "',seatNote='" + escapeSqlText(seatnote) + "' where seatId=" + toSqlNumber(seatid);
				if (!CommonClass.SqliteClass.dbStore(CommonClass.systemInfo.strConnection, sql)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}

			}
			resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("店家餐桌修改成功") + CommonClass.commonFunction.SOCKET_SEPARATOR;//成功返回
		}
		/// <summary>
		/// Lists seats together with their area name. It expects five fields, each followed by a
		/// separator: seat id, code, name, work state and seat state. An empty field adds no
		/// filter, so five empty fields return every seat whose areaId matches an area row.
		/// </summary>
		void excute_seat_get(string condition, ref string resultData) {//查询
			string seatid = string.Empty, seatcode = string.Empty, seatname = string.Empty, workstate = string.Empty, seatstate = string.Empty;
			try {
				int indexTmp;
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatid = condition.Substring(0, indexTmp).Trim();//餐桌id
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatcode = condition.Substring(0, indexTmp).Trim();//座位编号
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatname = condition.Substring(0, indexTmp).Trim();//餐桌名称
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				workstate = condition.Substring(0, indexTmp).Trim();//工作状态
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				// This last field also needs its trailing separator; without it IndexOf returns -1
				// and the request gets "-3".
				seatstate = condition.Substring(0, indexTmp).Trim();//座位状态
			}
			catch {
				resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
				return;
			}
			// This call runs before the seat query in both seat read handlers; keep that order if
			// either handler changes.
			CommonClass.appCommonFunction.check_yuding();
			{//从数据库查询
				string sql = string.Empty;
				System.Data.DataSet dataSet = null;
				// The "where 1=1" base lets each optional filter below start with " and",
				// whichever filters come before it. The inner join leaves out seats whose areaId
				// matches no area row.
				sql = "select b.areaName,a.* from " + CommonClass.tableName.T_seat + " as a inner join " + CommonClass.tableName.T_area + " as b on a.[areaId]=b.areaid where 1=1 ";

				// The state fields accept comma-separated lists. For example, seatstate A,'B'
				// becomes an in list of two quoted items built from A and B.
				if (0 < seatstate.Length) {
					sql += " and a.seatState in (" + toSqlTextList(seatstate) + ")";
				}
				if (0 < workstate.Length) {
					sql += " and a.workState in (" + toSqlTextList(workstate) + ")";
				}
				if (0 < seatcode.Length) {
					sql += " and a.seatCode='" + escapeSqlText(seatcode) + "'";
				}
				if (0 < seatname.Length) {
					sql += " and a.seatName='" + escapeSqlText(seatname) + "'";
				}
				if (0 < seatid.Length) {
					// Here the seat id goes into the query as a quoted text literal, not through
					// toSqlNumber as in the other handlers.
					sql += " and a.seatId='" + escapeSqlText(seatid) + "'";
				}
				// A null DataSet is the only failure checked; a DataSet with no rows still gets
				// the "2" reply.
				dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
				if (dataSet == null) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				// makeJson writes the rows as JSON into resultData, replacing its previous
				// content, and the next line frames that JSON with the success code and
				// separators.
				CommonClass.commonFunction.makeJson(dataSet, ref resultData);
				resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
			}
		}
		/// <summary>
		/// Lists the seats of one area without the area join. It expects area id and seat state,
		/// each followed by a separator. An empty state returns all states in the area; otherwise
		/// the state may be a comma-separated list.
		/// </summary>
		void excute_seat_get_by_area(string condition, ref string resultData) {//根据区域查询座位
			string areaid = string.Empty, seatstate = string.Empty;
			try {
				int indexTmp;
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				areaid = condition.Substring(0, indexTmp).Trim();//区域id
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatstate = condition.Substring(0, indexTmp).Trim();//座位状态
			}
			catch {
				resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
				return;
			}
			CommonClass.appCommonFunction.check_yuding();
			{//从数据库查询
				string sql = string.Empty;
				System.Data.DataSet dataSet = null;
				// A non-numeric area id becomes NULL through toSqlNumber, and "areaId=NULL"
				// matches no row, so the reply holds no seats.
				sql = "select * from " + CommonClass.tableName.T_seat + " where areaId=" + toSqlNumber(areaid);
				if (0 < seatstate.Length) {
					sql += " and seatState in (" + toSqlTextList(seatstate) + ")";
				}
				dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
				if (dataSet == null) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				CommonClass.commonFunction.makeJson(dataSet, ref resultData);
				resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
			}
		}
		/// <summary>
		/// Deletes one seat or every seat of an area. It expects seat id and area id, each followed
		/// by a separator. When both are non-empty the area wins, because its statements are
		/// assigned after the seat ones.
		/// </summary>
		void excute_seat_del(string condition, ref string resultData) {//删除
			string seatid = string.Empty, areaid = string.Empty;
			try {
				int indexTmp;
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				seatid = condition.Substring(0, indexTmp).Trim(); //餐桌id
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				areaid = condition.Substring(0, indexTmp).Trim(); //区域id
			}
			catch {
				resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
				return;
			}
			{//检测是否有预定餐桌
				string sql = string.Empty;
				System.Data.DataSet dataSet = null;
				// The same seat-or-area choice is made here and in the delete block below, so the
				// order check and the delete cover the same seats.
				if (0 < seatid.Length) {
					sql = "select * from " + CommonClass.tableName.T_order_seat + " where seatId =" + toSqlNumber(seatid);
				}
				if (0 < areaid.Length) {
					sql = "select * from " + CommonClass.tableName.T_order_seat + @" where seatId in (select seatId from " + CommonClass.tableName.T_seat + " where areaId=" + toSqlNumber(areaid) + ")";
				}

				dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
				if (dataSet == null) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				// Any row in the order-seat table for the chosen seats blocks the delete with "3".
				// Only whether such a row exists is tested, not what it holds.
				System.Data.DataTableReader dataTableReader = dataSet.CreateDataReader();
				if (dataTableReader.Read()) {
					resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("还有订单没有删除！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
			}
			{//写入数据库
				string sql = string.Empty;
				if (0 < seatid.Length) {
					sql = "delete from " + CommonClass.tableName.T_seat + " where seatId=" + toSqlNumber(seatid);
				}
				if (0 < areaid.Length) {
					// The subquery picks seat ids by area from the same table, so this removes
					// exactly the rows with that areaId.
					sql = "delete from " + CommonClass.tableName.T_seat + " where seatId in (select seatId from " + CommonClass.tableName.T_seat + " where areaId=" + toSqlNumber(areaid) + ")";
				}
				if (!CommonClass.SqliteClass.dbStore(CommonClass.systemInfo.strConnection, sql)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}

			}
			resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("店家餐桌删除成功") + CommonClass.commonFunction.SOCKET_SEPARATOR;//成功返回
		}
		#endregion

		#region 菜类
		/// <summary>
		/// Adds one category row from six fields, each followed by a separator: code, name, parent
		/// id, layer, path and discount flag. Code and name must each be unique across all
		/// categories. Parent, layer and path are stored as given and are not checked against other
		/// rows.
		/// </summary>
		void excute_sjcl_add(string condition, ref string resultData) {//新增
			string sjclcode = string.Empty, sjclname = string.Empty, sjdlid = string.Empty, layer = string.Empty, path = string.Empty, isdiscount = string.Empty;
			try {
				int indexTmp;
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				sjclcode = condition.Substring(0, indexTmp).Trim(); //菜类编号
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				sjclname = condition.Substring(0, indexTmp).Trim(); //菜类名称
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				sjdlid = condition.Substring(0, indexTmp).Trim();//菜类父类（大类）
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				layer = condition.Substring(0, indexTmp).Trim();//菜类层级
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				path = condition.Substring(0, indexTmp).Trim();//菜类路径Path
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				// Unlike the seat add handler, the last field here needs its own trailing
				// separator, or parsing fails with "-3".
				isdiscount = condition.Substring(0, indexTmp).Trim();//是否补贴
			}
			catch {
				resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
				return;//输入数据有误，结束
			}
			{//数据合法性判断
				string sql = string.Empty;
				string temp = string.Empty;

				#region 判断菜类编号

				// The code check runs before the name check, so a request that clashes on both is
				// reported as a code clash.
				sql = "select 1 where exists (select * from " + CommonClass.tableName.T_sjcl + " where sjclCode='" + escapeSqlText(sjclcode) + "')";
				if (!CommonClass.SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, sql, ref temp)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				if (temp == "1") {
					resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("菜类编号存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				#endregion

				#region 判断菜类名称

				temp = string.Empty;
				sql = "select 1 where exists (select * from " + CommonClass.tableName.T_sjcl + " where sjclName='" + escapeSqlText(sjclname) + "')";
				if (!CommonClass.SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, sql, ref temp)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				if (temp == "1") {
					resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("菜类名称存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				#endregion
			}
			{//写入数据库
				string sql = string.Empty, checkdate = string.Empty;
				// Every value, including the parent id and the layer, is inserted as a quoted text
				// literal.
				checkdate = System.DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString);
				sql = "insert into " + CommonClass.tableName.T_sjcl + " (sjclCode,sjclName,sjdlId,layer, path,isDiscount,checkdate)" +
							"values('" + escapeSqlText(sjclcode) + "','" + escapeSqlText(sjclname) + "','" + escapeSqlText(sjdlid) + "','" + escapeSqlText(layer) + "','" + escapeSqlText(path) + "','" + escapeSqlText(isdiscount) + "','" + checkdate + "')";
				if (!CommonClass.SqliteClass.dbStore(CommonClass.systemInfo.strConnection, sql)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}

			}
			resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("店家菜类新增成功") + CommonClass.commonFunction.SOCKET_SEPARATOR;//成功返回
		}
		/// <summary>
		/// Updates one category by id: the category id, then the same six fields as the add
		/// handler, each ended by a separator.
		/// </summary>
		void excute_sjcl_modifi(string condition, ref string resultData) {//修改
			string sjclid = string.Empty, sjclcode = string.Empty, sjclname = string.Empty, sjdlid = string.Empty, layer = string.Empty, path = string.Empty, isdiscount = string.Empty;
			try {
				int indexTmp;
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				sjclid = condition.Substring(0, indexTmp).Trim();//菜类id
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				sjclcode = condition.Substring(0, indexTmp).Trim(); //菜类编号
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				sjclname = condition.Substring(0, indexTmp).Trim(); //菜类名称
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				sjdlid = condition.Substring(0, indexTmp).Trim();//菜类父类（大类）
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				layer = condition.Substring(0, indexTmp).Trim();//菜类层级
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				path = condition.Substring(0, indexTmp).Trim();//菜类路径Path
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				isdiscount = condition.Substring(0, indexTmp).Trim();//是否补贴
			}
			catch {
				resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
				return;//输入数据有误，结束
			}
			{//数据合法性判断
				string sql = string.Empty;
				string temp = string.Empty;

				#region 判断菜类编号
				// Excluding the category's own id lets it keep its current code and name. Any
				// other category holding either value rejects the change with "3".
				sql = "select 1 where exists (select * from " + CommonClass.tableName.T_sjcl + " where sjclId !=" + toSqlNumber(sjclid) + " and sjclCode='" + escapeSqlText(sjclcode) + "')";
				if (!CommonClass.SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, sql, ref temp)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				if (temp == "1") {
					resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("菜类编号存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				#endregion

				#region 判断菜类名称
				temp = string.Empty;
				sql = "select 1 where exists (select * from " + CommonClass.tableName.T_sjcl + " where sjclId !=" + toSqlNumber(sjclid) + " and sjclName='" + escapeSqlText(sjclname) + "')";
				if (!CommonClass.SqliteClass.dbSelectOneData(CommonClass.systemInfo.strConnection, sql, ref temp)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				if (temp == "1") {
					resultData = "3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("菜类名称存在！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				#endregion

			}
			{//写入数据库
				string sql = string.Empty;
				// checkdate is not in the set list, so it keeps the value written on insert.
				sql = "update " + CommonClass.tableName.T_sjcl + " set sjclCode='" + escapeSqlText(sjclcode) + "',sjclName='" + escapeSqlText(sjclname) + "',sjdlId='" + escapeSqlText(sjdlid) + "',layer='" + escapeSqlText(layer) + "',path='" + escapeSqlText(path) + "',isDiscount='" + escapeSqlText(isdiscount) + "' where sjclId=" + toSqlNumber(sjclid);
				if (!CommonClass.SqliteClass.dbStore(CommonClass.systemInfo.strConnection, sql)) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}

			}
			resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("店家菜类修改成功") + CommonClass.commonFunction.SOCKET_SEPARATOR;//成功返回
		}
		/// <summary>
		/// Lists categories from three fields, each followed by a separator: a parent id, a layer
		/// and a leaf flag. The first field is matched against sjdlId, so it returns the children
		/// of that category rather than the category itself. Any non-empty third field keeps only
		/// categories that no row names as its parent.
		/// </summary>
		void excute_sjcl_get(string condition, ref string resultData) {//查询
			string sjclid = string.Empty, layer = string.Empty, ismax = string.Empty;
			try {
				int indexTmp;
				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				sjclid = condition.Substring(0, indexTmp).Trim();//菜类id
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				layer = condition.Substring(0, indexTmp).Trim();//菜类层级
				condition = condition.Substring(indexTmp + CommonClass.commonFunction.SOCKET_SEPARATOR.Length);

				indexTmp = condition.IndexOf(CommonClass.commonFunction.SOCKET_SEPARATOR);
				ismax = condition.Substring(0, indexTmp).Trim();//最小层级
			}
			catch {
				resultData = "-3" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("传递的参数无法解析！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
				return;//输入数据有误，结束
			}
			{//从数据库查询
				string sql = string.Empty;
				System.Data.DataSet dataSet = null;

				// Each filter below starts with " where" if no earlier filter was added, and with
				// " and" otherwise. For example, parent "3", an empty layer and leaf "1" give
				// "where sjdlId=3 and sjclid not in (select sjdlId ...)".
				sql = "select * from " + CommonClass.tableName.T_sjcl;
				if (0 < sjclid.Length) {
					sql += " where sjdlId=" + toSqlNumber(sjclid);
				}
				if (0 < layer.Length) {
					if (0 < sjclid.Length) {
						sql += " and layer=" + toSqlNumber(layer);
					}
					else {
						sql += " where layer=" + toSqlNumber(layer);
					}
				}
				if (0 < ismax.Length) {
					if (0 < sjclid.Length || 0 < layer.Length) {
						sql += " and sjclid not in (select sjdlId from " + CommonClass.tableName.T_sjcl + ")";
					}
					else {
						sql += " where sjclid not in (select sjdlId from " + CommonClass.tableName.T_sjcl + ")";
					}
				}
				sql += " order by layer";
				dataSet = CommonClass.SqliteClass.dbSelect(CommonClass.systemInfo.strConnection, sql);
				if (dataSet == null) {
					resultData = "-2" + CommonClass.commonFunction.SOCKET_SEPARATOR + CommonClass.commonFunction.makeJson("数据库错误，请联系工程师！") + CommonClass.commonFunction.SOCKET_SEPARATOR;
					return;
				}
				CommonClass.commonFunction.makeJson(dataSet, ref resultData);
				resultData = "2" + CommonClass.commonFunction.SOCKET_SEPARATOR + resultData + CommonClass.commonFunction.SOCKET_SEPARATOR;
			}
		}
		#endregion

		/// <summary>
		/// Turns client text into a number literal for SQL. long.TryParse with its default style
		/// accepts surrounding whitespace and a sign, so " 42" gives "42" and "-7" gives "-7".
		/// Anything else, including "", "4.5", null or a value beyond the long range, gives the
		/// literal NULL. Since NULL is neither equal nor unequal to any value in SQL, a comparison
		/// built from it matches no row.
		/// </summary>
		static string toSqlNumber(string value) {
			long number;
			return long.TryParse(value, out number) ? number.ToString() : "NULL";
		}
		/// <summary>
		/// Builds the contents of an SQL in (...) list from comma-separated text. Each item is
		/// trimmed, and an item wrapped in matching single or double quotes loses those outer
		/// quotes. Doubled inner quotes of that kind are then collapsed, and the item goes through
		/// escapeSqlText and is wrapped in single quotes. For example, 'A' , "B" yields two items
		/// built from A and B, joined by a comma.
		/// </summary>
		static string toSqlTextList(string value) {
			System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
			// Split treats every comma as a separator, even inside quotes, so 'a,b' becomes the
			// items 'a and b', each keeping its lone quote mark. A,,B gives three items, the
			// middle one empty.
			foreach (string part in value.Split(',')) {
				string item = part.Trim();
				// The length test of at least 2 stops a lone quote character from counting as both
				// the opening and the closing quote.
				if (2 <= item.Length && ((item[0] == '\'' && item[item.Length - 1] == '\'') || (item[0] == '"' && item[item.Length - 1] == '"'))) {
					char quote = item[0];
					// For example, 'it''s' becomes it's: the outer quotes are removed, then the
					// doubled single quote collapses to one.
					item = item.Substring(1, item.Length - 2).Replace(new string(quote, 2), quote.ToString());
				}
				items.Add("'" + escapeSqlText(item) + "'");
			}
			// string.Join puts a comma with no spaces between the quoted items; a single item
			// gives a result with no comma.
			return string.Join(",", items);
		}
	}
}
