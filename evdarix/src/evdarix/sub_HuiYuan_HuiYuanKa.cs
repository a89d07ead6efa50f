/*
 * Shows a paged, filterable grid of records returned by processor.getHuiyuanka, with buttons to
 * add or modify a record and to export the whole result to Excel. On load, the layout is fitted to
 * the parent and btn_query_click resets the page combo box to a single "1/1" entry at index 0,
 * which fires SelectedIndexChanged and so getorders. getorders fetches one page and binds it to a
 * grid that is built in code. It then starts a thread that waits, rebuilds the page list from the
 * returned total, and reselects the current page with flag_justfreshctl_order_new set. That second
 * selection change only re-enables navigation instead of fetching again. Each page link's
 * LinkVisited flag acts as its disabled state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using CommonClass;
using LitJson;

namespace evdarix
{
    public partial class sub_HuiYuan_HuiYuanKa : UserControl
    {
        /// <summary>
        /// Grid built in the constructor rather than the designer and docked into
        /// baobiao_detail_pl; getorders replaces its DataSource on every fetch.
        /// </summary>
        private DataGridView dgv_order_new = new DataGridView();
        /// <summary>
        /// Column Names of the visible grid columns, kept at the same indexes as the header texts
        /// in ccb_key, so ccb_key.SelectedIndex maps straight to the column name sent in a query.
        /// </summary>
        private List<String> columnname_lst = new List<String>();
        /// <summary>
        /// Zero-based page index sent to the query; the combo box shows it one-based ("1/3" is
        /// index 0).
        /// </summary>
        private int currentPage_order_new;
        /// <summary>
        /// Set just before the page combo box is reselected after a refresh, so the resulting
        /// SelectedIndexChanged updates the links and does not query again; the handler clears it.
        /// </summary>
        private bool flag_justfreshctl_order_new;

        public sub_HuiYuan_HuiYuanKa()
        {
            InitializeComponent();

            // Read-only, single full-row selection with no add or delete rows, so CurrentRow
            // always identifies exactly one record for Modify.
            this.dgv_order_new.ReadOnly = true;
            this.dgv_order_new.BackgroundColor = System.Drawing.Color.White;
            this.dgv_order_new.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_order_new.AllowUserToAddRows = false;
            this.dgv_order_new.AllowUserToDeleteRows = false;
            this.dgv_order_new.AllowUserToOrderColumns = true;
            this.dgv_order_new.MultiSelect = false;
            this.dgv_order_new.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_order_new.Dock = DockStyle.Fill;
            this.dgv_order_new.Location = new System.Drawing.Point(0, 0);
            this.dgv_order_new.RowTemplate.Height = 23;
            this.dgv_order_new.TabIndex = 0;
            this.dgv_order_new.CurrentCellChanged += dgv_order_new_CurrentCellChanged;
            this.dgv_order_new.CellDoubleClick += dgv_order_new_CellDoubleClick;
            this.dgv_order_new.CellMouseDown += dgv_order_new_CellMouseDown;

            baobiao_detail_pl.Controls.Add(this.dgv_order_new);

            // Default range: from one year ago to 23:59:59 today; with the "yyyy-MM-dd HH:mm"
            // format the end shows as today's date at 23:59.
            dtp_starttime.Value = DateTime.Now.AddYears(-1);
            dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }


        /// <summary>
        /// Requires the parents to be sized already, because every size here is taken from a
        /// Parent; the Load handler sets this control to its parent's size first. Filter panels
        /// fill the top strip side by side and the button panel is right-aligned.
        /// </summary>
        public void loadControls()
        {
            Color clr = Color.FromArgb(242, 242, 242);
            requestparam_pl.Height = requestparam_pl.Parent.Height;
            requestparam_pl.Top = 0;
            requestparam_pl.Left = 0;
            requestparam_pl.BackColor = clr;

            workbtns_pl.Width = workbtns_pl.Parent.Width - requestparam_pl.Width;
            workbtns_pl.Height = workbtns_pl.Parent.Height;
            workbtns_pl.Top = 0;
            workbtns_pl.Left = requestparam_pl.Right;
            workbtns_pl.BackColor = clr;

            btn_query.setText("");
            // Width and height both come from ctlLayout.getLength(73), so the query button is
            // square and is centred vertically by the next lines.
            btn_query.Width = ctlLayout.getLength(73);
            btn_query.Height = ctlLayout.getLength(73);
            btn_query.Top = (btn_query.Parent.Height - btn_query.Height) / 2;
            btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);

            btns_pl.Width = ctlLayout.getLength(400);
            btns_pl.Height = btns_pl.Parent.Height;
            btns_pl.Top = (btns_pl.Parent.Height - btns_pl.Height) / 2;
            btns_pl.Left = btns_pl.Parent.Width - btns_pl.Width;

            loadBtns();
        }

        /// <summary>
        /// Rebuilds the five action buttons from scratch; clearing first keeps repeated calls from
        /// stacking duplicates. Each button's Name is a Btns constant, and menu_Click dispatches on
        /// that Name. Only Add and Modify get text; the rest show images only. Each button is
        /// placed at Left = (width + space) × position. If getLength returned 60 and 10 unchanged,
        /// the buttons would sit at 0, 70, 140, 210 and 280.
        /// </summary>
        private void loadBtns()
        {
            this.btns_pl.Controls.Clear();

            int space = ctlLayout.getLength(10);
            int width = ctlLayout.getLength(60);
            int height = ctlLayout.getLength(72);

            List<Control> controls = new List<Control>();

            int i = 0;
            myLabel btn_bug = new myLabel();
            // Tag records the button's position and i advances, so the next button's (i - 1)
            // equals its own position.
            btn_bug.Tag = i++;
            btn_bug.Name = Btns.add;
            btn_bug.setText(Btns.add);
            btn_bug.setWidth(width);
            btn_bug.setHeight(height);
            btn_bug.Top = 0;
            btn_bug.Left = 0;
            btn_bug.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_bug.Click += menu_Click;
            controls.Add(btn_bug);

            btn_bug = new myLabel();
            btn_bug.Tag = i++;
            btn_bug.Name = Btns.modify;
            btn_bug.setText(Btns.modify);
            btn_bug.setWidth(width);
            btn_bug.setHeight(height);
            btn_bug.Top = 0;
            btn_bug.Left = (width + space) * (i - 1);
            btn_bug.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_bug.Click += menu_Click;
            controls.Add(btn_bug);

            btn_bug = new myLabel();
            btn_bug.Tag = i++;
            btn_bug.Name = Btns.dayingyuruan;
            btn_bug.setWidth(width);
            btn_bug.setHeight(height);
            btn_bug.Top = 0;
            btn_bug.Left = (width + space) * (i - 1);
            btn_bug.setBg(Properties.Resources.baobiao_btn_dayingyuluan, Properties.Resources.baobiao_btn_dayingyuluan_down, Properties.Resources.baobiao_btn_dayingyuluan_cover);
            btn_bug.Click += menu_Click;
            controls.Add(btn_bug);

            btn_bug = new myLabel();
            btn_bug.Tag = i++;
            btn_bug.Name = Btns.daying;
            btn_bug.setWidth(width);
            btn_bug.setHeight(height);
            btn_bug.Top = 0;
            btn_bug.Left = (width + space) * (i - 1);
            btn_bug.setBg(Properties.Resources.baobiao_btn_daying, Properties.Resources.baobiao_btn_daying_down, Properties.Resources.baobiao_btn_daying_cover);
            btn_bug.Click += menu_Click;
            controls.Add(btn_bug);

            btn_bug = new myLabel();
            btn_bug.Tag = i++;
            btn_bug.Name = Btns.excel;
            btn_bug.setWidth(width);
            btn_bug.setHeight(height);
            btn_bug.Top = 0;
            btn_bug.Left = (width + space) * (i - 1);
            btn_bug.setBg(Properties.Resources.baobiao_btn_excel, Properties.Resources.baobiao_btn_excel_down, Properties.Resources.baobiao_btn_excel_cover);
            btn_bug.Click += menu_Click;
            controls.Add(btn_bug);

            btns_pl.Controls.AddRange(controls.ToArray());
        }

        /// <summary>
        /// Sizes the control to its parent before loadControls, which depends on those sizes, then
        /// runs the first query.
        /// </summary>
        private void sub_HuiYuan_HuiYuanKa_Load(object sender, EventArgs e)
        {
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;

            this.loadControls();

            btn_query_click();
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            btn_query_click();
        }

        /// <summary>
        /// Clearing the items drops SelectedIndex to -1, so setting it to 0 is always a change and
        /// fires SelectedIndexChanged, which fetches page 0. The "1/1" entry is a placeholder until
        /// initPagectls_order_new rebuilds the list from the real total.
        /// </summary>
        private void btn_query_click()
        {
            order_new_cbb_currentpage.Items.Clear();
            order_new_cbb_currentpage.Items.Add("1/1");
            this.order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
        }

        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgv_order_new.CurrentRow == null) { return; }
        }

        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (0 > e.RowIndex)
            {
                return;
            }
        }

        /// <summary>
        /// A right click on a real cell moves the current cell there, so a following Modify acts on
        /// the row under the cursor. Header clicks carry a row or column index of -1 and are
        /// ignored.
        /// </summary>
        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
            {
                return;
            }

            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
        }

        /// <summary>
        /// Parameterless delegate for the UI-thread blocks passed to
        /// appFunction.invokeUnlessClosed.
        /// </summary>
        private delegate void MyInvoke();
        /// <summary>
        /// Runs on the thread from initPagectls and receives the total record count boxed as an
        /// int. It sleeps 5 × 200 ms, about one second, and then marshals two updates to the UI
        /// thread. If the first invoke returns false, it stops before touching the page list.
        /// </summary>
        private void initPagectls_order_new(object para)
        {
            for (int i = 0; i < 5; i++)
            {
                Thread.Sleep(200);
            }

            int count = (int)para;
            MyInvoke myInvoke = () =>
            {
                order_new_lb_totalorders.Text = "（" + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong + count + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao + "）";

            };
            if (!appFunction.invokeUnlessClosed(this, order_new_lb_totalorders, myInvoke))
            {
                return;
            }
            // Rebuilding the list resets SelectedIndex to -1, so reselecting the remembered page
            // fires SelectedIndexChanged. The flag set first makes that pass only re-enable
            // navigation. If the page no longer exists, nothing is selected and the combo box
            // stays disabled.
            MyInvoke myInvoke_cbb_pagectls = () =>
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            };
            appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, myInvoke_cbb_pagectls);
        }

        /// <summary>
        /// Every change, whether from the user or a page link, first disables all four links and
        /// the combo box. A query-triggered change then clears the total label and fetches that
        /// page. A refresh pass (flag set) re-enables everything except first/previous on page 0
        /// and next/last on the final page. With 3 pages on index 2, only first and previous are
        /// active; with a single page, all four links stay disabled.
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_new = order_new_cbb_currentpage.SelectedIndex;

            order_new_llb_firstpage.LinkVisited = true;
            order_new_llb_prepage.LinkVisited = true;
            order_new_llb_nextpage.LinkVisited = true;
            order_new_llb_endpage.LinkVisited = true;

            order_new_cbb_currentpage.Enabled = false;
            if (flag_justfreshctl_order_new)
            {
                order_new_llb_firstpage.LinkVisited = false;
                order_new_llb_prepage.LinkVisited = false;
                order_new_llb_nextpage.LinkVisited = false;
                order_new_llb_endpage.LinkVisited = false;
                order_new_cbb_currentpage.Enabled = true;

                if (currentPage_order_new == 0)
                {
                    order_new_llb_firstpage.LinkVisited = true;
                    order_new_llb_prepage.LinkVisited = true;
                }
                if (currentPage_order_new == order_new_cbb_currentpage.Items.Count - 1)
                {
                    order_new_llb_nextpage.LinkVisited = true;
                    order_new_llb_endpage.LinkVisited = true;
                }

                flag_justfreshctl_order_new = false;
                return;
            }
            else
            {
                order_new_lb_totalorders.Text = "";
                getorders();
            }
        }

        /// <summary>
        /// LinkVisited means disabled here. Setting it before changing the index blocks a second
        /// click while the fetch runs. The index change triggers the query.
        /// </summary>
        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_firstpage.LinkVisited)
            {
                return;
            }

            order_new_llb_firstpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = 0;
        }

        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_prepage.LinkVisited)
            {
                return;
            }

            order_new_llb_prepage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex - 1;
        }

        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_nextpage.LinkVisited)
            {
                return;
            }

            order_new_llb_nextpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.SelectedIndex + 1;
        }

        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (order_new_llb_endpage.LinkVisited)
            {
                return;
            }

            order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.Items.Count - 1;
        }

        /// <summary>
        /// Fills the key list only once, the first time it is clicked with no items. Header texts
        /// go into the combo box and the matching column Names go into columnname_lst at the same
        /// indexes. Hidden columns such as totalcount and typeid are skipped. If no data has been
        /// bound yet, the list stays empty and is rebuilt on the next click.
        /// </summary>
        private void ccb_key_Click(object sender, EventArgs e)
        {
            if (0 < ccb_key.Items.Count)
            {
                return;
            }

            ccb_key.Items.Clear();
            columnname_lst.Clear();
            List<String> columnname_lst_tmp = new List<String>();
            for (int i = 0; i < dgv_order_new.Columns.Count; i++)
            {
                if (dgv_order_new.Columns[i].Visible)
                {
                    columnname_lst_tmp.Add(dgv_order_new.Columns[i].HeaderText);
                    columnname_lst.Add(dgv_order_new.Columns[i].Name);
                }
            }
            ccb_key.Items.AddRange(columnname_lst_tmp.ToArray());
            // 自动下拉
            ccb_key.DroppedDown = true;
        }


        /// <summary>
        /// Runs the page-control refresh on a separate thread so its one-second wait does not block
        /// the UI.
        /// </summary>
        private void initPagectls(int count)
        {
            Thread t_stockdata = new Thread(new ParameterizedThreadStart(initPagectls_order_new));
            t_stockdata.Start(count);
        }

        /// <summary>
        /// Page count is the ceiling of count / sysInfo.orderspagesize. With a page size of 20 and
        /// 45 records: 45 / 20 = 2, remainder 5 gives 3 pages, listed as "1/3", "2/3", "3/3". A
        /// count of 0 leaves the list empty.
        /// </summary>
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();

            int pages = count / sysInfo.orderspagesize;
            if (0 < (count % sysInfo.orderspagesize))
            {
                pages++;
            }
            for (int i = 1; i <= pages; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + pages.ToString());
            }
        }

        private void getorders()
        {
            DataTable new_dt = new DataTable();
            int count = 0;
            ComboBox cbb = null;
            DataGridView dgv = null;

            dgv = dgv_order_new;
            cbb = order_new_cbb_currentpage;

            string columnname = string.Empty;
            // An index of -1 (no key chosen) sends an empty column name along with the condition
            // text.
            if (0 <= ccb_key.SelectedIndex)
            {
                columnname = columnname_lst[ccb_key.SelectedIndex];
            }
            // The date filters are sent as the pickers' formatted Text, the page as the zero-based
            // index, and the page size from sysInfo.
            count = processor.getHuiyuanka("", this.dtp_starttime.Text,this.dtp_endtime.Text, columnname, this.tb_condition.Text
                            , currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref new_dt);

            // An empty result on a later page jumps back to page 0. That selection change fetches
            // again, so this call stops here.
            if (0 >= count && 0 < cbb.SelectedIndex)
            {
                cbb.SelectedIndex = 0;
                return;
            }

            dgv.DataSource = new_dt;

            try
            {
                // The total comes from the totalCount column of the first returned row. If there
                // are no rows or no such column, the exception is swallowed and initPagectls is
                // not called, so the page controls stay as the change handler left them.
                initPagectls(Convert.ToInt32(new_dt.Rows[0]["totalCount"].ToString()));
            }
            catch
            {
            }

            // Hides the helper columns and sets localized headers by column name. Any missing
            // column throws, which skips the remaining header settings.
            try
            {
                dgv.Columns["totalcount"].Visible = false;
                dgv.Columns["typeid"].Visible = false;

                dgv.Columns["beizhu"].HeaderText = Properties.Resources.sub_HuiYuan_Congzhi_getorders_beizhu;
                dgv.Columns["checkdate"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_shijian;
                dgv.Columns["jifen"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_jifen;
                dgv.Columns["jinger"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_dangqianjine;
                dgv.Columns["kahao"].HeaderText = Properties.Resources.sub_HuiYuan_Congzhi_getorders_huiyuankahao;
                dgv.Columns["typename"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_huiyuanleixing;
                dgv.Columns["paixuid"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_paixuhao;
                dgv.Columns["state"].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuangtai;
                dgv.Columns["touzhierdu"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_touzhiedu;
                dgv.Columns["zhekou"].HeaderText = Properties.Resources.sub_HuiYuan_huiyuan_getorders_zhekou;
            }
            catch
            {
            }

            dgv.Focus();
        }

        /// <summary>
        /// Everything the background thread needs is read on the UI thread first: the file name,
        /// the visible columns mapped from Name to HeaderText, the key column and the filter texts.
        /// They are passed in one object array, in the order exportExcel_thread unpacks them. The
        /// export always starts from page 0, whatever page is on screen.
        /// </summary>
        private void exportExcel()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            dialog.Filter = "*.xls|*.xls";

            if (DialogResult.OK == dialog.ShowDialog())
            {
                string filename = dialog.FileName;

                dlg_ProgressBar dlg = new dlg_ProgressBar();
                dlg.Show();

                Dictionary<string, string> dic_columns = new Dictionary<string, string>();
                for (int i = 0; i < dgv_order_new.Columns.Count; i++)
                {
                    if (dgv_order_new.Columns[i].Visible)
                    {
                        dic_columns.Add(dgv_order_new.Columns[i].Name, dgv_order_new.Columns[i].HeaderText);
                    }
                }
                string columnname = string.Empty;
                if (0 <= ccb_key.SelectedIndex)
                {
                    columnname = columnname_lst[ccb_key.SelectedIndex];
                }
                Thread t_exportExcel = new Thread(new ParameterizedThreadStart(exportExcel_thread));
                t_exportExcel.Start(new Object[] { filename, dlg, dic_columns, columnname, dtp_starttime.Text, dtp_endtime.Text, tb_condition.Text });
            }
        }

        /// <summary>
        /// Fetches the full filtered result in pages of 100, treating each return value as that
        /// page's row count. It stops at the first page with fewer than 100 rows. For 250 rows the
        /// counts are 100, 100 and 50, which is three requests and a rowsTotal of 250. For exactly
        /// 200 rows, a fourth request returns 0 and ends the loop. A negative count closes the
        /// progress dialog and abandons the export.
        /// </summary>
        private void exportExcel_thread(object _para)
        {
            Object[] para = (object[])_para;
            string inputfilename = (string)para[0];
            dlg_ProgressBar dlg = (dlg_ProgressBar)para[1];
            Dictionary<string, string> dic_columns = (Dictionary<string, string>)para[2];
            string columnname = (string)para[3];
            string starttime = (string)para[4];
            string endtime = (string)para[5];
            string condition0 = (string)para[6];


            DataTable datatable_output = null;
            int pagesize = 100;
            int rowsTotal = 0;
            int pageCurr = 0;
            while (true)
            {
                DataTable dt_tmp = new DataTable();
                int count = processor.getHuiyuanka("", starttime, endtime, columnname, condition0, pageCurr.ToString(), 
                                                    pagesize.ToString(), ref dt_tmp);
                if (0 > count)
                {
                    dlg.closedlg();
                    return;
                }

                dlg.progress_incre();
                rowsTotal += count;

                // The first page's table supplies the schema. Later pages' rows are copied in by
                // value through ItemArray, since a DataRow cannot be added to a second table.
                if (null == datatable_output)
                {
                    datatable_output = dt_tmp;
                }
                else
                {
                    foreach (DataRow row in dt_tmp.Rows)
                    {
                        datatable_output.Rows.Add(row.ItemArray);
                    }
                    dlg.progress_incre();
                }
                if (count < pagesize)
                {
                    break;
                }
                pageCurr++;
            }
            // An empty result closes the progress dialog and shows a message instead of writing a
            // file.
            if (0 == rowsTotal)
            {
                dlg.closedlg();
                MessageBox.Show(Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
                return;
            }

            // Writes only the columns in dic_columns, using their header texts, then reports the
            // file name and opens it with commonFunction.startProc.
            commonFunction.exportExcel(inputfilename, datatable_output, dic_columns);

            dlg.progress_incre();
            dlg.closedlg();

            MessageBox.Show(Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + inputfilename + "]");

            commonFunction.startProc(inputfilename);
        }

        /// <summary>
        /// Button names and captions; menuBtnclick compares against the same literal strings, so a
        /// change here must also be made there.
        /// </summary>
        private class Btns
        {
            public const string add = "新增";
            public const string modify = "修改";
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string excel = "excel";
        }

        /// <summary>
        /// The button's Name, set from a Btns constant in loadBtns, selects the action.
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            string btnname = ((Control)sender).Name;
            this.menuBtnclick(btnname);
        }

        private void menuBtnclick(string btnname)
        {
            // Add first checks that the type list loads: a negative result means failure and zero
            // means no types exist, and either case stops with a message. The dialog opens in mode
            // 1 with empty data. Only a result of 1 refreshes the list. The end time is first
            // moved to the end of today so a record added just now falls inside the range.
            if (btnname.CompareTo("新增") == 0)
            {
                List<JsonData> jd_lst = new List<JsonData>();
                int resultvalue = processor.getHuiyuanleixing("", ref jd_lst);
                if (0 > resultvalue)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_loadHuiyuanTypes_huoqushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                if (0 == resultvalue)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_loadHuiyuanTypes_meiyouhuiyuanleixing, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                if (1 != dlg_TMPL2.load_dlg(this, new huiyuanka_modify(new JsonData(), 1), Properties.Resources.sub_HuiYuan_HuiYuanka_xinzenghuiyuanka))
                {
                    return;
                }

                dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                btn_query_click();
                return;
            }

            if (btnname.CompareTo("修改") == 0)
            {
                // Modify needs a current row. It reloads the full record by the kahao cell of that
                // row and opens the dialog in mode 2 with the first match. A result of zero or
                // less shows a lookup-failure message.
                if (null == dgv_order_new.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_menuBtnclick_xuanzehuiyuanjilu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                List<JsonData> jd_lst = new List<JsonData>();
                int result = processor.getHuiyuanka(dgv_order_new["kahao", dgv_order_new.CurrentRow.Index].Value.ToString(), ref jd_lst);
                if (0 >= result)
                {
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                if (1 != dlg_TMPL2.load_dlg(this, new huiyuanka_modify(jd_lst[0], 2), Properties.Resources.sub_HuiYuan_HuiYuan_xiugaihuiyuanka))
                {
                    return;
                }

                dtp_endtime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                btn_query_click();
                return;
            }

            // The print-preview and print buttons return without doing anything.
            if (btnname.CompareTo("打印预览") == 0)
            {
                return;
            }
            if (btnname.CompareTo("打印") == 0)
            {
                return;
            }
            if (btnname.CompareTo("excel") == 0)
            {
                exportExcel();
                return;
            }
        }
    }
}
