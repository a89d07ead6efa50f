/*
 * Models one restaurant bill: its header values, its dishes, its payments and the tables it
 * occupies. It is filled from a JSON row through init, and from a list of incoming order details
 * in creatFromObrotixOrder. The public methods change the dishes or the bill state in memory and
 * then hand the whole object to processor for saving; processor returning 2 counts as success, and
 * each method turns that into 2 or -2. The getValues* methods serialise the object into quoted,
 * comma-led value lists, and _chuli records which action is being saved so getValuesSumInfo can
 * choose the state and time values to write. In-memory edits made before a save are not rolled
 * back when the save fails.
 */
using System;
using System.Collections.Generic;
using LitJson;
using CommonClass;

namespace evdarix
{
    #region 个人买单信息
    /// <summary>
    /// 个性买单信息
    /// </summary>
    public class order
    {
        /// <summary>
        /// JSON key names that init reads the header columns from; each key's text matches its
        /// constant's name.
        /// </summary>
        public const string danhao = "danhao";
        public const string customerNum = "customerNum";
        public const string memberId = "memberId";
        public const string totalFoods = "totalFoods";
        public const string totalMoney = "totalMoney";
        public const string money_serviceCharge = "money_serviceCharge";
        public const string money_discount = "money_discount";
        public const string weishuchuli_type = "weishuchuli_type";
        public const string weishuchuli_money = "weishuchuli_money";
        public const string totalMoney_needpay = "totalMoney_needpay";
        public const string totalMoney_shishou = "totalMoney_shishou";
        public const string xiaofei = "xiaofei";
        public const string money_change = "money_change";
        public const string totalCost = "totalCost";
        public const string danState = "danState";
        public const string sourceType = "sourceType";
        public const string startNote = "startNote";
        public const string startTime = "startTime";
        public const string olddanhao = "olddanhao";
        public const string endNote = "endNote";
        public const string endTime = "endTime";
        public const string custom_nichen = "custom_nichen";
        public const string custom_name = "custom_name";
        public const string custom_tel = "custom_tel";
        public const string createUserId = "createUserId";
        public const string createUserName = "createUserName";
        public const string cashUserId = "cashUserId";
        public const string cashUserName = "cashUserName";
        public const string ordertype = "ordertype";

        public decimal zhijieyouhui = 0;
        public string _danhao = string.Empty;
        public string _memberId = string.Empty;
        public int _customerNum = 0;
        public int _totalFoods = 0;
        public decimal _totalMoney = 0;
        public decimal _money_serviceCharge = 0;
        public decimal _money_discount = 0;
        public string _weishuchuli_type = string.Empty;
        public decimal _weishuchuli_money = 0;
        public decimal _totalMoney_needpay = 0;
        public decimal _totalMoney_needpay_noweishuchuli = 0;
        public decimal _totalMoney_shishou = 0;
        public decimal _xiaofei = 0;
        public decimal _money_change = 0;
        public decimal _totalCost = 0;
        /// <summary>
        /// A freshly built order starts as a new bill; refreshOrderState and the state-changing
        /// methods overwrite this.
        /// </summary>
        public string _danState = "新订单";
        public string _sourceType = string.Empty;
        public string _startNote = string.Empty;
        public string _startTime = string.Empty;
        public string _olddanhao = string.Empty;
        public string _endNote = string.Empty;
        public string _endTime = string.Empty;
        public string _custom_nichen = string.Empty;
        public string _custom_name = string.Empty;
        public string _custom_tel = string.Empty;
        public string _createUserId = string.Empty;
        public string _createUserName = string.Empty;
        public string _cashUserId = string.Empty;
        public string _cashUserName = string.Empty;
        /// <summary>
        /// The action about to be saved. getValuesSumInfo reads it to decide which state and time
        /// values to write, and every saving method sets it just before calling processor.
        /// </summary>
        public string _chuli = "开台";
        /// <summary>
        /// Dishes, payments and occupied tables; the sums, the state derivation and the serialisers
        /// all walk these lists.
        /// </summary>
        public List<order_fooditem> fooditems = new List<order_fooditem>();
        public List<payitem> payitems = new List<payitem>();
        public List<JsonData> desktops = new List<JsonData>();

        /// <summary>
        /// 代金券
        /// </summary>
        public List<JsonData> obrotix_coupon;

        // 会员微信转换信息
        public JsonData huiyuan_weixing_js;
        /// <summary>
        /// Member record passed along with the member-card charge data when a regular bill is
        /// settled in jiezhang.
        /// </summary>
        public JsonData huiyuan_js;

        public order() { }
        /// <summary>
        /// Copies the listed header fields and the three lists into the new object's own lists.
        /// _olddanhao, _chuli and _totalMoney_needpay_noweishuchuli keep their defaults.
        /// </summary>
        public order(order od)
        {
            _danhao = od._danhao;
            _memberId = od._memberId;
            _weishuchuli_type = od._weishuchuli_type;
            _danState = od._danState;
            _sourceType = od._sourceType;
            _startNote = od._startNote;
            _startTime = od._startTime;
            _endNote = od._endNote;
            _endTime = od._endTime;
            _custom_nichen = od._custom_nichen;
            _custom_name = od._custom_name;
            _custom_tel = od._custom_tel;
            _createUserId = od._createUserId;
            _createUserName = od._createUserName;
            _cashUserId = od._cashUserId;
            _cashUserName = od._cashUserName;

            _customerNum = od._customerNum;
            _totalFoods = od._totalFoods;
            _totalMoney = od._totalMoney;
            _money_serviceCharge = od._money_serviceCharge;
            _money_discount = od._money_discount;
            _weishuchuli_money = od._weishuchuli_money;
            _totalMoney_needpay = od._totalMoney_needpay;
            _totalMoney_shishou = od._totalMoney_shishou;
            _xiaofei = od._xiaofei;
            _money_change = od._money_change;
            _totalCost = od._totalCost;

            // The list objects are new, but the dish, payment and table entries are the same
            // references as in od, so changing a dish through one order is visible in the other.
            fooditems.AddRange(od.fooditems);
            payitems.AddRange(od.payitems);
            desktops.AddRange(od.desktops);
        }

