/*
 * Builds a settings screen from a header image, a vertical divider, a column of ten menu labels
 * and a right-hand content panel, and opens the matching settings dialog when a label is chosen.
 * loadControls must be called once the control has its final size: it positions the panels, then
 * calls loadMenus to create the labels, then calls menuBtnclick for the selected entry.
 * current_menu is the shared state: menu_Click and menuBtnclick set it, and refreshMenuBtnBg reads
 * it to pick each label's background. Menu entries are identified only by their Name, which is one
 * of the Menus string constants, so every comparison is plain string equality.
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
    /// <summary>
    ///  系统设置
    /// </summary>
    public class sub_SheZhi : UserControl
    {
        private IContainer components;
        private Panel menu_pl;
        private Panel main_content_pl;
        private Panel middle_pl;
        private Panel left_top_pl;
        private List<Control> menu_btn_lst;
        private String current_menu = String.Empty;

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// UserControl release the child controls and the handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the four panels with fixed design-time positions and sizes; loadControls later
        /// overwrites all of these positions and sizes at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.menu_pl = new Panel();
            this.main_content_pl = new Panel();
            this.left_top_pl = new Panel();
            this.middle_pl = new Panel();
            this.SuspendLayout();
            // 
            // menu_pl
            // 
            this.menu_pl.Location = new Point(13, 49);
            this.menu_pl.Name = "menu_pl";
            this.menu_pl.Size = new Size(177, 321);
            this.menu_pl.TabIndex = 0;
            // 
            // main_content_pl
            // 
            this.main_content_pl.Location = new Point(240, 14);
            this.main_content_pl.Name = "main_content_pl";
            this.main_content_pl.Size = new Size(244, 356);
            this.main_content_pl.TabIndex = 0;
            // 
            // left_top_pl
            // 
            this.left_top_pl.BackgroundImage = Properties.Resources.shezhi_top_left;
            this.left_top_pl.BackgroundImageLayout = ImageLayout.Stretch;
            this.left_top_pl.Location = new Point(13, 14);
            this.left_top_pl.Name = "left_top_pl";
            this.left_top_pl.Size = new Size(177, 29);
            this.left_top_pl.TabIndex = 0;
            // 
            // middle_pl
            // 
            this.middle_pl.BackgroundImage = Properties.Resources.shezhi_middle;
            this.middle_pl.BackgroundImageLayout = ImageLayout.Stretch;
            this.middle_pl.Location = new Point(211, 17);
            this.middle_pl.Name = "middle_pl";
            this.middle_pl.Size = new Size(10, 353);
            this.middle_pl.TabIndex = 0;
            // 
            // sub_SheZhi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.left_top_pl);
            this.Controls.Add(this.middle_pl);
            this.Controls.Add(this.menu_pl);
            this.Controls.Add(this.main_content_pl);
            this.Name = "sub_SheZhi";
            this.Size = new Size(509, 385);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Panels exist only after InitializeComponent, so the menu background colour can only be
        /// set after it runs.
        /// </summary>
        public sub_SheZhi()
        {
            InitializeComponent();
            menu_pl.BackColor = Color.FromArgb(246, 244, 238);
        }

        /// <summary>
        /// 加载控件
        /// </summary>
        public void loadControls()
        {
            //左
            left_top_pl.Width = ctlLayout.getLength(290);
            // The header's width is reused below as the menu column width, and its height is
            // subtracted from the menu height, so the header must be sized first.
            left_top_pl.Height = ctlLayout.getLength(41);
            left_top_pl.Top = 0;
            left_top_pl.Left = 0;
            //中
            middle_pl.Width = ctlLayout.getLength(10);
            // The divider and the content panel both take this.Height, so the control must already
            // have its final size before loadControls runs.
            middle_pl.Height = this.Height;
            middle_pl.Top = 0;
            middle_pl.Left = left_top_pl.Right;
            //右
            main_content_pl.Width = this.Width - (middle_pl.Right);
            main_content_pl.Height = this.Height;
            main_content_pl.Top = 0;
            main_content_pl.Left = middle_pl.Right;
            //左-下
            menu_pl.Width = left_top_pl.Width;
            // The menu column fills the height below the header; the ten labels from loadMenus
            // need ten label heights, and their fit is not checked here.
            menu_pl.Height = this.Height - left_top_pl.Height;
            menu_pl.Top = left_top_pl.Bottom;
            menu_pl.Left = 0;
            //调用函数
            loadMenus();
            menuBtnclick(current_menu);
        }
        /// <summary>
        /// 加载菜单
        /// </summary>
        private void loadMenus()
        {
            // Removes any labels from an earlier call so repeated loadControls calls do not stack
            // duplicate labels; the old labels are removed but not disposed here.
            menu_pl.Controls.Clear();

            int width = ctlLayout.getLength(290);
            int height = ctlLayout.getLength(60);
            List<Control> all_btn_lst = new List<Control>();
            // Each label gets Tag = i before i is incremented, so after the increment Top = height
            // * (i - 1) equals height * Tag; for example, the third label has Tag 2 and, with
            // height 60, Top 120.
            int i =0;
            // The first label is placed at Top 0 directly; every later block repeats the same
            // steps with a different Menus name.
            myLabel lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.tianjian_caiping;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = 0;
            lab.Left = 0;
            // Every label shares menu_Click, which tells them apart only by Name, so each Name
            // must be a distinct Menus constant.
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);
            lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.tianjian_desktop;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = height * (i - 1);
            lab.Left = 0;
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);
            lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.tianjian_user;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = height * (i - 1);
            lab.Left = 0;
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);
            lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.teisuyaoqiu;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = height * (i - 1);
            lab.Left = 0;
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);
            lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.printsetting;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = height * (i - 1);
            lab.Left = 0;
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);
            lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.tuicailiyou;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = height * (i - 1);
            lab.Left = 0;
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);
            lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.wangluoban;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = height * (i - 1);
            lab.Left = 0;
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);
            lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.weixinshezhi;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = height * (i - 1);
            lab.Left = 0;
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);
            lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.shouyingtiaoshezhi;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = height * (i - 1);
            lab.Left = 0;
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);


            lab = new myLabel();
            lab.Tag = i++;
            lab.Name = Menus.othersetting;
            lab.setWidth(width);
            lab.setHeight(height);
            lab.Top = height * (i - 1);
            lab.Left = 0;
            lab.Click += new EventHandler(menu_Click);
            all_btn_lst.Add(lab);

            // The list order fixes both the stacking order and which entry counts as first.
            menu_btn_lst = all_btn_lst;
            // Selecting the first entry here means any earlier selection is lost on every reload.
            current_menu = menu_btn_lst[0].Name;
            // Backgrounds are assigned before the labels are added to the panel, so they appear
            // with the right images straight away.
            refreshMenuBtnBg();
            menu_pl.Controls.AddRange(all_btn_lst.ToArray());

        }
        /// <summary>
        ///   菜单标签事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_Click(object sender, EventArgs e)
        {
            // Only the Name is read, so any control with a Menus name could drive this handler.
            String menuname = ((Control)sender).Name;

            // Clicking the entry that is already current does nothing. Because current_menu stays
            // set after its dialog closes, that entry's dialog opens again only after another
            // entry has been chosen.
            if (menuname == current_menu)
            {
                return;
            }
            current_menu = menuname;
            menuBtnclick(current_menu);


        }
        /// <summary>
        /// 菜单按钮 动作
        /// </summary>
        /// <param name="btnname"></param>
        public void menuBtnclick(String btnname)
        {
            // Setting current_menu here as well as in menu_Click lets outside callers select an
            // entry directly through this public method.
            current_menu = btnname;
            // refreshMenuBtnBg walks menu_btn_lst, which stays null until loadMenus has run, so
            // calling this method before loadControls throws a NullReferenceException.
            refreshMenuBtnBg();
            // The content panel is emptied and its controls disposed on every selection; this
            // happens before the name is matched, so an unknown name still clears the panel.
            appFunction.disposeControls(main_content_pl);
            main_content_pl.Controls.Clear();

            #region 菜类菜品维护
            // Each branch builds a new settings control and hosts it in a modal fr_TEMPLE_SheZhi
            // titled by the same Menus constant. ShowDialog blocks until the dialog closes, and a
            // name that matches no branch opens nothing.
            if (Menus.tianjian_caiping == btnname)
            {
                //打开画面
                sub_SheZhi_CaiPing_v2 sub_con= new sub_SheZhi_CaiPing_v2();
                fr_TEMPLE_SheZhi fr=new fr_TEMPLE_SheZhi(Menus.tianjian_caiping,sub_con);
                fr.ShowDialog();

                // Nothing follows the if/else chain, so this early return and the ones in other
                // branches behave the same as falling through to the end.
                return;
            }
            #endregion
            #region 用户维护
            else if (Menus.tianjian_user == btnname)
            {

                sub_shezhi_user_v2 sub_con = new sub_shezhi_user_v2();
                fr_TEMPLE_SheZhi fr = new fr_TEMPLE_SheZhi(Menus.tianjian_user, sub_con);
                fr.ShowDialog();

                return;
            }
            #endregion
            #region 餐桌信息维护
            else if (Menus.tianjian_desktop == btnname)
            {
                sub_SheZhi_AreaDesk_v2 sub_con = new sub_SheZhi_AreaDesk_v2();
                fr_TEMPLE_SheZhi fr = new fr_TEMPLE_SheZhi(Menus.tianjian_desktop, sub_con);
                fr.ShowDialog();

            }
            #endregion
            #region 特殊要求
            else if (Menus.teisuyaoqiu == btnname)
            {
                sub_SheZhi_Te_v2 sub_con = new sub_SheZhi_Te_v2();
                fr_TEMPLE_SheZhi fr = new fr_TEMPLE_SheZhi(Menus.teisuyaoqiu, sub_con);
                fr.ShowDialog();

            }
            #endregion
            #region 打印设置
            else if (Menus.printsetting == btnname)
            {
                sub_Shezhi_printer_v2 sub_con = new sub_Shezhi_printer_v2();
                fr_TEMPLE_SheZhi fr = new fr_TEMPLE_SheZhi(Menus.printsetting, sub_con);
                fr.ShowDialog();

                return;
            }
            #endregion
            #region 退菜理由
            else if (Menus.tuicailiyou == btnname)
            {
                sub_SheZhi_tuicailiyou_v2 sub_con = new sub_SheZhi_tuicailiyou_v2();
                fr_TEMPLE_SheZhi fr = new fr_TEMPLE_SheZhi(Menus.tuicailiyou, sub_con);
                fr.ShowDialog();
            }
            #endregion
            #region 网络版设置
            else if (Menus.wangluoban == btnname)
            {
                sub_SheZhi_wangluoban_v2 sub_con = new sub_SheZhi_wangluoban_v2();
                fr_TEMPLE_SheZhi fr = new fr_TEMPLE_SheZhi(Menus.wangluoban, sub_con);
                fr.ShowDialog();
            }
            #endregion
            #region
            else if (Menus.weixinshezhi == btnname)
            {
                sub_SheZhi_weixinshezhi sub_con = new sub_SheZhi_weixinshezhi();
                fr_TEMPLE_SheZhi fr = new fr_TEMPLE_SheZhi(Menus.weixinshezhi, sub_con);
                fr.ShowDialog();
            }
            #endregion
            #region
            else if (Menus.shouyingtiaoshezhi == btnname)
            {
                sub_SheZhi_shouyingtiaoshezhi sub_con = new sub_SheZhi_shouyingtiaoshezhi();
                fr_TEMPLE_SheZhi fr = new fr_TEMPLE_SheZhi(Menus.shouyingtiaoshezhi, sub_con);
                fr.ShowDialog();
            }
            #endregion
            #region 其它设置
            else if (Menus.othersetting == btnname)
            {
                sub_SheZhi_other_v2 sub_con = new sub_SheZhi_other_v2();
                fr_TEMPLE_SheZhi fr = new fr_TEMPLE_SheZhi(Menus.othersetting, sub_con);
                fr.ShowDialog();

            }
            #endregion


        }
        /// <summary>
        /// 刷新菜单按钮背景
        /// </summary>
        private void refreshMenuBtnBg()
        {
            // Gives the label whose Name equals current_menu the single _down image and every
            // other label its plain, _down and _cover images. If current_menu matches no label,
            // every label gets the three-image form.
            foreach (Control item in menu_btn_lst)
            {
                #region 菜类菜品维护
                // The item is cast to myLabel without a check; this works because loadMenus puts
                // only myLabel instances in menu_btn_lst.
                if (Menus.tianjian_caiping == item.Name)
                {
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_tianjiacaiping_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_tianjiacaiping
                            , Properties.Resources.shezhi_btn_tianjiacaiping_down
                            , Properties.Resources.shezhi_btn_tianjiacaiping_cover);

                    }
                }
                #endregion
                #region 餐桌信息维护
                else if (Menus.tianjian_desktop == item.Name)
                {
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_tianjiachanzuo_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_tianjiachanzuo
                            , Properties.Resources.shezhi_btn_tianjiachanzuo_down
                            , Properties.Resources.shezhi_btn_tianjiachanzuo_cover
                            );
                    }
                }
                #endregion
                #region 用户维护
                else if (Menus.tianjian_user == item.Name)
                {
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_tianjiayuangong_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_tianjiayuangong
                            , Properties.Resources.shezhi_btn_tianjiayuangong_down
                            , Properties.Resources.shezhi_btn_tianjiayuangong_cover
                            );
                    }
                }
                #endregion
                #region 特殊要求
                else if (Menus.teisuyaoqiu == item.Name)
                {
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_teshuyaoqiu_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_teshuyaoqiu
                            , Properties.Resources.shezhi_btn_teshuyaoqiu_down
                            , Properties.Resources.shezhi_btn_teshuyaoqiu_cover
                            );
                    }
                }
                #endregion
                #region 打印设置
                else if (Menus.printsetting == item.Name)
                {
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_dayingshezhi_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_dayingshezhi
                            , Properties.Resources.shezhi_btn_dayingshezhi_down
                            , Properties.Resources.shezhi_btn_dayingshezhi_cover
                            );
                    }
                }
                #endregion
                #region 退菜理由
                else if (Menus.tuicailiyou == item.Name)
                {
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_tuicailiyou_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_tuicailiyou
                            , Properties.Resources.shezhi_btn_tuicailiyou_down
                            , Properties.Resources.shezhi_btn_tuicailiyou_cover
                            );
                    }
                }
                #endregion
                #region 网络版设置
                else if (Menus.wangluoban == item.Name)
                {
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_wangluoban_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_wangluoban
                            , Properties.Resources.shezhi_btn_wangluoban_down
                            , Properties.Resources.shezhi_btn_wangluoban_cover
                            );
                    }
                }
                #endregion
                #region
                else if (Menus.weixinshezhi == item.Name)
                {
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_weixinshezhi_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_weixinshezhi
                            , Properties.Resources.shezhi_btn_weixinshezhi_down
                            , Properties.Resources.shezhi_btn_weixinshezhi_cover
                            );
                    }
                }
                #endregion
                #region 收银条
                else if (Menus.shouyingtiaoshezhi == item.Name)
                {
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_shouyingtiaoshezhi_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_shouyingtiaoshezhi
                            , Properties.Resources.shezhi_btn_shouyingtiaoshezhi_down
                            , Properties.Resources.shezhi_btn_shouyingtiaoshezhi_cover
                            );
                    }
                }
                #endregion
                #region 其它设置
                else if (Menus.othersetting == item.Name)
                {
                    // The last branch handles othersetting; a label whose Name matched none of
                    // these constants would keep whatever background it already had.
                    if (current_menu == item.Name)
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_qitashezhi_down);
                    }
                    else
                    {
                        ((myLabel)item).setBg(Properties.Resources.shezhi_btn_qitashezhi
                            , Properties.Resources.shezhi_btn_qitashezhi_down
                            , Properties.Resources.shezhi_btn_qitashezhi_cover
                            );
                    }
                }
                #endregion

            }
        }

        /// <summary>
        /// Holds the ten menu keys. Each value is used as a label's Name, as the dialog title
        /// passed to fr_TEMPLE_SheZhi, and as the selection key, so changing a value changes all
        /// three together.
        /// </summary>
        public class Menus
        {
            /// <summary>
            /// Being first in loadMenus makes this the entry selected and opened whenever
            /// loadControls runs.
            /// </summary>
            public const String tianjian_caiping = "菜类菜品维护";
            public const String tianjian_desktop = "餐桌信息维护";
            public const String tianjian_user = "用户维护";
            public const String teisuyaoqiu = "特殊要求";
            public const String printsetting = "打印设置";
            public const String tuicailiyou = "退菜理由";
            public const String wangluoban = "网络版设置";
            public const String weixinshezhi = "微信设置";
            public const String shouyingtiaoshezhi = "收银条信息设置";
            /// <summary>
            /// Values must stay unique, because both click handling and background selection find
            /// an entry by string equality on these values.
            /// </summary>
            public const String othersetting = "其它设置";
        }
    }
}
