/*
 * Runs the dish-ordering screen for a single order passed in at construction. On Load,
 * loadControls scales and positions every panel, then fills them in a fixed order: the search
 * strip, the first- and second-level category buttons, the dish grid, the order summary, the two
 * menu rows and the list of ordered items. Category selection flows from the level-one index to
 * the level-two index to the dish query. Each order edit goes through current_order and then
 * rebuilds the item list and the summary. Paging of the dish grid shares foods_pages and
 * foods_current_page between the strip builder, the prev/next handlers and refreshPageDots.
 */
using CommonClass;
using LitJson;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace evdarix
{
    public partial class fr_DianCai : Form
    {
        /// <summary>
        /// The order passed in replaces the field's default instance. Every handler and loader
        /// reads current_order, so all edits made here act on the caller's object.
        /// </summary>
        public fr_DianCai(order od)
        {
            InitializeComponent();

            current_order = od;

            foods_pl.BackColor = Color.FromArgb(246, 244, 238);
            order_details_pl.BackColor = Color.FromArgb(244, 244, 244);
        }

        /// <summary>
        /// Sizes and places all panels, then calls the loaders in an order the layout depends on.
        /// The search strip is placed before the dish grid, because foods_pl takes its height from
        /// foods_bottom_pl.Top. The category panels are loaded before the frame lines, because
        /// line_top_pl sits below foodstype_lv2_pl, whose height is only known after
        /// loadFoodstype_lv2 runs. On the right, each block's Top is the Bottom of the block above
        /// it.
        /// </summary>
        private void loadControls()
        {
            title.Text = sysInfo.APPNAME + "  " + shop.getShopName(currentInfo.current_shopinfo);

            // The working area is the screen minus the taskbar, and the form is later sized to
            // fill it from the top-left corner.
            sysInfo.ScreenArea = Screen.PrimaryScreen.WorkingArea;
            sysInfo.ShowArea = SystemInformation.WorkingArea;

            // ctlLayout.init sets the scale that every later getLength call applies to the design
            // lengths used in this form.
            ctlLayout.init(sysInfo.ShowArea.Width, sysInfo.ShowArea.Height, sysInfo.morebtn_W, sysInfo.morebtn_H,
                      sysInfo.morebtn_bg_up_L, null, null, sysInfo.morepagebtn_bg);

            // The form takes the scaled show-area size and sits at (0,0), so it covers the working
            // area and has no border of its own.
            this.Width = ctlLayout.SHOWAREA_W;
            this.Height = ctlLayout.SHOWAREA_H;
            this.Top = 0;
            this.Left = 0;

            // These are design lengths run through the layout scale. They set the gaps between the
            // left column's edges and the 1-pixel frame drawn around the dish grid.
            int line_margin_left = ctlLayout.getLength(15);
            int line_margin = ctlLayout.getLength(10);
            int line_margin_bottom = ctlLayout.getLength(10);
            int line_H=ctlLayout.getLength(2);

            int titlebar_h = ctlLayout.getLength(40);

            // 标题栏
            {
                title_pl.Width = this.Width;
                title_pl.Height = titlebar_h;
                title_pl.Top = 0;
                title_pl.Left = 0;

                title.Font = sysInfo.TITLE_FONT;
                title.ForeColor = sysInfo.TITLE_COLOR;
                // The title is sized to the measured pixel width of its text in its own font, so
                // the label fits the text exactly.
                title.Width = commonFunction.widthForString(title.Text, title.Font, this.CreateGraphics());
                title.Height = Convert.ToInt32(title.Font.GetHeight());
                title.Top = (title_pl.Height - title.Height) / 2;
                title.Left = line_H;
                             
                title.setBg(Properties.Resources.fr_title_bg);
                
                // Minimize and close are square buttons that fill the title bar minus line_H above
                // and below. For example, a 40-pixel bar with line_H 2 gives 36x36 buttons.
                int minclosebtn_w = title_pl.Height - line_H * 2;
                int minclosebtn_h = minclosebtn_w;

                {
                    // The login text must be set before its width is measured on the next lines.
                    loadLoginUer();
                    lb_loginuser.Font = sysInfo.TITLE_FONT;
                    lb_loginuser.ForeColor = sysInfo.TITLE_COLOR;
                    lb_loginuser.Width = commonFunction.widthForString(lb_loginuser.Text, lb_loginuser.Font, this.CreateGraphics());
                    lb_loginuser.Height = Convert.ToInt32(lb_loginuser.Font.GetHeight());
                    lb_loginuser.Top = (title_pl.Height - lb_loginuser.Height) / 2;
                    // Places the user label to the left of the two button slots, plus an extra
                    // 2*line_H gap. With a 1000-pixel bar, 36-pixel buttons and line_H 2, each
                    // slot is 38 wide, so the label ends at 1000-76-4 = 920.
                    lb_loginuser.Left = title_pl.Width - (minclosebtn_w + line_H) * 2 - lb_loginuser.Width - line_H * 2;

                    lb_loginuser.setBg(Properties.Resources.fr_title_bg);
                }

                btn_min.Width = minclosebtn_w;
                btn_min.Height = minclosebtn_h;
                btn_min.Top = line_H;
                // Each button slot is the button width plus line_H, counted from the right edge.
                // Minimize takes the second slot from the right and close takes the first.
                btn_min.Left = title_pl.Width - (minclosebtn_w + line_H) * 2;
                btn_min.setBg(Properties.Resources.fr_min,
                             Properties.Resources.fr_min_down,
                             Properties.Resources.fr_min_cover);
                // The minimize button is hidden, so its slot shows as an empty gap next to close.
                btn_min.Visible = false;
                btn_close.Width = minclosebtn_w;
                btn_close.Height = minclosebtn_h;
                btn_close.Top = line_H;
                btn_close.Left = title_pl.Width - (minclosebtn_w + line_H);
                btn_close.setBg(Properties.Resources.fr_close, 
                                Properties.Resources.fr_close_down,
                                Properties.Resources.fr_close_cover);
            }

            // The right column has a fixed scaled width at the right edge. The left column then
            // takes all the width to its left.
            right_pl.Width = ctlLayout.getLength(400);                        
            right_pl.Height = this.Height - title_pl.Height;
            right_pl.Top = title_pl.Bottom;
            right_pl.Left = this.Width - right_pl.Width;

            left_pl.Width = right_pl.Left;
            left_pl.Height = right_pl.Height;
            left_pl.Top = title_pl.Bottom;
            left_pl.Left = 0;

            foods_bottom_pl.Width = left_pl.Width - line_margin_left - line_margin;
            foods_bottom_pl.Height = ctlLayout.getLength(50);
            // Puts the bottom strip directly above the bottom frame line. That line's Top is
            // left_pl.Height minus line_margin_bottom minus its own 1-pixel height, which is
            // exactly this strip's Bottom.
            foods_bottom_pl.Top = left_pl.Height - line_margin_bottom - 1 - foods_bottom_pl.Height;
            foods_bottom_pl.Left = line_margin_left + 1;

            content_foods_more_pl.Height = foods_bottom_pl.Height;
            content_foods_more_pl.Left = 0;
            content_foods_more_pl.Top = 0;

            find_pl.Height = foods_bottom_pl.Height;
            find_pl.Top = 0;
            // loadFoodsBottom centers its children vertically within find_pl, so find_pl.Height
            // has to be set first.
            loadFoodsBottom();

            foodstype_lv1_pl.Width = left_pl.Width;
            foodstype_lv1_pl.Top = 0;
            foodstype_lv1_pl.Left = 0;
            // loadFoodstype_lv1 sets the panel's height from its button count. The level-two panel
            // below reads that Bottom.
            loadFoodstype_lv1();

            foodstype_lv2_pl.Width = left_pl.Width;
            foodstype_lv2_pl.Top = foodstype_lv1_pl.Bottom;
            foodstype_lv2_pl.Left = 0;
            // Reads foodstype_lv1_btns_lst and current_foodstype_lv1, which the level-one load has
            // just set.
            loadFoodstype_lv2();

            // Four 1-pixel panels draw a rectangle around the dish grid. The top line sits
            // line_margin below the level-two panel, and its width leaves line_margin_left on the
            // left and line_margin on the right.
            line_top_pl.Width = line_top_pl.Parent.Width - line_margin - line_margin_left;
            line_top_pl.Height = 1;
            line_top_pl.Top = foodstype_lv2_pl.Bottom + line_margin;
            line_top_pl.Left = line_margin_left;

            line_bottom_pl.Width = line_top_pl.Width;
            line_bottom_pl.Height = 1;
            line_bottom_pl.Top = line_bottom_pl.Parent.Height - line_margin_bottom - line_bottom_pl.Height;
            line_bottom_pl.Left = line_margin_left;

            // The side lines run from the top of the upper line to the bottom of the lower line,
            // so the rectangle's corners meet.
            line_left_pl.Height = line_bottom_pl.Bottom - line_top_pl.Top;
            line_left_pl.Width = 1;
            line_left_pl.Top = line_top_pl.Top;
            line_left_pl.Left = line_margin_left;

            line_right_pl.Height = line_left_pl.Height;
            line_right_pl.Width = 1;
            line_right_pl.Top = line_left_pl.Top;
            line_right_pl.Left = line_right_pl.Parent.Width - line_margin - line_right_pl.Width;

            // Placed after the frame lines because loadFoods fits foods_pl between line_top_pl and
            // foods_bottom_pl and to the right of line_left_pl.
            loadFoods();


            // The right column stacks four blocks: the summary, the main menu, the sub menu and
            // the order details. Each one starts at the previous block's Bottom.
            order_sum_pl.Width = right_pl.Width;
            order_sum_pl.Height = ctlLayout.getLength(169);
            order_sum_pl.Top = 0;
            order_sum_pl.Left = 0;
            loadOrderSum();

            workmenu_pl.Width = right_pl.Width;
            workmenu_pl.Height = ctlLayout.getLength(69);
            workmenu_pl.Top = order_sum_pl.Bottom;
            workmenu_pl.Left = 0;
            loadWorkMenu();

            worksubmenu_pl.Width = right_pl.Width;
            worksubmenu_pl.Height = ctlLayout.getLength(60);
            worksubmenu_pl.Top = workmenu_pl.Bottom;
            worksubmenu_pl.Left = 0;
            loadWorkSubMenu();

            int marginleft = ctlLayout.getLength(12);
            int margin = ctlLayout.getLength(15);

            order_details_bg_pl.Width = worksubmenu_pl.Width;
            // The details block takes all the height left below the sub menu.
            order_details_bg_pl.Height = order_details_bg_pl.Parent.Height - worksubmenu_pl.Bottom;
            order_details_bg_pl.Top = worksubmenu_pl.Bottom;
            order_details_bg_pl.Left = worksubmenu_pl.Left;

            order_details_title_pl.Width = order_details_title_pl.Parent.Width - marginleft - marginleft;
            order_details_title_pl.Height = ctlLayout.getLength(94);
            order_details_title_pl.Top = 0;
            order_details_title_pl.Left = marginleft;

            order_details_pl.Width = order_details_title_pl.Width;
            // The item list fills the space under its title, less a bottom margin. loadOrderitems
            // sizes its rows from this Width and Height, so it must run after these lines.
            order_details_pl.Height = order_details_pl.Parent.Height - order_details_title_pl.Bottom - margin;
            order_details_pl.Top = order_details_title_pl.Bottom;
            order_details_pl.Left = order_details_title_pl.Left;
            loadOrderitems();
        }             

        /// <summary>
        /// Rebuilds the first-level category buttons. Each button's Tag is its index in
        /// foodstype_lv1_btns_lst and its Name is the category id. When there is more than one
        /// category, an "all" button with an empty Name comes first. A failed load or zero
        /// categories sets the list to null, and loadFoodstype_lv2 and loadFoods then build
        /// nothing.
        /// </summary>
        private void loadFoodstype_lv1()
        {
            foodstype_lv1_pl.Controls.Clear();

            int margin = ctlLayout.getLength(14);
            int h = ctlLayout.getLength(40);
            int w = ctlLayout.getLength(80);

            List<JsonData> foodtypes = new List<JsonData>();
            // getFoodType fills foodtypes and returns a count: negative means failure, zero means
            // there are no categories.
            int ret = processor.getFoodType("", "1", ref foodtypes);
            if (ret < 0)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoodstype_lv1_yijicaileijiazaishibai,
                    Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                // A null list is the signal that stops the level-two and dish loaders early.
                foodstype_lv1_btns_lst = null;
                return;
            }

            if (0 == ret)
            {
                foodstype_lv1_btns_lst = null;
                return;
            }

            int fdtypes_w = 0;
            List<Control> fdtype_btns = new List<Control>();
            // This first label is only filled and added when the "all" button is needed. The loop
            // below creates a new label for each category.
            myLabel fdtype = new myLabel();
            int tag = 0;

            // 添加全部
            if (ret > 1)
            {
                // Tags run 0, 1, 2 in list order, so the click handler can cast Tag to int and use
                // it directly as current_foodstype_lv1.
                fdtype.Tag = tag++;
                // An empty Name marks "all". loadFoodstype_lv2 builds no second level for it, and
                // loadFoods then queries with an empty category id.
                fdtype.Name = string.Empty;
                fdtype.setText(Properties.Resources.fr_XiaoShouShouYing_quanbu);
                fdtype.setWidth(w, true);
                fdtype.setHeight(h);
                fdtype.Click += foodstype_lv1_btn_Click;
                fdtype_btns.Add(fdtype);

                fdtypes_w += fdtype.Width;
            }

            // 添加菜品一级类别
            for (int i = 0; i < foodtypes.Count; i++)
            {
                fdtype = new myLabel();
                fdtype.Tag = tag++;
                // The category id is kept in Name. The later getFoodType and getFood calls read
                // the id from the selected button's Name.
                fdtype.Name = foodtypes[i]["sjclId"].ToString();
                fdtype.setText(foodtypes[i]["sjclName"].ToString());
                fdtype.setWidth(w, true);
                fdtype.setHeight(h);
                fdtype.Click += foodstype_lv1_btn_Click;
                fdtype_btns.Add(fdtype);

                // The summed button widths decide how many rows the panel needs below.
                fdtypes_w += fdtype.Width;
            }
            
            foodstype_lv1_btns_lst = fdtype_btns;

            // 选择第一个菜品一级类别
            if (foodstype_lv1_btns_lst.Count > 1)
            {
                // When an "all" button leads the list, index 1 selects the first real category.
                // With a single button the index keeps its current value, which is 0 on the first
                // load.
                current_foodstype_lv1 = 1;
            }
            // Gives the selected button its down-state image and the others their normal images.
            appFunction.resetBtnsBg(current_foodstype_lv1,foodstype_lv1_btns_lst,
                                    Properties.Resources.diancai_foodtype1,
                                    Properties.Resources.diancai_foodtype1_down,
                                    Properties.Resources.diancai_foodtype1_cover);
            
            // 设置该panel高度
            int lines = fdtypes_w / foodstype_lv1_pl.Width;
            // The row count is the summed width divided by the panel width, rounded up. For
            // example, 450 pixels of buttons in a 200-wide panel gives 2 with a remainder of 50,
            // so 3 rows.
            if (fdtypes_w % foodstype_lv1_pl.Width > 0)
            {
                lines += 1;
            }
            // Each row takes a button height plus a margin, and one more margin closes the bottom.
            // With h 40 and margin 14 unscaled, 3 rows give 54*3+14 = 176.
            foodstype_lv1_pl.Height = (h + margin) * lines + margin;

            // 加载菜品一级分类            
            ctlLayout.loadctls(foodstype_lv1_pl, fdtype_btns, margin, true, Properties.Resources.diancai_cailei_lvl1_bg);
        }

        /// <summary>
        /// Passing -1 means there is no forced selection, so the default choice in the overload
        /// applies.
        /// </summary>
        private void loadFoodstype_lv2() { loadFoodstype_lv2(-1); }
        /// <summary>
        /// Builds the second-level buttons for the selected first-level category, using the same
        /// Tag and Name scheme as level one. selectindex forces a selection when it is within
        /// range.
        /// </summary>
        private void loadFoodstype_lv2(int selectindex)
        {
            foodstype_lv2_pl.Controls.Clear();

            int margin = ctlLayout.getLength(14);
            int h = ctlLayout.getLength(30);
            int w = ctlLayout.getLength(54);

            // With no first-level list, the panel stays empty and the level-two list is left
            // untouched.
            if (null == foodstype_lv1_btns_lst)
            {
                return;
            }
            
            // The "all" entry has no children, so the level-two list becomes null. The height code
            // below is skipped, so the panel keeps its previous Height.
            if (0 >= foodstype_lv1_btns_lst[current_foodstype_lv1].Name.Length)
            {
                foodstype_lv2_btns_lst = null;
                return;
            }
            List<JsonData> foodtypes = new List<JsonData>();
            // Asks for level "2" categories whose parent is the selected first-level id.
            int ret = processor.getFoodType(foodstype_lv1_btns_lst[current_foodstype_lv1].Name, "2", ref foodtypes);
            if (ret < 0)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoodstype_lv2_erjicaileijiazaishibai,
                    Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                foodstype_lv2_btns_lst = null;
                return;
            }
            if (0 == ret)
            {
                foodstype_lv2_btns_lst = null;
                return;
            }

            int fdtypes_w = 0;
            List<Control> fdtype_btns = new List<Control>();
            myLabel fdtype = new myLabel();
            int tag = 0;
            // 添加全部
            if (ret > 1)
            {
                fdtype.Tag = tag++;
                fdtype.Name = string.Empty;
                fdtype.setText(Properties.Resources.fr_XiaoShouShouYing_quanbu);
                fdtype.setWidth(w, true);
                fdtype.setHeight(h);
                fdtype.Click += foodstype_lv2_btn_Click;
                fdtype_btns.Add(fdtype);

                fdtypes_w += fdtype.Width;
            }

            for (int i = 0; i < foodtypes.Count; i++)
            {
                fdtype = new myLabel();
                fdtype.Tag = tag++;
                fdtype.Name = foodtypes[i]["sjclId"].ToString();
                fdtype.setText(foodtypes[i]["sjclName"].ToString());
                fdtype.setWidth(w, true);
                fdtype.setHeight(h);
                fdtype.Click += foodstype_lv2_btn_Click;
                fdtype_btns.Add(fdtype);
                fdtypes_w += fdtype.Width;
            }
            foodstype_lv2_btns_lst = fdtype_btns;

            // A valid selectindex wins. Otherwise index 1, the first entry after 'all', is chosen
            // when there are at least two buttons. With one button, current_foodstype_lv2 is set
            // to 0.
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
            // Marks the chosen level-two button. When the click handler calls this it repeats the
            // call after loadFoods.
            appFunction.resetBtnsBg(current_foodstype_lv2,foodstype_lv2_btns_lst,
                                   Properties.Resources.diancai_foodtype2,
                                   Properties.Resources.diancai_foodtype2_down,
                                   Properties.Resources.diancai_foodtype2_cover);
           
            // 设置该panel高度
            int lines = fdtypes_w / foodstype_lv2_pl.Width;
            // This is the same rounded-up row count used for level one.
            if (fdtypes_w % foodstype_lv2_pl.Width > 0)
            {
                lines += 1;
            }

            foodstype_lv2_pl.Height = (h + margin) * lines + margin;

            // 加载菜品二级分类
            ctlLayout.loadctls(foodstype_lv2_pl, fdtype_btns, margin, true, Properties.Resources.diancai_cailei_lvl2_bg);
        }

        /// <summary>
        /// An empty condition selects the category-browse branch of the overload.
        /// </summary>
        private void loadFoods() { loadFoods(""); }
        /// <summary>
        /// Rebuilds the dish grid. A non-empty condition searches all dishes and moves both
        /// category selections to index 0. An empty condition queries by the selected category,
        /// using the level-two id when a non-empty one is selected and the level-one id otherwise.
        /// Each dish panel's Tag is its index in foods_btns_lst, and that index is what the click
        /// handlers store in current_food.
        /// </summary>
        private void loadFoods(string condition)
        {
            // The grid is cleared before any early return, so a failed query leaves it empty.
            foods_pl.Controls.Clear();
            int margin = 10;
            int h = ctlLayout.getLength(96);
            int w = ctlLayout.getLength(168);
            //提取类别数据
            {
                // With no first-level list there is no category to query, so the method returns.
                // This also skips the paging rebuild at the end.
                if (null == foodstype_lv1_btns_lst)
                {
                    return;
                }

                List<JsonData> foods = new List<JsonData>();
                if (0 < condition.Length)
                {
                    // The search text goes in the fourth argument, and "正常" filters by dish state.
                    // The category arguments are empty, so the search covers all dishes.
                    int ret = processor.getFood("", "", "", condition, "正常", ref foods);
                    if (ret < 0)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoods_caipinjiazaishibai,
                            Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    // After a search, the level-one highlight moves to index 0, which is the "all"
                    // button when more than one category exists. The level-two row is then rebuilt
                    // with index 0.
                    current_foodstype_lv1 = 0;
                    appFunction.resetBtnsBg(current_foodstype_lv1, foodstype_lv1_btns_lst,
                                           Properties.Resources.diancai_foodtype1,
                                           Properties.Resources.diancai_foodtype1_down,
                                           Properties.Resources.diancai_foodtype1_cover);

                    loadFoodstype_lv2(0);
                }
                else
                {
                    // Starts from the level-one id, which is empty when "all" is selected. The
                    // level-two id replaces it when a level-two list exists and its selected
                    // button has a non-empty Name.
                    string fdtype_id = foodstype_lv1_btns_lst[current_foodstype_lv1].Name;                    
                    // The level-two list is null after "all" at level one or after an empty or
                    // failed level-two load, so it has to be checked before indexing.
                    if(null != foodstype_lv2_btns_lst && foodstype_lv2_btns_lst.Count > 0 && 0 < foodstype_lv2_btns_lst[current_foodstype_lv2].Name.Length)
                    {
                        fdtype_id = foodstype_lv2_btns_lst[current_foodstype_lv2].Name;                        
                    }

                    int ret = processor.getFood(fdtype_id, "", "", "", "正常", ref foods);
                    if (ret < 0)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_loadFoods_caipinjiazaishibai,
                            Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                }

                List<Control> food_btns_cloud = new List<Control>();
                // The list is replaced on every load. current_food is not reset, so any handler
                // that reads it first checks that it is within the new list's Count.
                foods_btns_lst = new List<Control>();
                for (int i = 0; i < foods.Count; i++)
                {
                    food fd = new food(foods[i]);

                    food_panel fd_btn = new food_panel();
                    // The list index is kept in Tag. foodbtn_Click and foodbtn_DoubleClick read it
                    // back as current_food.
                    fd_btn.Tag = i;
                    fd_btn.init(fd, w, h);
                    fd_btn.Click += foodbtn_Click;
                    fd_btn.DoubleClick += foodbtn_DoubleClick;
                    // Starts each panel in its normal state, using the three images the panel
                    // itself holds.
                    fd_btn.setBg(fd_btn.bg_up, fd_btn.bg_down, fd_btn.bg_cover);
                    foods_btns_lst.Add(fd_btn);

                    // Each dish panel is wrapped in a right-menu panel, and the wrapper goes into
                    // the grid. foodRightMenuBtn_Click expects its sender's Tag to be a control
                    // whose own Tag is the dish index.
                    myRightMenu_panel fd_btn_rightmenu = new myRightMenu_panel(Properties.Resources.diancai_btn_rightmenu,
                                                        Properties.Resources.diancai_btn_rightmenu_down,
                                                        Properties.Resources.diancai_btn_rightmenu_down);
                    fd_btn_rightmenu.AddControl(fd_btn, foodRightMenuBtn_Click);
                   
                    food_btns_cloud.Add(fd_btn_rightmenu);
                }

                // The grid is as wide as the search strip and fills the height from the top frame
                // line down to the strip.
                foods_pl.Width = foods_bottom_pl.Width;
                foods_pl.Height = foods_bottom_pl.Top - line_top_pl.Bottom;
                foods_pl.Top = line_top_pl.Bottom;
                foods_pl.Left = line_left_pl.Right;

                // Lays the wrapped panels out in foods_pl. loadFoods_more then looks for a direct
                // child named "content" here to build the paging strip.
                ctlLayout.loadctls(foods_pl, food_btns_cloud, margin, true, Properties.Resources.diancai_foods_pl_bg);
            }

            // The paging strip is rebuilt after every grid change, and the current page goes back
            // to 0.
            loadFoods_more();
        }

        /// <summary>
        /// Builds the search row: an image label, the shared text box and an OK button, placed left
        /// to right with equal gaps. find_pl is then sized to fit them and aligned to the right of
        /// the bottom strip.
        /// </summary>
        private void loadFoodsBottom()
        {
            find_pl.Controls.Clear();

            int margin = ctlLayout.getLength(27);

            // 编号或简码
            myLabel lb_bianhaojianma = new myLabel();
            lb_bianhaojianma.setBg(Properties.Resources.diancai_text_bianhaohuojianma);
            lb_bianhaojianma.Width = ctlLayout.getLength(111);
            lb_bianhaojianma.Height = ctlLayout.getLength(21);
            lb_bianhaojianma.Left = 0;
            lb_bianhaojianma.Top = (find_pl.Height - lb_bianhaojianma.Height) / 2;

            ctlLayout.setParent(find_pl, lb_bianhaojianma);
            ctlLayout.setAlign(lb_bianhaojianma, layoutStyle.ALIGN_CENTER_V);
                        
            // 文本框
            {
                // tb_findfood is a single field instance, so every call resizes and reparents the
                // same box.
                tb_findfood.Height = ctlLayout.getLength(30);
                tb_findfood.Width = ctlLayout.getLength(75 + 81);
                find_pl.Controls.Add(tb_findfood);
                ctlLayout.setLeft(tb_findfood, lb_bianhaojianma.Right + margin);
                ctlLayout.setAlign(tb_findfood, layoutStyle.ALIGN_CENTER_V);
                // Removing each handler before adding it keeps the handlers attached once when
                // this method runs more than once.
                tb_findfood.TextChanged -= tb_findfood_TextChanged;
                tb_findfood.TextChanged += tb_findfood_TextChanged;
                tb_findfood.KeyDown -= tb_findfood_KeyDown;
                tb_findfood.KeyDown+= tb_findfood_KeyDown;
            }

            // 确定按钮
            myLabel lb_okbtn = new myLabel();
            ctlLayout.setParent(find_pl, lb_okbtn);
            ctlLayout.setHeight(lb_okbtn, ctlLayout.getLength(25));
            ctlLayout.setWidth(lb_okbtn, ctlLayout.getLength(75));
            ctlLayout.setLeft(lb_okbtn, tb_findfood.Right + margin);
            ctlLayout.setAlign(lb_okbtn, layoutStyle.ALIGN_CENTER_V);
            lb_okbtn.setBg(Properties.Resources.diancai_btn_ok,
                          Properties.Resources.diancai_btn_ok_down,
                          Properties.Resources.diancai_btn_ok_cover);
            lb_okbtn.Click += btn_findfood_Click;

            // The strip width adds the three widths and three gaps. Unscaled, that is
            // 111+27+156+27+75+27 = 423.
            find_pl.Width = lb_bianhaojianma.Width + margin + tb_findfood.Width + margin + lb_okbtn.Width + margin;
            // Right-aligns the search row inside foods_bottom_pl. The paging strip keeps the left
            // side.
            find_pl.Left = find_pl.Parent.Width - find_pl.Width;
        }

        /// <summary>
        /// Builds the paging strip for the dish grid: a previous button, one dot per page and a
        /// next button. The page count is the height of the first child of "content" divided by the
        /// height of "content". For example, a 900-pixel list in a 300-pixel viewport gives 3
        /// pages, which makes five controls.
        /// </summary>
        private void loadFoods_more()
        {
            content_foods_more_pl.Controls.Clear();
            // With width 1 the strip is effectively empty. It stays that way on every early return
            // below.
            content_foods_more_pl.Width = 1;
            content_foods_more_pl.Height = content_foods_more_pl.Parent.Height;
            content_foods_more_pl.Top = 0;
            content_foods_more_pl.Left = 0;

            Control[] foods_content = foods_pl.Controls.Find("content", false);
            if (null == foods_content)
	        {
                return;
	        }
            if(0 >= foods_content.Length)
	        {
                return;
	        }
           
            // Every rebuild starts on page 0. The prev/next handlers and refreshPageDots all read
            // this index.
            foods_current_page = 0;

            // 单元区一页内能显示按钮的行数
            foods_pages = foods_content[0].Controls[0].Height / foods_content[0].Height;
            // One page or fewer needs no paging controls.
            if (1 >= foods_pages) // 一页显示的按钮等于总按钮数
            {
                return;
            }

            List<Control> ctls = new List<Control>();

            // 上一页按钮
            {
                myLabel btn_pre = new myLabel();
                // Both arrows carry the viewport control in Tag. Their handlers scroll its first
                // child.
                btn_pre.Tag = foods_content[0];
                btn_pre.Width = ctlLayout.getLength(33);
                btn_pre.Height = ctlLayout.getLength(32);
                btn_pre.Top = (content_foods_more_pl.Height - btn_pre.Height) / 2;
                // The previous button's Left equals its own width, which leaves a gap of one
                // button width before it.
                btn_pre.Left = btn_pre.Width;
                btn_pre.Click += btn_pre_Click;
                btn_pre.setBg(Properties.Resources.diandan_pre,
                              Properties.Resources.diandan_pre_down,
                              Properties.Resources.diandan_pre_cover);

                ctls.Add(btn_pre);
            }

             // N个页面的小圆点
            int Margin = ctlLayout.getLength(10);
            foods_pages_dot_lst = new List<Control>();
            for (int i = 0; i < foods_pages; i++)
			{
                myLabel btn_dot = new myLabel();
                btn_dot.Width = ctlLayout.getLength(11);
                btn_dot.Height = ctlLayout.getLength(11);
                btn_dot.Top = (content_foods_more_pl.Height - btn_dot.Height) / 2;
                // Each dot sits Margin to the right of the last control added, so the dots follow
                // the previous button in a row.
                btn_dot.Left = ctls[ctls.Count-1].Right + Margin;
                btn_dot.setBg(Properties.Resources.diandan_dot);

                ctls.Add(btn_dot);
                foods_pages_dot_lst.Add(btn_dot);
			}

            // 下一页
            {
                myLabel btn_next = new myLabel();
                btn_next.Tag = foods_content[0];
                btn_next.Width = ctlLayout.getLength(33);
                btn_next.Height = ctlLayout.getLength(32);
                btn_next.Top = (content_foods_more_pl.Height - btn_next.Height) / 2;
                btn_next.Left = ctls[ctls.Count - 1].Right + Margin;
                btn_next.Click += btn_next_Click;
                btn_next.setBg(Properties.Resources.diandan_next,
                               Properties.Resources.diandan_next_down,
                               Properties.Resources.diandan_next_cover);
                ctls.Add(btn_next);
            }
            
            // Highlights the dot for page 0 before the strip is shown.
            refreshPageDots();

            // The strip ends at the next button's right edge.
            content_foods_more_pl.Width = ctls[ctls.Count - 1].Right;
            content_foods_more_pl.Controls.AddRange(ctls.ToArray());
        }

        /// <summary>
        /// Creates three buttons of equal width with equal gaps, margin = (width - 3*btn_w)/4. A
        /// 400-wide panel with 100-wide buttons gives a margin of 25 and lefts of 25, 150 and 275.
        /// The Tags 0, 1 and 2 choose closefr, order_xiadan and order_jiezhang in workmenu_Click.
        /// </summary>
        private void loadWorkMenu()
        {
           int btn_h = ctlLayout.getLength(45);
           int btn_w = ctlLayout.getLength(100);
           int margin  = (workmenu_pl.Width - btn_w*3)/4;
           Bitmap image_fanhui = Properties.Resources.diancai_btn_fanhui;
           Bitmap image_fanhuidown = Properties.Resources.diancai_btn_fanhui_down;
           Bitmap image_fanhuicover = Properties.Resources.diancai_btn_fanhui_cover;
           Bitmap image_xiadan = Properties.Resources.diancai_btn_xiadan;
           Bitmap image_xiadandown = Properties.Resources.diancai_btn_xiadan_down;
           Bitmap image_xiadancover = Properties.Resources.diancai_btn_xiadan_cover;
           Bitmap image_jiezhang = Properties.Resources.diancai_btn_jiezhang;
           Bitmap image_jiezhangdown = Properties.Resources.diancai_btn_jiezhang_down;
           Bitmap image_jiezhangcover = Properties.Resources.diancai_btn_jiezhang_cover;
           

           List<Control> ctls_lst = new List<Control>();
           int tag = 0;
           {
               myLabel lb = new myLabel();
               lb.Tag = tag++;
               lb.setWidth(btn_w);
               lb.setHeight(btn_h);
               lb.Left = margin;
               lb.Top = (workmenu_pl.Height - btn_h) / 2;
               lb.setBg(image_fanhui, image_fanhuidown, image_fanhuicover);
               lb.Click += workmenu_Click;
               ctls_lst.Add(lb);
           }
           {
               myLabel lb = new myLabel();
               lb.Tag = tag++;
               lb.setWidth(btn_w);
               lb.setHeight(btn_h);
               lb.Left = margin*2 + btn_w;
               lb.Top = (workmenu_pl.Height - btn_h) / 2;
               lb.setBg(image_xiadan, image_xiadandown, image_xiadancover);
               lb.Click += workmenu_Click;             
               ctls_lst.Add(lb);
           }
           {
               myLabel lb = new myLabel();
               lb.Tag = tag++;
               lb.setWidth(btn_w);
               lb.setHeight(btn_h);
               lb.Left = margin * 3 + btn_w*2;
               lb.Top = (workmenu_pl.Height - btn_h) / 2;
               lb.setBg(image_jiezhang, image_jiezhangdown, image_jiezhangcover);
               lb.Click += workmenu_Click;
               ctls_lst.Add(lb);
           }
           workmenu_pl.Controls.AddRange(ctls_lst.ToArray());
        }

        /// <summary>
        /// Creates five square buttons with equal gaps, margin = (width - 5*btn_w)/6.
        /// worksubmenu_Click dispatches on each button's Name, which holds a WorkSubMenu constant,
        /// not on its Tag. A 400-wide panel with 41-pixel buttons gives a margin of 32 and lefts of
        /// 32, 105, 178, 251 and 324.
        /// </summary>
        private void loadWorkSubMenu()
        {
            int btn_h = ctlLayout.getLength(41);
            int btn_w = btn_h;
            int margin = (worksubmenu_pl.Width - btn_w * 5) / 6;

            int marign_top = (worksubmenu_pl.Height - btn_h) / 2;

            List<Control> ctls_lst = new List<Control>();

            int tag = 0;
            {
                myLabel lb = new myLabel();
                lb.Tag = tag++;
                lb.Name = WorkSubMenu.te;
                lb.setWidth(btn_w);
                lb.setHeight(btn_h);
                lb.Left = margin;
                lb.Top = marign_top;                
                lb.setBg(Properties.Resources.diancai_btn_te, 
                         Properties.Resources.diancai_btn_te_down,
                         Properties.Resources.diancai_btn_te_cover);
                lb.Click += worksubmenu_Click;
                ctls_lst.Add(lb);
            }

            {
                myLabel lb = new myLabel();
                lb.Tag = tag++;
                lb.Name = WorkSubMenu.zeng;
                lb.setWidth(btn_w);
                lb.setHeight(btn_h);
                // tag has already been incremented, so it equals the button's 1-based position.
                // This button's Left is therefore two margins plus one button width.
                lb.Left = margin * tag + btn_w * (tag-1);
                lb.Top = marign_top;
                lb.setBg(Properties.Resources.diancai_btn_zeng,
                         Properties.Resources.diancai_btn_zeng_down,
                         Properties.Resources.diancai_btn_zeng_cover);
                lb.Click += worksubmenu_Click;
                ctls_lst.Add(lb);
            }

            {
                myLabel lb = new myLabel();
                lb.Tag = tag++;
                lb.Name = WorkSubMenu.shan;
                lb.setWidth(btn_w);
                lb.setHeight(btn_h);
                lb.Left = margin * tag + btn_w * (tag - 1);
                lb.Top = marign_top;
                lb.setBg(Properties.Resources.diancai_btn_shan,
                         Properties.Resources.diancai_btn_shan_down,
                         Properties.Resources.diancai_btn_shan_cover);
                lb.Click += worksubmenu_Click;
                ctls_lst.Add(lb);
            }

            {
                myLabel lb = new myLabel();
                lb.Tag = tag++;
                lb.Name = WorkSubMenu.tui;
                lb.setWidth(btn_w);
                lb.setHeight(btn_h);
                lb.Left = margin * tag + btn_w * (tag - 1);
                lb.Top = marign_top;
                lb.setBg(Properties.Resources.diancai_btn_tui,
                         Properties.Resources.diancai_btn_tui_down,
                         Properties.Resources.diancai_btn_tui_cover);
                lb.Click += worksubmenu_Click;
                ctls_lst.Add(lb);
            }

            {
                myLabel lb = new myLabel();
                lb.Tag = tag++;
                lb.Name = WorkSubMenu.bu;
                lb.setWidth(btn_w);
                lb.setHeight(btn_h);
                lb.Left = margin * tag + btn_w * (tag - 1);
                lb.Top = marign_top;
                lb.setBg(Properties.Resources.diancai_btn_bu,
                         Properties.Resources.diancai_btn_bu_down,
                         Properties.Resources.diancai_btn_bu_cover);
                lb.Click += worksubmenu_Click;
                ctls_lst.Add(lb);
            }
            worksubmenu_pl.Controls.AddRange(ctls_lst.ToArray());
        }

        /// <summary>
        /// Rebuilds the rows of ordered items from current_order.fooditems. Each row's Tag is its
        /// order_fooditem, and its label is the 1-based row number. jia_click and jian_click cast
        /// their sender's Tag to order_fooditem. current_order_foods_select is not reset here, so
        /// the highlight stays on the same index after a rebuild.
        /// </summary>
        private void loadOrderitems()
        {
            order_details_pl.Controls.Clear();

            // Rows are made itemsize*2 pixels narrower than the list, which is 2 pixels with
            // itemsize 1.
            int itemsize = 1;

            order_foodstable_panel otp = new order_foodstable_panel();
            otp.initTitle(order_details_pl.Width, order_foodstable_panel.itemswidth, order_details_pl.Height);

            List<Control> fd_item_lst = new List<Control>();
            for (int i = 0; i < current_order.fooditems.Count; i++)
            {
                order_fooditem_panel fd_item = new order_fooditem_panel();
                fd_item.Tag = current_order.fooditems[i];
                fd_item.init(current_order.fooditems[i], order_details_pl.Width - (itemsize*2), (i + 1).ToString());
                fd_item.onClick(order_foodbtn_Click);
                fd_item.onDoubleClick(order_foodbtn_DoubleClick);
                otp.addItem(fd_item, jia_click, jian_click, false);
                fd_item_lst.Add(fd_item);
            }

            // order_foodbtn_Click recolors the rows through this list.
            order_foods_btns_lst = fd_item_lst;

            // Colors the row at the stored selection index with the selected background and all
            // others with the normal one.
            appFunction.resetMyMutilPanelBgColor(current_order_foods_select, fd_item_lst, 
                                                 order_fooditem_panel.bgcolor,
                                                 order_fooditem_panel.bgcolor_down,
                                                 order_fooditem_panel.bgcolor_down);
            
            order_details_pl.Controls.Add(otp);
        }

        /// <summary>
        /// Rebuilds the summary labels in a fixed order, because later labels are placed relative
        /// to earlier ones by index. The order is 0 desk name, 1 customer count, 2 edit button, 3
        /// money caption, 4 amount, 5 dish count, 6 start time. The dish count takes its Top from
        /// index 3, and the start time goes below index 3's Bottom.
        /// </summary>
        private void loadOrderSum()
        {            
            int marignleft = ctlLayout.getLength(22);
            int marginright = ctlLayout.getLength(42);
            Color bgcolor = Color.FromArgb(230, 230, 230);
            Font font = new Font("宋体", ctlLayout.getLength(13));
            Font moneyfont = new Font("宋体", ctlLayout.getLength(15));

            order_sum_pl.Controls.Clear();
            List<Control> ctls = new List<Control>();
 
            {
                myLabel lb = new myLabel();
                lb.BackColor = bgcolor;
                lb.Font = font;
                lb.setText(Properties.Resources.fr_DianCai_zhuohao + "： " + current_order.getDestopsName(), true);
                lb.Width = commonFunction.widthForString(lb.Text, lb.Font, this.CreateGraphics());
                lb.Height = lb.Font.Height;
                // The left-margin length is also used as the top offset of the first row.
                lb.Top = marignleft;
                lb.Left = marginright;

                ctls.Add(lb);
            }
            {
                myLabel lb = new myLabel();
                lb.BackColor = bgcolor;
                lb.Font = font;
                lb.setText(Properties.Resources.sub_yuding_page_loadDgv_desk_items_renshu + "： " + current_order._customerNum.ToString(), true);
                lb.Width = commonFunction.widthForString(lb.Text, lb.Font, this.CreateGraphics());
                lb.Height = lb.Font.Height;
                lb.Top = ctls[0].Top;
                ctls.Add(lb);

                    myLabel lb_rs = new myLabel();
                    lb_rs.Tag = lb;
                    lb_rs.Width = ctlLayout.getLength(24);
                    lb_rs.Height = ctlLayout.getLength(20);
                    lb_rs.Top = lb.Top + (lb.Height - lb_rs.Height) / 2;
                    // The edit button is right-aligned, marginright in from the panel edge. The
                    // count label is then placed to its left, ending marginright before the
                    // button's right edge.
                    lb_rs.Left = order_sum_pl.Width - lb_rs.Width - marginright;
                    lb_rs.setBg(Properties.Resources.diandan_desktopdetail_btn_foods,
                                Properties.Resources.diandan_desktopdetail_btn_foods_down,
                                Properties.Resources.diandan_desktopdetail_btn_foods_cover);
                    lb_rs.Click += btn_modify_renshu_Click;
                    ctls.Add(lb_rs);                                

                // Unscaled, in a 400-wide panel the button spans 334 to 358, so the count label
                // ends at 316.
                lb.Left = lb_rs.Right - lb.Width - marginright; 
            }
            {
                myLabel lb = new myLabel();
                lb.BackColor = bgcolor;
                lb.Font = font;
                lb.setText(Properties.Resources.fr_XiaoShouShouYing_jine + "：", true);
                lb.Width = commonFunction.widthForString(lb.Text, lb.Font, this.CreateGraphics());
                lb.Height = lb.Font.Height;
                lb.Top = ctls[0].Bottom + marignleft;
                lb.Left = ctls[0].Left;
                ctls.Add(lb);
            }
            {
                myLabel lb = new myLabel();
                lb.BackColor = bgcolor;
                lb.Font = moneyfont;
                lb.ForeColor = Color.Red;
                // The total is shown with two decimals, so 12.5 displays as 12.50.
                lb.setText("￥" + current_order._totalMoney.ToString("0.00"), true);
                lb.Width = commonFunction.widthForString(lb.Text, lb.Font, this.CreateGraphics());
                lb.Height = lb.Font.Height;
                // The amount's bottom is aligned with the caption's bottom and it starts at the
                // caption's right edge. This keeps the larger money font on the same baseline row.
                lb.Top = ctls[ctls.Count - 1].Bottom - lb.Height;
                lb.Left = ctls[ctls.Count - 1].Right;

                ctls.Add(lb);
            }
            {
                myLabel lb = new myLabel();
                lb.BackColor = bgcolor;
                lb.Font = font;
                lb.setText(Properties.Resources.fr_DianCai_yidian + "：" + current_order._totalFoods.ToString() + "(个)", true);
                lb.Width = commonFunction.widthForString(lb.Text, lb.Font, this.CreateGraphics());
                lb.Height = lb.Font.Height;
                lb.Top = ctls[ctls.Count-2].Top;
                lb.Left = order_sum_pl.Width - lb.Width - marginright;
                ctls.Add(lb);
            }

            {
                myLabel lb = new myLabel();
                lb.BackColor = bgcolor;
                lb.Font = font;
                lb.setText(Properties.Resources.sub_order_detail_kaitaishijian + "：" + current_order._startTime.ToString(), true);
                lb.Width = commonFunction.widthForString(lb.Text, lb.Font, this.CreateGraphics());
                lb.Height = lb.Font.Height;
                lb.Top =  ctls[ctls.Count - 3].Bottom + marignleft;
                lb.Left = ctls[0].Left;
                ctls.Add(lb);
            }


            order_sum_pl.Controls.AddRange(ctls.ToArray());
        }

        /// <summary>
        /// Sets the title-bar text, which ends with the login name of the current user.
        /// </summary>
        private void loadLoginUer()
        {
            lb_loginuser.Text = "TEL：400-000-0000  " + Properties.Resources.fr_XiaoShouShouYing_yonghu + "：" + currentInfo.current_user_loginname;
            lb_loginuser.Focus();
        }
       
        #region 系统函数
        /// <summary>
        /// Opens the customer-count dialog and passes current_order by ref, so the dialog can
        /// change the order. A result other than 1 cancels. Otherwise the order is reloaded, and
        /// the list and summary are rebuilt even if the reload fails.
        /// </summary>
        private void btn_modify_renshu_Click(object sender, EventArgs e)
        {
            sub_kaitairenshu_v2 kt = new sub_kaitairenshu_v2(current_order.desktops[0], ref current_order, current_order._customerNum.ToString(), current_order._startNote, true);
            if (1 != dlg_TMPL2.load_dlg(this, kt, "开台人数"))
            {
                return;
            }

            if (!current_order.reloadOrder())
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
            }
            
            loadOrderitems();
            loadOrderSum();
        }

        /// <summary>
        /// The order of calls matters here. The level-two reload reads the new level-one index and
        /// resets the level-two index, and loadFoods then reads both indices to choose the category
        /// for the dish query.
        /// </summary>
        private void foodstype_lv1_btn_Click(object sender, EventArgs e)
        {
            current_foodstype_lv1 = (int)(((Control)sender).Tag);
            loadFoodstype_lv2();
            appFunction.resetBtnsBg(current_foodstype_lv1, foodstype_lv1_btns_lst,
                                    Properties.Resources.diancai_foodtype1,
                                    Properties.Resources.diancai_foodtype1_down,
                                    Properties.Resources.diancai_foodtype1_cover);           
            loadFoods();
            appFunction.resetBtnsBg(current_foodstype_lv2, foodstype_lv2_btns_lst,
                       Properties.Resources.diancai_foodtype2,
                       Properties.Resources.diancai_foodtype2_down,
                       Properties.Resources.diancai_foodtype2_cover);
        }

        /// <summary>
        /// Only the dish grid depends on the level-two index, so level one stays as it is.
        /// </summary>
        private void foodstype_lv2_btn_Click(object sender, EventArgs e)
        {
            current_foodstype_lv2 = (int)(((Control)sender).Tag);
           
            loadFoods();
            appFunction.resetBtnsBg(current_foodstype_lv2, foodstype_lv2_btns_lst,
                                    Properties.Resources.diancai_foodtype2,
                                    Properties.Resources.diancai_foodtype2_down,
                                    Properties.Resources.diancai_foodtype2_cover);
        }

        /// <summary>
        /// Scrolls back by one viewport height. The content's first child is moved to minus the
        /// viewport height times the page index, so a 300-pixel viewport on page 2 puts it at Top
        /// -600.
        /// </summary>
        private void btn_pre_Click(object sender, EventArgs e)
        {
            if (0 >= foods_current_page)
            {
                return;
            }

            foods_current_page--;

            Control food_info = (Control)((Control)sender).Tag;
            food_info.Controls[0].Top = -food_info.Height * foods_current_page;
            
            refreshPageDots();
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            // foods_pages-1 is the last page index, so pressing next on the last page does
            // nothing.
            if (foods_pages - 1 <= foods_current_page)
            {
                return;
            }
            foods_current_page++;

            Control food_info = (Control)((Control)sender).Tag;
            food_info.Controls[0].Top = -food_info.Height * foods_current_page;

            refreshPageDots();
        }

        // 菜品右键菜单按钮
        private void foodRightMenuBtn_Click(object sender, EventArgs e)
        {
            // Restores the previously selected dish panel to its normal images. The bounds check
            // covers an index left over from an earlier, longer list.
            if (0 <= current_food && foods_btns_lst.Count > current_food)
            {
                food_panel fp = (food_panel)foods_btns_lst[current_food];
                fp.setBg(fp.bg_up, fp.bg_down, fp.bg_cover);
            }
            // The sender's Tag is the wrapped dish panel, and that panel's Tag is the index in
            // foods_btns_lst.
            current_food = (int)((Control)((Control)sender).Tag).Tag;

            rightmenu_pl.Tag = true;

            if (!(bool)rightmenu_pl.Tag)
            {
                rightmenu_pl.Tag = true;
            }
            else
            {
                loadWork_rightmenu();
            }
        }

        // 选择菜品
        private void foodbtn_Click(object sender, EventArgs e)
        {
            // Only the previously selected panel is reset here. The new selection is recorded by
            // index for the right-click menu to use.
            if(0 <= current_food && foods_btns_lst.Count > current_food)
            {
                food_panel fp=(food_panel)foods_btns_lst[current_food];
                fp.setBg(fp.bg_up ,fp.bg_down ,fp.bg_cover);                
            }
            current_food = (int)(((Control)sender).Tag);                       
        }

        // 选择菜品双击
        private void foodbtn_DoubleClick(object sender, EventArgs e)
        {
            rightmenu_pl.Tag = false; //防止点击右键菜单，但点击其他菜品的双击
            current_food = (int)(((Control)sender).Tag);
            // A double-click orders the dish straight away through diancai, which includes the
            // required-options dialog.
            diancai(((food_panel)foods_btns_lst[current_food])._fd);            
        }

        // 订单详情中点击菜品
        private void order_foodbtn_Click(object sender, EventArgs e)
        {
            // Finds the clicked item object in the order. IndexOf gives -1 when it is not found,
            // and worksubmenu_Click rejects -1.
            current_order_foods_select = current_order.fooditems.IndexOf((order_fooditem)((Control)sender).Tag);

            appFunction.resetMyMutilPanelBgColor(current_order_foods_select, order_foods_btns_lst, 
                                  order_fooditem_panel.bgcolor,
                                  order_fooditem_panel.bgcolor_down,
                                  order_fooditem_panel.bgcolor_down);
        }

        // 订单详情中双击菜品
        private void order_foodbtn_DoubleClick(object sender, EventArgs e)
        {
            modifyFood((order_fooditem)((Control)sender).Tag);
        }

        // 增加
        private void jia_click(object sender, EventArgs e)
        {
            // The item from the clicked row's Tag decides the path. A row in state "已下单" cannot
            // grow, so the dish is looked up again by its _sjcpId and ordered as a new line
            // through diancai. Any other row is passed to addFood without options.
            order_fooditem fd = (order_fooditem)((Control)sender).Tag;
            
            if ("已下单" == fd._state)
            {
                List<JsonData> fds = new List<JsonData>();
                int ret = processor.getFood("", fd._sjcpId, "", "", "", ref fds);
                // A count of zero or less means the dish could not be found, so nothing is added.
                if (0 >= ret)
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_jia_click_xinzengcaipinshibai,
                           Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                diancai(new food(fds[0]));

                return;
            }

            addFood(fd, null);
        }

        // 减少
        private void jian_click(object sender, EventArgs e)
        {
            delFood((order_fooditem)((Control)sender).Tag);
        }

        // 下单，结账，返回
        private void workmenu_Click(object sender, EventArgs e)
        {
            // The Tags set in loadWorkMenu map to actions: 0 closes the form, 1 places the order,
            // 2 checks out.
            int tag = (int)(((Control)sender).Tag);

            if (0 == tag)
            {
                closefr();
                return;
            }

            if (1 == tag)
            {
                order_xiadan();
                return;
            }

            if (2 == tag)
            {
                order_jiezhang();
                return;
            }
        }

        // 菜品特殊要求
        private void worksubmenu_Click(object sender, EventArgs e)
        {
            // Returns when nothing is selected or when the stored index is past the end of the
            // current item list.
            if (0 > current_order_foods_select || current_order_foods_select >= current_order.fooditems.Count)
            {
                return;
            }
            
            string name = ((Control)sender).Name;

            if (WorkSubMenu.te == name)
            {
                modifyFood((order_fooditem)current_order.fooditems[current_order_foods_select]);
                return;
            }

            if (WorkSubMenu.zeng == name)
            {
                // When hasRight_user returns false for the current user, the authorization dialog
                // must return 1 before the gift goes ahead.
                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "5"))
                {
                    sub_Right_shouquan quan = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, quan, Properties.Resources.fr_XiaoShouShouYing_shouquan)) return;
                }

                zengFood((order_fooditem)current_order.fooditems[current_order_foods_select]);
                return;
            }
            if (WorkSubMenu.shan == name)
            {
                delFood((order_fooditem)current_order.fooditems[current_order_foods_select]);
                return;
            }

            if (WorkSubMenu.tui == name)
            {
                // The return action uses the same authorization step as the gift, but checks a
                // different right.
                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "6"))
                {
                    sub_Right_shouquan quan = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, quan, Properties.Resources.fr_XiaoShouShouYing_shouquan)) return;
                }
                tuiFood((order_fooditem)current_order.fooditems[current_order_foods_select]);
                return;
            }

            if (WorkSubMenu.bu == name)
            {
                // The action receives only the dish id of the selected item.
                buFood(current_order.fooditems[current_order_foods_select]._sjcpId);
                return;
            }
        }

        // 查找菜品
        private void tb_findfood_TextChanged(object sender, EventArgs e)
        {
        }

        private void tb_findfood_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts a search. Other keys go on to the text box as usual.
            if (Keys.Return != e.KeyCode)
            { return; }

            if (0 >= tb_findfood.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tb_findfood_KeyDown_shurubianhao);
            }

            // The trimmed text is the search condition. If it is empty, loadFoods takes its
            // category branch.
            loadFoods(tb_findfood.Text.Trim());
        }

        private void btn_findfood_Click(object sender, System.EventArgs e)
        {
            if (0 >= tb_findfood.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_tb_findfood_KeyDown_shurubianhao);
            }

            loadFoods(tb_findfood.Text.Trim());
        }

        private void fr_DianCai_Load(object sender, EventArgs e)
        {            
            // All layout happens on Load rather than in the constructor, because it measures text
            // with CreateGraphics and sizes panels to the screen.
            loadControls();

            tb_findfood.Focus();
        }

        private void fr_DianCai_SizeChanged(object sender, EventArgs e)
        {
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

        #region 右键菜单
        /// <summary>
        /// Builds the menu on the UI thread, then positions and shows it from a worker thread. That
        /// thread only calls back into the UI thread through Invoke.
        /// </summary>
        private void loadWork_rightmenu()
        {
            createWork_rightmenu(rightmenu_items);
            Thread trd = new Thread(new ThreadStart(loadWork_rightmenu_thread));
            trd.Start();
        }

        delegate void MyInvoke();
        /// <summary>
        /// Invoke blocks until its delegate has run on the UI thread, so position is filled in
        /// before the second delegate uses it.
        /// </summary>
        private void loadWork_rightmenu_thread()
        {            
            Point position = new Point();
            {
                MyInvoke inv = delegate()
                {
                    position = commonFunction.getMousePositionForControl(rightmenu_pl.Parent);
                };
                rightmenu_pl.Parent.Invoke(inv);
            }
            {
                MyInvoke inv = delegate()
                {
                    ctlLayout.setPositionInParent(rightmenu_pl, position);
                    rightmenu_pl.Visible = true;
                    rightmenu_pl.BringToFront();
                    rightmenu_pl.onMouseLeave(rightmenu_pl_MouseLeave);
                };
                rightmenu_pl.Parent.Invoke(inv);
            }            
        }

        // 生成右键菜单
        private void createWork_rightmenu(string[] items)
        {
            rightmenu_pl.Visible = false;
            int item_w = ctlLayout.getLength(206);
            int item_h = ctlLayout.getLength(39);
            Font font = new Font("宋体", ctlLayout.getLength(13));
            Color color = Color.FromArgb(96, 96, 96);

            List<Control> ctls = new List<Control>();

            int pl_height = 0;
            for (int i = 0; i < items.Length; i++)
            {
                myLabel lb = new myLabel();
                lb.Tag = i;
                lb.Name = items[i];                
                lb.setText(items[i]);
                lb.Font = font;
                lb.ForeColor = color;
                lb.setWidth(item_w);
                lb.setHeight(item_h);
                lb.Click += new EventHandler(rightmenubtn_Click);
                lb.setBg(Properties.Resources.rightmenu_item,
                         Properties.Resources.rightmenu_item_down,
                         Properties.Resources.rightmenu_item_down);
                ctls.Add(lb);

                pl_height += lb.Height;
            }

            rightmenu_pl.Controls.Clear();

            ctlLayout.setParent(foods_pl.Parent, rightmenu_pl);
            ctlLayout.setWidth(rightmenu_pl, item_w);

             // 超过3行时，只显示4行的高度
            if (3 < items.Length)
            {
                ctlLayout.setHeight(rightmenu_pl, item_h * 4);
            }
            else
            {
                ctlLayout.setHeight(rightmenu_pl, item_h * items.Length);
            }

            // The rows go into an inner panel, which then becomes the menu's child.
            Panel pl = new Panel();
            pl.Height = rightmenu_pl.Height;
            pl.Width = rightmenu_pl.Width;
            ctlLayout.loadctls(pl, ctls, 0, layoutStyle.ALIGN_TOP);            
            ctlLayout.setParent(rightmenu_pl, pl);
        }

        /// <summary>
        /// Hides the menu and clears its Tag flag.
        /// </summary>
        private void tmp_LostFocus(object sender, EventArgs e)
        {
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }

        /// <summary>
        /// Leaving the menu with the mouse hides it and clears its Tag flag.
        /// </summary>
        private void rightmenu_pl_MouseLeave(object sender, EventArgs e)
        {
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }

        /// <summary>
        /// Applies the chosen menu action to the dish at current_food, which foodRightMenuBtn_Click
        /// set. The action is matched by the row's Name. Afterwards the menu is always hidden.
        /// </summary>
        private void rightmenubtn_Click(object sender, EventArgs e)
        {
            if (null == foods_btns_lst)
            {
                return;
            }

            if (0 >= foods_btns_lst.Count)
            {
                return;
            }

            int index = (int)((Control)sender).Tag;

            string name=((Control)sender).Name;

            food fd = ((food_panel)foods_btns_lst[current_food])._fd;
            if (name.CompareTo(RightMenu.diancai) == 0)
            {
                diancai(fd);
            }
            else if(name.CompareTo(RightMenu.jieshao) == 0 )
            {
                jieshaoFood(fd._sjcpId);
            }
            
            rightmenu_pl.Visible = false;
            rightmenu_pl.Tag = false;
        }
        #endregion

        // 点菜
        private void diancai(food fd)
        {            
            if ("已结账" == current_order._danState)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_diancai_bulengjiacai);
                return;
            }

            List<JsonData> fdtype_lst=new List<JsonData>();

            List<JsonData> fd_bixuanxiangs = new List<JsonData>();
            // A negative return is a failure. Zero means there are no required options, and a
            // positive value means the dialog is needed.
            int ret = processor.getFoodBiXuanXiang(fd._sjcpId, ref fd_bixuanxiangs);
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_diancai_caipinxuanxiangshibai,
                     Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 < ret)
            {
                diancai_bixuanxiang bxx = new diancai_bixuanxiang(fd_bixuanxiangs);
                if (1 != dlg_TMPL2.load_dlg(this, bxx, Properties.Resources.fr_XiaoShouShouYing_bixuanxiang))
                { return; }
                fdtype_lst = bxx.bxx_lst;
            }

            addFood(new order_fooditem(fd), fdtype_lst);
        }

        // 修改菜品
        private void modifyFood(order_fooditem of)
        {

            if ("已结账" == of._state)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_caipinbulengxiougai);
                return;
            }

            if ("已下单" == of._state)
            {
                MessageBox.Show(this, "此菜品已下单，不能再修改！");
                return;
            }
                        

            order_fooditem of_want = new order_fooditem(of);
            diancai_teshuyaoqiu td_yq = new diancai_teshuyaoqiu(of_want);
            if (1 != dlg_TMPL2.load_dlg(this, td_yq, Properties.Resources.fr_XiaoShouShouYing_teshuyaoqiu)) return;


            int ret = current_order.modifyFood(of, td_yq.of);
            // -2 is the failure code. The order is then reloaded, and the list is still rebuilt
            // afterwards.
            if (-2 == ret)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_xiugaishibai);
                {
                    if (!current_order.reloadOrder())
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                    }
                }
            }
            
            loadOrderitems();
            loadOrderSum();
        }

        // 增加菜品
        private void addFood(order_fooditem fd, List<JsonData> op_lst)
        {
            int ret = current_order.addFood(new order_fooditem(current_order._danhao, current_order.desktops[0]["seatId"].ToString(), fd, 1, op_lst), "");

            if (-2 == ret)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_addFood_tianjiashibai);
                {
                    if (!current_order.reloadOrder())
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                    }
                    // On a failed add this returns after the reload, without rebuilding the item
                    // list or the summary.
                    return;
                }
            }

            
            loadOrderitems();
            loadOrderSum();
        }

        // 删减菜品
        private void delFood(order_fooditem of)
        {
            if ("已下单" == of._state || "已结账" == of._state)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_xiadancaibulengshan);
                return;
            }
            int ret = current_order.delFood(new order_fooditem(current_order._danhao, current_order.desktops[0]["seatId"].ToString(), of, 1, null), "");

            if (-2 == ret)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai);
                {
                    if (!current_order.reloadOrder())
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                    }
                }
            }
            
            loadOrderitems();
            loadOrderSum();
        }

        // 赠送菜品
        private void zengFood(order_fooditem of)
        {
            if ("已结账" == of._state)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_zengFood_jiezhangcaibunengsong);
                return;
            }
            int ret = current_order.zengFood(new order_fooditem(current_order._danhao, current_order.desktops[0]["seatId"].ToString(), of, 1, null));

            if (-2 == ret)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_zengFood_zengsongshibai);
                {
                    if (!current_order.reloadOrder())
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                    }
                }
            }

            loadOrderitems();
            loadOrderSum();
        }

        // 退菜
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


            {
                diandan_tuicailiyou_v2 tcly = new diandan_tuicailiyou_v2(of._count);
                if (1 != dlg_TMPL2.load_dlg(this, tcly, Properties.Resources.fr_XiaoShouShouYing_tuicailiyou)) return;
                
                order_fooditem of_order = new order_fooditem(of);
                of_order._diandanuserid = currentInfo.current_user_id;
                of_order._diandanusername = currentInfo.current_user_loginname;
                of_order._tuicailiyou_name = tcly.liyou;
                of_order._count = tcly.result_fensu;

                int ret = current_order.tuiFood(of_order);
                if (-2 == ret)
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_tuiFood_tuicaishibai);
                }

                {
                    // The order is reloaded after every return attempt, whether it succeeded or
                    // not, so the list shows the stored state.
                    if (!current_order.reloadOrder())
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                    }
                }

                loadOrderitems();
                loadOrderSum();
            }
        }

        // 补菜
        private void buFood(string fdid)
        {
        }

        // 介绍菜品
        private void jieshaoFood(string fdid)
        {
            List<JsonData> fds = new List<JsonData>();
            int ret = processor.getFood("", fdid, "", "", "", ref fds);
            if (0 >= ret)
            {
                return;
            }
            fr_CaiPingJieShao frshao = new fr_CaiPingJieShao(fds[0]["picPath"].ToString(), fds[0]["Note"].ToString());
            frshao.ShowDialog(this);
        }

        // 下单
        private void order_xiadan()
        {
            if (0 >= current_order.fooditems.Count)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_diancaihouxiadan);
                return;
            }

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
                
                {
                    if (!current_order.reloadOrder())
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_dingdanshibai);
                    }
                }
                
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_xiadan_xiadanchenggong);
            }

            loadOrderitems();
            closefr();
        }

        // 结账
        private void order_jiezhang()
        {
            if (0 >= current_order.fooditems.Count)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_jiezhang_kongzhuobunengjiezhang);
                return;
            }

            if (!String.Equals("已下单", current_order._danState))
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_order_jiezhang_meiyouxiadanbunengjiezhang);
                return;
            }
            
            fr_JieZhang frjiezhang = new fr_JieZhang(current_order);
            frjiezhang.ShowDialog();
            if (0 != frjiezhang.result)
            {
                return;
            }
            closefr();
        }

        // 点菜时菜品的必选项对话框
        private myMutilPanel create_foodbixuanxiang(List<JsonData> fd_bixuanxiangs, Size size, ref List<foodBiXuanXiangItem_panel> op_lst)
        {
            op_lst.Clear();

            List<List<JsonData>> allfdbixuanxiangs = new List<List<JsonData>>();
            for (int i = 0; i < fd_bixuanxiangs.Count; i++)
            {
                bool add = false;
                for (int j = 0; j < allfdbixuanxiangs.Count; j++)
                {
                    if (allfdbixuanxiangs[j][0]["optionType"].ToString().CompareTo(fd_bixuanxiangs[i]["optionType"].ToString()) == 0)
                    {
                        allfdbixuanxiangs[j].Add(fd_bixuanxiangs[i]);
                        add = true;
                        break;
                    }
                }

                if (!add)
                {
                    List<JsonData> bxx = new List<JsonData>();
                    bxx.Add(fd_bixuanxiangs[i]);
                    allfdbixuanxiangs.Add(bxx);
                }
            }

            List<Control> ctls = new List<Control>();
            for (int i = 0; i < allfdbixuanxiangs.Count; i++)
            {
                foodBiXuanXiangItem_panel op = new foodBiXuanXiangItem_panel();
                op.Tag = i;
                op.init(allfdbixuanxiangs[i]);
                ctls.Add(op);
                op_lst.Add(op);
            }

            myMutilPanel mipl_btn_op_lst2 = new myMutilPanel();
            ctlLayout.setWidth(mipl_btn_op_lst2, size.Width);
            ctlLayout.setHeight(mipl_btn_op_lst2, size.Height);
            mipl_btn_op_lst2.Name = "sub_diandan_foodbixuanxiang_pl";
            Panel pl = new Panel();
            pl.Height = mipl_btn_op_lst2.Height;
            pl.Width = ctls[0].Width;
            // The inner panel is as wide as the first group panel, and the group panels are
            // stacked in it.
            ctlLayout.loadctls(pl, ctls, 0, layoutStyle.ALIGN_CENTER_V);
            ctlLayout.setParent(mipl_btn_op_lst2, pl);
            ctlLayout.setAlign(pl, layoutStyle.ALIGN_CENTER);

            return mipl_btn_op_lst2;
        }

        // 刷新更多页面的图标
        private void refreshPageDots()
        {
            if (null == foods_pages_dot_lst)
            {
                return;
            }

            for (int i = 0; i < foods_pages_dot_lst.Count; i++)
            {
                if (i == foods_current_page)
                {
                    ((myLabel)foods_pages_dot_lst[i]).setBg(Properties.Resources.diandan_dot_down);
                }
                else
                {
                    ((myLabel)foods_pages_dot_lst[i]).setBg(Properties.Resources.diandan_dot);
                }
            }
        }

        private void closefr()
        {
            this.Close();
        }

        #region 类定义
        // 左下角区
        class WorkMenu
        {
            public const string fanhui = "返回";
            public const string xiadan = "下单";
            public const string jiezhang = "结账";
         }

        // 右下脚区
        class WorkSubMenu
        {
            /// <summary>
            /// These strings become the sub-menu buttons' Names, and worksubmenu_Click compares
            /// them against the Name.
            /// </summary>
            public const string te = "特";
            public const string zeng = "赠";
            public const string shan = "删";
            public const string tui = "退";
            public const string bu = "补";
        }

        // 右键菜单
        class RightMenu
        {
            /// <summary>
            /// These strings become the right-menu rows' Names through rightmenu_items, and
            /// rightmenubtn_Click compares them against the Name.
            /// </summary>
            public const string diancai = "点菜";
            public const string jieshao = "介绍";
        }

        #endregion

        #region 变量定义        

        /// <summary>
        /// This default instance is replaced in the constructor.
        /// </summary>
        order current_order = new order();
        
        // 一级分类
        List<Control> foodstype_lv1_btns_lst=null;
        /// <summary>
        /// This index into foodstype_lv1_btns_lst is also the Tag of the selected button.
        /// </summary>
        int current_foodstype_lv1 = 0;
        // 二级分类
        List<Control> foodstype_lv2_btns_lst=null;
        /// <summary>
        /// This index into foodstype_lv2_btns_lst is reset whenever the level-two list is rebuilt.
        /// </summary>
        int current_foodstype_lv2 = 0;

        // 所选菜品
        List<Control> foods_btns_lst = null;
        /// <summary>
        /// This index into foods_btns_lst is not reset when the grid is rebuilt, so readers check
        /// its bounds.
        /// </summary>
        int current_food = 0;

        // 已点菜品
        List<Control> order_foods_btns_lst = null;
        /// <summary>
        /// This index into current_order.fooditems also picks the highlighted row in
        /// order_foods_btns_lst.
        /// </summary>
        int current_order_foods_select = 0;

        // 查找
        TextBox tb_findfood = new TextBox();
        /// <summary>
        /// The menu's Tag holds a bool that is set when the menu opens and cleared when it is
        /// hidden.
        /// </summary>
        myMutilPanel rightmenu_pl = new myMutilPanel();  //右键菜单
        string[] rightmenu_items = { RightMenu.diancai, RightMenu.jieshao }; // 右键菜单
                
        // 单元区分页
        List<Control> foods_pages_dot_lst = null; // 分页的点。用于显示
        /// <summary>
        /// The page count is recomputed by loadFoods_more. The next button stops at foods_pages-1.
        /// </summary>
        int foods_pages = 1; // 单元区的总共页数
        int foods_current_page = 0; // 当前显示第几页        
        #endregion
        
    }
}
