/*
 * Builds a printer settings panel with three tabs. The first tab sets the checkout printer, its
 * print count and its flags. The second maps each food type to a printer and a print mode, and the
 * third maps each area to a printer. On Load, init fetches the stored settings through processor,
 * reconciles them against the current food-type and area lists, and fills current_printers_server.
 * loadControls then builds every control from that shared currentInfo state, so init must run
 * first. Saving copies the control values back into currentInfo.current_printersettings, sends it
 * through processor and then writes it to the local config file.
 */
using CommonClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using evdarix.Properties;



namespace evdarix
{
    public class sub_Shezhi_printer_v2 : UserControl
    {
        /// <summary>
        /// These column names also serve as string keys into row cells in the click and save
        /// handlers, so renaming one changes every lookup.
        /// </summary>
        const string dgv_column_name_obj = "需要打印的对象";
        const string dgv_column_name_printer = "选择一个打印机";
        const string dgv_column_name_printtype = "打印方式";

        /// <summary>
        /// Tab titles, passed to addTabPage in the same order as the panels in lpltab; index 0 is
        /// also the fallback tab selected on load.
        /// </summary>
        string[] tabnames = new string[]{"收银打印机","厨房打印机","传菜口打印机"};

        /// <summary>
        /// Both grids stay null until loadChufang or loadChuancai builds them; the tab, save and
        /// apply-all paths test for null and build on demand.
        /// </summary>
        private DataGridView dgv_foodtype;
        private DataGridView dgv_area;

        myTabControl tc_content = null;  
        ComboBox ccb_jiezhangprinter;
        CheckBox ccb_open_qianxiang;
        CheckBox cb_previewPrint;
        ComboBox cbb_printcounts_jiezhang;
        Panel pl_content_cailei;
        Panel pl_content_area;

        private IContainer components;

