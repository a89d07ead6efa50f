/*
 * Builds a settings page with two panels side by side: a list of areas on the left and a list of
 * desks on the right. Each panel holds a read-only grid with a strip of three buttons beneath it,
 * tagged 0, 1 and 2 for add, delete and modify. The Load event calls loadControls, which sizes the
 * panels, fills each grid from processor and then builds its button strip. Add and modify open an
 * edit dialog through dlg_TMPL2.load_dlg and reload the grid only when the dialog returns 1.
 * Deletion calls processor directly, reports a result of 2 as success and asks a follow-up
 * question on a result of 3.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    public class sub_SheZhi_AreaDesk_v2 : UserControl
    {
        /// <summary>
        /// Outer area panel. It holds dgv_area_items and, directly below it, the area button strip
        /// area_work_pl.
        /// </summary>
        Panel area_pl;
        Panel area_work_pl;
        /// <summary>
        /// Outer desk panel. It holds dgv_desktop_items and, directly below it, the desk button
        /// strip desktop_work_pl.
        /// </summary>
        Panel desktop_pl;
        Panel desktop_work_pl;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// loadControls replaces both grid instances each time it runs. The loaders and click
        /// handlers always read these fields, so they act on the grids built most recently.
        /// </summary>
        DataGridView dgv_area_items = new DataGridView();
        DataGridView dgv_desktop_items = new DataGridView();

        /// <summary>
        /// The constructor only sets up the designer properties and the Load hook; the panels and
        /// grids are built later, when Load fires.
        /// </summary>
        public sub_SheZhi_AreaDesk_v2()
        {
            InitializeComponent();
        }

        private void sub_SheZhi_AreaDesk_v2_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        /// <summary>
        /// Public so callers can rebuild the page. It clears every child control first, so calling
        /// it again replaces the panels instead of stacking new ones on top of old ones. Each grid
        /// must be added and sized before its loader runs, because the column widths are computed
        /// from the grid's width. Each button strip must be sized before its buttons are made,
        /// because the buttons are squares whose side equals the strip's height.
        /// </summary>
        public void loadControls()
        {
            // The lengths returned for 10, 7 and 35 serve as the outer margin, the gap between the
            // two panels, and the height of both the button strips and the grid column headers.
            int len = CommonClass.ctlLayout.getLength(10);
            int len2 = CommonClass.ctlLayout.getLength(7);
            int len3 = CommonClass.ctlLayout.getLength(35);

            Controls.Clear();
            // The margin is subtracted twice, once for each side. For example, with a content
            // width of 1000 and len 10, the control is 980 wide.
            Width = fr_TEMPLE_SheZhi.CONTENT_WIDTH - len * 2;
            Height = fr_TEMPLE_SheZhi.CONTENT_HEIGHT - len * 2;

            #region 区域面板

            area_pl = new Panel();
            this.Controls.Add(area_pl);

            area_pl.Width = CommonClass.ctlLayout.getLength(300);
            area_pl.Height = Height;
            area_pl.Top = 0;
            area_pl.Left = 0;
            area_pl.BorderStyle = BorderStyle.FixedSingle;

            dgv_area_items = new DataGridView();
            area_pl.Controls.Add(dgv_area_items);
            dgv_area_items.Width = area_pl.Width;
            // The grid leaves len3 pixels at the bottom of its panel for the button strip placed
            // under it.
            dgv_area_items.Height = area_pl.Height - len3;
            dgv_area_items.Top = 0;
            dgv_area_items.Left = 0;
            dgv_area_items.ColumnHeadersHeight = len3;
            // This call runs after the grid's Width is set, because loadDgv_area_items derives the
            // column widths from it.
            loadArea();

            area_work_pl = new Panel();
            area_pl.Controls.Add(area_work_pl);

            area_work_pl.Width = area_pl.Width;
            area_work_pl.Height = len3;
            // The strip is placed at the grid's Bottom, so the grid's Height must already be final
            // at this point.
            area_work_pl.Top = dgv_area_items.Bottom;
            area_work_pl.Left = dgv_area_items.Left;
            area_work_pl.BackgroundImage = Properties.Resources.fr_temple_shezhi_sub_title_pl_btns_bg;
            area_work_pl.BackgroundImageLayout = ImageLayout.Stretch;

            loadAreaWork();

            #endregion

            #region 桌位面板

            desktop_pl = new Panel();
            this.Controls.Add(desktop_pl);

            // Width and Left together right-align the desk panel and leave a gap of len2 between
            // the two panels. For example, a control 980 wide, an area panel 300 wide and len2 of
            // 7 give a desk panel 673 wide at Left 307.
            desktop_pl.Width = this.Width - area_pl.Width - len2;
            desktop_pl.Height = area_pl.Height;
            desktop_pl.Top = area_pl.Top;
            desktop_pl.Left = this.Width - desktop_pl.Width;
            desktop_pl.BorderStyle = BorderStyle.FixedSingle;

            dgv_desktop_items = new DataGridView();
            desktop_pl.Controls.Add(dgv_desktop_items);
            dgv_desktop_items.Width = desktop_pl.Width;
            dgv_desktop_items.Height = desktop_pl.Height - len3;
            dgv_desktop_items.Top = 0;
            dgv_desktop_items.Left = 0;
            dgv_desktop_items.ColumnHeadersHeight = len3;
            loadDesktop();

            desktop_work_pl = new Panel();
            desktop_pl.Controls.Add(desktop_work_pl);

            desktop_work_pl.Width = desktop_pl.Width;
            desktop_work_pl.Height = len3;
            desktop_work_pl.Top = dgv_desktop_items.Bottom;
            desktop_work_pl.Left = dgv_desktop_items.Left;
            desktop_work_pl.BackgroundImage = Properties.Resources.fr_temple_shezhi_sub_title_pl_btns_bg;
            desktop_work_pl.BackgroundImageLayout = ImageLayout.Stretch;

            loadDesktopWork();

            #endregion
        }

        /// <summary>
        /// Sets up the area grid as read-only, with whole-row single selection and no add or delete
        /// rows, then binds its data. The Paint handler is attached here, and a fresh grid is
        /// created on each rebuild, so each grid receives exactly one handler.
        /// </summary>
        private void loadArea()
        {
            dgv_area_items.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dgv_area_items.ReadOnly = true;
            dgv_area_items.BackgroundColor = Color.White;
            dgv_area_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_area_items.AllowUserToAddRows = false;
            dgv_area_items.AllowUserToDeleteRows = false;
            dgv_area_items.AllowUserToOrderColumns = true;
            dgv_area_items.MultiSelect = false;

            dgv_area_items.Location = new System.Drawing.Point(0, 0);
            dgv_area_items.RowTemplate.Height = 23;
            dgv_area_items.TabIndex = 0;
            dgv_area_items.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv_area_items.GridColor = Color.FromArgb(205, 205, 205);
            dgv_area_items.Paint += new PaintEventHandler(dgv_area_items_Paint);

            loadDgv_area_items();
        }

        /// <summary>
        /// Draws a one-pixel frame in the grid line colour. The width and height are reduced by 1
        /// so the right and bottom edges fall inside the client area instead of being clipped.
        /// </summary>
        void dgv_area_items_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(205, 205, 205)), new Rectangle(0, 0, ((DataGridView)sender).Width - 1, ((DataGridView)sender).Height - 1));

        }

        /// <summary>
        /// Builds three square buttons whose side is the strip height: add at the left edge, delete
        /// right after it, and modify against the right edge.
        /// </summary>
        private void loadAreaWork()
        {
            area_work_pl.Controls.Clear();

            int len = CommonClass.ctlLayout.getLength(4);

            int btn_width = area_work_pl.Height;
            int btn_height = btn_width;
            int tag = 0;
            CommonClass.myLabel btn = new CommonClass.myLabel();

            // The post-increment gives the tags 0, 1 and 2 in creation order. areawork_Click
            // relies on exactly these values to choose add, delete or modify.
            btn.Tag = tag++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            btn.Left = 0;
            btn.setBg(Properties.Resources.btn_add, Properties.Resources.btn_add_down, Properties.Resources.btn_add_cover);
            btn.Click += new EventHandler(areawork_Click);
            area_work_pl.Controls.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = tag++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            // Placed at the Right of the last control added, which here is the add button, so the
            // delete button sits right next to it.
            btn.Left = area_work_pl.Controls[area_work_pl.Controls.Count - 1].Right;
            btn.setBg(Properties.Resources.btn_del, Properties.Resources.btn_del_down, Properties.Resources.btn_del_cover);
            btn.Click += new EventHandler(areawork_Click);
            area_work_pl.Controls.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = tag++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            // Aligned to the strip's right edge. For example, a strip 300 wide with 35-pixel
            // buttons puts this button at x 265.
            btn.Left = area_work_pl.Width - btn_width;
            btn.setBg(Properties.Resources.btn_modify, Properties.Resources.btn_modify_down, Properties.Resources.btn_modify_cover);
            btn.Click += new EventHandler(areawork_Click);
            area_work_pl.Controls.Add(btn);
        }

        /// <summary>
        /// Same grid setup as loadArea, but for the desk list, which is bound by
        /// loadDgv_desktop_items.
        /// </summary>
        private void loadDesktop()
        {
            dgv_desktop_items.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dgv_desktop_items.ReadOnly = true;
            dgv_desktop_items.BackgroundColor = Color.White;
            dgv_desktop_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_desktop_items.AllowUserToAddRows = false;
            dgv_desktop_items.AllowUserToDeleteRows = false;
            dgv_desktop_items.AllowUserToOrderColumns = true;
            dgv_desktop_items.MultiSelect = false;

            dgv_desktop_items.Location = new System.Drawing.Point(0, 0);
            dgv_desktop_items.RowTemplate.Height = 23;
            dgv_desktop_items.TabIndex = 0;
            dgv_desktop_items.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv_desktop_items.GridColor = Color.FromArgb(205, 205, 205);
            dgv_desktop_items.Paint += new PaintEventHandler(dgv_desktop_items_Paint);

            loadDgv_desktop_items();
        }

        void dgv_desktop_items_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(205, 205, 205)), new Rectangle(0, 0, ((DataGridView)sender).Width - 1, ((DataGridView)sender).Height - 1));

        }

        /// <summary>
        /// Same button layout and tags as loadAreaWork. Here the clicks go to desktopwork_Click.
        /// </summary>
        private void loadDesktopWork()
        {
            desktop_work_pl.Controls.Clear();

            int len = CommonClass.ctlLayout.getLength(4);

            int btn_width = desktop_work_pl.Height;
            int btn_height = btn_width;
            int tag = 0;
            CommonClass.myLabel btn = new CommonClass.myLabel();

            btn.Tag = tag++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            btn.Left = 0;
            btn.setBg(Properties.Resources.btn_add, Properties.Resources.btn_add_down, Properties.Resources.btn_add_cover);
            btn.Click += new EventHandler(desktopwork_Click);
            desktop_work_pl.Controls.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = tag++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            btn.Left = desktop_work_pl.Controls[desktop_work_pl.Controls.Count - 1].Right;
            btn.setBg(Properties.Resources.btn_del, Properties.Resources.btn_del_down, Properties.Resources.btn_del_cover);
            btn.Click += new EventHandler(desktopwork_Click);
            desktop_work_pl.Controls.Add(btn);

            btn = new CommonClass.myLabel();
            btn.Tag = tag++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            btn.Left = desktop_work_pl.Width - btn_width;
            btn.setBg(Properties.Resources.btn_modify, Properties.Resources.btn_modify_down, Properties.Resources.btn_modify_cover);
            btn.Click += new EventHandler(desktopwork_Click);
            desktop_work_pl.Controls.Add(btn);
        }

        /// <summary>
        /// Dispatches on the Tag of the clicked button. Delete and modify need a current row; if
        /// there is none, a prompt is shown and nothing else happens.
        /// </summary>
        private void areawork_Click(object sender, EventArgs e)
        {
            // The Tag holds a boxed int set in loadAreaWork. Unboxing would throw if some other
            // type were stored there.
            int tag = (int)((Control)sender).Tag;

            if (0 == tag)
            {
                addArea();
            }
            else if (2 == tag)
            {
                if (null == dgv_area_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_areawork_Click_xuanzexiugaiquyu);
                    return;
                }
                if (0 > dgv_area_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_areawork_Click_xuanzexiugaiquyu);
                    return;
                }
                // The values are read by column name, so the bound table must contain areaId,
                // areaName and areaState. Each cell's Value must be non-null for ToString to
                // succeed.
                modifyArea(
                    dgv_area_items["areaId", dgv_area_items.CurrentRow.Index].Value.ToString(),
                    dgv_area_items["areaName", dgv_area_items.CurrentRow.Index].Value.ToString(),
                    dgv_area_items["areaState", dgv_area_items.CurrentRow.Index].Value.ToString()
                    );
            }
            else if (1 == tag)
            {
                if (null == dgv_area_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_areawork_Click_xuanzeshanchuquyu);
                    return;
                }
                if (0 > dgv_area_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_areawork_Click_xuanzeshanchuquyu);
                    return;
                }
                delArea(dgv_area_items["areaId", dgv_area_items.CurrentRow.Index].Value.ToString());
            }
        }

        /// <summary>
        /// Same dispatch as areawork_Click for the desk buttons. Delete and modify pack the ten
        /// cells of the current row into a JsonData built by desktop.create.
        /// </summary>
        private void desktopwork_Click(object sender, EventArgs e)
        {
            int tag = (int)((Control)sender).Tag;

            if (0 == tag)
            {
                // Add starts from the JsonData that desktop.create returns when given no
                // arguments.
                addDesktop(desktop.create());
            }
            else if (2 == tag)
            {
                if (null == dgv_desktop_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_desktopwork_Click_xuanzexiugaizhuowei);
                    return;
                }
                if (0 > dgv_desktop_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_desktopwork_Click_xuanzexiugaizhuowei);
                    return;
                }
                // The arguments follow a fixed order: seatId, areaId, areaName, seatCode,
                // seatName, seatNote, seatPeopleNum, workState, seatState, checkdate.
                // modifyDesktop and delDesktop later read workState, seatId, seatCode and seatName
                // back from the result by key.
                modifyDesktop(
                    desktop.create(
                    dgv_desktop_items["seatId", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["areaId", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["areaName", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatCode", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatName", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatNote", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatPeopleNum", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["workState", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatState", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["checkdate", dgv_desktop_items.CurrentRow.Index].Value.ToString()
                    )
                    );
            }
            else if (1 == tag)
            {
                if (null == dgv_desktop_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_desktopwork_Click_xuanzeshancuzhuowei);
                    return;
                }
                if (0 > dgv_desktop_items.CurrentRow.Index)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_desktopwork_Click_xuanzeshancuzhuowei);
                    return;
                }
                delDesktop(
                    desktop.create(
                    dgv_desktop_items["seatId", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["areaId", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["areaName", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatCode", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatName", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatNote", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatPeopleNum", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["workState", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["seatState", dgv_desktop_items.CurrentRow.Index].Value.ToString(),
                    dgv_desktop_items["checkdate", dgv_desktop_items.CurrentRow.Index].Value.ToString()));
            }
        }

        /// <summary>
        /// Reloads the area grid from processor.getArea and then sets up its columns. The column
        /// setup assumes the table contains areaId, checkdate, areaName and areaState.
        /// </summary>
        private void loadDgv_area_items()
        {
            DataTable dt = new DataTable();
            // ret below 0 means failure and a message is shown. ret of 0 (the last area deleted)
            // empties the grid. Only a positive ret rebinds.
            int ret = processor.getArea(ref dt);

            if (0 > ret)
            {
                MessageBox.Show(this, "区域加载失败！", Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 == ret)
            {
                dgv_area_items.DataSource = null;
                return;
            }
            dgv_area_items.DataSource = dt;
            // Clears the highlight that binding puts on the first row, so the grid opens with no
            // visible selection.
            dgv_area_items.Rows[0].Selected = false;

            dgv_area_items.RowHeadersVisible = false;

            // The id and checkdate columns stay bound so the click handlers can read them, but
            // they are hidden from the user.
            dgv_area_items.Columns["areaId"].Visible = false;
            dgv_area_items.Columns["checkdate"].Visible = false;

            dgv_area_items.Columns["areaName"].HeaderText = Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_area_items_quyumingcheng;
            dgv_area_items.Columns["areaState"].HeaderText = Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_area_items_quyuzhuangtai;

            // The two visible columns split the grid width 60/40. For example, a grid 300 wide
            // gives widths of 180 and 120.
            dgv_area_items.Columns["areaName"].Width = Convert.ToInt32(dgv_area_items.Width * 0.6);
            dgv_area_items.Columns["areaState"].Width = Convert.ToInt32(dgv_area_items.Width * 0.4);
        }

        /// <summary>
        /// Reloads the desk grid using the same return-code rules as loadDgv_area_items: below 0
        /// shows an error, 0 unbinds the grid, and a positive value binds the table.
        /// </summary>
        private void loadDgv_desktop_items()
        {
            DataTable dt = new DataTable();
            // All four filter arguments are passed as empty strings.
            int ret = processor.getDesktops("", "", "", "", ref dt);

            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweijiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 == ret)
            {
                dgv_desktop_items.DataSource = null;
                return;
            }
            dgv_desktop_items.DataSource = dt;

            dgv_desktop_items.RowHeadersVisible = false;

            // seatId, areaId and checkdate are hidden but still read by desktopwork_Click when it
            // builds the desk JsonData.
            dgv_desktop_items.Columns["seatId"].Visible = false;
            dgv_desktop_items.Columns["areaId"].Visible = false;
            dgv_desktop_items.Columns["checkdate"].Visible = false;

            dgv_desktop_items.Columns["areaName"].HeaderText = Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_area_items_quyumingcheng;
            dgv_desktop_items.Columns["seatCode"].HeaderText = Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweibianhao;
            dgv_desktop_items.Columns["seatName"].HeaderText = Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_zhuoweiming;
            dgv_desktop_items.Columns["seatPeopleNum"].HeaderText = Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_shiherenshu;
            dgv_desktop_items.Columns["workState"].HeaderText = Properties.Resources.sub_SheZhi_AreaDesk_loadDgv_desktop_items_yingyeqingkuang;
            dgv_desktop_items.Columns["seatState"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
            dgv_desktop_items.Columns["seatNote"].HeaderText = Properties.Resources.sub_HuiYuan_Congzhi_getorders_beizhu;

            // The seven width fractions add up to 1.0. For example, a grid 800 wide gives 160, 80,
            // 240, 80, 80, 80 and 80.
            dgv_desktop_items.Columns["areaName"].Width = Convert.ToInt32(dgv_desktop_items.Width * 0.2);
            dgv_desktop_items.Columns["seatCode"].Width = Convert.ToInt32(dgv_desktop_items.Width * 0.1);
            dgv_desktop_items.Columns["seatName"].Width = Convert.ToInt32(dgv_desktop_items.Width * 0.3);
            dgv_desktop_items.Columns["seatPeopleNum"].Width = Convert.ToInt32(dgv_desktop_items.Width * 0.1);
            dgv_desktop_items.Columns["workState"].Width = Convert.ToInt32(dgv_desktop_items.Width * 0.1);
            dgv_desktop_items.Columns["seatState"].Width = Convert.ToInt32(dgv_desktop_items.Width * 0.1);
            dgv_desktop_items.Columns["seatNote"].Width = Convert.ToInt32(dgv_desktop_items.Width * 0.1);
        }

        private void addArea()
        {
            int ret = -100;

            // Opens the area editor with an empty id and name, the literal default state and mode
            // 1. The grid is reloaded only when the dialog returns 1.
            ret = dlg_TMPL2.load_dlg(this, new area_edit("", "", "正常", 1), Properties.Resources.sub_SheZhi_AreaDesk_tianjiaquyu);
            if (1 != ret)
            {
                return;
            }
            loadDgv_area_items();
        }

        private void modifyArea(string areaid, string areaname, string areastate)
        {
            int ret = -100;

            // Same as addArea but in mode 2, prefilled with the selected row's id, name and state.
            ret = dlg_TMPL2.load_dlg(this, new area_edit(areaid, areaname, areastate, 2), Properties.Resources.sub_SheZhi_AreaDesk_xiugaiquyu);
            if (1 != ret)
            {
                return;
            }
            loadDgv_area_items();
        }

        /// <summary>
        /// The area grid is reloaded at the end on every path except the two early returns inside
        /// the cascade branch. A result that is not negative, 3 or 2 only triggers the reload.
        /// </summary>
        private void delArea(string areaid)
        {
            int ret = processor.delArea(areaid);
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (3 == ret)
            {
                // A result of 3 asks a Yes/No question. Answering No skips the cascade and goes
                // straight to the area reload.
                if (DialogResult.Yes == MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_delArea_bunengshanchuquyu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo))
                {
                    // An empty first argument together with the area id asks processor.delDesktop
                    // to act on the desks of this area rather than on a single seat.
                    int ret2 = processor.delDesktop("", areaid);
                    if (0 > ret2)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    else if (3 == ret2)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_delArea_bunengshanchucanzhuo, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    else if (2 == ret2)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_delArea_canzhuoshanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        // Only after the desk call returns 2 is the area deletion tried again. Its
                        // result alone decides between the success message and the failure
                        // message.
                        int ret3 = processor.delArea(areaid);
                        if (2 == ret3)
                        {
                            MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_delArea_quyushanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        }
                        else
                        {
                            MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        }
                        // The desk grid is reloaded whether or not the second area deletion
                        // succeeds, because the desk call has already returned 2.
                        loadDgv_desktop_items();
                    }
                }
            }
            else if (2 == ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_delArea_quyushanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            loadDgv_area_items();
        }

        /// <summary>
        /// Opens the desk editor in mode 1 and reloads the desk grid only when the dialog returns
        /// 1.
        /// </summary>
        private void addDesktop(LitJson.JsonData dt)
        {
            int ret = -100;

            ret = dlg_TMPL2.load_dlg(this, new desktop_modify(dt, 1), Properties.Resources.sub_SheZhi_AreaDesk_tianjiazhuowei);
            if (1 != ret)
            {
                return;
            }
            loadDgv_desktop_items();
        }

        private void modifyDesktop(LitJson.JsonData dt)
        {
            // A desk can be edited only while its workState equals this literal. C# compares the
            // strings by value, so any other state stops here with a message.
            if ("空闲" != dt["workState"].ToString())
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_modifyDesktop_bunengxiugai);
                return;
            }

            int ret = -100;

            // Mode 2 opens the editor with the row's values. A return of 1 triggers the reload.
            ret = dlg_TMPL2.load_dlg(this, new desktop_modify(dt, 2), Properties.Resources.sub_SheZhi_AreaDesk_xiugaizhuowei);
            if (1 != ret)
            {
                return;
            }
            loadDgv_desktop_items();
        }

        private void delDesktop(LitJson.JsonData dt)
        {
            // Deletes by seat id with an empty area argument, which is the reverse of the area
            // cascade in delArea.
            int ret = processor.delDesktop(dt["seatId"].ToString(), "");
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.fr_DianCai_delFood_shanchushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (3 == ret)
            {
                // A result of 3 offers to change seatState on the desk instead of deleting it.
                // Answering No leaves everything unchanged and skips the reload.
                if (DialogResult.Yes != MessageBox.Show(this, "此餐桌有关联的订单，不能删除，只能停用，是否立即停用？", Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi, MessageBoxButtons.YesNo)) return;
                // The same workState rule as modifyDesktop is checked, but only after the user
                // agrees.
                if ("空闲" != dt["workState"].ToString())
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_modifyDesktop_bunengxiugai);
                    return;
                }
                // Changes only this JsonData, which was freshly built from the grid row, and then
                // saves it through processor.modifyDesktop. The grid shows the change only after
                // the reload below.
                dt["seatState"] = "停用";
                int ret2 = processor.modifyDesktop(dt);

                if (2 == ret2)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_xiugaizhuowei + dt["seatCode"].ToString() + dt["seatName"].ToString() + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (3 == ret2)
                {
                    // A result of 3 from the save gets its own message, and the method returns
                    // without reloading, as the failure branch does.
                    MessageBox.Show(this, Properties.Resources.desktop_modify_btn_ok_Click_zhuoweihuobianhao + dt["seatCode"].ToString() + dt["seatName"].ToString() + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_AreaDesk_xiugaizhuowei + dt["seatCode"].ToString() + dt["seatName"].ToString() + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }
            else if (2 == ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_shanchuchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            // Reached after a successful delete, a successful state change, or any other
            // non-negative result from the delete.
            loadDgv_desktop_items();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for an explicit Dispose, then always lets the
            // base class release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Its main effect is to connect Load to the handler that calls
        /// loadControls, so the page is built when the control first loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sub_SheZhi_AreaDesk_v2";
            this.Load += new System.EventHandler(this.sub_SheZhi_AreaDesk_v2_Load);
            this.ResumeLayout(false);
        }
    }
}
