/*
 * Models one dish line of an order and moves it between JSON, another line, a food and a
 * DataTable. The JSON constructor and the constructor taking an option list pass their options
 * through setFdBxxItem, which rebuilds _fdBxxItem and can overwrite _price. getFdBxxItem turns the
 * options back into an encoded string, and getFoodName_Bxx_Te builds the display name. The static
 * helpers find lines in a list by matching fields.
 */
using System;
using System.Collections.Generic;

namespace evdarix
{
    public class order_fooditem //订单中具体某道菜的保存信息
    {
        //订单中具体某道菜的保存信息
        public const string danhao = "danhao";
        /// <summary>
        /// The C# names differ from the key text they hold, for example count is "amount",
        /// foodPrice is "price" and dianDanUserName is "loginName"; JSON reads and DataTable
        /// columns use that text.
        /// </summary>
        public const string seatId = "seatId";
        public const string dianDanUserId = "userId";
        public const string dianDanUserName = "loginName";
        public const string sjcpId = "sjcpId";
        public const string foodName = "sjcpName";
        public const string count = "amount";
        public const string foodDanwei = "units";
        public const string costPrice = "costPrice";
        public const string foodPrice = "price";
        public const string sjcpRequired = "sjcpRequired";
        public const string sjcpRequire = "sjcpRequire";
        public const string stateXiadan = "printState";
        public const string datetime_xiadan = "checkdate";
        public const string discountprice = "price_discount";
        public const string foodTypeId = "sjclId";
        public const string foodTypeName = "sjclName";

        public const string tuicailiyou_name = "tuicailiyou_name";

        //临时变量
        public decimal _count = 0;
        public decimal _costPrice = 0;
        public decimal _price = 0;
        public bool _diancaibao_isXiadan = false;

        public string _danhao = String.Empty;
        public string _seatId = String.Empty;
        public string _diandanuserid = String.Empty;
        public string _diandanusername = String.Empty;
        public string _sjcpId = String.Empty;
        public string _foodname = String.Empty;
        public string _danwei = String.Empty;

        public string _sjcpRequired = String.Empty;
        public string _sjcpRequire = String.Empty;//旧的必须选中显示

        /// <summary>
        /// Default state text. indexofbyfoodid prefers a line whose state equals exactly this text,
        /// and indexof requires equal states for a match.
        /// </summary>
        public string _state = "新订单";
        public string _datetime_xiadan = String.Empty;

        /// <summary>
        /// Starts at 100, and the food constructor resets it to 100. The JSON constructor parses it
        /// with int.Parse, so text with a decimal point throws inside the try and leaves it at 100.
        /// </summary>
        public int _discountprice = 100;


        public string _foodtypeid = String.Empty;
        public string _foodtypename = String.Empty;

        //退菜返回原因 
        public string _tuicailiyou_name = string.Empty;

        //处理方式  开台/点菜宝  用来判断退菜逻辑处理
        public string _chuli = "开台"; 
        /// <summary>
        /// Filled by setFdBxxItem. The copy constructor clones each entry, so a copy does not share
        /// option objects with its source.
        /// </summary>
        public List<foodBiXuanXiang> _fdBxxItem = new List<foodBiXuanXiang>();

        public List<string> _teshuyaoqiu = new List<string>();




