/*
 * Hosts a reports screen made of a left column of eight image buttons and a content panel that
 * shows the report control for the chosen button. loadControls sizes the four panels from scaled
 * lengths, calls loadMenus to build the buttons, and then opens the current menu. A click passes
 * the button's Name through menu_Click to menuBtnclick. That method records it in current_menu,
 * restyles every button through refreshMenuBtnBg, and replaces the content panel's child with a
 * new report control. The button Name, the Menus constants and current_menu act as one shared key,
 * compared as exact strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    public partial class sub_BaoBiao : UserControl
    {
        /// <summary>
        /// Each constant is both a button's Name and the key compared in menuBtnclick and
        /// refreshMenuBtnBg, so the values must stay distinct. If two were equal, one click would
        /// add two views and the two buttons would share one image branch.
        /// </summary>
        private class Menus
        {
            public const string caiping = "菜品汇总";
            public const string cailei = "菜类汇总";
            public const string jiezhang = "结账单";
            public const string ribaobiao = "日报表";
            public const string yuebaobiao = "月报表";
            public const string tuicai = "退菜";
            public const string guadan = "挂单";
            public const string xiaopiao = "营业报表（小票）";
        }
        
        #region 变量
            /// <summary>
            /// Name of the selected menu. It is empty until loadMenus sets it to the checkout
            /// entry, and it is compared against button Names to choose the view and the pressed
            /// image.
            /// </summary>
            string current_menu = string.Empty;
            DataGridView dgv = new DataGridView();
            /// <summary>
            /// Null until loadMenus stores its list here. refreshMenuBtnBg iterates it, so
            /// loadMenus must run before that method.
            /// </summary>
            List<Control> menu_btn_lst;
        #endregion

        /// <summary>
        /// The designer sizes and positions are overwritten later by loadControls; only the menu
        /// panel's background color is set here.
        /// </summary>
        public sub_BaoBiao()
        {
            InitializeComponent();
            menu_pl.BackColor = Color.FromArgb(246, 244, 238);
        }

        private System.Windows.Forms.Panel menu_pl;
        private System.Windows.Forms.Panel left_top_pl;
        private System.Windows.Forms.Panel middle_pl;
        private System.Windows.Forms.Panel main_content_pl;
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
            // Only the designer container is disposed here, while base.Dispose runs for both
            // values of disposing.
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
            this.menu_pl = new System.Windows.Forms.Panel();
            this.left_top_pl = new System.Windows.Forms.Panel();
            this.middle_pl = new System.Windows.Forms.Panel();
            this.main_content_pl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // menu_pl
            // 
            this.menu_pl.Location = new System.Drawing.Point(27, 58);
            this.menu_pl.Name = "menu_pl";
            this.menu_pl.Size = new System.Drawing.Size(177, 255);
            this.menu_pl.TabIndex = 0;
            // 
            // left_top_pl
            // 
            this.left_top_pl.BackgroundImage = global::evdarix.Properties.Resources.shezhi_top_left;
            this.left_top_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.left_top_pl.Location = new System.Drawing.Point(27, 23);
            this.left_top_pl.Name = "left_top_pl";
            this.left_top_pl.Size = new System.Drawing.Size(177, 29);
            this.left_top_pl.TabIndex = 1;
            // 
            // middle_pl
            // 
            this.middle_pl.BackgroundImage = global::evdarix.Properties.Resources.shezhi_middle;
            this.middle_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.middle_pl.Location = new System.Drawing.Point(212, 23);
            this.middle_pl.Name = "middle_pl";
            this.middle_pl.Size = new System.Drawing.Size(10, 290);
            this.middle_pl.TabIndex = 2;
            // 
            // main_content_pl
            // 
            this.main_content_pl.BackColor = System.Drawing.Color.White;
            this.main_content_pl.Location = new System.Drawing.Point(228, 28);
            this.main_content_pl.Name = "main_content_pl";
            this.main_content_pl.Size = new System.Drawing.Size(309, 285);
            this.main_content_pl.TabIndex = 3;
            // 
            // sub_BaoBiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.main_content_pl);
            this.Controls.Add(this.middle_pl);
            this.Controls.Add(this.left_top_pl);
            this.Controls.Add(this.menu_pl);
            this.Name = "sub_BaoBiao";
            this.Size = new System.Drawing.Size(572, 353);
            this.ResumeLayout(false);

        }

        #endregion

        #region 功能函数
            /// <summary>
            /// Reads this.Width and this.Height at call time, so the panels follow a later resize
            /// only if this is called again. Because loadMenus resets current_menu, the view opened
            /// at the end is always the checkout one, whatever was selected before.
            /// </summary>
            public void loadControls()
            {
                // Scaled gap left under the content panel, whose height is this.Height minus this
                // value.
                int top_height = CommonClass.ctlLayout.getLength(8);
                //左上角背景图片宽度为290，   
                this.left_top_pl.Width = CommonClass.ctlLayout.getLength(290);
                // The heading strip is pinned to the top-left corner at a scaled height of 41.
                this.left_top_pl.Height = CommonClass.ctlLayout.getLength(41);
                this.left_top_pl.Top = 0;
                this.left_top_pl.Left = 0;

                //中间部分宽度为10
                middle_pl.Width = CommonClass.ctlLayout.getLength(10);
                // The middle strip spans the full height and sits directly right of the heading
                // panel.
                middle_pl.Height = this.Height;
                middle_pl.Top = 0;
                middle_pl.Left = left_top_pl.Right;


                // The content panel fills everything right of the middle strip. For example, with
                // Width 800 and middle_pl.Right 300, it is 500 wide.
                main_content_pl.Width = this.Width - middle_pl.Right;
                main_content_pl.Height = this.Height - top_height;
                main_content_pl.Top = 0;
                main_content_pl.Left = middle_pl.Right;


                // The menu panel matches the heading width, is stacked directly below it and takes
                // the remaining height.
                menu_pl.Width = left_top_pl.Width;
                menu_pl.Height = this.Height - left_top_pl.Height;
                menu_pl.Top = left_top_pl.Bottom;
                menu_pl.Left = 0;

                // Order matters: loadMenus must fill menu_btn_lst and set current_menu before
                // menuBtnclick restyles the buttons and picks the view.
                loadMenus();
                this.menuBtnclick(current_menu);               
            }


            private void loadMenus()
            {
                // Removes the previous buttons so that a repeated call does not stack a second
                // column on top of the first.
                menu_pl.Controls.Clear();
                // Button width uses the same scaled 290 as the heading panel, so it matches
                // menu_pl's width.
                int menupl_widthi = CommonClass.ctlLayout.getLength(290);

                int btn_height = CommonClass.ctlLayout.getLength(60);


                // The buttons are collected in this local list and stored in the field only at the
                // end, once all are configured.
                List<Control> menu_btn_lst = new List<Control>();

                // Running index: each button takes i as its Tag, i is incremented, and Top uses i
                // - 1. So the button with Tag n sits at n * btn_height; for example, the third
                // button has Tag 2 and Top 2 * btn_height.
                int i = 0;
                
                #region  结账单
                myLabel label_changeaccept = new myLabel();

                label_changeaccept.Tag = i++;
                label_changeaccept.Name = Menus.jiezhang;//"结账单";

                label_changeaccept.setWidth(menupl_widthi);
                label_changeaccept.setHeight(btn_height);
                // The first button has Tag 0 and is placed at the top explicitly.
                label_changeaccept.Top = 0;
                label_changeaccept.Left = 0;
                // Every button shares menu_Click, which tells them apart only by Name.
                label_changeaccept.Click += menu_Click;
                menu_btn_lst.Add(label_changeaccept);
                #endregion


                #region  菜品汇总
                CommonClass.myLabel label_speedmenu = new myLabel();

                label_speedmenu.Tag = i++;
                label_speedmenu.Name = Menus.caiping;//"菜品汇总";

                label_speedmenu.setWidth(menupl_widthi);
                label_speedmenu.setHeight(btn_height);
                // i is already 2 here, so Top is btn_height * 1, directly under the first button.
                label_speedmenu.Top = btn_height * (i - 1);
                label_speedmenu.Left = 0;
                label_speedmenu.Click += menu_Click;
                menu_btn_lst.Add(label_speedmenu);
                #endregion

                #region   菜类汇总
                CommonClass.myLabel label_backmenu = new myLabel();

                label_backmenu.Tag = i++;
                label_backmenu.Name = Menus.cailei;//"菜类汇总";

                label_backmenu.setWidth(menupl_widthi);
                label_backmenu.setHeight(btn_height);
                label_backmenu.Top = btn_height * (i - 1);
                label_backmenu.Left = 0;
                label_backmenu.Click += menu_Click;
                menu_btn_lst.Add(label_backmenu);
                #endregion

                #region  日报表
                CommonClass.myLabel label_renewsettlement = new myLabel();

                label_renewsettlement.Tag = i++;
                label_renewsettlement.Name = Menus.ribaobiao;//"日报表";

                label_renewsettlement.setWidth(menupl_widthi);
                label_renewsettlement.setHeight(btn_height);
                label_renewsettlement.Top = btn_height * (i - 1);
                label_renewsettlement.Left = 0;
                label_renewsettlement.Click += menu_Click;
                menu_btn_lst.Add(label_renewsettlement);
                #endregion


                #region 月报表
                CommonClass.myLabel label_changebalance = new myLabel();

                label_changebalance.Tag = i++;
                label_changebalance.Name = Menus.yuebaobiao;//   "月报表";

                label_changebalance.setWidth(menupl_widthi);
                label_changebalance.setHeight(btn_height);
                label_changebalance.Top = btn_height * (i - 1);
                label_changebalance.Left = 0;
                label_changebalance.Click += menu_Click;
                menu_btn_lst.Add(label_changebalance);
                #endregion


                #region 退菜
                CommonClass.myLabel label_consumptionability = new myLabel();

                label_consumptionability.Tag = i++;
                label_consumptionability.Name = Menus.tuicai;//"退菜";

                label_consumptionability.setWidth(menupl_widthi);
                label_consumptionability.setHeight(btn_height);
                label_consumptionability.Top = btn_height * (i - 1);
                label_consumptionability.Left = 0;
                label_consumptionability.Click += menu_Click;
                menu_btn_lst.Add(label_consumptionability);
                #endregion

                //挂单
                CommonClass.myLabel label_guadan = new myLabel();

                label_guadan.Tag = i++;
                label_guadan.Name = Menus.guadan;//"挂单";

                label_guadan.setWidth(menupl_widthi);
                label_guadan.setHeight(btn_height);
                label_guadan.Top = btn_height * (i - 1);
                label_guadan.Left = 0;
                label_guadan.Click += menu_Click;
                menu_btn_lst.Add(label_guadan);

                //小票
                CommonClass.myLabel label_xiaopiao = new myLabel();

                // This is the eighth and last button: Tag 7 and Top 7 * btn_height, so the column
                // is 8 * btn_height tall.
                label_xiaopiao.Tag = i++;
                label_xiaopiao.Name = Menus.xiaopiao;//"营业报表（小票）";

                label_xiaopiao.setWidth(menupl_widthi);
                label_xiaopiao.setHeight(btn_height);
                label_xiaopiao.Top = btn_height * (i - 1);
                label_xiaopiao.Left = 0;
                label_xiaopiao.Click += menu_Click;
                menu_btn_lst.Add(label_xiaopiao);


                // Only from this point can refreshMenuBtnBg and later clicks see the new buttons.
                this.menu_btn_lst = menu_btn_lst;
                // The selection resets to the checkout entry on every rebuild, which overrides any
                // earlier selection by the time loadControls calls menuBtnclick.
                this.current_menu = Menus.jiezhang;
                // Images are applied while the buttons are only in the list; AddRange then places
                // all eight in the panel at once.
                this.refreshMenuBtnBg();
                menu_pl.Controls.AddRange(menu_btn_lst.ToArray());
            }
        #endregion

        #region event

        void menu_Click(object sender, EventArgs e)
        {
           // Assumes sender is one of the menu labels, whose Name is a Menus constant.
           String senderbtn = ((Control)sender).Name;
           // Clicking the already selected entry returns early, so its view is not disposed and
           // rebuilt.
           if (senderbtn == current_menu)//点击无效。3月17日，点击按钮闪一下。
           {
               return;
           }
            current_menu=senderbtn;
            this.menuBtnclick(current_menu);
        }

        /// <summary>
        /// Records the selection, restyles the buttons, empties the content panel, then adds a new
        /// report control docked to fill it. The ifs are independent, but at most one matches
        /// because the Menus values differ; a name matching none leaves the panel empty. A new
        /// control is created on every switch, so a view's state is not kept when leaving and
        /// returning.
        /// </summary>
        private void menuBtnclick(String btnname)
        {
            this.current_menu = btnname;
            this.refreshMenuBtnBg();
            // The old view is passed to appFunction.disposeControls before Clear removes it, so
            // the panel is empty when the new view is added.
            appFunction.disposeControls(main_content_pl);
            main_content_pl.Controls.Clear();

            // CompareTo returns 0 only when the two strings compare equal.
            if (btnname.CompareTo(Menus.caiping) == 0)//菜品汇总
            {
                baobiao_caiping ctl_ench = new baobiao_caiping();
                ctl_ench.Dock = DockStyle.Fill;
                main_content_pl.Controls.Add(ctl_ench);
            }

            if (btnname.CompareTo(Menus.cailei ) == 0)//菜类汇总
            {
                baobiao_cailei ctl_urging = new baobiao_cailei();
                ctl_urging.Dock = DockStyle.Fill;
                main_content_pl.Controls.Add(ctl_urging);
            }

            if (btnname.CompareTo(Menus.jiezhang ) == 0)//结账单
            {
                baobiao_jiezhang ctl_backmenu = new baobiao_jiezhang();
                ctl_backmenu.Dock = DockStyle.Fill;
                main_content_pl.Controls.Add(ctl_backmenu);
            }
            if (btnname.CompareTo(Menus.ribaobiao ) == 0)//日报表
            {
                baobiao_ribaobiao ctl_renewsetlement = new baobiao_ribaobiao();
                ctl_renewsetlement.Dock = DockStyle.Fill;
                main_content_pl.Controls.Add(ctl_renewsetlement);
            }
            if (btnname.CompareTo(Menus.yuebaobiao ) == 0)//月报表
            {
                baobiao_yuebaobiao ctl_changeblance = new baobiao_yuebaobiao();
                ctl_changeblance.Dock = DockStyle.Fill;
                main_content_pl.Controls.Add(ctl_changeblance);
            }
            if (btnname.CompareTo(Menus.tuicai) == 0)//退菜
            {
                // Despite its variable name, this branch creates the return-dish view, not the
                // pending-order one.
                baobiao_tuicai guadan = new baobiao_tuicai();
                guadan.Dock = DockStyle.Fill;
                main_content_pl.Controls.Add(guadan);
            }
            if (btnname.CompareTo(Menus.guadan) == 0)//挂单
            {
                //挂单
                baobiao_guadan guadan = new baobiao_guadan();
                guadan.Dock = DockStyle.Fill;
                main_content_pl.Controls.Add(guadan);
            }
            if (btnname.CompareTo(Menus.xiaopiao) == 0)//营业报表（小票）
            {
                //小票
                sub_baobiao_xiaopiao pl_xiaopiao = new sub_baobiao_xiaopiao();
                pl_xiaopiao.Dock = DockStyle.Fill;
                main_content_pl.Controls.Add(pl_xiaopiao);
            }
        }


        /// <summary>
        /// Walks every button and picks its image set by Name. The selected one gets only its _down
        /// image; every other one gets its normal, _down and _cover images through the
        /// three-argument setBg. The cast to myLabel holds for the list loadMenus builds, and a
        /// Name matching no branch is left unchanged.
        /// </summary>
        private void refreshMenuBtnBg()
        {
            foreach (Control ctl in menu_btn_lst)
            {
                if (Menus.caiping == ctl.Name)
                {
                    if (current_menu == ctl.Name)
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_caipinghuizhong_down);
                    }
                    else
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_caipinghuizhong,
                            evdarix.Properties.Resources.baobiao_btn_caipinghuizhong_down,
                            evdarix.Properties.Resources.baobiao_btn_caipinghuizhong_cover);
                    }
                }
                else if (Menus.cailei == ctl.Name)
                {
                    if (current_menu == ctl.Name)
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_caileihuizhong_down);
                    }
                    else
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_caileihuizhong,
                            evdarix.Properties.Resources.baobiao_btn_caileihuizhong_down,
                            evdarix.Properties.Resources.baobiao_btn_caileihuizhong_cover);
                    }
                }
                else if (Menus.jiezhang == ctl.Name)
                {
                    if (current_menu == ctl.Name)
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_jiezhangdan_down);
                    }
                    else
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_jiezhangdan,
                            evdarix.Properties.Resources.baobiao_btn_jiezhangdan_down,
                            evdarix.Properties.Resources.baobiao_btn_jiezhangdan_cover);
                    }
                }
                else if (Menus.guadan == ctl.Name)
                {
                    if (current_menu == ctl.Name)
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_guadan_down);
                    }
                    else
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_guadan,
                            evdarix.Properties.Resources.baobiao_btn_guadan_down,
                            evdarix.Properties.Resources.baobiao_btn_guadan_cover);
                    }
                }
                else if (Menus.ribaobiao == ctl.Name)
                {
                    if (current_menu == ctl.Name)
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_ribaobiao_down);
                    }
                    else
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_ribaobiao,
                            evdarix.Properties.Resources.baobiao_btn_ribaobiao_down,
                            evdarix.Properties.Resources.baobiao_btn_ribaobiao_cover);
                    }
                }
                else if (Menus.yuebaobiao == ctl.Name)
                {
                    if (current_menu == ctl.Name)
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_yuebaobiao_down);
                    }
                    else
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_yuebaobiao,
                            evdarix.Properties.Resources.baobiao_btn_yuebaobiao_down,
                            evdarix.Properties.Resources.baobiao_btn_yuebaobiao_cover);
                    }
                }
                else if (Menus.tuicai == ctl.Name)
                {
                    if (current_menu == ctl.Name)
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_tuicai_down);
                    }
                    else
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_tuicai,
                            evdarix.Properties.Resources.baobiao_btn_tuicai_down,
                            evdarix.Properties.Resources.baobiao_btn_tuicai_cover);
                    }
                }
                else if (Menus.xiaopiao == ctl.Name)
                {
                    // Same pattern for the last entry. Adding a Menus value means adding a label
                    // in loadMenus, a branch in menuBtnclick and a branch here.
                    if (current_menu == ctl.Name)
                    {

                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_xiaopiao_down);
                    }
                    else
                    {
                        ((CommonClass.myLabel)ctl).setBg(evdarix.Properties.Resources.baobiao_btn_xiaopiao,
                            evdarix.Properties.Resources.baobiao_btn_xiaopiao_down,
                            evdarix.Properties.Resources.baobiao_btn_xiaopiao_cover);
                    }
                }
                                    
            }
        }
        #endregion
    }
}
