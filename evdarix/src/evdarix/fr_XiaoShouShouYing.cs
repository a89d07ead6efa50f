/*
 * Runs a quick-service sales screen. One side shows category and dish pickers, and the other shows
 * the current order, payment entry and action buttons. loadControls lays every region out from
 * scaled lengths and fills it with categories and dishes from processor. The current order object
 * supplies the line items, totals and state. Selections are kept as indexes into button lists,
 * with each button's Tag holding its own index, and each change to the order goes through an order
 * method followed by refreshOrderdetails. Parking, retrieving or settling an order replaces
 * current_order and reruns loadControls, while a failed order call reloads the order to match
 * storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// Borderless form whose size and position are set in loadControls to the working area, so the
    /// designer bounds below only hold until the form loads.
    /// </summary>
    public class fr_XiaoShouShouYing : Form
    {
        /// <summary>
        /// Action names for the bottom button row. loadWorkMenu writes them into each button's Name
        /// and workmenu_Click compares the sender's Name against them, so a constant and its branch
        /// must stay identical.
        /// </summary>
        class WorkMenu
        {
            public const string fanhui = "返回";
            public const string jingrutuidan = "进入退单";
            public const string zhanchun = "暂存";
            public const string getzhanchun = "取回暂存";
            public const string jiezhang = "结账";
        }

        /// <summary>
        /// Names that worksubmenu_Click compares with the sender's Name to pick an action on the
        /// selected order line; a sender whose Name matches none of them does nothing.
        /// </summary>
        class WorkSubMenu
        {
            public const string tei = "特";
            public const string zeng = "赠";
            public const string shan = "删";
            public const string tui = "退";
            public const string bu = "补";
            public const string jieshao = "介";
        }

        /// <summary>
        /// Item names for the pop-up menu over the dish area. createWork_rightmenu copies each into
        /// a button's Name and text, and rightmenubtn_Click matches on the Name.
        /// </summary>
        class RightMenu
        {
            public const string diancai = "点菜";
            public const string jieshao = "介绍";
        }

        /// <summary>
        /// Parameterless delegate so lambdas can be handed to Control.Invoke and run on the UI
        /// thread from the worker thread in loadWork_rightmenu_thread.
        /// </summary>
        delegate void MyInvoke();

        /// <summary>
        /// Holds the level-one category buttons in display order. Each button's Tag is its index in
        /// this list and its Name is the category id; the 全部 entry has an empty Name. The field is
        /// null when the query failed or returned nothing, and then loadFoodstype_lv2 and loadFoods
        /// return early.
        /// </summary>
        List<Control> foodstype_lv1_btns_lst;                     //指示当前点的第一级按钮
        /// <summary>
        /// Index into foodstype_lv1_btns_lst of the highlighted category. Clicks set it,
        /// loadFoodstype_lv1 moves it to 1 when there are several buttons, and a text search resets
        /// it to 0.
        /// </summary>
        int current_foodstype_lv1 = 0;
        /// <summary>
        /// Level-two buttons for the selected level-one category, built the same way. The field is
        /// null when the level-one selection has an empty Name or the query found no subcategories.
        /// </summary>
        List<Control> foodstype_lv2_btns_lst;                     //指示当前点的第二级按钮
        int current_foodstype_lv2 = 0;
        /// <summary>
        /// Dish panels currently on screen. Each panel's Tag is its index here, which foodbtn_Click
        /// and rightmenubtn_Click use to find the dish.
        /// </summary>
        List<Control> foods_btns_lst;                     //指示当前食品按钮
        /// <summary>
        /// Index of the last dish clicked; the pop-up menu actions also act on this dish.
        /// </summary>
        int current_food = 0;
        /// <summary>
        /// Holds the order table rows in the same order as current_order.fooditems. The selection
        /// index below comes from IndexOf on fooditems, so both lists must describe the same items
        /// in the same order.
        /// </summary>
        List<Control> order_foods_btns_lst;                     //指示当前选中订单菜品按钮
        int current_order_foods_select = 0;
        /// <summary>
        /// Holds the page dots built by loadFoods_more, and refreshPageDots lights the one at
        /// foods_current_page. The field stays null until some dish list needs more than one page.
        /// </summary>
        List<Control> foods_pages_dot_lst = null;                 //食品分页指示点
        int foods_current_page = 0;
        /// <summary>
        /// Number of pages in the dish area. loadFoods_more recomputes it for each dish load, and
        /// btn_next_Click uses it as the upper bound.
        /// </summary>
        int foods_pages = 1;                                      //食品分页总数

        /// <summary>
        /// The order being edited. The constructor, a retrieved parked order and the new order
        /// created after parking or settling each replace it, and every refresh reads from it.
        /// </summary>
        order current_order = new order();

        /// <summary>
        /// Inputs used by several methods. loadWorkSubMenu swaps tb_xianjing, tb_zhaoning and
        /// lb_yinshoujinger for new instances on each layout, so these fields refer to the controls
        /// most recently put on screen.
        /// </summary>
        TextBox tb_findfood = new TextBox();
        TextBox tb_zhaoning = new TextBox();
        TextBox tb_xianjing = new TextBox();
        CommonClass.myLabel lb_yinshoujinger = new CommonClass.myLabel();

        /// <summary>
        /// Pop-up panel for dish actions. Its Tag is set to false whenever it is hidden.
        /// </summary>
        CommonClass.myMutilPanel rightmenu_pl = new CommonClass.myMutilPanel();
        string[] rightmenu_items = {RightMenu.diancai, RightMenu.jieshao};

        /// <summary>
        /// Only stores the order and sets panel colours here. The layout waits for the Load event,
        /// so it can use the real screen working area.
        /// </summary>
        public fr_XiaoShouShouYing(order _od)
        {
            InitializeComponent();

            current_order = _od;                                                                                                   //初始化订单类

            foods_pl.BackColor = System.Drawing.Color.FromArgb(246,244,238);
            order_details_pl.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);

            this.Load+=new EventHandler(fr_XiaoShouShouYing_Load);
        }

        /// <summary>
        /// Builds the screen, then puts the cursor in the dish search box so codes can be typed at
        /// once.
        /// </summary>
        void fr_XiaoShouShouYing_Load(object sender, EventArgs e)
        {
            loadControls();
            tb_findfood.Focus();
        }

        /// <summary>
        /// Lays out and fills the whole screen from the current order. The order of steps matters:
        /// each panel's position is read from the bottom or top of a panel placed before it. Load
        /// calls this, and it runs again each time current_order is replaced.
        /// </summary>
        void loadControls()
        {
            title.Text = sysInfo.APPNAME + "  " + shop.getShopName(currentInfo.current_shopinfo);
            // Records the screen working area and initialises ctlLayout with it; every getLength
            // call below depends on this init having run first.
            sysInfo.ScreenArea = Screen.PrimaryScreen.WorkingArea;
            sysInfo.ShowArea = SystemInformation.WorkingArea;
            CommonClass.ctlLayout.init(sysInfo.ShowArea.Width, sysInfo.ShowArea.Height, sysInfo.morebtn_W, sysInfo.morebtn_H, sysInfo.morebtn_bg_up_L, null, null, sysInfo.morepagebtn_bg);

            this.Width = CommonClass.ctlLayout.SHOWAREA_W;
            this.Height = CommonClass.ctlLayout.SHOWAREA_H;
            this.Top = 0;
            this.Left = 0;

            // Spacing values derived from design lengths through getLength; the trailing comments
            // name the gap each one controls.
            int size_diff = CommonClass.ctlLayout.getLength(15);         //购物车与右侧菜单的尺寸差。
            int line_y_diff = CommonClass.ctlLayout.getLength(10);       //分割线距上边距和左边距的差值
            int line_X_diff = CommonClass.ctlLayout.getLength(10);       //分割线距上边距和左边距的差值
            int end_L_diff = CommonClass.ctlLayout.getLength(10);       //分割线距右边距
            int line_height = CommonClass.ctlLayout.getLength(15);       //分割线距左边距
            int diff_title_bound = CommonClass.ctlLayout.getLength(2);   //标题栏与边界的距离
            int title_height = CommonClass.ctlLayout.getLength(40);

            /////////-----------------  标题栏设置  ---------------------/////////////////
            title_pl.Width = this.Width;
            title_pl.Height = title_height;
            title_pl.Top = 0;
            title_pl.Left = 0;

            title.Font = sysInfo.TITLE_FONT;
            title.ForeColor = sysInfo.TITLE_COLOR;
            title.Width = CommonClass.commonFunction.widthForString(title.Text, title.Font, this.CreateGraphics());
            title.Height = Convert.ToInt32(title.Font.GetHeight());
            title.Top = (title_pl.Height - title.Height) / 2;
            title.Left = diff_title_bound;
            title.setBg(Properties.Resources.fr_title_bg);

            // Title-bar buttons are square and fill the bar height minus a margin top and bottom.
            // For example, a bar height of 40 with a margin of 2 gives 36 px buttons.
            int btn_top = title_pl.Height - diff_title_bound * 2;                  //标题栏按钮尺寸
            int btn_width = btn_top;


            loadLoginUer();
            lb_loginuser.Font = sysInfo.TITLE_FONT;
            lb_loginuser.ForeColor = sysInfo.TITLE_COLOR;
            lb_loginuser.Width = CommonClass.commonFunction.widthForString(lb_loginuser.Text, lb_loginuser.Font, this.CreateGraphics());
            lb_loginuser.Height = Convert.ToInt32(lb_loginuser.Font.GetHeight());
            lb_loginuser.Top = (title_pl.Height - lb_loginuser.Height) / 2;
            // Places the login label to the left of two button slots. For example, a width of
            // 1000, button 36 and margin 2 give 1000 − 76 − label width − 4. The slot for btn_min
            // is reserved even though btn_min is hidden below.
            lb_loginuser.Left = title_pl.Width - (btn_width + diff_title_bound) * 2 - lb_loginuser.Width - diff_title_bound * 2;
            lb_loginuser.setBg(Properties.Resources.fr_title_bg);

            btn_min.Width = btn_width;
            btn_min.Height = btn_top;
            btn_min.Top = diff_title_bound;
            btn_min.Left = title_pl.Width - (btn_width + diff_title_bound) * 2;

            btn_min.setBg(Properties.Resources.fr_min, Properties.Resources.fr_min_down, Properties.Resources.fr_min_cover);
            // Each handler is removed before it is added, so reruns of loadControls after parking
            // or settling leave one handler on the title buttons instead of stacking more.
            btn_min.Click -= new EventHandler(btn_min_Click);
            btn_min.Click += new EventHandler(btn_min_Click);
            btn_min.Visible = false;

            btn_close.Width = btn_width;
            btn_close.Height = btn_top;
            btn_close.Top = diff_title_bound;
            btn_close.Left = title_pl.Width - (btn_width + diff_title_bound);

            btn_close.setBg(Properties.Resources.fr_close, Properties.Resources.fr_close_down, Properties.Resources.fr_close_cover);
            btn_close.Click -= new EventHandler(btn_close_Click);
            btn_close.Click += new EventHandler(btn_close_Click);

            /////////-----------------  界面设置  ---------------------/////////////////
            right_pl.Width = CommonClass.ctlLayout.getLength(421);
            right_pl.Height = this.Height - title_pl.Height;
            right_pl.Top = title_pl.Bottom;
            right_pl.Left = 0;

            left_pl.Width = this.Width - right_pl.Width;
            left_pl.Height = right_pl.Height;
            left_pl.Top = title_pl.Bottom;
            left_pl.Left = right_pl.Right;

            /////////-----------------  菜品区域  ---------------------/////////////////

            foods_bottom_pl.Width =  left_pl.Width - size_diff - end_L_diff;
            foods_bottom_pl.Height = CommonClass.ctlLayout.getLength(50);
            foods_bottom_pl.Top = left_pl.Height - line_y_diff - 1 - foods_bottom_pl.Height;
            foods_bottom_pl.Left = size_diff + 1;

            content_foods_more_pl.Height = foods_bottom_pl.Height;
            content_foods_more_pl.Left = 0;
            content_foods_more_pl.Top = 0;


            find_pl.Height = foods_bottom_pl.Height;
            find_pl.Top = 0;


            // Builds the search controls first; find_pl takes its height from foods_bottom_pl, set
            // just above.
            loadFoodsBottom();

            foodstype_lv1_pl.Width = left_pl.Width;
            foodstype_lv1_pl.Top = 0;
            foodstype_lv1_pl.Left = 0;
            // Level-one categories load first. loadFoodstype_lv1 sets its panel height from the
            // number of button rows, foodstype_lv2_pl.Top reads that height, and loadFoodstype_lv2
            // queries children of the selected level-one button.
            loadFoodstype_lv1();

            foodstype_lv2_pl.Width = left_pl.Width;
            foodstype_lv2_pl.Top = foodstype_lv1_pl.Bottom;
            foodstype_lv2_pl.Left = 0;
            loadFoodstype_lv2();

                                                //**** 由于菜品数量不确定，菜品区域大小根据菜品数量动态设定，在loadFoods()中设定

            line_top_pl.Width = line_top_pl.Parent.Width - line_X_diff - size_diff ;
            line_top_pl.Height = 1;
            line_top_pl.Top = foodstype_lv2_pl.Bottom + line_y_diff;
            line_top_pl.Left = size_diff;

            line_bottom_pl.Width = line_top_pl.Width;
            line_bottom_pl.Height = 1;
            line_bottom_pl.Top = line_bottom_pl.Parent.Height - line_y_diff - line_bottom_pl.Height;
            line_bottom_pl.Left = size_diff;

            line_left_pl.Height = line_bottom_pl.Bottom - line_top_pl.Top;
            line_left_pl.Width = 1;
            line_left_pl.Top = line_top_pl.Top;
            line_left_pl.Left = size_diff;

            line_right_pl.Height = line_left_pl.Height;
            line_right_pl.Width = 1;
            line_right_pl.Top = line_left_pl.Top;
            line_right_pl.Left = line_right_pl.Parent.Width - line_X_diff - line_right_pl.Width;

            loadFoods();

            /////////-----------------  右侧层次布局 - 工作菜单  ---------------------/////////////////
            workmenu_pl.Width = right_pl.Width;
            // The action row is pinned to the bottom of right_pl. The sub-menu, subtotal and
            // detail panels are then stacked upward from its Top.
            workmenu_pl.Height = CommonClass.ctlLayout.getLength(138);

            workmenu_pl.Top = workmenu_pl.Parent.Height - workmenu_pl.Height;
            workmenu_pl.Left = 0;

            loadWorkMenu();

            /////////-----------------  右侧层次布局 - 工作子菜单  ---------------------/////////////////
            worksubmenu_pl.Width = worksubmenu_pl.Parent.Width;
            // Sets a starting height only; loadWorkSubMenu resizes the panel to its contents and
            // re-anchors it above workmenu_pl.
            worksubmenu_pl.Height = CommonClass.ctlLayout.getLength(160);
            worksubmenu_pl.Top = workmenu_pl.Top - worksubmenu_pl.Height;
            worksubmenu_pl.Left = 0;

            loadWorkSubMenu();

            /////////-----------------  右侧层次布局 - 订单  ---------------------/////////////////

            order_top_pl.Width = order_top_pl.Parent.Width;
            order_top_pl.Height = CommonClass.ctlLayout.getLength(40);
            order_top_pl.Top = 0;
            order_top_pl.Left = 0;
            loadOrderTitle();



            order_details_title_pl.Width = order_details_title_pl.Parent.Width;
            order_details_title_pl.Height = CommonClass.ctlLayout.getLength(94);                     
            order_details_title_pl.Top = order_top_pl.Bottom;
            order_details_title_pl.Left = 0;


            order_xiaoji_pl.Width = order_xiaoji_pl.Parent.Width;
            order_xiaoji_pl.Height = CommonClass.ctlLayout.getLength(50);
            // The subtotal panel is computed after loadWorkSubMenu, so it uses the sub-menu's
            // final Top. The detail list below fills exactly the gap between the detail title and
            // this panel.
            order_xiaoji_pl.Top = worksubmenu_pl.Top - order_xiaoji_pl.Height;
            order_xiaoji_pl.Left = 0;
 
            order_details_pl.Width = order_details_pl.Parent.Width;
            order_details_pl.Height = order_xiaoji_pl.Top - order_details_title_pl.Bottom;
            order_details_pl.Top = order_details_title_pl.Bottom;
            order_details_pl.Left = order_details_title_pl.Left;

            loadOrderitems();

            loadOrderSum();


            // Redraws the order rows and totals, computes the amount due, and puts that amount
            // into the cash field.
            refreshOrderdetails();

        }

        #region 子菜单（类别菜单一，类别菜单二）
        /// <summary>
        /// Queries level-one categories and turns them into buttons, adding the 全部 entry first when
        /// there is more than one. It then sizes foodstype_lv1_pl to the number of wrapped rows and
        /// hands the buttons to ctlLayout.loadctls.
        /// </summary>
        void loadFoodstype_lv1()
        {
            foodstype_lv1_pl.Controls.Clear();

            int diff_x = CommonClass.ctlLayout.getLength(14);         //类别 横向间隔
            int h = CommonClass.ctlLayout.getLength(40);
            int w = CommonClass.ctlLayout.getLength(80);


            List<JsonData> fd_lvl1_res = new List<JsonData>();
            // The result is negative on failure, which shows a message, and zero when there are no
            // categories. Either case leaves the list null and builds no buttons.
            int iRtn_foodtypelvl = processor.getFoodType("", "1", ref fd_lvl1_res);
            if (0 > iRtn_foodtypelvl)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoodstype_lv1_yijicaileijiazaishibai,Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                foodstype_lv1_btns_lst = null;
                return;
            }
            if (0 == iRtn_foodtypelvl)
            {
                foodstype_lv1_btns_lst = null;
                return;
            }

            int w_all = 0;
            List<Control> _btns_lst = new List<Control>();
            CommonClass.myLabel tbtn;

            int tbtn_index = 0;
            // The 全部 button, with an empty Name, is added only when the query returned more than
            // one category. A single category is shown alone.
            if (1 < iRtn_foodtypelvl)
            {
                tbtn = new CommonClass.myLabel();
                tbtn.Tag = tbtn_index++;
                tbtn.Name = string.Empty;
                tbtn.setText(Properties.Resources.fr_XiaoShouShouYing_quanbu);
                tbtn.setWidth(w,true);
                tbtn.setHeight(h);

                tbtn.Click += new EventHandler(foodstype_lv1_btn_Click);

                _btns_lst.Add(tbtn);
                w_all += tbtn.Width;
            }

            for (int i = 0; i < fd_lvl1_res.Count; i++)
            {
                tbtn = new CommonClass.myLabel();
                tbtn.Tag = tbtn_index++;

                tbtn.Name = fd_lvl1_res[i]["sjclId"].ToString();
                tbtn.setText(fd_lvl1_res[i]["sjclName"].ToString());
                tbtn.setWidth(w,true);
                tbtn.setHeight(h);

                tbtn.Click += new EventHandler(foodstype_lv1_btn_Click);
                _btns_lst.Add(tbtn);
                w_all += tbtn.Width;
            }
            foodstype_lv1_btns_lst = _btns_lst;
            // With several buttons, the default moves to index 1, the first real category, instead
            // of the 全部 entry at 0.
            if (1 < foodstype_lv1_btns_lst.Count)
            {
                current_foodstype_lv1 = 1;
            }

            appFunction.resetBtnsBg(current_foodstype_lv1, foodstype_lv1_btns_lst,Properties.Resources.diancai_foodtype1, Properties.Resources.diancai_foodtype1_down, Properties.Resources.diancai_foodtype1_cover);
            // Sets the panel height from the total button width wrapped at the panel width. For
            // example, with buttons totalling 500 px in a 300 px panel, the quotient is 1 and the
            // remainder adds a second row. The height becomes (h + diff_x) * 2 + diff_x.
            int row = w_all / foodstype_lv1_pl.Width;
            if (0 < w_all % foodstype_lv1_pl.Width) row++;
            foodstype_lv1_pl.Height =  (h + diff_x) * row + diff_x;

            CommonClass.ctlLayout.loadctls(foodstype_lv1_pl, _btns_lst, diff_x, true, Properties.Resources.diancai_cailei_lvl1_bg);
        }

        void loadFoodstype_lv2()
        {
            loadFoodstype_lv2(-1);
        }

        /// <summary>
        /// Builds level-two buttons for the selected level-one category, with selectindex as the
        /// preferred selection; −1 means use the default.
        /// </summary>
        void loadFoodstype_lv2(int selectindex)
        {
            foodstype_lv2_pl.Controls.Clear();

            int diff_x = CommonClass.ctlLayout.getLength(14);         //类别 横向间隔
            int h = CommonClass.ctlLayout.getLength(30);
            int w = CommonClass.ctlLayout.getLength(54);

            if (null == foodstype_lv1_btns_lst) return;
            // An empty Name marks the 全部 entry. With that selected, the level-two list is cleared
            // and dishes are filtered by the level-one selection alone.
            if (0 >= foodstype_lv1_btns_lst[current_foodstype_lv1].Name.Length)                   //如果是 “全部”，表示菜品选择栏变成1级
            {
                foodstype_lv2_btns_lst = null;
                return;
            }

            List<JsonData> fd_lvl2_res = new List<JsonData>();
            int iRtn_foodtypelvl = processor.getFoodType(foodstype_lv1_btns_lst[current_foodstype_lv1].Name, "2", ref fd_lvl2_res);
            if (0 > iRtn_foodtypelvl)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoodstype_lv2_erjicaileijiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                foodstype_lv2_btns_lst = null;
                return;
            }
            if (0 == iRtn_foodtypelvl)
            {
                foodstype_lv2_btns_lst = null;
                return;
            }

            int w_all = 0;
            List<Control> _btns_lst = new List<Control>();
            CommonClass.myLabel tbtn;

            int tbtn_index = 0;
            if (1 < iRtn_foodtypelvl)
            {
                tbtn = new CommonClass.myLabel();
                tbtn.Tag = tbtn_index++;
                tbtn.Name = string.Empty;
                tbtn.setText(Properties.Resources.fr_XiaoShouShouYing_quanbu);
                tbtn.setWidth(w,true);
                tbtn.setHeight(h);

                tbtn.Click += new EventHandler(foodstype_lv2_btn_Click);

                _btns_lst.Add(tbtn);
                w_all += tbtn.Width;
            }

            for (int i = 0; i < fd_lvl2_res.Count; i++)
            {
                tbtn = new CommonClass.myLabel();
                tbtn.Tag = tbtn_index++;
                tbtn.Name = fd_lvl2_res[i]["sjclId"].ToString();
                tbtn.setText(fd_lvl2_res[i]["sjclName"].ToString());
                tbtn.setWidth(w, true);
                tbtn.setHeight(h);

                tbtn.Click += new EventHandler(foodstype_lv2_btn_Click);
                _btns_lst.Add(tbtn);
                w_all += tbtn.Width;
            }
            foodstype_lv2_btns_lst = _btns_lst;
            // A selectindex inside the list wins, otherwise index 1 when there are several
            // buttons, otherwise 0. For example, −1 with four buttons selects 1, and 0 from a
            // search selects the 全部 entry.
            if (0 <= selectindex && selectindex < foodstype_lv2_btns_lst.Count)
            {
                current_foodstype_lv2 = selectindex;
            }
            else if (1 < foodstype_lv2_btns_lst.Count)
            {
                current_foodstype_lv2 = 1;
            }
            else
            {
                current_foodstype_lv2 = 0;
            }

            appFunction.resetBtnsBg(current_foodstype_lv2, foodstype_lv2_btns_lst, Properties.Resources.diancai_foodtype2, Properties.Resources.diancai_foodtype2_down, Properties.Resources.diancai_foodtype2_cover);

            int row = w_all / foodstype_lv2_pl.Width;
            if (0 < w_all % foodstype_lv2_pl.Width) row++;
            foodstype_lv2_pl.Height = (h + diff_x) * row + diff_x;
            CommonClass.ctlLayout.loadctls(foodstype_lv2_pl, _btns_lst, diff_x, true, Properties.Resources.diancai_cailei_lvl2_bg);
        }
        #endregion

        #region 菜品
        void loadFoods()
        {
            loadFoods("");
        }

        /// <summary>
        /// Loads dish panels either by a search term or by the selected category, then lays them
        /// out in foods_pl and rebuilds the pager. An empty condition means category mode.
        /// </summary>
        void loadFoods(string condition)
        {
            foods_pl.Controls.Clear();

            int diff_x = 10;                   //菜品图标，左，右侧间隔 
            int H = CommonClass.ctlLayout.getLength(96);                         //菜品展示区 单个菜品面板高度
            int W = CommonClass.ctlLayout.getLength(168);                        //菜品展示区 单个菜品面板宽度


            if (null == foodstype_lv1_btns_lst) return;

            List<JsonData> fd_res = new List<JsonData>();
            // Search mode queries by the typed text across all categories. It then moves both
            // category bars to index 0 so the highlighted categories match the unfiltered result.
            if (0 < condition.Length)
            {
                int iRtn = processor.getFood("", "", "", condition, "正常", ref fd_res);
                if (0 > iRtn)
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoods_caipinjiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                current_foodstype_lv1 = 0;
                appFunction.resetBtnsBg(current_foodstype_lv1, foodstype_lv1_btns_lst, Properties.Resources.diancai_foodtype1, Properties.Resources.diancai_foodtype1_down, Properties.Resources.diancai_foodtype1_cover);
                loadFoodstype_lv2(0);
            }
            else
            {
                // Category mode uses the level-two id when a level-two button with a non-empty
                // Name is selected, and otherwise the level-one id. For example, choosing the 全部
                // entry at level two filters by its parent category.
                string _foodtype_id = foodstype_lv1_btns_lst[current_foodstype_lv1].Name;
                if (null != foodstype_lv2_btns_lst && 0 < foodstype_lv2_btns_lst.Count && 0 < foodstype_lv2_btns_lst[current_foodstype_lv2].Name.Length)
                {
                    _foodtype_id = foodstype_lv2_btns_lst[current_foodstype_lv2].Name;
                }          
                int iRtn = processor.getFood(_foodtype_id, "", "", "", "正常", ref fd_res);

                if (0 > iRtn)
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoods_caipinjiazaishibai,Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
            }

            List<Control> fd_btns_lst = new List<Control>();
            // Each panel's Tag is its position in fd_res, matching its index in foods_btns_lst, so
            // click handlers can recover the dish.
            for (int i = 0; i < fd_res.Count; i++)
            {
                food _fd = new food(fd_res[i]);
                food_panel _fdpl = new food_panel();
                _fdpl.Tag = i;
                _fdpl.init(_fd, W, H);

                _fdpl.Click += new EventHandler(foodbtn_Click);
                _fdpl.setBg(_fdpl.bg_up, _fdpl.bg_down, _fdpl.bg_cover);

                fd_btns_lst.Add(_fdpl);
            }
            foods_btns_lst = fd_btns_lst;
            // foods_pl fills the framed area between the top line and the search strip and is
            // inset past the left line. Its height becomes the paging viewport in loadFoods_more.
            foods_pl.Width = foods_bottom_pl.Width;
            foods_pl.Height = foods_bottom_pl.Top - line_top_pl.Bottom;
            foods_pl.Top = line_top_pl.Bottom;
            foods_pl.Left = line_left_pl.Right;
            CommonClass.ctlLayout.loadctls(foods_pl, fd_btns_lst, diff_x, true, Properties.Resources.diancai_foods_pl_bg);        //横向布局


            loadFoods_more();                   //分页控件
        }

        /// <summary>
        /// Builds the label, search box and confirm button inside find_pl left to right, each gap
        /// diff_x wide. It then sizes find_pl to fit and right-aligns it in the search strip.
        /// </summary>
        void loadFoodsBottom()                  //‘编号或条码’控件
        {
            find_pl.Controls.Clear();


            int diff_x = CommonClass.ctlLayout.getLength(27);                   //查找栏控件 横向间隔


            CommonClass.myLabel foodtypecmd_lb = new CommonClass.myLabel();
            foodtypecmd_lb.setBg(Properties.Resources.diancai_text_bianhaohuojianma);

            foodtypecmd_lb.Width = CommonClass.ctlLayout.getLength(111);
            foodtypecmd_lb.Height = CommonClass.ctlLayout.getLength(21);


            foodtypecmd_lb.Left = 0;
            foodtypecmd_lb.Top = (find_pl.Height - foodtypecmd_lb.Height) / 2;

            CommonClass.ctlLayout.setParent(find_pl, foodtypecmd_lb);
            CommonClass.ctlLayout.setAlign(foodtypecmd_lb, CommonClass.layoutStyle.ALIGN_CENTER_V);

            tb_findfood.Height = CommonClass.ctlLayout.getLength(30);
            tb_findfood.Width = CommonClass.ctlLayout.getLength(156);


            find_pl.Controls.Add(tb_findfood);
            CommonClass.ctlLayout.setLeft(tb_findfood, foodtypecmd_lb.Right + diff_x);
            CommonClass.ctlLayout.setAlign(tb_findfood, CommonClass.layoutStyle.ALIGN_CENTER_V);
            // The handler is unhooked before it is hooked because tb_findfood is a field that
            // survives each rebuild of find_pl.
            tb_findfood.TextChanged -= new EventHandler(tb_findfood_TextChanged);
            tb_findfood.TextChanged += new EventHandler(tb_findfood_TextChanged);

            CommonClass.myLabel btn = new CommonClass.myLabel();
            CommonClass.ctlLayout.setParent(find_pl, btn);
            CommonClass.ctlLayout.setHeight(btn, CommonClass.ctlLayout.getLength(25));
            CommonClass.ctlLayout.setWidth(btn, CommonClass.ctlLayout.getLength(75));
            CommonClass.ctlLayout.setLeft(btn, tb_findfood.Right + diff_x);
            CommonClass.ctlLayout.setAlign(btn, CommonClass.layoutStyle.ALIGN_CENTER_V);
            btn.setBg(Properties.Resources.diancai_btn_ok, Properties.Resources.diancai_btn_ok_down, Properties.Resources.diancai_btn_ok_cover);

            btn.Click += new EventHandler(btn_findfood_Click);

            // Width is the sum of the three controls plus three gaps, with the last gap after the
            // button. Setting Left to parent width minus this width pins the strip to the right.
            find_pl.Width = foodtypecmd_lb.Width + diff_x + tb_findfood.Width + diff_x + btn.Width + diff_x;
            find_pl.Left = find_pl.Parent.Width - find_pl.Width;
        }

        /// <summary>
        /// Builds the previous/next buttons and one dot per page when the dish list is taller than
        /// its viewport. With a single page the strip keeps its 1 px width and shows nothing.
        /// </summary>
        void loadFoods_more() //Goods
        {
            content_foods_more_pl.Controls.Clear();

            content_foods_more_pl.Width = 1;
            content_foods_more_pl.Height = content_foods_more_pl.Parent.Height;
            content_foods_more_pl.Top = 0;
            content_foods_more_pl.Left = 0;

            // Reads the first child named content in foods_pl as the viewport and its first child
            // as the scrolled inner panel. Without such a child no paging controls are built.
            Control[] foods_ctls = foods_pl.Controls.Find("content", false);
            if (null == foods_ctls) return;
            if (0 >= foods_ctls.Length) return;

            foods_current_page = 0;
            // Page count is the inner height divided by the viewport height with integer division.
            // For example, 1000 over 400 gives 2 pages, and anything up to 1 page returns early.
            // Paging always restarts at page 0.
            foods_pages = (foods_ctls[0].Controls[0].Height) / foods_ctls[0].Height;
            if (1 >= foods_pages)
            {
                return;
            }

            List<Control> foodsmorebtn_ctls = new List<Control>();
            CommonClass.myLabel btn;
            btn = new CommonClass.myLabel();
            // Both arrow buttons carry the viewport in Tag, so the click handlers can move its
            // inner panel without looking it up again.
            btn.Tag = foods_ctls[0];

            btn.Width = CommonClass.ctlLayout.getLength(33);
            btn.Height = CommonClass.ctlLayout.getLength(32);
            btn.Top = (content_foods_more_pl.Height - btn.Height) / 2;
            btn.Left = btn.Width;
            btn.Click += new EventHandler(btn_pre_Click);
            btn.setBg(Properties.Resources.diandan_pre, Properties.Resources.diandan_pre_down, Properties.Resources.diandan_pre_cover);
            foodsmorebtn_ctls.Add(btn);

            int dot_diff = CommonClass.ctlLayout.getLength(10);
            
            foods_pages_dot_lst = new List<Control>();
            for (int i = 0; i < foods_pages; i++)
            {
                CommonClass.myLabel dot;
                dot = new CommonClass.myLabel();

                dot.Width = CommonClass.ctlLayout.getLength(11);
                dot.Height = CommonClass.ctlLayout.getLength(11);
                dot.Top = (content_foods_more_pl.Height - dot.Height) / 2;
                // Each dot is placed dot_diff to the right of the last control added, so arrows
                // and dots form one chained row.
                dot.Left = foodsmorebtn_ctls[foodsmorebtn_ctls.Count - 1].Right + dot_diff;
                dot.setBg(Properties.Resources.diandan_dot);
                foodsmorebtn_ctls.Add(dot);
                foods_pages_dot_lst.Add(dot);
            }

            btn = new CommonClass.myLabel();
            btn.Tag = foods_ctls[0];
            btn.Width = CommonClass.ctlLayout.getLength(33);
            btn.Height = CommonClass.ctlLayout.getLength(32);
            btn.Top = (content_foods_more_pl.Height - btn.Height) / 2;
            btn.Left = foodsmorebtn_ctls[foodsmorebtn_ctls.Count-1].Right + dot_diff;
            btn.Click += new EventHandler(btn_next_Click);
            btn.setBg(Properties.Resources.diandan_next, Properties.Resources.diandan_next_down, Properties.Resources.diandan_next_cover);
            foodsmorebtn_ctls.Add(btn);

            refreshPageDots();

            // The strip is exactly as wide as the chain ends, measured from the right edge of the
            // next button.
            content_foods_more_pl.Width = foodsmorebtn_ctls[foodsmorebtn_ctls.Count - 1].Right;
            content_foods_more_pl.Controls.AddRange(foodsmorebtn_ctls.ToArray());
        }
        #endregion

        #region 工作菜单（主菜单，结账）
        /// <summary>
        /// Builds five equal square buttons spread with equal gaps across the row. The gap is
        /// (width − 5 × size) / 6. For example, width 421 and size 71 give (421 − 355) / 6 = 11 px.
        /// </summary>
        void loadWorkMenu()
        {
            int btn_height = CommonClass.ctlLayout.getLength(71);
            int btn_width = btn_height;
            int diff_content = ( workmenu_pl.Width - ( btn_width * 5) ) /  6;

            List<Control> ctl_lst = new List<Control>();
            int btn_index = 0;

            CommonClass.myLabel btn = new CommonClass.myLabel();
            btn.Tag = btn_index++;
            btn.Name = WorkMenu.fanhui;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Left = diff_content;
            btn.Top = (workmenu_pl.Height - btn_height) / 2;
            btn.setBg(Properties.Resources.diancai_btn_fanhui, Properties.Resources.diancai_btn_fanhui_down, Properties.Resources.diancai_btn_fanhui_cover);
            btn.Click += new EventHandler(workmenu_Click);
            ctl_lst.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = btn_index++;
            btn.Name = WorkMenu.jingrutuidan;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            // Button n, counted from 1 after the increment, sits at n gaps plus n − 1 widths. For
            // example, the second button starts at 11 × 2 + 71 = 93.
            btn.Left = diff_content * btn_index + btn_width * (btn_index - 1);
            btn.Top = (workmenu_pl.Height - btn_height) / 2;
            btn.setBg(Properties.Resources.diancai_btn_jingrutuidan, Properties.Resources.diancai_btn_jingrutuidan_down, Properties.Resources.diancai_btn_jingrutuidan);
            btn.Click += new EventHandler(workmenu_Click);
            ctl_lst.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = btn_index++;
            btn.Name = WorkMenu.zhanchun;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Left = diff_content * btn_index + btn_width * (btn_index - 1);
            btn.Top = (workmenu_pl.Height - btn_height) / 2;
            btn.setBg(Properties.Resources.diancai_btn_zhanchun, Properties.Resources.diancai_btn_zhanchun_down, Properties.Resources.diancai_btn_zhanchun_cover);
            btn.Click += new EventHandler(workmenu_Click);
            ctl_lst.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = btn_index++;
            btn.Name = WorkMenu.getzhanchun;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Left = diff_content * btn_index + btn_width * (btn_index - 1);
            btn.Top = (workmenu_pl.Height - btn_height) / 2;
            btn.setBg(Properties.Resources.diancai_btn_zhanchunget, Properties.Resources.diancai_btn_zhanchunget_down, Properties.Resources.diancai_btn_zhanchunget_cover);
            btn.Click += new EventHandler(workmenu_Click);
            ctl_lst.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = btn_index++;
            btn.Name = WorkMenu.jiezhang;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Left = diff_content * btn_index + btn_width * (btn_index - 1);
            btn.Top = (workmenu_pl.Height - btn_height) / 2;
            btn.setBg(Properties.Resources.diancai_btn_jiezhang, Properties.Resources.diancai_btn_jiezhang_down, Properties.Resources.diancai_btn_jiezhang_cover);
            btn.Click += new EventHandler(workmenu_Click);
            ctl_lst.Add(btn);

            workmenu_pl.Controls.AddRange(ctl_lst.ToArray());
        }

        /// <summary>
        /// Builds the payment block: the amount-due label, cash and other payment inputs, and the
        /// read-only change box. It then fits worksubmenu_pl to the last control and re-anchors it
        /// above the action row.
        /// </summary>
        void loadWorkSubMenu()
        {
            worksubmenu_pl.Controls.Clear();

            int lines_height = CommonClass.ctlLayout.getLength(10);
            int lines_y = CommonClass.ctlLayout.getLength(4);
            List<Control> ctl_lst = new List<Control>();


            lb_yinshoujinger = new CommonClass.myLabel();
            // Shows the amount due formatted with two decimals; refreshOrderdetails later rewrites
            // this label once the amount is computed.
            lb_yinshoujinger.setText(Properties.Resources.fr_XiaoShouShouYing_yingshou + "：￥" + current_order._totalMoney_needpay.ToString("0.00"));
             
            lb_yinshoujinger.Width = CommonClass.commonFunction.widthForString(lb_yinshoujinger.Text, lb_yinshoujinger.Font, this.CreateGraphics());
            lb_yinshoujinger.Height = lb_yinshoujinger.Font.Height;
            lb_yinshoujinger.Top = lines_height;
            lb_yinshoujinger.Left = worksubmenu_pl.Width - lb_yinshoujinger.Width - lines_height;
            lb_yinshoujinger.setBg(Properties.Resources.bg1);
            ctl_lst.Add(lb_yinshoujinger);

            tb_xianjing = new TextBox();
            CommonClass.myLabel xianjins_lb = new CommonClass.myLabel();
            xianjins_lb.setText(Properties.Resources.fr_XiaoShouShouYing_xianjin + ":");
            xianjins_lb.Width = CommonClass.commonFunction.widthForString(xianjins_lb.Text, xianjins_lb.Font, this.CreateGraphics());
            xianjins_lb.Height = tb_xianjing.Height;
            xianjins_lb.Top = lb_yinshoujinger.Bottom + lines_y;
            xianjins_lb.Left = lines_height;
                 xianjins_lb.setBg(Properties.Resources.bg1);
                 ctl_lst.Add(xianjins_lb);


            tb_xianjing.TextAlign = HorizontalAlignment.Right;
            // Each input stretches from its caption's right edge to the amount label's right edge,
            // so all fields share one right margin.
            tb_xianjing.Width = lb_yinshoujinger.Right - xianjins_lb.Right;
            tb_xianjing.Top = xianjins_lb.Top;
            tb_xianjing.Left = xianjins_lb.Right;
            // Tag holds the payment type that tb_pay_Changed reads to decide which pay item to
            // update; tb_qita below carries OTHER1.
            tb_xianjing.Tag = paytype.CASH;
            tb_xianjing.TextChanged -= new EventHandler(tb_pay_Changed);
            tb_xianjing.TextChanged += new EventHandler(tb_pay_Changed);
            ctl_lst.Add(tb_xianjing);

                 tb_xianjing.Focus();
                 tb_xianjing.SelectAll();



                 TextBox tb_qita = new TextBox();
                 CommonClass.myLabel qita_lb = new CommonClass.myLabel();
                 qita_lb.setText(Properties.Resources.fr_XiaoShouShouYing_qita + "：");

                 qita_lb.Width = CommonClass.commonFunction.widthForString(qita_lb.Text, qita_lb.Font, this.CreateGraphics());
                 qita_lb.Height = tb_qita.Height;
                 qita_lb.Top = xianjins_lb.Bottom + lines_y;
                 qita_lb.Left = xianjins_lb.Left;
                 qita_lb.setBg(Properties.Resources.bg1);
                 ctl_lst.Add(qita_lb);

                 tb_qita.TextAlign = HorizontalAlignment.Right;
                 tb_qita.Width = lb_yinshoujinger.Right - qita_lb.Right;
                 tb_qita.Top = qita_lb.Top;
                 tb_qita.Left = qita_lb.Right;
                 tb_qita.Tag = paytype.OTHER1;
                 tb_qita.TextChanged -= new EventHandler(tb_pay_Changed);
                 tb_qita.TextChanged += new EventHandler(tb_pay_Changed);
                 ctl_lst.Add(tb_qita);


            tb_zhaoning = new TextBox();
            CommonClass.myLabel zhaoling_lb = new CommonClass.myLabel();
            zhaoling_lb.setText(Properties.Resources.fr_XiaoShouShouYing_zhaoling + "：");
            zhaoling_lb.Width = CommonClass.commonFunction.widthForString(zhaoling_lb.Text, zhaoling_lb.Font, this.CreateGraphics());
            zhaoling_lb.Height = tb_zhaoning.Height;
            zhaoling_lb.Top = qita_lb.Bottom + lines_y;
            zhaoling_lb.Left =  xianjins_lb.Left ;
            zhaoling_lb.setBg(Properties.Resources.bg1);
            ctl_lst.Add(zhaoling_lb);

            tb_zhaoning.TextAlign = HorizontalAlignment.Right;
            tb_zhaoning.ReadOnly = true;
            tb_zhaoning.Width = lb_yinshoujinger.Right - zhaoling_lb.Right;
            tb_zhaoning.Top = zhaoling_lb.Top;
            tb_zhaoning.Left = zhaoling_lb.Right;
            ctl_lst.Add(tb_zhaoning);

            // Height is the last control's Bottom plus a small margin. Top is recomputed because
            // the height changed.
            worksubmenu_pl.Height = ctl_lst[ctl_lst.Count-1].Bottom + lines_y;
            worksubmenu_pl.Top = workmenu_pl.Top - worksubmenu_pl.Height;


            worksubmenu_pl.Controls.AddRange(ctl_lst.ToArray());
        }
        #endregion

        #region 订单
        /// <summary>
        /// Puts the order number and a bracketed seat label side by side, the second starting
        /// diff_lines after the first label's right edge.
        /// </summary>
        void loadOrderTitle()
        {
            order_top_pl.Controls.Clear();

            int diff_lines = CommonClass.ctlLayout.getLength(10);                                       //线 间隔



            List<Control> ctl_lst = new List<Control>();
            CommonClass.myLabel tlb;

            tlb = new CommonClass.myLabel();
            tlb.setText(current_order._danhao);
            tlb.Width = CommonClass.commonFunction.widthForString(tlb.Text, tlb.Font, this.CreateGraphics());
            tlb.Height = order_top_pl.Height;
            tlb.Top =0;
            tlb.Left =diff_lines;
            ctl_lst.Add(tlb);

            tlb= new CommonClass.myLabel();
            tlb.setText("【" + Properties.Resources.fr_XiaoShouShouYing_liushui+ "："+desktop.getSeatId(current_order.desktops) + Properties.Resources.fr_XiaoShouShouYing_hao+"】");
            tlb.Width = CommonClass.commonFunction.widthForString(tlb.Text, tlb.Font, this.CreateGraphics());
            tlb.Height = ctl_lst[ctl_lst.Count-1].Height;
            tlb.Top = ctl_lst[ctl_lst.Count-1].Top;
            tlb.Left = ctl_lst[ctl_lst.Count-1].Right + diff_lines;
            ctl_lst.Add(tlb);

            order_top_pl.Controls.AddRange(ctl_lst.ToArray());
        }



        /// <summary>
        /// Rebuilds the order table from current_order.fooditems, one row panel per item numbered
        /// from 1. Rows get click, double-click and plus/minus handlers, then the selected row is
        /// highlighted.
        /// </summary>
        void loadOrderitems()
        {
            order_details_pl.Controls.Clear();

                int col = 1;

            order_foodstable_panel ofp = new order_foodstable_panel();

            ofp.initTitle(order_details_pl.Width,order_foodstable_panel.itemswidth,order_details_pl.Height);
                List<Control> foodpanels = new List<Control>();
                for (int i = 0; i < current_order.fooditems.Count;i++ )
                {
                    order_fooditem_panel fpl = new order_fooditem_panel();
                    // The row's Tag is the order item itself, so handlers can find it in fooditems
                    // by reference with IndexOf.
                    fpl.Tag = current_order.fooditems[i];
                    fpl.init(current_order.fooditems[i], order_details_pl.Width- col*2, (i + 1).ToString());


                    fpl.onClick(new EventHandler(order_foodbtn_Click));
                    fpl.onDoubleClick(new EventHandler(order_foodbtn_DoubleClick));

                    // The plus and minus handlers are passed to the table, which attaches them to
                    // each row's controls.
                    ofp.addItem(fpl, new EventHandler(jia_click), new EventHandler(jian_click), true);
                    foodpanels.Add(fpl);
                }
                order_foods_btns_lst = foodpanels;

                // Highlights the row at current_order_foods_select; the index is kept across
                // rebuilds and is not rechecked against the new row count.
                appFunction.resetMyMutilPanelBgColor(current_order_foods_select, foodpanels, order_fooditem_panel.bgcolor, order_fooditem_panel.bgcolor_down, order_fooditem_panel.bgcolor_down);
                
                order_details_pl.Controls.Add(ofp);

        }

        #region 底部

        /// <summary>
        /// 菜品总数与菜金合计（工作菜单）
        /// </summary>
        void loadOrderSum()
        {
            // Writes the item count at the left and the total amount at half the panel width, both
            // diff_x down from the top.
            int diff_x = CommonClass.ctlLayout.getLength(24);
            order_xiaoji_pl.Controls.Clear();

            CommonClass.myLabel lb = new CommonClass.myLabel();
            lb.BackColor = System.Drawing.Color.FromArgb(244,244,244);
            lb.setText(Properties.Resources.fr_XiaoShouShouYing_heji +"： " + current_order._totalFoods,true);
            CommonClass.ctlLayout.setParent(order_xiaoji_pl, lb);
            CommonClass.ctlLayout.setTopLeft(lb, diff_x, diff_x);

            lb = new CommonClass.myLabel();
            lb.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            lb.setText(Properties.Resources.fr_XiaoShouShouYing_jine +"： ￥" + current_order._totalMoney.ToString("0.00") , true);
            CommonClass.ctlLayout.setParent(order_xiaoji_pl, lb);
            CommonClass.ctlLayout.setTopLeft(lb, diff_x, order_xiaoji_pl.Width / 2 + diff_x);
        }

        #endregion

        #region 标题
        /// <summary>
        /// Title-bar text with the current login name; loadControls measures the text width right
        /// after this call.
        /// </summary>
        void loadLoginUer()
        {
            lb_loginuser.Text = "TEL：400-555-0100  " + Properties.Resources.fr_XiaoShouShouYing_yonghu + "：" + currentInfo.current_user_loginname;
            lb_loginuser.Focus();
        }
        #endregion        

        #endregion        
        
        #region 各种事件

        /// <summary>
        /// Order of steps: reload level two, which picks its default selection, and re-highlight
        /// level one. Then reload dishes, which reads the new level-two selection, and re-highlight
        /// level two.
        /// </summary>
        void foodstype_lv1_btn_Click(object sender, EventArgs e)
        {
            current_foodstype_lv1 = (int)((Control)sender).Tag;

            loadFoodstype_lv2();
            appFunction.resetBtnsBg(current_foodstype_lv1, foodstype_lv1_btns_lst, Properties.Resources.diancai_foodtype1, Properties.Resources.diancai_foodtype1_down, Properties.Resources.diancai_foodtype1_cover);

            loadFoods();
            appFunction.resetBtnsBg(current_foodstype_lv2, foodstype_lv2_btns_lst, Properties.Resources.diancai_foodtype2, Properties.Resources.diancai_foodtype2_down, Properties.Resources.diancai_foodtype2_cover);
        }

        /// <summary>
        /// Selects a subcategory by its Tag index, reloads dishes for it and updates the highlight.
        /// </summary>
        void foodstype_lv2_btn_Click(object sender, EventArgs e)
        {
            current_foodstype_lv2 = (int)((Control)sender).Tag;

            loadFoods();

            appFunction.resetBtnsBg(current_foodstype_lv2, foodstype_lv2_btns_lst, Properties.Resources.diancai_foodtype2, Properties.Resources.diancai_foodtype2_down, Properties.Resources.diancai_foodtype2_cover);
        }

        /// <summary>
        /// Steps back one page by moving the inner panel up by a whole viewport per page. For
        /// example, page 1 with a 400 px viewport sets Top to −400. Page 0 is the lower bound.
        /// </summary>
        void btn_pre_Click(object sender, EventArgs e)
        {
            if (0 >= foods_current_page) return;

            foods_current_page--;
            Control ctl = (Control)((Control)sender).Tag;
            ctl.Controls[0].Top = -ctl.Height * foods_current_page;

            refreshPageDots();
        }
        /// <summary>
        /// Steps forward until foods_pages − 1; the inner panel's Top becomes minus the viewport
        /// height times the new page.
        /// </summary>
        void btn_next_Click(object sender, EventArgs e)
        {
            if (foods_pages - 1 <= foods_current_page) return;

            foods_current_page++;
            Control ctl = (Control)((Control)sender).Tag;
            ctl.Controls[0].Top = -ctl.Height * foods_current_page;
            refreshPageDots();
        }

        /// <summary>
        /// Restores the normal background of the previously clicked dish when its index is still
        /// valid, then records the new index and orders the dish.
        /// </summary>
        void foodbtn_Click(object sender, EventArgs e)
        {
            if (0 <= current_food && foods_btns_lst.Count > current_food)
            {
                food_panel fp =(food_panel) foods_btns_lst[current_food];
                fp.setBg(fp.bg_up, fp.bg_down, fp.bg_cover);
            }

            current_food = (int)((Control)sender).Tag;

            diancai(((food_panel)foods_btns_lst[current_food])._fd);
        }

        /// <summary>
        /// Orders the dish and marks the pop-up menu as closed through its Tag.
        /// </summary>
        void foodbtn_DoubleClick(object sender, EventArgs e)
        {
            rightmenu_pl.Tag = false;
            current_food = (int)((Control)sender).Tag;
            diancai(((food_panel)foods_btns_lst[current_food])._fd);
        }

        /// <summary>
        /// Finds the clicked row's position by item reference and re-highlights so only that row
        /// shows the selected colour.
        /// </summary>
        void order_foodbtn_Click(object sender, EventArgs e)
        {
            current_order_foods_select = current_order.fooditems.IndexOf((order_fooditem)((Control)sender).Tag);
            appFunction.resetMyMutilPanelBgColor(current_order_foods_select, order_foods_btns_lst, order_fooditem_panel.bgcolor, order_fooditem_panel.bgcolor_down, order_fooditem_panel.bgcolor_down);
        }
        /// <summary>
        /// Double-clicking a row goes through delFood, so the same state checks apply.
        /// </summary>
        void order_foodbtn_DoubleClick(object sender, EventArgs e)
        {
            delFood((order_fooditem)((Control)sender).Tag);
        }


        /// <summary>
        /// For a line already sent (已下单), it fetches the dish again by id and orders a fresh line,
        /// which runs the option dialog. Otherwise it adds one more of the same item with no
        /// options.
        /// </summary>
        void jia_click(object sender, EventArgs e)
        {
            order_fooditem od = (order_fooditem)((Control)sender).Tag;
            if ("已下单" == od._state)
            {
                List<JsonData> fd_res = new List<JsonData>();
                int iRtn = processor.getFood("", od._sjcpId, "", "", "", ref fd_res);
                // A count of zero, not just a failure, aborts, because fd_res[0] is read below.
                if (0 >= iRtn)
                {
                    MessageBox.Show(this,Properties.Resources.fr_DianCai_jia_click_xinzengcaipinshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                diancai(new food(fd_res[0]));
            }
            else
            {
                addFood(od, null);
            }
        }

        /// <summary>
        /// Minus uses the same path as delete, so locked states are refused there.
        /// </summary>
        void jian_click(object sender, EventArgs e)
        {
            delFood((order_fooditem)((Control)sender).Tag);
        }

        /// <summary>
        /// Dispatches on the clicked button's Name, which loadWorkMenu set from WorkMenu.
        /// </summary>
        void workmenu_Click(object sender, EventArgs e)
        {
            string btnname = ((Control)sender).Name;


            if (WorkMenu.fanhui == btnname)
            {
                closefr();
            }
            else if (WorkMenu.jingrutuidan == btnname)
            {
                #region 权限检查
                // Without right 9, the user must pass an authorisation dialog for code 15. Any
                // result other than 1 cancels.
                if (false == sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "9"))
                {
                    sub_Right_shouquan shouquan = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, shouquan, Properties.Resources.fr_XiaoShouShouYing_shouquan)) return;
                }
                #endregion

                // The refund screen needs its own new order; when creation fails it has already
                // shown a message and nothing opens.
                order new_od = fr_tuidan.createNewOrder(this);
                if (null == new_od)
                {
                    return;
                }
                fr_tuidan tuidan = new fr_tuidan(new_od);
                tuidan.ShowDialog();
            }
            else if (WorkMenu.zhanchun == btnname)
            {
                order_zhanchun();
            }
            else if (WorkMenu.getzhanchun == btnname)
            {
                order_getzhanchun();
            }
            else if (WorkMenu.jiezhang == btnname)
            {
                order_jiezhang();
            }
        }

        /// <summary>
        /// Every action needs a selected line inside fooditems; an out-of-range index returns
        /// silently.
        /// </summary>
        void worksubmenu_Click(object sender, EventArgs e)
        {
            if (0 > current_order_foods_select || current_order_foods_select >= current_order.fooditems.Count) return;
            string btnname = ((Control)sender).Name;

            if (WorkSubMenu.tei == btnname)
            {
                modifyFood(current_order.fooditems[current_order_foods_select]);
            }
            else if (WorkSubMenu.zeng == btnname)
            {
                zengFood(current_order.fooditems[current_order_foods_select]);
            }
            else if (WorkSubMenu.shan == btnname)
            {
                delFood(current_order.fooditems[current_order_foods_select]);
            }
            else if (WorkSubMenu.tui == btnname)
            {
                tuiFood(current_order.fooditems[current_order_foods_select]);
            }
            else if (WorkSubMenu.bu == btnname)
            {
                buFood(current_order.fooditems[current_order_foods_select]._sjcpId);
            }
            else if (WorkSubMenu.jieshao == btnname)
            {
                jieshaoFood(current_order.fooditems[current_order_foods_select]._sjcpId);
            }
        }

        void tb_findfood_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Passes the trimmed search text to loadFoods; non-empty text switches it to the search
        /// branch.
        /// </summary>
        void btn_findfood_Click(object sender, EventArgs e)
        {
            if (0 >= tb_findfood.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tb_findfood_KeyDown_shurubianhao);
            }
            loadFoods(tb_findfood.Text.Trim());
        }

        /// <summary>
        /// Parses the edited amount and writes it into the pay item matching the box's Tag payment
        /// type, creating that item if missing. It then recomputes change. Empty text counts as 0,
        /// and text that does not parse is cleared after a message, leaving the amount at 0.
        /// </summary>
        void tb_pay_Changed(object sender, EventArgs e)
        {
            paytype type = (paytype)((Control)sender).Tag;
            decimal money = 0;
            if (0 < ((TextBox)sender).Text.Trim().Length)
            {
                try
                {
                    money = decimal.Parse(((TextBox)sender).Text.Trim());
                }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_pay_Changed_shurufacuowu);
                    ((TextBox)sender).Text = string.Empty;
                }
            }

            // Updates the first pay item of this type, or appends one when none exists, so each
            // type keeps a single entry. XIAOFEI items are always marked as a deduction.
            bool isfind = false;
            foreach (payitem pay in current_order.payitems)
            {
                if (type == pay.type)
                {
                    if (paytype.XIAOFEI == type)
                    {
                        pay.pay_jiajian = -1;       //若支付类别为消费，则：操作类型为扣减
                    }
                    pay.money = money;
                    isfind = true;
                    break;
                }
            }
            if (!isfind)
            {
                payitem pay = new payitem();
                if (paytype.XIAOFEI == type)
                {
                    pay.pay_jiajian = -1;       //若支付类别为消费，则：操作类型为扣减
                }
                pay.type = type;
                pay.money = money;
                current_order.payitems.Add(pay);
            }

            refreshShishouZhaoning();
        }

        /// <summary>
        /// Both the title close button and the back action close the form through closefr.
        /// </summary>
        void btn_close_Click(object sender, EventArgs e)
        {
                closefr();
        }
        void btn_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion        
        
        #region 右键菜单

        /// <summary>
        /// Rebuilds the pop-up items, then positions and shows the panel from a worker thread that
        /// marshals its work back to the UI.
        /// </summary>
        void loadWork_rightmenu()
        {
            createWork_rightmenu(rightmenu_items);

            Thread thread = new Thread(new ThreadStart(loadWork_rightmenu_thread));     //使用Thread子线程取得当前鼠标位置
            thread.Start();
        }

        /// <summary>
        /// Runs off the UI thread, so every control access is wrapped in Invoke on the panel's
        /// parent.
        /// </summary>
        void loadWork_rightmenu_thread()
        {
            Point position = new Point();
            MyInvoke mi = new MyInvoke(() =>
            {
                position = CommonClass.commonFunction.getMousePositionForControl(rightmenu_pl.Parent);
            });
            // Control.Invoke waits for the delegate to finish, so position is filled in before the
            // second Invoke places the panel.
            rightmenu_pl.Parent.Invoke(mi);

            mi = new MyInvoke(() =>
            {
                CommonClass.ctlLayout.setPositionInParent(rightmenu_pl, position);
                rightmenu_pl.Visible = true;
                rightmenu_pl.BringToFront();
                rightmenu_pl.onMouseLeave(new EventHandler(rightmenu_pl_MouseLeave));
            });
            rightmenu_pl.Parent.Invoke(mi);
        }



        /// <summary>
        /// Creates one fixed-size button per item and parents the panel to the dish area's
        /// container. The panel's height shows at most four rows, and the buttons are stacked
        /// inside it in an inner panel.
        /// </summary>
        void createWork_rightmenu(string[] items)
        {
            rightmenu_pl.Visible = false;

            int pl_width = CommonClass.ctlLayout.getLength(206);                        //rightmenu_btn_width;
            int pl_height = CommonClass.ctlLayout.getLength(39);                        //rightmenu_btn_height;

            Font font = new Font("宋体", CommonClass.ctlLayout.getLength(13));
            Color color = Color.FromArgb(96, 96, 96);


            List<Control> ctl_lst = new List<Control>();
            int index = 0;
            for (int i = 0; i < items.Length; i++)
            {
                CommonClass.myLabel btn = new CommonClass.myLabel();
                btn.Tag = i;
                btn.Name = items[i];

                btn.setText(items[i]);

                btn.Font =font;
                btn.ForeColor = color;
                
                btn.setWidth(pl_width);
                btn.setHeight(pl_height);
                btn.Click += new EventHandler(rightmenubtn_Click);

                btn.setBg(Properties.Resources.rightmenu_item, Properties.Resources.rightmenu_item_down, Properties.Resources.rightmenu_item_down);

                ctl_lst.Add(btn);
                index += btn.Height;
            }

            rightmenu_pl.Controls.Clear();
            CommonClass.ctlLayout.setParent(foods_pl.Parent, rightmenu_pl);
            CommonClass.ctlLayout.setWidth(rightmenu_pl, pl_width);
            // Four or more items cap the panel at four rows; fewer set it to their own count. For
            // example, the two RightMenu items give 2 × pl_height.
            if (3 < items.Length)
            {
                CommonClass.ctlLayout.setHeight(rightmenu_pl, pl_height * 4);
            }
            else
            {
                CommonClass.ctlLayout.setHeight(rightmenu_pl, pl_height * items.Length);
            }

            Panel vpl = new Panel();
            vpl.Height = rightmenu_pl.Height;
            vpl.Width = rightmenu_pl.Width;
            CommonClass.ctlLayout.loadctls(vpl, ctl_lst, 0, CommonClass.layoutStyle.ALIGN_TOP);
            CommonClass.ctlLayout.setParent(rightmenu_pl, vpl);
        }

        /// <summary>
        /// Both hide paths set Tag to false alongside Visible, keeping the two in step.
        /// </summary>
        void tmp_LostFocus(object sender, EventArgs e)
        {
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }
        void rightmenu_pl_MouseLeave(object sender, EventArgs e)
        {
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }

        /// <summary>
        /// Acts on the dish at current_food; with no dishes loaded it does nothing. The menu is
        /// hidden after either action.
        /// </summary>
        void rightmenubtn_Click(object sender, EventArgs e)
        {
            if (null == foods_btns_lst) return;
            if (0 >= foods_btns_lst.Count) return;

            int btnindex = (int)((Control)sender).Tag;
            string btnname = ((Control)sender).Name;

            food _fd = ((food_panel)foods_btns_lst[current_food])._fd;

            if (btnname.CompareTo(RightMenu.diancai) == 0)
            {
                diancai(_fd);
            }
            else if (btnname.CompareTo(RightMenu.jieshao) == 0)
            {
                jieshaoFood(_fd._sjcpId);
            }

            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }
        #endregion        
       
        #region 点菜，退菜等功能

        /// <summary>
        /// Adds a dish to the order. Settled orders (已结账) are refused. If the dish has required
        /// options, the option dialog must be confirmed first, and its choices go with the new
        /// line.
        /// </summary>
        void diancai(food fd)
        {
            if ("已结账" == current_order._danState)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_diancai_bulengjiacai);
                return;
            }

            List<JsonData> op_lst = new List<JsonData>();

            List<JsonData> bxx_lst = new List<JsonData>();
            // Negative means the lookup failed, zero means no required options, and positive means
            // options exist and the dialog is shown.
            int iRtn_food_foodoption_flg = processor.getFoodBiXuanXiang(fd._sjcpId, ref bxx_lst);
            if (0 > iRtn_food_foodoption_flg)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_diancai_caipinxuanxiangshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 < iRtn_food_foodoption_flg)
            {
                diancai_bixuanxiang dif_bxx = new diancai_bixuanxiang(bxx_lst);
                if (1 != dlg_TMPL2.load_dlg(this, dif_bxx, Properties.Resources.fr_XiaoShouShouYing_bixuanxiang))
                {
                    return;
                }
                op_lst = dif_bxx.bxx_lst;
            }
            // Options stay an empty list when the dish has none.
            addFood(new order_fooditem(fd), op_lst);
        }

        /// <summary>
        /// Edits special requests for a line. The dialog works on a copy, so cancelling leaves the
        /// original untouched, and the edited copy is applied through current_order.modifyFood.
        /// </summary>
        void modifyFood(order_fooditem of)
        {
            if ("已结账" == of._state)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_caipinbulengxiougai);
                return;
            }

            order_fooditem copy_of = new order_fooditem(of);

            diancai_teshuyaoqiu dlg = new diancai_teshuyaoqiu(copy_of);
            if (1 != dlg_TMPL2.load_dlg(this, dlg, Properties.Resources.fr_XiaoShouShouYing_teshuyaoqiu))
            {
                return;
            }

            // −2 marks a failed change; the order is then reloaded before the screen is redrawn.
            if (-2 == current_order.modifyFood(of, dlg.of))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_xiugaishibai);
                if (!current_order.reloadOrder()) MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);           //重新加载订单，以便于当前订单与数据库保持一致
            }

            refreshOrderdetails();
        }

        /// <summary>
        /// Wraps the item in a new line with the order number, the first seat's seatId, quantity 1
        /// and the chosen options. It then adds it under 快餐 and redraws on success. Requires at
        /// least one entry in current_order.desktops.
        /// </summary>
        void addFood(order_fooditem fd, List<JsonData> op_lst)
        {
            if (-2 == current_order.addFood(new order_fooditem(current_order._danhao, current_order.desktops[0]["seatId"].ToString(),fd, 1, op_lst),"快餐"))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_addFood_tianjiashibai);
                if (!current_order.reloadOrder("快餐")) MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);           //重新加载订单，以便于当前订单与数据库保持一致
                return;
            }
            refreshOrderdetails();
        }

        void delFood(order_fooditem of)
        {
            // Already sent and settled lines are refused with a message before anything reaches
            // the order.
            if ("已下单" == of._state || "已结账" == of._state)       //已下单、已结账的菜品不能删除
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_xiadancaibulengshan);
                return;
            }
            // The deletion is described as a one-unit line for this order and first seat, with no
            // options, and handled in 快餐 mode.
            if (-2 == current_order.delFood(new order_fooditem(current_order._danhao, current_order.desktops[0]["seatId"].ToString(),of, 1, null), "快餐"))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai);
                if (!current_order.reloadOrder()) MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);           //重新加载订单，以便于当前订单与数据库保持一致
            }
            refreshOrderdetails();
        }

        /// <summary>
        /// Gives away one unit of the line. Only settled lines are refused, so both new and already
        /// sent lines can be gifted.
        /// </summary>
        void zengFood(order_fooditem of)
        {
            if ("已结账" == of._state)        //已结账的菜品不能赠送
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_zengFood_jiezhangcaibunengsong);
                return;
            }
            if (-2 == current_order.zengFood(new order_fooditem(current_order._danhao, current_order.desktops[0]["seatId"].ToString(),of, 1, null)))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_zengFood_zengsongshibai);
                if (!current_order.reloadOrder()) MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);           //重新加载订单，以便于当前订单与数据库保持一致
            }
            refreshOrderdetails();
        }

        /// <summary>
        /// Returns units of a line. Only lines that were sent and not yet settled qualify, and the
        /// dialog supplies a reason and a quantity up to the line count.
        /// </summary>
        void tuiFood(order_fooditem of)
        {
            if ("已结账" == of._state)        //已结账的菜品不能退菜
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tuiFood_jiezhangcaibunengtui);
                return;
            }
            if ("新订单" == of._state)        //未下单的菜品不能退菜
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tuiFood_weixiadan);
                return;
            }

            diandan_tuicailiyou_v2 dlg_liyou = new diandan_tuicailiyou_v2(of._count);
            if (1 != dlg_TMPL2.load_dlg(this, dlg_liyou, Properties.Resources.fr_XiaoShouShouYing_tuicailiyou))
            {
                return;
            }
            // The copy carries the current user as operator, the chosen reason and the returned
            // quantity, so the original line is unchanged until the order is reloaded.
            order_fooditem copy_of = new order_fooditem(of);
            copy_of._diandanuserid = currentInfo.current_user_id;
            copy_of._diandanusername = currentInfo.current_user_loginname;
            copy_of._tuicailiyou_name = dlg_liyou.liyou;
            copy_of._count = dlg_liyou.result_fensu;
            if (-2 == current_order.tuiFood(copy_of))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tuiFood_tuicaishibai);
            }
            // Reloads whether or not the return succeeded, so the screen reflects what storage now
            // holds.
            if (!current_order.reloadOrder()) MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);           //重新加载订单，以便于当前订单与数据库保持一致
            refreshOrderdetails();
        }

        void buFood(string fdid)
        {
        }

        /// <summary>
        /// Shows the dish's picture path and note in a modal window; nothing happens when the
        /// lookup finds no dish.
        /// </summary>
        void jieshaoFood(string fdid)
        {
            List<JsonData> fd_res = new List<JsonData>();
            int iRtn = processor.getFood("", fdid, "", "", "", ref fd_res);
            if (0 >= iRtn) return;

            fr_CaiPingJieShao jieshao = new fr_CaiPingJieShao(fd_res[0]["picPath"].ToString(), fd_res[0]["Note"].ToString());
            jieshao.ShowDialog(this);
        }

        /// <summary>
        /// Sends the order. Settled or already sent orders are refused. After the attempt, whether
        /// it succeeded or failed, the rows are rebuilt and the form closes.
        /// </summary>
        void order_xiadan()
        {
            if ("已结账" == current_order._danState)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_yijiezhangbunengxiadan);
                return;
            }
            else if ("已下单" == current_order._danState)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_yixiaguodan);
                return;
            }

            if (-2 == current_order.xiadan())
            {      
                MessageBox.Show(this,Properties.Resources.fr_DianCai_order_xiadan_xiadanshibai);
                if (!current_order.reloadOrder()) MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);           //重新加载订单，以便于当前订单与数据库保持一致
            }
            else
            {
                MessageBox.Show(this,Properties.Resources.fr_DianCai_order_xiadan_xiadanchenggong);
            }
            loadOrderitems();
            closefr();
        }

        /// <summary>
        /// Parks a non-empty order, then starts a fresh order and rebuilds the screen for it. If a
        /// new order cannot be created, the form closes.
        /// </summary>
        void order_zhanchun()
        {
            if (0 >= current_order.fooditems.Count)
            {
                MessageBox.Show(this,Properties.Resources.fr_tuidan_order_zhanchun_meiyoudiancai);
                return;
            }
            if (-2 == current_order.zhanchun())
            {
                MessageBox.Show(this,Properties.Resources.fr_tuidan_order_zhanchun_zancunshibai);
                return;
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.fr_tuidan_order_zhanchun_zancunchenggong);
                current_order = createNewOrder(this);
                if (null == current_order)
                {
                    closefr();
                    return;
                }
                loadControls();
                tb_findfood.Focus();
            }
        }

        /// <summary>
        /// Swaps in the parked order chosen in the dialog and rebuilds the screen; cancelling keeps
        /// the current order.
        /// </summary>
        void order_getzhanchun()
        {
            sub_SelectZhanChun_kc selectzhanchun = new sub_SelectZhanChun_kc();
            if (1 != dlg_TMPL2.load_dlg(this, selectzhanchun, Properties.Resources.fr_XiaoShouShouYing_huoquzancundingdan))
            {
                return;
            }
            current_order = selectzhanchun.od;
            loadControls();
            tb_findfood.Focus();
        }

        /// <summary>
        /// Settles the order. Then it prints the receipt if a printer is configured, and starts a
        /// new order. An empty order is refused.
        /// </summary>
        void order_jiezhang()
        {
            if (0 >= current_order.fooditems.Count)
            {
                MessageBox.Show(this,Properties.Resources.fr_DianCai_order_jiezhang_kongzhuobunengjiezhang);
                return;
            }
            if ("已结账" != current_order._danState)
            {
                // A negative _money_change blocks settling an unsettled order; the check is
                // skipped for an order already marked settled.
                if (0 > current_order._money_change)
                {
                    MessageBox.Show(this, "付款不足，无法结账！");
                    return;
                }
            }
         

            // Only 2 counts as success; any other result shows the failure message and stops
            // before printing.
            int iRtn = current_order.jiezhang("快餐");
            if (2 == iRtn)
            {
                MessageBox.Show(this,Properties.Resources.fr_XiaoShouShouYing_order_jiezhang_jiezhangchenggong);
            }
            else
            {
                MessageBox.Show(this,Properties.Resources.fr_XiaoShouShouYing_order_jiezhang_jiezhangshibai);
                return;
            }

            string printer = currentInfo.current_printersettings.printer_jiezhang;
            // A configured value of -- skips both openQianxiang and printing. flag_previewprint is
            // passed through to print, and −1 from print shows a receipt failure.
            if (printer.CompareTo("--") != 0)
            {
                if (currentInfo.current_printersettings.flag_open_qianxiang)
                {
                    CommonClass.commonFunction.openQianxiang(printer);
                }

                printlabel_checks plbl = new printlabel_checks(current_order);
                plbl.isJiezhang = true;
                plbl.setPrinter(printer);
                int iRtn_print = CommonClass.commonFunction.print(plbl, currentInfo.current_printersettings.flag_previewprint);
                if (-1 == iRtn_print)
                {
                    MessageBox.Show(this,Properties.Resources.fr_JieZhang_order_jiezhang_dayinshouyintiaoshibai);
                }
            }          


            // After settling, a fresh order replaces this one and the screen is rebuilt. The form
            // closes if creation fails.
            current_order = createNewOrder(this);
            if (null == current_order)
            {
                closefr();
                return;
            }

            loadControls();
            tb_findfood.Focus();
        }

        #endregion
        
        #region 其他辅助代码

        /// <summary>
        /// 刷新 订单的 菜品显示，菜品总数与菜金合计（工作菜单）
        /// </summary>
        void refreshOrderdetails()
        {
            // Redraws rows and totals first, because the amount due below is derived from
            // _totalMoney.
            loadOrderitems();
            loadOrderSum();
            // Rounds the total to whole units by its tenths digit. For example, 12.30 gives tenths
            // 3, so 12.30 − 0.4 = 11.90 converts to 12. And 12.70 gives tenths 7, so 12.80
            // converts to 13.
            if (5 > Convert.ToInt32(current_order._totalMoney * 10) % 10)
            {
                current_order._totalMoney_needpay = Convert.ToInt32(current_order._totalMoney - 0.4M);

            }
            else
            {
                current_order._totalMoney_needpay = Convert.ToInt32(current_order._totalMoney + 0.1M);
            }

            lb_yinshoujinger.setText(Properties.Resources.fr_XiaoShouShouYing_yingshou + "：￥" + current_order._totalMoney_needpay.ToString("0.00"));
            lb_yinshoujinger.Width = CommonClass.commonFunction.widthForString(lb_yinshoujinger.Text, lb_yinshoujinger.Font,this.CreateGraphics());
            // Right-aligns the amount label with the cash box after its text width changes.
            lb_yinshoujinger.Left = tb_xianjing.Right - lb_yinshoujinger.Width;

            // Prefills cash with the amount due. When the value differs, the TextChanged handler
            // updates the cash pay item and the change shown.
            tb_xianjing.Text = current_order._totalMoney_needpay.ToString("0.00");

            tb_xianjing.Focus();
            tb_xianjing.SelectAll();
        }

        /// <summary>
        /// Shows the change returned by the order after pay items were updated.
        /// </summary>
        void refreshShishouZhaoning()
        {
            tb_zhaoning.Text = current_order.refreshZhaoning().ToString();
            decimal shishou=   current_order.refreshShishou();
        }

        /// <summary>
        /// Groups required-option rows by optionType and builds one panel per group, also returned
        /// through op_lst, which is cleared first. The panels are centred inside a panel of the
        /// given size. At least one option is needed, since the first group's width sizes the inner
        /// panel.
        /// </summary>
        CommonClass.myMutilPanel create_foodbixuanxiang(List<JsonData> fd_bixuanxiangs, Size size, ref List<foodBiXuanXiangItem_panel> op_lst)
        {
            op_lst.Clear();

            List<List<JsonData>> bxx_lst = new List<List<JsonData>>();
            // Groups keep first-seen order. For example, types A, B, A become [A, A] then [B],
            // each group keyed by its first row's optionType.
            for (int i = 0; i < fd_bixuanxiangs.Count; i++)
            {
                bool isfind = false;
                for (int j = 0; j < bxx_lst.Count; j++)
                {
                    if (bxx_lst[j][0]["optionType"].ToString().CompareTo(fd_bixuanxiangs[i]["optionType"].ToString()) == 0)
                    {
                        bxx_lst[j].Add(fd_bixuanxiangs[i]);
                        isfind = true;
                        break;
                    }
                }
                if (!isfind)
                {
                    List<JsonData> jd_lst = new List<JsonData>();
                    jd_lst.Add(fd_bixuanxiangs[i]);
                    bxx_lst.Add(jd_lst);
                }
            }

            List<Control> bxx_pl_lst = new List<Control>();
            for (int i = 0; i < bxx_lst.Count; i++)
            {
                foodBiXuanXiangItem_panel item = new foodBiXuanXiangItem_panel();
                item.Tag = i;
                item.init(bxx_lst[i]);

                bxx_pl_lst.Add(item);
                op_lst.Add(item);
            }
            CommonClass.myMutilPanel pl = new CommonClass.myMutilPanel();
            CommonClass.ctlLayout.setWidth(pl, size.Width);
            CommonClass.ctlLayout.setHeight(pl, size.Height);
            pl.Name = "sub_diandan_foodbixuanxiang_pl";

            Panel vpl = new Panel();
            vpl.Height = pl.Height;
            vpl.Width = bxx_pl_lst[0].Width;
            CommonClass.ctlLayout.loadctls(vpl, bxx_pl_lst, 0, CommonClass.layoutStyle.ALIGN_CENTER_V);
            CommonClass.ctlLayout.setParent(pl, vpl);
            CommonClass.ctlLayout.setAlign(vpl, CommonClass.layoutStyle.ALIGN_CENTER);

            return pl;
        }

        /// <summary>
        /// 刷新菜品分页时，分页面板设置
        /// </summary>
        void refreshPageDots()
        {
            // Lights the dot for foods_current_page and resets all others; without dots, when only
            // one page exists, it returns at once.
            if (null == foods_pages_dot_lst) return;
            for (int i = 0; i < foods_pages_dot_lst.Count; i++)
            {
                if (i == foods_current_page)
                {
                    ((CommonClass.myLabel)foods_pages_dot_lst[i]).setBg(Properties.Resources.diandan_dot_down);
                }
                else
                {
                    ((CommonClass.myLabel)foods_pages_dot_lst[i]).setBg(Properties.Resources.diandan_dot);
                }
            }
        }

        /// <summary>
        /// Creates a 快餐 order on the backend for the current user with one customer. It then loads
        /// the saved order back. On failure it shows a message on owner and returns null, which
        /// callers use to close or cancel.
        /// </summary>
        public static order createNewOrder(IWin32Window owner)
        {
            order od = new order();
            od._createUserId = currentInfo.current_user_id;
            od._createUserName = currentInfo.current_user_loginname;
            od._customerNum = 1;
            od._startNote = Properties.Resources.zhidingyizhekou_btn_set_Click_kuaican;                 //表示是快餐生成的订单

            JsonData ol = new JsonData();
            // Only 2 counts as success; ol then holds the saved order used to build the returned
            // object.
            int iRtn_ddzj = processor.modifyOrder_kc(od, "", "", "", "", ref ol);
            if (2 != iRtn_ddzj)
            {
                MessageBox.Show(owner,Properties.Resources.fr_XiaoShouShouYing_createNewOrder_dingdanshibai);
                return null;
            }
            // Rebuilds from the response and reloads so items and totals come from storage rather
            // than the local object.
            od = new order(ol);
            if (!od.reloadOrder("快餐"))
            {
                MessageBox.Show(owner,Properties.Resources.fr_XiaoShouShouYing_createNewOrder_dingdanshibai);
                return null;
            }

            return od;
        }

        /// <summary>
        /// Central close path used by back, the title close button, sending and failed order
        /// creation.
        /// </summary>
        void closefr()
        {
            this.Close();
        }
        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the panels and labels with starting bounds and background images and nests them
        /// under right_pl, left_pl and title_pl. loadControls replaces most sizes and positions at
        /// runtime.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_XiaoShouShouYing));
            this.foods_pl = new System.Windows.Forms.Panel();
            this.right_pl = new System.Windows.Forms.Panel();
            this.workmenu_pl = new System.Windows.Forms.Panel();
            this.worksubmenu_pl = new System.Windows.Forms.Panel();
            this.order_details_title_pl = new System.Windows.Forms.Panel();
            this.order_details_pl = new System.Windows.Forms.Panel();
            this.line_top_pl = new System.Windows.Forms.Panel();
            this.left_pl = new System.Windows.Forms.Panel();
            this.line_right_pl = new System.Windows.Forms.Panel();
            this.line_left_pl = new System.Windows.Forms.Panel();
            this.line_bottom_pl = new System.Windows.Forms.Panel();
            this.foodstype_lv1_pl = new System.Windows.Forms.Panel();
            this.foods_bottom_pl = new System.Windows.Forms.Panel();
            this.find_pl = new System.Windows.Forms.Panel();
            this.content_foods_more_pl = new System.Windows.Forms.Panel();
            this.foodstype_lv2_pl = new System.Windows.Forms.Panel();
            this.title_pl = new System.Windows.Forms.Panel();
            this.order_xiaoji_pl = new System.Windows.Forms.Panel();
            this.order_top_pl = new System.Windows.Forms.Panel();
            this.btn_close = new CommonClass.myLabel();
            this.lb_loginuser = new CommonClass.myLabel();
            this.title = new CommonClass.myLabel();
            this.btn_min = new CommonClass.myLabel();
            this.right_pl.SuspendLayout();
            this.left_pl.SuspendLayout();
            this.foods_bottom_pl.SuspendLayout();
            this.title_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // foods_pl
            // 
            this.foods_pl.Location = new System.Drawing.Point(18, 113);
            this.foods_pl.Name = "foods_pl";
            this.foods_pl.Size = new System.Drawing.Size(175, 125);
            this.foods_pl.TabIndex = 0;
            // 
            // right_pl
            // 
            this.right_pl.BackColor = System.Drawing.Color.White;
            this.right_pl.Controls.Add(this.order_xiaoji_pl);
            this.right_pl.Controls.Add(this.workmenu_pl);
            this.right_pl.Controls.Add(this.worksubmenu_pl);
            this.right_pl.Controls.Add(this.order_details_title_pl);
            this.right_pl.Controls.Add(this.order_top_pl);
            this.right_pl.Controls.Add(this.order_details_pl);
            this.right_pl.Location = new System.Drawing.Point(324, 92);
            this.right_pl.Name = "right_pl";
            this.right_pl.Size = new System.Drawing.Size(200, 313);
            this.right_pl.TabIndex = 8;
            // 
            // workmenu_pl
            // 
            this.workmenu_pl.BackgroundImage = Properties.Resources.diancai_workmenu_bg;
            this.workmenu_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.workmenu_pl.Location = new System.Drawing.Point(14, 253);
            this.workmenu_pl.Name = "workmenu_pl";
            this.workmenu_pl.Size = new System.Drawing.Size(173, 55);
            this.workmenu_pl.TabIndex = 0;
            // 
            // worksubmenu_pl
            // 
            this.worksubmenu_pl.BackgroundImage = Properties.Resources.bg1;
            this.worksubmenu_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.worksubmenu_pl.Location = new System.Drawing.Point(14, 214);
            this.worksubmenu_pl.Name = "worksubmenu_pl";
            this.worksubmenu_pl.Size = new System.Drawing.Size(173, 33);
            this.worksubmenu_pl.TabIndex = 0;
            // 
            // order_details_title_pl
            // 
            this.order_details_title_pl.BackgroundImage = Properties.Resources.diancai_order_detail_title_bg;
            this.order_details_title_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.order_details_title_pl.Location = new System.Drawing.Point(14, 46);
            this.order_details_title_pl.Name = "order_details_title_pl";
            this.order_details_title_pl.Size = new System.Drawing.Size(173, 48);
            this.order_details_title_pl.TabIndex = 0;
            // 
            // order_details_pl
            // 
            this.order_details_pl.Location = new System.Drawing.Point(14, 100);
            this.order_details_pl.Name = "order_details_pl";
            this.order_details_pl.Size = new System.Drawing.Size(173, 66);
            this.order_details_pl.TabIndex = 0;
            // 
            // line_top_pl
            // 
            this.line_top_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_top_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_top_pl.Location = new System.Drawing.Point(19, 98);
            this.line_top_pl.Name = "line_top_pl";
            this.line_top_pl.Size = new System.Drawing.Size(175, 10);
            this.line_top_pl.TabIndex = 3;
            // 
            // left_pl
            // 
            this.left_pl.BackColor = System.Drawing.Color.White;
            this.left_pl.Controls.Add(this.line_top_pl);
            this.left_pl.Controls.Add(this.line_right_pl);
            this.left_pl.Controls.Add(this.line_left_pl);
            this.left_pl.Controls.Add(this.line_bottom_pl);
            this.left_pl.Controls.Add(this.foodstype_lv1_pl);
            this.left_pl.Controls.Add(this.foods_bottom_pl);
            this.left_pl.Controls.Add(this.foodstype_lv2_pl);
            this.left_pl.Controls.Add(this.foods_pl);
            this.left_pl.Location = new System.Drawing.Point(63, 92);
            this.left_pl.Name = "left_pl";
            this.left_pl.Size = new System.Drawing.Size(226, 313);
            this.left_pl.TabIndex = 7;
            // 
            // line_right_pl
            // 
            this.line_right_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_right_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_right_pl.Location = new System.Drawing.Point(199, 113);
            this.line_right_pl.Name = "line_right_pl";
            this.line_right_pl.Size = new System.Drawing.Size(10, 173);
            this.line_right_pl.TabIndex = 4;
            // 
            // line_left_pl
            // 
            this.line_left_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_left_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_left_pl.Location = new System.Drawing.Point(3, 112);
            this.line_left_pl.Name = "line_left_pl";
            this.line_left_pl.Size = new System.Drawing.Size(10, 174);
            this.line_left_pl.TabIndex = 1;
            // 
            // line_bottom_pl
            // 
            this.line_bottom_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_bottom_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_bottom_pl.Location = new System.Drawing.Point(18, 292);
            this.line_bottom_pl.Name = "line_bottom_pl";
            this.line_bottom_pl.Size = new System.Drawing.Size(175, 10);
            this.line_bottom_pl.TabIndex = 2;
            // 
            // foodstype_lv1_pl
            // 
            this.foodstype_lv1_pl.BackgroundImage = Properties.Resources.diancai_cailei_lvl1_bg;
            this.foodstype_lv1_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.foodstype_lv1_pl.Location = new System.Drawing.Point(19, 3);
            this.foodstype_lv1_pl.Name = "foodstype_lv1_pl";
            this.foodstype_lv1_pl.Size = new System.Drawing.Size(175, 40);
            this.foodstype_lv1_pl.TabIndex = 0;
            // 
            // foods_bottom_pl
            // 
            this.foods_bottom_pl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("foods_bottom_pl.BackgroundImage")));
            this.foods_bottom_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.foods_bottom_pl.Controls.Add(this.find_pl);
            this.foods_bottom_pl.Controls.Add(this.content_foods_more_pl);
            this.foods_bottom_pl.Location = new System.Drawing.Point(18, 244);
            this.foods_bottom_pl.Name = "foods_bottom_pl";
            this.foods_bottom_pl.Size = new System.Drawing.Size(175, 42);
            this.foods_bottom_pl.TabIndex = 0;
            // 
            // find_pl
            // 
            this.find_pl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("find_pl.BackgroundImage")));
            this.find_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.find_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.find_pl.Location = new System.Drawing.Point(83, 3);
            this.find_pl.Name = "find_pl";
            this.find_pl.Size = new System.Drawing.Size(74, 22);
            this.find_pl.TabIndex = 1;
            // 
            // content_foods_more_pl
            // 
            this.content_foods_more_pl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("content_foods_more_pl.BackgroundImage")));
            this.content_foods_more_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.content_foods_more_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.content_foods_more_pl.Location = new System.Drawing.Point(3, 3);
            this.content_foods_more_pl.Name = "content_foods_more_pl";
            this.content_foods_more_pl.Size = new System.Drawing.Size(74, 22);
            this.content_foods_more_pl.TabIndex = 1;
            // 
            // foodstype_lv2_pl
            // 
            this.foodstype_lv2_pl.BackgroundImage = Properties.Resources.diancai_cailei_lvl2_bg;
            this.foodstype_lv2_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.foodstype_lv2_pl.Location = new System.Drawing.Point(19, 53);
            this.foodstype_lv2_pl.Name = "foodstype_lv2_pl";
            this.foodstype_lv2_pl.Size = new System.Drawing.Size(175, 39);
            this.foodstype_lv2_pl.TabIndex = 0;
            // 
            // title_pl
            // 
            this.title_pl.BackgroundImage = Properties.Resources.fr_title_bg;
            this.title_pl.Controls.Add(this.btn_close);
            this.title_pl.Controls.Add(this.lb_loginuser);
            this.title_pl.Controls.Add(this.title);
            this.title_pl.Controls.Add(this.btn_min);
            this.title_pl.Location = new System.Drawing.Point(47, 39);
            this.title_pl.Name = "title_pl";
            this.title_pl.Size = new System.Drawing.Size(491, 29);
            this.title_pl.TabIndex = 6;
            // 
            // order_xiaoji_pl
            // 
            this.order_xiaoji_pl.BackColor = System.Drawing.SystemColors.Control;
            this.order_xiaoji_pl.BackgroundImage = Properties.Resources.jiezhang_xiaoji_bg;
            this.order_xiaoji_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.order_xiaoji_pl.Location = new System.Drawing.Point(14, 172);
            this.order_xiaoji_pl.Name = "order_xiaoji_pl";
            this.order_xiaoji_pl.Size = new System.Drawing.Size(173, 36);
            this.order_xiaoji_pl.TabIndex = 1;
            // 
            // order_top_pl
            // 
            this.order_top_pl.Location = new System.Drawing.Point(14, 3);
            this.order_top_pl.Name = "order_top_pl";
            this.order_top_pl.Size = new System.Drawing.Size(173, 37);
            this.order_top_pl.TabIndex = 0;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(454, 3);
            this.btn_close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(23, 22);
            this.btn_close.TabIndex = 0;
            this.btn_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_loginuser
            // 
            this.lb_loginuser.Location = new System.Drawing.Point(320, 3);
            this.lb_loginuser.Margin = new System.Windows.Forms.Padding(0);
            this.lb_loginuser.Name = "lb_loginuser";
            this.lb_loginuser.Size = new System.Drawing.Size(103, 22);
            this.lb_loginuser.TabIndex = 0;
            this.lb_loginuser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(69, 3);
            this.title.Margin = new System.Windows.Forms.Padding(0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(103, 22);
            this.title.TabIndex = 0;
            this.title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_min
            // 
            this.btn_min.Location = new System.Drawing.Point(427, 3);
            this.btn_min.Margin = new System.Windows.Forms.Padding(0);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(23, 22);
            this.btn_min.TabIndex = 0;
            this.btn_min.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fr_XiaoShouShouYing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 445);
            this.Controls.Add(this.right_pl);
            this.Controls.Add(this.title_pl);
            this.Controls.Add(this.left_pl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fr_XiaoShouShouYing";
            this.ShowInTaskbar = false;
            this.Text = "fr_XiaoShouShouYing";
            this.right_pl.ResumeLayout(false);
            this.left_pl.ResumeLayout(false);
            this.foods_bottom_pl.ResumeLayout(false);
            this.title_pl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created panels; loadControls resizes them and the load methods fill them with
        /// generated controls.
        /// </summary>
        private System.Windows.Forms.Panel workmenu_pl;
        private System.Windows.Forms.Panel foods_pl;
        private System.Windows.Forms.Panel right_pl;
        private System.Windows.Forms.Panel worksubmenu_pl;
        private System.Windows.Forms.Panel order_details_title_pl;
        private System.Windows.Forms.Panel order_details_pl;
        private System.Windows.Forms.Panel find_pl;
        private CommonClass.myLabel btn_close;
        private System.Windows.Forms.Panel title_pl;
        private CommonClass.myLabel lb_loginuser;
        private CommonClass.myLabel title;
        private CommonClass.myLabel btn_min;
        private System.Windows.Forms.Panel foodstype_lv2_pl;
        private System.Windows.Forms.Panel line_top_pl;
        private System.Windows.Forms.Panel content_foods_more_pl;
        private System.Windows.Forms.Panel left_pl;
        private System.Windows.Forms.Panel line_right_pl;
        private System.Windows.Forms.Panel line_left_pl;
        private System.Windows.Forms.Panel line_bottom_pl;
        private System.Windows.Forms.Panel foodstype_lv1_pl;
        private System.Windows.Forms.Panel foods_bottom_pl;
        private System.Windows.Forms.Panel order_xiaoji_pl;
        private System.Windows.Forms.Panel order_top_pl;

        #endregion
    }
}