        public order(JsonData od_js)
        {
            init(od_js);
        }

        /// <summary>
        /// Loads the header from one JSON row using the key constants above; every key read here
        /// must exist in the row. Lists are left untouched; reloadOrder fills them afterwards.
        /// </summary>
        public void init(JsonData od_js)
        {
            _danhao = od_js[danhao].ToString();
            _memberId = od_js[memberId].ToString();
            _weishuchuli_type = od_js[weishuchuli_type].ToString();
            _danState = od_js[danState].ToString();
            _sourceType = od_js[sourceType].ToString();
            _startNote = od_js[startNote].ToString();
            _startTime = od_js[startTime].ToString();
            _endNote = od_js[endNote].ToString();
            _endTime = od_js[endTime].ToString();
            _custom_nichen = od_js[custom_nichen].ToString();
            _custom_name = od_js[custom_name].ToString();
            _custom_tel = od_js[custom_tel].ToString();
            _createUserId = od_js[createUserId].ToString();
            _createUserName = od_js[createUserName].ToString();
            _cashUserId = od_js[cashUserId].ToString();
            _cashUserName = od_js[cashUserName].ToString();
            // The numeric fields are parsed in order inside one try. If one fails to parse, that
            // field and every later one keep their previous values and no error is raised.
            try
            {
                _customerNum = Convert.ToInt32(od_js[customerNum].ToString());
                _totalFoods = Convert.ToInt32(od_js[totalFoods].ToString());
                _totalMoney = decimal.Parse(od_js[totalMoney].ToString());
                _money_serviceCharge = decimal.Parse(od_js[money_serviceCharge].ToString());
                _money_discount = decimal.Parse(od_js[money_discount].ToString());
                _weishuchuli_money = decimal.Parse(od_js[weishuchuli_money].ToString());
                _totalMoney_needpay = decimal.Parse(od_js[totalMoney_needpay].ToString());
                _totalMoney_shishou = decimal.Parse(od_js[totalMoney_shishou].ToString());
                _xiaofei = decimal.Parse(od_js[xiaofei].ToString());
                _money_change = decimal.Parse(od_js[money_change].ToString());
                _totalCost = decimal.Parse(od_js[totalCost].ToString());
            }
            catch 
            { 

            }
        }
        #endregion

        #region 将微信订单转换成本地订单格式
        /// <summary>
        /// 将微信订单转换成本地订单格式
        /// </summary>
        /// <param name="obrotixOrderdetails"></param>
        /// <param name="sourcetype"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static order creatFromObrotixOrder(List<JsonData> obrotixOrderdetails, string sourcetype, string state)
        {
            return creatFromObrotixOrder(obrotixOrderdetails, sourcetype, state, true);
        }

        /// <summary>
        /// Builds an unsaved order holding only dishes, one per incoming detail that passes the
        /// food check, with each dish given the supplied state. Header values, tables and payments
        /// stay at their defaults.
        /// </summary>
        public static order creatFromObrotixOrder(List<JsonData> obrotixOrderdetails, string sourcetype, string state, bool needCheckFood)
        {
            order od = new order();

            List<JsonData> _lst = new List<JsonData>();
            foreach (JsonData obrotix_od in obrotixOrderdetails)
            {
                // 查询pad上的菜品信息
                // 如果找到了菜品信息，则从找到的菜品信息中组装本地的订单明细菜品信息，要素基本从本地查询到的信息中获取
                // 如果没有找到，则用随便的方式拼凑一个菜品明细。

                order_fooditem of;
                // With the check on, a dish is kept only if a local food with this exact name and
                // state "正常" exists, and its data comes from the first match; without the check,
                // only the name is taken from the detail.
                if (needCheckFood)
                {
                    // A lookup count of zero or less skips this detail, so the built order can
                    // hold fewer dishes than were passed in.
                    if (0 >= processor.getFood("", "", obrotix_od["name"].ToString(),"", "正常", ref _lst))
                        continue;

                    of = new order_fooditem(new food(_lst[0]));
                }
                else
                {
                    of = new order_fooditem();
                    of._foodname = obrotix_od["name"].ToString();
                }
                of._state = state;
                // Count and price come from the incoming detail, replacing local values. If count
                // fails to parse, price is not read either and both keep what the item already
                // had.
                try
                {
                    of._count = decimal.Parse(obrotix_od["count"].ToString());
                    of._price = decimal.Parse(obrotix_od["price_obrotix"].ToString());
                }
                catch { }

                string require = string.Empty;
                // Any source type other than "2" carries a free-text note; type "2" instead
                // carries a digit code in "flag".
                if (0 != sourcetype.CompareTo("2")) // 微信下单跟POS下单上来的数据结构不一样，要分开来处理
                {
                    require = obrotix_od["foodNote"].ToString().Trim();
                    // A note of a single character is ignored. Longer notes have commas turned
                    // into slashes, so "less salt,no ice" becomes "less salt/no ice".
                    if (1 < require.Length)
                    {
                        require = require.Replace(",", "/");
                        of._sjcpRequire = require;
                    }
                }
                else
                {
                    // The last digit of flag picks a 1-based entry from food_flag_t and the digit
                    // before it picks one from food_flag_v; zero or a non-digit means nothing is
                    // picked.
                    string flag = obrotix_od["flag"].ToString();
                    if (0 < flag.Length)
                    {
                        int tmp = 0;
                        try
                        {
                            // A non-digit last character throws here and is caught, which leaves
                            // tmp at zero.
                            tmp = Convert.ToInt32(flag.Substring(flag.Length - 1));
                        }
                        catch
                        {
                            tmp = 0;
                        }
                        if (0 < tmp)
                        {
                            require = obrotix_orderdetails.food_flag_t[tmp - 1];
                        }

                        try
                        {
                            // For a one-character flag the start index is -1, so Substring throws
                            // and tmp becomes 0. With flag "21", the last digit 1 picks
                            // food_flag_t[0] and the 2 picks food_flag_v[1], joined as "t/v".
                            tmp = Convert.ToInt32(flag.Substring(flag.Length - 2, 1));
                        }
                        catch
                        {
                            tmp = 0;
                        }
                        if (0 < tmp)
                        {
                            if (0 < require.Length)
                            {
                                require = require + "/" + obrotix_orderdetails.food_flag_v[tmp - 1];
                            }
                            else
                            {
                                require = obrotix_orderdetails.food_flag_v[tmp - 1];
                            }
                            // The note is stored on the dish only in this branch, that is, only
                            // when the second-to-last digit is positive.
                            of._sjcpRequire = require;
                        }
                    }
                }
                od.fooditems.Add(of);
            }
            return od;
        }
        #endregion

