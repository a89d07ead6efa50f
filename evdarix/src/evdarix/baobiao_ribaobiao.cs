/*
 * Shows a daily report for a chosen date range in a grid, with paging links and print, preview and
 * Excel buttons. On Load the control sizes itself to its parent, lays out its panels, builds the
 * button strip and runs a first query. A query resets the page combo, and its SelectedIndexChanged
 * handler calls getorders. getorders binds the report table and starts a worker thread that later
 * writes the total and rebuilds the page list on the UI thread. flag_justfreshctl_order_new keeps
 * that rebuild from starting another query. Excel export collects the visible column headers, then
 * re-runs the report on a worker thread and writes the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace evdarix
{
  public partial class baobiao_ribaobiao : UserControl
  { 
    /// <summary>
    /// Holds the button Names; loadBtns assigns them and menuBtnclick compares against them to
    /// choose the action, so both places must use the same constants.
    /// </summary>
    private class Btns { 
      public const String dayingyuruan = "打印预览";
      public const String daying = "打印";
      public const String excel = "excel"; 
    } 
    /// <summary>
    /// Zero-based index of the selected page in order_new_cbb_currentpage; kept in sync by
    /// SelectedIndexChanged and restored after the worker rebuilds the page list.
    /// </summary>
    private int currentPage_order_new = new int();
    private List<String> columnname_lst = new List<String>(); 
    /// <summary>
    /// The grid is built in code rather than in the designer and docked into baobiao_detail_pl in
    /// the constructor.
    /// </summary>
    private DataGridView dgv_order_new = new DataGridView();

    /// <summary>
    /// Set just before the worker re-selects the current page, so the next SelectedIndexChanged
    /// only refreshes the link states and skips getorders; that handler clears it again.
    /// </summary>
    private bool flag_justfreshctl_order_new = false;

    #region  初始化

    public baobiao_ribaobiao() { 
      InitializeComponent();
       
      #region  原始订单列表显示控件 

      // Read-only, single full-row selection with no add or delete rows, so the grid only displays
      // the bound report table.
      dgv_order_new.ReadOnly = true;
      dgv_order_new.BackgroundColor = Color.White;
      dgv_order_new.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dgv_order_new.AllowUserToAddRows = false;
      dgv_order_new.AllowUserToDeleteRows = false;
      dgv_order_new.AllowUserToOrderColumns = true;
      dgv_order_new.MultiSelect = false;
      dgv_order_new.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dgv_order_new.Dock = DockStyle.Fill; 
      dgv_order_new.Location = new Point(0, 0);
      dgv_order_new.RowTemplate.Height = 23;  
      dgv_order_new.TabIndex = 0;
      dgv_order_new.CurrentCellChanged += new EventHandler(dgv_order_new_CurrentCellChanged);
      dgv_order_new.CellDoubleClick += new DataGridViewCellEventHandler(dgv_order_new_CellDoubleClick);
      dgv_order_new.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_order_new_CellMouseDown);
      baobiao_detail_pl.Controls.Add(dgv_order_new); 
      #endregion
      
      #region 

      // The start picker defaults to 30 days before today and the end picker to today, so the
      // first query on Load covers the last month.
      dtp_starttime.Text = DateTime.Now.AddDays(-30).ToString(CommonClass.commonDefine.dateTime_formatString_day);
      dtp_endtime.Text = DateTime.Now.ToString(CommonClass.commonDefine.dateTime_formatString_day);
      #endregion
    }
    /// <summary>
    /// Layout depends on Parent sizes, so this must run after the control is parented, which is why
    /// it is called from the Load handler.
    /// </summary>
    private void loadControls() {
      Color bg = Color.FromArgb(242, 242, 242);
      #region requestparam_pl

      // requestparam_pl is pinned to the top-left at full parent height, and workbtns_pl takes the
      // remaining width to its right.
      requestparam_pl.Height = requestparam_pl.Parent.Height;
      requestparam_pl.Top = 0;
      requestparam_pl.Left = 0; 
      requestparam_pl.BackColor = bg;
      #endregion

      #region workbtns_pl

      workbtns_pl.Width = workbtns_pl.Parent.Width - requestparam_pl.Width;
      workbtns_pl.Height = workbtns_pl.Parent.Height;
      workbtns_pl.Top = 0;
      workbtns_pl.Left = requestparam_pl.Right;
      workbtns_pl.BackColor = bg;
      #endregion
      #region 查询按钮

      btn_query.setText("");
      btn_query.Width = CommonClass.ctlLayout.getLength(73);
      btn_query.Height = CommonClass.ctlLayout.getLength(73);
      // Centers the query button vertically within its parent panel.
      btn_query.Top = (btn_query.Parent.Height - btn_query.Height) / 2;
      btn_query.setBg(evdarix.Properties.Resources.baobiao_btn_find, evdarix.Properties.Resources.baobiao_btn_find_down, evdarix.Properties.Resources.baobiao_btn_find_cover);
      // The query click handler is wired here instead of in the designer, so it only becomes
      // active once Load has run.
      btn_query.Click+=new EventHandler(btn_query_Click); 
      #endregion

      #region btns_pl
      btns_pl.Width = CommonClass.ctlLayout.getLength(200);
      btns_pl.Height = btns_pl.Parent.Height;
      btns_pl.Top = (btns_pl.Parent.Height - btns_pl.Height) / 2;
      // Right-aligns the button strip inside workbtns_pl.
      btns_pl.Left = btns_pl.Parent.Width - btns_pl.Width;
      loadBtns();
      #endregion
    }
    private void loadBtns() {

      // Clears earlier buttons so that rebuilding the strip does not stack duplicates.
      this.btns_pl.Controls.Clear();
      List<Control> ctllist_needshow = new List<Control>();
      #region 公用参数

      int space = CommonClass.ctlLayout.getLength(10);
      int width = CommonClass.ctlLayout.getLength(60);
      int height = CommonClass.ctlLayout.getLength(72);
      int tag = 0;
      #endregion

      #region 打印预览
      CommonClass.myLabel btn_dayingyuruan = new CommonClass.myLabel();
      // tag++ stores the current index and then advances it, so the Left formulas below use tag -
      // 1 as the index of the button being placed.
      btn_dayingyuruan.Tag = tag++;
      btn_dayingyuruan.Name =Btns.dayingyuruan;
      btn_dayingyuruan.setWidth(width);
      btn_dayingyuruan.setHeight(height);
      btn_dayingyuruan.Top = 0;
      btn_dayingyuruan.Left = 0;
      btn_dayingyuruan.setBg(Properties.Resources.baobiao_btn_dayingyuluan, Properties.Resources.baobiao_btn_dayingyuluan_down, Properties.Resources.baobiao_btn_dayingyuluan_cover);
      btn_dayingyuruan.Click += new EventHandler(menu_Click);
      ctllist_needshow.Add(btn_dayingyuruan);
      #endregion

      #region 打印

      CommonClass.myLabel btn_daying = new CommonClass.myLabel();
      btn_daying.Tag = tag++;
      btn_daying.Name =Btns.daying;
      btn_daying.setWidth(width);
      btn_daying.setHeight(height);
      btn_daying.Top = 0;
      // With width 60 and space 10 and no scaling, the three buttons land at Left 0, 70 and 140.
      btn_daying.Left = (width + space) * (tag - 1);
      btn_daying.setBg(Properties.Resources.baobiao_btn_daying, Properties.Resources.baobiao_btn_daying_down, Properties.Resources.baobiao_btn_daying_cover);
      btn_daying.Click += new EventHandler(menu_Click);
      ctllist_needshow.Add(btn_daying);
      #endregion
      #region excel

      CommonClass.myLabel btn_excel = new CommonClass.myLabel();
      btn_excel.Tag = tag++;
      btn_excel.Name =Btns.excel;
      btn_excel.setWidth(width);
      btn_excel.setHeight(height);
      btn_excel.Top = 0;
      btn_excel.Left = (width + space) * (tag - 1);
      btn_excel.setBg(Properties.Resources.baobiao_btn_excel, Properties.Resources.baobiao_btn_excel_down, Properties.Resources.baobiao_btn_excel_cover);
      btn_excel.Click += new EventHandler(menu_Click);
      ctllist_needshow.Add(btn_excel); 
      #endregion

      btns_pl.Controls.AddRange(ctllist_needshow.ToArray());
    }
    #endregion

    #region 事件

    private void baobiao_ribaobiao_Load(object sender, EventArgs e) {
      // Fills the parent, then lays out the controls and runs the initial query.
      this.Width = this.Parent.Width;
      this.Height = this.Parent.Height;
      
      loadControls();
      btn_query_click();
    }
    private void btn_query_Click(object sender, EventArgs e) {
      
      btn_query_click();
    }
    /// <summary>
    /// Resetting the combo to a single "1/1" entry and selecting index 0 changes its selection from
    /// the cleared state. That raises SelectedIndexChanged with the flag false, which runs
    /// getorders for page 0.
    /// </summary>
    private void btn_query_click() {
      this.order_new_cbb_currentpage.Items.Clear();
      this.order_new_cbb_currentpage.Items.Add("1/1");
      this.order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;
    }
    private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e) {
      if (this.dgv_order_new.CurrentRow == null) {
        return;
      }


    }
    private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
      int rowindex = 0;
      rowindex = e.RowIndex;
    }

    private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
      // On a right click over a data cell, moves the current cell there, so the row under the
      // pointer becomes current; header cells have negative indices and are skipped.
      if (MouseButtons.Right == e.Button && 0 <= e.RowIndex && 0 <= e.ColumnIndex) {
        dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
      }
    }

    /// <summary>
    /// Runs on the thread started by initPagectls. After five 200 ms sleeps, one second in all, it
    /// marshals the total label and the page list back to the UI thread through
    /// appFunction.invokeUnlessClosed.
    /// </summary>
    private void initPagectls_order_new(object para) {
      Thread.Sleep(200);
      Thread.Sleep(200);
      Thread.Sleep(200);
      Thread.Sleep(200);
      Thread.Sleep(200); 
      int count = (int)para;
      MyInvoke ctl = new MyInvoke(
          delegate() {
            this.order_new_lb_totalorders.Text = "（共" + count + "条）";
          });
      // If the first UI update cannot be delivered, the page list is not rebuilt.
      if (!appFunction.invokeUnlessClosed(this, order_new_lb_totalorders, ctl)) {
        return;
      }
      MyInvoke ctl2 = new MyInvoke(
          delegate() {
            this.initCbb_currentpage(order_new_cbb_currentpage, count);
            // When the rebuilt list still contains the remembered page, it is re-selected with the
            // flag set, which only re-enables the links. If the list is empty because count is 0,
            // nothing is selected, and the links and combo stay disabled.
            if (order_new_cbb_currentpage.Items.Count > this.currentPage_order_new) {
              this.flag_justfreshctl_order_new = true;
              this.order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
            } 
          });
      appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, ctl2);
    }

    private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e) {
      currentPage_order_new = order_new_cbb_currentpage.SelectedIndex;

      // LinkVisited acts as a disabled state: the link handlers ignore clicks on visited links.
      // Every link and the combo are therefore locked while a query is running.
      this.order_new_llb_firstpage.LinkVisited = true;
      this.order_new_llb_prepage.LinkVisited = true;
      this.order_new_llb_nextpage.LinkVisited = true;
      this.order_new_llb_endpage.LinkVisited = true;
      this.order_new_cbb_currentpage.Enabled = false;
      if (flag_justfreshctl_order_new) { 
        this.order_new_llb_firstpage.LinkVisited = false;
        this.order_new_llb_prepage.LinkVisited = false;
        this.order_new_llb_nextpage.LinkVisited = false;
        this.order_new_llb_endpage.LinkVisited = false;
        this.order_new_cbb_currentpage.Enabled = true;

        // On the first page, first and previous stay locked, and on the last page, next and last
        // stay locked. This keeps the SelectedIndex -= 1 and += 1 steps in range; with a single
        // page all four stay locked.
        if (currentPage_order_new == 0) {
          this.order_new_llb_firstpage.LinkVisited = true;
          this.order_new_llb_prepage.LinkVisited = true;
        }
        if (currentPage_order_new == this.order_new_cbb_currentpage.Items.Count - 1) {
          this.order_new_llb_nextpage.LinkVisited = true;
          this.order_new_llb_endpage.LinkVisited = true;
        }


        flag_justfreshctl_order_new = false;
        return;
      }
      // Clears the total until the worker writes the new one.
      order_new_lb_totalorders.Text = "";

      getorders();
    }

    private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      // Marks the link visited before changing the page, so a second click during the query is
      // ignored.
      if (order_new_llb_firstpage.LinkVisited) {
        return;
      }
      order_new_llb_firstpage.LinkVisited = true;
      order_new_cbb_currentpage.SelectedIndex = 0;
    }
    private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      if (order_new_llb_prepage.LinkVisited) {
        return;
      }
      order_new_llb_prepage.LinkVisited = true;
      order_new_cbb_currentpage.SelectedIndex -= 1;
    }
    private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      if (order_new_llb_nextpage.LinkVisited) {
        return;
      }
      order_new_llb_nextpage.LinkVisited = true;
      order_new_cbb_currentpage.SelectedIndex += 1;
    }
    private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      if (order_new_llb_endpage.LinkVisited) {
        return;
      }
      order_new_llb_endpage.LinkVisited = true;
      order_new_cbb_currentpage.SelectedIndex = this.order_new_cbb_currentpage.Items.Count - 1;
    }

    private void initPagectls(int count) {
      Thread t1 = new Thread(new ParameterizedThreadStart(initPagectls_order_new));
      t1.Start(count);
    }

    private void initCbb_currentpage(ComboBox cbb, int count) {
      cbb.Items.Clear();
      // Rounds up: for example, with a page size of 20, a count of 45 gives 45 / 20 = 2 with
      // remainder 5, so 3 pages labelled "1/3", "2/3" and "3/3". A count of 0 gives no items.
      int pagecount = count / sysInfo.orderspagesize;
      if (0 < count % sysInfo.orderspagesize) {
        pagecount += 1;
      }
      for (int i = 1; i <= pagecount; i++) {
        cbb.Items.Add(i.ToString() + "/" + pagecount.ToString());
      }

    }
    private void getorders() {
      DataTable orders = new DataTable();

      int ret = 0;

      ComboBox cbb_currentpage = null;
      DataGridView dgv_orders = null;
      cbb_currentpage = this.order_new_cbb_currentpage;
      dgv_orders = this.dgv_order_new; 
      // Passes the picker texts as the date range; the table is filled through the ref argument,
      // and the return value is a count.
      ret = evdarix.processor.report_ribaobiao(this.dtp_starttime.Text,this.dtp_endtime.Text, ref orders);
      
      // When nothing comes back and a later page is selected, it jumps to page 0; that selection
      // change runs getorders again for the first page.
      if (0 >= ret && 0 < cbb_currentpage.SelectedIndex) {
        cbb_currentpage.SelectedIndex = 0;
        return;
      }
      dgv_orders.DataSource = orders;
      
      try {
        // The total is read from the totalCount column of the first row. If there are no rows or
        // that column is missing, the exception is swallowed and the paging controls are not
        // refreshed.
        this.initPagectls(Convert.ToInt32(orders.Rows[0]["totalCount"].ToString()));
      }
      catch { 
      }
      try {
        // Column header captions are set after binding. Any missing column throws and stops the
        // remaining renames, so their order matters.
        dgv_orders.Columns["bankcard"].HeaderText = "银行卡";
        dgv_orders.Columns["cost"].HeaderText = "成本";
        dgv_orders.Columns["coupon"].HeaderText = "会员卡";
        dgv_orders.Columns["customerNum"].HeaderText="顾客人数";
        dgv_orders.Columns["danNum"].HeaderText = "订单数量";
        dgv_orders.Columns["free"].HeaderText = "其它支付2";
        dgv_orders.Columns["lirun"].HeaderText = "利润";
        dgv_orders.Columns["money_serviceCharge"].HeaderText = "服务费";
        dgv_orders.Columns["day"].HeaderText="日期";
        dgv_orders.Columns["other"].HeaderText="其它支付1";
        dgv_orders.Columns["renjun"].HeaderText="人均";
        dgv_orders.Columns["rmb"].HeaderText = "现金";
        dgv_orders.Columns["shishou"].HeaderText = "实收金额";
        dgv_orders.Columns["xiaofei"].HeaderText = "小费";
        dgv_orders.Columns["yingshou"].HeaderText = "应收金额";
        dgv_orders.Columns["youhui"].HeaderText = "优惠金额";
      
      }
      catch { 
      }

      dgv_orders.Focus();

    }

    private void exportExcel() {
      SaveFileDialog dlg = new SaveFileDialog();
      dlg.Title = "导出报表到EXCEL";
      dlg.Filter = "*.xls|*.xls";
      if (DialogResult.OK == dlg.ShowDialog()) {
        string xlsfilename = dlg.FileName;

        dlg_ProgressBar dlg_pb = new dlg_ProgressBar();
        Dictionary<String, String> dic_columnname =
            new Dictionary<string, string>();
        int i;
        // Maps each visible column name to its current header text, so the exported sheet uses the
        // same captions as the grid.
        for (i = 0; i < dgv_order_new.Columns.Count; i++) {
          if (dgv_order_new.Columns[i].Visible) {
            dic_columnname.Add(dgv_order_new.Columns[i].Name, dgv_order_new.Columns[i].HeaderText);
          }
        }

        #region 
        dlg_pb.Show();
        Thread dataexports = new Thread(new ParameterizedThreadStart(exportExcel_thread));
        // Dates are read as text here on the UI thread, and the worker unpacks this array by
        // position: file name, progress dialog, column map, start, end.
        object _para = new object[] { xlsfilename, dlg_pb, dic_columnname,this.dtp_starttime.Text,this.dtp_endtime.Text };
        dataexports.Start(_para);
        #endregion
      }
    }
    private void exportExcel_thread(object _para) {
      object[] _paralst = (object[])_para;

      string xlsfilename = (string)_paralst[0];
      dlg_ProgressBar dlg_pb = (dlg_ProgressBar)_paralst[1];
      Dictionary<String, String> dic_columnname = (Dictionary<String, String>)_paralst[2];
      String starttime = (string)_paralst[3];
      String endtime = (string)_paralst[4];       

      DataTable dt_exportToExcel = null;
      int currentcount = 0;

      DataTable orders = new DataTable();
      // Re-runs the same report for the captured range instead of reading the grid. A negative
      // result closes the progress dialog and aborts.
      int ret = evdarix.processor.report_ribaobiao(starttime,endtime,ref orders);
      if (0 > ret) {

        dlg_pb.closedlg();
        return;
      }
      dlg_pb.progress_incre();
      currentcount += ret;
      if (null == dt_exportToExcel) {
        dt_exportToExcel = orders;
      } else {
        foreach (DataRow dr in orders.Rows) {
          dt_exportToExcel.Rows.Add(dr.ItemArray);
        }
        dlg_pb.progress_incre();
      }

      // A zero count means the report returned nothing, so the user is told and no file is
      // written.
      if (0 == currentcount) {
        dlg_pb.closedlg();
        MessageBox.Show("没有数据需要导出！");
        return;
      }
      
      CommonClass.commonFunction.exportExcel(xlsfilename, dt_exportToExcel, dic_columnname);

      dlg_pb.progress_incre();
      dlg_pb.closedlg();
      MessageBox.Show("导出完成！文件[" + xlsfilename + "]");
      // Opens the written file after confirming the export.
      CommonClass.commonFunction.startProc(xlsfilename);
    }

    private void menu_Click(object sender, EventArgs e) {
      string tempbtnnamestring = ((Control)sender).Name;
      menuBtnclick(tempbtnnamestring);
    }

    /// <summary>
    /// Dispatches on the clicked button's Name; of the three names, only the excel one leads to an
    /// action here.
    /// </summary>
    private void menuBtnclick(String btnname) {
      if (0 == btnname.CompareTo(Btns.dayingyuruan)) {
        return;
      }
      if (0 == btnname.CompareTo(Btns.daying)) {
        return;
      }
      if (0 == btnname.CompareTo(Btns.excel)) {
        exportExcel();
      }
    }

    #endregion

    /// <summary>
    /// Parameterless delegate used to wrap the UI updates that the worker thread hands to
    /// appFunction.invokeUnlessClosed.
    /// </summary>
    private delegate void MyInvoke();
  }
}
