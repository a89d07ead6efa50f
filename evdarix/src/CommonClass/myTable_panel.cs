/*
 * Builds a table from plain panels, plus a myLabel subclass whose Tag flips between true and false
 * on click and a container that places a small button over a content control. myTable_panel needs
 * initTitle called once before any addItem. initTitle sizes the table, adds an optional title
 * strip, and spreads thin vertical border panels across a content panel in proportion to the
 * column widths. Each addItem stacks a row below the previous one, adds a horizontal border and
 * stretches the vertical borders. Once the rows outgrow the visible area, it adds a draggable
 * thumb that scrolls the content panel. getSelectedIndexs reports checked rows by the order in
 * which they were added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CommonClass
{
    public class myTable_panel : Panel
    {
        /// <summary>
        /// Vertical border panels in left-to-right order; addItem stretches each one to the current
        /// content height.
        /// </summary>
        private List<Control> _border_V_lst = new List<Control>();
        private Color _border_color = Color.FromArgb(193, 193, 193);
        /// <summary>
        /// Static, so a change affects every table laid out afterwards.
        /// </summary>
        public static int _borderSize = 1;
        public int _checkboxSize = 24;
        public int _checkboxMargin = 1;

        /// <summary>
        /// One entry per row added while checkboxes are enabled; a checkbox's position in this list
        /// is the index getSelectedIndexs reports.
        /// </summary>
        private List<myCheckBox> all_chcekbox = new List<myCheckBox>();
        private int[] _itemswidth;
        private bool _hasCheckBox;

        //定义可滚动区域
        private Panel items_pl = new Panel();
        /// <summary>
        /// items_pl is the fixed viewport. items_content_pl grows inside it with each row and is
        /// scrolled by moving its Top into negative values.
        /// </summary>
        public Panel items_content_pl = new Panel();
        //垂直滚动条
        public static int SCROLL_BAR_WIDTH = ctlLayout.getLength(20);


        public myTable_panel()
        {

        }

        /// <summary>
        /// Reads the bool each myCheckBox keeps in Tag. For example, with three rows where only the
        /// second and third are ticked, it returns [1, 2]; it returns an empty list when the table
        /// has no checkboxes.
        /// </summary>
        public List<int> getSelectedIndexs()
        {
            List<int> selectedindexs = new List<int>();
            for (int i = 0; i < all_chcekbox.Count; i++)
            {
                if ((bool)all_chcekbox[i].Tag)
                {
                    selectedindexs.Add(i);
                }
            }
            return selectedindexs;
        }

        public void initTitle(int tablewidth, int[] itemswidth, int tableheight)
        {
            initTitle(null, false, tablewidth, itemswidth, tableheight, 0, null, ImageLayout.None);
        }

        public void initTitle(int tablewidth, int[] itemswidth, int tableheight, int titleheight, Image bg, ImageLayout bgstyle)
        {
            initTitle(null, false, tablewidth, itemswidth, tableheight, titleheight, bg, bgstyle);
        }

        public void initTitle(bool hasCheckBox, int tablewidth, int[] itemswidth, int tableheight, int titleheight, Image bg, ImageLayout bgstyle)
        {
            initTitle(null, hasCheckBox, tablewidth, itemswidth, tableheight, titleheight, bg, bgstyle);
        }

        public void initTitle(string[] columnsName, bool hasCheckBox, int tablewidth, int[] itemswidth, int tableheight, int titleheight, Image bg, ImageLayout bgstyle)
        {
            _hasCheckBox = hasCheckBox;
            

            _itemswidth = itemswidth;
            int totalwidth = 0;
            foreach (int item in _itemswidth)
            {
                totalwidth += item;
            }
            // One border per column plus a closing one. For example, widths {100, 200} give 300 +
            // 3 = 303, and the default checkbox column below adds 24 + 1 + 2 for 330.
            totalwidth += (myTable_panel._borderSize * (_itemswidth.Length + 1));
            if (hasCheckBox)
            {
                totalwidth += (_checkboxSize + _borderSize + (_checkboxMargin * 2));
            }
            
            // tablewidth sets the real width; totalwidth only scales the columns proportionally
            // into it.
            this.Width = tablewidth;
            this.Height = tableheight;
            //设置可滚动区域
            this.Controls.Add(items_pl);
            items_pl.Width = this.Width;
            items_pl.Height = this.Height;
            items_pl.Top = 0;
            items_pl.Left = 0;
            items_pl.Controls.Add(items_content_pl);
            // Takes its width from items_pl, which was just sized to the table. The height starts
            // at 0 and grows through addBorderOnBottom and addItem.
            items_content_pl.Width = items_content_pl.Parent.Width;
            items_content_pl.Height = 0;
            items_content_pl.Top = 0;
            items_content_pl.Left = 0;

            // A title strip is added only for a positive titleheight; the viewport then starts
            // below it and shrinks by the same height.
            if (0 < titleheight)
            {
                Panel title = new Panel();
                this.Controls.Add(title);
                title.Width = this.Width;
                title.Height = titleheight;
                title.Top = 0;
                title.Left = 0;
                title.BackgroundImage = bg;
                title.BackgroundImageLayout = bgstyle;
                
                if (hasCheckBox)
                {
                    // With checkboxes, the title starts after the checkbox column so that its
                    // image lines up with the data columns.
                    title.Width = this.Width - (_checkboxSize + (_checkboxMargin * 2) + _borderSize);
                    title.Left = _checkboxSize + (_checkboxMargin * 2) + _borderSize;
                }
                items_pl.Top = title.Bottom;
                items_pl.Height = this.Height - title.Height;
            }

            // This first horizontal border becomes the grid's top line, leaving the content height
            // at _borderSize; the vertical borders below take that height.
            addBorderOnBottom();
            Panel border;
            border = new Panel();
            items_content_pl.Controls.Add(border);
            border.BackColor = _border_color;
            border.Width = _borderSize;
            border.Height = items_content_pl.Height;
            border.Left = 0;
            border.Top = 0;
            _border_V_lst.Add(border);
            
            if (hasCheckBox)
            {
                border = new Panel();
                items_content_pl.Controls.Add(border);
                border.BackColor = _border_color;
                border.Width = _borderSize;
                border.Height = items_content_pl.Height;
                // Each border's Left is the previous border's Right plus its column's share of the
                // content width. For example, content width 660 with totalwidth 330 gives the
                // checkbox gap 660 * 26 / 330 = 52.
                border.Left = _border_V_lst[_border_V_lst.Count - 1].Right + Convert.ToInt32(items_content_pl.Width * (_checkboxSize + (_checkboxMargin * 2)) * 1f / totalwidth);
                border.Top = 0;
                _border_V_lst.Add(border);
            }

            foreach (int item in _itemswidth)
            {
                border = new Panel();
                items_content_pl.Controls.Add(border);
                border.BackColor = _border_color;
                border.Width = _borderSize;
                border.Height = items_content_pl.Height;
                // Continuing the example, a 100-wide column gets 660 * 100 / 330 = 200 pixels.
                border.Left = _border_V_lst[_border_V_lst.Count - 1].Right + Convert.ToInt32(items_content_pl.Width * (item * 1f) / totalwidth);
                border.Top = 0;
                _border_V_lst.Add(border);
            }

            // Rounding in the steps above can leave the last border off the edge, so it is placed
            // at the content's right edge.
            _border_V_lst[_border_V_lst.Count - 1].Left = items_content_pl.Width - _borderSize;
        }

        /// <summary>
        /// Adds a horizontal line at the current content bottom and grows the height to include it;
        /// addItem places the next row at that new height.
        /// </summary>
        private void addBorderOnBottom()
        {
            Panel border = new Panel();
            items_content_pl.Controls.Add(border);
            border.BackColor = _border_color;
            border.Width = items_content_pl.Width;
            border.Height = _borderSize;
            border.Left = 0;
            border.Top = items_content_pl.Height;
            items_content_pl.Height = border.Bottom;
        }

        public void addItem(Control item)
        {
            // Measured before the row is added, so the thumb is created only when the content
            // first overflows and is resized on later calls.
            bool isCreateScroll = (items_content_pl.Height > items_content_pl.Parent.Height);

            item.Top = items_content_pl.Height;
            if (_hasCheckBox)
            {
                myCheckBox cb = new myCheckBox();
                items_content_pl.Controls.Add(cb);
                cb.Width = _checkboxSize;
                cb.Height = _checkboxSize;
                // Centres the box against the row; for example, a 40-pixel row with a 24-pixel box
                // puts it 8 pixels below the row's top.
                cb.Top = items_content_pl.Height + ((item.Height - cb.Height) / 2);
                cb.Left = _checkboxMargin;
                all_chcekbox.Add(cb);

                // The row starts after the checkbox, its right margin and the column border; with
                // the defaults that is 1 + 24 + 1 + 1 = 27.
                item.Left = cb.Right + _checkboxMargin + _borderSize;
            }
            else
            {
                item.Left = 0;
            }


            items_content_pl.Controls.Add(item);
            items_content_pl.Height += item.Height;

            addBorderOnBottom();

            // Every vertical border is stretched to the new content height so the column lines run
            // the full table.
            foreach (Control item2 in _border_V_lst)
            {
                item2.Height = items_content_pl.Height;
            }

            Panel scroll_pl;
            //当超出面板大小时，添加滚动条
            if (!isCreateScroll && items_content_pl.Height > items_content_pl.Parent.Height)
            {
                DRAGPOINT = Point.Empty;
                scroll_pl = new Panel();
                scroll_pl.Width = SCROLL_BAR_WIDTH;
                scroll_pl.Top = 0;
                scroll_pl.Left = items_content_pl.Parent.Width - scroll_pl.Width;
                scroll_pl.BackColor = Color.FromArgb (113,113,113);
                scroll_pl.Tag = items_content_pl;
                // Thumb height is viewport / content × viewport; for example, a 200-pixel viewport
                // with 400 pixels of content gives 100.
                scroll_pl.Height = Convert.ToInt32((items_content_pl.Parent.Height * 1f / items_content_pl.Height) * items_content_pl.Parent.Height);
                scroll_pl.MouseDown += scroll_pl_MouseDown;
                scroll_pl.MouseMove += scroll_pl_MouseMove;
                scroll_pl.MouseUp += scroll_pl_MouseUp;
                items_content_pl.Parent.Controls.Add(scroll_pl);
                scroll_pl.BringToFront();
                _scroll_pl = scroll_pl;
            }
            else if (isCreateScroll && null != _scroll_pl)
            {
                _scroll_pl.Height = Convert.ToInt32((items_content_pl.Parent.Height * 1f / items_content_pl.Height) * items_content_pl.Parent.Height);
                // Thumb Top follows the content offset in the same ratio; for example, content Top
                // -100, content height 400 and viewport 200 give 50.
                _scroll_pl.Top = Convert.ToInt32((-items_content_pl.Top * 1f / items_content_pl.Height) * items_content_pl.Parent.Height);
            }

        }

        /// <summary>
        /// Screen position at the previous drag step; Point.Empty means no drag is in progress.
        /// </summary>
        private Point DRAGPOINT = Point.Empty;
        private Panel _scroll_pl;


        private void scroll_pl_MouseUp(object sender, MouseEventArgs e)
        {
            DRAGPOINT = Point.Empty;
        }

        private void scroll_pl_MouseMove(object sender, MouseEventArgs e)
        {
            if (Point.Empty == DRAGPOINT)
            {
                return;
            }
            // The step is the change in screen Y since the last event. At either end the thumb is
            // clamped and the content snaps to its top or bottom. In between, the content moves
            // the opposite way, scaled by content height / viewport height: a 10-pixel drag with
            // 400 over 200 moves it up 20.
            if (Control.MousePosition.Y - DRAGPOINT.Y + ((Control)sender).Top <= 0)
            {
                ((Control)sender).Top = 0;
                ((Control)((Control)sender).Tag).Top = 0;
            }
            else if (Control.MousePosition.Y - DRAGPOINT.Y + ((Control)sender).Top >= ((Control)sender).Parent.Height - ((Control)sender).Height)
            {
                ((Control)sender).Top = ((Control)sender).Parent.Height - ((Control)sender).Height;
                ((Control)((Control)sender).Tag).Top = ((Control)((Control)sender).Tag).Parent.Height - ((Control)((Control)sender).Tag).Height;
            }
            else
            {
                ((Control)sender).Top += Control.MousePosition.Y - DRAGPOINT.Y;
                ((Control)((Control)sender).Tag).Top -= Convert.ToInt32(((Control.MousePosition.Y - DRAGPOINT.Y) * 1f) / ((Control)sender).Parent.Height * ((Control)((Control)sender).Tag).Height);
            }
            // Stored after each step, so the next move applies only the new increment.
            DRAGPOINT = Control.MousePosition;
        }

        private void scroll_pl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; MouseUp ends it by resetting DRAGPOINT.
            if (e.Button == MouseButtons.Left)
            {
                DRAGPOINT = Control.MousePosition;
            }
        }
    }

    /// <summary>
    /// Tag holds the checked state as a bool and starts as false; getSelectedIndexs casts it back
    /// to bool.
    /// </summary>
    public class myCheckBox : myLabel
    {
        public myCheckBox()
        {
            this.Tag = false;
            setBg(evdarix.Properties.Resources.login_input_checkbox);
            this.Click += myCheckBox_Click;
        }

        private void myCheckBox_Click(object sender, EventArgs e)
        {
            ((Control)sender).Tag = !((bool)((Control)sender).Tag);
            // Tag has already been flipped here, so true selects the pressed image and false
            // selects the normal one.
            if ((bool)((Control)sender).Tag)
            {
                ((myLabel)sender).setBg(evdarix.Properties.Resources.login_input_checkbox_down);
            }
            else
            {
                ((myLabel)sender).setBg(evdarix.Properties.Resources.login_input_checkbox);
            }
        }
    }

    /// <summary>
    /// Sized to one content control, with a small button drawn over its bottom-right corner.
    /// </summary>
    public class myRightMenu_panel : Panel
    {
        private static int BTN_MARGIN = ctlLayout.getLength(2);
        private static int BTN_WIDTH = ctlLayout.getLength(10);
        private static int BTN_HEIGHT = ctlLayout.getLength(10);
        private Image BTN_BG;
        private Image BTN_BG_COVER;
        private Image BTN_BG_DOWN;
        public myRightMenu_panel(Image bg, Image bg_down, Image bg_cover)
        {
            BTN_BG = bg;
            BTN_BG_COVER = bg_cover;
            BTN_BG_DOWN = bg_down;
        }

        public void AddControl(Control contenctl, EventHandler target)
        {
            // Previous content is removed, so the panel shows one content control at a time;
            // Controls.Clear does not dispose the removed controls.
            this.Controls.Clear();

            this.Width = contenctl.Width;
            this.Height = contenctl.Height;

            contenctl.Top = 0;
            contenctl.Left = 0;

            myLabel btn_close = new myLabel();
            // The button's Tag carries the content control, so target can reach that control
            // through the sender.
            btn_close.Tag = contenctl;
            btn_close.Width = BTN_WIDTH;
            btn_close.Height = BTN_HEIGHT;
            // Places the button in the bottom-right corner, BTN_MARGIN in from both edges.
            btn_close.Top = this.Height - btn_close.Height - BTN_MARGIN;
            btn_close.Left = this.Width - btn_close.Width - BTN_MARGIN;
            btn_close.setBg(BTN_BG, BTN_BG_DOWN, BTN_BG_COVER);
            btn_close.Click += target;
            this.Controls.Add(btn_close);

            // The content is added after the button, which leaves the button in front of it in
            // z-order.
            this.Controls.Add(contenctl);
        }
    }
}
