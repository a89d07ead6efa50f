/*
 * Builds a table-browsing panel: a strip of area labels loaded through processor.getArea, a grid
 * of desktop_panel items loaded through processor.getDesktops, and a bottom bar holding
 * state-filter labels with per-state counts plus page arrows and dots. The Load event calls
 * loadControls, which sizes the frame and then runs loadArea, loadDesktopinfoBtns and loadDesktops
 * in that order. Area and state clicks store a new current_area or current_desktopstate and call
 * loadDesktops again, which rebuilds the panels, recounts states and rebuilds paging. External
 * click handlers are copied onto panels only while loadDesktops builds them, so they must be
 * registered before a load to take effect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    public partial class sub_Desktops : UserControl
    {
        /// <summary>
        /// 此控件显示的最小宽度
        /// </summary>
        public static int THISMINWIDTH = ctlLayout.getLength(700);
        /// <summary>
        /// Each constant serves both as the Tag and text of a filter label and as the value
        /// compared against a row's workState; all means no state filter.
        /// </summary>
        class DesktopInfos
        {
            public const string all = "所有";
            public const string empty = "空闲";
            public const string work = "营业";
            public const string yuding = "预订";
        }
        private delegate void MyInvoke();
        /// <summary>
        /// Holds one handler at a time; loadDesktops adds it to every panel it creates, after the
        /// control's own desktop_Click.
        /// </summary>
        EventHandler desktopbtn_Click;//主界面对餐桌的单击操作,提供给外界使用
        EventHandler desktopbtn_DoubleClick;//主界面对餐桌的双击操作，提供给外界使用
        /// <summary>
        /// The logging thread keeps looping while this stays false.
        /// </summary>
        bool flag_isClose = false;
        List<Control> desktopstatebtns_lst;//餐桌状态按钮列表(空闲、营业、预订、所有等)
        List<Control> areabtns_lst;//区域列表按钮
        /// <summary>
        /// One of the DesktopInfos strings; loadDesktops filters shown panels by it, and all turns
        /// the filter off.
        /// </summary>
        string current_desktopstate = DesktopInfos.all;//单前餐桌显示的状态
        /// <summary>
        /// An index into areabtns_lst, not an area id; loadDesktops treats 0 as no area filter.
        /// </summary>
        int current_area = 0;//当前区域
        /// <summary>
        /// Rebuilt on every loadDesktops call with only the panels that passed both filters.
        /// </summary>
        List<Control> desktopbtns_lst;//餐桌按钮列表
        /// <summary>
        /// Set by desktop_Click and reset to null by loadDesktops, because the old panels are
        /// thrown away on reload.
        /// </summary>
        public Control current_desktop;//当前点击的台位
        /// <summary>
        /// Kept so loadDesktops can rewrite each label's text with its count and
        /// resetDesktopinfo_btns_bg can swap images.
        /// </summary>
        myLabel desktop_all;
        myLabel desktop_empty;
        myLabel desktop_work;
        myLabel desktop_yuding;
        /// <summary>
        /// Computed in loadDesktops_more as the content height divided by the viewport height.
        /// </summary>
        int desktops_pages = 1;//餐桌的页数(过多餐桌时,需分多页显示)
        List<Control> desktops_pages_dot_lst;//餐桌页数标记(一条点)
        /// <summary>
        /// Reset to 0 on every reload; the arrow handlers keep it within 0..desktops_pages-1.
        /// </summary>
        int desktops_current_page = 0;//当前餐桌的页数(默认是第0页)
        /// <summary>
        /// These defaults are overwritten by the constructor and applied to the control in
        /// loadControls.
        /// </summary>
        int thiswidth = THISMINWIDTH;//控件的宽度
        int thisheight = ctlLayout.getLength(700);//控件的高度


        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="width">餐桌控件的宽度</param>
        /// <param name="height">餐桌控件的高度</param>
        public sub_Desktops(int width, int height)
        {
            // Creates the designer panels and hooks the Load event; the size is only stored here
            // and applied later in loadControls.
            this.InitializeComponent();
            this.thiswidth = width;
            this.thisheight = height;
        }

        #region=========加载控件====================
        /// <summary>
        /// Runs from the Load event. Each step reads sizes set by earlier steps, so their order
        /// matters, and every call starts another logging thread.
        /// </summary>
        public void loadControls()
        {
            this.Width = thiswidth;
            this.Height = thisheight;

            int def_distance = ctlLayout.getLength(15);				//x轴或y轴方向的距离
            int def_label_width = ctlLayout.getLength(10);			//左边Label的宽度
            int def_desktopheight = ctlLayout.getLength(10);		//餐桌主体内容层的高度
            int def_label_height = ctlLayout.getLength(10);			//右边Label的高度
            int def_panel_width = ctlLayout.getLength(15);			//控件左边panel的宽度

            //背景design
            this.left_pl.Width = this.Width;
            // left_pl fills the whole control so the edge lines below can be measured from its
            // size.
            this.left_pl.Height = this.Height;
            this.left_pl.Top = 0;
            this.left_pl.Left = 0;

            //线-上
            this.line_top_pl.Width = this.line_top_pl.Parent.Width;
            // The four edge panels are 1 pixel thick and frame left_pl.
            this.line_top_pl.Height = 1;
            this.line_top_pl.Top = 0;
            this.line_top_pl.Left = 0;

            //线-下
            this.line_bottom_pl.Width = this.line_top_pl.Width;
            this.line_bottom_pl.Height = 1;
            // Placed against left_pl's bottom edge.
            this.line_bottom_pl.Top = this.line_bottom_pl.Parent.Height - this.line_bottom_pl.Height;
            this.line_bottom_pl.Left = this.line_top_pl.Left;

            //线-左
            this.line_left_pl.Height = this.line_bottom_pl.Bottom - this.line_top_pl.Top;
            this.line_left_pl.Width = 1;
            this.line_left_pl.Top = this.line_top_pl.Top;
            this.line_left_pl.Left = this.line_top_pl.Left;

            //线-右
            this.line_right_pl.Height = this.line_left_pl.Height;
            this.line_right_pl.Width = 1;
            this.line_right_pl.Top = this.line_left_pl.Top;
            // Placed against left_pl's right edge.
            this.line_right_pl.Left = this.line_right_pl.Parent.Width - this.line_right_pl.Width;

            //内容-区域
            this.content_area_pl.Width = this.line_right_pl.Left - this.line_left_pl.Left;//宽度减去left_line,right_line的宽度
            this.content_area_pl.Height = ctlLayout.getLength(40);
            this.content_area_pl.Left = this.line_left_pl.Left;
            this.content_area_pl.Top = this.line_top_pl.Bottom;

            // Must follow the height assignment because loadArea makes each area label as tall as
            // content_area_pl.
            this.loadArea();//加载区域

            //内容-所有餐桌
            this.content_desktopinfo_pl.Width = this.line_right_pl.Right - this.line_left_pl.Left;
            this.content_desktopinfo_pl.Height = ctlLayout.getLength(40);
            this.content_desktopinfo_pl.Left = this.content_area_pl.Left;
            // Sits directly on top of the bottom line.
            this.content_desktopinfo_pl.Top = this.line_bottom_pl.Top - this.content_desktopinfo_pl.Height;

            //内容-餐桌信息-空闲、营业、预订等
            this.content_desktopinfo_btn_pl.Width = ctlLayout.getLength(423);
            this.content_desktopinfo_btn_pl.Height = ctlLayout.getLength(30);
            // Right-aligned inside the info bar with a getLength(40) gap from its right edge.
            this.content_desktopinfo_btn_pl.Left = this.content_desktopinfo_btn_pl.Parent.Width
                    - this.content_desktopinfo_btn_pl.Width - ctlLayout.getLength(40);
            this.content_desktopinfo_btn_pl.Top = (this.content_desktopinfo_btn_pl.Parent.Height - this.content_desktopinfo_btn_pl.Height) / 2;
            // Runs after the width is set because loadDesktopinfoBtns spaces its labels from that
            // width.
            this.loadDesktopinfoBtns();//加载餐桌信息-空闲、营业、预订等

            //内容-餐桌,默认是area[0]
            this.content_desktop_pl.Width = this.content_area_pl.Width;
            // Fills the vertical gap between the bottom of the area strip and the top of the info
            // bar.
            this.content_desktop_pl.Height = this.content_desktopinfo_pl.Top - this.content_area_pl.Bottom;
            this.content_desktop_pl.Top = this.content_area_pl.Bottom;
            this.content_desktop_pl.Left = this.line_left_pl.Right;

            // Runs after loadArea and loadDesktopinfoBtns so the area list and the count labels
            // exist when it reads them.
            this.loadDesktops();

            // A background thread, so it does not keep the process alive after the UI exits.
            System.Threading.Thread tr_reLoadDesktoops = new System.Threading.Thread(this.reLoadDesktops_thread);
            tr_reLoadDesktoops.IsBackground = true;
            tr_reLoadDesktoops.Start();
        }
        /// <summary>
        /// 每隔10秒，记录一次运行日志
        /// </summary>
        private void reLoadDesktops_thread()
        {
            // Writes one log line, then sleeps 10 seconds, until flag_isClose becomes true.
            while (false == flag_isClose)
            {
                commonFunction.runLog("reLoadDesktops_thread..");
                System.Threading.Thread.Sleep(10000);
            }
        }
        #region 加载餐桌信息(空闲、营业、预订、所有等)
        /// <summary>
        /// 加载餐桌信息按钮(空闲、营业、预订、所有)
        /// </summary>
        private void loadDesktopinfoBtns()
        {
            // Cleared first so that a repeated call does not stack duplicate labels.
            this.content_desktopinfo_btn_pl.Controls.Clear();
            int leftmargin = ctlLayout.getLength(23);
            int btn_width = ctlLayout.getLength(94);
            // Four labels share the row with five equal gaps: if the panel is 423 wide and a label
            // 94, the interval is (423 - 376) / 5 = 9.
            int interval = (this.content_desktopinfo_btn_pl.Width - btn_width * 4) / 5;
            Font myFont = new Font("宋体", (float)ctlLayout.getLength(12));
            System.Drawing.Color myColor = Color.FromArgb(132, 132, 132);

            List<Control> ctls = new List<Control>();
            // Labels are placed from the right: the i-th label's left edge is width - (interval +
            // btn_width) * i, so with 423/94/9 the lefts are 320, 217, 114 and 11.
            int i = 1;

            #region 空闲
            myLabel lb = new myLabel();
            lb.Tag = DesktopInfos.empty;
            lb.setText(DesktopInfos.empty, ContentAlignment.MiddleRight);
            lb.Font = myFont;
            lb.ForeColor = myColor;
            lb.setWidth(btn_width);
            // The label height reuses the leftmargin value, which also sets the vertical centering
            // below.
            lb.setHeight(leftmargin);
            lb.Top = (this.content_desktopinfo_btn_pl.Height - leftmargin) / 2;
            lb.Left = this.content_desktopinfo_btn_pl.Width - (interval + btn_width) * i;
            lb.Click += new System.EventHandler(this.desktopinfobtn_Click);
            ctls.Add(lb);
            this.desktop_empty = lb;
            i++;
            #endregion

            #region 预订
            lb = new myLabel();
            lb.Tag = DesktopInfos.yuding;
            lb.setText(DesktopInfos.yuding, System.Drawing.ContentAlignment.MiddleRight);
            lb.Font = myFont;
            lb.ForeColor = myColor;
            lb.setWidth(btn_width);
            lb.setHeight(leftmargin);
            lb.Top = (this.content_desktopinfo_btn_pl.Height - leftmargin) / 2;
            lb.Left = this.content_desktopinfo_btn_pl.Width - (interval + btn_width) * i;
            lb.Click += new System.EventHandler(this.desktopinfobtn_Click);
            ctls.Add(lb);
            this.desktop_yuding = lb;
            i++;
            #endregion

            #region 营业
            lb = new myLabel();
            lb.Tag = DesktopInfos.work;
            lb.setText(DesktopInfos.work, System.Drawing.ContentAlignment.MiddleRight);
            lb.Font = myFont;
            lb.ForeColor = myColor;
            lb.setWidth(btn_width);
            lb.setHeight(leftmargin);
            lb.Top = (this.content_desktopinfo_btn_pl.Height - leftmargin) / 2;
            lb.Left = this.content_desktopinfo_btn_pl.Width - (interval + btn_width) * i;
            lb.Click += new System.EventHandler(this.desktopinfobtn_Click);
            ctls.Add(lb);
            this.desktop_work = lb;
            i++;
            #endregion

            #region 所有
            lb = new myLabel();
            lb.Tag = DesktopInfos.all;
            // Unlike the other three labels, this one is given no alignment argument.
            lb.setText(DesktopInfos.all);
            lb.Font = myFont;
            lb.ForeColor = myColor;
            lb.setWidth(btn_width);
            lb.setHeight(leftmargin);
            lb.Top = (this.content_desktopinfo_btn_pl.Height - leftmargin) / 2;
            lb.Left = this.content_desktopinfo_btn_pl.Width - (interval + btn_width) * i;
            lb.Click += new System.EventHandler(this.desktopinfobtn_Click);
            ctls.Add(lb);
            this.desktop_all = lb;
            #endregion

            this.desktopstatebtns_lst = ctls;
            // Highlights the all label; this needs all four label fields already assigned, because
            // it calls setBg on each.
            this.resetDesktopinfo_btns_bg(DesktopInfos.all);
            this.content_desktopinfo_btn_pl.Controls.AddRange(ctls.ToArray());
        }
        #endregion

        #region 加载区域
        /// <summary>
        /// 加载区域
        /// </summary>
        private void loadArea()
        {
            // Area labels take the full height of the strip and a fixed width.
            int height = this.content_area_pl.Height;
            int width = ctlLayout.getLength(109);

            List<JsonData> arr = new List<JsonData>();
            // A negative result shows an error message and a zero result returns quietly; both
            // leave areabtns_lst untouched, so on a first load it stays null and current_area
            // stays 0.
            int rst = processor.getArea(ref arr);
            if (0 > rst)
            {
                MessageBox.Show(this, Properties.Resources.sub_Desktops_loadArea_quyujiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (0 == rst)
            {
                return;
            }
            // Drops areas whose areaState is not 正常; j-- makes the loop check the element that
            // shifts into slot j.
            for (int j = 0; j < arr.Count; j++)
            {
                if (arr[j]["areaState"].ToString() != "正常")
                {
                    arr.RemoveAt(j);
                    j--;
                }
            }
            // rst now counts the remaining areas and may fall to 0 or 1.
            rst = arr.Count;

            Font myFont = new Font("宋体", (float)ctlLayout.getLength(13));
            System.Drawing.Color btnColor = Color.FromArgb(144, 137, 112);

            List<Control> ctls = new List<Control>();
            myLabel lb = new myLabel();
            int i = 0;

            // An all-areas label is only added when more than one area remains; it gets Tag 0 and
            // an empty Name.
            if (1 < rst)
            {
                lb.Tag = i++;
                lb.Name = string.Empty;
                lb.setText(Properties.Resources.fr_XiaoShouShouYing_quanbu);
                lb.Font = myFont;
                lb.ForeColor = btnColor;
                lb.setWidth(width);
                lb.setHeight(height);
                lb.Click += new System.EventHandler(this.areabtn_Click);
                ctls.Add(lb);
            }
            for (int j = 0; j < arr.Count; j++)
            {
                lb = new myLabel();
                // Tag is the label's position in the list, so with the all label present area j
                // gets Tag j + 1. Name carries areaId, which loadDesktops compares against each
                // table row.
                lb.Tag = i++;
                lb.Name = arr[j]["areaId"].ToString();
                lb.setText(arr[j]["areaName"].ToString());
                lb.Font = myFont;
                lb.ForeColor = btnColor;
                lb.setWidth(width);
                lb.setHeight(height);
                lb.Click += new System.EventHandler(this.areabtn_Click);
                ctls.Add(lb);
            }
            this.areabtns_lst = ctls;
            // A count above 1 means the all label exists, so index 1 selects the first real area;
            // otherwise the index stays 0.
            if (1 < this.areabtns_lst.Count)
            {
                this.current_area = 1;
            }
            // Passes the selected index and the normal, pressed and hover images so the selected
            // label is drawn differently.
            appFunction.resetBtnsBg(this.current_area, this.areabtns_lst, Properties.Resources.diandan_area_btn
                    , Properties.Resources.diandan_area_btn_down, Properties.Resources.diandan_area_btn_cover);
            ctlLayout.loadctls(this.content_area_pl, ctls, 0);
        }
        #endregion

        #region 加载餐桌
        /// <summary>
        /// 加载餐桌
        /// </summary>
        public void loadDesktops()
        {
            // Cleared because the panels it could point to are about to be replaced.
            this.current_desktop = null;
            int margin = ctlLayout.getLength(16);
            int desktopWidth = ctlLayout.getLength(114);
            int desktopHeight = ctlLayout.getLength(114);

            List<JsonData> arr = new List<JsonData>();//将所查询到的餐桌数据放入arr里
            // A negative result shows a message, and processing then continues with whatever arr
            // holds.
            if (0 > processor.getDesktops(string.Empty, string.Empty, string.Empty, "'正常'", ref arr))
            {
                MessageBox.Show(this, Properties.Resources.sub_Desktops_loadDesktops_canzhuojiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            // These counts cover the area-filtered rows before the state filter, so each state
            // label shows the area's full count even while another state is selected.
            int total = 0;//餐桌总数
            int empty = 0;//空闲餐桌数
            int work = 0;//营业餐桌数
            int yuding = 0;//预订餐桌数
            //过滤掉不符合的状态
            string filterStr = string.Empty;
            // filterStr stays empty for the all state, which turns off the check further down.
            if (DesktopInfos.empty == this.current_desktopstate)
            { filterStr = DesktopInfos.empty; }
            else if (DesktopInfos.work == this.current_desktopstate)
            { filterStr = DesktopInfos.work; }
            else if (DesktopInfos.yuding == this.current_desktopstate)
            { filterStr = DesktopInfos.yuding; }

            List<Control> lst_dt = new List<Control>();
            for (int i = 0; i < arr.Count; i++)
            {
                // Area 0 passes every row; otherwise a row is kept only when its areaId equals the
                // Name of the selected area label.
                if (this.current_area == 0 || this.areabtns_lst[this.current_area].Name.CompareTo(arr[i]["areaId"].ToString()) == 0)
                {//不是所有区域的情况下：只显示区域area对应的餐桌；
                    total++;

                    #region 统计餐桌的状态
                    if (arr[i]["workState"].ToString().CompareTo(DesktopInfos.work) == 0)
                    {
                        work++;
                    }
                    else if (arr[i]["workState"].ToString().CompareTo(DesktopInfos.empty) == 0)
                    {
                        empty++;
                    }
                    else if (arr[i]["workState"].ToString().CompareTo(DesktopInfos.yuding) == 0)
                    {
                        yuding++;
                    }
                    #endregion

                    // An empty filterStr accepts every row; otherwise workState must equal it.
                    if (0 >= filterStr.Length
                        || arr[i]["workState"].ToString().CompareTo(filterStr) == 0)
                    {//符合过滤状态：为餐桌实例化对象（餐桌在餐桌面板上正常显示）
                        desktop_panel btn = new desktop_panel();
                        // The JSON row is stored in Tag so that click handlers can read the
                        // table's data from the sender.
                        btn.Tag = arr[i];

                        btn.init(arr[i], desktopHeight, desktopWidth);
                        // Added before the external handlers, so current_desktop already points at
                        // this panel when they run.
                        btn.Click += new System.EventHandler(this.desktop_Click);

                        #region 上级传过来的按钮事件
                        if (null != desktopbtn_Click)
                        {//上级传过来的餐桌按钮事件
                            btn.Click += desktopbtn_Click;
                        }
                        if (null != desktopbtn_DoubleClick)
                        {//上级传过来的双击餐桌按钮事件
                            btn.DoubleClick += desktopbtn_DoubleClick;
                        }
                        #endregion
                        lst_dt.Add(btn);
                        btn.setBg(btn.bg_up, btn.bg_down, btn.bg_cover);
                    }
                }
            }
            this.desktopbtns_lst = lst_dt;

            // Old panels are removed before the new list is laid out with a margin gap.
            this.content_desktop_pl.Controls.Clear();
            ctlLayout.loadctls(this.content_desktop_pl, lst_dt, margin, true);
            // Runs after the layout because loadDesktops_more looks for a child named content
            // inside content_desktop_pl.
            this.loadDesktops_more();
            // The null checks cover a call to this public method before loadDesktopinfoBtns has
            // created the labels.
            if (null != this.desktop_all)
            { this.desktop_all.setText(DesktopInfos.all + "(" + total.ToString() + ")"); }
            if (null != this.desktop_empty)
            { this.desktop_empty.setText(DesktopInfos.empty + "(" + empty.ToString() + ")", System.Drawing.ContentAlignment.MiddleRight); }
            if (null != this.desktop_work)
            { this.desktop_work.setText(DesktopInfos.work + "(" + work.ToString() + ")", System.Drawing.ContentAlignment.MiddleRight); }
            if (null != this.desktop_yuding)
            { this.desktop_yuding.setText(DesktopInfos.yuding + "(" + yuding.ToString() + ")", System.Drawing.ContentAlignment.MiddleRight); }
        }
        /// <summary>
        /// 加载餐桌分页
        /// </summary>
        private void loadDesktops_more()
        {
            // Shrinks and empties the paging area first, so nothing shows when this method returns
            // early.
            this.content_desktop_more_pl.Controls.Clear();
            this.content_desktop_more_pl.Width = 1;
            this.content_desktop_more_pl.Height = this.content_desktop_more_pl.Parent.Height;
            this.content_desktop_more_pl.Top = 0;
            this.content_desktop_more_pl.Left = 0;

            Control[] ctls_desktopcontent = this.content_desktop_pl.Controls.Find("content", false);
            if (null == ctls_desktopcontent)
            { return; }
            // Without a content child no paging is built.
            if (0 >= ctls_desktopcontent.Length)
            { return; }

            this.desktops_current_page = 0;//每次重新加载都回到第0页
            // Integer division of the inner control's height by the viewport height; for example
            // 750 / 250 gives 3 pages.
            this.desktops_pages = (ctls_desktopcontent[0].Controls[0].Height / ctls_desktopcontent[0].Height);//总页数=总页面/显示的页面

            // One page or fewer needs no arrows or dots.
            if (1 >= this.desktops_pages)
            {//多页面没有存在的情况
                return;
            }
            List<Control> list = new List<Control>();
            //前一页button
            myLabel lb = new myLabel();
            // The arrow keeps the viewport in Tag so its click handler can scroll the viewport's
            // first child.
            lb.Tag = ctls_desktopcontent[0];
            lb.Width = ctlLayout.getLength(33);
            lb.Height = ctlLayout.getLength(32);
            lb.Top = (this.content_desktop_more_pl.Height - lb.Height) / 2;
            // The left edge equals the arrow's own width, leaving a gap of that size before it.
            lb.Left = lb.Width;
            lb.Click += new System.EventHandler(this.btn_pre_Click);
            lb.setBg(Properties.Resources.diandan_pre, Properties.Resources.diandan_pre_down, Properties.Resources.diandan_pre_cover);
            list.Add(lb);

            //页数标记
            int margin = ctlLayout.getLength(10);
            this.desktops_pages_dot_lst = new List<Control>();
            // One dot per page, each placed margin pixels after the previous control's right edge.
            for (int i = 0; i < this.desktops_pages; i++)
            {
                lb = new myLabel();
                lb.Width = ctlLayout.getLength(11);
                lb.Height = ctlLayout.getLength(11);
                lb.Top = (this.content_desktop_more_pl.Height - lb.Height) / 2;
                lb.Left = list[list.Count - 1].Right + margin;
                lb.setBg(Properties.Resources.diandan_dot);
                list.Add(lb);

                this.desktops_pages_dot_lst.Add(lb);
            }

            lb = new myLabel();
            lb.Tag = ctls_desktopcontent[0];
            lb.Width = ctlLayout.getLength(33);
            lb.Height = ctlLayout.getLength(32);
            lb.Top = (this.content_desktop_more_pl.Height - lb.Height) / 2;
            lb.Left = list[list.Count - 1].Right + margin;
            lb.Click += new System.EventHandler(this.btn_next_Click);
            lb.setBg(Properties.Resources.diandan_next, Properties.Resources.diandan_next_down, Properties.Resources.diandan_next_cover);
            list.Add(lb);
            // Highlights the dot for page 0, which was set as the current page above.
            this.refreshPageDots();

            // The paging area is widened to end at the next arrow's right edge.
            this.content_desktop_more_pl.Width = list[list.Count - 1].Right;
            this.content_desktop_more_pl.Controls.AddRange(list.ToArray());
        }
        #endregion
        #endregion

        #region========供外部调用的函数======================
        /// <summary>
        /// 添加单击餐桌按钮事件,提供给外部调用
        /// </summary>
        /// <param name="dt_click"></param>
        public void addDesktopClick(System.EventHandler dt_click)
        {
            // Replaces any earlier handler and affects only panels created by later loadDesktops
            // calls.
            this.desktopbtn_Click = dt_click;
        }
        /// <summary>
        /// 添加双击餐桌按钮事件,提供给外部调用
        /// </summary>
        /// <param name="dt_doubleClick"></param>
        public void addDesktopDoubleClick(System.EventHandler dt_doubleClick)
        {
            // Same rule as addDesktopClick: it reaches only panels created after this call.
            this.desktopbtn_DoubleClick = dt_doubleClick;
        }
        #endregion=============================

        #region==========控件事件==============================
        private void sub_Destops_Load(object sender, EventArgs e)
        {
            // Layout runs here because the size and the handler registrations are in place by the
            // time Load fires.
            this.loadControls();
        }
        /// <summary>
        /// 区域点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void areabtn_Click(object sender, EventArgs e)
        {
            // Tag holds the label's int index from loadArea, not an area id.
            this.current_area = (int)((Control)sender).Tag;
            // The table list is reloaded for the new area before the area labels' images are
            // refreshed.
            this.loadDesktops();
            appFunction.resetBtnsBg(this.current_area, this.areabtns_lst, Properties.Resources.diandan_area_btn
                        , Properties.Resources.diandan_area_btn_down, Properties.Resources.diandan_area_btn_cover);
        }
        #region 餐桌信息-空闲、营业、预订等
        /// <summary>
        /// 餐桌信息-空闲、营业、预订等-按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void desktopinfobtn_Click(object sender, EventArgs e)
        {
            // Tag holds one of the DesktopInfos strings, which becomes the new state filter.
            string state=(string)((Control)sender).Tag;
            this.current_desktopstate=state;
            this.loadDesktops();
            this.resetDesktopinfo_btns_bg(state);
        }
        #endregion
        /// <summary>
        /// 餐桌单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void desktop_Click(object sender, EventArgs e)
        {
            // Gives the previously selected panel back its normal, pressed and hover images.
            if (null != this.current_desktop)
            {//上一个(过去)点击的重置(恢复原有状态)
                ((desktop_panel)(this.current_desktop)).setBg(((desktop_panel)(this.current_desktop)).bg_up
                        , ((desktop_panel)(this.current_desktop)).bg_down
                        , ((desktop_panel)(this.current_desktop)).bg_cover);
            }

            // The new selection shows only its pressed image until another panel is clicked or the
            // list reloads.
            this.current_desktop = ((Control)sender);//现在点击的设置
            ((desktop_panel)(this.current_desktop)).setBg(((desktop_panel)(this.current_desktop)).bg_down);
        }
        private void btn_pre_Click(object sender, EventArgs e)
        {
            // Already on page 0, so nothing moves.
            if (0 >= this.desktops_current_page)
            {
                return;
            }
            this.desktops_current_page--;
            Control ctl = (Control)((Control)sender).Tag;
            // Pages are shown by shifting the inner child upward: page 2 with a viewport height of
            // 250 sets Top to -500.
            ctl.Controls[0].Top = -(ctl.Height * this.desktops_current_page);
            this.refreshPageDots();
        }
        private void btn_next_Click(object sender, EventArgs e)
        {
            // The last valid page index is desktops_pages - 1.
            if (this.desktops_pages - 1 <= this.desktops_current_page)
            {
                return;
            }
            this.desktops_current_page++;
            Control ctl = (Control)((Control)sender).Tag;
            ctl.Controls[0].Top = -(ctl.Height * this.desktops_current_page);
            this.refreshPageDots();
        }
        #endregion

        #region====自定义函数============
        /// <summary>
        /// 设置餐桌信息-空闲、营业、预订等情况
        /// </summary>
        /// <param name="state"></param>
        private void resetDesktopinfo_btns_bg(string state)
        {
            // All four labels are first reset to their normal images, then the selected one gets
            // its pressed image as its normal state so it stays highlighted.
            this.desktop_all.setBg(Properties.Resources.diandan_desktopinfo_btn_all
                , Properties.Resources.diandan_desktopinfo_btn_all_down
                , Properties.Resources.diandan_desktopinfo_btn_all_cover);
            this.desktop_work.setBg(Properties.Resources.diandan_desktopinfo_btn_work
                , Properties.Resources.diandan_desktopinfo_btn_work_down
                , Properties.Resources.diandan_desktopinfo_btn_work_cover);
            this.desktop_yuding.setBg(Properties.Resources.diandan_desktopinfo_btn_yuding
                , Properties.Resources.diandan_desktopinfo_btn_yuding_down
                , Properties.Resources.diandan_desktopinfo_btn_yuding_cover);
            this.desktop_empty.setBg(Properties.Resources.diandan_desktopinfo_btn_empty
                , Properties.Resources.diandan_desktopinfo_btn_empty_down
                , Properties.Resources.diandan_desktopinfo_btn_empty_cover);
            // String == compares values in C#, so any state string equal to a DesktopInfos
            // constant matches.
            if (DesktopInfos.all == state)
            {
                this.desktop_all.setBg(Properties.Resources.diandan_desktopinfo_btn_all_down
                    , Properties.Resources.diandan_desktopinfo_btn_all_down
                    , Properties.Resources.diandan_desktopinfo_btn_all_cover);
            }
            else if (DesktopInfos.work == state)
            {
                this.desktop_work.setBg(Properties.Resources.diandan_desktopinfo_btn_work_down
                    , Properties.Resources.diandan_desktopinfo_btn_work_down
                    , Properties.Resources.diandan_desktopinfo_btn_work_cover);
            }
            else if (DesktopInfos.yuding == state)
            {
                this.desktop_yuding.setBg(Properties.Resources.diandan_desktopinfo_btn_yuding_down
                    , Properties.Resources.diandan_desktopinfo_btn_yuding_down
                    , Properties.Resources.diandan_desktopinfo_btn_yuding_cover);
            }
            else if (DesktopInfos.empty == state)
            {
                this.desktop_empty.setBg(Properties.Resources.diandan_desktopinfo_btn_empty_down
                    , Properties.Resources.diandan_desktopinfo_btn_empty_down
                    , Properties.Resources.diandan_desktopinfo_btn_empty_cover);
            }
        }
        /// <summary>
        /// 更新台位页码标记
        /// </summary>
        private void refreshPageDots()
        {
            // Null until a load first produces more than one page.
            if (null == this.desktops_pages_dot_lst)
            {
                return;
            }
            for (int i = 0; i < this.desktops_pages_dot_lst.Count; i++)
            {
                // Only the dot at the current page index gets the pressed image; every other dot
                // gets the plain one.
                if (i == this.desktops_current_page)
                {
                    ((myLabel)this.desktops_pages_dot_lst[i]).setBg(Properties.Resources.diandan_dot_down);
                }
                else
                {
                    ((myLabel)this.desktops_pages_dot_lst[i]).setBg(Properties.Resources.diandan_dot);
                }
            }
        }
        #endregion
    }
}
