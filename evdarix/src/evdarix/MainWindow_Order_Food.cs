/*
 * Holds dish records and their options, and shows both as labels. A food can be built from a JSON
 * record, from another food or from strings, and one string constant serves as both the JSON key
 * and the grid column name for each field. The static grid methods read each row's cells, pull
 * that dish's options through processor, and join everything into quoted text records.
 * foodBiXuanXiangItem_panel lays options out three per row under a title and tracks the picked
 * one, while food_panel draws one dish as a three-line label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    //食品菜品
    public class food
    {
        /// <summary>
        /// STATE_NOMORL is the state a food gets when no state is supplied.
        /// </summary>
        public const string STATE_TING = "停用";
        public const string STATE_NOMORL = "正常";

        /// <summary>
        /// These key names are used to index the JSON record in food(JsonData) and also as
        /// DataGridView column names in the two static grid methods, so a renamed key must match
        /// both sources.
        /// </summary>
        public const string sjcpId = "sjcpId";
        public const string foodBianhao = "sjcpCode";
        public const string foodName = "sjcpName";
        public const string costPrice = "costPrice";
        public const string foodPrice = "price";
        public const string foodDanwei = "unit";
        public const string brevityCode = "brevityCode";
        public const string foodTypeId = "sjclId";
        public const string foodTypeName = "sjclName";
        public const string isDiscount = "isDiscount";

        public const string foodState = "sjcpState";
        public const string required = "required";
        public const string modifiNum = "modifiNum";
        public const string modifiPrice = "modifiPrice";
        public const string foodJieshao = "Note";
        public const string foodImage = "picPath";
        public const string checkdate = "checkdate";

        public string _sjcpId = string.Empty;
        public string _bianhao = string.Empty;
        public string _foodname = string.Empty;
        public decimal _costPrice;
        public decimal _price;
        public string _danwei = string.Empty;
        public string _brevityCode = string.Empty;
        public string _foodtypeid = string.Empty;
        public string _foodtypename = string.Empty;
        public string _isDiscount = string.Empty;
        public string _foodstate = STATE_NOMORL;
        public string _required = string.Empty;
        public bool _modifiNum = false;
        public bool _modifiPrice = false;
        public string _foodjieshao = string.Empty;
        public string _foodimage = string.Empty;
        public string _checkdate = string.Empty;

        /// <summary>
        /// Filled only by setBxx; none of the constructors copy or fill it.
        /// </summary>
        public List<foodBiXuanXiang> bxx_items = new List<foodBiXuanXiang>();

        public food(){}

        /// <summary>
        /// Every key is read with no presence check, so the record must carry all of them.
        /// </summary>
        public food(JsonData fd_js)
        {
            _sjcpId = fd_js[sjcpId].ToString();
            _bianhao = fd_js[foodBianhao].ToString();
            _foodname = fd_js[foodName].ToString();
            _danwei = fd_js[foodDanwei].ToString();
            _brevityCode = fd_js[brevityCode].ToString();
            _foodtypeid = fd_js[foodTypeId].ToString();
            _foodtypename = fd_js[foodTypeName].ToString();
            _isDiscount = fd_js[isDiscount].ToString();
            _foodstate = fd_js[foodState].ToString();
            _required = fd_js[required].ToString();
            _foodjieshao = fd_js[foodJieshao].ToString();
            _foodimage = fd_js[foodImage].ToString();
            _checkdate = fd_js[checkdate].ToString();
            // A flag is true only when its text equals "true" in any letter case, so "True" gives
            // true and "1" or "yes" leaves it false.
            if ("true" == fd_js[modifiNum].ToString().ToLower())
            {
                _modifiNum = true;
            }
            if ("true" == fd_js[modifiPrice].ToString().ToLower())
            {
                _modifiPrice = true;
            }
            // Both prices share one try block. If costPrice fails to parse, price is never parsed
            // and stays 0. If only price fails, the parsed costPrice is kept. The parse follows
            // the current culture's number format.
            try
            {
                _costPrice = decimal.Parse(fd_js[costPrice].ToString());
                _price = decimal.Parse(fd_js[foodPrice].ToString());
            }
            catch
            {}
        }

        /// <summary>
        /// Copies every scalar field, but bxx_items is not copied, so the new food starts with an
        /// empty option list.
        /// </summary>
        public food(food fd)
        {
            _sjcpId = fd._sjcpId;
            _bianhao = fd._bianhao;
            _foodname = fd._foodname;
            _costPrice = fd._costPrice;
            _price = fd._price;
            _danwei = fd._danwei;
            _brevityCode = fd._brevityCode;
            _foodtypeid = fd._foodtypeid;
            _foodtypename = fd._foodtypename;
            _isDiscount = fd._isDiscount;
            _foodstate = fd._foodstate;
            _required = fd._required;
            _modifiNum = fd._modifiNum;
            _modifiPrice = fd._modifiPrice;
            _foodjieshao = fd._foodjieshao;
            _foodimage = fd._foodimage;
            _checkdate = fd._checkdate;
        }

        /// <summary>
        /// Prices and flags arrive as text and go through the same rules as the JSON constructor:
        /// case-insensitive "true" for the flags, and parse failures leave the prices at 0.
        /// </summary>
        public food(string sjcpId,string bianhao,string foodname,string costPrice,string price,string danwei,string brevityCode,string foodtypeid,string foodtypename,string isDiscount,string foodstate,
            string required,string modifiNum,string modifiPrice,string foodjieshao,string foodimage,string checkdate){
            _sjcpId = sjcpId;
            _bianhao = bianhao;
            _foodname = foodname;
            _danwei = danwei;
            _brevityCode = brevityCode;
            _foodtypeid = foodtypeid;
            _foodtypename = foodtypename;
            _isDiscount = isDiscount;
            _foodstate = foodstate;
            _required = required;
            _foodjieshao = foodjieshao;
            _foodimage = foodimage;
            _checkdate = checkdate;
            if ("true" == modifiNum.ToLower())
            {
                _modifiNum = true;
            }
            if ("true" == modifiPrice.ToLower())
            {
                _modifiPrice = true;
            }
            try
            {
                _costPrice = decimal.Parse(costPrice);
                _price = decimal.Parse(price);
            }
            catch
            { }
        }

        /// <summary>
        /// Appends to bxx_items without clearing it first, so calling this twice with the same list
        /// duplicates every option.
        /// </summary>
        public void setBxx(List<JsonData> bxx_js_lst)
        {
            foreach (JsonData jd in bxx_js_lst)
            {
                bxx_items.Add(new foodBiXuanXiang(jd));
            }
        }

        /// <summary>
        /// Builds one record per grid row: quoted fields separated by ',' with
        /// commonFunction.CELL_SEPARATOR after each record, so the result also ends with a
        /// separator. The record holds type name, name, an empty field, price twice, note,
        /// checkdate, flavour list and portion list. Zero rows give an empty string. Each cell read
        /// must hold a non-null Value.
        /// </summary>
        public static string getValuesToOBROTIX(DataGridView dgv)
        {
            string returnStr = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // An empty or blank checkdate cell is replaced by the literal placeholder text
                // "CHECKDATE".
                string checkdateValue = dgv[checkdate, i].Value.ToString().Trim();
                if (0 >= checkdateValue.Length)
                {
                    checkdateValue = "CHECKDATE";
                }

                string str_KW = "";
                string str_FL = "";
                List<JsonData> bxxList = new List<JsonData>();
                // The options are fetched by the row's sjcpId. They are only read when the
                // returned count is positive, otherwise both option fields stay empty.
                int bxxNum = processor.getFoodBiXuanXiang(dgv[sjcpId, i].Value.ToString().Trim(), ref bxxList);
                if (0 < bxxNum)
                {
                    foreach (JsonData jd in bxxList)
                    {
                        // Options are sorted by their type text. Types other than the two
                        // constants are skipped.
                        if (foodBiXuanXiang.TYPE_KOUWEI == jd[foodBiXuanXiang.opType].ToString()) {
                            str_KW += jd[foodBiXuanXiang.opName].ToString() + ",";
                        }
                        else if (foodBiXuanXiang.TYPE_FENLIANG == jd[foodBiXuanXiang.opType].ToString())
                        {
                            // A portion is written as {name,price,price}. For a portion S with
                            // price 10, the text is "{S,10,10}", and several portions are joined
                            // with '|'.
                            str_FL += "{" + jd[foodBiXuanXiang.opName].ToString() + "," + jd[food.foodPrice].ToString() + "," + jd[food.foodPrice].ToString() + "}|";
                        }
                    }
                    // Removes the trailing separator. For example, flavours A and B first give
                    // "A,B," and then "A,B".
                    if (str_KW.EndsWith(","))
                    {
                        str_KW = str_KW.Substring(0, str_KW.Length - 1);
                    }
                    if (str_FL.EndsWith("|"))
                    {
                        str_FL = str_FL.Substring(0, str_FL.Length - 1);
                    }
                }

                returnStr += "'" + dgv[foodTypeName, i].Value.ToString() 
                    + "','" + dgv[foodName, i].Value.ToString() 
                    + "','" + "" 
                    + "','" + dgv[foodPrice, i].Value.ToString() 
                    + "','" + dgv[foodPrice, i].Value.ToString() 
                    + "','" + dgv[foodJieshao, i].Value.ToString() 
                    + "','" + checkdateValue 
                    + "','" + str_KW
                    + "','" + str_FL
                    + "'"
                    + commonFunction.CELL_SEPARATOR;
            }
            return returnStr;
        }

        /// <summary>
        /// Joins the quoted names of all rows with commas. Rows A and B give 'A','B', and an empty
        /// grid gives an empty string because there is no trailing comma to trim.
        /// </summary>
        public static string getNameToOBROTIX(DataGridView dgv)
        {
            string returnStr = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                returnStr += "'" + dgv[foodName, i].Value.ToString() + "',";
            }
            if (returnStr.EndsWith(","))
            {
                returnStr = returnStr.Substring(0, returnStr.Length - 1);
            }
            return returnStr;
        }

        /// <summary>
        /// Returns only the name, with no option text appended.
        /// </summary>
        public string getFoodNameAndEx()
        {
            return _foodname;
        }
    }

    public class foodBiXuanXiang
    {
        /// <summary>
        /// Compared against each option's optionType value to tell portion options from flavour
        /// options.
        /// </summary>
        public const string TYPE_FENLIANG = "份量";
        public const string TYPE_KOUWEI = "口味";

        public const string sjcpId = "sjcpId";
        public const string opType = "optionType";
        public const string opName = "optionName";
        public const string opPrice = "price";
        public const string opDefault = "defaultSet";


        public string _sjcpId = string.Empty;
        public string _optype = string.Empty;
        public string _opname = string.Empty;
        public decimal _opprice;
        public bool _opdefault;

        public foodBiXuanXiang() { }

        /// <summary>
        /// A missing or unparsable price leaves _opprice at 0. The default flag uses the same
        /// case-insensitive "true" rule as food.
        /// </summary>
        public foodBiXuanXiang(JsonData fdbxx_js)
        {
            _sjcpId = fdbxx_js[sjcpId].ToString();
            _optype = fdbxx_js[opType].ToString();
            _opname = fdbxx_js[opName].ToString();
            try
            {
                _opprice = decimal.Parse(fdbxx_js[opPrice].ToString());
            }
            catch{}
            if ("true" == fdbxx_js[opDefault].ToString().ToLower()){
                _opdefault = true;
            }
        }

        public foodBiXuanXiang(foodBiXuanXiang fdbxx)
        {
            _sjcpId = fdbxx._sjcpId;
            _optype = fdbxx._optype;
            _opname = fdbxx._opname;
            _opprice = fdbxx._opprice;
            _opdefault = fdbxx._opdefault;
        }
    }

    /// <summary>
    /// A selectable grid of one dish's options built from raw JSON records. A title row sits above
    /// the options, which fill three per row.
    /// </summary>
    public class foodBiXuanXiangItem_panel : myMutilPanel
    {
        public List<JsonData> _fdBxxItem = new List<JsonData>();
        /// <summary>
        /// Index into _fdBxxItem of the chosen option. It stays 0 when no option is marked default,
        /// and when several are marked default the last one wins.
        /// </summary>
        public int selectIndex;

        private List<System.Windows.Forms.Control> items = new List<System.Windows.Forms.Control>();

        private Image bg_up = evdarix.Properties.Resources.btn_gray;
        private Image bg_down = evdarix.Properties.Resources.btn_gray_down;
        private Image bg_cover = evdarix.Properties.Resources.btn_gray_cover;

        /// <summary>
        /// An empty list returns at once, leaving _fdBxxItem and the panel size untouched. The
        /// height counts ceil(count/3) option rows plus one title row. For 7 options, 7/3 = 2 with
        /// remainder 1 gives 3 rows, so the panel is 3*20+20 = 80 high and 240 wide.
        /// </summary>
        public void init(List<JsonData> fdBxxItem) {
            if (0 >= fdBxxItem.Count) {
                return;
            }
            _fdBxxItem = fdBxxItem;
            int itemHeight = 20;
            int itemWidth = 80;
            int height = fdBxxItem.Count / 3;
            if (fdBxxItem.Count % 3 != 0)
            {
                height++;
            }
            height = height * itemHeight + itemHeight;
            this.setSize(itemWidth * 3, height);

            //添加标题
            myLabel item = new myLabel();
            item.Tag = this;
            // The title shows the first option's type, which assumes every option in the list
            // shares that type.
            item.setText(fdBxxItem[0]["optionType"].ToString());
            ctlLayout.setParent(this, item);
            ctlLayout.setWidth(item, layoutStyle.FIll_PARENT);
            ctlLayout.setHeight(item, itemHeight);
            item.setBg(bg_cover);
            for (int i = 0; i < fdBxxItem.Count; i++)
            {
                myLabel bt = new myLabel();
                // The Tag holds the option index, which the click handler casts back to int. The
                // title's Tag holds the panel instead, and the title has no click handler.
                bt.Tag = i;
                bt.setText(fdBxxItem[i]["optionName"].ToString() + " " +fdBxxItem[i]["price"].ToString());
                ctlLayout.setParent(this, bt);
                ctlLayout.setWidth(bt, itemWidth);
                ctlLayout.setHeight(bt, itemHeight);
                // Row i/3+1 skips the title row, and column i%3 picks the slot. For i = 4, the
                // label sits at top 40 and left 80.
                ctlLayout.setTopLeft(bt, itemHeight * (i / 3 + 1), itemWidth * (i % 3));
                bt.setBg(bg_up,bg_down,bg_cover);

                bt.Click += new EventHandler(_opItem_Click);
                bt.BringToFront();

                // A default option starts with the pressed image and becomes the selection.
                if ("true" == fdBxxItem[i]["defaultSet"].ToString().ToLower()) {
                    selectIndex = i;
                    bt.setBg(bg_down, bg_down, bg_cover);
                }

                items.Add(bt);
            }
        }

        /// <summary>
        /// Only the option labels are wired to this handler, so the sender's Tag is always the int
        /// index set in init.
        /// </summary>
        void _opItem_Click(object sender, EventArgs e)
        {
            selectIndex = (int)((System.Windows.Forms.Control)sender).Tag;
            appFunction.resetBtnsBg(selectIndex, items, bg_up, bg_down, bg_cover);
        }
    }

    public class food_panel : CommonClass.myLabel
    {
        public Image bg_up = evdarix.Properties.Resources.diancai_food;
        public Image bg_down = evdarix.Properties.Resources.diancai_food_down;
        public Image bg_cover = evdarix.Properties.Resources.diancai_food_cover;

        private System.Drawing.Font font_name = new Font("宋体", ctlLayout.getLength(13), System.Drawing.FontStyle.Bold);
        private Color fontcolor = System.Drawing.Color.FromArgb(71, 71, 71);

        public food _fd = new food();

        /// <summary>
        /// Stores the dish and shows three lines separated by blank lines: code, name, and price
        /// after a yuan sign. Each line is formatted by commonFunction.formatString against the
        /// full panel width.
        /// </summary>
        public void init(food fd, int width, int height) {
            _fd = fd;
            this.Size = new System.Drawing.Size(width, height);
            this.Font = font_name;
            this.ForeColor = fontcolor;
            Graphics g = this.CreateGraphics();
            string str = commonFunction.formatString(_fd._bianhao, width, " ", 0, true, this.Font, g);

            str += "\n\n" + commonFunction.formatString(_fd._foodname, width, " ", 0, true, this.Font, g);

            // The decimal keeps its scale in ToString, so a price of 12.50 shows as ￥12.50.
            str += "\n\n" + commonFunction.formatString("￥" + _fd._price.ToString(), width, " ", 0, true, this.Font, g);

            
            setText(str,ContentAlignment.MiddleCenter);
        }

        
    }
}