        public order_fooditem()
        {
        }
        public order_fooditem(string danhao, string seatid, order_fooditem fd)
            : this(danhao, seatid, fd, 1, null)
        {
        }
        public order_fooditem(string danhao, string seatid, order_fooditem fd, int count)
            : this(danhao, seatid, fd, count, null)
        {
        }
        /// <summary>
        /// Takes _danhao and _seatId from the arguments and the user id and login name from
        /// currentInfo, and copies the food data from fd. _sjcpRequired and _tuicailiyou_name are
        /// not copied. setFdBxxItem runs after _price is copied, so a positive option price
        /// replaces fd's price; a null op_lst just leaves the option list empty.
        /// </summary>
        public order_fooditem(string danhao, string seatid, order_fooditem fd, int count, List<LitJson.JsonData> op_lst)
        {
            _danhao = danhao;
            _seatId = seatid;
            _diandanuserid = currentInfo.current_user_id;
            _diandanusername = currentInfo.current_user_loginname;

            _sjcpId = fd._sjcpId;
            _foodname = fd._foodname;
            _count = count;
            _danwei = fd._danwei;
            _costPrice = fd._costPrice;
            _price = fd._price;
            _datetime_xiadan = fd._datetime_xiadan;
            _state = fd._state;
            _discountprice = fd._discountprice;
            _foodtypeid = fd._foodtypeid;
            _foodtypename = fd._foodtypename;

            _sjcpRequire = fd._sjcpRequire;

            setFdBxxItem(op_lst);
        }
        public order_fooditem(LitJson.JsonData od_fditem_js)
        {
            _danhao = od_fditem_js[danhao].ToString();
            _seatId = od_fditem_js[seatId].ToString();
            _diandanuserid = od_fditem_js[dianDanUserId].ToString();
            _diandanusername = od_fditem_js[dianDanUserName].ToString();
            _sjcpId = od_fditem_js[sjcpId].ToString();
            _foodname = od_fditem_js[foodName].ToString();
            _danwei = od_fditem_js[foodDanwei].ToString();
            _state = od_fditem_js[stateXiadan].ToString();
            _datetime_xiadan = od_fditem_js[datetime_xiadan].ToString();
            _foodtypeid = od_fditem_js[foodTypeId].ToString();
            _foodtypename = od_fditem_js[foodTypeName].ToString();

            // The four numbers are parsed in order inside one try, so the first failure skips the
            // rest and they keep their defaults. Example: if the price text is not numeric, _count
            // is set but _price and _costPrice stay 0 and _discountprice stays 100.
            try
            {
                _count = decimal.Parse(od_fditem_js[count].ToString());
                _price = decimal.Parse(od_fditem_js[foodPrice].ToString());
                _costPrice = decimal.Parse(od_fditem_js[costPrice].ToString());
                _discountprice = int.Parse(od_fditem_js[discountprice].ToString());
            }
            catch { }



            // Runs after the price parse, so a positive option price overrides the parsed price.
            // The raw option string is parsed into _fdBxxItem and is not kept in _sjcpRequired.
            setFdBxxItem(od_fditem_js[sjcpRequired].ToString());
            setFdTeShuYaoQiu(od_fditem_js[sjcpRequire].ToString());

        }
        /// <summary>
        /// Starts a line from a food: _danhao, _seatId, the user fields and _datetime_xiadan stay
        /// empty, and _count stays 0.
        /// </summary>
        public order_fooditem(food fd)
        {
            _sjcpId = fd._sjcpId;
            _foodname = fd._foodname;
            _danwei = fd._danwei;
            _costPrice = fd._costPrice;
            _price = fd._price;
            _discountprice = 100;
            _foodtypeid = fd._foodtypeid;
            _foodtypename = fd._foodtypename;

            _state = "新订单";
        }
        //复制构造函数
        public order_fooditem(order_fooditem of)
        {
            // Copies field by field, including _sjcpRequired and _tuicailiyou_name. _chuli and
            // _teshuyaoqiu keep their defaults in the new line. Options are cloned rather than
            // re-parsed, so option prices do not touch _price here.
            _danhao = of._danhao;
            _seatId = of._seatId;
            _diandanuserid = of._diandanuserid;
            _diandanusername = of._diandanusername;
            _sjcpId = of._sjcpId;
            _foodname = of._foodname;
            _danwei = of._danwei;
            _sjcpRequire = of._sjcpRequire;
            _sjcpRequired = of._sjcpRequired;
            _state = of._state;
            _datetime_xiadan = of._datetime_xiadan;

            _foodtypeid = of._foodtypeid;
            _foodtypename = of._foodtypename;

            _count = of._count;
            _price = of._price;
            _costPrice = of._costPrice;
            _discountprice = of._discountprice;

            _tuicailiyou_name = of._tuicailiyou_name;

            //新特殊必须选择
            foreach (foodBiXuanXiang fdBxxitem in of._fdBxxItem)
            {
                _fdBxxItem.Add(new foodBiXuanXiang(fdBxxitem));
            }
        }



        /// <summary>
        /// 设置必须选，解析的时候也用
        /// 解析出来也可以加到成员里面
        /// </summary>
        /// <param name="op_lst"></param>
        public void setFdBxxItem(List<LitJson.JsonData> op_lst)
        {
            // Clearing first makes each call replace the options instead of appending to them;
            // with null input the line ends up with none.
            _fdBxxItem.Clear();

            if (null == op_lst)
                return;

            foreach (LitJson.JsonData js in op_lst)
            {
                foodBiXuanXiang bxxitem = new foodBiXuanXiang(js);

                //必须选中，选择价格大于零，修改菜品价格
                if (bxxitem._opprice > 0)
                {
                    // Each positive option price overwrites _price, so the last positive one wins:
                    // options priced 0, 12 and 15 leave _price at 15, and options all priced 0
                    // leave it unchanged.
                    _price = bxxitem._opprice;
                }

                _fdBxxItem.Add(bxxitem);
            }

        }