        #region 创建主表信息字段

        // order, member_OID, customerNum, totalFoods, totalMoney, money_serviceCharge, money_discount, weishuchuli_type, 
        // weishuchuli_money, totalMoney_needpay, totalMoney_shishou, xiaofei, money_change, totalCost, 
        // danState, sourceType, startNote, times, olddanhao
        public string getValuesSumInfo()
        {
           return getValuesSumInfo("");
        }
        /// <summary>
        /// Produces the header values as ",'v1','v2',...", with single quotes doubled in the text
        /// fields through sqlText. Numbers go in through their default ToString.
        /// </summary>
        public string getValuesSumInfo(string ordertype)
        {
            string danState = _danState;

            string startTime = _startTime;
            string endTime = _endTime;

            // On the first save the bill is written as new, with the literal CHECKDATE as start
            // time, whatever the fields hold.
            if ("开台" == _chuli)
            {
                danState = "新订单";
                startTime = "CHECKDATE";
            }
            else if ("结账" == _chuli || "挂单" == _chuli)
            {
                // Settling or putting on hold stamps the current user as cashier on the object
                // itself, not only in the output, and writes CHECKDATE as end time.
                _cashUserId = currentInfo.current_user_id;
                _cashUserName = currentInfo.current_user_loginname;
                endTime = "CHECKDATE";
            }
            // The "退单" layout has one more column, _olddanhao, between start time and end note;
            // the column order otherwise matches the default branch.
            if ("退单" == ordertype)
            {
                return ",'" + _customerNum + "','" + sqlText(_memberId) + "','" + _totalFoods + "','" + _totalMoney + "','" + _money_serviceCharge + "','" + _money_discount + "',"
                    + "'" + sqlText(_weishuchuli_type) + "','" + _weishuchuli_money + "','" + _totalMoney_needpay + "','" + _totalMoney_shishou + "','" + _xiaofei + "','" + _money_change + "','" + _totalCost + "',"
                    + "'" + sqlText(danState) + "','" + sqlText(_sourceType) + "','" + sqlText(_startNote) + "'," + "'" + sqlText(startTime) + "','" + sqlText(_olddanhao) + "','" + sqlText(_endNote) + "','" + sqlText(endTime) + "',"
                    + "'" + sqlText(_custom_nichen) + "','" + sqlText(_custom_name) + "','" + sqlText(_custom_tel) + "','" + sqlText(_createUserId) + "','" + sqlText(_createUserName) + "','" + sqlText(_cashUserId) + "','" + sqlText(_cashUserName);
            }
            return ",'" + _customerNum + "','" + sqlText(_memberId) + "','" + _totalFoods + "','" + _totalMoney + "','" + _money_serviceCharge + "','" + _money_discount + "',"
                + "'" + sqlText(_weishuchuli_type) + "','" + _weishuchuli_money + "','" + _totalMoney_needpay + "','" + _totalMoney_shishou + "','" + _xiaofei + "','" + _money_change + "','" + _totalCost + "',"
                + "'" + sqlText(danState) + "','" + sqlText(_sourceType) + "','" + sqlText(_startNote) + "'," + "'" + sqlText(startTime) + "','" + sqlText(_endNote) + "','" + sqlText(endTime) + "',"
                + "'" + sqlText(_custom_nichen) + "','" + sqlText(_custom_name) + "','" + sqlText(_custom_tel) + "','" + sqlText(_createUserId) + "','" + sqlText(_createUserName) + "','" + sqlText(_cashUserId) + "','" + sqlText(_cashUserName);
        }
        /// <summary>
        /// Null becomes empty, and each ' becomes '' so the text can sit inside a quoted value; for
        /// example O'Neil becomes O''Neil.
        /// </summary>
        private static string sqlText(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// One segment per table, each ",'seatId','seatName'" followed by
        /// commonFunction.CELL_SEPARATOR; no tables gives an empty string.
        /// </summary>
        public string getValuesDesktops()
        {
            string str = "";
            foreach (JsonData dt in this.desktops)
            {
                str = str + ",'" + sqlText(dt["seatId"].ToString()) + "','" + sqlText(dt["seatName"].ToString()) + "'" + commonFunction.CELL_SEPARATOR;
            }
            return str;
        }

        /// <summary>
        /// Table ids joined by commas with the trailing comma dropped, so seats 3 and 5 give "3,5"
        /// and no tables gives "".
        /// </summary>
        public string getValuesDesktopIdList()
        {
            string str = "";
            foreach (JsonData dt in this.desktops)
            {
                str = str + dt["seatId"].ToString() + ",";
            }
            if (str.EndsWith(","))
            {
                str = str.Substring(0, (str.Length - 1));
            }
            return str;
        }

        /// <summary>
        /// Serialises the dishes in the same column order as getValuesFooditems_xiadan, each
        /// segment ending in CELL_SEPARATOR.
        /// </summary>
        public string getValuesFooditems()
        {
            string str = "";
            foreach (order_fooditem of in this.fooditems)
            {
                // Dishes carrying a return reason are left out here; getValuesFooditems_quit
                // writes those.
                if (0 >= of._tuicailiyou_name.Length)
                {
                    string datetime = of._datetime_xiadan;
                    // A dish being placed now, or one with no recorded order time, gets CHECKDATE
                    // instead of its stored time.
                    if ("下单" == of._chuli || 0 >= datetime.Length)
                    {
                        datetime = "CHECKDATE";
                    }
                    str = str + ",'" + sqlText(of._seatId) + "','" + sqlText(of._diandanuserid) + "','" + sqlText(of._diandanusername) + "','" + sqlText(of._sjcpId) + "','" + sqlText(of._foodname) + "','" + of._count + "','" + sqlText(of._danwei) + "','" + of._costPrice + "','" + of._price + "','" +
                            sqlText(of.getFdBxxItem()) + "','" + sqlText(of.getFdTeShuYaoQiu()) + "','"
                           + sqlText(of._state) + "','" + sqlText(datetime) + "','" + of._discountprice + "','"
                           + sqlText(of._foodtypeid) + "','" + sqlText(of._foodtypename) + "'" + commonFunction.CELL_SEPARATOR;
                }
            }
            return str;
        }
        /// <summary>
        /// Writes a single returned dish with the same columns as the other dish serialisers plus
        /// the reason at the end; a dish without a reason yields an empty string.
        /// </summary>
        public string getValuesFooditems_quit(order_fooditem item)
        {
            string str = "";
            if (0 >= item._tuicailiyou_name.Length)
            {
                return str;
            }

            str = str + ",'" + sqlText(item._seatId) + "','" + sqlText(item._diandanuserid) + "','" + sqlText(item._diandanusername) + "','" + sqlText(item._sjcpId) + "','" + sqlText(item._foodname) + "','" + item._count + "','" + sqlText(item._danwei) + "','" + item._costPrice + "','" + item._price + "','" +
                    sqlText(item.getFdBxxItem()) + "','" + sqlText(item.getFdTeShuYaoQiu()) + "','" + sqlText(item._state) + "','CHECKDATE','" + item._discountprice + "','"
                    + sqlText(item._foodtypeid) + "','" + sqlText(item._foodtypename) + "','" + sqlText(item._tuicailiyou_name) + "'" + commonFunction.CELL_SEPARATOR;
            
            return str;
        }
        /// <summary>
        /// Only dishes marked for placing (_chuli "下单") are written, unless isKC is true, in which
        /// case every dish is written; CHECKDATE is always used as the time.
        /// </summary>
        public string getValuesFooditems_xiadan(bool isKC)
        {
            string str = "";
            foreach (order_fooditem of in this.fooditems)
            {
                if ("下单" == of._chuli || isKC)
                {
                    str = str + ",'" + sqlText(of._seatId) + "','" + sqlText(of._diandanuserid) + "','" + sqlText(of._diandanusername) + "','" + sqlText(of._sjcpId) + "','" + sqlText(of._foodname) + "','" + of._count + "','" + sqlText(of._danwei) + "','" + of._costPrice + "','" + of._price + "','" +
                              sqlText(of.getFdBxxItem()) + "','" + sqlText(of.getFdTeShuYaoQiu()) + "','" + sqlText(of._state) + "','CHECKDATE','" + of._discountprice + "','"
                              + sqlText(of._foodtypeid) + "','" + sqlText(of._foodtypename) + "'" + commonFunction.CELL_SEPARATOR;
                }
            }
            return str;
        }
        /// <summary>
        /// Five payment amounts in fixed order: cash, bank card, member card, OTHER1, OTHER2. A
        /// type with no payment gives an empty value ''.
        /// </summary>
        public string getValuesPayitems()
        {
            string str = "";

            str = str + ",'" + getPayitemMoney(paytype.CASH) + "','" + getPayitemMoney(paytype.YINGHANGKA) + "','" + getPayitemMoney(paytype.HUIYUANKA) + "','" + getPayitemMoney(paytype.OTHER1) + "','" + getPayitemMoney(paytype.OTHER2) + "'";
            return str;
        }
        private string getPayitemMoney(paytype type)
        {
            // Only the entry payitem.find returns for the type is used, so only one amount per
            // type reaches the output.
            payitem pay = payitem.find(payitems, type);
            if (pay == null)
            {
                return "";
            }
            return pay.money.ToString();
        }

        #endregion

        #region 修改在台，并刷新订单状态
        /// <summary>
        /// Saves the current header and lists as a plain edit; the state is recomputed from the
        /// dishes only after a successful save.
        /// </summary>
        public int modifySumInfo()
        {
            _chuli = "修改";
            int len = processor.modifyOrder(this, "", "","","");
            if (len != 2)
            {
                return -2;
            }
            refreshOrderState();
            return 2;
        }
        #endregion

        #region 菜品
        /// <summary>
        /// Finds the stored dish matching old_of and gives it new_of's price, count, unit and note;
        /// -5 means no match and -6 means the dish is already settled.
        /// </summary>
        public int modifyFood(order_fooditem old_of, order_fooditem new_of)
        {
            order_fooditem modifed_of = order_fooditem.find(fooditems, old_of);
            if (modifed_of == null)
            {
                return -5;
            }
            if ("已结账" == modifed_of._state)
            {
                return -6;
            }
            // Applies only the difference to the total. For example, old 2 × 10 = 20 and new 3 ×
            // 10 = 30 give _totalMoney -= 20 - 30, that is, +10.
            _totalMoney -= modifed_of._price * modifed_of._count - new_of._price * new_of._count;
            modifed_of._price = new_of._price;
            modifed_of._count = new_of._count;
            modifed_of._danwei = new_of._danwei;

            modifed_of._sjcpRequire = new_of._sjcpRequire;

            // The total is floored at zero, so a later refreshTotalMoney can give a different
            // figure.
            if (0 > _totalMoney)
            {
                _totalMoney = 0;
            }

            _chuli = "修改";

            int len = processor.modifyOrder(this, "", "","","");
            if (len != 2)
            {
                return -2;
            }

            refreshOrderState();
            return 2;
        }
        public int addFood(order_fooditem of,string strordertype)
        {
            List<order_fooditem> _lst = new List<order_fooditem>();
            _lst.Add(of);
            return addFood(_lst,strordertype);
        }
        /// <summary>
        /// -5 means the bill is settled and nothing is added. Otherwise every dish is added and the
        /// changed bill is saved.
        /// </summary>
        public int addFood(List<order_fooditem> of_lst,string strordertype)
        {
            if ("已结账" == _danState)
            {
                return -5;
            }

            foreach (order_fooditem of in of_lst)
            {
                // A dish equal to one already listed only raises that line's count, so _totalFoods
                // counts lines, not portions.
                int num = order_fooditem.indexof(fooditems, of);
                if (0 > num)
                {
                    fooditems.Add(of);
                    _totalFoods++;
                }
                else
                {
                    fooditems[num]._count += of._count;
                }
                // The total grows by the incoming dish's price × count, even when it merges into
                // an existing line with a different price.
                _totalMoney += of._price * of._count;
            }

            // The state is recomputed before saving, so a new dish on a placed bill makes it
            // "部份已下单".
            refreshOrderState();

            _chuli = "修改";

            // The bill type chooses the save routine: fast food and refund bills use their own
            // calls, whose check data is not read here; everything else uses modifyOrder.
            int len = -2;
            if ("快餐" == strordertype)
            {
                JsonData checkinfo = new JsonData();
                len = processor.modifyOrder_kc(this, "", "", "", "", ref checkinfo);
            }
            else if ("退单" == strordertype)
            {
                JsonData checkinfo = new JsonData();
                len = processor.modifyOrder_td(this, "", "", "", "", ref checkinfo);
            }
            else
            {
                len = processor.modifyOrder(this, "", "", "", "");
            }
            if (len != 2)
            {
                return -2;
            }
            return 2;
        }
        /// <summary>
        /// Merges od2's dishes and tables into this bill. -5 means either bill is settled, cleared
        /// or on hold; od2 itself is not changed here.
        /// </summary>
        public int bingdan(order od2)
        {
            if ("已结账" == _danState || "已结账" == od2._danState ||
                "已清台" == _danState || "已清台" == od2._danState ||
                "挂单" == _danState || "挂单" == od2._danState )
            {
                return -5;
            }
            foreach (order_fooditem of in od2.fooditems)
            {
                // Only new dishes merge into a matching line; dishes in any other state are
                // appended as separate lines even if an identical line exists.
                if ("新订单" == of._state)
                {
                    order_fooditem of2 = order_fooditem.find(fooditems, of);
                    if (of2 == null)
                    {
                        fooditems.Add(of);
                        _totalFoods++;
                    }
                    else
                    {
                        of2._count += of._count;
                    }
                }
                else
                {
                    fooditems.Add(of);
                    _totalFoods++;
                }
                _totalMoney += of._price * of._count;
            }
            // Both bills now list od2's tables, and its dish objects are shared between the two
            // orders.
            desktops.AddRange(od2.desktops.ToArray());

            refreshOrderState();
            _chuli = "修改";
            int len = processor.modifyOrder(this, "", "","","");
            if (2 != len)
            {
                return -2;
            }

            return 2;
        }
        /// <summary>
        /// 并单清台
        /// </summary>
        /// <returns></returns>
        public int bingdan_clear()
        {
            // Drops every dish and marks the bill cleared. With _chuli "结账", getValuesSumInfo also
            // stamps the current cashier and a CHECKDATE end time.
            fooditems.Clear();
            _endNote = _endNote + "[并单清台]";
            _danState = "已清台";
            _chuli = "结账";
            int len = processor.modifyOrder(this, "", "", "", "");
            if (2 == len)
            {
                return 2;
            }

            return -2;
        }
        /// <summary>
        /// 换台
        /// </summary>
        /// <returns></returns>
        public int huantai(JsonData dt)
        {
            // The old id list must be captured before the clear below, because it is built from
            // desktops; it is passed to the save together with the new list and status "营业".
            string old_desktopidlist = getValuesDesktopIdList();

            desktops.Clear();
            desktops.Add(dt);
            _chuli = "换台";

            int len = processor.modifyOrder(this, "", "", getValuesDesktopIdList(), "营业", old_desktopidlist);
            if (len != 2)
            {
                return -2;
            }
            return 2;
        }
        public int delFood(order_fooditem of,string strordertype)
        {
            List<order_fooditem> _lst = new List<order_fooditem>();
            _lst.Add(of);
            return delFood(_lst, false, strordertype);
        }
        /// <summary>
        /// Removes the given counts from matching lines. Checks run per dish, so a failure part-way
        /// returns with the earlier dishes already changed in memory and nothing saved.
        /// </summary>
        public int delFood(List<order_fooditem> of_lst, bool isZhuanCai,string strordertype)
        {
            foreach (order_fooditem of in of_lst)
            {
                order_fooditem of2 = order_fooditem.find(fooditems, of);
                if (of2 == null)
                {
                    return -5;
                }
                // Outside a dish transfer, dishes already placed or settled cannot be deleted
                // (-6).
                if (!isZhuanCai)
                {
                    if (("已下单" == of2._state) || ("已结账" == of2._state))
                    {
                        return -6;
                    }
                }
                // -7 means removing more than the line holds; for example, removing 3 from a line
                // of 2 fails.
                if (of2._count < of._count)
                {
                    return -7;
                }
                // An exact match removes the line and lowers _totalFoods, never below zero;
                // otherwise only the count drops, so removing 1 from a line of 3 leaves 2.
                if (0 == (of2._count - of._count))
                {
                    fooditems.Remove(of2);
                    if (0 < _totalFoods)
                    {
                        _totalFoods = _totalFoods - 1;
                    }
                }
                else
                {
                    of2._count = of2._count - of._count;
                }
                // The stored line's price is used, not the argument's, so the total falls by price
                // × removed count, floored at zero.
                _totalMoney -= of2._price * of._count;
                if (0 > _totalMoney)
                {
                    _totalMoney = 0;
                }
            }

            refreshOrderState();

            _chuli = "修改";
            int len = -2;
            if ("快餐" == strordertype)
            {
                JsonData checkinfo = new JsonData();
                len = processor.modifyOrder_kc(this, "", "", "", "", ref checkinfo);
            }
            else if ("退单" == strordertype)
            {
                JsonData checkinfo = new JsonData();
                len = processor.modifyOrder_td(this, "", "", "", "", ref checkinfo);
            }
            else
            {
                len = processor.modifyOrder(this, "", "","", "");
            }
            if (len != 2)
            {
                return -2;
            }
            return 2;
        }
        /// <summary>
        /// Makes a dish free: its full amount leaves the total and its price becomes 0. -5 means
        /// not found, -6 means settled; the bill state is not recomputed.
        /// </summary>
        public int zengFood(order_fooditem of)
        {
            order_fooditem of2 = order_fooditem.find(fooditems, of);
            if (of2 == null)
            {
                return -5;
            }
            if ("已结账" == of2._state)
            {
                return -6;
            }
                       
            _totalMoney -= of2._price * of2._count;
            if (0 > _totalMoney)
            {
                _totalMoney = 0;
            }
            of2._price = 0;

            _chuli = "修改";

            int len = processor.modifyOrder(this, "", "", "", "");
            if (len != 2)
            {
                return -2;
            }

            return 2;
        }
        /// <summary>
        /// Returns part or all of a dish that has already been placed: -5 means not found, -6 means
        /// settled and -7 means still new (use delFood for those).
        /// </summary>
        public int tuiFood(order_fooditem of)
        {
            order_fooditem of2 = order_fooditem.find(fooditems, of);
            if (of2 == null)
            {
                return -5;
            }
            if ("已结账" == of2._state)
            {
                return -6;
            }
            if ("新订单" == of2._state)
            {
                return -7;
            }
            // The count check is an exact match only; an equal count removes the line, and any
            // other count is subtracted from it.
            if (0 == (of2._count - of._count))
            {
                fooditems.Remove(of2);
                if (0 < _totalFoods)
                {
                    _totalFoods = _totalFoods - 1;
                }
            }
            else
            {
                of2._count = of2._count - of._count;
            }
            _totalMoney -= of2._price * of._count;
            if (0 > _totalMoney)
            {
                _totalMoney = 0;
            }

            refreshOrderState();

            _chuli = "退菜";
            // The returned-dish segment is built from the argument, so of must carry a return
            // reason, or the extra value is empty.
            int len = processor.modifyOrder(this, getValuesFooditems_quit(of), "", "", "");
            if (len != 2)
            {
                return -2;
            }
            return 2;
        }
        #endregion

        #region 订单的整体状态判断： 结账、下单、挂单、清台、暂存
        /// <summary>
        /// 下单
        /// </summary>
        /// <returns></returns>
        public int xiadan()
        {
            // -5 means the bill is settled; -6 means it is already fully placed.
            if ("已结账" == _danState)
            {
                return -5;
            }
            if ("已下单" == _danState)
            {
                return -6;
            }

            // Each unplaced dish is flagged with _chuli "下单" so that
            // getValuesFooditems_xiadan(false) sends it below and getValuesFooditems writes it
            // with CHECKDATE.
            foreach (order_fooditem of in fooditems)
            {
                if (!("已下单"== of._state))
                {
                    of._chuli = "下单";
                    of._state = "已下单";
                }
            }
            _danState = "已下单";
            _chuli = "下单";
            int len = processor.modifyOrder(this, "", getValuesFooditems_xiadan(false), "", "");
            if (len != 2)
            {
                return -2;
            }
            return 2;
        }
        /// <summary>
        /// Parks the bill: every dish and the bill become "暂存" and the save goes through the
        /// fast-food routine. There is no state check, and the check data is not read.
        /// </summary>
        public int zhanchun()
        {
            foreach (order_fooditem of in fooditems)
            {
                of._state = "暂存";
            }
            _danState = "暂存";
            _chuli = "修改";

            JsonData checkinfo = new JsonData();
            int len = processor.modifyOrder_kc(this, "", "", "", "", ref checkinfo);
            if (len != 2)
            {
                return -2;
            }

            return 2;

        }
        public int guadan()
        {
            // Only a fully placed bill can be put on hold (-5 otherwise); the save frees its
            // tables with status "空闲".
            if ("已下单" != _danState)
            {
                return -5;
            }
            _danState = "挂单";
            _chuli = "挂单";
            int len = processor.modifyOrder(this, "", "", getValuesDesktopIdList(), "空闲");
            if (len == 2)
            {
                return 2;
            }

            return -2;
        }
        public int jiezhang(string strordertype)
        {
            return jiezhang(strordertype, null);
        }
        public int jiezhang(string strordertype, JsonData huiyuancongzhixiaofei_js)
        {
            // For regular bills, -5 means the state is not settled, placed or on hold while dishes
            // remain; an empty new bill can still be settled.
            if ("快餐" != strordertype && "退单" != strordertype)
            {
                if ("已结账" != _danState)
                {
                    if ("已下单" != _danState)
                    {
                        if ("挂单" != _danState)
                        {
                            if (0 < fooditems.Count)
                            {
                                return -5;
                            }
                        }
                    }
                }
            }
            // A negative change means payments fall short of the amount due, as computed by
            // refreshZhaoning, and the call returns -6.
            if (0 > _money_change)
            {
                return -6;
            }
            // The table is cleared, every dish is marked settled and the bill's cost is summed
            // from its dishes before saving. If saving fails, these in-memory changes stay.
            _danState = "已清台";
            _totalCost = 0;
            foreach (order_fooditem of in fooditems)
            {
                of._state = "已结账";
                _totalCost += of._costPrice * of._count;
            }
            _chuli = "结账";
            // Fast-food and refund bills send every dish through isKC = true; regular bills free
            // their tables, and with member-card data they also pass huiyuan_js.
            int len = -2;
            if ("快餐" == strordertype)
            {
                JsonData checkinfo = new JsonData();
                len = processor.modifyOrder_kc(this, "", getValuesFooditems_xiadan(true), "", "", ref checkinfo);
            }
            else if ("退单" == strordertype)
            {
                JsonData checkinfo = new JsonData();
                len = processor.modifyOrder_td(this, "", getValuesFooditems_xiadan(true), "", "", ref checkinfo);
            }
            else
            {
                if (huiyuancongzhixiaofei_js == null)
                {
                    len = processor.modifyOrder(this, "", "", getValuesDesktopIdList(), "空闲");
                }
                else
                {
                    len = processor.modifyOrder(this, "", "", getValuesDesktopIdList(), "空闲", "", huiyuancongzhixiaofei_js, huiyuan_js);
                }
            }
            if (2 == len)
            {
                return 2;
            }
            return -2;
        }
        #endregion

        #region 服务费
        /// <summary>
        /// 获取服务费
        /// </summary>
        /// <param name="fwf"></param>
        /// <returns></returns>
        public bool getFuwufei(ref decimal fwf)
        {
            // Always reports a service charge of 0 and success.
            fwf = 0;
            return true;
        }
        #endregion

        #region 刷新金额变化
        /// <summary>
        /// 金额变化，重新找零
        /// </summary>
        /// <returns></returns>
        public decimal refreshZhaoning()
        {
            // Sums each payment weighted by its pay_jiajian. For example, 100 cash at weight 1
            // against 86 due gives change 14; the result is stored in _money_change and returned.
            decimal cash = 0;
            foreach (payitem item in payitems)
            {
                cash += item.money * item.pay_jiajian;
            }
            _money_change = cash - _totalMoney_needpay;
            return _money_change;
        }
        /// <summary>
        /// 菜品状态变化，重新合算总菜金
        /// </summary>
        /// <returns></returns>
        public decimal refreshTotalMoney()
        {
            // Rebuilds the dish total from scratch as the sum of price × count, discarding the
            // floors and adjustments made by the edit methods.
            _totalMoney = 0;
            foreach (order_fooditem of in fooditems)
            {
                _totalMoney += of._price * of._count;
            }

            return _totalMoney;
        }
        /// <summary>
        /// 支付方式变化，重新合算总菜金
        /// </summary>
        /// <returns></returns>
        public decimal refreshShishou()
        {
            // Only payments whose pay_jiajian is exactly 1 count towards the amount received.
            _totalMoney_shishou = 0;
            foreach (payitem item in payitems)
            {
                if (1 == item.pay_jiajian)
                {
                    _totalMoney_shishou += item.money * item.pay_jiajian;
                }
            }
            return _totalMoney_shishou;
        }
        public void refreshNeedpayByZheKou()
        {
            // _discountprice is a percentage. For example, price 20, count 2 and discount 90 give
            // 20 × 2 × 90 / 100 = 36 towards the amount due.
            _totalMoney_needpay = 0;
            foreach (order_fooditem of in fooditems)
            {
                _totalMoney_needpay += of._discountprice * of._price * of._count / 100;
            }            
        }
        /// <summary>
        /// Sets each dish's discount percentage: dishes whose type is flagged isDiscount FALSE get
        /// 100, that is, full price, and all others get zhekou. refreshNeedpayByZheKou applies the
        /// result.
        /// </summary>
        public void setZheKou(int zhekou)
        {
            List<JsonData> typeList = new List<JsonData>();
            processor.getFoodType("", "", ref typeList);
            bool isFound = false;
            foreach (order_fooditem of in fooditems)
            {
                isFound = false;
                foreach (JsonData dt in typeList)
                {
                    // Matching is on trimmed type id and a case-insensitive "FALSE"; a dish whose
                    // type is missing from the list gets the discount.
                    if (of._foodtypeid == dt["sjclId"].ToString().Trim() && ("FALSE" == dt["isDiscount"].ToString().Trim().ToUpper()))
                    {
                        isFound = true;
                    }
                }
                if (isFound)
                {
                    of._discountprice = 100;
                }
                else
                {
                    of._discountprice = zhekou;
                }
            }
        }
        #endregion


        #region 刷新总菜品状态
        /// <summary>
        /// 通过给个菜品明细的状态，得出全单的统一状态： 如点菜就是新单、下单了就成已下单、
        /// </summary>
        public void refreshOrderState()
        {
            // A "部份已下单" dish counts as both new and placed. Other states, such as "暂存" or "已结账",
            // set neither flag.
            bool ifnewdan = false;
            bool ifxiadan = false;
            foreach (order_fooditem of in fooditems)
            {
                if ("新订单" == of._state)
                {
                    ifnewdan = true;
                }
                else if ("已下单" == of._state)
                {
                    ifxiadan = true;
                }
                else if ("部份已下单" == of._state)
                {
                    ifnewdan = true;
                    ifxiadan = true;
                }
            }
            // Both kinds give partly placed. No placed dishes, including an empty list or only
            // parked or settled ones, give new. Otherwise the bill is placed.
            if (ifnewdan && ifxiadan)
            {
                _danState = "部份已下单";
            }
            else if (!ifxiadan)
            {
                _danState = "新订单";
            }
            else if (!ifnewdan)
            {
                _danState = "已下单";
            }
        }
        #endregion

        #region 根据台号获取单号
        /// <summary>
        /// Returns the first order that the query for this table yields, fully reloaded, or null
        /// when there is none or the reload fails.
        /// </summary>
        public static order getOrderByDesktop(JsonData dt)
        {
            List<JsonData> _lst = new List<JsonData>();
            // Only the first row is used when several orders share the table.
            if (0 >= processor.getOrdersBySeatId(dt["seatId"].ToString(), ref _lst))
            {
                return null;
            }
            order od = new order(_lst[0]);
            if (!od.reloadOrder())
            {
                return null;
            }
            return od;
        }
        public bool reloadOrder()
        {
            return reloadOrder("");
        }
        /// <summary>
        /// Re-reads the header by order number, then the tables and dishes; false if any required
        /// query finds nothing.
        /// </summary>
        public bool reloadOrder(string ordertype)
        {
            List<JsonData> _lst = new List<JsonData>();
            if (0 >= processor.getOrdersByOrderId(_danhao,ordertype, ref _lst))
            {
                return false;
            }
            // init overwrites the header, but _chuli and the payment list keep their current
            // values.
            init(_lst[0]);
            return getOrderByOrder(ordertype);
        }
        /// <summary>
        /// Table codes joined by commas with no trailing comma; no tables gives "".
        /// </summary>
        public string getDestopsBianHao()
        {
            string biaohao = "";
            foreach (JsonData dt in desktops)
            {
                // Each table's seatCode is used here, while getDestopsName below uses seatName in
                // the same format.
                biaohao = biaohao + dt["seatCode"].ToString() + ",";
            }
            if (biaohao.EndsWith(","))
            {
                biaohao = biaohao.Substring(0, biaohao.Length - 1);
            }
            return biaohao;
        }
        public string getDestopsName()
        {
            string biaohao = "";
            foreach (JsonData dt in desktops)
            {
                biaohao = biaohao + dt["seatName"].ToString() + ",";
            }
            if (biaohao.EndsWith(","))
            {
                biaohao = biaohao.Substring(0, biaohao.Length - 1);
            }
            return biaohao;
        }
        /// <summary>
        /// Replaces the table list and dish list from storage, tables first.
        /// </summary>
        private bool getOrderByOrder(string ordertype)
        {
            List<JsonData> _lst = new List<JsonData>();
            // At least one table row is required; on failure the existing tables and dishes are
            // left as they were.
            if (0 >= processor.getDesktopByOrderId(_danhao,ordertype, ref _lst))
            {
                return false;
            }
            desktops.Clear();
            desktops.AddRange(_lst);

            _lst.Clear();
            // Zero dish rows is accepted, so a bill without dishes reloads with an empty list;
            // only a negative result fails.
            if (0 > processor.getFoodsByOrderId(_danhao, ref _lst))
            {
                return false;
            }
            fooditems.Clear();
            for (int i = 0; i < _lst.Count; i++)
            {
                fooditems.Add(new order_fooditem(_lst[i]));
            }
            return true;
        }
        #endregion

        #region 经营查询
        /// <summary>
        /// 通过单号生成积分码
        /// </summary>
        /// <returns></returns>
        public string createJifenma()
        {
            // Builds a 6-digit code from the order number: its last six characters plus "1" for
            // numbers starting with "D", or "2" otherwise.
            string tmpxxx = "";
            if (_danhao.StartsWith("D"))
            {
                tmpxxx = "1";
            }
            else
            {
                tmpxxx = "2";
            }
            // The order number needs at least six characters; a shorter one throws here, outside
            // the try below.
            tmpxxx = _danhao.Substring(_danhao.Length - 6) + tmpxxx;

            string strOut = string.Empty;
            try
            {
                for (int i = 0; i < 6; i++)
                {
                    // Each digit is the sum of two neighbours mod 10. For "123456" + "1": 3, 5, 7,
                    // 9, 1, 7 gives "357917". Any non-digit makes the method return an empty
                    // string.
                    strOut = strOut + ((Convert.ToInt32(tmpxxx.Substring(0, 1)) + Convert.ToInt32(tmpxxx.Substring(1, 1))) % 10).ToString();
                    tmpxxx = tmpxxx.Substring(1);
                }
            }
            catch
            {
                return string.Empty;
            }
            return strOut;
        }
        #endregion
    }
}
