/*
 * Lists order report rows for a start/end time window in a paged, read-only grid, with an optional
 * filter of one grid column containing a typed text, and exports the whole matching set to an .xls
 * file. On load the panels are laid out and btn_query_click resets the page picker to "1/1".
 * Selecting a page fires the combo box handler, which calls getorders to fetch that page through
 * processor.report_order and bind it. getorders then hands the total row count to a worker thread
 * that rebuilds the page list and reselects the current page with flag_justfreshctl_order_new set,
 * so that second selection only re-enables the paging links instead of querying again.
 * currentPage_order_new, that flag and columnname_lst are the state these handlers share.
 */
using CommonClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace evdarix
{
    public class baobiao_jiezhang : UserControl
    {
        /// <summary>
        /// Created in code rather than in InitializeComponent; the constructor configures it and
        /// docks it into baobiao_detail_pl.
        /// </summary>
        private DataGridView dgv_order_new = new DataGridView();
        /// <summary>
        /// Grid column Names in the same order as the header texts put into ccb_key, so the combo
        /// box's SelectedIndex picks the column name sent as the query key.
        /// </summary>
        private List<string> columnname_lst = new List<string>();
        /// <summary>
        /// Zero-based index of the page shown; it is sent as the page argument to
        /// processor.report_order.
        /// </summary>
        private int currentPage_order_new;
        /// <summary>
        /// Set just before the worker thread reselects the page after rebuilding the list; it tells
        /// the SelectedIndexChanged handler to refresh link states and return without querying, and
        /// is cleared there.
        /// </summary>
        private bool flag_justfreshctl_order_new;

        /// <summary>
        /// Signature for the UI-update closures that the worker thread passes to
        /// appFunction.invokeUnlessClosed.
        /// </summary>
        private delegate void MyInvoke();

        public baobiao_jiezhang()
        {
            this.InitializeComponent();
            dgv_order_new.ReadOnly = true;
            dgv_order_new.BackgroundColor = Color.White;
            dgv_order_new.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_order_new.AllowUserToAddRows = false;
            dgv_order_new.AllowUserToDeleteRows = false;
            dgv_order_new.AllowUserToOrderColumns = true;
            dgv_order_new.MultiSelect = false;
            dgv_order_new.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_order_new.Dock = DockStyle.Fill;
            dgv_order_new.Location = new System.Drawing.Point(0, 0);
            dgv_order_new.RowTemplate.Height = 23;
            dgv_order_new.TabIndex = 0;
            dgv_order_new.CurrentCellChanged += new EventHandler(this.dgv_order_new_CurrentCellChanged);
            dgv_order_new.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_order_new_CellDoubleClick);
            dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);
            this.baobiao_detail_pl.Controls.Add(this.dgv_order_new);

            // The current time is formatted with commonDefine's day-start and day-end format
            // strings and parsed back, so the default window's bounds come from those formats
            // rather than from the current clock time.
            dtp_starttime.Value = DateTime.Parse(DateTime.Now.ToString(commonDefine.dateTime_formatString_today));
            dtp_endtime.Value = DateTime.Parse(DateTime.Now.ToString(commonDefine.dateTime_formatString_today_end));
        }

        /// <summary>
        /// The constant strings become the Name of each menu button and are what menuBtnclick
        /// compares against to choose the action.
        /// </summary>
        private class Btns
        {
            public const string dayingyuruan = "打印预览";
            public const string daying = "打印";
            public const string excel = "excel";
        }

        /// <summary>
        /// Runs from the Load handler after the control has taken its parent's size, because every
        /// size here is derived from the parent panels' current dimensions; literal lengths go
        /// through ctlLayout.getLength before use.
        /// </summary>
        private void loadControls()
        {
            Color back_color = Color.FromArgb(242, 242, 242);

            //查询参数面板
            this.requestparam_pl.Height = this.requestparam_pl.Parent.Height;
            this.requestparam_pl.Top = 0;
            this.requestparam_pl.Left = 0;
            this.requestparam_pl.BackColor = back_color;

            //按钮面板
            this.workbtns_pl.Width = this.workbtns_pl.Parent.Width - this.requestparam_pl.Width;
            this.workbtns_pl.Height = this.workbtns_pl.Parent.Height;
            this.workbtns_pl.Top = 0;
            this.workbtns_pl.Left = this.requestparam_pl.Right;
            this.workbtns_pl.BackColor = back_color;

            this.btn_query.setText("");
            this.btn_query.Width = ctlLayout.getLength(73);
            this.btn_query.Height = ctlLayout.getLength(73);
            // Centers the query button vertically in its parent.
            this.btn_query.Top = (this.btn_query.Parent.Height - this.btn_query.Height) / 2;
            this.btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);
            // The Click handler is attached here rather than in the designer, so each call to
            // loadControls adds another subscription; it is called only from the Load handler.
            this.btn_query.Click += new EventHandler(this.btn_query_Click);


            this.btns_pl.Width = ctlLayout.getLength(200);
            this.btns_pl.Height = this.btns_pl.Parent.Height;
            this.btns_pl.Top = (this.btns_pl.Parent.Height - this.btns_pl.Height) / 2;
            // Right-aligns the panel holding the three menu buttons.
            this.btns_pl.Left = this.btns_pl.Parent.Width - this.btns_pl.Width;


            loadBtns();
        }
        /// <summary>
        /// Rebuilds the three menu buttons from scratch; clearing first keeps a second call from
        /// stacking duplicates.
        /// </summary>
        private void loadBtns()
        {
            this.btns_pl.Controls.Clear();

            int paddingleft = ctlLayout.getLength(10);
            int labelwidth = ctlLayout.getLength(60);
            int labelheight = ctlLayout.getLength(72);




            List<Control> child_lst = new List<Control>();
            // Tag records each button's zero-based position; index is incremented as it is read,
            // so afterwards index - 1 is the current button's position.
            int index = 0;
            {
                myLabel control = new myLabel();
                control.Tag = index++;
                control.Name = Btns.dayingyuruan;
                control.setWidth(labelwidth);
                control.setHeight(labelheight);
                control.Top = 0;
                control.Left = 0;
                control.setBg(Properties.Resources.baobiao_btn_dayingyuluan, Properties.Resources.baobiao_btn_dayingyuluan_down, Properties.Resources.baobiao_btn_dayingyuluan_cover);
                control.Click += new EventHandler(this.menu_Click);
                child_lst.Add(control);
            }
            {
                myLabel control = new myLabel();
                control.Tag = index++;
                control.Name = Btns.daying;
                control.setWidth(labelwidth);
                control.setHeight(labelheight);
                control.Top = 0;
                // Buttons sit in one row at x = (labelwidth + paddingleft) × position, so the
                // second starts one width plus one padding from the left and the third at twice
                // that; the first is fixed at 0.
                control.Left = (labelwidth + paddingleft) * (index - 1);
                control.setBg(Properties.Resources.baobiao_btn_daying, Properties.Resources.baobiao_btn_daying_down, Properties.Resources.baobiao_btn_daying_cover);
                control.Click += new EventHandler(this.menu_Click);
                child_lst.Add(control);
            }
            {
                myLabel control = new myLabel();
                control.Tag = index++;
                control.Name = Btns.excel;
                control.setWidth(labelwidth);
                control.setHeight(labelheight);
                control.Top = 0;
                control.Left = (labelwidth + paddingleft) * (index - 1);
                control.setBg(Properties.Resources.baobiao_btn_excel, Properties.Resources.baobiao_btn_excel_down, Properties.Resources.baobiao_btn_excel_cover);
                control.Click += new EventHandler(this.menu_Click);
                child_lst.Add(control);
            }


            this.btns_pl.Controls.AddRange(child_lst.ToArray());

        }
        /// <summary>
        /// Takes the parent's full size before loadControls, which sizes the inner panels from it,
        /// then runs the first query.
        /// </summary>
        private void baobiao_jiezhang_Load(object sender, EventArgs e)
        {
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;

            loadControls();


            btn_query_click();


        }
        private void btn_query_Click(object sender, EventArgs e)
        {
            btn_query_click();
        }
        /// <summary>
        /// The chained assignment sets currentPage_order_new to 0 first; the SelectedIndex change
        /// from -1 to 0 then raises SelectedIndexChanged with the flag false, which is what runs
        /// getorders for page 0.
        /// </summary>
        private void btn_query_click()
        {
            this.order_new_cbb_currentpage.Items.Clear();
            this.order_new_cbb_currentpage.Items.Add("1/1");
            this.order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
        }
        private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgv_order_new.CurrentRow == null)
            {
                return;
            }
        }
        private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowindex = e.RowIndex;
        }

        /// <summary>
        /// Right-clicking a data cell moves the current cell there first; header clicks (row or
        /// column index -1) and other mouse buttons are ignored.
        /// </summary>
        private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //判断右键，并且选中grid的有效区域
            if (MouseButtons.Right != e.Button || 0 > e.RowIndex || 0 > e.ColumnIndex)
            {
                return;
            }
            dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
        }

        /// <summary>
        /// Runs on a worker thread started by initPagectls with the total row count boxed as the
        /// argument. It first waits about one second in five 200 ms sleeps, then marshals two UI
        /// updates: the total label, and the page list rebuild.
        /// </summary>
        private void initPagectls_order_new(Object para)
        {
            for (int i = 0; i < 5; i++)
            {
                System.Threading.Thread.Sleep(200);
                
            }
            int count = (int)para;
            MyInvoke invoke1 = delegate
            {
                order_new_lb_totalorders.Text = "（共" + count + "条）";
            };
            // When invokeUnlessClosed reports false, the page list is not rebuilt.
            if (!appFunction.invokeUnlessClosed(this, order_new_lb_totalorders, invoke1))
            {
                return;
            }
            MyInvoke invoke2 = delegate
            {
                initCbb_currentpage(order_new_cbb_currentpage, count);
                // Reselects the remembered page only when it still exists in the rebuilt list;
                // with a count of 0 the list is empty and nothing is selected. The flag is raised
                // first so the resulting SelectedIndexChanged skips the query.
                if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
                {
                    flag_justfreshctl_order_new = true;
                    order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
                }
            };
            appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, invoke2);
        }

        /// <summary>
        /// Every selection first disables navigation: LinkVisited = true is treated as disabled by
        /// the four link handlers, and the combo box is locked. A refresh-only selection (flag set)
        /// re-enables everything, then greys first/previous on page 0 and next/last on the final
        /// page; on page 3 of 3 only first and previous stay active. A user selection instead
        /// clears the total label and loads the page, and the worker thread's reselection
        /// re-enables the controls.
        /// </summary>
        private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPage_order_new = this.order_new_cbb_currentpage.SelectedIndex;
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_prepage.LinkVisited = true;
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_llb_endpage.LinkVisited = true;
            order_new_cbb_currentpage.Enabled = false;

            if (flag_justfreshctl_order_new)
            {
                this.order_new_llb_firstpage.LinkVisited = false;
                this.order_new_llb_prepage.LinkVisited = false;
                this.order_new_llb_nextpage.LinkVisited = false;
                this.order_new_llb_endpage.LinkVisited = false;
                order_new_cbb_currentpage.Enabled = true;
                if (currentPage_order_new == 0)
                {
                    this.order_new_llb_firstpage.LinkVisited = true;
                    this.order_new_llb_prepage.LinkVisited = true;
                }
                if (currentPage_order_new == order_new_cbb_currentpage.Items.Count - 1)
                {
                    this.order_new_llb_nextpage.LinkVisited = true;
                    this.order_new_llb_endpage.LinkVisited = true;
                }
                flag_justfreshctl_order_new = false;
                return;
            }
            order_new_lb_totalorders.Text = "";
            getorders();
        }

        /// <summary>
        /// All four links follow this rule: a visited link ignores the click; otherwise it marks
        /// itself visited and changes the page selection, which raises SelectedIndexChanged and
        /// loads that page.
        /// </summary>
        private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_firstpage.LinkVisited)
            {

            }
            else
            {
                this.order_new_llb_firstpage.LinkVisited = true;
                this.order_new_cbb_currentpage.SelectedIndex = 0;
            }
        }

        private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_prepage.LinkVisited)
            {

            }
            else
            {
                this.order_new_llb_prepage.LinkVisited = true;
                // The previous link is active only when the current page is above 0, so the
                // decrement stays in range.
                this.order_new_cbb_currentpage.SelectedIndex--;
            }
        }

        private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_nextpage.LinkVisited)
            {

            }
            else
            {
                this.order_new_llb_nextpage.LinkVisited = true;
                // Active only when not on the last page, so the increment stays within the list.
                this.order_new_cbb_currentpage.SelectedIndex++;
            }
        }

        private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.order_new_llb_endpage.LinkVisited)
            {

            }
            else
            {
                this.order_new_llb_endpage.LinkVisited = true;
                this.order_new_cbb_currentpage.SelectedIndex = this.order_new_cbb_currentpage.Items.Count - 1;
            }
        }

        /// <summary>
        /// Fills the key list on the first click from the grid columns visible at that moment and
        /// opens the drop-down; once it has items, later clicks leave it unchanged. Header texts
        /// and column names are added in step so the two lists share indexes.
        /// </summary>
        private void ccb_key_Click(object sender, EventArgs e)
        {
            if (0 < ccb_key.Items.Count)
            {

            }
            else
            {
                ccb_key.Items.Clear();
                this.columnname_lst.Clear();
                List<string> headertext_lst = new List<string>();
                for (int i = 0; i < dgv_order_new.Columns.Count; i++)
                {
                    if (dgv_order_new.Columns[i].Visible)
                    {
                        headertext_lst.Add(dgv_order_new.Columns[i].HeaderText);
                        this.columnname_lst.Add(dgv_order_new.Columns[i].Name);
                    }
                }
                this.ccb_key.Items.AddRange(headertext_lst.ToArray());
                ccb_key.DroppedDown = true;
            }
        }

        /// <summary>
        /// The count reaches the UI from a separate thread; the int is boxed because
        /// ParameterizedThreadStart takes an object.
        /// </summary>
        private void initPagectls(int count)
        {
            Thread thread1 = new Thread(initPagectls_order_new);
            thread1.Start((object)count);
        }

        /// <summary>
        /// Page count is the ceiling of count / sysInfo.orderspagesize: with 45 rows and a page
        /// size of 20, 45 / 20 = 2 with remainder 5, so totalpage becomes 3 and the items are
        /// "1/3", "2/3", "3/3". A count of 0 leaves the list empty.
        /// </summary>
        private void initCbb_currentpage(ComboBox cbb, int count)
        {
            cbb.Items.Clear();
            int totalpage = count / sysInfo.orderspagesize;
            if (0 < (count % sysInfo.orderspagesize))
            {
                totalpage++;
            }
            for (int i = 1; i <= totalpage; i++)
            {
                cbb.Items.Add(i.ToString() + "/" + totalpage.ToString());
            }
        }
        /// <summary>
        /// Fetches the current page with the date pickers' text, the selected key column (empty
        /// when none is chosen), the keyword text, the zero-based page index and the page size,
        /// filling dt through the ref argument.
        /// </summary>
        private void getorders()
        {
            DataTable dt = new DataTable();
            int flag_queryresult = 0;
            ComboBox currentpage_cbb = null;
            DataGridView order_lst_dgv = null;
            currentpage_cbb = this.order_new_cbb_currentpage;
            order_lst_dgv = this.dgv_order_new;
            string key = string.Empty;
            if (0 <= ccb_key.SelectedIndex)
            {
                key = columnname_lst[this.ccb_key.SelectedIndex];
            }
            flag_queryresult = processor.report_order(dtp_starttime.Text, dtp_endtime.Text, key, tb_condition.Text, currentPage_order_new.ToString(), sysInfo.orderspagesize.ToString(), ref dt);

            // A result of 0 or less while on a later page sends the user back to page 0; that
            // selection change raises SelectedIndexChanged and runs getorders again for the first
            // page, and this call returns without binding.
            if (0 >= flag_queryresult && 0 < currentpage_cbb.SelectedIndex)
            {
                currentpage_cbb.SelectedIndex = 0;
                return;
            }

            order_lst_dgv.DataSource = dt;

            try
            {
                // The total is read from the totalCount column of the first row; when the page has
                // no rows the exception is swallowed and the page list is not rebuilt.
                initPagectls(Convert.ToInt32(dt.Rows[0]["totalCount"].ToString()));
            }
            catch
            {

            }


            try
            {
                // Header texts come from resources; if any named column is missing, the exception
                // ends the block and the remaining headers keep their default text.
                order_lst_dgv.Columns["totalcount"].Visible = false;

                order_lst_dgv.Columns["seatId"].HeaderText = Properties.Resources.baobiao_jiezhang_getorders_zhuohaoliushuihao;
                order_lst_dgv.Columns["cashUserName"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_getorders_shouyinyuan;
                order_lst_dgv.Columns["danhao"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_danhao;
                order_lst_dgv.Columns["endTime"].HeaderText = Properties.Resources.sub_order_detail_jiezhangshijian;
                order_lst_dgv.Columns["startTime"].HeaderText = Properties.Resources.sub_order_detail_kaitaishijian;
                order_lst_dgv.Columns["totalcount"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_shuliang;
                order_lst_dgv.Columns["totalMoney"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_zhongjinge;
                order_lst_dgv.Columns["totalMoney_needpay"].HeaderText = Properties.Resources.sub_SelectZhanChun_kc_loaddgv_yingfujine;
                order_lst_dgv.Columns["ordertype"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_DingDanXiuGai_getorders_leixing;
            }
            catch
            {

            }


            order_lst_dgv.Focus();
        }

        /// <summary>
        /// Gathers everything the worker needs on the UI thread (the file name, the progress
        /// dialog, visible column Name to HeaderText pairs and the filter values) and passes them
        /// as one object array, since a worker thread must not read WinForms controls directly.
        /// </summary>
        private void exportExcel()
        {
            SaveFileDialog savefiledlg = new SaveFileDialog();
            savefiledlg.Title = Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
            savefiledlg.Filter = "*.xls|*.xls";
            if (savefiledlg.ShowDialog() == DialogResult.OK)
            {
                string fname = savefiledlg.FileName;
                dlg_ProgressBar dlg = new dlg_ProgressBar();
                dlg.Show();

                Dictionary<string, string> columnstylelist_dic = new Dictionary<string, string>();
                for (int i = 0; i < dgv_order_new.Columns.Count; i++)
                {
                    if (dgv_order_new.Columns[i].Visible)
                    {
                        columnstylelist_dic.Add(this.dgv_order_new.Columns[i].Name, this.dgv_order_new.Columns[i].HeaderText);
                    }
                }
                string key = string.Empty;
                if (0 <= ccb_key.SelectedIndex)
                {
                    key = columnname_lst[this.ccb_key.SelectedIndex];
                }

                Thread thread1 = new Thread(exportExcel_thread);
                thread1.Start((object)new object[] { fname, dlg, columnstylelist_dic, key, dtp_starttime.Text, dtp_endtime.Text, tb_condition.Text });
            }
        }

        /// <summary>
        /// Unpacks the array in the order exportExcel built it. Pages of 100 rows are fetched from
        /// page 0 upward and appended to the first page's table, with the return code taken as the
        /// row count. A negative code closes the dialog and stops, and a page shorter than 100 ends
        /// the loop. For 250 rows, pages 0 and 1 return 100 each and page 2 returns 50, so totalrow
        /// is 250 after three queries; for exactly 200 rows the third query returns 0 and ends it.
        /// </summary>
        private void exportExcel_thread(Object _para)
        {
            object[] para = (object[])_para;
            string fname = (string)para[0];
            dlg_ProgressBar dlg = (dlg_ProgressBar)para[1];
            Dictionary<string, string> columnstylelist_dic = (Dictionary<string, string>)para[2];
            string key = (string)para[3];
            string starttimestr = (string)para[4];
            string endtimestr = (string)para[5];
            string keyword = (string)para[6];

            DataTable result_dt_tmp = null;
            int queryrowcount = 100;
            int totalrow = 0;
            int pageindex = 0;
            while (true)
            {
                DataTable result_dt = new DataTable();
                int rsltcode = processor.report_order(starttimestr, endtimestr, key, keyword, pageindex.ToString(), queryrowcount.ToString(), ref result_dt);
                if (0 > rsltcode)
                {
                    dlg.closedlg();
                    return;
                }
                dlg.progress_incre();

                totalrow += rsltcode;
                if (null == result_dt_tmp)
                {
                    result_dt_tmp = result_dt;
                }
                else
                {
                    foreach (DataRow row in result_dt.Rows)
                    {
                        // Copies values through ItemArray because a DataRow that belongs to one
                        // table cannot be added to another.
                        result_dt_tmp.Rows.Add(row.ItemArray);
                    }
                    dlg.progress_incre();
                }

                if (rsltcode >= queryrowcount)
                {

                }
                else
                {
                    break;
                }
                pageindex++;
            }

            // With no rows at all, nothing is written and a message is shown instead.
            if (0 == totalrow)
            {
                dlg.closedlg();
                MessageBox.Show(Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
                return;
            }
            // The file is written with the collected column map, then the message shows the path
            // and commonFunction.startProc is called with it.
            commonFunction.exportExcel(fname, result_dt_tmp, columnstylelist_dic);
            dlg.progress_incre();
            dlg.closedlg();
            MessageBox.Show(Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + fname + "]");
            commonFunction.startProc(fname);
        }

        /// <summary>
        /// The clicked button's Name, set from a Btns constant in loadBtns, selects the action.
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            string strname = ((Control)sender).Name;
            menuBtnclick(strname);
        }
        /// <summary>
        /// The excel name starts exportExcel.
        /// </summary>
        private void menuBtnclick(string btnname)
        {
            if (btnname.CompareTo(Btns.dayingyuruan) == 0)
            {
            }
            else if (btnname.CompareTo(Btns.daying) == 0)
            {
            }
            else if (btnname.CompareTo(Btns.excel) == 0)
            {
                exportExcel();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is disposed only when disposing is true and it was created.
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
        /// Builds the nested layout. splitContainer2's fixed top holds the time-range and filter
        /// panels, and its bottom holds splitContainer1. That container's top row holds the pager
        /// (panel1) beside the print and export panels, and its bottom is baobiao_detail_pl, where
        /// the constructor docks the grid. The four paging links start visited, so they are inert
        /// until the first page refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.order_new_lb_totalorders = new System.Windows.Forms.Label();
            this.order_new_cbb_currentpage = new System.Windows.Forms.ComboBox();
            this.order_new_llb_endpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_nextpage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_prepage = new System.Windows.Forms.LinkLabel();
            this.order_new_llb_firstpage = new System.Windows.Forms.LinkLabel();
            this.tb_condition = new System.Windows.Forms.TextBox();
            this.ccb_key = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.export_pl = new System.Windows.Forms.Panel();
            this.print_pl = new System.Windows.Forms.Panel();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.baobiao_detail_pl = new System.Windows.Forms.Panel();
            this.requestparam_pl = new System.Windows.Forms.Panel();
            this.dtp_starttime = new System.Windows.Forms.DateTimePicker();
            this.dtp_endtime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.workbtns_pl = new System.Windows.Forms.Panel();
            this.btn_query = new CommonClass.myLabel();
            this.btns_pl = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.requestparam_pl.SuspendLayout();
            this.workbtns_pl.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.order_new_lb_totalorders);
            this.panel1.Controls.Add(this.order_new_cbb_currentpage);
            this.panel1.Controls.Add(this.order_new_llb_endpage);
            this.panel1.Controls.Add(this.order_new_llb_nextpage);
            this.panel1.Controls.Add(this.order_new_llb_prepage);
            this.panel1.Controls.Add(this.order_new_llb_firstpage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(593, 57);
            this.panel1.TabIndex = 0;
            // 
            // order_new_lb_totalorders
            // 
            this.order_new_lb_totalorders.AutoSize = true;
            this.order_new_lb_totalorders.Location = new System.Drawing.Point(243, 18);
            this.order_new_lb_totalorders.Name = "order_new_lb_totalorders";
            this.order_new_lb_totalorders.Size = new System.Drawing.Size(41, 12);
            this.order_new_lb_totalorders.TabIndex = 8;
            this.order_new_lb_totalorders.Text = "label1";
            // 
            // order_new_cbb_currentpage
            // 
            this.order_new_cbb_currentpage.FormattingEnabled = true;
            this.order_new_cbb_currentpage.Location = new System.Drawing.Point(175, 14);
            this.order_new_cbb_currentpage.Name = "order_new_cbb_currentpage";
            this.order_new_cbb_currentpage.Size = new System.Drawing.Size(62, 20);
            this.order_new_cbb_currentpage.TabIndex = 7;
            this.order_new_cbb_currentpage.SelectedIndexChanged += new System.EventHandler(this.order_new_cbb_currentpage_SelectedIndexChanged);
            // 
            // order_new_llb_endpage
            // 
            this.order_new_llb_endpage.AutoSize = true;
            this.order_new_llb_endpage.LinkVisited = true;
            this.order_new_llb_endpage.Location = new System.Drawing.Point(140, 18);
            this.order_new_llb_endpage.Name = "order_new_llb_endpage";
            this.order_new_llb_endpage.Size = new System.Drawing.Size(29, 12);
            this.order_new_llb_endpage.TabIndex = 6;
            this.order_new_llb_endpage.TabStop = true;
            this.order_new_llb_endpage.Text = "末页";
            this.order_new_llb_endpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_endpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_endpage_LinkClicked);
            // 
            // order_new_llb_nextpage
            // 
            this.order_new_llb_nextpage.AutoSize = true;
            this.order_new_llb_nextpage.LinkVisited = true;
            this.order_new_llb_nextpage.Location = new System.Drawing.Point(93, 18);
            this.order_new_llb_nextpage.Name = "order_new_llb_nextpage";
            this.order_new_llb_nextpage.Size = new System.Drawing.Size(41, 12);
            this.order_new_llb_nextpage.TabIndex = 3;
            this.order_new_llb_nextpage.TabStop = true;
            this.order_new_llb_nextpage.Text = "下一页";
            this.order_new_llb_nextpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_nextpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_nextpage_LinkClicked);
            // 
            // order_new_llb_prepage
            // 
            this.order_new_llb_prepage.AutoSize = true;
            this.order_new_llb_prepage.LinkVisited = true;
            this.order_new_llb_prepage.Location = new System.Drawing.Point(47, 18);
            this.order_new_llb_prepage.Name = "order_new_llb_prepage";
            this.order_new_llb_prepage.Size = new System.Drawing.Size(41, 12);
            this.order_new_llb_prepage.TabIndex = 4;
            this.order_new_llb_prepage.TabStop = true;
            this.order_new_llb_prepage.Text = "上一页";
            this.order_new_llb_prepage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_prepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_prepage_LinkClicked);
            // 
            // order_new_llb_firstpage
            // 
            this.order_new_llb_firstpage.AutoSize = true;
            this.order_new_llb_firstpage.LinkVisited = true;
            this.order_new_llb_firstpage.Location = new System.Drawing.Point(12, 18);
            this.order_new_llb_firstpage.Name = "order_new_llb_firstpage";
            this.order_new_llb_firstpage.Size = new System.Drawing.Size(29, 12);
            this.order_new_llb_firstpage.TabIndex = 5;
            this.order_new_llb_firstpage.TabStop = true;
            this.order_new_llb_firstpage.Text = "首页";
            this.order_new_llb_firstpage.VisitedLinkColor = System.Drawing.Color.Gray;
            this.order_new_llb_firstpage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.order_new_llb_firstpage_LinkClicked);
            // 
            // tb_condition
            // 
            this.tb_condition.Location = new System.Drawing.Point(206, 29);
            this.tb_condition.Name = "tb_condition";
            this.tb_condition.Size = new System.Drawing.Size(99, 21);
            this.tb_condition.TabIndex = 2;
            // 
            // ccb_key
            // 
            this.ccb_key.FormattingEnabled = true;
            this.ccb_key.Location = new System.Drawing.Point(64, 30);
            this.ccb_key.Name = "ccb_key";
            this.ccb_key.Size = new System.Drawing.Size(89, 20);
            this.ccb_key.TabIndex = 1;
            this.ccb_key.Click += new System.EventHandler(this.ccb_key_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(257, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "选择一个字段作为关键字，查询包含内容的数据";
            // 
            // export_pl
            // 
            this.export_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.export_pl.Location = new System.Drawing.Point(0, 0);
            this.export_pl.Name = "export_pl";
            this.export_pl.Size = new System.Drawing.Size(180, 30);
            this.export_pl.TabIndex = 0;
            // 
            // print_pl
            // 
            this.print_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.print_pl.Location = new System.Drawing.Point(0, 0);
            this.print_pl.Name = "print_pl";
            this.print_pl.Size = new System.Drawing.Size(180, 25);
            this.print_pl.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Panel1.Controls.Add(this.print_pl);
            this.splitContainer5.Panel2.Controls.Add(this.export_pl);
            this.splitContainer5.Size = new System.Drawing.Size(180, 57);
            this.splitContainer5.SplitterDistance = 25;
            this.splitContainer5.SplitterWidth = 2;
            this.splitContainer5.TabIndex = 0;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.panel1);
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer6.Size = new System.Drawing.Size(777, 57);
            this.splitContainer6.SplitterDistance = 593;
            this.splitContainer6.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer6);
            this.splitContainer1.Panel2.Controls.Add(this.baobiao_detail_pl);
            this.splitContainer1.Size = new System.Drawing.Size(777, 267);
            this.splitContainer1.SplitterDistance = 57;
            this.splitContainer1.TabIndex = 1;
            // 
            // baobiao_detail_pl
            // 
            this.baobiao_detail_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baobiao_detail_pl.Location = new System.Drawing.Point(0, 0);
            this.baobiao_detail_pl.Name = "baobiao_detail_pl";
            this.baobiao_detail_pl.Size = new System.Drawing.Size(777, 206);
            this.baobiao_detail_pl.TabIndex = 0;
            // 
            // requestparam_pl
            // 
            this.requestparam_pl.Controls.Add(this.dtp_starttime);
            this.requestparam_pl.Controls.Add(this.dtp_endtime);
            this.requestparam_pl.Controls.Add(this.label2);
            this.requestparam_pl.Controls.Add(this.label1);
            this.requestparam_pl.Location = new System.Drawing.Point(3, 3);
            this.requestparam_pl.Name = "requestparam_pl";
            this.requestparam_pl.Size = new System.Drawing.Size(217, 60);
            this.requestparam_pl.TabIndex = 0;
            // 
            // dtp_starttime
            // 
            this.dtp_starttime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_starttime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_starttime.Location = new System.Drawing.Point(70, 9);
            this.dtp_starttime.Name = "dtp_starttime";
            this.dtp_starttime.Size = new System.Drawing.Size(144, 21);
            this.dtp_starttime.TabIndex = 1;
            // 
            // dtp_endtime
            // 
            this.dtp_endtime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_endtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_endtime.Location = new System.Drawing.Point(70, 36);
            this.dtp_endtime.Name = "dtp_endtime";
            this.dtp_endtime.Size = new System.Drawing.Size(144, 21);
            this.dtp_endtime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "结束时间：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始时间：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "关键字：";
            // 
            // workbtns_pl
            // 
            this.workbtns_pl.Controls.Add(this.btn_query);
            this.workbtns_pl.Controls.Add(this.btns_pl);
            this.workbtns_pl.Controls.Add(this.tb_condition);
            this.workbtns_pl.Controls.Add(this.ccb_key);
            this.workbtns_pl.Controls.Add(this.label4);
            this.workbtns_pl.Controls.Add(this.label5);
            this.workbtns_pl.Controls.Add(this.label3);
            this.workbtns_pl.Location = new System.Drawing.Point(226, 3);
            this.workbtns_pl.Name = "workbtns_pl";
            this.workbtns_pl.Size = new System.Drawing.Size(548, 60);
            this.workbtns_pl.TabIndex = 0;
            // 
            // btn_query
            // 
            this.btn_query.Location = new System.Drawing.Point(325, 16);
            this.btn_query.Margin = new System.Windows.Forms.Padding(0);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(42, 34);
            this.btn_query.TabIndex = 6;
            this.btn_query.Text = "myLabel1";
            this.btn_query.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btns_pl
            // 
            this.btns_pl.Location = new System.Drawing.Point(426, 16);
            this.btns_pl.Name = "btns_pl";
            this.btns_pl.Size = new System.Drawing.Size(107, 25);
            this.btns_pl.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(159, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "包含：";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.workbtns_pl);
            this.splitContainer2.Panel1.Controls.Add(this.requestparam_pl);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(777, 340);
            this.splitContainer2.SplitterDistance = 69;
            this.splitContainer2.TabIndex = 2;
            // 
            // baobiao_jiezhang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Name = "baobiao_jiezhang";
            this.Size = new System.Drawing.Size(777, 340);
            this.Load += new System.EventHandler(this.baobiao_jiezhang_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.requestparam_pl.ResumeLayout(false);
            this.requestparam_pl.PerformLayout();
            this.workbtns_pl.ResumeLayout(false);
            this.workbtns_pl.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls; several are positioned again at run time by loadControls.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label order_new_lb_totalorders;
        private System.Windows.Forms.ComboBox order_new_cbb_currentpage;
        private System.Windows.Forms.LinkLabel order_new_llb_endpage;
        private System.Windows.Forms.LinkLabel order_new_llb_nextpage;
        private System.Windows.Forms.LinkLabel order_new_llb_prepage;
        private System.Windows.Forms.LinkLabel order_new_llb_firstpage;
        private System.Windows.Forms.TextBox tb_condition;
        private System.Windows.Forms.ComboBox ccb_key;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel export_pl;
        private System.Windows.Forms.Panel print_pl;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel baobiao_detail_pl;
        private System.Windows.Forms.Panel requestparam_pl;
        private System.Windows.Forms.DateTimePicker dtp_starttime;
        private System.Windows.Forms.DateTimePicker dtp_endtime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel workbtns_pl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel btns_pl;
        private CommonClass.myLabel btn_query;
    }
}