        public sub_Shezhi_printer_v2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// init has to finish before loadControls, because the grid combo items and row values are
        /// read from the lists init fills.
        /// </summary>
        private void sub_Shezhi_printer_v2_Load(object sender, EventArgs e)
        {
            init();
            loadControls();
        }
        /// <summary>
        /// Clears and rebuilds the whole control tree, sizing everything through
        /// ctlLayout.getLength; the control's own Height is computed last, from the bottom of the
        /// group box.
        /// </summary>
        private void loadControls()
        {
            Controls.Clear();

            Width = ctlLayout.getLength(960);

            // spcae_big is the outer margin, spcae the vertical gap above the tabs and below the
            // save button, and spcae_width the left and right inset of the tab control.
            int spcae_big = ctlLayout.getLength(20);
            int spcae = ctlLayout.getLength(70);
            int spcae_width = ctlLayout.getLength(140);

            GroupBox gbox_1 = new GroupBox();
            Controls.Add(gbox_1);
            gbox_1.Text = "打印设置";
            gbox_1.Width = Width - spcae_big * 2;
            gbox_1.Top = spcae_big;
            gbox_1.Left = spcae_big;

            // The tab control is inset by spcae_width on both sides, so its width is the group box
            // width minus twice that inset.
            tc_content = new myTabControl(gbox_1.Width - spcae_width * 2, ctlLayout.getLength(425), Resources.tabpage_item, Resources.tabpage_item_down);
            gbox_1.Controls.Add(tc_content);
            tc_content.Top = spcae + spcae_big;
            tc_content.Left = spcae_width;

            List<Control> lpltab = new List<Control>();
            #region pl_content_jiezhang
            Panel pl_content_jiezhang = new Panel();
            lpltab.Add(pl_content_jiezhang);
            // Each tab panel is sized to the tab control's content area so the grids placed inside
            // can fill it exactly.
            pl_content_jiezhang.Width = tc_content.getContentSize().Width;
            pl_content_jiezhang.Height = tc_content.getContentSize().Height;
            pl_content_jiezhang.Left = 0;
            pl_content_jiezhang.Top = 0;

            myLabel lb_1 = new myLabel();
            pl_content_jiezhang.Controls.Add(lb_1);
            lb_1.setText(tabnames[0]);
            // The label width is measured from its text, so the combo placed at lb_1.Right sits
            // directly after the label whatever its length.
            lb_1.Width = commonFunction.widthForString(lb_1.Text, lb_1.Font, this.CreateGraphics());
            lb_1.Height = lb_1.Font.Height * 2;
            lb_1.Top = ctlLayout.getLength(20);
            lb_1.Left = ctlLayout.getLength(20);

            ccb_jiezhangprinter = new ComboBox();
            pl_content_jiezhang.Controls.Add(ccb_jiezhangprinter);
            ccb_jiezhangprinter.Width = ctlLayout.getLength(158);
            ccb_jiezhangprinter.Height = ccb_jiezhangprinter.Font.Height;
            ccb_jiezhangprinter.Left = lb_1.Right;
            // Centres the combo on the label vertically; with a label height of 24 and a combo
            // height of 21, the offset is (24 - 21) / 2 = 1 after integer division.
            ccb_jiezhangprinter.Top = lb_1.Top + (lb_1.Height - ccb_jiezhangprinter.Height) / 2;
            ccb_jiezhangprinter.FormattingEnabled = true;
            ccb_jiezhangprinter.DropDownStyle = ComboBoxStyle.DropDownList;

            myLabel lb_2 = new myLabel();
            pl_content_jiezhang.Controls.Add(lb_2);
            lb_2.setText("每次结账时打印");
            lb_2.Width = commonFunction.widthForString(lb_2.Text, lb_2.Font, this.CreateGraphics());
            lb_2.Height = lb_2.Font.Height * 2;
            lb_2.Top = lb_1.Bottom + ctlLayout.getLength(20);
            lb_2.Left = ctlLayout.getLength(20);

            cbb_printcounts_jiezhang = new ComboBox();
            pl_content_jiezhang.Controls.Add(cbb_printcounts_jiezhang);
            cbb_printcounts_jiezhang.Width = ctlLayout.getLength(71);
            cbb_printcounts_jiezhang.Height = cbb_printcounts_jiezhang.Font.Height;
            cbb_printcounts_jiezhang.Left = lb_2.Right;
            cbb_printcounts_jiezhang.Top = lb_2.Top + (lb_2.Height - cbb_printcounts_jiezhang.Height) / 2;
            cbb_printcounts_jiezhang.FormattingEnabled = true;
            cbb_printcounts_jiezhang.Items.AddRange(new Object[] { "1", "2", "3" });
            // The default "1" is set before the TextChanged handler is attached, so this first
            // assignment is not validated.
            cbb_printcounts_jiezhang.Text = "1";
            cbb_printcounts_jiezhang.TextChanged += new EventHandler(cbb_printcounts_jiezhang_TextChanged);

            myLabel lb_3 = new myLabel();
            pl_content_jiezhang.Controls.Add(lb_3);
            lb_3.setText("张标签");
            lb_3.Width = commonFunction.widthForString(lb_3.Text, lb_3.Font, this.CreateGraphics());
            lb_3.Height = lb_3.Font.Height * 2;
            lb_3.Top = lb_2.Top;
            lb_3.Left = cbb_printcounts_jiezhang.Right;

            ccb_open_qianxiang = new CheckBox();
            pl_content_jiezhang.Controls.Add(ccb_open_qianxiang);
            ccb_open_qianxiang.Text = "结账打印后打开钱箱";
            ccb_open_qianxiang.AutoSize = true;
            ccb_open_qianxiang.Left = lb_2.Left;
            ccb_open_qianxiang.Top = lb_2.Bottom + ctlLayout.getLength(20);

            cb_previewPrint = new CheckBox();
            pl_content_jiezhang.Controls.Add(cb_previewPrint);
            cb_previewPrint.Text = "打印时，先生成打印预览";
            cb_previewPrint.AutoSize = true;
            cb_previewPrint.Left = ccb_open_qianxiang.Left;
            cb_previewPrint.Top = ccb_open_qianxiang.Bottom + ctlLayout.getLength(20);

            myLabel lb_5 = new myLabel();
            pl_content_jiezhang.Controls.Add(lb_5);
            lb_5.setText("收银打印机设置只在此电脑上有效。", false, ContentAlignment.TopLeft);
            lb_5.Width = pl_content_jiezhang.Width - ctlLayout.getLength(20) * 2;
            lb_5.Height = lb_5.Font.Height * 3;
            lb_5.Top = cb_previewPrint.Bottom + ctlLayout.getLength(20);
            lb_5.Left = cb_previewPrint.Left;

            // Checkbox states come from the shared settings, which init has already reconciled.
            cb_previewPrint.Checked = currentInfo.current_printersettings.flag_previewprint;
            ccb_open_qianxiang.Checked = currentInfo.current_printersettings.flag_open_qianxiang;

            // This assignment happens after the handler is attached, so the stored count passes
            // through cbb_printcounts_jiezhang_TextChanged.
            cbb_printcounts_jiezhang.Text = currentInfo.current_printersettings.printcounts_jiezhang.ToString();

            // Fills the checkout printer choices and selects the stored checkout printer.
            loadJiezhangAndCheck();

            #endregion

            #region pl_content_foottype
            pl_content_cailei = new Panel();
            lpltab.Add(pl_content_cailei);
            pl_content_cailei.Width = tc_content.getContentSize().Width;
            pl_content_cailei.Height = tc_content.getContentSize().Height;
            pl_content_cailei.Left = 0;
            pl_content_cailei.Top = 0;
            
            // The grid is built eagerly here, so dgv_foodtype is set before any tab is shown.
            loadChufang();
            #endregion

            #region pl_content_area
            pl_content_area = new Panel();
            lpltab.Add(pl_content_area);
            pl_content_area.Width = tc_content.getContentSize().Width;
            pl_content_area.Height = tc_content.getContentSize().Height;
            pl_content_area.Left = 0;
            pl_content_area.Top = 0;
           
            loadChuancai();
            #endregion

            // The panels in lpltab line up with tabnames by position: checkout, food type, area.
            tc_content.addTabPage(tabnames, lpltab);

            myLabel lb_save = new myLabel();
            gbox_1.Controls.Add(lb_save);
            lb_save.setText("保存当前设置");
            lb_save.Width = ctlLayout.getLength(150);
            lb_save.Height = ctlLayout.getLength(40);
            lb_save.Top = tc_content.Bottom + ctlLayout.getLength(20);
            lb_save.Left = tc_content.Left;
            lb_save.setBg(Resources.btn_gray, Resources.btn_gray_down, Resources.btn_gray_cover);
            lb_save.Click += new EventHandler(btn_save_Click);

            // The group box grows to enclose the save button plus a spcae gap, and the control
            // height then adds the outer margin.
            gbox_1.Height = lb_save.Bottom + spcae;

            Height = gbox_1.Bottom + spcae_big;

            // Selects the first tab when no tab name is recorded (an empty string); otherwise it
            // re-selects the recorded tab. Reading Length assumes the name is not null.
            if (tc_content.currentSelectedTabPageName.Length <= 0)
            {
                tc_content.tabpageClicked(tabnames[0]);
            }
            else
            {
                tc_content.tabpageClicked(tc_content.currentSelectedTabPageName);              
            }
        }