        public void setFdBxxItem(string op_lst)
        {
            _fdBxxItem.Clear();

            // An empty string clears the options and stops; a null string throws on Length.
            if (0 >= op_lst.Length)
                return;

            op_lst = CommonClass.commonFunction.UrlDecodeUnicode(op_lst);
            List<LitJson.JsonData> js_lst = new List<LitJson.JsonData>();
            // A parseJson result of 0 or less is treated as no options, so the list stays cleared.
            if (0 >= CommonClass.commonFunction.parseJson(ref js_lst, op_lst))
                return;

            foreach (LitJson.JsonData js in js_lst)
            {
                foodBiXuanXiang bxxitem = new foodBiXuanXiang(js);

                //必须选中，选择价格大于零，修改菜品价格
                if (bxxitem._opprice > 0)
                {
                    _price = bxxitem._opprice;
                }

                _fdBxxItem.Add(bxxitem);
            }
        }
        public string getFdBxxItem()
        {
            // Builds "[[", then each option's JSON followed by "],[", then "]]". One option {a}
            // gives "[[{a}],[", which is trimmed to "[[{a}" and becomes "[[{a}]]". With no options
            // "[[" keeps length 2 and becomes "[[{}]]".
            string op_lst = "[[";
            foreach (foodBiXuanXiang bxxitem in _fdBxxItem)
            {
                LitJson.JsonData js = new LitJson.JsonData();
                js[order_fooditem.sjcpId] = bxxitem._sjcpId;
                js["optionType"] = bxxitem._optype;
                js["optionName"] = bxxitem._opname;
                // The price is written as text, and the id and price keys reuse this class's key
                // text.
                js[order_fooditem.foodPrice] = bxxitem._opprice.ToString();
                js["defaultSet"] = bxxitem._opdefault;

                op_lst += js.ToJson();
                op_lst += "],[";
            }

            if (op_lst.EndsWith("],["))
            {
                op_lst = op_lst.Substring(0, op_lst.Length - 3);
            }
            if (2 == op_lst.Length)
            {
                op_lst += "{}";
            }
            op_lst += "]]";

            return CommonClass.commonFunction.UrlEncodeUnicode(op_lst);
        }
        /// <summary>
        /// Only stores the text; unlike the options it never changes _price.
        /// </summary>
        public void setFdTeShuYaoQiu(string te_lst)
        {
            _sjcpRequire = te_lst;
        }
        public string getFdTeShuYaoQiu()
        {
            return _sjcpRequire;
        }



        /// <summary>
        /// 获取菜名+必须选择+特殊要求
        /// </summary>
        public string getFoodName_Bxx_Te()
        {
            // Option names are joined with trailing commas, _sjcpRequire is appended, and then one
            // trailing comma is removed. Example: name A, options x and y and an empty requirement
            // give "x,y,", then "A(x,y)"; requirement z gives "A(x,y,z)"; no options and no
            // requirement give just "A".
            string foodname_bxx_te = "";
            foreach (foodBiXuanXiang bixuanxiang in _fdBxxItem)
            {
                foodname_bxx_te += bixuanxiang._opname + ",";
            }
            foodname_bxx_te += _sjcpRequire;
            if (0 < foodname_bxx_te.Length)
            {
                if (foodname_bxx_te.EndsWith(","))
                {
                    foodname_bxx_te = foodname_bxx_te.Substring(0, foodname_bxx_te.Length - 1);
                }

                return _foodname + "(" + foodname_bxx_te + ")";
            }
            else
            {
                return _foodname;
            }
        }

        public static bool contains(List<order_fooditem> of_lst, order_fooditem of)
        {
            int index = indexof(of_lst, of);
            if (0 > index)
            {
                return false;
            }

            return true;
        }

        public static order_fooditem find(List<order_fooditem> of_lst, order_fooditem of)
        {
            int index = indexof(of_lst, of);
            if (0 > index)
            {
                return null;
            }

            return of_lst[index];
        }

