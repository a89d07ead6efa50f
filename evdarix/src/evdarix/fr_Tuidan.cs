/*
 * Runs a borderless, full-screen form where food can be picked and added to a given order, and the
 * order can then be checked out with the mode "退单". One side has a menu browser: two rows of food
 * categories, a paged grid of foods and a search box. The other side has the order header, its
 * lines, totals, the amount inputs and two work buttons. fr_tuidan_Load calls loadControls, which
 * places panels in a fixed order because each one is positioned from one placed before it. Clicks
 * update the current_* index fields before the panels that depend on them are reloaded. After
 * checkout, createNewOrder supplies a fresh order and the layout is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LitJson;

namespace evdarix
{
    public partial class fr_tuidan : Form
    {
        
        #region 定义

        /// <summary>
        /// Names given to the two buttons built in loadWorkMenu. workmenu_Click compares the
        /// clicked control's Name with these constants, so a button's Name and its constant must
        /// stay identical.
        /// </summary>
        private class WorkMenu
        {
            public const string fanhui = "返回";            
            public const string jiezhang = "结账";            
        }
        /// <summary>
        /// Keys that worksubmenu_Click compares with the sender's Name to choose which operation
        /// runs on the selected order line.
        /// </summary>
        private class WorkSubMenu
        {
            public const string tei = "特";
            public const string zeng = "赠";
            public const string shan = "删";
            public const string tui = "退";
            public const string bu = "补";            
            public const string jieshao = "介";
        }

        /// <summary>
        /// Labels of the pop-up menu built by createWork_rightmenu. Each item's Name is set to one
        /// of these, and rightmenubtn_Click compares the sender's Name against them.
        /// </summary>
        private class RightMenu
        {
            public const string diancai = "点菜";            
            public const string jieshao = "介绍";            
        }

        
        /// <summary>
        /// Replaced by the constructor argument and again after checkout. Every order panel reads
        /// from this object, so loadControls must run again whenever it is replaced.
        /// </summary>
        private order current_order = new order();
        /// <summary>
        /// Level-1 category buttons in display order; each element's Tag equals its index. The
        /// field is null after a failed or empty load, and loadFoodstype_lv2 and loadFoods then
        /// return early.
        /// </summary>
        private List<Control> foodstype_lv1_btns_lst = null;
        private int current_foodstype_lv1 = 0;
        private List<Control> foodstype_lv2_btns_lst = null;
        private int current_foodstype_lv2 = 0;
        private List<Control> foods_btns_lst = null;
        /// <summary>
        /// Index into foods_btns_lst of the last clicked food; -1 until a food is clicked. The list
        /// is rebuilt on every loadFoods, so foodbtn_Click checks this index against the list's
        /// Count before reusing it.
        /// </summary>
        private int current_food = -1;
        private List<Control> order_foods_btns_lst = null;
        /// <summary>
        /// Index into current_order.fooditems of the highlighted line. -1 means no line, and it is
        /// also the value IndexOf returns when the item is not found.
        /// </summary>
        private int current_order_foods_select = -1;

        /// <summary>
        /// loadWorkSubMenu replaces tb_xianjing, tb_yuandanhao, tb_beizhu and lb_yinshoujinger with
        /// new instances each time it runs, so code reading these fields gets the latest ones.
        /// tb_findfood keeps this single instance.
        /// </summary>
        TextBox tb_findfood = new TextBox();
        TextBox tb_xianjing = new TextBox();
        TextBox tb_yuandanhao = new TextBox();
        TextBox tb_beizhu = new TextBox();
        CommonClass.myLabel lb_yinshoujinger = new CommonClass.myLabel();
        
        /// <summary>
        /// Pop-up menu panel; its Tag is set to false each time the menu is hidden.
        /// </summary>
        CommonClass.myMutilPanel rightmenu_pl = new CommonClass.myMutilPanel();
        string[] rightmenu_items = new string[] { RightMenu.diancai, RightMenu.jieshao };

        /// <summary>
        /// Page-indicator dots created by loadFoods_more. foods_current_page is the zero-based page
        /// shown, and foods_pages is the page count derived from the food grid's content height.
        /// </summary>
        List<Control> foods_pages_dot_lst = null;
        int foods_current_page = 0;
        int foods_pages = 1;
        #endregion

        #region 窗体初始化
        
        /// <summary>
        /// InitializeComponent must run first because it creates the designer panels recoloured
        /// below. The order passed in replaces the default one from the field initializer.
        /// </summary>
        public fr_tuidan(order _od)
        {
            InitializeComponent();

            current_order = _od;

            foods_pl.BackColor = Color.FromArgb(246, 244, 238);
            order_details_pl.BackColor = Color.FromArgb(244, 244, 244); 
        }
        /// <summary>
        /// Builds the full layout once the form loads, then moves focus to the food search box.
        /// </summary>
        private void fr_tuidan_Load(object sender, EventArgs e)
        {
            loadControls();
            tb_findfood.Focus();
        }
        /// <summary>
        /// Sizes every panel from the working area and fills it with content. Several steps depend
        /// on earlier ones: foodstype_lv2_pl goes under foodstype_lv1_pl only after
        /// loadFoodstype_lv1 has set that panel's height. The border lines go under
        /// foodstype_lv2_pl, and loadFoods fits foods_pl between line_top_pl and foods_bottom_pl.
        /// Checkout calls this method again to redraw with the new order.
        /// </summary>
        private void loadControls()
        {
            title.Text = sysInfo.APPNAME + "  " + shop.getShopName(currentInfo.current_shopinfo);
            sysInfo.ScreenArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;

            sysInfo.ShowArea = SystemInformation.WorkingArea;
            
            // ctlLayout.init receives the working-area size and the paging-button settings before
            // any ctlLayout.getLength or SHOWAREA value below is read.
            CommonClass.ctlLayout.init(sysInfo.ShowArea.Width, sysInfo.ShowArea.Height, 
                sysInfo.morebtn_W, sysInfo.morebtn_H, sysInfo.morebtn_bg_up_L, null, null, 
                sysInfo.morepagebtn_bg);
            
            // The borderless form takes the size reported by ctlLayout and is pinned to the
            // top-left corner of the screen.
            this.Width = CommonClass.ctlLayout.SHOWAREA_W;
            this.Height = CommonClass.ctlLayout.SHOWAREA_H;
            this.Top = 0;
            this.Left = 0;

            int gap = CommonClass.ctlLayout.getLength(15);//15;
            int gap_internal = CommonClass.ctlLayout.getLength(10);//10;
            int gap_bottom = CommonClass.ctlLayout.getLength(10);//10;
            int gap_right = CommonClass.ctlLayout.getLength(10);//10;
            int gap_onecontrol = CommonClass.ctlLayout.getLength(15);//15;
            int gap_tl = CommonClass.ctlLayout.getLength(2);//2
            int title_h = CommonClass.ctlLayout.getLength(40);//40
            title_pl.Width = this.Width;
            title_pl.Height = title_h;
            title_pl.Top = 0;
            title_pl.Left = 0;
            title.Font = sysInfo.TITLE_FONT;
            title.ForeColor = sysInfo.TITLE_COLOR;
            title.Width = (int)CommonClass.commonFunction.widthForString(title.Text, title.Font, CreateGraphics());
            title.Height = Convert.ToInt32(title.Font.GetHeight());
            title.Top = (title_pl.Height - title.Height) / 2;
            title.Left = gap_tl;
            title.setBg(Properties.Resources.fr_title_bg);
            // The title buttons are square: the title bar height minus a gap_tl margin on each
            // side. With title_h 40 and gap_tl 2 they are 36 by 36.
            int sizebtn = title_pl.Height - gap_tl * 2;
            int btnsize = sizebtn;

            loadLoginUer();
            lb_loginuser.Font = sysInfo.TITLE_FONT;
            lb_loginuser.ForeColor = sysInfo.TITLE_COLOR;
            lb_loginuser.Width = (int)CommonClass.commonFunction.widthForString(lb_loginuser.Text, lb_loginuser.Font, CreateGraphics());
            lb_loginuser.Height = Convert.ToInt32(lb_loginuser.Font.GetHeight());
            lb_loginuser.Top = (title_pl.Height - lb_loginuser.Height) / 2;
            // Right-aligns the login label just before the two button slots. With a title bar 800
            // wide, buttons 36 wide and a label 150 wide, Left = 800 - 76 - 150 - 4 = 570. The
            // minimise button then sits at 724 and the close button at 762.
            lb_loginuser.Left = title_pl.Width - (btnsize + gap_tl) * 2 - lb_loginuser.Width - gap_tl * 2;
            lb_loginuser.setBg(Properties.Resources.fr_title_bg);

            btn_min.Width = btnsize;
            btn_min.Height = sizebtn;
            btn_min.Top = gap_tl;
            btn_min.Left = title_pl.Width - (btnsize + gap_tl) * 2;
            btn_min.setBg(Properties.Resources.fr_min, Properties.Resources.fr_min_down, Properties.Resources.fr_min_cover);
            // The handler is removed before it is added so only one subscription remains, even
            // though loadControls runs again after every checkout.
            btn_min.Click -= new EventHandler(btn_min_Click);
            btn_min.Click += new EventHandler(btn_min_Click);
            // The minimise button keeps its slot while hidden, so the login label's position does
            // not depend on its visibility.
            btn_min.Visible = false;
            

            btn_close.Width = btnsize;
            btn_close.Height = sizebtn;
            btn_close.Top = gap_tl;
            btn_close.Left = title_pl.Width - (btnsize + gap_tl);
            btn_close.setBg(Properties.Resources.fr_close, Properties.Resources.fr_close_down, Properties.Resources.fr_close_cover);
            btn_close.Click -= new EventHandler(btn_close_Click);
            btn_close.Click += new EventHandler(btn_close_Click);
            
            // right_pl is placed at the left edge with a fixed scaled width. left_pl takes the
            // remaining width, starting at right_pl's right edge.
            right_pl.Width = CommonClass.ctlLayout.getLength(361);
            right_pl.Height = this.Height - title_pl.Height;
            right_pl.Top = title_pl.Bottom;
            right_pl.Left = 0;

            left_pl.Width = this.Width - right_pl.Width;
            left_pl.Height = right_pl.Height;
            left_pl.Top = title_pl.Bottom;
            left_pl.Left = right_pl.Right;

            foods_bottom_pl.Width = left_pl.Width - gap - gap_right;
            foods_bottom_pl.Height = CommonClass.ctlLayout.getLength(50);
            // Anchors the search and paging strip to the bottom of left_pl, one pixel above the
            // bottom gap, so line_bottom_pl can sit below it.
            foods_bottom_pl.Top = left_pl.Height - (gap_bottom + 1) - foods_bottom_pl.Height;
            foods_bottom_pl.Left = gap + 1;
            content_foods_more_pl.Height = foods_bottom_pl.Height;
            content_foods_more_pl.Left = 0;
            content_foods_more_pl.Top = 0;

            find_pl.Height = foods_bottom_pl.Height;
            find_pl.Top = 0;
            
            // loadFoodsBottom uses find_pl's height and its parent's width, both set just above,
            // to right-align the search controls.
            loadFoodsBottom();

            foodstype_lv1_pl.Width = left_pl.Width;
            foodstype_lv1_pl.Top = 0;
            foodstype_lv1_pl.Left = 0;
            
            // loadFoodstype_lv1 sets foodstype_lv1_pl.Height from the number of button rows it
            // needs, which is why foodstype_lv2_pl is placed only after this call.
            loadFoodstype_lv1();
            
            foodstype_lv2_pl.Width = left_pl.Width;
            foodstype_lv2_pl.Top = foodstype_lv1_pl.Bottom;
            foodstype_lv2_pl.Left = 0;
            
            loadFoodstype_lv2();

            // Four 1-pixel panels frame the food area. The top line sits under the second category
            // row, the bottom line sits at the panel's bottom gap, and the two side lines span
            // between them.
            line_top_pl.Width = line_top_pl.Parent.Width - gap_right - gap;
            line_top_pl.Height = 1;
            line_top_pl.Top = foodstype_lv2_pl.Bottom + gap_internal;
            line_top_pl.Left = gap;
            line_bottom_pl.Width = line_top_pl.Width;
            line_bottom_pl.Height = 1;
            line_bottom_pl.Top = line_bottom_pl.Parent.Height - gap_bottom - line_bottom_pl.Height;
            line_bottom_pl.Left = gap;
            line_left_pl.Height = line_bottom_pl.Bottom - line_top_pl.Top;
            line_left_pl.Width = 1;
            line_left_pl.Top = line_top_pl.Top;
            line_left_pl.Left = gap;
            line_right_pl.Height = line_left_pl.Height;
            line_right_pl.Width = 1;
            line_right_pl.Top = line_left_pl.Top;
            line_right_pl.Left = line_right_pl.Parent.Width - gap_right - line_right_pl.Width;

            // Must run after the lines and foods_bottom_pl are placed, because loadFoods sizes
            // foods_pl from line_top_pl.Bottom, line_left_pl.Right and foods_bottom_pl.Top.
            loadFoods();
            
            workmenu_pl.Width = right_pl.Width;
            workmenu_pl.Height = CommonClass.ctlLayout.getLength(138);
            // The order column is built from the bottom up: work buttons at the bottom, the amount
            // inputs above them, and the totals strip above those.
            workmenu_pl.Top = workmenu_pl.Parent.Height - workmenu_pl.Height;
            workmenu_pl.Left = 0;
            loadWorkMenu();
            worksubmenu_pl.Width = worksubmenu_pl.Parent.Width;
            worksubmenu_pl.Height = CommonClass.ctlLayout.getLength(160);
            worksubmenu_pl.Top = workmenu_pl.Top - worksubmenu_pl.Height;
            worksubmenu_pl.Left = 0;
            // loadWorkSubMenu recalculates worksubmenu_pl's height and Top from its own contents,
            // so order_xiaoji_pl must be positioned after this call.
            loadWorkSubMenu();
            
            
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
            order_xiaoji_pl.Top = worksubmenu_pl.Top - order_xiaoji_pl.Height;
            order_xiaoji_pl.Left = 0;
            
            order_details_pl.Width = order_details_pl.Parent.Width;
            // The line-item list gets whatever height remains between the column header and the
            // totals strip.
            order_details_pl.Height = order_xiaoji_pl.Top - order_details_title_pl.Bottom;
            order_details_pl.Top = order_details_title_pl.Bottom;
            order_details_pl.Left = order_details_title_pl.Left;

            
            
            // refreshOrderdetails reloads the items and totals again itself. It also fills the
            // amount fields from the rounded total, so it must follow loadWorkSubMenu, which
            // creates those fields.
            loadOrderitems();
            loadOrderSum();
            refreshOrderdetails();
            
        }

        #endregion
        

        #region 载入食品类型、菜品和订单明细
        /// <summary>
        /// Rebuilds the first category row from processor.getFoodType with parent "" and level "1".
        /// A negative result shows an error and a zero result adds no buttons; in both cases the
        /// list is set to null. When the result is above 1, a leading "全部" button with an empty
        /// Name is added. Each Tag is then one higher than the button's json_lst index.
        /// </summary>
        private void loadFoodstype_lv1()
        {
            foodstype_lv1_pl.Controls.Clear();

            int gap = CommonClass.ctlLayout.getLength(14);
            int height = CommonClass.ctlLayout.getLength(40);
            int width_tmp = CommonClass.ctlLayout.getLength(80);
            List<JsonData> json_lst = new List<JsonData>();
            int result = processor.getFoodType("", "1", ref json_lst);
            if (result < 0)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoodstype_lv1_yijicaileijiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                foodstype_lv1_btns_lst = null;
                return;
            }
            if (result == 0)
            {
                foodstype_lv1_btns_lst = null;
                return;
            }

            int width_total = 0;
            List<Control> lst = new List<Control>();
            CommonClass.myLabel lb = new CommonClass.myLabel();
            int tag = 0;
            if (result > 1)
            {
                lb.Tag = tag++;
                lb.Name = string.Empty;
                lb.setText("全部");
                lb.setWidth(width_tmp, true);
                lb.setHeight(height);
                lb.Click += new EventHandler(foodstype_lv1_btn_Click);
                lst.Add(lb);
                width_total += lb.Width;
            }
            
            for (int i = 0; i < json_lst.Count; i++)
            {
                lb = new CommonClass.myLabel();
                lb.Tag = tag++;
                lb.Name = json_lst[i]["sjclId"].ToString();
                lb.setText(json_lst[i]["sjclName"].ToString());
                lb.setWidth(width_tmp, true);
                lb.setHeight(height);
                lb.Click += new EventHandler(foodstype_lv1_btn_Click);
                lst.Add(lb);
                width_total += lb.Width;
            }
            foodstype_lv1_btns_lst = lst;
            // With more than one button, the first real category is selected. Otherwise
            // current_foodstype_lv1 keeps its previous value.
            if (foodstype_lv1_btns_lst.Count > 1)
            {
                current_foodstype_lv1 = 1;
            }
            appFunction.resetBtnsBg(current_foodstype_lv1, foodstype_lv1_btns_lst, Properties.Resources.diancai_foodtype1, Properties.Resources.diancai_foodtype1_down, Properties.Resources.diancai_foodtype1_cover);

            // Rows needed, rounded up. Buttons totalling 500 wide in a 226-wide panel give 500/226
            // = 2 with remainder 48, so 3 rows. With height 40 and gap 14, the panel becomes
            // (40+14)*3+14 = 176 high.
            int column = width_total / foodstype_lv1_pl.Width;
            if ((width_total % foodstype_lv1_pl.Width) > 0)
            {
                column++;
            }
            foodstype_lv1_pl.Height = (height + gap) * column + gap;
            CommonClass.ctlLayout.loadctls(foodstype_lv1_pl, lst, gap, true, Properties.Resources.diancai_cailei_lvl1_bg);
            
        }
        private void loadFoodstype_lv2()
        {
            loadFoodstype_lv2(-1);
        }

        /// <summary>
        /// Rebuilds the second category row for the selected level-1 button. The button with an
        /// empty Name has no subcategories, so the list becomes null and the panel stays empty. In
        /// that case the panel keeps its previous height. The parameterless overload passes -1,
        /// which falls through to the default selection rule below.
        /// </summary>
        private void loadFoodstype_lv2(int selectindex)
        {
            foodstype_lv2_pl.Controls.Clear();

            int gap = CommonClass.ctlLayout.getLength(14);
            int height = CommonClass.ctlLayout.getLength(30);
            int width = CommonClass.ctlLayout.getLength(54);

            // When level one failed to load, this returns before touching foodstype_lv2_btns_lst.
            if (foodstype_lv1_btns_lst == null)
            {
                return;
            }
            if (foodstype_lv1_btns_lst[current_foodstype_lv1].Name.Length <= 0)
            {
                foodstype_lv2_btns_lst = null;
                return;
            }
            
            List<JsonData> json_lst = new List<JsonData>();
            // The selected level-1 button's Name holds its sjclId, which is passed as the parent
            // id together with level "2".
            int result = processor.getFoodType(foodstype_lv1_btns_lst[current_foodstype_lv1].Name, "2", ref json_lst);
            if (result < 0)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoodstype_lv2_erjicaileijiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                foodstype_lv2_btns_lst = null;
                return;
            }
            if (result == 0)
            {
                foodstype_lv2_btns_lst = null;
                return;
            }
            int width_total = 0;
            List<Control> lst = new List<Control>();
            CommonClass.myLabel lb = new CommonClass.myLabel();
            int tag = 0;
            if (result > 1)
            {
                lb.Tag = tag++;
                lb.Name = string.Empty;
                lb.setText(Properties.Resources.fr_XiaoShouShouYing_quanbu);
                lb.setWidth(width, true);
                lb.setHeight(height);
                lb.Click += new EventHandler(foodstype_lv2_btn_Click);
                lst.Add(lb);
                width_total += lb.Width;
            }

            for (int i = 0; i < json_lst.Count; i++)
            {
                lb = new CommonClass.myLabel();
                lb.Tag = tag++;
                lb.Name = json_lst[i]["sjclId"].ToString();
                lb.setText(json_lst[i]["sjclName"].ToString());
                lb.setWidth(width, true);
                lb.setHeight(height);
                lb.Click += new EventHandler(foodstype_lv2_btn_Click);
                lst.Add(lb);
                width_total += lb.Width;
            }
            foodstype_lv2_btns_lst = lst;
            // A valid selectindex wins. Otherwise the first real subcategory is chosen when there
            // is more than one button, else index 0 is used.
            if (selectindex >= 0 && selectindex < foodstype_lv2_btns_lst.Count)
            {
                current_foodstype_lv2 = selectindex;
            }
            else if (foodstype_lv2_btns_lst.Count > 1)
            {
                current_foodstype_lv2 = 1;
            }
            else
            {
                current_foodstype_lv2 = 0;
            }
            appFunction.resetBtnsBg(current_foodstype_lv2, foodstype_lv2_btns_lst, Properties.Resources.diancai_foodtype2, Properties.Resources.diancai_foodtype2_down, Properties.Resources.diancai_foodtype2_cover);

            // Same rounded-up row count as level one, using this panel's width and button sizes.
            int column = width_total / foodstype_lv2_pl.Width;
            if ((width_total % foodstype_lv2_pl.Width) > 0)
            {
                column++;
            }
            foodstype_lv2_pl.Height = (height + gap) * column + gap;

            CommonClass.ctlLayout.loadctls(foodstype_lv2_pl, lst, gap, true, Properties.Resources.diancai_cailei_lvl2_bg);
        }

        private void loadFoods()
        {
            loadFoods(string.Empty);
        }

        /// <summary>
        /// Fills the food grid. A non-empty condition searches all foods by that text and selects
        /// index 0 in both category rows. An empty condition loads the foods of the current
        /// category. Every request passes the status "正常".
        /// </summary>
        private void loadFoods(string condition)
        {
            foods_pl.Controls.Clear();
            
            int gap = 10;

            int height = CommonClass.ctlLayout.getLength(96);
            int width = CommonClass.ctlLayout.getLength(96);

            if (foodstype_lv1_btns_lst == null)
            {
                return;
            }

            List<JsonData> json_lst = new List<JsonData>();
            
            if (condition.Length > 0)
            {
                int result_tmp = processor.getFood(string.Empty, string.Empty, string.Empty, condition, "正常", ref json_lst);
                if (result_tmp < 0)
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoods_caipinjiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                // Search results are not tied to a category, so index 0 is highlighted on level
                // one. loadFoodstype_lv2(0) then rebuilds level two for that button, and leaves it
                // empty when that button's Name is empty.
                current_foodstype_lv1 = 0;
                appFunction.resetBtnsBg(current_foodstype_lv1, foodstype_lv1_btns_lst, Properties.Resources.diancai_foodtype1, Properties.Resources.diancai_foodtype1_down, Properties.Resources.diancai_foodtype1_cover);
                loadFoodstype_lv2(0);
            }
            else
            {
                // The level-1 id is the default. A selected subcategory with a non-empty Name
                // overrides it, while the empty-named subcategory button keeps the level-1 id.
                // When the level-1 button is also empty-named, an empty type id is sent.
                string type_id = foodstype_lv1_btns_lst[current_foodstype_lv1].Name;
                if (foodstype_lv2_btns_lst != null && foodstype_lv2_btns_lst.Count > 0 && foodstype_lv2_btns_lst[current_foodstype_lv2].Name.Length > 0)
                {
                    type_id = foodstype_lv2_btns_lst[current_foodstype_lv2].Name;
                }
                int result = processor.getFood(type_id, string.Empty, string.Empty, string.Empty, "正常", ref json_lst);
                if (result < 0)
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoods_caipinjiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
            }

            List<Control> lst_tmp = new List<Control>();
            for (int i = 0; i < json_lst.Count; i++)
            {
                food fd_tmp = new food(json_lst[i]);
                food_panel item = new food_panel();
                // Tag is the panel's index in foods_btns_lst; foodbtn_Click uses it to find the
                // panel again.
                item.Tag = i;
                item.init(fd_tmp, width, height);
                item.Click += new EventHandler(foodbtn_Click);
                item.setBg(item.bg_up, item.bg_down, item.bg_cover);
                lst_tmp.Add(item);
            }
            foods_btns_lst = lst_tmp;
            // foods_pl takes the bottom strip's width and fills the height between the top border
            // line and that strip.
            foods_pl.Width = foods_bottom_pl.Width;
            foods_pl.Height = foods_bottom_pl.Top - line_top_pl.Bottom;
            foods_pl.Top = line_top_pl.Bottom;
            foods_pl.Left = line_left_pl.Right;
            CommonClass.ctlLayout.loadctls(foods_pl, lst_tmp, gap,true);
            // Paging is rebuilt after every load because the content height changes with the
            // number of foods.
            loadFoods_more();
        }

        /// <summary>
        /// Lays out, left to right, a picture label, the search text box and an OK button inside
        /// find_pl, item_gap apart and vertically centred. find_pl is then sized to their total
        /// width and pushed against the right edge of foods_bottom_pl.
        /// </summary>
        private void loadFoodsBottom()
        {

            
            find_pl.Controls.Clear();

            int item_gap = CommonClass.ctlLayout.getLength(27);

            CommonClass.myLabel lb = new CommonClass.myLabel();
            lb.setBg(Properties.Resources.diancai_text_bianhaohuojianma);
            lb.Width = CommonClass.ctlLayout.getLength(111);
            lb.Height = CommonClass.ctlLayout.getLength(21);
            lb.Left = 0;
            lb.Top = (find_pl.Height - lb.Height) / 2;
            CommonClass.ctlLayout.setParent(find_pl, lb);
            CommonClass.ctlLayout.setAlign(lb, CommonClass.layoutStyle.ALIGN_CENTER_V);

            
            tb_findfood.Height = CommonClass.ctlLayout.getLength(30);
            tb_findfood.Width = CommonClass.ctlLayout.getLength(156);


            find_pl.Controls.Add(tb_findfood);
            CommonClass.ctlLayout.setLeft(tb_findfood, lb.Right + item_gap);
            CommonClass.ctlLayout.setAlign(tb_findfood, CommonClass.layoutStyle.ALIGN_CENTER_V);

            tb_findfood.TextChanged -= new EventHandler(tb_findfood_TextChanged);
            tb_findfood.TextChanged += new EventHandler(tb_findfood_TextChanged);
            
            
            CommonClass.myLabel lb_ok = new CommonClass.myLabel();

            CommonClass.ctlLayout.setParent(find_pl, lb_ok);
            CommonClass.ctlLayout.setHeight(lb_ok, CommonClass.ctlLayout.getLength(25));
            CommonClass.ctlLayout.setWidth(lb_ok, CommonClass.ctlLayout.getLength(75));

            CommonClass.ctlLayout.setLeft(lb_ok, tb_findfood.Right + item_gap);
            CommonClass.ctlLayout.setAlign(lb_ok, CommonClass.layoutStyle.ALIGN_CENTER_V);

            lb_ok.setBg(Properties.Resources.diancai_btn_ok, Properties.Resources.diancai_btn_ok_down, Properties.Resources.diancai_btn_ok_cover);
            lb_ok.Click += new EventHandler(btn_findfood_Click);
            
            // With widths 111, 156 and 75 and item_gap 27, find_pl becomes 111+27+156+27+75+27 =
            // 423 wide.
            find_pl.Width = lb.Width + item_gap + tb_findfood.Width + item_gap + lb_ok.Width + item_gap;
            find_pl.Left = find_pl.Parent.Width - find_pl.Width;
        }
        /// <summary>
        /// Builds the paging strip for the food grid: a previous button, one dot per page and a
        /// next button, from left to right. The strip stays 1 pixel wide and empty when foods_pl
        /// has no child named "content", or when that child's content fits on one page.
        /// </summary>
        private void loadFoods_more()
        {
            content_foods_more_pl.Controls.Clear();

            content_foods_more_pl.Width = 1;
            content_foods_more_pl.Height = content_foods_more_pl.Parent.Height;
            content_foods_more_pl.Top = 0;
            content_foods_more_pl.Left = 0;
            //翻页功能只作用于菜品面板上，而不作用于其它功能按钮上
            Control[] ctls_tmp = foods_pl.Controls.Find("content", false);
            if (ctls_tmp == null)
            {
                return;
            }
            if (ctls_tmp.Length <= 0)
            {
                return;
            }

            foods_current_page = 0;
            // The page count is the inner content height divided by the visible height, using
            // integer division: content 500 high in a 250 viewport gives 2 pages.
            // foods_current_page goes back to the first page on every rebuild.
            foods_pages = ctls_tmp[0].Controls[0].Height / ctls_tmp[0].Height;
            if (1 >= foods_pages)
            {
                return;
            }
            List<Control> lst = new List<Control>();
            CommonClass.myLabel lb = new CommonClass.myLabel();
            // Both arrow buttons carry the scrolled container in Tag, so btn_pre_Click and
            // btn_next_Click can move its first child.
            lb.Tag = ctls_tmp[0];
            lb.Width = CommonClass.ctlLayout.getLength(33);
            lb.Height = CommonClass.ctlLayout.getLength(32);
            lb.Top = (content_foods_more_pl.Height - lb.Height) / 2;
            // The previous button starts one button width from the left. Each later control starts
            // gap to the right of the control before it.
            lb.Left = lb.Width;
            lb.Click += new EventHandler(btn_pre_Click);
            lb.setBg(Properties.Resources.diandan_pre,
                Properties.Resources.diandan_pre_down,
                Properties.Resources.diandan_pre_cover);
            lst.Add(lb);

            int gap = CommonClass.ctlLayout.getLength(10);
            //创建下坐标点并修改带样式
            foods_pages_dot_lst = new List<Control>();
            for (int i = 0; i < foods_pages; i++)
            {
                CommonClass.myLabel lb_tmp = new CommonClass.myLabel();
                lb_tmp.Width = CommonClass.ctlLayout.getLength(11);
                lb_tmp.Height = CommonClass.ctlLayout.getLength(11);
                lb_tmp.Top = (content_foods_more_pl.Height - lb_tmp.Height)/2;
                lb_tmp.Left = lst[lst.Count - 1].Right + gap;
                lb_tmp.setBg(Properties.Resources.diandan_dot);
                lst.Add(lb_tmp);
                foods_pages_dot_lst.Add(lb_tmp);
            }
            lb = new CommonClass.myLabel();
            lb.Tag = ctls_tmp[0];
            lb.Width = CommonClass.ctlLayout.getLength(33);
            lb.Height = CommonClass.ctlLayout.getLength(32);
            lb.Top = (content_foods_more_pl.Height - lb.Height) / 2;
            lb.Left = lst[lst.Count - 1].Right + gap;
            lb.Click += new EventHandler(btn_next_Click);
            lb.setBg(Properties.Resources.diandan_next,
                Properties.Resources.diandan_next_down,
                Properties.Resources.diandan_next_cover);
            lst.Add(lb);
            
            //检查底端点
            refreshPageDots();

            // The strip ends at the next button's right edge.
            content_foods_more_pl.Width = lst[lst.Count - 1].Right;
            content_foods_more_pl.Controls.AddRange(lst.ToArray());
        }
        /// <summary>
        /// Places two buttons, each twice as wide as it is high, separated by three equal gaps. For
        /// a panel 361 wide and a height of 71, the width is 142 and gap is (361-284)/3 = 25. Their
        /// Names are the WorkMenu constants that workmenu_Click dispatches on.
        /// </summary>
        void loadWorkMenu()
        {
            int btn_height = CommonClass.ctlLayout.getLength(71);
            int btn_width = btn_height * 2;
            int gap = (workmenu_pl.Width - btn_width * 2) / 3;
            List<Control> ctls_lst = new List<Control>();

            //菜单
            int tag = 0;
            CommonClass.myLabel lb_fanhui = new CommonClass.myLabel();
            lb_fanhui.Tag = tag++;
            lb_fanhui.Name = WorkMenu.fanhui;
            lb_fanhui.setWidth(btn_width);
            lb_fanhui.setHeight(btn_height);
            lb_fanhui.Left = gap;
            lb_fanhui.Top = (workmenu_pl.Height - btn_height) / 2;
            lb_fanhui.setBg(Properties.Resources.diancai_btn_fanhui,
                Properties.Resources.diancai_btn_fanhui_down,
                Properties.Resources.diancai_btn_fanhui_cover);
            lb_fanhui.Click += new EventHandler(workmenu_Click);
            ctls_lst.Add(lb_fanhui);

            
            CommonClass.myLabel lb_jiezhang = new CommonClass.myLabel();
            lb_jiezhang.Tag = tag++;
            lb_jiezhang.Name = WorkMenu.jiezhang;
            lb_jiezhang.setWidth(btn_width);
            lb_jiezhang.setHeight(btn_height);
            // After two increments tag is 2, so Left = gap*2 + btn_width: past the first button
            // plus one more gap. With the numbers above that is 192.
            lb_jiezhang.Left = gap * tag + btn_width * (tag - 1);
            lb_jiezhang.Top = (workmenu_pl.Height - btn_height) / 2;
            lb_jiezhang.setBg(Properties.Resources.diancai_btn_jiezhang, 
                Properties.Resources.diancai_btn_jiezhang_down, 
                Properties.Resources.diancai_btn_jiezhang_cover);
            lb_jiezhang.Click += new EventHandler(workmenu_Click);
            ctls_lst.Add(lb_jiezhang);

            workmenu_pl.Controls.AddRange(ctls_lst.ToArray());
        }

        /// <summary>
        /// Rebuilds the amount area as a vertical stack: an old-number field, the amount-due label,
        /// the paid-amount box and a three-line note box. The text boxes are new instances each
        /// time, replacing the fields that order_jiezhang and refreshOrderdetails read.
        /// </summary>
        void loadWorkSubMenu()
        {
            worksubmenu_pl.Controls.Clear();

            int gap = CommonClass.ctlLayout.getLength(10);//10
            int gap_tb = CommonClass.ctlLayout.getLength(4);//4
            List<Control> ctls = new List<Control>();
            
            tb_yuandanhao = new TextBox();
            
            CommonClass.myLabel lb_yuandanhao = new CommonClass.myLabel();
            lb_yuandanhao.setText(Properties.Resources.zhuche_shopinfo_modify_yuandan+"：");
            lb_yuandanhao.Width = (int)CommonClass.commonFunction.widthForString(lb_yuandanhao.Text, lb_yuandanhao.Font, CreateGraphics());
            // Each label takes the height of its text box so the label and box line up on one row.
            lb_yuandanhao.Height = tb_yuandanhao.Height;
            lb_yuandanhao.Top = gap;
            lb_yuandanhao.Left = gap;
            lb_yuandanhao.setBg(Properties.Resources.bg1);
            ctls.Add(lb_yuandanhao);
            tb_yuandanhao.Width = worksubmenu_pl.Width - lb_yuandanhao.Right - gap;
            tb_yuandanhao.Top = lb_yuandanhao.Top;
            tb_yuandanhao.Left = lb_yuandanhao.Right;
            ctls.Add(tb_yuandanhao);

            lb_yinshoujinger = new CommonClass.myLabel();
            lb_yinshoujinger.setText(Properties.Resources.zhuche_shopinfo_modify_yingfu + "：￥" +
                current_order._totalMoney_needpay.ToString("0.00"));
            lb_yinshoujinger.Width = (int)CommonClass.commonFunction.widthForString(lb_yinshoujinger.Text, lb_yinshoujinger.Font, CreateGraphics());
            lb_yinshoujinger.Height = lb_yinshoujinger.Font.Height;
            lb_yinshoujinger.Top = lb_yuandanhao.Bottom + gap;
            // The amount-due label is right-aligned in the panel. The paid and note boxes then
            // stretch from their own labels to this label's right edge.
            lb_yinshoujinger.Left = worksubmenu_pl.Width - lb_yinshoujinger.Width - gap;
            lb_yinshoujinger.setBg(Properties.Resources.bg1);
            ctls.Add(lb_yinshoujinger);

            tb_xianjing = new TextBox();
            CommonClass.myLabel lb_xianjing = new CommonClass.myLabel();
            lb_xianjing.setText(Properties.Resources.zhuche_shopinfo_modify_shifu + "：");
            lb_xianjing.Width = (int)CommonClass.commonFunction.widthForString(lb_xianjing.Text, lb_xianjing.Font, CreateGraphics());

            lb_xianjing.Height = tb_xianjing.Height;
            lb_xianjing.Top = lb_yinshoujinger.Bottom + gap_tb;
            lb_xianjing.Left = gap;
            lb_xianjing.setBg(Properties.Resources.bg1);
            ctls.Add(lb_xianjing);

            
            tb_xianjing.TextAlign = HorizontalAlignment.Right;
            tb_xianjing.Width = lb_yinshoujinger.Right - lb_xianjing.Right;
            tb_xianjing.Top = lb_xianjing.Top;
            tb_xianjing.Left = lb_xianjing.Right;
            // The Tag tells tb_pay_Changed which kind of payment item this box updates.
            tb_xianjing.Tag = paytype.CASH;
            tb_xianjing.TextChanged -= new EventHandler(tb_pay_Changed);
            tb_xianjing.TextChanged += new EventHandler(tb_pay_Changed);
            ctls.Add(tb_xianjing);
            tb_xianjing.Focus();
            tb_xianjing.SelectAll();

            tb_beizhu = new TextBox();
            // Three font heights tall, so the multiline note box shows about three lines of text.
            tb_beizhu.Height = tb_beizhu.Font.Height * 3;

            CommonClass.myLabel lb_beizhu = new CommonClass.myLabel();
            lb_beizhu.setText(Properties.Resources.sub_HuiYuan_Congzhi_getorders_beizhu + "：");
            lb_beizhu.Width = (int)CommonClass.commonFunction.widthForString(lb_beizhu.Text, lb_beizhu.Font, CreateGraphics());
            lb_beizhu.Height = lb_beizhu.Font.Height;
            lb_beizhu.Top = lb_xianjing.Bottom + gap_tb;
            lb_beizhu.Left = lb_xianjing.Left;
            lb_beizhu.setBg(Properties.Resources.bg1);
            ctls.Add(lb_beizhu);

            tb_beizhu.Multiline = true;
            tb_beizhu.Width = lb_yinshoujinger.Right - lb_beizhu.Right;
            tb_beizhu.Top = lb_beizhu.Top;
            tb_beizhu.Left = lb_beizhu.Right;
            ctls.Add(tb_beizhu);


            // The panel shrinks or grows to its last control's bottom plus gap_tb, and is moved to
            // sit directly above workmenu_pl.
            worksubmenu_pl.Height = ctls[ctls.Count-1].Bottom + gap_tb;
            worksubmenu_pl.Top = workmenu_pl.Top - worksubmenu_pl.Height;
            worksubmenu_pl.Controls.AddRange(ctls.ToArray());
        }

        /// <summary>
        /// Shows a bold red header text, the order number and the seat id from desktop.getSeatId in
        /// brackets. Each label is measured to its text and placed gap to the right of the previous
        /// one.
        /// </summary>
        private void loadOrderTitle()
        {
            order_top_pl.Controls.Clear();
            
            int gap = CommonClass.ctlLayout.getLength(10);
            List<Control> ctls_lst = new List<Control>();
            CommonClass.myLabel lb_tuidan = new CommonClass.myLabel();
            lb_tuidan.setText(Properties.Resources.zhuche_shopinfo_modify_tuidan);
            lb_tuidan.Font = new Font("宋体", CommonClass.ctlLayout.getLength(13), FontStyle.Bold);
            lb_tuidan.ForeColor = Color.Red;
            lb_tuidan.Width = (int)CommonClass.commonFunction.widthForString(lb_tuidan.Text, lb_tuidan.Font, CreateGraphics());
            lb_tuidan.Height = order_top_pl.Height;
            lb_tuidan.Top = 0;
            lb_tuidan.Left = gap;

            
            ctls_lst.Add(lb_tuidan);

            CommonClass.myLabel lb_danhao = new CommonClass.myLabel();
            lb_danhao.setText(current_order._danhao);
            lb_danhao.Width = (int)CommonClass.commonFunction.widthForString(lb_danhao.Text, lb_danhao.Font, CreateGraphics());
            lb_danhao.Height = order_top_pl.Height;
            lb_danhao.Top = lb_tuidan.Top;
            lb_danhao.Left = lb_tuidan.Right + gap;
            ctls_lst.Add(lb_danhao);

            CommonClass.myLabel lb_desktop = new CommonClass.myLabel();
            lb_desktop.setText("【" + Properties.Resources.fr_XiaoShouShouYing_liushui + "：" + desktop.getSeatId(current_order.desktops) + Properties.Resources.fr_XiaoShouShouYing_hao + "】");
            lb_desktop.Width = (int)CommonClass.commonFunction.widthForString(lb_desktop.Text, lb_desktop.Font, CreateGraphics());
            lb_desktop.Height = lb_danhao.Height;
            lb_desktop.Top = lb_danhao.Top;
            lb_desktop.Left = lb_danhao.Right + gap;
            ctls_lst.Add(lb_desktop);
            order_top_pl.Controls.AddRange(ctls_lst.ToArray());

        }
        /// <summary>
        /// Rebuilds the line-item table from current_order.fooditems. Each row's Tag is its
        /// order_fooditem, so the click, double-click and plus/minus handlers act on the item
        /// directly. Rows are numbered from 1, and the row at current_order_foods_select is
        /// highlighted again.
        /// </summary>
        private void loadOrderitems()
        {
            order_details_pl.Controls.Clear();

            int gap = 1;

            //固定表头：需要将表头放到内容面板中
            order_foodstable_panel op = new order_foodstable_panel();

            op.initTitle(order_details_pl.Width, order_foodstable_panel.itemswidth, order_details_pl.Height);
            
            List<Control> mutilpl_lst = new List<Control>();
            for (int i = 0; i < current_order.fooditems.Count; i++)
            {
                order_fooditem_panel item = new order_fooditem_panel();
                item.Tag = current_order.fooditems[i];
                // Rows are narrower than the panel by gap on each side.
                item.init(current_order.fooditems[i], order_details_pl.Width - gap*2, (i+1).ToString());
                item.onClick(new EventHandler(order_foodbtn_Click));
                item.onDoubleClick(new EventHandler(order_foodbtn_DoubleClick));
                op.addItem(item ,new EventHandler(jia_click), new EventHandler(jian_click),true);
                mutilpl_lst.Add(item);
            }
            order_foods_btns_lst = mutilpl_lst;
            appFunction.resetMyMutilPanelBgColor(current_order_foods_select, mutilpl_lst, 
                order_fooditem_panel.bgcolor, order_fooditem_panel.bgcolor_down, order_fooditem_panel.bgcolor_down);
            order_details_pl.Controls.Add(op);
        }

        /// <summary>
        /// Shows the item count and the total money in the totals strip. The count is placed at
        /// (gap, gap), and the money starts gap past the strip's middle.
        /// </summary>
        private void loadOrderSum()
        {
            int gap = CommonClass.ctlLayout.getLength(24);

            order_xiaoji_pl.Controls.Clear();


            CommonClass.myLabel lb_totalfoods = new CommonClass.myLabel();
            lb_totalfoods.BackColor = Color.FromArgb(244, 244, 244);
            lb_totalfoods.setText(Properties.Resources.fr_XiaoShouShouYing_heji + "： " + current_order._totalFoods.ToString(), true);
            CommonClass.ctlLayout.setParent(order_xiaoji_pl, lb_totalfoods);
            CommonClass.ctlLayout.setTopLeft(lb_totalfoods, gap, gap);

            CommonClass.myLabel lb_totalmoney = new CommonClass.myLabel();
            lb_totalmoney.BackColor = Color.FromArgb(244, 244, 244);
            lb_totalmoney.setText(Properties.Resources.fr_XiaoShouShouYing_jine + "： ￥" + current_order._totalMoney.ToString("0.00"), true);
            CommonClass.ctlLayout.setParent(order_xiaoji_pl, lb_totalmoney);
            CommonClass.ctlLayout.setTopLeft(lb_totalmoney, gap, order_xiaoji_pl.Width / 2 + gap);
        }

        #endregion

        /// <summary>
        /// Fills the login label with a fixed contact line and the current user's login name.
        /// loadControls measures the label's width from this text afterwards.
        /// </summary>
        private void loadLoginUer()
        {
            lb_loginuser.Text = "TEL：400-000-0000  " + Properties.Resources.fr_XiaoShouShouYing_yonghu + "：" + currentInfo.current_user_loginname;
            lb_loginuser.Focus();
        }

        #region 相应菜单按钮的响应事件
        /// <summary>
        /// The order of steps matters. The new index is stored and level two is rebuilt for it,
        /// choosing its default selection. Level one is then redrawn with the new highlight. The
        /// foods for the resulting category are loaded, and only then is level two's highlight
        /// refreshed.
        /// </summary>
        private void foodstype_lv1_btn_Click(object sender, EventArgs e)
        {
            current_foodstype_lv1 = (int)((Control)sender).Tag;
            loadFoodstype_lv2();
            appFunction.resetBtnsBg(current_foodstype_lv1, foodstype_lv1_btns_lst, Properties.Resources.diancai_foodtype1, Properties.Resources.diancai_foodtype1_down, Properties.Resources.diancai_foodtype1_cover);
            loadFoods();
            appFunction.resetBtnsBg(current_foodstype_lv2, foodstype_lv2_btns_lst, Properties.Resources.diancai_foodtype2, Properties.Resources.diancai_foodtype2_down, Properties.Resources.diancai_foodtype2_cover);

        }
        private void foodstype_lv2_btn_Click(object sender, EventArgs e)
        {
            // Tag is the button's index in foodstype_lv2_btns_lst.
            current_foodstype_lv2 = (int)((Control)sender).Tag;
            loadFoods();
            appFunction.resetBtnsBg(current_foodstype_lv2, foodstype_lv2_btns_lst, Properties.Resources.diancai_foodtype2, Properties.Resources.diancai_foodtype2_down, Properties.Resources.diancai_foodtype2_cover);
        }

        /// <summary>
        /// Moves back one page and scrolls the content child by whole viewport heights. On page 1
        /// with a 250-high viewport, its Top becomes -250. Does nothing on the first page.
        /// </summary>
        private void btn_pre_Click(object sender, EventArgs e)
        {
            if (0 >= foods_current_page)
            {
                return;
            }
            foods_current_page--;

            Control ctl_tmp = (Control)((Control)sender).Tag;
            ctl_tmp.Controls[0].Top = -(ctl_tmp.Height * foods_current_page);
            refreshPageDots();
        }

        /// <summary>
        /// Does nothing on the last page (foods_pages - 1). Otherwise it moves forward one page and
        /// scrolls the same way as btn_pre_Click.
        /// </summary>
        private void btn_next_Click(object sender, EventArgs e)
        {
            if ((foods_pages - 1) <= foods_current_page)
            {
                return;
            }
            foods_current_page++;

            Control ctl_tmp = (Control)((Control)sender).Tag;
            ctl_tmp.Controls[0].Top = -(ctl_tmp.Height * foods_current_page);
            refreshPageDots();
        }
        /// <summary>
        /// Restores the normal background of the previously clicked food, if that index still
        /// exists in the rebuilt list. It then records the new index and orders the food through
        /// diancai.
        /// </summary>
        private void foodbtn_Click(object sender, EventArgs e)
        {
            if (current_food >= 0 && foods_btns_lst.Count > current_food)
            {
                food_panel fp_old = (food_panel)foods_btns_lst[current_food];
                fp_old.setBg(fp_old.bg_up, fp_old.bg_down, fp_old.bg_cover);
            }
            current_food = (int)((Control)sender).Tag;
            diancai(((food_panel)foods_btns_lst[current_food])._fd);
        }
        private void foodbtn_DoubleClick(object sender, EventArgs e)
        {
            rightmenu_pl.Tag = false;//不弹出菜单功能
            current_food = (int)((Control)sender).Tag;
            diancai(((food_panel)foods_btns_lst[current_food])._fd);
        }

        /// <summary>
        /// IndexOf locates the clicked row's item in fooditems, and that index becomes the
        /// highlighted row.
        /// </summary>
        private void order_foodbtn_Click(object sender, EventArgs e)
        {
            current_order_foods_select = current_order.fooditems.IndexOf((order_fooditem)((Control)sender).Tag);
            appFunction.resetMyMutilPanelBgColor(current_order_foods_select, order_foods_btns_lst,
                order_fooditem_panel.bgcolor, order_fooditem_panel.bgcolor_down, order_fooditem_panel.bgcolor_down);
        }
        /// <summary>
        /// Double-clicking a row removes one unit of that item through delFood, subject to
        /// delFood's state checks.
        /// </summary>
        private void order_foodbtn_DoubleClick(object sender, EventArgs e)
        {
            delFood((order_fooditem)((Control)sender).Tag);
        }

        /// <summary>
        /// The plus button adds one more of a line. A line in state "已下单" is not changed in place.
        /// Instead, the food is looked up again by _sjcpId and ordered as a new line through
        /// diancai, which can ask for required options. Any other line goes straight to addFood
        /// without options. A lookup result of 0 or less shows the add-failed message.
        /// </summary>
        private void jia_click(object sender, EventArgs e)
        {
            order_fooditem of = (order_fooditem)((Control)sender).Tag;
            if ("已下单" == of._state)
            {
                List<JsonData> objlst = new List<JsonData>();
                int result_tmp = processor.getFood(string.Empty, of._sjcpId, string.Empty, string.Empty, string.Empty, ref objlst);
                if (result_tmp <= 0)
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_jia_click_xinzengcaipinshibai,Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                diancai(new food(objlst[0]));
                return;
            }
            addFood(of, null);
        }

        private void jian_click(object sender, EventArgs e)
        {
            delFood((order_fooditem)((Control)sender).Tag);
        }

        /// <summary>
        /// Dispatches on the button Name set in loadWorkMenu.
        /// </summary>
        private void workmenu_Click(object sender, EventArgs e)
        {
            string key = ((Control)sender).Name;
            if (WorkMenu.fanhui == key)
            {
                closefr();
            }
            else if (WorkMenu.jiezhang == key)
            {
                order_jiezhang();
            }
        }

        /// <summary>
        /// Returns unless a valid line is selected, so every branch below can index fooditems with
        /// current_order_foods_select.
        /// </summary>
        private void worksubmenu_Click(object sender, EventArgs e)
        {
            if (current_order_foods_select < 0 || current_order_foods_select >= current_order.fooditems.Count)
            {
                return;
            }
            string key = ((Control)sender).Name;
            if (WorkSubMenu.tei == key)
            {
                modifyFood(current_order.fooditems[current_order_foods_select]);
            }
            else if (WorkSubMenu.zeng == key)
            {
                zengFood(current_order.fooditems[current_order_foods_select]);
            }
            else if (WorkSubMenu.shan == key)
            {
                delFood(current_order.fooditems[current_order_foods_select]);
            }
            else if (WorkSubMenu.tui == key)
            {
                tuiFood(current_order.fooditems[current_order_foods_select]);
            }
            else if (WorkSubMenu.bu == key)
            {
                buFood(current_order.fooditems[current_order_foods_select]._sjcpId);
            }
            else if (WorkSubMenu.jieshao == key)
            {
                jieshaoFood(current_order.fooditems[current_order_foods_select]._sjcpId);
            }
        }

        private void tb_findfood_TextChanged(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// With empty input the message is shown, and loadFoods then runs with an empty condition,
        /// which reloads the current category.
        /// </summary>
        private void btn_findfood_Click(object sender, EventArgs e)
        {
            if (tb_findfood.Text.Trim().Length <= 0)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tb_findfood_KeyDown_shurubianhao);
            }
            loadFoods(tb_findfood.Text.Trim());
        }
        /// <summary>
        /// Parses the box text as a decimal, with 0 for empty text. Bad input shows a message and
        /// clears the box, which raises TextChanged again with empty text. The payment item
        /// matching the box's Tag gets the amount; if none matches, a new item is appended. For
        /// paytype.XIAOFEI, pay_jiajian is set to -1. The change is then passed on to
        /// refreshShishouZhaoning.
        /// </summary>
        private void tb_pay_Changed(object sender, EventArgs e)
        {
            paytype kind = (paytype)((Control)sender).Tag;
            decimal money = 0;
            if (((TextBox)sender).Text.Trim().Length > 0)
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
            bool flag = false;
            foreach (payitem pt in current_order.payitems)
            {
                if (kind == pt.type)
                {
                    if (paytype.XIAOFEI == kind)
                    {
                        pt.pay_jiajian = -1;
                    }
                    pt.money = money;
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                payitem pt = new payitem();
                if (paytype.XIAOFEI == kind)
                {
                    pt.pay_jiajian = -1;
                }
                pt.type = kind;
                pt.money = money;
                current_order.payitems.Add(pt);
            }
            refreshShishouZhaoning();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            closefr();
        }

        private void btn_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region 更多菜单
        /// <summary>
        /// Builds the pop-up menu on the calling thread, then positions and shows it from a worker
        /// thread. That thread sends each step back through Invoke.
        /// </summary>
        void loadWork_rightmenu()
        {
            createWork_rightmenu(rightmenu_items);

            System.Threading.Thread thd = new System.Threading.Thread(loadWork_rightmenu_thread);

            thd.Start();
        }
        private void loadWork_rightmenu_thread()
        {
            Point p = new Point();

            // Invoke runs the delegate on the thread that owns rightmenu_pl.Parent and waits for
            // it to finish. As a result, p holds the mouse position before the second delegate
            // uses it.
            MyInvoke mi = () =>
                {
                    p = CommonClass.commonFunction.getMousePositionForControl(rightmenu_pl.Parent);

                };
            rightmenu_pl.Parent.Invoke(mi);

            mi = () =>
                {
                    CommonClass.ctlLayout.setPositionInParent(rightmenu_pl, p);

                    rightmenu_pl.Visible = true;
                    rightmenu_pl.BringToFront();
                    rightmenu_pl.onMouseLeave(new EventHandler(rightmenu_pl_MouseLeave));

                };
            rightmenu_pl.Parent.Invoke(mi);
        }
        private delegate void MyInvoke();
        /// <summary>
        /// Creates one label per item, with its index in Tag and its text as Name. The menu height
        /// is the item height times the number of items, capped at four: two items of height 39
        /// give 78, and six items still give 156. The menu is hidden and reparented into foods_pl's
        /// parent until loadWork_rightmenu shows it.
        /// </summary>
        private void createWork_rightmenu(string[] items)
        {
            rightmenu_pl.Visible = false;

            int width = CommonClass.ctlLayout.getLength(206);
            int height = CommonClass.ctlLayout.getLength(39);
            Font font_tmp = new Font("宋体", CommonClass.ctlLayout.getLength(13));
            Color color_tmp = Color.FromArgb(96, 96, 96);
            
            List<Control> ctls = new List<Control>();

            int rightmenu_pl_height = 0;
            for (int i = 0; i < items.Length; i++)
            {
                CommonClass.myLabel lb = new CommonClass.myLabel();
                lb.Tag = i;
                lb.Name = items[i];
                lb.setText(items[i]);
                lb.Font = font_tmp;
                lb.ForeColor = color_tmp;
                lb.setWidth(width);
                lb.setHeight(height);
                lb.Click += new EventHandler(rightmenubtn_Click);
                lb.setBg(Properties.Resources.rightmenu_item,
                    Properties.Resources.rightmenu_item_down,
                    Properties.Resources.rightmenu_item_down);
                ctls.Add(lb);
                rightmenu_pl_height += lb.Height;
            }
            rightmenu_pl.Controls.Clear();
            CommonClass.ctlLayout.setParent(foods_pl.Parent, rightmenu_pl);
            CommonClass.ctlLayout.setWidth(rightmenu_pl, width);
            if (items.Length > 3)
            {
                CommonClass.ctlLayout.setHeight(rightmenu_pl, height * 4);
            }
            else
            {
                CommonClass.ctlLayout.setHeight(rightmenu_pl, height * items.Length);
            }

            Panel p_tmp = new Panel();
            p_tmp.Height = rightmenu_pl.Height;
            p_tmp.Width = rightmenu_pl.Width;

            CommonClass.ctlLayout.loadctls(p_tmp, ctls, 0, CommonClass.layoutStyle.ALIGN_TOP);
            CommonClass.ctlLayout.setParent(rightmenu_pl, p_tmp);
        }
        private void tmp_LostFocus(object sender, EventArgs e)
        {
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }
        private void rightmenu_pl_MouseLeave(object sender, EventArgs e)
        {
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }
        /// <summary>
        /// Applies the chosen menu entry, matched by Name, to the food at current_food, then hides
        /// the menu. Returns when there are no food buttons.
        /// </summary>
        private void rightmenubtn_Click(object sender, EventArgs e)
        {
            if (foods_btns_lst == null)
            {
                return;
            }
            if (foods_btns_lst.Count <= 0)
            {
                return;
            }
            int tag_tmp = (int)((Control)sender).Tag;
            string name_tmp = ((Control)sender).Name;

            food fd_tmp = ((food_panel)foods_btns_lst[current_food])._fd;
            if (name_tmp.CompareTo(RightMenu.diancai) == 0)
            {
                diancai(fd_tmp);
            }
            else if (name_tmp.CompareTo(RightMenu.jieshao) == 0)
            {
                jieshaoFood(fd_tmp._sjcpId);
            }
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }
        #endregion

        #region 点单业务操作：点菜、退菜、下单、暂存

        /// <summary>
        /// Orders one unit of a food; refused when the order state is "已结账". The food's required
        /// options are fetched first. If there are any, the options dialog must return 1 or nothing
        /// is added, and the chosen options travel with the new line.
        /// </summary>
        private void diancai(food fd)
        {
            if ("已结账" == current_order._danState)
            {
                //已结账，不允许添加新菜了
                MessageBox.Show(this, Properties.Resources.fr_DianCai_diancai_bulengjiacai);
                return;
            }
            List<JsonData> op_lst = new List<JsonData>();
            List<JsonData> objcp = new List<JsonData>();
            int result = processor.getFoodBiXuanXiang(fd._sjcpId, ref objcp);
            if (result < 0)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_diancai_caipinxuanxiangshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (result > 0)
            {
                diancai_bixuanxiang dcb = new diancai_bixuanxiang(objcp);
                if (1 != dlg_TMPL2.load_dlg(this, dcb, Properties.Resources.fr_XiaoShouShouYing_bixuanxiang))
                {
                    return;
                }
                op_lst = dcb.bxx_lst;
            }

            addFood(new order_fooditem(fd), op_lst);

        }
        /// <summary>
        /// Edits a copy of the line in the special-requirements dialog, so a cancelled dialog
        /// leaves the original untouched. On confirm, current_order.modifyFood receives both the
        /// original and the edited copy. A result of -2 means failure and triggers reloadOrder to
        /// bring current_order back in line. Once past the dialog, the details are redrawn in every
        /// case.
        /// </summary>
        private void modifyFood(order_fooditem of)
        {
            if ("已结账" == of._state)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_caipinbulengxiougai);
                return;
            }
            order_fooditem temp = new order_fooditem(of);
            diancai_teshuyaoqiu dlg_tsyq = new diancai_teshuyaoqiu(temp);
            if (1 != dlg_TMPL2.load_dlg(this, dlg_tsyq, Properties.Resources.fr_XiaoShouShouYing_teshuyaoqiu))
            {
                return;
            }
            if (-2 == current_order.modifyFood(of, dlg_tsyq.of))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_xiugaishibai);
                if (!current_order.reloadOrder())
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                }
            }
            refreshOrderdetails();
        }

        /// <summary>
        /// Builds a new line with the order's number, the first desktop's seatId, count 1 and the
        /// given options, and adds it in mode "退单". On -2 the order is reloaded with "快餐" and the
        /// method returns without redrawing. Otherwise the details are refreshed.
        /// current_order.desktops must hold at least one entry.
        /// </summary>
        private void addFood(order_fooditem fd, List<JsonData> op_lst)
        {
            if (-2 == current_order.addFood(new order_fooditem(current_order._danhao ,
                current_order.desktops[0]["seatId"].ToString(), fd, 1, op_lst), "退单"))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_addFood_tianjiashibai);
                if (!current_order.reloadOrder("快餐"))
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                }
                return;
            }

            refreshOrderdetails();
        }

        /// <summary>
        /// Removes one unit; lines in state "已下单" or "已结账" are refused. The request line is built
        /// like addFood's, but without options. A failure reloads the order, and the details are
        /// redrawn either way.
        /// </summary>
        private void delFood(order_fooditem of)
        {
            if ("已下单" == of._state || "已结账" == of._state)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_xiadancaibulengshan);
                return;
            }
            if (-2 == current_order.delFood(new order_fooditem(current_order._danhao ,
                current_order.desktops[0]["seatId"].ToString(), of, 1, null), "退单"))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai);
                if (!current_order.reloadOrder())
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                }
            }
            refreshOrderdetails();
        }

        /// <summary>
        /// Sends one unit of the line to current_order.zengFood. Refused for "已结账" lines, reloads
        /// the order on -2, and redraws afterwards in every case.
        /// </summary>
        private void zengFood(order_fooditem of)
        {
            if ("已结账" == of._state)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_zengFood_jiezhangcaibunengsong);
                return;
            }
           
            if (-2 == current_order.zengFood(new order_fooditem(current_order._danhao ,
                current_order.desktops[0]["seatId"].ToString(), of, 1, null)))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_zengFood_zengsongshibai);
                if (!current_order.reloadOrder())
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                }
            }
            refreshOrderdetails();
        }
        /// <summary>
        /// Only lines that are neither "已结账" nor "新订单" get through. The reason dialog starts from
        /// the line's count and returns a reason and a count. These, together with the current
        /// user, are set on a copy sent to current_order.tuiFood. The order is reloaded afterwards
        /// whether or not that call failed.
        /// </summary>
        private void tuiFood(order_fooditem of)
        {
            if ("已结账" == of._state)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tuiFood_jiezhangcaibunengtui);
                return;
            }
            if ("新订单" == of._state)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tuiFood_weixiadan);
                return;
            }
            diandan_tuicailiyou_v2 dlg_liyou = new diandan_tuicailiyou_v2(of._count);
            if (1 != dlg_TMPL2.load_dlg(this, dlg_liyou, Properties.Resources.fr_XiaoShouShouYing_tuicailiyou))
            {
                return;
            }

            order_fooditem temp = new order_fooditem(of);
            temp._diandanuserid = currentInfo.current_user_id;
            temp._diandanusername = currentInfo.current_user_loginname;
            temp._tuicailiyou_name = dlg_liyou.liyou;
            temp._count = dlg_liyou.result_fensu;
            
            if (-2 == current_order.tuiFood(temp))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tuiFood_tuicaishibai);
            }
            if (!current_order.reloadOrder())
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
            }
            refreshOrderdetails();
        }
        private void buFood(string fdid)
        {
        }

        /// <summary>
        /// Looks up the food by id and shows its picPath and Note in fr_CaiPingJieShao as a modal
        /// dialog. Nothing happens when the lookup returns 0 or less.
        /// </summary>
        private void jieshaoFood(string fdid)
        {
            List<JsonData> objcp = new List<JsonData>();
            int result = processor.getFood(string.Empty, fdid, string.Empty, string.Empty, string.Empty, ref objcp);
            if (result <= 0)
            {
                return;
            }
            fr_CaiPingJieShao fr = new fr_CaiPingJieShao(objcp[0]["picPath"].ToString(), objcp[0]["Note"].ToString());
            fr.ShowDialog(this);
        }

        private void order_xiadan()
        {
            if ("已结账" == current_order._danState)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_yijiezhangbunengxiadan);
                return;
            }
            if ("已下单" == current_order._danState)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_yixiaguodan);
                return;
            }
            if (-2 == current_order.xiadan())
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_xiadanshibai);
                if (!current_order.reloadOrder())
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                }
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_xiadanchenggong);
            }
            loadOrderitems();
            closefr();
        }

        private void order_zhanchun()
        {
            //先判断是否点菜，没有点菜则无需暂存
            if (0 >= current_order.fooditems.Count)
            {
                MessageBox.Show(this, Properties.Resources.fr_tuidan_order_zhanchun_meiyoudiancai);
                return;
            }

            if (-2 == current_order.zhanchun())
            {
                MessageBox.Show(this, Properties.Resources.fr_tuidan_order_zhanchun_zancunshibai);
                return;
            }
            MessageBox.Show(this, Properties.Resources.fr_tuidan_order_zhanchun_zancunchenggong);
            //新建一个订单
            current_order = fr_XiaoShouShouYing.createNewOrder(this);
            if (current_order == null)
            {
                closefr();
                return;
            }
            loadControls();
            tb_findfood.Focus();
        }
        private void order_getzhanchun()
        {
            sub_SelectZhanChun_kc sdp = new sub_SelectZhanChun_kc();
            if (1 != dlg_TMPL2.load_dlg(this, sdp, "获取暂存的订单"))
            {
                return;
            }
            current_order = sdp.od;
            
            //重新刷新
            
            loadControls();
            tb_findfood.Focus();
        }


        /// <summary>
        /// Checks out the order; an order with no lines is refused. The amount typed in tb_xianjing
        /// overwrites _totalMoney_needpay, or 0 if it does not parse. The old order number and note
        /// are copied from their boxes, and jiezhang("退单") must return 2. Any other value shows a
        /// failure message and stops. On success a receipt may print, then a new order replaces
        /// current_order and the form is rebuilt. If no new order can be created, the form closes.
        /// </summary>
        private void order_jiezhang()
        {
            if (0 >= current_order.fooditems.Count)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_jiezhang_kongzhuobunengjiezhang);
                return;
            }

            try
            {
                current_order._totalMoney_needpay = decimal.Parse(tb_xianjing.Text.Trim());
            }
            catch
            {
                current_order._totalMoney_needpay = 0;
            }
            current_order._olddanhao = tb_yuandanhao.Text.Trim();
            current_order._endNote = tb_beizhu.Text.Trim();

            if (2 == current_order.jiezhang("退单"))
            {
                MessageBox.Show(this, Properties.Resources.fr_tuidan_order_jiezhang_tuidanchenggong);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.fr_tuidan_order_jiezhang_tuidanshibai);
                return;
            }
            string sheshifangshi = currentInfo.current_printersettings.printer_jiezhang;
            // A printer setting of "--" skips printing. Otherwise the cash drawer is opened first
            // when flag_open_qianxiang is set, and the receipt is printed, with a preview when
            // flag_previewprint is set. A print result of -1 shows an error but leaves the
            // checkout in place.
            if (sheshifangshi.CompareTo("--") != 0)
            {
                //检查是否支持钱箱的打开功能，并进行处理：打印时，将钱箱打开一下
                if (currentInfo.current_printersettings.flag_open_qianxiang)
                {
                    CommonClass.commonFunction.openQianxiang(sheshifangshi);
                }
                printlabel_checks lb = new printlabel_checks(current_order);
                lb.isTuidan = true;
                lb.setPrinter(sheshifangshi);
                int result_tmp =CommonClass.commonFunction.print(lb, currentInfo.current_printersettings.flag_previewprint);
                if (-1 == result_tmp)
                {
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_order_jiezhang_dayinshouyintiaoshibai);
                }
            }



            current_order = createNewOrder(this);
            if (current_order == null)
            {
                closefr();
                return;
            }
            loadControls();
            tb_findfood.Focus();
        }

        /// <summary>
        /// Redraws the items and totals, then rounds _totalMoney to a whole amount for
        /// _totalMoney_needpay. The tenths digit comes from Convert.ToInt32(total*10), which rounds
        /// to nearest with ties to even. For 12.34: 123, digit 3, and 12.34 - 0.4 = 11.94 rounds to
        /// 12. For 12.56: 126, digit 6, and 12.66 rounds to 13.
        /// </summary>
        private void refreshOrderdetails()
        {
            loadOrderitems();
            loadOrderSum();
            if ((Convert.ToInt32(current_order._totalMoney*10) % 10) < 5)
            {
                current_order._totalMoney_needpay = Convert.ToInt32(current_order._totalMoney - 0.4m);
            }
            else
            {
                
                current_order._totalMoney_needpay = Convert.ToInt32(current_order._totalMoney + 0.1m);
            }
            lb_yinshoujinger.setText(Properties.Resources.zhuche_shopinfo_modify_yingfu + "：￥" +
                    current_order._totalMoney_needpay.ToString("0.00"));
            lb_yinshoujinger.Width = (int)CommonClass.commonFunction.widthForString(lb_yinshoujinger.Text, lb_yinshoujinger.Font, CreateGraphics());
            lb_yinshoujinger.Left = tb_xianjing.Right - lb_yinshoujinger.Width;
            
            // Writing the amount into tb_xianjing raises its TextChanged, so tb_pay_Changed stores
            // it in the cash payment item. The text is then selected so that typing replaces it.
            tb_xianjing.Text = current_order._totalMoney_needpay.ToString("0.00");
            tb_xianjing.Focus();
            tb_xianjing.SelectAll();
        }
        
        /// <summary>
        /// Hands off to current_order.refreshShishou whenever a payment amount changes.
        /// </summary>
        private void refreshShishouZhaoning()
        {
            current_order.refreshShishou().ToString();
        }
        private CommonClass.myMutilPanel create_foodbixuanxiang(List<JsonData> fd_bixuanxiangs, Size size, ref List<foodBiXuanXiangItem_panel> op_lst)
        {
            op_lst.Clear();
            List<List<JsonData>> objlst = new List<List<JsonData>>();
            for (int i = 0; i < fd_bixuanxiangs.Count; i++)
            {
                bool flag = false;
                for (int j = 0; j < objlst.Count; j++)
                {
                    if (objlst[j][0]["optionType"].ToString().CompareTo(fd_bixuanxiangs[i]["optionType"].ToString()) == 0)
                    {
                        objlst[j].Add(fd_bixuanxiangs[i]);
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    List<JsonData> temp = new List<JsonData>();
                    temp.Add(fd_bixuanxiangs[i]);
                    objlst.Add(temp);
                }
            }

            List<Control> ctls = new List<Control>();

            for (int i = 0; i < objlst.Count; i++)
            {
                foodBiXuanXiangItem_panel fbxx_pl = new foodBiXuanXiangItem_panel();
                fbxx_pl.Tag = i;
                fbxx_pl.init(objlst[i]);
                ctls.Add(fbxx_pl);
                op_lst.Add(fbxx_pl);
            }

            CommonClass.myMutilPanel more_pl = new CommonClass.myMutilPanel();
            CommonClass.ctlLayout.setWidth(more_pl, size.Width);
            CommonClass.ctlLayout.setHeight(more_pl, size.Height);
            more_pl.Name = "sub_diandan_foodbixuanxiang_pl";
        
            Panel tmp = new Panel();
            tmp.Height = more_pl.Height;
            tmp.Width = ctls[0].Width;
            CommonClass.ctlLayout.loadctls(tmp, ctls, 0, CommonClass.layoutStyle.ALIGN_CENTER_V);
            CommonClass.ctlLayout.setParent(more_pl, tmp);
            CommonClass.ctlLayout.setAlign(tmp, CommonClass.layoutStyle.ALIGN_CENTER);
            return more_pl;
        }
        #endregion

        #region 菜品翻页专用
        /// <summary>
        /// Shows the pressed dot image for foods_current_page and the normal image for every other
        /// dot. Returns when no dots have been created.
        /// </summary>
        private void refreshPageDots()
        {
            if (this.foods_pages_dot_lst == null)
            {
                return;
            }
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
        #endregion

        /// <summary>
        /// Creates a fresh order for the current user, with one customer and the start note from
        /// resources, and sends it through processor.modifyOrder_td, which must return 2. The
        /// response object becomes the new order, which is then reloaded with "退单". Either failure
        /// shows a message and returns null, and the callers close the form on null.
        /// </summary>
        public static order createNewOrder(IWin32Window owner)
        {
            order od = new order();
            od._createUserId = currentInfo.current_user_id;
            od._createUserName = currentInfo.current_user_loginname;
            od._customerNum = 1;
            od._startNote = Properties.Resources.zhuche_shopinfo_modify_tuidan;
            JsonData obj = new JsonData();
            int result = processor.modifyOrder_td(od, "", "", "", "", ref obj);
            if (2 != result)
            {
                MessageBox.Show(owner, Properties.Resources.fr_tuidan_createNewOrder_chuangjiantuidanshibai);
                return null;
            }
            od = new order(obj);
            if (!od.reloadOrder("退单"))
            {
                MessageBox.Show(owner, Properties.Resources.fr_tuidan_createNewOrder_chuangjiantuidanshibai);
                return null;
            }
            return od;
        }

        /// <summary>
        /// Shared exit used by the close button, the WorkMenu.fanhui button and failed order
        /// creation.
        /// </summary>
        private void closefr()
        {
            this.Close();
        }
    }

}
