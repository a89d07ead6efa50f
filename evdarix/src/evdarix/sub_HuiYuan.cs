using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace evdarix
{
    /// <summary>
    /// Members screen: a menu column on the left (members, cards, member types, top-up, spending
    /// records) and the chosen page on the right, as in sub_ShuJuWeiHu.
    /// </summary>
    public class sub_HuiYuan : UserControl
    {
        private SplitContainer splitContainer1 = new SplitContainer();
        private Panel menu_pl = new Panel();
        private Panel content_pl = new Panel();

        private List<Control> menubtns_lst;
        /// <summary>
        /// Index into menubtns_lst; starts at 0, so the member list opens first.
        /// </summary>
        private int current_menu;

        private class Menus
        {
            public const string huiyuan = "会员";
            public const string huiyuanka = "会员卡";
            public const string huiyuanleixing = "会员类型";
            public const string congzhi = "充值";
            public const string xiaofeimingxi = "消费明细";
        }

        public sub_HuiYuan()
        {
            splitContainer1.Dock = DockStyle.Fill;
            // Panel1 keeps its 165 width when the control resizes, and the menu buttons take their
            // width from it.
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Size = new System.Drawing.Size(556, 370);
            splitContainer1.SplitterDistance = 165;
            menu_pl.Dock = DockStyle.Fill;
            content_pl.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Add(menu_pl);
            splitContainer1.Panel2.Controls.Add(content_pl);
            this.Controls.Add(splitContainer1);
            this.Size = new System.Drawing.Size(556, 370);
        }

        /// <summary>
        /// Call once the control sits in its final size.
        /// </summary>
        public void loadControls()
        {
            int _margin = CommonClass.ctlLayout.getLength(14);
            int _menubtn_w = menu_pl.Width - 2 * _margin;
            // Buttons are a quarter as tall as they are wide. With a 165-wide menu and getLength
            // returning its input, they are 165 - 28 = 137 wide and 137 / 4 = 34 high.
            int _menubtn_h = _menubtn_w / 4;
            string[] _titles = new string[] { Menus.huiyuan, Menus.huiyuanka, Menus.huiyuanleixing, Menus.congzhi, Menus.xiaofeimingxi };
            menubtns_lst = new List<Control>();
            for (int _m = 0; _m < _titles.Length; _m++)
            {
                CommonClass.myLabel _menubtn = new CommonClass.myLabel();
                // Tag is the button's index into menubtns_lst, and menu_Click casts it back to
                // int.
                _menubtn.Tag = _m;
                // menuBtnclick picks the page by Name, so Name must be one of the Menus titles.
                _menubtn.Name = _titles[_m];
                _menubtn.setText(_titles[_m]);
                _menubtn.setWidth(_menubtn_w);
                _menubtn.setHeight(_menubtn_h);
                _menubtn.Click += new EventHandler(menu_Click);
                menubtns_lst.Add(_menubtn);
            }
            CommonClass.ctlLayout.loadctls(menu_pl, menubtns_lst, _margin, CommonClass.layoutStyle.ALIGN_TOP);
            // Shows the page at current_menu, which is the first one unless it was changed before
            // this call.
            menuBtnclick();
        }

        private void menu_Click(object sender, EventArgs e)
        {
            int _tag = (int)((Control)sender).Tag;
            // Clicking the page already shown does not rebuild it.
            if (_tag == current_menu)
            { return; }

            current_menu = _tag;
            menuBtnclick();
        }

        private void menuBtnclick()
        {
            appFunction.resetBtnsBg(current_menu, menubtns_lst, evdarix.Properties.Resources.btn_gray,
                evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);

            // The old page is disposed before it is removed, since Clear alone only detaches the
            // controls.
            appFunction.disposeControls(content_pl);
            content_pl.Controls.Clear();

            // Each page sizes itself to content_pl in its own Load.
            string _title = menubtns_lst[current_menu].Name;
            // A title that matches no branch leaves the content area empty.
            if (Menus.huiyuan == _title)
            {
                content_pl.Controls.Add(new sub_HuiYuan_huiyuan());
            }
            else if (Menus.huiyuanka == _title)
            {
                content_pl.Controls.Add(new sub_HuiYuan_HuiYuanKa());
            }
            else if (Menus.huiyuanleixing == _title)
            {
                content_pl.Controls.Add(new sub_HuiYuan_huiyuanleixing());
            }
            else if (Menus.congzhi == _title)
            {
                content_pl.Controls.Add(new sub_HuiYuan_Congzhi());
            }
            else if (Menus.xiaofeimingxi == _title)
            {
                content_pl.Controls.Add(new sub_HuiYuan_XiaoFeiMingXi());
            }
        }
    }
}