        /// <summary>
        /// Lines match when _sjcpId, both requirement strings, state, _datetime_xiadan and price
        /// are equal. Count is not compared, so lines that differ only in quantity match. Returns
        /// the first match or -1, and contains and find are built on it.
        /// </summary>
        public static int indexof(List<order_fooditem> of_lst, order_fooditem of)
        {
            for (int i = 0; i < of_lst.Count; ++i)
            {
                if (0 == of_lst[i]._sjcpId.CompareTo(of._sjcpId)
                    && of_lst[i]._sjcpRequire == of._sjcpRequire
                    && of_lst[i]._sjcpRequired == of._sjcpRequired
                    && of_lst[i]._state == of._state
                    && of_lst[i]._datetime_xiadan == of._datetime_xiadan
                    && of_lst[i]._price == of._price)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 根据菜品ID查找，如果有新订单的那道菜品，则返回对应项，如果没有，返回其他项目
        /// </summary>
        public static int indexofbyfoodid(List<order_fooditem> of_lst, string sjcpid)
        {
            // Among lines with this id, the first match is kept unless a later one has state
            // "新订单"; each such later line replaces it. Example: states B, 新订单, C, 新订单 at indexes 0
            // to 3 give 3; states B, C give 0; no matching id gives -1.
            int findIndex = -1;

            for (int i = 0; i < of_lst.Count; ++i)
            {
                if (0 == of_lst[i]._sjcpId.CompareTo(sjcpid))
                {
                    if (-1 == findIndex)
                    {
                        findIndex = i;
                    }
                    else if ("新订单" == of_lst[i]._state)
                    {
                        findIndex = i;
                    }
                }
            }

            return findIndex;
        }

        public static System.Data.DataTable createTableFromList(List<order_fooditem> of_lst)
        {
            // Every column is string-typed with an empty default, so numeric fields are stored as
            // their text; a _count of 2 becomes "2".
            System.Data.DataTable tb = new System.Data.DataTable();
            tb.Columns.Add(danhao, typeof(string)).DefaultValue = "";
            tb.Columns.Add(foodName, typeof(string)).DefaultValue = "";
            tb.Columns.Add(foodTypeId, typeof(string)).DefaultValue = "";
            tb.Columns.Add(foodTypeName, typeof(string)).DefaultValue = "";
            tb.Columns.Add(seatId, typeof(string)).DefaultValue = "";
            tb.Columns.Add(sjcpId, typeof(string)).DefaultValue = "";
            tb.Columns.Add(foodPrice, typeof(string)).DefaultValue = "";
            tb.Columns.Add(discountprice, typeof(string)).DefaultValue = "";
            tb.Columns.Add(costPrice, typeof(string)).DefaultValue = "";
            tb.Columns.Add(foodDanwei, typeof(string)).DefaultValue = "";
            tb.Columns.Add(count, typeof(string)).DefaultValue = "";
            tb.Columns.Add(datetime_xiadan, typeof(string)).DefaultValue = "";
            tb.Columns.Add(dianDanUserId, typeof(string)).DefaultValue = "";
            tb.Columns.Add(dianDanUserName, typeof(string)).DefaultValue = "";
            tb.Columns.Add(sjcpRequire, typeof(string)).DefaultValue = "";
            tb.Columns.Add(sjcpRequired, typeof(string)).DefaultValue = "";
            tb.Columns.Add(stateXiadan, typeof(string)).DefaultValue = "";
            tb.Columns.Add(tuicailiyou_name, typeof(string)).DefaultValue = "";

            for (int i = 0; i < of_lst.Count; ++i)
            {
                System.Data.DataRow row = tb.NewRow();
                row[danhao] = of_lst[i]._danhao;
                row[foodName] = of_lst[i]._foodname;
                row[foodTypeId] = of_lst[i]._foodtypeid;
                row[foodTypeName] = of_lst[i]._foodtypename;
                row[seatId] = of_lst[i]._seatId;
                row[sjcpId] = of_lst[i]._sjcpId;
                row[foodPrice] = of_lst[i]._price;
                row[discountprice] = of_lst[i]._discountprice;
                row[costPrice] = of_lst[i]._costPrice;
                row[foodDanwei] = of_lst[i]._danwei;
                row[count] = of_lst[i]._count;
                row[datetime_xiadan] = of_lst[i]._datetime_xiadan;
                row[dianDanUserId] = of_lst[i]._diandanuserid;
                row[dianDanUserName] = of_lst[i]._diandanusername;
                row[sjcpRequire] = of_lst[i]._sjcpRequire;
                // This column takes _sjcpRequired as stored, not the output of getFdBxxItem;
                // _fdBxxItem, _chuli and _teshuyaoqiu have no column.
                row[sjcpRequired] = of_lst[i]._sjcpRequired;
                row[stateXiadan] = of_lst[i]._state;
                row[tuicailiyou_name] = of_lst[i]._tuicailiyou_name;

                tb.Rows.Add(row);
            }

            return tb;
        }
    }
}
