/*
 * Provides a maintenance screen with a column of menu buttons on the left and a content area on
 * the right that shows one sub-screen at a time. Nothing is built on construction or Load: the
 * host must call loadControls. That call creates the buttons and then shows the screen for
 * current_menu, starting at the first button because the field defaults to 0. Each menu switch
 * clears the content area. When the current user lacks the matching right, it asks for
 * authorization before building the chosen sub-screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace evdarix
{
    public class sub_ShuJuWeiHu :UserControl
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel menu_pl;
        private System.Windows.Forms.Panel content_pl;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.content_pl = new System.Windows.Forms.Panel();
            this.menu_pl = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.menu_pl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.content_pl);
            this.splitContainer1.Size = new System.Drawing.Size(556, 370);
            this.splitContainer1.SplitterDistance = 165;
            this.splitContainer1.TabIndex = 0;
            // 
            // content_pl
            // 
            this.content_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.content_pl.Location = new System.Drawing.Point(0, 0);
            this.content_pl.Name = "content_pl";
            this.content_pl.Size = new System.Drawing.Size(387, 370);
            this.content_pl.TabIndex = 0;
            // 
            // menu_pl
            // 
            this.menu_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu_pl.Location = new System.Drawing.Point(0, 0);
            this.menu_pl.Name = "menu_pl";
            this.menu_pl.Size = new System.Drawing.Size(165, 370);
            this.menu_pl.TabIndex = 0;
            // 
            // sub_ShuJuWeiHu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "sub_ShuJuWeiHu";
            this.Size = new System.Drawing.Size(556, 370);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Menu buttons in title order; each button's Tag is its index in this list and its Name is
        /// its title.
        /// </summary>
        private List<Control> menubtns_lst;
        /// <summary>
        /// Index of the highlighted menu; menu_Click updates it before menuBtnclick reads it.
        /// </summary>
        private int current_menu;
        
        /// <summary>
        /// The titles double as button Names, and menuBtnclick picks the sub-screen by comparing
        /// Name against these constants, so both sides must keep using the same constant.
        /// </summary>
        private class Menus
        {
            public const string guandanjiezhang = "挂单结账";
            public const string dingdanxiugai = "账单修改";
        }



        public sub_ShuJuWeiHu()
        {
            InitializeComponent();
        }

        public void loadControls()
        {
            loadMenus();
            menuBtnclick();
        }

        private void loadMenus()
        {
            //menu
            int _margin = CommonClass.ctlLayout.getLength(14);
            // Buttons span the panel less a margin on each side, and their height is a quarter of
            // that width. For example, a 165-wide panel with a margin of 14 gives 137 by 34 after
            // integer division.
            int _menubtn_w = menu_pl.Width - 2 * _margin;
            int _menubtn_h = _menubtn_w / 4;
            string[] _titles = new string[] { Menus.guandanjiezhang, Menus.dingdanxiugai };
            List<Control> _bts_lst = new List<Control>();
            for (int _m = 0; _m < _titles.Length; _m++)
            {
                CommonClass.myLabel _menubtn = new CommonClass.myLabel();
                _menubtn.Tag = _m;
                _menubtn.Name = _titles[_m];
                _menubtn.setText(_titles[_m]);
                _menubtn.setWidth(_menubtn_w);
                _menubtn.setHeight(_menubtn_h);
                _menubtn.Click += new EventHandler(menu_Click);

                _bts_lst.Add(_menubtn);
            }

            menubtns_lst = _bts_lst;

            // Highlights current_menu's button before layout, so the first screen already shows
            // its selection.
            appFunction.resetBtnsBg(current_menu, _bts_lst, evdarix.Properties.Resources.btn_gray, 
                evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);

            CommonClass.ctlLayout.loadctls(menu_pl, _bts_lst, _margin, CommonClass.layoutStyle.ALIGN_TOP);
        }

        private void menu_Click(object sender, EventArgs e)
        {
            int _tag = (int)((Control)sender).Tag;
            // Clicking the highlighted button does nothing, so the current sub-screen is not
            // rebuilt.
            if (_tag == current_menu)
            { return; }

            current_menu = _tag;
            appFunction.resetBtnsBg(current_menu, menubtns_lst, evdarix.Properties.Resources.btn_gray, 
                evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);
            menuBtnclick();
        }

        private void menuBtnclick()
        {
            string _title = menubtns_lst[current_menu].Name;

            // The old sub-screen is disposed and removed before the rights check, so declining
            // authorization leaves the area empty while the new button stays highlighted.
            appFunction.disposeControls(content_pl);
            content_pl.Controls.Clear();
            if (_title.CompareTo(Menus.guandanjiezhang) == 0)
            {
                #region 挂单结账
                // Each screen checks its own right code for the current user. Without that right,
                // a rights dialog built with code 15 must return 1 for the screen to open.
                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "12"))
                {
                    sub_Right_shouquan sub = new sub_Right_shouquan("15");
                    if(1!=dlg_TMPL2.load_dlg(this,sub,"授权"))
                    { return; }
                }

                sub_ShuJuWeiHu_GuaDanJieZhang _GuaDanJieZhang = new sub_ShuJuWeiHu_GuaDanJieZhang();
                _GuaDanJieZhang.Dock = DockStyle.Fill;
                content_pl.Controls.Add(_GuaDanJieZhang);
                // This sub-screen is filled only after being docked into content_pl; the other
                // sub-screen is added without a loadControls call.
                _GuaDanJieZhang.loadControls();
                #endregion
                
            }
            else if (_title.CompareTo(Menus.dingdanxiugai) == 0)
            {
                #region 账单修改

                if (!sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "13"))
                {
                    sub_Right_shouquan sub = new sub_Right_shouquan("15");
                    if (1 != dlg_TMPL2.load_dlg(this, sub,Properties.Resources.fr_XiaoShouShouYing_shouquan))
                    { return; }
                }

                sub_ShuJuWeiHu_DingDanXiuGai _dingDanXiuGai = new sub_ShuJuWeiHu_DingDanXiuGai();
                _dingDanXiuGai.Dock = DockStyle.Fill;
                content_pl.Controls.Add(_dingDanXiuGai);

                #endregion
            }
        }
    }
}
