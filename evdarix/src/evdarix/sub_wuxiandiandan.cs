/*
 * A user control that splits itself into a left menu column (a header image above a menu list), a
 * thin divider strip and a main content area, then fills the content area according to the
 * selected menu name. loadControls positions the four panels, rebuilds the menu list and then
 * calls menuBtnclick with current_menu, which restyles the menu buttons and replaces the content
 * area's children. current_menu is the shared selection state that the click handlers write and
 * menuBtnclick reads. A separate path, loadMenus_pre, draws a centred 2x2 grid of image buttons
 * whose names carry a "_pre" suffix; clicking one strips the suffix and calls loadControls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using CommonClass;

namespace evdarix {
    public class sub_wuxiandiandan : UserControl {
        /// <summary>
        /// These strings serve as button Name values, as the keys menuBtnclick and refreshMenuBtnBg
        /// compare against, and as button text; each _pre constant is the plain name followed by
        /// menuitem_pre.
        /// </summary>
        public class Menus {
            public const string diancaibao = "点菜宝维护";
            public const string android = "Android平板维护";
            public const string ipad = "iPad维护";
            public const string shoujichanting = "手机餐厅维护";

            /// <summary>
            /// menu_pre_Click removes this suffix from a grid button's name to get the plain menu
            /// name.
            /// </summary>
            public const string menuitem_pre = "_pre";
            public const string diancaibao_pre = "点菜宝维护_pre";
            public const string android_pre = "Android平板维护_pre";
            public const string ipad_pre = "iPad维护_pre";
            public const string shoujichanting_pre = "手机餐厅维护_pre";
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stays empty until loadMenus sets it to Menus.diancaibao.
        /// </summary>
        private string current_menu = string.Empty;
        /// <summary>
        /// The four panels are fields created once and reused, so each loadControls call re-adds
        /// the same instances rather than building new ones.
        /// </summary>
        CommonClass.myMutilPanel left_top_pl = new CommonClass.myMutilPanel();
        CommonClass.myMutilPanel middle_pl = new CommonClass.myMutilPanel();
        CommonClass.myMutilPanel main_content_pl = new CommonClass.myMutilPanel();
        CommonClass.myMutilPanel menu_pl = new CommonClass.myMutilPanel();
        public sub_wuxiandiandan() {
            InitializeComponent();
            left_top_pl.setBg(Properties.Resources.shezhi_top_left);
            middle_pl.setBg(Properties.Resources.shezhi_middle);
            menu_pl.BackColor = Color.FromArgb(246, 244, 238);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // sub_wuxiandiandan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sub_wuxiandiandan";
            this.Size = new System.Drawing.Size(454, 412);
            this.Load += new System.EventHandler(this.sub_wuxiandiandan_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Parent must already be set when Load fires, because the control copies its parent's size
        /// before loadControls derives every panel size from this.Width and this.Height.
        /// </summary>
        private void sub_wuxiandiandan_Load(object sender, EventArgs e) {
            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;
            loadControls();
        }

        private void loadControls_pre() {
            loadMenus_pre();
        }
        public void loadControls() {

            List<Control> lst = new List<Control>();
            // The header and the menu column share this scaled width, and the divider starts at
            // its right edge.
            left_top_pl.Width = ctlLayout.getLength(290);
            left_top_pl.Height = ctlLayout.getLength(41);
            left_top_pl.Top = 0;
            left_top_pl.Left = 0;
            lst.Add(left_top_pl);
            middle_pl.Width = ctlLayout.getLength(10);
            middle_pl.Height = this.Height;
            middle_pl.Top = 0;
            middle_pl.Left = left_top_pl.Right;
            lst.Add(middle_pl);
            // The content area takes whatever width is left. For example, if the control is 1000
            // wide and the divider ends at x=300, the content area is 700 wide.
            main_content_pl.Width = this.Width - middle_pl.Right;
            main_content_pl.Height = this.Height;
            main_content_pl.Top = 0;
            main_content_pl.Left = middle_pl.Right;
            lst.Add(main_content_pl);
            menu_pl.Width = left_top_pl.Width;
            // The menu panel fills the left column below the header.
            menu_pl.Height = this.Height - left_top_pl.Height;
            menu_pl.Top = left_top_pl.Bottom;
            menu_pl.Left = 0;
            lst.Add(menu_pl);
            // Clearing first removes whatever was shown before, such as the preview grid, so only
            // the four panels remain.
            this.Controls.Clear();
            this.Controls.AddRange(lst.ToArray());
            // loadMenus must run before menuBtnclick, because refreshMenuBtnBg walks menu_btn_lst,
            // which is null until loadMenus assigns it; loadMenus also resets current_menu to
            // Menus.diancaibao before menuBtnclick reads it.
            loadMenus();
            menuBtnclick(current_menu);
        }
        private void loadMenus_pre() {
            int MARGIN = 2;
            int width = ctlLayout.getLength(300);
            int height = ctlLayout.getLength(250);
            // If two tiles do not fit in either direction, all tiles shrink by one factor so the
            // grid, including MARGIN, fits the limiting side. Example: with tiles of 300x250 the
            // grid is 602x502; in an 800x400 control, 400/800=0.5 is below 502/602≈0.83, so height
            // limits, scale=400/502≈0.80 and the tiles become 239x199.
            if (this.Height < height * 2 || this.Width < width * 2) {
                float scale = 1.0f;
                if (this.Height * 1.0f / (this.Width * 1.0f) < (height * 2 + MARGIN) * 1.0f / (width * 2 + MARGIN)) {
                    scale = this.Height * 1.0f / (height * 2 + MARGIN);
                } else {
                    scale = this.Width * 1.0f / (width * 2 + MARGIN);
                }
                width = (int)( width * scale);
                height = (int)( height * scale);
            }
            List<Control> lst = new List<Control>();
            int xuhao = 0;

            myLabel btn = new myLabel();
            btn.Tag = xuhao++;
            btn.Name = "点菜宝维护_pre";
            btn.setWidth(width);
            btn.setHeight(height);
            // The first tile's position is chosen so that the whole 2x2 grid, gap included, is
            // centred in the control.
            btn.Top = (this.Height - btn.Height * 2 - MARGIN) / 2;
            btn.Left = (this.Width - btn.Width * 2 - MARGIN) / 2;
            btn.Click += new EventHandler(menu_pre_Click);
            btn.setBg(Properties.Resources.wuxiandiandan_diancaibao, Properties.Resources.wuxiandiandan_diancaibao_cover, Properties.Resources.wuxiandiandan_diancaibao_cover);
            lst.Add(btn);

            btn = new myLabel();
            btn.Tag = xuhao++;
            btn.Name = "Android平板维护_pre";
            btn.setWidth(width);
            btn.setHeight(height);
            // The second tile sits to the right of the first, on the same row.
            btn.Top = lst[lst.Count - 1].Top;
            btn.Left = lst[lst.Count - 1].Right + MARGIN;
            btn.Click += new EventHandler(menu_pre_Click);
            btn.setBg(Properties.Resources.wuxiandiandan_android, Properties.Resources.wuxiandiandan_android_cover, Properties.Resources.wuxiandiandan_android_cover);
            lst.Add(btn);

            btn = new myLabel();
            btn.Tag = xuhao++;
            btn.Name = "iPad维护_pre";
            btn.setWidth(width);
            btn.setHeight(height);
            // With two tiles in the list, Count-2 is the first tile, so the third tile starts a
            // second row under it.
            btn.Top = lst[lst.Count - 2].Bottom + MARGIN;
            btn.Left = lst[lst.Count - 2].Left;
            btn.Click += new EventHandler(menu_pre_Click);
            btn.setBg(Properties.Resources.wuxiandiandan_ipad, Properties.Resources.wuxiandiandan_ipad_cover, Properties.Resources.wuxiandiandan_ipad_cover);
            lst.Add(btn);

            btn = new myLabel();
            btn.Tag = xuhao++;
            btn.Name = "手机餐厅维护_pre";
            btn.setWidth(width);
            btn.setHeight(height);
            // The fourth tile sits to the right of the third.
            btn.Top = lst[lst.Count - 1].Top;
            btn.Left = lst[lst.Count - 1].Right + MARGIN;
            btn.Click += new EventHandler(menu_pre_Click);
            btn.setBg(Properties.Resources.wuxiandiandan_shoujichanting, Properties.Resources.wuxiandiandan_shoujichanting_cover, Properties.Resources.wuxiandiandan_shoujichanting_cover);
            lst.Add(btn);

            // This replaces the whole contents of the control, panels included, until
            // menu_pre_Click calls loadControls again.
            this.Controls.Clear();
            this.Controls.AddRange(lst.ToArray());
        }
        /// <summary>
        /// These are the menu buttons whose backgrounds refreshMenuBtnBg sets; the field is null
        /// until loadMenus runs.
        /// </summary>
        List<Control> menu_btn_lst = null;
        /// <summary>
        /// Only the Menus.diancaibao entry is built here, placed at the top-left of menu_pl at the
        /// scaled item size.
        /// </summary>
        private void loadMenus() {
            menu_pl.Controls.Clear();
            int item_width = ctlLayout.getLength(290);
            int item_height = ctlLayout.getLength(60);

            List<Control> lst = new List<Control>();

            int xuhao = 0;
            myLabel btn = new myLabel();
            btn.Tag = xuhao++;
            btn.Name = Menus.diancaibao;
            btn.setText(Menus.diancaibao);
            btn.setWidth(item_width);
            btn.setHeight(item_height);
            btn.Top = 0;
            btn.Left = 0;
            btn.Click += new EventHandler(menu_Click);
            lst.Add(btn);

            // Setting the selection before refreshMenuBtnBg makes the new button draw in its
            // pressed state.
            menu_btn_lst = lst;
            current_menu = Menus.diancaibao;
            refreshMenuBtnBg();
            menu_pl.Controls.AddRange(lst.ToArray());
        }
        private void menu_Click(object sender, EventArgs e) {
            string newMenu = ((Control)sender).Name;
            // Clicking the entry that is already selected returns early, so the content control is
            // not disposed and rebuilt.
            if (newMenu == current_menu) {
                return;
            }
            current_menu = newMenu;
            menuBtnclick(current_menu);
        }
        private void menu_pre_Click(object sender, EventArgs e) {
            string newMenu = ((Control)sender).Name;
            // For example "iPad维护_pre" becomes "iPad维护"; loadControls then redraws the full
            // layout.
            current_menu = newMenu.Replace(Menus.menuitem_pre, "");
            this.loadControls();
        }

        private void sub_HuiYuan_Load(object sender, EventArgs e) {
            loadControls();
        }

        /// <summary>
        /// Existing content children are passed to appFunction.disposeControls and then removed.
        /// Menus.diancaibao gets a new sub_wuxiandiandan_diancaibao docked to fill the panel; any
        /// other name gets a grey background with one image label.
        /// </summary>
        public void menuBtnclick(string btnname) {
            current_menu = btnname;
            refreshMenuBtnBg();
            appFunction.disposeControls(this.main_content_pl);
            this.main_content_pl.Controls.Clear();
            if (btnname.CompareTo(Menus.diancaibao) == 0) {
                sub_wuxiandiandan_diancaibao control = new sub_wuxiandiandan_diancaibao();
                control.Dock = System.Windows.Forms.DockStyle.Fill;
                this.main_content_pl.Controls.Add(control);
            } else {
                this.main_content_pl.BackColor = Color.FromArgb(240, 240, 240);
                myLabel lb_main_content_text = new myLabel();
                lb_main_content_text.Width = ctlLayout.getLength(459);
                lb_main_content_text.Height = ctlLayout.getLength(254);
                // The label is centred using the content panel's size, which loadControls has
                // already set.
                lb_main_content_text.Top = (this.main_content_pl.Height - lb_main_content_text.Height) / 2;
                lb_main_content_text.Left = (this.main_content_pl.Width - lb_main_content_text.Width) / 2;
                lb_main_content_text.setBg(Properties.Resources.open_0430);
                this.main_content_pl.Controls.Add(lb_main_content_text);
            }
        }
        private void refreshMenuBtnBg() {
            // The selected button gets the single pressed image, and every other button gets
            // normal, pressed and hover images through the three-argument setBg. Buttons whose
            // Name matches none of the four constants are left unchanged.
            foreach (Control btn_item in menu_btn_lst) {
                if (Menus.diancaibao == btn_item.Name) {
                    if (current_menu == btn_item.Name) {
                        ((myLabel)btn_item).setBg(Properties.Resources.btn_item_v_down);
                    } else {
                        ((myLabel)btn_item).setBg(Properties.Resources.btn_item_v, Properties.Resources.btn_item_v_down, Properties.Resources.btn_item_v_cover);
                    }
                } else if (Menus.android == btn_item.Name) {
                    if (current_menu == btn_item.Name) {
                        ((myLabel)btn_item).setBg(Properties.Resources.btn_item_v_down);
                    } else {
                        ((myLabel)btn_item).setBg(Properties.Resources.btn_item_v, Properties.Resources.btn_item_v_down, Properties.Resources.btn_item_v_cover);
                    }
                } else if (Menus.ipad == btn_item.Name) {
                    if (current_menu == btn_item.Name) {
                        ((myLabel)btn_item).setBg(Properties.Resources.btn_item_v_down);
                    } else {
                        ((myLabel)btn_item).setBg(Properties.Resources.btn_item_v, Properties.Resources.btn_item_v_down, Properties.Resources.btn_item_v_cover);
                    }
                } else if (Menus.shoujichanting == btn_item.Name) {
                    if (current_menu == btn_item.Name) {
                        ((myLabel)btn_item).setBg(Properties.Resources.btn_item_v_down);
                    } else {
                        ((myLabel)btn_item).setBg(Properties.Resources.btn_item_v, Properties.Resources.btn_item_v_down, Properties.Resources.btn_item_v_cover);
                    }
                }
            }

        }

    }
}
