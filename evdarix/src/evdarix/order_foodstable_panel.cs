/*
 * Draws the dish lines of an order as table rows and lays jiahao and jianhao buttons over each
 * row. order_fooditem_panel sets five labels whose widths are the design widths in itemswidth,
 * scaled to the row width. order_foodstable_panel.addItem adds such a row and then has
 * order_foodstableitem_ex place two square buttons at the row's right end. Those buttons pass the
 * row panel to the caller's handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CommonClass;

namespace evdarix
{
    public class order_foodstable_panel : myTable_panel
    {
        //在最下方追加一项
        public void addItem(order_fooditem_panel item, EventHandler jia_click, EventHandler jian_click, bool candel)
        {
            // The buttons are placed from item.Top and item.Width, which are read after the row is
            // added. The helper object is not stored; it stays reachable through the buttons'
            // Click delegates.
            addItem(item);
            order_foodstableitem_ex item_ex = new order_foodstableitem_ex();
            item_ex.initItem(items_content_pl, item, jia_click, jian_click, candel);
        }
        /// <summary>
        /// Design widths of the five columns, in the order init uses them: _xuhao, _foodname,
        /// _state, _price, _count. The _foodname width also drives the row height through
        /// getheight.
        /// </summary>
        public static int[] itemswidth = new int[]{  
			ctlLayout.getLength(49), ctlLayout.getLength(102),ctlLayout.getLength(55), ctlLayout.getLength(53), ctlLayout.getLength(96)
		};
        
    }
    public class order_foodstableitem_ex
    {
        private EventHandler _jia_click;
        private EventHandler _jian_click;
        private bool _candel;

        public order_fooditem _fd;

        public void initItem(Control parent, order_fooditem_panel item, EventHandler jia_click, EventHandler jian_click, bool candel)
        {
            _fd = (order_fooditem)item.Tag;
            _jia_click = jia_click;
            _jian_click = jian_click;
            _candel = candel;

            int width_all = 0;
            foreach (int tmp in order_foodstable_panel.itemswidth)
            {
                width_all += tmp;
            }
            // The total design width is the five columns plus six borders, and each design length
            // is then scaled by item.Width / width_all. For example, if getLength returns its
            // input and _borderSize is 1, width_all is 355 + 6 = 361, and a 361-pixel row gives a
            // scale of 1.
            width_all += myTable_panel._borderSize * (order_foodstable_panel.itemswidth.Length + 1);

            int jianhao_left = Convert.ToInt32(ctlLayout.getLength(6) * item.Width * 1f / width_all);
            // jiahao_right is a scaled length minus the scroll bar width. jianhao_left is the gap
            // kept to the right of the jianhao button.
            int jiahao_right = Convert.ToInt32(ctlLayout.getLength(53) * item.Width * 1f / width_all) - myTable_panel.SCROLL_BAR_WIDTH;

            myLabel jiahao = new myLabel();
            jiahao.Tag = item;
            jiahao.setBg(Properties.Resources.diancai_btn_jiahao, Properties.Resources.diancai_btn_jiahao_down, Properties.Resources.diancai_btn_jiahao_cover);
            ctlLayout.setParent(parent, jiahao);
            ctlLayout.setWidth(jiahao, Convert.ToInt32(ctlLayout.getLength(17) * item.Width * 1f / width_all));
            ctlLayout.setHeight(jiahao, Convert.ToInt32(ctlLayout.getLength(17) * item.Width * 1f / width_all));
            // Centred vertically on the row. Horizontally, jiahao ends jiahao_right pixels before
            // jianhao starts.
            ctlLayout.setTopLeft(jiahao, item.Top + (item.Height - jiahao.Height) / 2, parent.Width - myTable_panel.SCROLL_BAR_WIDTH - jiahao_right - jianhao_left - jiahao.Width * 2);
            jiahao.Click += _jiahao_Click;
            jiahao.BringToFront();

            myLabel jianhao = new myLabel();
            jianhao.Tag = item;
            jianhao.setBg(Properties.Resources.diancai_btn_jianhao, Properties.Resources.diancai_btn_jianhao_down, Properties.Resources.diancai_btn_jianhao_cover);
            ctlLayout.setParent(parent, jianhao);
            ctlLayout.setWidth(jianhao, Convert.ToInt32(ctlLayout.getLength(17) * item.Width * 1f / width_all));
            ctlLayout.setHeight(jianhao, Convert.ToInt32(ctlLayout.getLength(17) * item.Width * 1f / width_all));
            // Centring uses jiahao.Height, which equals jianhao's height because both buttons get
            // the same scaled side.
            ctlLayout.setTopLeft(jianhao, item.Top + (item.Height - jiahao.Height) / 2, parent.Width - myTable_panel.SCROLL_BAR_WIDTH - jianhao_left - jiahao.Width);
            jianhao.Click += _jianhao_Click;
            jianhao.BringToFront();
        }
        void _jianhao_Click(object sender, EventArgs e)
        {
            // The call is refused when the count is below 2 and _candel is false. A count of 1
            // with _candel false does nothing, a count of 2 goes through, and with _candel true a
            // count of 1 also goes through.
            if (2 > _fd._count && false == _candel)
                return;

            //订单中的额菜品项_panel，将改变其菜数量
            _jian_click((sender as Control).Tag, e);
        }
        void _jiahao_Click(object sender, EventArgs e)
        {
            //订单中的额菜品项_panel，将改变其菜数量
            _jia_click((sender as Control).Tag, e);
        }
    }


    //每一菜的，点单宝（设置panel为打印状态） -------------
    public class order_fooditem_panel : myMutilPanel 
    {
        public static Color bgcolor = Color.FromArgb(244, 244, 244);
        public static Color bgcolor_down = Color.FromArgb(143, 195, 8);

        public order_fooditem _fd;

        public void init(order_fooditem fd, int width, string xuhao)
        {
            // _fd must be set before setSize, because getheight measures the display name from it.
            _fd = fd;
            // The height comes from the raw design width in itemswidth[1], not from a width scaled
            // to the row like the label widths below.
            this.setSize(width, getheight(order_foodstable_panel.itemswidth[1]));

            int width_all = 0;
            foreach (int tmp in order_foodstable_panel.itemswidth)
            {
                width_all += tmp;
            }
            width_all += myTable_panel._borderSize * (order_foodstable_panel.itemswidth.Length + 1);

            // i walks itemswidth in step with the labels, so the label order must match the column
            // order of the array.
            int i = 0;
            _xuhao.Tag = this;
            _xuhao.setText(xuhao, ContentAlignment.MiddleCenter);
            ctlLayout.setParent(this, _xuhao);
            ctlLayout.setWidth(_xuhao, Convert.ToInt32(order_foodstable_panel.itemswidth[i++] * width * 1f / width_all));
            ctlLayout.setHeight(_xuhao, layoutStyle.FIll_PARENT);
            // Each following label starts one border width to the right of the previous one.
            _xuhao.Left = myTable_panel._borderSize;
            ctlLayout.setAlign(_xuhao, layoutStyle.ALIGN_CENTER_V);

            _foodname.Tag = this;
            _foodname.setText(_fd.getFoodName_Bxx_Te(), ContentAlignment.MiddleCenter);
            ctlLayout.setParent(this, _foodname);
            ctlLayout.setWidth(_foodname, Convert.ToInt32(order_foodstable_panel.itemswidth[i++] * width * 1f / width_all));
            ctlLayout.setHeight(_foodname, layoutStyle.FIll_PARENT);
            ctlLayout.setLeft(_foodname, _xuhao.Right + myTable_panel._borderSize);
            ctlLayout.setAlign(_foodname, layoutStyle.ALIGN_CENTER_V);
            _foodname.BringToFront();

            _state.Tag = this;
            _state.setText(_fd._state.ToString(), ContentAlignment.MiddleCenter);
            ctlLayout.setParent(this, _state);
            ctlLayout.setWidth(_state, Convert.ToInt32(order_foodstable_panel.itemswidth[i++] * width * 1f / width_all));
            ctlLayout.setHeight(_state, layoutStyle.FIll_PARENT);
            ctlLayout.setLeft(_state, _foodname.Right + myTable_panel._borderSize);
            ctlLayout.setAlign(_state, layoutStyle.ALIGN_CENTER_V);
            _state.BringToFront();

            _price.Tag = this;
            // Shows the price with two decimals, so 12 appears as "12.00".
            _price.setText(_fd._price.ToString("0.00"), ContentAlignment.MiddleCenter);
            ctlLayout.setParent(this, _price);
            ctlLayout.setWidth(_price, Convert.ToInt32(order_foodstable_panel.itemswidth[i++] * width * 1f / width_all));
            ctlLayout.setHeight(_price, layoutStyle.FIll_PARENT);
            ctlLayout.setLeft(_price, _state.Right + myTable_panel._borderSize);
            ctlLayout.setAlign(_price, layoutStyle.ALIGN_CENTER_V);
            _price.BringToFront();

            _count.Tag = this;
            ctlLayout.setParent(this, _count);
            // The last column is narrowed by the scroll bar width.
            ctlLayout.setWidth(_count, Convert.ToInt32(order_foodstable_panel.itemswidth[i++] * width * 1f / width_all) - myTable_panel.SCROLL_BAR_WIDTH);
            ctlLayout.setHeight(_count, layoutStyle.FIll_PARENT);
            ctlLayout.setLeft(_count, _price.Right + myTable_panel._borderSize);
            ctlLayout.setAlign(_count, layoutStyle.ALIGN_CENTER_V);
            _count.BringToFront();

            loadCount();
        }
        private void loadCount()
        {
            // Uses the decimal's default text, so 2 shows as "2" and 1.5 as "1.5".
            string count = _fd._count.ToString();
            _count.setText(count, ContentAlignment.MiddleCenter);
        } 


        myLabel _xuhao = new myLabel();
        myLabel _foodname = new myLabel();
        myLabel _count = new myLabel();
        myLabel _price = new myLabel();
        myLabel _state = new myLabel();

        //获取菜品名称需要的宽度（菜名+备选）
        private int getheight(int width)
        {
            int height_base=ctlLayout.getLength(28);

            //需要的宽度
            int needwidth = commonFunction.widthForString(_fd.getFoodName_Bxx_Te(), this.Font, this.CreateGraphics());
            // column is the number of lines, rounded up. A needwidth of 250 at width 102 gives 2,
            // plus 1 for the remainder of 46, so 3 lines and a height of the base plus two font
            // lines. A needwidth of 0 gives 0 lines and a height one font line below the base.
            int column = needwidth / width;
            if (0 < needwidth % width)
                column++;

            return height_base + this.Font.Height * (column - 1);
        }

    }

}
