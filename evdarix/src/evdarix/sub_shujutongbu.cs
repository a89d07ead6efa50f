/*
 * Shows a data-sync panel for one bound shop, with three tabs: desktops, food types and foods.
 * Each tab has a left grid filled by the processor's local queries, a right grid filled by the
 * processor's shop-id queries, and two arrow buttons between them. Opening a tab rebuilds its
 * panel, which replaces the shared dgv_local and dgv_obrotix grids, and then refills both grids.
 * An arrow click goes through tongbushuju, which checks a precondition and asks for confirmation
 * before calling the sync method for that type. Each sync reads its rows from the current grids
 * and, unless it fails, reloads them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using LitJson;
using CommonClass;

namespace evdarix
{
    public class sub_shujutongbu : UserControl
    {
        /// <summary>
        /// The two direction strings are compared in tongbushuju and the sync methods, and are also
        /// pasted into the confirmation text. Changing one changes both the routing and the wording
        /// the user sees.
        /// </summary>
        private const string DIRECTOR_TORIGHT = "网上";
        private const string DIRECTOR_TOLEFT = "本地";
        /// <summary>
        /// The TYPE_* values are stored in each arrow button's Tag by createConentPanel and read
        /// back in tongbushuju to pick the sync method. A value that matches none of them makes the
        /// click do nothing after the confirmation.
        /// </summary>
        private const string TYPE_DESKTOPS = "desktops";
        private const string TYPE_FOODTYPES = "foodtypes";
        private const string TYPE_FOODS = "foods";

        private System.ComponentModel.IContainer components = null;
        private TabPage tp_desktops;
        private TabControl tc_content;
        private TabPage tp_foodtypes;
        private TabPage tp_foods;
        private Label lb_name;
        private Label lb_bindshopname;
        private SplitContainer splitContainer1;

        /// <summary>
        /// dgv_local always sits in the left pane and holds rows from the local queries.
        /// dgv_obrotix always sits in the right pane and holds rows from the shop-id queries. The
        /// sync methods pass each grid to helpers that extract names and values.
        /// </summary>
        private DataGridView dgv_local = new DataGridView();
        private DataGridView dgv_obrotix = new DataGridView();

        /// <summary>
        /// Replaced by the constructor argument. The code reads the keys user_name, shop_name and
        /// shop_id from it, so the object passed in is expected to hold all three.
        /// </summary>
        private JsonData bindmht_info = new JsonData(); 

        /// <summary>
        /// The control's size comes from ctlLayout.getLength applied to the base sizes 1100 and
        /// 800, rather than from the designer size set in InitializeComponent.
        /// </summary>
        public sub_shujutongbu(JsonData _bindmht_info)
        {
            InitializeComponent();
            this.bindmht_info = _bindmht_info;
            this.Width = ctlLayout.getLength(1100);
            this.Height = ctlLayout.getLength(800);
        }

        /// <summary>
        /// Runs once, when the control is first loaded. The first grids are built here and not in
        /// the constructor, so tab pages already have their sizes when createConentPanel copies
        /// them.
        /// </summary>
        private void sub_shujutongbu_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        /// <summary>
        /// Setting SelectedTab to a different tab raises SelectedIndexChanged, and that handler
        /// loads the desktops tab. The method therefore returns at once in that case, so the tab is
        /// not built twice. When desktops is already selected, no event fires, so it is loaded
        /// directly.
        /// </summary>
        private void loadControls()
        {
            loadTitle();
            if (tc_content.SelectedTab != tp_desktops)
            {
                tc_content.SelectedTab = tp_desktops;
                return;
            }

            loadDesktops();
        }

        private void loadTitle()
        {
            // The header labels join a resource prefix with a value from bindmht_info. These are
            // the only uses of user_name and shop_name.
            lb_name.Text = Properties.Resources.sub_shujutongbu_loadTitle_guanliyuanzhanghao + bindmht_info["user_name"].ToString();
            lb_bindshopname.Text = Properties.Resources.sub_shujutongbu_loadTitle_mhtdianpu + bindmht_info["shop_name"].ToString();
        }

        /// <summary>
        /// Clearing the tab first drops the previous panel together with its grids. The new panel
        /// must be added before loadDgv_desktops runs, because creating it is what points dgv_local
        /// and dgv_obrotix at the grids on this tab.
        /// </summary>
        private void loadDesktops()
        {
            tp_desktops.Controls.Clear();
            tp_desktops.Controls.Add(createConentPanel(tp_desktops.Size, TYPE_DESKTOPS));
            
            loadDgv_desktops();
        }

        /// <summary>
        /// Same build-then-fill order as loadDesktops, for the food-type tab.
        /// </summary>
        private void loadFoodTypes()
        {
            tp_foodtypes.Controls.Clear();
            tp_foodtypes.Controls.Add(createConentPanel(tp_foodtypes.Size, TYPE_FOODTYPES));

            loadDgv_foodtypes();
        }

        /// <summary>
        /// Same build-then-fill order as loadDesktops, for the food tab.
        /// </summary>
        private void loadFoods()
        {
            tp_foods.Controls.Clear();
            tp_foods.Controls.Add(createConentPanel(tp_foods.Size, TYPE_FOODS));

            loadDgv_foods();
        }

        /// <summary>
        /// Every tab switch rebuilds the selected tab from scratch. This keeps the shared grid
        /// fields in step with the visible tab, so a sync always reads the grids the user is
        /// looking at.
        /// </summary>
        private void tc_content_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected, and then there is nothing to load.
            if (0 > tc_content.SelectedIndex) { return; }

            if (tc_content.SelectedTab == tp_desktops)
            {
                loadDesktops();
            }
            else if (tc_content.SelectedTab == tp_foodtypes)
            {
                loadFoodTypes();
            }
            else if (tc_content.SelectedTab == tp_foods)
            {
                loadFoods();
            }
        }

        /// <summary>
        /// The sender is the arrow label built by createConentPanel, and its Tag holds the TYPE_*
        /// value of the tab it belongs to. The cast fails if any other control is wired to this
        /// handler.
        /// </summary>
        private void btn_toleft_Click(object sender, EventArgs e)
        {
            tongbushuju((string)(((Control)sender).Tag), DIRECTOR_TOLEFT);
        }

        /// <summary>
        /// Mirrors btn_toleft_Click with the other direction.
        /// </summary>
        private void btn_toright_Click(object sender, EventArgs e)
        {
            tongbushuju((string)(((Control)sender).Tag), DIRECTOR_TORIGHT);
        }

        /// <summary>
        /// The panel is split into three columns across the parent's full size: a left pane for
        /// dgv_local, a fixed-width middle strip with the two arrows, and a right pane for
        /// dgv_obrotix. As a side effect it replaces both grid fields, so it must run before any
        /// loadDgv_* method.
        /// </summary>
        private Panel createConentPanel(Size parentsize, string type)
        {
            Panel pn_main = new Panel();
            pn_main.Width = parentsize.Width;
            pn_main.Height = parentsize.Height;
            pn_main.Top = 0;
            pn_main.Left = 0;

            Panel pn_middle = new Panel();
            pn_main.Controls.Add(pn_middle);
            // The middle strip is centred with integer division. For a parent 501 wide and a strip
            // 40 wide, Left is 230 and Right is 270, so the left pane gets 230 and the right pane
            // 231.
            pn_middle.Width = ctlLayout.getLength(40);
            pn_middle.Height = pn_middle.Parent.Height;
            pn_middle.Top = 0;
            pn_middle.Left = (pn_middle.Parent.Width - pn_middle.Width) / 2;

            myLabel mybtn = new myLabel();
            pn_middle.Controls.Add(mybtn);
            // The Tag carries the data type to the shared click handlers, so one handler pair
            // serves all three tabs.
            mybtn.Tag = type;
            mybtn.Width = ctlLayout.getLength(19);
            mybtn.Height = ctlLayout.getLength(22);
            // Three button heights are reserved and the pair is centred in them, with a one-button
            // gap between the two. With a strip 300 high and buttons 22 high, this button sits at
            // 117, the second at 161, and the block ends at 183, leaving 117 below.
            mybtn.Top = (mybtn.Parent.Height - mybtn.Height * 3) / 2;
            mybtn.Left = (mybtn.Parent.Width - mybtn.Width) / 2;
            mybtn.setBg(Properties.Resources.to_right);
            mybtn.Click += new EventHandler(btn_toright_Click);

            myLabel mybtn_toleft = new myLabel();
            pn_middle.Controls.Add(mybtn_toleft);
            mybtn_toleft.Tag = type;
            mybtn_toleft.Width = mybtn.Width;
            mybtn_toleft.Height = mybtn.Height;
            mybtn_toleft.Top = mybtn.Top + mybtn.Height * 2;
            mybtn_toleft.Left = mybtn.Left;
            // The flip is applied to a cloned bitmap, so RotateFlip changes only the copy used by
            // the left-pointing button.
            Bitmap bmp_toleft = (Bitmap)Properties.Resources.to_right.Clone();
            bmp_toleft.RotateFlip(RotateFlipType.RotateNoneFlipX);
            mybtn_toleft.setBg(bmp_toleft);
            mybtn_toleft.Click += new EventHandler(btn_toleft_Click);

            Panel pn_new = new Panel();
            pn_main.Controls.Add(pn_new);
            // The left pane ends exactly where the middle strip starts.
            pn_new.Width = pn_middle.Left;
            pn_new.Height = pn_middle.Height;
            pn_new.Top = 0;
            pn_new.Left = 0;

            Panel pn_old = new Panel();
            pn_main.Controls.Add(pn_old);
            // The right pane takes whatever width is left after the strip, so any odd pixel from
            // centring lands on this side.
            pn_old.Width = pn_old.Parent.Width - pn_middle.Right;
            pn_old.Height = pn_middle.Height;
            pn_old.Top = 0;
            pn_old.Left = pn_middle.Right;

            // This field is replaced every time a tab is built, so dgv_local and dgv_obrotix
            // always point at the grids of the tab built last. The sync methods read their rows
            // from these grids rather than fetching the data again.
            dgv_local = new DataGridView();
            // The grid is read-only with single full-row selection, because it only displays rows
            // for the sync helpers to read.
            pn_new.Controls.Add(dgv_local);
            dgv_local.ReadOnly = true;
	        dgv_local.BackgroundColor = Color.White; 
	        dgv_local.SelectionMode = DataGridViewSelectionMode.FullRowSelect; 
        	dgv_local.AllowUserToAddRows = false; 
	        dgv_local.AllowUserToDeleteRows = false; 
	        dgv_local.AllowUserToOrderColumns = true; 
	        dgv_local.MultiSelect = false; 
	        dgv_local.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize; 
	        dgv_local.Dock = DockStyle.Fill; 
	        dgv_local.Location = new Point(0, 0); 
	        dgv_local.RowTemplate.Height = 23; 
	        dgv_local.TabIndex = 0; 

            // Configured the same way as dgv_local, but placed in the right pane.
            dgv_obrotix = new DataGridView();
            pn_old.Controls.Add(dgv_obrotix);
            dgv_obrotix.ReadOnly = true;
	        dgv_obrotix.BackgroundColor = Color.White; 
	        dgv_obrotix.SelectionMode = DataGridViewSelectionMode.FullRowSelect; 
        	dgv_obrotix.AllowUserToAddRows = false; 
	        dgv_obrotix.AllowUserToDeleteRows = false; 
	        dgv_obrotix.AllowUserToOrderColumns = true; 
	        dgv_obrotix.MultiSelect = false; 
	        dgv_obrotix.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize; 
	        dgv_obrotix.Dock = DockStyle.Fill; 
	        dgv_obrotix.Location = new Point(0, 0); 
	        dgv_obrotix.RowTemplate.Height = 23; 
	        dgv_obrotix.TabIndex = 0;

            return pn_main;
        }

        /// <summary>
        /// The guard applies only to pulls into local data, but it runs for every type, not only
        /// desktops. It counts desktops with the state filter passed in the third argument. A
        /// negative result shows the connection-failure message, and a positive result shows the
        /// cannot-sync message. Only zero lets the pull go on.
        /// </summary>
        private void tongbushuju(string type, string director)
        {
            if (DIRECTOR_TOLEFT == director)
            {
                DataTable dt = new DataTable();
                int resluts_local = processor.getDesktops("", "", "'营业','预订'", "", ref dt);
                if (0 > resluts_local)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else if (0 < resluts_local)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_bunengtongbu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
            }
            // Both directions need an explicit Yes. Any other answer, including closing the box,
            // leaves the data untouched.
            if (DialogResult.Yes != MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_shujutongbudao + director + Properties.Resources.sub_shujutongbu_tongbushuju_ma, Properties.Resources.sub_sujutongbu_weixiancaozuo, MessageBoxButtons.YesNo))
            {
                return;
            }

            // The type comes from the clicked button's Tag, and the director from the handler that
            // fired.
            if (TYPE_DESKTOPS == type)
            {
                tongbushuju_desktops(director);
            }
            else if (TYPE_FOODTYPES == type)
            {
                tongbushuju_foodtypes(director);
            }
            else if (TYPE_FOODS == type)
            {
                tongbushuju_foods(director);
            }
        }

        /// <summary>
        /// A pull hands the seat names and row values taken from dgv_obrotix to the processor. The
        /// result codes are: negative means failure, 3 means cannot sync, 2 means success. Any
        /// other value shows no message but still reloads.
        /// </summary>
        private void tongbushuju_desktops(string director)
        {
            if (DIRECTOR_TOLEFT == director)
            {
                int results = processor.tongbushuju_desktops_fromOBROTIX(obrotix_desktop.getSeatNameToLocal(dgv_obrotix), obrotix_desktop.getValuesToLocal(dgv_obrotix));
                if (0 > results)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else if (3 == results)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_bunengtongbu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }   
                else if (2 == results)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
            }
            else if (DIRECTOR_TORIGHT == director)
            {
                // A push sends dgv_local's rows for this shop_id, and the result is only true or
                // false. Either failure path returns before the reload, so the grids keep showing
                // the rows they held before the attempt.
                bool result = processor.obrotix_tongbu_desktops_from_cy(bindmht_info["shop_id"].ToString(), desktop.getSeatNameToOBROTIX(dgv_local), desktop.getValuesToOBROTIX(dgv_local));
                if (!result)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
            }
            
            // Refreshes both grids so they show the state after a successful or unreported sync.
            loadDgv_desktops();
        }

        /// <summary>
        /// Fills the left grid and then the right grid. A negative result from either query shows
        /// the connection message and returns, so a local failure leaves the right grid empty. A
        /// zero result leaves that grid as it was, which is empty right after a rebuild.
        /// </summary>
        private void loadDgv_desktops()
        {
            DataTable dt_local = new DataTable();
            // The fourth argument filters by state. The three empty arguments apply no other
            // filters.
            int results_local = processor.getDesktops("", "", "", "'正常'", ref dt_local);
            if (0 > results_local)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return;
            }
            else if (0 < results_local)
            {
                dgv_local.DataSource = dt_local;
                // The column indexer returns null for a missing name, so the local query's table
                // must contain every column named here. Otherwise setting Visible or HeaderText
                // throws.
                dgv_local.Columns["seatId"].Visible = false;
                dgv_local.Columns["areaId"].Visible = false;
                dgv_local.Columns["seatPeopleNum"].Visible = false;

                dgv_local.Columns["areaName"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_quyu;
                dgv_local.Columns["seatCode"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_bianhao;
                dgv_local.Columns["seatName"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuoming;
                dgv_local.Columns["workState"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_yingyezhuangtai;
                dgv_local.Columns["seatState"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
                dgv_local.Columns["seatNote"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuoweishuoming;
                dgv_local.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
            }

            DataTable dt_obrotix = new DataTable();
            // Remote seats are fetched by the bound shop_id. The table must contain seatid,
            // shopid, name, shuoming and checkdate for the column setup below.
            int results_obrotix = processor.obrotix_getSeatByShopid(bindmht_info["shop_id"].ToString(), ref dt_obrotix);
            if (0 > results_obrotix)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return;
            }
            else if (0 < results_obrotix)
            {
                dgv_obrotix.DataSource = dt_obrotix;
                dgv_obrotix.Columns["seatid"].Visible = false;
                dgv_obrotix.Columns["shopid"].Visible = false;

                dgv_obrotix.Columns["name"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuoming;
                dgv_obrotix.Columns["shuoming"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuoweishuoming;
                dgv_obrotix.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
            }
        }

        /// <summary>
        /// Follows the same result codes and reload rules as tongbushuju_desktops. The rows are
        /// extracted by the foodtype helpers instead.
        /// </summary>
        private void tongbushuju_foodtypes(string director)
        {
            if (DIRECTOR_TOLEFT == director)
            {
                int results = processor.tongbushuju_foodtypes_fromOBROTIX(obrotix_foodtype.getNameToLocal(dgv_obrotix), obrotix_foodtype.getValuesToLocal(dgv_obrotix));
                if (0 > results)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else if (3 == results)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_bunengtongbu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else if (2 == results)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
            }
            else if (DIRECTOR_TORIGHT == director)
            {
                // Pushes the food-type names and values from dgv_local for the bound shop_id.
                bool result = processor.obrotix_tongbu_foodtypes_from_cy(bindmht_info["shop_id"].ToString(), foodtype.getNameToOBROTIX(dgv_local), foodtype.getValuesToOBROTIX(dgv_local));
                if (!result)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
            }

            loadDgv_foodtypes();
        }

        /// <summary>
        /// Same fill order and error handling as loadDgv_desktops. The local query runs with all
        /// three filters empty.
        /// </summary>
        private void loadDgv_foodtypes()
        {
            DataTable dt_local = new DataTable();
            int results_local = processor.getFoodType("", "", "", ref dt_local);
            if (0 > results_local)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return;
            }
            else if (0 < results_local)
            {
                dgv_local.DataSource = dt_local;
                // These hidden columns stay in the bound table, so the sync helpers can still read
                // them from the grid even though the user does not see them.
                dgv_local.Columns["layer"].Visible = false;
                dgv_local.Columns["path"].Visible = false;
                dgv_local.Columns["sjclCode"].Visible = false;
                dgv_local.Columns["sjclId"].Visible = false;
                dgv_local.Columns["sjdlId"].Visible = false;
                dgv_local.Columns["isDiscount"].Visible = false;

                dgv_local.Columns["sjclName"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foodtypes_caileiming;
                dgv_local.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
            }

            DataTable dt_obrotix = new DataTable();
            // The remote food-type table must contain sjcl_id, name and checkdate.
            int results_obrotix = processor.obrotix_getFoodTypeByShopid(bindmht_info["shop_id"].ToString(), ref dt_obrotix);
            if (0 > results_obrotix)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return;
            }
            else if (0 < results_obrotix)
            {
                dgv_obrotix.DataSource = dt_obrotix;
                dgv_obrotix.Columns["sjcl_id"].Visible = false;

                dgv_obrotix.Columns["name"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foodtypes_caileiming;
                dgv_obrotix.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
            }
        }

        /// <summary>
        /// Follows the same result codes and reload rules as tongbushuju_desktops. Rows go through
        /// the food helpers.
        /// </summary>
        private void tongbushuju_foods(string director)
        {
            if (DIRECTOR_TOLEFT == director)
            {
                int results = processor.tongbushuju_foods_fromOBROTIX(obrotix_food.getNameToLocal(dgv_obrotix), obrotix_food.getValuesToLocal(dgv_obrotix));
                if (0 > results)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else if (3 == results)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_bunengtongbu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else if (2 == results)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
            }
            else if (DIRECTOR_TORIGHT == director)
            {
                // Pushes the food rows from dgv_local for the bound shop_id.
                bool result = processor.obrotix_tongbu_foods_from_cy(bindmht_info["shop_id"].ToString(), food.getNameToOBROTIX(dgv_local), food.getValuesToOBROTIX(dgv_local));
                if (!result)
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.sub_shujutongbu_tongbushuju_desktops_tongbuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
            }

            loadDgv_foods();
        }

        /// <summary>
        /// Same fill order and error handling as loadDgv_desktops. Nine local columns are hidden,
        /// and the rest get headers from resources.
        /// </summary>
        private void loadDgv_foods()
        {
            DataTable dt_local = new DataTable();
            // The fifth argument filters foods by state. It is passed without the inner quotes
            // that getDesktops uses for its state filter.
            int results_local = processor.getFood("", "", "", "", "正常", ref dt_local);
            if (0 > results_local)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return;
            }
            else if (0 < results_local)
            {
                dgv_local.DataSource = dt_local;
                dgv_local.Columns["picPath"].Visible = false;
                dgv_local.Columns["costPrice"].Visible = false;
                dgv_local.Columns["Note"].Visible = false;
                dgv_local.Columns["sjclId"].Visible = false;
                dgv_local.Columns["isDiscount"].Visible = false;
                dgv_local.Columns["modifiNum"].Visible = false;
                dgv_local.Columns["modifiPrice"].Visible = false;
                dgv_local.Columns["required"].Visible = false;
                dgv_local.Columns["sjcpId"].Visible = false;

                dgv_local.Columns["brevityCode"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_jianma;
                dgv_local.Columns["sjcpCode"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_bianhao;
                dgv_local.Columns["unit"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_danwei;
                dgv_local.Columns["sjcpName"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_caipinming;
                dgv_local.Columns["price"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_jiage;
                dgv_local.Columns["sjcpState"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
                dgv_local.Columns["sjclName"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_suoshucailei;
                dgv_local.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
            }

            DataTable dt_obrotix = new DataTable();
            // The remote food table must contain every column referenced below, including
            // price_obrotix and beizhu.
            int results_obrotix = processor.obrotix_getFoodByShopid(bindmht_info["shop_id"].ToString(), ref dt_obrotix);
            if (0 > results_obrotix)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return;
            }
            else if (0 < results_obrotix)
            {
                dgv_obrotix.DataSource = dt_obrotix;
                dgv_obrotix.Columns["photo"].Visible = false;
                dgv_obrotix.Columns["sjcp_id"].Visible = false;
                dgv_obrotix.Columns["tastes"].Visible = false;
                dgv_obrotix.Columns["volumes"].Visible = false;

                dgv_obrotix.Columns["sjcp_name"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_caipinming;
                dgv_obrotix.Columns["price_obrotix"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_jiage;
                dgv_obrotix.Columns["sjcl_name"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_suoshucailei;
                dgv_obrotix.Columns["beizhu"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_foods_shuoming;
                dgv_obrotix.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
            }
        }

        /// <summary>
        /// Disposes the designer's component container when it exists, then lets the base class
        /// dispose the child controls.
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
        /// Builds the fixed layout. A split container keeps the two header labels in a top panel 70
        /// high, and the tab control fills the area below. The method also wires the Load and
        /// SelectedIndexChanged handlers that drive all later loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.tp_desktops = new TabPage();
            this.tc_content = new TabControl();
            this.tp_foodtypes = new TabPage();
            this.tp_foods = new TabPage();
            this.lb_name = new Label();
            this.lb_bindshopname = new Label();
            this.splitContainer1 = new SplitContainer();
            this.tc_content.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();

            this.tp_desktops.Location = new Point(4, 21);
            this.tp_desktops.Name = "tp_desktops";
            this.tp_desktops.Padding = new Padding(3);
            this.tp_desktops.Size = new Size(509, 247);
            this.tp_desktops.TabIndex = 0;
            this.tp_desktops.Text = "桌位";
            this.tp_desktops.UseVisualStyleBackColor = true;

            this.tc_content.Controls.Add(this.tp_desktops);
            this.tc_content.Controls.Add(this.tp_foodtypes);
            this.tc_content.Controls.Add(this.tp_foods);
            this.tc_content.Dock = DockStyle.Fill;
            this.tc_content.Location = new Point(0, 0);
            this.tc_content.Name = "tc_content";
            this.tc_content.SelectedIndex = 0;
            this.tc_content.Size = new Size(517, 272);
            this.tc_content.TabIndex = 0;
            this.tc_content.SelectedIndexChanged += new EventHandler(this.tc_content_SelectedIndexChanged);

            this.tp_foodtypes.Location = new Point(4, 21);
            this.tp_foodtypes.Name = "tp_foodtypes";
            this.tp_foodtypes.Padding = new Padding(3);
            this.tp_foodtypes.Size = new Size(509, 247);
            this.tp_foodtypes.TabIndex = 1;
            this.tp_foodtypes.Text = "菜类";
            this.tp_foodtypes.UseVisualStyleBackColor = true;

            this.tp_foods.Location = new Point(4, 21);
            this.tp_foods.Name = "tp_foods";
            this.tp_foods.Padding = new Padding(3);
            this.tp_foods.Size = new Size(509, 247);
            this.tp_foods.TabIndex = 2;
            this.tp_foods.Text = "菜品";
            this.tp_foods.UseVisualStyleBackColor = true;

            this.lb_name.AutoSize = true;
            this.lb_name.Location = new Point(12, 34);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new Size(41, 12);
            this.lb_name.TabIndex = 0;
            this.lb_name.Text = "label1";

            this.lb_bindshopname.AutoSize = true;
            this.lb_bindshopname.Location = new Point(12, 10);
            this.lb_bindshopname.Name = "lb_bindshopname";
            this.lb_bindshopname.Size = new Size(41, 12);
            this.lb_bindshopname.TabIndex = 0;
            this.lb_bindshopname.Text = "label1";

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.lb_bindshopname);
            this.splitContainer1.Panel1.Controls.Add(this.lb_name);
            this.splitContainer1.Panel2.Controls.Add(this.tc_content);
            this.splitContainer1.Size = new Size(517, 346);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 2;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "sub_shujutongbu";
            this.Size = new Size(517, 346);
            this.Load += new EventHandler(this.sub_shujutongbu_Load);
            this.tc_content.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