        /// <summary>
        /// Reloads the shared settings, reconciles them with the current food types and areas, and
        /// initialises the system printers. It then rebuilds current_printers_server with "--"
        /// first: from the server's printer list when the server is remote, or from the local
        /// printers when it is here.
        /// </summary>
        private void init()
        {
            getPrinterSetting();
            checkPrinterSettings();
            appFunction.initSysPrinters();
            if (!appFunction.isServerAtHere())
            {
                // getPirnter returns null when the query reports no result, and then the server
                // printer list keeps its previous contents.
                List<LitJson.JsonData> ljdPrinter = getPirnter();
                if (ljdPrinter != null)
                {
                    currentInfo.current_printers_server.Clear();
                    // "--" is the placeholder for "no printer". The grids fall back to it for
                    // unknown printers, and the apply buttons refuse to use it.
                    currentInfo.current_printers_server.Add("--");
                    foreach (var itemptr in ljdPrinter)
                    {
                        currentInfo.current_printers_server.Add(itemptr["printer"].ToString());
                    }
                }
            }
            else
            {
                currentInfo.current_printers_server.Clear();
                currentInfo.current_printers_server.Add("--");
                currentInfo.current_printers_server.AddRange(currentInfo.current_printers);
            }
        }

        /// <summary>
        /// Tab 0 refreshes the checkout combo every time it is selected. Tabs 1 and 2 build their
        /// grid only if it has not been built yet, so edits already made in a grid are not
        /// discarded on a tab switch.
        /// </summary>
        private void tc_content_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 == ((TabControl)sender).SelectedIndex)
            {
                loadJiezhangAndCheck();
            }
            else if (1 == ((TabControl)sender).SelectedIndex)//菜类
            {
                if (null == dgv_foodtype)
                {
                    loadChufang();
                }
            }
            else if (2 == ((TabControl)sender).SelectedIndex)//区域
            {
                if (null == dgv_area)
                {
                    loadChuancai();                  
                }
            }
        }

        /// <summary>
        /// Replaces the food-type panel's contents with a new three-column grid, with one row per
        /// foodtype_items entry. The columns take 30%, 40% and 30% of the grid width; for a width
        /// of 600 that gives 180, 240 and 180.
        /// </summary>
        private void load_dgv_foodtype()
        {
            pl_content_cailei.Controls.Clear();

            dgv_foodtype = new DataGridView();
            dgv_foodtype.Width = pl_content_cailei.Width;
            dgv_foodtype.Height = pl_content_cailei.Height;
            dgv_foodtype.Top = 0;
            dgv_foodtype.Left = 0;

            dgv_foodtype.ColumnHeadersHeight = ctlLayout.getLength(35);
            dgv_foodtype.ScrollBars = ScrollBars.Vertical;
            dgv_foodtype.BackgroundColor = Color.White;
            dgv_foodtype.AllowUserToAddRows = false;
            dgv_foodtype.AllowUserToDeleteRows = false;
            dgv_foodtype.AllowUserToOrderColumns = false;
            dgv_foodtype.MultiSelect = false;
            dgv_foodtype.Location = new System.Drawing.Point(0, 0);
            dgv_foodtype.RowTemplate.Height = 23;
            dgv_foodtype.TabIndex = 0;
            // EditOnEnter opens the combo editor as soon as a cell is entered, which is what
            // raises EditingControlShowing.
            dgv_foodtype.EditMode = DataGridViewEditMode.EditOnEnter;
            dgv_foodtype.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv_foodtype.GridColor = Color.FromArgb(205, 205, 205);
            dgv_foodtype.Paint += new PaintEventHandler(dgv_foodtype_Paint);
            dgv_foodtype.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            dgv_foodtype.CellContentClick += new DataGridViewCellEventHandler(dgv_foodtype_CellContentClick);
            dgv_foodtype.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgv_foodtype_EditingControlShowing);

            pl_content_cailei.Controls.Add(dgv_foodtype);

            DataGridViewTextBoxColumn tbc_item = new DataGridViewTextBoxColumn();
            tbc_item.ReadOnly = true;
            tbc_item.Name = dgv_column_name_obj;
            tbc_item.Width = Convert.ToInt32(dgv_foodtype.Width * 0.3);
            dgv_foodtype.Columns.Add(tbc_item);

            DataGridViewComboBoxColumn tbc_printer = new DataGridViewComboBoxColumn();
            tbc_printer.Name = dgv_column_name_printer;
            tbc_printer.Width = Convert.ToInt32(dgv_foodtype.Width * 0.4);
            dgv_foodtype.Columns.Add(tbc_printer);
            // A combo cell whose value is not among these items raises DataError. That is why the
            // row loop below replaces unknown printers with "--".
            tbc_printer.Items.AddRange(currentInfo.current_printers_server.ToArray());

            DataGridViewComboBoxColumn tbc_printtype = new DataGridViewComboBoxColumn();
            tbc_printtype.Name = dgv_column_name_printtype;
            tbc_printtype.Width = Convert.ToInt32(dgv_foodtype.Width * 0.3);
            dgv_foodtype.Columns.Add(tbc_printtype);
            // The first print mode also serves as the default for an unknown or missing mode.
            string[] printtype = new string[] { "聚合", "类总单", "明细" };
            tbc_printtype.Items.AddRange(printtype);

            dgv_foodtype.RowHeadersVisible = false;

            foreach (var item in currentInfo.current_printersettings.foodtype_items)
            {
                DataGridViewRow row = new DataGridViewRow();
                // CreateCells makes one cell per column in column order, and i then walks them in
                // that order: object, printer, print mode.
                row.CreateCells(dgv_foodtype);

                int i = 0;

                //列1--对应的打印对象
                row.Cells[i++].Value = item._itemName;

                //列2打印机（检查是否有该打印机）
                string printer = item._printer;
                // A stored printer missing from the current server list is shown as "--". For
                // example, a row saved with "P2" after P2 has left the list shows "--", and saving
                // then stores "--".
                if (!currentInfo.current_printers_server.Contains(printer))
                {
                    printer = "--";
                }
                row.Cells[i++].Value = printer;

                //列3打印类型
                List<string> lptype = new List<string>(printtype);
                // A null or unrecognised stored mode falls back to the first mode rather than
                // leaving the cell empty.
                if (lptype.Contains(item._printerType))
                {
                    row.Cells[i++].Value = item._printerType;
                }
                else
                {
                    row.Cells[i++].Value = "聚合";
                }

                dgv_foodtype.Rows.Add(row);
            }
        }
        /// <summary>
        /// Draws a 1-pixel frame in the grid-line colour. Width - 1 and Height - 1 keep the right
        /// and bottom edges inside the drawable area.
        /// </summary>
        private void dgv_foodtype_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(205, 205, 205)),
                new Rectangle(0, 0, ((DataGridView)sender).Width - 1, ((DataGridView)sender).Height - 1));
        }
        /// <summary>
        /// The grid reuses one editing control across cells, so the handler is removed before it is
        /// added. Without the removal, each edit would stack another subscription.
        /// </summary>
        private void dgv_foodtype_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgv_foodtype.CurrentCell == null)
                return;

            if (0 > dgv_foodtype.CurrentCell.RowIndex || 0 > dgv_foodtype.CurrentCell.ColumnIndex)
                return;

            if (dgv_foodtype.Columns[dgv_foodtype.CurrentCell.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                ((ComboBox)e.Control).SelectedIndexChanged -= new EventHandler(dgv_foodtype_PrintSetting_SelectedIndexChanged);
                ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(dgv_foodtype_PrintSetting_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// Checks that a current cell exists and reads the combo's selected index; it changes no
        /// cell and no setting. The cell value itself is committed by the grid.
        /// </summary>
        private void dgv_foodtype_PrintSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridView dgv = dgv_foodtype;
            if (dgv.CurrentCell == null)
                return;
            if (0 > dgv.CurrentCell.RowIndex || 0 > dgv.CurrentCell.ColumnIndex)
                return;
            int r = 0;
            r = ((ComboBox)sender).SelectedIndex;

        }
        /// <summary>
        /// Acts only on clicks in a button column. It requires the row's printer to be set and not
        /// "--", then copies that row's printer and print mode to every row of the grid.
        /// </summary>
        private void dgv_foodtype_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (0 > e.RowIndex || 0 > e.ColumnIndex)
                return;
            if (dgv_foodtype.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (dgv_foodtype[dgv_column_name_printer, e.RowIndex].Value == null)
                {
                    MessageBox.Show(this, "当前行没有选择打印机");
                    return;
                }
                if (dgv_foodtype[dgv_column_name_printer, e.RowIndex].Value.ToString().CompareTo("--") == 0)
                {
                    MessageBox.Show(this, "当前行没有选择打印机");
                    return;
                }

                useoneprinter(dgv_foodtype[dgv_column_name_printer, e.RowIndex].Value.ToString(), dgv_foodtype);
                // The print-mode cell is assumed non-null here, because every row receives a mode
                // when the grid is loaded.
                useoneprinttype(dgv_foodtype[dgv_column_name_printtype, e.RowIndex].Value.ToString(), dgv_foodtype);

                MessageBox.Show(this, "应用成功" + dgv_foodtype[dgv_column_name_printer, e.RowIndex].Value.ToString());
            }
        }
        /// <summary>
        /// An empty handler suppresses the grid's default error dialog for combo values that are
        /// not in the item list.
        /// </summary>
        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e) { }

        /// <summary>
        /// Builds the area grid the same way as the food-type grid, but with two columns (40%
        /// object, 60% printer) and no print mode.
        /// </summary>
        private void load_dgv_area()
        {
            pl_content_area.Controls.Clear();

            dgv_area = new DataGridView();

            dgv_area = new DataGridView();
            dgv_area.Width = pl_content_area.Width;
            dgv_area.Height = pl_content_area.Height;
            dgv_area.Top = 0;
            dgv_area.Left = 0;

            dgv_area.ColumnHeadersHeight = ctlLayout.getLength(35);
            dgv_area.ScrollBars = ScrollBars.Vertical;
            dgv_area.BackgroundColor = Color.White;
            dgv_area.AllowUserToAddRows = false;
            dgv_area.AllowUserToDeleteRows = false;
            dgv_area.AllowUserToOrderColumns = false;
            dgv_area.MultiSelect = false;
            dgv_area.Location = new System.Drawing.Point(0, 0);
            dgv_area.RowTemplate.Height = 23;
            dgv_area.TabIndex = 0;
            dgv_area.EditMode = DataGridViewEditMode.EditOnEnter;
            dgv_area.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv_area.GridColor = Color.FromArgb(205, 205, 205);
            dgv_area.Paint += new PaintEventHandler(dgv_area_Paint);
            dgv_area.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
            dgv_area.CellContentClick += new DataGridViewCellEventHandler(dgv_area_CellContentClick);
            dgv_area.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgv_area_EditingControlShowing);

            pl_content_area.Controls.Add(dgv_area);

            DataGridViewTextBoxColumn tbc_item = new DataGridViewTextBoxColumn();
            tbc_item.ReadOnly = true;
            tbc_item.Name = dgv_column_name_obj;
            tbc_item.Width = Convert.ToInt32(dgv_area.Width * 0.4);
            dgv_area.Columns.Add(tbc_item);

            DataGridViewComboBoxColumn tbc_printer = new DataGridViewComboBoxColumn();
            tbc_printer.Name = dgv_column_name_printer;
            tbc_printer.Width = Convert.ToInt32(dgv_area.Width * 0.6);
            dgv_area.Columns.Add(tbc_printer);
            // The area printer combo offers the same server list, "--" included, as the food-type
            // grid.
            tbc_printer.Items.AddRange(currentInfo.current_printers_server.ToArray());

            dgv_area.RowHeadersVisible = false;
            foreach (var item in currentInfo.current_printersettings.area_items)
            {

                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgv_area);

                int i = 0;

                //列1--对应的打印对象
                row.Cells[i++].Value = item._itemName;

                //列2打印机（检查是否有该打印机）
                string printer = item._printer;
                // As in the food-type grid, an area printer that is not in the current server list
                // is displayed, and later saved, as "--".
                if (!currentInfo.current_printers_server.Contains(printer))
                {
                    printer = "--";
                }
                row.Cells[i++].Value = printer;


                dgv_area.Rows.Add(row);

            }
        }
        /// <summary>
        /// Draws the same 1-pixel frame as the food-type grid.
        /// </summary>
        private void dgv_area_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(205, 205, 205)),
                new Rectangle(0, 0, ((DataGridView)sender).Width - 1, ((DataGridView)sender).Height - 1));
        }
        /// <summary>
        /// Re-subscribes the area combo handler with a remove-then-add, for the same reuse reason
        /// as in the food-type grid.
        /// </summary>
        private void dgv_area_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgv_area.CurrentCell == null)
                return;

            if (0 > dgv_area.CurrentCell.RowIndex || 0 > dgv_area.CurrentCell.ColumnIndex)
                return;

            if (dgv_area.Columns[dgv_area.CurrentCell.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                ((ComboBox)e.Control).SelectedIndexChanged -= new EventHandler(dgv_area_PrintSetting_SelectedIndexChanged);
                ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(dgv_area_PrintSetting_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// Only validates the current cell and reads the selected index; no area setting is changed
        /// here.
        /// </summary>
        private void dgv_area_PrintSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridView dgv = dgv_area;
            if (dgv.CurrentCell == null)
                return;
            if (0 > dgv.CurrentCell.RowIndex || 0 > dgv.CurrentCell.ColumnIndex)
                return;
            int r = 0;
            r = ((ComboBox)sender).SelectedIndex;
            
        }
        /// <summary>
        /// Acts only on button-column clicks. It applies the row's printer to all area rows, and
        /// has no print mode to copy.
        /// </summary>
        private void dgv_area_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (0 > e.RowIndex || 0 > e.ColumnIndex)
                return;
            if (dgv_area.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (dgv_area[dgv_column_name_printer, e.RowIndex].Value == null)
                {
                    MessageBox.Show(this, "当前行没有选择打印机");
                    return;
                }
                if (dgv_area[dgv_column_name_printer, e.RowIndex].Value.ToString().CompareTo("--") == 0)
                {
                    MessageBox.Show(this, "当前行没有选择打印机");
                    return;
                }
               
                useoneprinter(dgv_area[dgv_column_name_printer, e.RowIndex].Value.ToString(), dgv_area);

                MessageBox.Show(this, "应用成功" + dgv_area[dgv_column_name_printer, e.RowIndex].Value.ToString());
            }
        }

        /// <summary>
        /// Copies the checkboxes, the print count and the checkout printer text into the shared
        /// settings. It then writes each grid row's printer (and, for food types, the print mode)
        /// onto the matching settings item.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            currentInfo.current_printersettings.flag_previewprint = cb_previewPrint.Checked;
            currentInfo.current_printersettings.flag_open_qianxiang = ccb_open_qianxiang.Checked;
            try
            {
                // A count that does not parse, such as an empty text, is stored as 1.
                currentInfo.current_printersettings.printcounts_jiezhang = int.Parse(cbb_printcounts_jiezhang.Text.Trim());
            }
            catch
            {
                currentInfo.current_printersettings.printcounts_jiezhang = 1;
            }
            currentInfo.current_printersettings.printer_jiezhang = ccb_jiezhangprinter.Text;

            // Builds any missing grid so that the loops below have rows; a freshly built grid just
            // writes back the values it was loaded from.
            if (dgv_foodtype == null)
            {
                loadChufang();
            }
            if (dgv_area == null)
            {
                loadChuancai();
            }

            #region 菜类
            for (int i = 0; i < dgv_foodtype.Rows.Count; i++)
            {
                string itemName = dgv_foodtype.Rows[i].Cells[dgv_column_name_obj].Value.ToString();
                // Rows were created from the same item lists, so find is expected to return an
                // item for each row name. A null result would fail on the next line.
                printerSettings_item thisitem = currentInfo.current_printersettings.find(currentInfo.current_printersettings.foodtype_items, itemName);
                // Cell values are assumed non-null, since every row is loaded with a printer (at
                // least "--") and a mode.
                thisitem._printer = dgv_foodtype.Rows[i].Cells[dgv_column_name_printer].Value.ToString();

                thisitem._printerType = dgv_foodtype.Rows[i].Cells[dgv_column_name_printtype].Value.ToString();
            }
            #endregion

            #region 区域
            for (int i = 0; i < dgv_area.Rows.Count; i++)
            {
                string itemName = dgv_area.Rows[i].Cells[dgv_column_name_obj].Value.ToString();
                printerSettings_item thisitem = currentInfo.current_printersettings.find(currentInfo.current_printersettings.area_items, itemName);
                thisitem._printer = dgv_area.Rows[i].Cells[dgv_column_name_printer].Value.ToString();
            }
            #endregion
            #region 保存
            // processor.savePrinterSetting must return 2 for success. Any other value stops the
            // save before the local config file is written.
            if (2 != processor.savePrinterSetting(currentInfo.current_printersettings))
            {
                MessageBox.Show(this, "保存失败！");
                return;
            }
            // By this point the in-memory settings already hold the new values, so a failed file
            // write still leaves them in effect for this session, as the message says.
            if (currentInfo.current_printersettings.savePrinterSettings())
            {
                MessageBox.Show(this, "保存成功！");
            }
            else
            {
                MessageBox.Show(this, "配置已生效，但保存到配置文件中时失败！");
            }
            #endregion
        }

        /// <summary>
        /// Applies the current checkout printer text to every row of both grids.
        /// </summary>
        private void cb_useroneprinter_CheckedChanged(object sender, EventArgs e)
        {
            useroneprinter_all(ccb_jiezhangprinter.Text);
        }

        /// <summary>
        /// Refreshes the shared settings and printer lists by re-running init; no control is
        /// rebuilt here.
        /// </summary>
        private void btn_reload_Click(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// Sets the printer cell of every row, but only when the printer is in the server list.
        /// Otherwise no row changes, which keeps combo values inside their item list.
        /// </summary>
        private void useoneprinter(string printer, DataGridView dgv)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (currentInfo.current_printers_server.Contains(printer))
                {
                    dgv.Rows[i].Cells[dgv_column_name_printer].Value = printer;
                }
            }
        }
        /// <summary>
        /// Sets the print-mode cell of every row without checking it against the mode list.
        /// </summary>
        private void useoneprinttype(string printtype, DataGridView dgv)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {

                dgv.Rows[i].Cells[dgv_column_name_printtype].Value = printtype;

            }
        }
        /// <summary>
        /// Builds any missing grid first, then selects the printer in the checkout combo and
        /// applies it to both grids.
        /// </summary>
        private void useroneprinter_all(string printer)
        {
            if (null == dgv_foodtype)
            {
                loadChufang();
            }
            if (null == dgv_area)
            {
                loadChuancai();
            }

            // The checkout combo is a DropDownList, whose text can only be one of its items, so
            // the printer is assigned only when present.
            if (ccb_jiezhangprinter.Items.Contains(printer))
            {
                ccb_jiezhangprinter.Text = printer;
            }
            if (0 < dgv_foodtype.Rows.Count)
            {
                useoneprinter(printer, dgv_foodtype);
            }
            if (0 < dgv_area.Rows.Count)
            {
                useoneprinter(printer, dgv_area);
            }
        }

        /// <summary>
        /// A positive count from processor replaces the food-type and area items with the stored
        /// ones. Zero or a failure keeps the current settings.
        /// </summary>
        private void getPrinterSetting()
        {
            List<LitJson.JsonData> ljdPrinter = new List<LitJson.JsonData>();
            int r = processor.getPrinterSetting(ref ljdPrinter);
            if (0 < r)
            {
                currentInfo.current_printersettings.loadPrinterSettiongs_cailei_area(ljdPrinter);
            }
        }
        /// <summary>
        /// Returns the printer list only for a positive count; zero or negative returns null, which
        /// makes init keep its previous server list.
        /// </summary>
        private List<LitJson.JsonData> getPirnter()
        {
            List<LitJson.JsonData> ljdPrinter = new List<LitJson.JsonData>();
            int r = processor.getPrinter(ref ljdPrinter);
            if (0 < r)
            {
                return ljdPrinter;
            }
            return null;
        }
        /// <summary>
        /// Unlike getPirnter, a zero count still returns the empty list. Only a negative result
        /// returns null.
        /// </summary>
        private List<LitJson.JsonData> getFoodType()
        {
            List<LitJson.JsonData> ljdFoodtype = new List<LitJson.JsonData>();
            int r = processor.getFoodType("", "", ref ljdFoodtype);
            if (0 <= r)
            {
                return ljdFoodtype;
            }
            return null;
        }
        private List<LitJson.JsonData> getArea()
        {
            List<LitJson.JsonData> ljdArea = new List<LitJson.JsonData>();
            int r = processor.getArea(ref ljdArea);
            if (0 <= r)
            {
                return ljdArea;
            }
            return null;
        }

        /// <summary>
        /// Builds a new settings object that copies the scalar flags, the count and the checkout
        /// printer from the current one. It then rebuilds the item lists to follow the current food
        /// types and areas. A name still present keeps its old item, with its printer and mode, and
        /// a new name gets a fresh item. An item whose name is no longer returned is dropped. The
        /// result replaces currentInfo.current_printersettings, so any reference still held to the
        /// old object no longer reflects later changes.
        /// </summary>
        private void checkPrinterSettings()
        {
            printerSettins newPrinterSetting = new printerSettins();
            newPrinterSetting.state = 4;
            newPrinterSetting.flag_print_checks_Auto = currentInfo.current_printersettings.flag_print_checks_Auto;
            newPrinterSetting.flag_useoneprinter = currentInfo.current_printersettings.flag_useoneprinter;
            newPrinterSetting.flag_previewprint = currentInfo.current_printersettings.flag_previewprint;
            newPrinterSetting.flag_open_qianxiang = currentInfo.current_printersettings.flag_open_qianxiang;
            newPrinterSetting.printcounts_jiezhang = currentInfo.current_printersettings.printcounts_jiezhang;
            newPrinterSetting.printer_jiezhang = currentInfo.current_printersettings.printer_jiezhang; 

            List<LitJson.JsonData> ljdFoodType = getFoodType();
            // A failed food-type query returns null, so the existing food-type entries are kept as
            // they are in this pass; an empty one leaves none.
            if (ljdFoodType != null)
            {
                foreach (var item in ljdFoodType)
                {
                    // Keys are trimmed and have each backslash turned into "%", so they match the
                    // names stored in the settings.
                    string key = item["sjclName"].ToString().Trim().Replace(@"\", "%");

                    printerSettings_item item_find = newPrinterSetting.find(newPrinterSetting.foodtype_items, key);
                    // The new list is searched first, so a name returned twice adds only one item.
                    if (null == item_find)//在现有配置中没能找到
                    {
                        item_find = currentInfo.current_printersettings.find(currentInfo.current_printersettings.foodtype_items, key);
                        if (null == item_find)//在原有配置中没能找到//则增加
                        {
                            newPrinterSetting.foodtype_items.Add(new printerSettings_item("菜类", key));
                        }
                        else
                        {
                            // Reuses the existing item object, so its printer and print mode carry
                            // over unchanged.
                            newPrinterSetting.foodtype_items.Add(item_find);
                        }
                    }
                }
            }
            else
            {
                foreach (var old_item in currentInfo.current_printersettings.foodtype_items)
                {
                    newPrinterSetting.foodtype_items.Add(old_item);
                }
            }

            List<LitJson.JsonData> ljdArea = getArea();
            if (ljdArea != null)
            {
                foreach (var item in ljdArea)
                {
                    // Area names are also URL-decoded after the backslash replacement; for example
                    // "A\20B" becomes "A%20B" and then "A B". Food-type keys are not decoded.
                    string key = System.Web.HttpUtility.UrlDecode(item["areaName"].ToString().Trim().Replace(@"\", "%"));

                    printerSettings_item item_find = newPrinterSetting.find(newPrinterSetting.area_items, key);
                    if (null == item_find)//在现有配置中没能找到
                    {
                        item_find = currentInfo.current_printersettings.find(currentInfo.current_printersettings.area_items, key);
                        if (null == item_find)//在原有配置中没能找到//则增加
                        {
                            newPrinterSetting.area_items.Add(new printerSettings_item("区域", key));
                        }
                        else
                        {
                            newPrinterSetting.area_items.Add(item_find);
                        }
                    }
                }
            }
            else
            {
                foreach (var old_item in currentInfo.current_printersettings.area_items)
                {
                    newPrinterSetting.area_items.Add(old_item);
                }
            }
            newPrinterSetting.state = 4;
            currentInfo.current_printersettings = newPrinterSetting;
        }
        /// <summary>
        /// Offers the local printers, and adds the server list (including "--") when the server is
        /// remote. It then selects the stored checkout printer.
        /// </summary>
        private void loadJiezhangAndCheck()
        {
            ccb_jiezhangprinter.Items.Clear();
            ccb_jiezhangprinter.Items.AddRange(currentInfo.current_printers.ToArray());
            if (!appFunction.isServerAtHere())
            {
                ccb_jiezhangprinter.Items.AddRange(currentInfo.current_printers_server.ToArray());
            }
            ccb_jiezhangprinter.Text = currentInfo.current_printersettings.printer_jiezhang;
      
        }

        private void loadChufang()
        {
            load_dgv_foodtype();
        }

        private void loadChuancai()
        {
            load_dgv_area();
        }

        /// <summary>
        /// Accepts any text that parses as an integer. Otherwise it shows a message, refocuses the
        /// combo and restores the stored count, which raises this handler once more with a valid
        /// value.
        /// </summary>
        private void cbb_printcounts_jiezhang_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int a = int.Parse(cbb_printcounts_jiezhang.Text);
            }
            catch
            {
                MessageBox.Show(this, "请输入数字", Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                cbb_printcounts_jiezhang.Focus();
                cbb_printcounts_jiezhang.Text = currentInfo.current_printersettings.printcounts_jiezhang.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only sets the base size and scaling and attaches the Load handler; all visible controls
        /// are built in loadControls at Load time.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sub_Shezhi_printer_v2";
            this.Size = new System.Drawing.Size(349, 287);
            this.Load += new System.EventHandler(this.sub_Shezhi_printer_v2_Load);
            this.ResumeLayout(false);
        }
    }
}
