/*
 * Lets the user enter a new mobile number, request an activation code for it, and confirm the
 * change. The constructor prepares a one-second countdown timer and sizes the control through
 * ctlLayout.getLength; the Load handler then lays out the designer controls and adds the countdown
 * label. Requesting a code validates the number, then either starts a background send with a
 * 60-step countdown or opens a sub_zhuche_duanxin dialog. Confirming compares the typed code with
 * sub_zhuche_duanxin.getActivcode, saves the number into currentInfo.current_shopinfo when a shop
 * record is loaded, and closes the host dlg_TMPL2, which must be stored in this control's Tag.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Drawing;
using System.ServiceProcess;
using System.Security.Cryptography;
using CommonClass;
using System.Management;
namespace evdarix
{
    public partial class zhuche_modifymobile : UserControl
    {
        /// <summary>
        /// Written to the host dialog's result only when the confirmation succeeds.
        /// </summary>
        public const int RESULT_OK = 1; 
        /// <summary>
        /// Countdown label laid over the get-code button; its Tag holds the remaining count as a
        /// boxed int.
        /// </summary>
        myLabel lb_daojishi = new myLabel();
        System.Windows.Forms.Timer daojishi_timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Stays empty unless OK succeeds, then holds the trimmed number the user confirmed.
        /// </summary>
        public String newtelnum = "";
        private delegate void MyInvoke();
        public zhuche_modifymobile()
        {
            InitializeComponent();
            // Ticks once per second; it stays off until a code request succeeds in starting.
            daojishi_timer.Interval = 1000;
            daojishi_timer.Tick += new EventHandler(daojishi_timer_Tick);
            daojishi_timer.Enabled = false;
            // Control size comes from ctlLayout.getLength, and loadControls later anchors the
            // bottom buttons to this size through their Parent.
            this.Width = ctlLayout.getLength(500);
            this.Height = ctlLayout.getLength(330);
        }
        private void loadControls()
        {
            //布局常量
            int left_start = ctlLayout.getLength(15);
            int lb_Width = ctlLayout.getLength(80);
            int control_splitorY = ctlLayout.getLength(10);
            int lb_Width_two = ctlLayout.getLength(172);
            int lb_Height = ctlLayout.getLength(56);
            Color bg_color = this.BackColor;
            int tb_width_mobile = ctlLayout.getLength(274);
            int tb_width_activeCode = ctlLayout.getLength(159);
            Font ft1 = new Font("宋体",ctlLayout.getLength(16));
            //-此部分为手机号-
            lb_mobile.AutoSize = false;
            lb_mobile.TextAlign = ContentAlignment.MiddleRight;
            lb_mobile.Font = ft1;
            lb_mobile.BackColor = bg_color;
            lb_mobile.Width = lb_Width_two;
            lb_mobile.Height = lb_Height;
            lb_mobile.Left = left_start;
            // The label's top reuses the lb_Width value as its vertical offset.
            lb_mobile.Top = lb_Width;
            //手机号输入
            tb_mobile.Width = tb_width_mobile;
            tb_mobile.Font = ft1;
            tb_mobile.Left = lb_mobile.Right;
            // Centres the box vertically on its label; with a label 56 high and a box 21 high the
            // offset is (56 - 21) / 2 = 17 by integer division.
            tb_mobile.Top = lb_mobile.Top + (lb_mobile.Height - tb_mobile.Height) / 2;
            //手机号结束

            //激活码
            lb_act.AutoSize = false;
            lb_act.TextAlign = ContentAlignment.MiddleRight;
            lb_act.Font = ft1;
            lb_act.BackColor = bg_color;
            lb_act.Width = lb_Width_two;
            lb_act.Height = lb_Height;
            // Stacks the code row directly under the mobile row.
            lb_act.Top = lb_mobile.Bottom;
            lb_act.Left = left_start;
            //激活码输入
            tb_activeCode.Width = tb_width_activeCode;
            tb_activeCode.Font = ft1;
            tb_activeCode.Left = lb_act.Right;
            tb_activeCode.Top = lb_act.Top + (lb_act.Height - tb_activeCode.Height) / 2;
            //免费获取激活码按钮
            btn_getactivecode.setText("");
            btn_getactivecode.Width = ctlLayout.getLength(104);
            btn_getactivecode.Height = ctlLayout.getLength(36);
            btn_getactivecode.Top = lb_act.Top + (lb_act.Height - btn_getactivecode.Height) / 2;
            // Right-aligns the get-code button with the mobile box so both rows end at the same
            // edge.
            btn_getactivecode.Left = tb_mobile.Right - btn_getactivecode.Width;
            btn_getactivecode.setBg(Properties.Resources.zhuche_btn_getActCode, Properties.Resources.zhuche_btn_getActCode_down, Properties.Resources.zhuche_btn_getActCode_cover);
            // The click handler is attached here instead of in the designer, so it is added each
            // time loadControls runs.
            btn_getactivecode.Click += new EventHandler(btn_getactivecode_Click);
            //倒计时，重新获取激活码按钮
            lb_daojishi.Font = new Font("宋体", ctlLayout.getLength(8));
            lb_daojishi.Width = ctlLayout.getLength(104);
            lb_daojishi.Height = ctlLayout.getLength(36);
            lb_daojishi.Top = btn_getactivecode.Top;
            // Sits exactly on top of the get-code button, so toggling Visible on the two swaps one
            // for the other.
            lb_daojishi.Left = btn_getactivecode.Left;
            lb_daojishi.Visible = false;
            lb_daojishi.setBg(Properties.Resources.zhuche_btn_daojishi);
            this.Controls.Add(lb_daojishi);
            //底部按钮放在最后
            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = ctlLayout.getLength(130);
            btn_cancel.Height = ctlLayout.getLength(37);
            btn_cancel.Left = left_start;
            // Parent is this control (added in InitializeComponent), so the button sits
            // control_splitorY above the bottom edge.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - control_splitorY;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = ctlLayout.getLength(130);
            btn_ok.Height = ctlLayout.getLength(37);
            // Mirrors the cancel button: right edge kept left_start in from the control's right
            // side.
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - left_start;
            btn_ok.Top = btn_cancel.Parent.Height - btn_cancel.Height - control_splitorY;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
        }
        private void daojishi_timer_Tick(object sender, EventArgs e)
        {
            // Ticks while the countdown is hidden do nothing.
            if (lb_daojishi.Visible == false) return;
            int now = (int)lb_daojishi.Tag - 1;
            // Starting from Tag = 60, the label shows 59 down to 1; on the 60th tick now reaches
            // 0, the button returns and the timer stops.
            if (0 >= now)
            {
                btn_getactivecode.Visible = true;
                lb_daojishi.Visible = false;
                daojishi_timer.Enabled = false;
                return;
            }
            lb_daojishi.Tag = now;
            MyInvoke mi = delegate()
            {
                lb_daojishi.setText(now.ToString() + Properties.Resources.sub_zhuche_duanxin_chongxinhuoqu);
            };
            // Invoke runs the text update on the label's thread and waits for it.
            this.lb_daojishi.Invoke(mi);
        }
        /// <summary>
        /// Validates the number and code on OK; a successful match also stops the countdown.
        /// </summary>
        private bool checkActCode()
        {
            // Rejects numbers of six characters or fewer after trimming, clearing any typed code.
            if (6 >= tb_mobile.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shushoujihao);
                tb_activeCode.Clear();
                tb_mobile.Focus();
                return false;
            }
            if (!commonFunction.ValidateMobile(tb_mobile.Text.Trim()))
            {
                MessageBox.Show(this, Properties.Resources.zhuche_modifymobile_checkActCode_shuyouxiaoshoujihao);
                tb_activeCode.Clear();
                tb_mobile.Focus();
                return false;
            }
            // The expected code is computed locally from the trimmed number and compared exactly
            // with the untrimmed code box text.
            String Code = sub_zhuche_duanxin.getActivcode(tb_mobile.Text.Trim(),true);
            if (Code == tb_activeCode.Text)
            {
                daojishi_timer.Enabled = false;
                return true;
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.zhuche_modifymobile_checkActCode_jihuomabuzhengqu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return false;
            }
        }
        private void btn_getactivecode_Click(object sender, EventArgs e)
        {
            // Here numbers shorter than six characters are rejected, so six characters pass on to
            // ValidateMobile.
            if (6 > tb_mobile.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shushoujihao);
                tb_mobile.Focus();
                return;
            }
            if (!commonFunction.ValidateMobile(tb_mobile.Text.Trim()))
            {
                MessageBox.Show(this, Properties.Resources.zhuche_modifymobile_checkActCode_shuyouxiaoshoujihao);
                tb_mobile.Focus();
                return;
            }
            // When appFunction.initServerIpAndPath returns true, the send runs on a new thread
            // while the countdown begins immediately on the UI thread.
            if (appFunction.initServerIpAndPath())
            {
                Thread th = new Thread(getCheckMsg_thread);
                th.Start();
                lb_daojishi.Tag = 60;
                btn_getactivecode.Visible = false;
                lb_daojishi.Visible = true;
                daojishi_timer.Enabled = true;
            }
            else
            {
                // Otherwise activation moves to a sub_zhuche_duanxin dialog owned by this control.
                sub_zhuche_duanxin sub = new sub_zhuche_duanxin(tb_mobile.Text.Trim()); ;
                dlg_TMPL2.load_dlg(this, sub, Properties.Resources.zhuche_modifymobile_checkActCode_shuyouxiaoshoujihao_duanxinjihuo);
            }
        }
        private void getCheckMsg_thread()
        {
            int result;
            // The message sent is "OBROTIX" followed by the same code checkActCode expects for
            // this number.
            result = processor.obrotix_checkMsg(tb_mobile.Text.Trim(), "OBROTIX" + sub_zhuche_duanxin.getActivcode(tb_mobile.Text.Trim(),true));
            // Any result other than 2 falls back to the sub_zhuche_duanxin dialog, opened with a
            // null owner from this background thread.
            if (2 != result)
            {
                sub_zhuche_duanxin sub = new sub_zhuche_duanxin(tb_mobile.Text.Trim()); ;
                dlg_TMPL2.load_dlg(null, sub, Properties.Resources.zhuche_modifymobile_checkActCode_shuyouxiaoshoujihao_duanxinjihuo);
            }
        }
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Stops the countdown before the host dialog closes.
            daojishi_timer.Enabled = false;
            (this.Tag as dlg_TMPL2).Close();
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (!checkActCode()) return;
            // With no shop record loaded, nothing is saved and only newtelnum and the dialog
            // result are set.
            if (currentInfo.current_shopinfo != null)
            {
                currentInfo.current_shopinfo["lianxiren_dianhua"] = tb_mobile.Text.Trim();
                currentInfo.current_shopinfo["flag_zhuche"] = "1";
                int rst = processor.saveShopInfo(currentInfo.current_shopinfo);
                // On -1 the edited record is kept in memory and the dialog stays open.
                if (-1 == rst)
                {
                    MessageBox.Show(this, Properties.Resources.zhuche_modifymobile_btn_ok_Click_tijiaoshibai);
                    return;
                }
                else if (2 != rst)
                {
                    // Any result other than -1 or 2 reports failure and reloads the shop record,
                    // discarding the edits made above.
                    MessageBox.Show(this, Properties.Resources.zhuche_modifymobile_btn_ok_Click_xiugaishibai);
                    currentInfo.current_shopinfo = appFunction.loadShopInfo();
                    return;
                }
                else
                {
                    // Result 2 counts as success; the record is reloaded from
                    // appFunction.loadShopInfo.
                    currentInfo.current_shopinfo = appFunction.loadShopInfo();
                }
            }
            newtelnum = tb_mobile.Text.Trim();
            (this.Tag as dlg_TMPL2).result = RESULT_OK ;
            (this.Tag as dlg_TMPL2).Close(); 
        }

        private void zhuche_modifymobile_Load(object sender, EventArgs e)
        {
            // Layout runs here, after the constructor has set the final size that the bottom
            // buttons are anchored to.
            loadControls();
            tb_mobile.Focus();
        }
    }
}
