/*
 * Shows a monthly report in a grid that can be paged, with a month range picked at the top, a
 * query button, and print, preview and Excel menu buttons. On Load the control takes its parent's
 * size, lays out its panels and starts a query. The query resets the page combo to "1/1" and
 * selects index 0, which fires SelectedIndexChanged, and that handler calls getorders. getorders
 * fills the grid and hands the total count to a worker thread. After a delay the thread rebuilds
 * the page combo on the UI thread, setting flag_justfreshctl_order_new first so the selection
 * change it causes only refreshes the pager links and does not query again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClass;
using System.Threading;


namespace evdarix
{
  public partial class baobiao_yuebaobiao : UserControl
  {
    #region 参数
    /// <summary>
    /// Built in code instead of the designer; the constructor adds it to baobiao_detail_pl, which
    /// fills the lower split panel.
    /// </summary>
    DataGridView dgv_order_new = new DataGridView();
    /// <summary>
    /// Zero-based index of the selected page; the worker's UI refresh uses it to reselect the same
    /// page after the combo's items are rebuilt.
    /// </summary>
    int currentPage_order_new;
    #region 辅助变量
    /// <summary>
    /// When true, the next SelectedIndexChanged only updates the enabled state of the links and
    /// combo, then resets this to false; when false, that event runs a query.
    /// </summary>
    bool flag_justfreshctl_order_new;
    #endregion 辅助变量
    private List<string> columnname_lst = new List<string>();
    #endregion 参数
    /// <summary>
    /// Wraps UI updates that the worker thread passes to appFunction.invokeUnlessClosed.
    /// </summary>
    private delegate void MyInvoke();
    /// <summary>
    /// loadBtns assigns these strings as each button's Control.Name, and menuBtnclick matches the
    /// clicked sender's Name against them.
    /// </summary>
    private class Btns		//菜单按钮索引
    {
      public const string dayingyuruan = "打印预览";
      public const string daying = "打印";
      public const string excel = "excel";
    }
    public baobiao_yuebaobiao()
    {
      InitializeComponent();

      #region 初始化dgv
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
      dgv_order_new.CurrentCellChanged += dgv_order_new_CurrentCellChanged;
      dgv_order_new.CellDoubleClick += dgv_order_new_CellDoubleClick;
      dgv_order_new.CellMouseDown += dgv_order_new_CellMouseDown;
      baobiao_detail_pl.Controls.Add(dgv_order_new);
      #endregion 初始化dgv
    }
    #region 功能函数
    /// <summary>
    /// 加载布局控件
    /// </summary>
    private void loadControls()
    {
      // Sizes come from the live parent sizes, so this runs from Load, after the control has taken
      // its parent's size.
      Color bgColor = System.Drawing.Color.FromArgb(242, 242, 242);
      //请求参数区域
      requestparam_pl.Height = requestparam_pl.Parent.Height;
      requestparam_pl.Top = 0;
      requestparam_pl.Left = 0;
      requestparam_pl.BackColor = bgColor;

      //工作按钮区域
      workbtns_pl.Width = workbtns_pl.Parent.Width - requestparam_pl.Width;
      workbtns_pl.Height = workbtns_pl.Parent.Height;
      workbtns_pl.Top = 0;
      // Starts at the right edge of the request panel, so the two panels together span the
      // parent's width.
      workbtns_pl.Left = requestparam_pl.Right;
      workbtns_pl.BackColor = bgColor;

      //查询按钮
      btn_query.setText("");
      btn_query.Width = ctlLayout.getLength(73);
      btn_query.Height = ctlLayout.getLength(73);
      // Centres the button vertically in workbtns_pl.
      btn_query.Top = (btn_query.Parent.Height - btn_query.Height) / 2;
      btn_query.setBg(Properties.Resources.baobiao_btn_find,
        Properties.Resources.baobiao_btn_find_down,
        Properties.Resources.baobiao_btn_find_cover);
      // Each call of loadControls adds one more Click handler, so it is called only once, from
      // Load.
      btn_query.Click += btn_query_Click;
      //菜单按钮
      btns_pl.Width = ctlLayout.getLength(200);
      btns_pl.Height = btns_pl.Parent.Height;
      // Height equals the parent's height, so this works out to 0.
      btns_pl.Top = (btns_pl.Parent.Height - btns_pl.Height) / 2;
      // Right-aligns the menu button panel inside workbtns_pl.
      btns_pl.Left = btns_pl.Parent.Width - btns_pl.Width;

      loadBtns();
    }
    /// <summary>
    /// 加载按钮
    /// </summary>
    private void loadBtns()
    {
      // Clearing first means a repeated call replaces the buttons rather than adding more.
      btns_pl.Controls.Clear();

      int distance = ctlLayout.getLength(10);
      int btnwidth = ctlLayout.getLength(60);
      int btnheight = ctlLayout.getLength(72);

      List<Control> btnlst = new List<Control>();
      // Each button's Tag gets the post-incremented index (0, 1, 2), and its Left is (btnwidth +
      // distance) * (index - 1); with width 60 and gap 10 that gives 0, 70 and 140.
      int index = 0;
      //打印预览
      myLabel lb;
      lb = new myLabel();
      lb.Tag = index++;
      lb.Name = Btns.dayingyuruan;
      lb.setWidth(btnwidth);
      lb.setHeight(btnheight);
      lb.Top = 0;
      lb.Left = 0;
      lb.setBg(Properties.Resources.baobiao_btn_dayingyuluan,
        Properties.Resources.baobiao_btn_dayingyuluan_down,
        Properties.Resources.baobiao_btn_dayingyuluan_cover);
      lb.Click += menu_Click;
      btnlst.Add(lb);
      //打印
      lb = new myLabel();
      lb.Tag = index++;
      lb.Name = Btns.daying;
      lb.setWidth(btnwidth);
      lb.setHeight(btnheight);
      lb.Top = 0;
      lb.Left = (btnwidth + distance) * (index - 1);
      lb.setBg(Properties.Resources.baobiao_btn_daying,
        Properties.Resources.baobiao_btn_daying_down,
        Properties.Resources.baobiao_btn_daying_cover);
      lb.Click += menu_Click;
      btnlst.Add(lb);
      //excel
      lb = new myLabel();
      lb.Tag = index++;
      lb.Name = Btns.excel;
      lb.setWidth(btnwidth);
      lb.setHeight(btnheight);
      lb.Top = 0;
      lb.Left = (btnwidth + distance) * (index - 1);
      lb.setBg(Properties.Resources.baobiao_btn_excel,
        Properties.Resources.baobiao_btn_excel_down,
        Properties.Resources.baobiao_btn_excel_cover);
      lb.Click += menu_Click;
      btnlst.Add(lb);

      btns_pl.Controls.AddRange(btnlst.ToArray());
    }
    #endregion 功能函数

    #region 函数事件
    private void baobiao_yuebaobiao_Load(object sender, EventArgs e)
    {
      // Requires Parent to be set when Load fires; the control then matches its parent's size.
      this.Width = Parent.Width;
      this.Height = Parent.Height;

      loadControls();
      btn_query_click();
    }

    private void btn_query_Click(object sender, EventArgs e)
    {
      btn_query_click();
    }
    private void btn_query_click()
    {
      order_new_cbb_currentpage.Items.Clear();
      order_new_cbb_currentpage.Items.Add("1/1");
      // Items.Clear leaves the index at -1, so setting it to 0 counts as a change;
      // SelectedIndexChanged fires and calls getorders, and the page is reset to the first.
      order_new_cbb_currentpage.SelectedIndex = currentPage_order_new = 0;//会触发查询
    }

    private void dgv_order_new_CurrentCellChanged(object sender, EventArgs e)
    {
      if (dgv_order_new.CurrentRow == null)
        return;
    }
    private void dgv_order_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
    }
    private void dgv_order_new_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      // Only a right click on a data cell passes; header cells report a row or column index of -1.
      if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
        return;
      // Moves the current cell to the clicked cell, which selects its whole row because of
      // FullRowSelect.
      dgv_order_new.CurrentCell = dgv_order_new[e.ColumnIndex, e.RowIndex];
    }
    #endregion 函数事件

    #region 界面
    /// <summary>
    /// Runs on the thread started by initPagectls and waits 5 × 200 ms = 1 s before touching the
    /// UI; para is the boxed int total count.
    /// </summary>
    private void initPagectls_order_new(object para)
    {
      for (int i = 0; i < 5; i++)
      {
        Thread.Sleep(200);
      }
      int count = (int)para;
      MyInvoke inv = delegate
      {
        order_new_lb_totalorders.Text = "（" + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_gong + count + Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_initPagectls_order_new_tiao + "）";

      };
      // When the call returns false, the combo refresh below is skipped.
      if (!appFunction.invokeUnlessClosed(this, order_new_lb_totalorders, inv))//必须同步
      {
        return;
      }

      inv = delegate
      {
        initCbb_currentpage(order_new_cbb_currentpage, count);
        // Reselects the previous page only if it still exists; for example, 45 rows at a page size
        // of 20 give 3 items, so page index 2 stays selected.
        if (order_new_cbb_currentpage.Items.Count > currentPage_order_new)
        {
          flag_justfreshctl_order_new = true;
          order_new_cbb_currentpage.SelectedIndex = currentPage_order_new;
        }
      };
      appFunction.invokeUnlessClosed(this, order_new_cbb_currentpage, inv);//必须同步
    }

    private void order_new_cbb_currentpage_SelectedIndexChanged(object sender, EventArgs e)
    {
      currentPage_order_new = order_new_cbb_currentpage.SelectedIndex;
      //所有控件正常显示
      order_new_llb_firstpage.LinkVisited = true;
      order_new_llb_prepage.LinkVisited = true;
      order_new_llb_nextpage.LinkVisited = true;
      order_new_llb_endpage.LinkVisited = true;
      // LinkVisited = true acts as the "disabled" marker that the link handlers check, so every
      // navigation control is blocked while a query runs.
      order_new_cbb_currentpage.Enabled = false;
      if (flag_justfreshctl_order_new)//仅刷新控件
      {
        //根据情况显示控件
        order_new_llb_firstpage.LinkVisited = false;
        order_new_llb_prepage.LinkVisited = false;
        order_new_llb_nextpage.LinkVisited = false;
        order_new_llb_endpage.LinkVisited = false;
        order_new_cbb_currentpage.Enabled = true;
        // On the first page, first and previous stay blocked; on the last page, next and last stay
        // blocked; with a single page all four stay blocked.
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

      // Blanked here and filled again by the worker thread once the count is known.
      order_new_lb_totalorders.Text = "";
      //查询记录并填充dgv
      getorders();
    }

    private void order_new_llb_firstpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Setting LinkVisited before changing the index blocks a second click until
      // SelectedIndexChanged enables the links again.
      if (order_new_llb_firstpage.LinkVisited)
        return;
      order_new_llb_firstpage.LinkVisited = true;

      order_new_cbb_currentpage.SelectedIndex = 0;
    }

    private void order_new_llb_prepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (order_new_llb_prepage.LinkVisited)
        return;
      order_new_llb_prepage.LinkVisited = true;

      // Changing SelectedIndex fires SelectedIndexChanged, which runs the query for the new page.
      order_new_cbb_currentpage.SelectedIndex -= 1;
    }

    private void order_new_llb_nextpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (order_new_llb_nextpage.LinkVisited)
        return;
      order_new_llb_nextpage.LinkVisited = true;

      order_new_cbb_currentpage.SelectedIndex += 1;
    }

    private void order_new_llb_endpage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (order_new_llb_endpage.LinkVisited)
        return;
      order_new_llb_endpage.LinkVisited = true;

      order_new_cbb_currentpage.SelectedIndex = order_new_cbb_currentpage.Items.Count - 1;
    }

    private void initPagectls(int count)
    {
      // Runs on a separate thread so the one-second delay in initPagectls_order_new does not block
      // the UI.
      Thread th = new Thread(initPagectls_order_new);
      th.Start(count);
    }
    private void initCbb_currentpage(ComboBox cbb, int count)
    {
      cbb.Items.Clear();

      #region 加载页码

      // Rounds up: 45 rows at a page size of 20 give 2 with a remainder of 5, so 3 pages "1/3",
      // "2/3", "3/3"; a count of 0 gives 0 pages and leaves the combo empty.
      int total_pagenum = count / sysInfo.orderspagesize;
      if (count % sysInfo.orderspagesize > 0) total_pagenum = total_pagenum + 1;
      for (int j = 1; j <= total_pagenum; j++)
      {
        cbb.Items.Add(j.ToString() + "/" + total_pagenum.ToString());
      }
      #endregion 加载页码
    }

    private void getorders()
    {
      DataTable orders = new DataTable();
      Int64 rsCount = 0;

      ComboBox cbb;
      DataGridView dgv;
      cbb = order_new_cbb_currentpage;
      dgv = dgv_order_new;

      // Passes the pickers' display text, which is in "yyyy-MM" format; the row count is returned
      // and the table is filled through the ref parameter.
      rsCount = processor.report_yuebaobiao(dtp_starttime.Text, dtp_endtime.Text, ref orders);
      // An empty result on a later page jumps back to page 0, which fires a fresh query and
      // returns before the grid is rebound.
      if (rsCount <= 0 && cbb.SelectedIndex > 0)
      {
        cbb.SelectedIndex = 0;
        return;
      }
      dgv.DataSource = orders;

      #region 分割线
      try
      {
        // The total is read from the first row's totalCount column; an empty table throws, the
        // exception is swallowed, and the pager is not refreshed.
        initPagectls(Convert.ToInt32(orders.Rows[0]["totalCount"].ToString()));
      }
      catch { }

      // All header renames share one try block, so the first missing column skips every rename
      // after it.
      try
      {
        dgv.Columns["bankcard"].HeaderText = Properties.Resources.yinhangka;
        dgv.Columns["cost"].HeaderText = Properties.Resources.sub_SheZhi_CaiPing_loadDgv_caiping_items_chengben;
        dgv.Columns["coupon"].HeaderText = "会员卡";
        dgv.Columns["customerNum"].HeaderText = Properties.Resources.baobiao_guadan_getorders_gukerenshu;
        dgv.Columns["danNum"].HeaderText = Properties.Resources.baobiao_yuebaobiao_getorders_dingdanshuliang;
        dgv.Columns["free"].HeaderText = "其它支付2";
        dgv.Columns["lirun"].HeaderText = Properties.Resources.baobiao_cailei_getorders_lirun;
        dgv.Columns["money_serviceCharge"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_fuwufei;
        dgv.Columns["month"].HeaderText = Properties.Resources.baobiao_yuebaobiao_getorders_yuefen;
        dgv.Columns["other"].HeaderText = "其它支付1";
        dgv.Columns["renjun"].HeaderText = Properties.Resources.baobiao_yuebaobiao_getorders_renjun;
        dgv.Columns["rmb"].HeaderText = Properties.Resources.fr_XiaoShouShouYing_xianjin;
        dgv.Columns["shishou"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_shishoujine;
        dgv.Columns["xiaofei"].HeaderText = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_xiaofei;
        dgv.Columns["yingshou"].HeaderText = Properties.Resources.yingshoujine;
        dgv.Columns["youhui"].HeaderText = Properties.Resources.baobiao_yuebaobiao_getorders_youhuijine;
      }
      catch
      { }
      #endregion 分割线
      dgv.Focus();
    }
    #endregion 界面

    #region 导出Excel
    /// <summary>
    /// 导出Excel
    /// </summary>
    private void exportExcel()
    {
      SaveFileDialog sfd = new SaveFileDialog();
      sfd.Title = Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_daochuEXCEL;
      sfd.Filter = @"*.xls|*.xls";
      if (System.Windows.Forms.DialogResult.OK == sfd.ShowDialog())
      {
        string excelpath = sfd.FileName;
        dlg_ProgressBar dlg = new dlg_ProgressBar();
        Dictionary<string, string> excelTableColumns = new Dictionary<string, string>();
        // Only visible columns are exported, keyed by column Name, with their header text used as
        // the Excel column titles.
        for (int i = 0; i < dgv_order_new.Columns.Count; i++)
        {
          if (dgv_order_new.Columns[i].Visible)
          {
            excelTableColumns.Add(dgv_order_new.Columns[i].Name, dgv_order_new.Columns[i].HeaderText);
          }
        }

        dlg.Show();
        Thread th_dataget = new Thread(exportExcel_thread);
        // Arguments are packed in a fixed order that exportExcel_thread unpacks by index; the
        // picker text is read here, on the UI thread.
        th_dataget.Start(new object[] { excelpath, dlg, excelTableColumns, dtp_starttime.Text, dtp_endtime.Text });

      }
    }
    private void exportExcel_thread(object _para)
    {
      // Runs on a worker thread and runs the report query again rather than reading rows from the
      // grid.
      object[] para = (object[])_para;
      string excelpath = (string)para[0];
      dlg_ProgressBar dlg = (dlg_ProgressBar)para[1];
      Dictionary<string, string> excelTableColumns = (Dictionary<string, string>)para[2];
      string starttime = (string)para[3];
      string endtime = (string)para[4];

      DataTable data1 = null;
      int rsCount = 0;
      DataTable data = new DataTable();
      int _rsCount = processor.report_yuebaobiao(starttime, endtime, ref data);
      // A negative count closes the progress dialog with no message; a zero total instead shows a
      // no-data message.
      if (_rsCount < 0)
      {
        dlg.closedlg();
        return;
      }
      dlg.progress_incre();
      rsCount += _rsCount;
      if (data1 == null)
      {
        data1 = data;
      }
      else
      {
        foreach (DataRow dr in data.Rows)
        {
          data1.Rows.Add(dr.ItemArray);
        }
        dlg.progress_incre();
      }
      if (rsCount == 0)
      {
        dlg.closedlg();
        MessageBox.Show(Properties.Resources.sub_HuiYuan_Congzhi_exportExcel_thread_meiyoushuju);
        return;
      }
      // Writes the file, closes the progress dialog, reports the path, and then opens the file.
      commonFunction.exportExcel(excelpath,
           data1, excelTableColumns);
      dlg.progress_incre();
      dlg.closedlg();
      MessageBox.Show(Properties.Resources.sub_ZaiXianDianDan_exportExcel_daochuchenggong + excelpath + "]");
      commonFunction.startProc(excelpath);
    }
    #endregion 导出Excel

    #region 菜单
    private void menu_Click(object sender, EventArgs e)
    {
      // The sender's Name is the Btns constant that loadBtns assigned to it.
      string btnname = ((Control)sender).Name;
      menuBtnclick(btnname);
    }
    private void menuBtnclick(string btnname)
    {
      if (btnname.CompareTo(Btns.dayingyuruan) == 0)
      {
      }
      if (btnname.CompareTo(Btns.daying) == 0)
      {
      }
      if (btnname.CompareTo(Btns.excel) == 0)
      {
        exportExcel();
      }
    }
    #endregion 菜单
  }
}
