/*
 * Builds a tab control from plain panels: a header strip (tabPage_pl) on top and a body panel
 * below. The body uses the border color and holds content_pl, inset 1px on the left, right and
 * bottom so the body shows through as a border. Each tab is a myLabel whose Name is its key and
 * whose Tag is its page control. Every add appends the label to pages_lst and rebuilds the whole
 * header through loadTagPages. Clicking a tab calls tabpageClicked, which restyles all labels and
 * swaps the one page shown in content_pl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonClass
{
    //自定义控件的tabControl
    public class myTabControl : Panel
    {
        private Panel tabPage_pl;
        private Panel content_pl;
        /// <summary>
        /// Lets callers size their page controls to the area a selected page is shown in.
        /// </summary>
        public Size getContentSize()
        {
            return content_pl.Size;
        }

        /// <summary>
        /// Layout sizes are computed once per instance through ctlLayout.getLength.
        /// </summary>
        int tabPage_textmargin = ctlLayout.getLength(3);
        int tabPage_margin = ctlLayout.getLength(2);
        int tabPage_leftmargin = ctlLayout.getLength(60);
        int tabPage_width = ctlLayout.getLength(125);
        int tabPage_height = ctlLayout.getLength(40);

        Color tabPagepl_backColor = Color.FromArgb(206, 206, 206);
        Color borderline_backColor = Color.FromArgb(177, 177, 177);
        Color contentpl_backColor = Color.FromArgb(237, 237, 237);

        public myTabControl(int _width, int _height, Image _bg_tabpage, Image _bg_tabpage_down)
        {
            this.Width = _width;
            this.Height = _height;
            this.BackColor = tabPagepl_backColor;

            BG_TABPAGE = _bg_tabpage;
            BG_TABPAGE_DOWN = _bg_tabpage_down;

            //添加tabControl显示区域
            tabPage_pl = new Panel();
            Controls.Add(tabPage_pl);
            tabPage_pl.Width = this.Width;
            tabPage_pl.Height = tabPage_height;
            tabPage_pl.Left = 0;
            tabPage_pl.Top = 0;
            tabPage_pl.BackColor = this.BackColor;

            Panel tabPagePL = new Panel();
            Controls.Add(tabPagePL);
            tabPagePL.Width = this.Width;
            // The body takes whatever height remains below the header strip.
            tabPagePL.Height = this.Height - tabPage_pl.Height;
            tabPagePL.Top = tabPage_pl.Bottom;
            tabPagePL.Left = 0;
            tabPagePL.BackColor = borderline_backColor;

            content_pl = new Panel();
            tabPagePL.Controls.Add(content_pl);
            // Two pixels narrower and one shorter than its parent, which leaves a 1px border on
            // the left, right and bottom.
            content_pl.Width = tabPagePL.Width - 2;
            content_pl.Height = tabPagePL.Height - 1;
            content_pl.Top = 0;
            content_pl.Left = 1;
            content_pl.BackColor = contentpl_backColor;
        }

        /// <summary>
        /// Holds the tab labels in display order; each label's Tag is the page control it shows.
        /// </summary>
        List<Control> pages_lst = new List<Control>();   //存放 tabpage 和 对应的 容器
        /// <summary>
        /// tabpage清空
        /// </summary>
        public void tabPagesClear()
        {
            // Only the list is emptied. Labels already in the header stay until the next
            // addTabPage rebuilds it.
            pages_lst.Clear();
        }
        /// <summary>
        /// 在tabcontrol上做出 pages
        /// </summary>
        /// <param name="pgnames">page名称</param>
        /// <param name="pgcontents_lst">page内容容器</param>
        public void addTabPage(string[] pgnames, List<Control> pgcontents_lst)
        {
            Font font = new Font("宋体", ctlLayout.getLength(12));
            Color fontcolor = Color.Black;

            myLabel mln = new myLabel();
            // pgcontents_lst is indexed in step with pgnames, so it needs at least as many items.
            for (int i = 0; i < pgnames.Length; i++)
            {
                mln = new myLabel();
                mln.Tag = pgcontents_lst[i];
                mln.Name = pgnames[i];
                mln.setText(pgnames[i]);
                mln.Font = font;
                mln.ForeColor = fontcolor;
                mln.setWidth(tabPage_width);
                mln.setHeight(tabPage_height);
                mln.Click += new EventHandler(tabPage_Click);

                pages_lst.Add(mln);
            }
            // The header is rebuilt from the full list, so earlier tabs are laid out again along
            // with the new ones.
            loadTagPages(tabPage_pl, pages_lst);
        }
        /// <summary>
        /// 在tabcontrol上做出 page
        /// </summary>
        /// <param name="pagename">page名称</param>
        /// <param name="ctl">page内容容器</param>
        public void addTabPage(string pagename, Control ctl)
        {
            Font font = new Font("宋体", ctlLayout.getLength(12));
            Color fontcolor = Color.Black;

            myLabel mln = new myLabel();

            mln.Tag = ctl;
            mln.Name = pagename;
            mln.setText(pagename);
            mln.Font = font;
            mln.ForeColor = fontcolor;
            mln.setWidth(tabPage_width);
            mln.setHeight(tabPage_height);
            mln.Click += new EventHandler(tabPage_Click);

            pages_lst.Add(mln);
            loadTagPages(tabPage_pl, pages_lst);
        }
        /// <summary>
        /// tabControl.tabpage事件
        /// </summary>
        void tabPage_Click(object sender, EventArgs e)
        {
            // Selection goes by the label's Name, so tabpageClicked can also be called directly
            // with a tab name.
            tabpageClicked(((Control)sender).Name);
        }

        public string currentSelectedTabPageName = "";
        public void tabpageClicked(string name)
        {
            if (null == pages_lst) return;
            for (int i = 0; i < pages_lst.Count; i++)
            {
                // Every label whose Name matches is styled as selected. With duplicate names, the
                // last match's page is the one left in content_pl.
                if (name == pages_lst[i].Name)
                {
                    //--改变控件显示顺序
                    ((myLabel)pages_lst[i]).setBg(BG_TABPAGE_DOWN);
                    ((myLabel)pages_lst[i]).BringToFront();

                    //--改变显示的内容
                    currentSelectedTabPageName = name;
                    content_pl.Controls.Clear();
                    // Clear detaches the previous page without disposing it, so that page can be
                    // shown again on a later click.
                    content_pl.Controls.Add(pages_lst[i].Tag as Control);
                }
                else
                {
                    ((myLabel)pages_lst[i]).setBg(BG_TABPAGE, BG_TABPAGE_DOWN, BG_TABPAGE);
                }
            }
        }

        ///加载tabpage
        private void loadTagPages(Control ctl, List<Control> items)
        {
            // The header is cleared and built again from scratch on every call.
            ctl.Controls.Clear();

            // A 1px line along the bottom of the header, drawn even when there are no tabs.
            myLabel borderline = new myLabel();
            ctl.Controls.Add(borderline);
            borderline.Width = ctl.Width;
            borderline.Height = 1;
            borderline.Top = (ctl.Height - borderline.Height);
            borderline.Left = 0;
            borderline.BackColor = borderline_backColor;

            if (0 >= items.Count) return;

            //--底部
            Panel tagPagePL = new Panel();
            tagPagePL.BackColor = ctl.BackColor;
            tagPagePL.Height = ctl.Height;
            tagPagePL.Left = 0;
            tagPagePL.Top = 0;

            myLabel borderline1 = new myLabel();
            tagPagePL.Controls.Add(borderline1);
            borderline1.Width = tagPagePL.Width;
            borderline1.Height = 1;
            borderline1.Top = tagPagePL.Height - borderline1.Height;
            borderline1.Left = 0;
            borderline1.BackColor = borderline_backColor;

            //--显示
            Panel content = new Panel();
            content.Name = "content";
            content.BackColor = ctl.BackColor;
            // tagPagePL carries all the labels; content is the visible window onto it, offset by
            // the left margin.
            content.Controls.Add(tagPagePL);
            content.Height = tagPagePL.Height;
            content.Top = 0;
            content.Left = tabPage_leftmargin;

            //--内容
            int pageItemLeft = 0;
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Left = pageItemLeft;
                items[i].Top = 0;

                // Each label sits one margin after the previous one. Three 125px labels with a 2px
                // margin get Left 0, 127 and 254. The loop ends at 381, and the line below trims
                // the trailing margin to give a strip 379 wide.
                pageItemLeft += (tabPage_margin + items[i].Width);
            }
            tagPagePL.Controls.AddRange(items.ToArray());
            tagPagePL.Width = pageItemLeft - tabPage_margin;
            borderline1.Width = tagPagePL.Width;
            content.Width = tagPagePL.Width;

            List<Control> list = new List<Control>();

            #region 控制
            myLabel btn = null;
            myLabel btn1 = null;
            // The strip overflows when it is wider than the header minus both side margins. With a
            // 600px header and 60px margins, 480 is available, so a 379 strip fits and gets no
            // buttons.
            if (tagPagePL.Width > ctl.Width - tabPage_leftmargin * 2)
            {
                //隐藏控制块
                btn = ctlLayout.createMoreBtn();
                btn1 = ctlLayout.createMoreBtn(true);

                list.Add(content);

                list.Add(btn);
                list.Add(btn1);

                btn.Top = (ctl.Height - btn.Height) / 2;
                btn1.Top = (ctl.Height - btn1.Height) / 2;
                // Each button is centered in its side margin, one on the left and one on the
                // right.
                btn.Left = (tabPage_leftmargin - btn.Width) / 2;
                btn1.Left = ctl.Width - (tabPage_leftmargin - btn1.Width) / 2 - btn1.Width;
                // The window is narrowed to the space between the margins, so tabs beyond its
                // width are clipped.
                content.Width = ctl.Width - tabPage_leftmargin * 2;
            }
            else
            {
                list.Add(content);
            }
            #endregion

            ctl.Controls.AddRange((Control[])list.ToArray());

            // Brings the window and buttons to the front so they draw over the bottom border line
            // added first.
            content.BringToFront();
            if (null != btn)
            {
                btn.BringToFront();
                btn1.BringToFront();
            }
        }

        /// <summary>
        /// These are static, so every myTabControl shares them, and each constructor call replaces
        /// the images for all instances.
        /// </summary>
        static Image BG_TABPAGE;
        static Image BG_TABPAGE_DOWN;
    }
}
