/*
 * Runs the checkout of one order: on Load it lays out all panels, shows the order header and item
 * grid, works out the amount due and lets the cashier split it across payment boxes.
 * refreshXiaofeixinxi is the hub: a change of member card, custom discount, direct discount or
 * rounding mode goes through it, and it rewrites currentorder._totalMoney_needpay, the labels, the
 * card and cash boxes and the grid. Payment boxes feed currentorder.payitems through
 * tb_pay_Changed. Confirming runs order_jiezhang, which calls guadan when cbb_isGuaDan is checked
 * and jiezhang otherwise; result becomes RESULT_OK only when that path completes.
 */
namespace evdarix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using LitJson;

    /// <summary>
    /// Every value the form computes or the cashier enters is written into currentorder, so order
    /// methods such as refreshZhaoning, refreshShishou, jiezhang and guadan work from the state
    /// this form leaves there. Most child controls are built in code by the load methods rather
    /// than in InitializeComponent.
    /// </summary>
    public class fr_JieZhang : Form
    {
        private IContainer components;
        private Panel order_sum_pl;
        /// <summary>
        /// Values for result; the form never writes RESULT_CANCEL itself and relies on result
        /// starting at 1.
        /// </summary>
        public const int RESULT_OK = 0;
        public const int RESULT_CANCEL = 1;
        private Panel order_detail_pl;
        private Panel order_xiaoji_pl;
        private Panel beizhu_pl;
        private Panel foodswork_pl;
        private Panel pay_pl;
        private Panel guadan_shouming_pl;
        private Panel workmenu_pl;
        private Panel left_pl;
        private Panel right_pl;
        private Panel title_pl;
        private CommonClass.myLabel btn_close;
        private CommonClass.myLabel lb_loginuser;
        private CommonClass.myLabel title;
        private CommonClass.myLabel btn_min;
        private Panel xiaofeixinxi_pl;
        private Panel middle_pl;
        private Panel right_bottom_pl;
        /// <summary>
        /// Starts as RESULT_CANCEL and is set to RESULT_OK only in the last steps of
        /// order_jiezhang, after a successful guadan or jiezhang; closing by the close button, the
        /// cancel button or any early return in order_jiezhang leaves it at 1.
        /// </summary>
        public int result = 1;
        /// <summary>
        /// Placeholder until the constructor replaces it with the order passed in; the load methods
        /// run on Load and so already see that order.
        /// </summary>
        private order currentorder = new order();
        private string obrotix_shopid = string.Empty;//营销平台优惠券所属店铺（结账付款后按此标为已用）
        /// <summary>
        /// These five boxes keep their declaration instances: loadAllPay places them in pay_pl, and
        /// refreshXiaofeixinxi and refreshShishouZhaoning write into them. tb_paycash and
        /// tb_huiyuankajinger are filled by refreshXiaofeixinxi, tb_youhui is the row tagged
        /// OTHER2, and tb_zhaoning and tb_money_shishou are read-only results.
        /// </summary>
        private TextBox tb_paycash = new TextBox();
        private TextBox tb_youhui = new TextBox();
        private TextBox tb_huiyuankajinger = new TextBox();
        private TextBox tb_zhaoning = new TextBox();
        private TextBox tb_money_shishou = new TextBox();
        /// <summary>
        /// ccb_YinshouAct, cbb_isGuaDan, tb_mianqulingtou, tb_huiyuan and the labels below are
        /// replaced by new instances in loadXiaofeixinxi or loadBeizhu, some only when their row is
        /// shown; handlers and later reads use the replacements, so code that touches them must run
        /// after Load.
        /// </summary>
        private ComboBox ccb_YinshouAct = new ComboBox();
        private CheckBox cbb_isGuaDan = new CheckBox();
        private TextBox tb_mianqulingtou = new TextBox();
        private CommonClass.myLabel mylb_yingshou = new CommonClass.myLabel();
        private CommonClass.myLabel mylb_zhekou = new CommonClass.myLabel();
        private CommonClass.myLabel mlb_huiyuanleixing = new CommonClass.myLabel();
        private CommonClass.myLabel mlb_huiyuanzhekoujinger = new CommonClass.myLabel();
        private CommonClass.myLabel mlb_huiyuanyuer = new CommonClass.myLabel();
        private CommonClass.myLabel mlb_huiyuanbeizhu = new CommonClass.myLabel();
        private CommonClass.myLabel mlb_wx_huiyuan = new CommonClass.myLabel();
        private TextBox tb_huiyuan = new TextBox();
        private CommonClass.myLabel mlb_obrotix_youhuiquan_money = new CommonClass.myLabel();
        private CommonClass.myLabel mlb_obrotix_youhuiquan = new CommonClass.myLabel();
        /// <summary>
        /// Caption of the confirm button and the first word of the success and failure messages in
        /// order_jiezhang; loadWorkMenu swaps it for a resource string when the order's _danState
        /// is 已结账.
        /// </summary>
        private string qingtai_jiezhang = "结账";
        /// <summary>
        /// Set by zhekou_Click after the custom-discount dialog is accepted. While true,
        /// refreshXiaofeixinxi skips setZheKou with the card and obrotix rates and keeps the
        /// per-item discounts from that dialog; any change of member card resets it to false.
        /// </summary>
        private bool hasZhidingyizhekou;
        /// <summary>
        /// Single grid instance: loadOrderDetail adds it to order_detail_pl, and
        /// loadDgv_order_items rebinds its DataSource after each recalculation.
        /// </summary>
        private DataGridView dgv_order_items = new DataGridView();

        /// <summary>
        /// InitializeComponent gives only designer positions; real sizes come from loadControls on
        /// Load, which reads currentorder, so the order must be stored here before the form is
        /// shown.
        /// </summary>
        public fr_JieZhang(order od)
        {
            this.InitializeComponent();
            this.currentorder = od;
            this.left_pl.BackColor = Color.FromArgb(0x7f, 0x7f, 0x7f);
            this.right_bottom_pl.BackColor = Color.FromArgb(0xf6, 0xf4, 0xee);
        }

        /// <summary>
        /// Each edit of the note box is trimmed into _endNote. The prompt text set by loadBeizhu is
        /// written before this handler is attached, so _endNote stays as it was until the cashier
        /// types.
        /// </summary>
        private void beizhu_TextChanged(object sender, EventArgs e)
        {
            this.currentorder._endNote = ((TextBox) sender).Text.Trim();
        }

        /// <summary>
        /// Closes without touching result, so it stays at RESULT_CANCEL unless order_jiezhang
        /// already finished.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.closefr();
            this.Close();
        }

        private void btn_min_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Applies the rounding mode to the pre-rounding amount _totalMoney_needpay_noweishuchuli
        /// and stores the outcome in _totalMoney_needpay. The amount is first turned into whole
        /// thousandths with Convert.ToInt32, which throws OverflowException once the thousandths
        /// pass the Int32 range. The handler reads SelectedIndex rather than its arguments, so
        /// refreshXiaofeixinxi can call it with a null sender and null args.
        /// </summary>
        private void ccb_YinshouAct_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.ccb_YinshouAct.SelectedIndex;
            if (selectedIndex >= 0)
            {
                if (1 == selectedIndex)
                {
                    // Index 1 drops down to a multiple of ten: 123.456 gives 123456 thousandths,
                    // divided by 10000 is 12, times 10 is 120.
                    this.currentorder._totalMoney_needpay = (decimal) ((Convert.ToInt32((decimal) (this.currentorder._totalMoney_needpay_noweishuchuli * 1000M)) / 0x2710) * 10);
                }
                else if (2 == selectedIndex)
                {
                    // Index 2 drops the fractional part: 123456 / 1000 is 123, so 123.456 becomes
                    // 123.
                    this.currentorder._totalMoney_needpay = (decimal) (Convert.ToInt32((decimal) (this.currentorder._totalMoney_needpay_noweishuchuli * 1000M)) / 0x3e8);
                }
                else if (selectedIndex == 0)
                {
                    // Index 0 rounds half up to a whole unit by the remainder in thousandths:
                    // 123.456 leaves 456, below 500, so 123; 123.5 leaves 500, so 124.
                    if (500 > (Convert.ToInt32((decimal) (this.currentorder._totalMoney_needpay_noweishuchuli * 1000M)) % 0x3e8))
                    {
                        this.currentorder._totalMoney_needpay = (decimal) (Convert.ToInt32((decimal) (this.currentorder._totalMoney_needpay_noweishuchuli * 1000M)) / 0x3e8);
                    }
                    else
                    {
                        this.currentorder._totalMoney_needpay = (decimal) ((Convert.ToInt32((decimal) (this.currentorder._totalMoney_needpay_noweishuchuli * 1000M)) / 0x3e8) + 1);
                    }
                }
                // The new amount is shown at once, and refreshShishouZhaoning is rerun because the
                // amount due just changed.
                this.mylb_yingshou.setText(Properties.Resources.yingshoujine + "：￥" + this.currentorder._totalMoney_needpay.ToString("0.00"), ContentAlignment.MiddleLeft);
                this.refreshShishouZhaoning();
            }
        }

        /// <summary>
        /// Checking the box needs hasRight_user with "12"; a user without it must pass the
        /// sub_Right_shouquan dialog built with "15", and any dialog result other than 1 unchecks
        /// the box. Unchecking fires this handler again, but with Checked false it does nothing.
        /// </summary>
        private void cbb_isGuaDan_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.cbb_isGuaDan.Checked && !sub_SheZhi_right.hasRight_user(currentInfo.current_user_id, "12"))
            {
                sub_Right_shouquan myctl = new sub_Right_shouquan("15");
                if (1 != dlg_TMPL2.load_dlg(this, myctl, Properties.Resources.fr_XiaoShouShouYing_shouquan))
                {
                    this.cbb_isGuaDan.Checked = false;
                }
            }
        }

        private void closefr()
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// loadControls builds all child controls and fills them from currentorder; focus then
        /// moves to the cash box, replacing the focus loadLoginUer gave the login label.
        /// </summary>
        private void fr_JieZhang_Load(object sender, EventArgs e)
        {
            this.loadControls();
            this.tb_paycash.Focus();
        }

        private void fr_JieZhang_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Creates the panels, nests them and wires the title buttons, Load and SizeChanged; the
        /// locations and sizes set here are overwritten by loadControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.guadan_shouming_pl = new Panel();
            this.workmenu_pl = new Panel();
            this.order_detail_pl = new Panel();
            this.order_xiaoji_pl = new Panel();
            this.beizhu_pl = new Panel();
            this.foodswork_pl = new Panel();
            this.left_pl = new Panel();
            this.xiaofeixinxi_pl = new Panel();
            this.pay_pl = new Panel();
            this.right_pl = new Panel();
            this.right_bottom_pl = new Panel();
            this.order_sum_pl = new Panel();
            this.middle_pl = new Panel();
            this.title_pl = new Panel();
            this.btn_close = new CommonClass.myLabel();
            this.lb_loginuser = new CommonClass.myLabel();
            this.title = new CommonClass.myLabel();
            this.btn_min = new CommonClass.myLabel();
            this.left_pl.SuspendLayout();
            this.right_pl.SuspendLayout();
            this.right_bottom_pl.SuspendLayout();
            this.title_pl.SuspendLayout();
            base.SuspendLayout();
            this.guadan_shouming_pl.Location = new Point(0x10, 0x3b);
            this.guadan_shouming_pl.Name = "guadan_shouming_pl";
            this.guadan_shouming_pl.Size = new Size(0x59, 0x24);
            this.guadan_shouming_pl.TabIndex = 0;
            this.workmenu_pl.Location = new Point(0x9b, 0xda);
            this.workmenu_pl.Name = "workmenu_pl";
            this.workmenu_pl.Size = new Size(0x7b, 0x2e);
            this.workmenu_pl.TabIndex = 0;
            this.order_detail_pl.Location = new Point(13, 0x2e);
            this.order_detail_pl.Name = "order_detail_pl";
            this.order_detail_pl.Size = new Size(200, 0x93);
            this.order_detail_pl.TabIndex = 0;
            this.order_xiaoji_pl.BackColor = SystemColors.Control;
            this.order_xiaoji_pl.BackgroundImage = Properties.Resources.jiezhang_xiaoji_bg;
            this.order_xiaoji_pl.BackgroundImageLayout = ImageLayout.Stretch;
            this.order_xiaoji_pl.Location = new Point(0x73, 15);
            this.order_xiaoji_pl.Name = "order_xiaoji_pl";
            this.order_xiaoji_pl.Size = new Size(0x3e, 0x24);
            this.order_xiaoji_pl.TabIndex = 0;
            this.beizhu_pl.Location = new Point(0x10, 15);
            this.beizhu_pl.Name = "beizhu_pl";
            this.beizhu_pl.Size = new Size(0x59, 0x24);
            this.beizhu_pl.TabIndex = 0;
            this.foodswork_pl.Location = new Point(0x73, 0x3b);
            this.foodswork_pl.Name = "foodswork_pl";
            this.foodswork_pl.Size = new Size(0x3e, 0x24);
            this.foodswork_pl.TabIndex = 0;
            this.left_pl.Controls.Add(this.pay_pl);
            this.left_pl.Controls.Add(this.xiaofeixinxi_pl);
            this.left_pl.Controls.Add(this.workmenu_pl);
            this.left_pl.Location = new Point(0x21, 0x38);
            this.left_pl.Name = "left_pl";
            this.left_pl.Size = new Size(0x124, 0x153);
            this.left_pl.TabIndex = 1;
            this.xiaofeixinxi_pl.BackgroundImage = Properties.Resources.jiezhang_xiaofeixinxi_bg;
            this.xiaofeixinxi_pl.BackgroundImageLayout = ImageLayout.Stretch;
            this.xiaofeixinxi_pl.Location = new Point(13, 12);
            this.xiaofeixinxi_pl.Name = "xiaofeixinxi_pl";
            this.xiaofeixinxi_pl.Size = new Size(0x7f, 0x11e);
            this.xiaofeixinxi_pl.TabIndex = 5;
            this.pay_pl.BackgroundImage = Properties.Resources.jiezhang_pay_bg;
            this.pay_pl.BackgroundImageLayout = ImageLayout.Stretch;
            this.pay_pl.Location = new Point(0x9b, 12);
            this.pay_pl.Name = "pay_pl";
            this.pay_pl.Size = new Size(0x7b, 0x53);
            this.pay_pl.TabIndex = 0;
            this.right_pl.BackColor = Color.White;
            this.right_pl.Controls.Add(this.right_bottom_pl);
            this.right_pl.Controls.Add(this.order_detail_pl);
            this.right_pl.Controls.Add(this.order_sum_pl);
            this.right_pl.Location = new Point(0x15b, 0x38);
            this.right_pl.Name = "right_pl";
            this.right_pl.Size = new Size(0xe8, 0x153);
            this.right_pl.TabIndex = 2;
            this.right_bottom_pl.Controls.Add(this.beizhu_pl);
            this.right_bottom_pl.Controls.Add(this.foodswork_pl);
            this.right_bottom_pl.Controls.Add(this.order_xiaoji_pl);
            this.right_bottom_pl.Controls.Add(this.guadan_shouming_pl);
            this.right_bottom_pl.Location = new Point(13, 0xda);
            this.right_bottom_pl.Name = "right_bottom_pl";
            this.right_bottom_pl.Size = new Size(200, 0x6b);
            this.right_bottom_pl.TabIndex = 1;
            this.order_sum_pl.BackgroundImage = Properties.Resources.jiezhang_detail_title_bg;
            this.order_sum_pl.BackgroundImageLayout = ImageLayout.Stretch;
            this.order_sum_pl.Location = new Point(13, 12);
            this.order_sum_pl.Name = "order_sum_pl";
            this.order_sum_pl.Size = new Size(200, 0x1c);
            this.order_sum_pl.TabIndex = 0;
            this.middle_pl.BackgroundImage = Properties.Resources.jiezhang_middle_bg;
            this.middle_pl.BackgroundImageLayout = ImageLayout.Stretch;
            this.middle_pl.Location = new Point(0x14b, 0x38);
            this.middle_pl.Name = "middle_pl";
            this.middle_pl.Size = new Size(10, 0x14e);
            this.middle_pl.TabIndex = 5;
            this.title_pl.BackgroundImage = Properties.Resources.fr_title_bg;
            this.title_pl.Controls.Add(this.btn_close);
            this.title_pl.Controls.Add(this.lb_loginuser);
            this.title_pl.Controls.Add(this.title);
            this.title_pl.Controls.Add(this.btn_min);
            this.title_pl.Location = new Point(60, 12);
            this.title_pl.Name = "title_pl";
            this.title_pl.Size = new Size(0x1eb, 0x1d);
            this.title_pl.TabIndex = 4;
            this.btn_close.Location = new Point(0x1c6, 3);
            this.btn_close.Margin = new Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new Size(0x17, 0x16);
            this.btn_close.TabIndex = 0;
            this.btn_close.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            this.lb_loginuser.Location = new Point(320, 3);
            this.lb_loginuser.Margin = new Padding(0);
            this.lb_loginuser.Name = "lb_loginuser";
            this.lb_loginuser.Size = new Size(0x67, 0x16);
            this.lb_loginuser.TabIndex = 0;
            this.lb_loginuser.TextAlign = ContentAlignment.MiddleCenter;
            this.title.Location = new Point(0x45, 3);
            this.title.Margin = new Padding(0);
            this.title.Name = "title";
            this.title.Size = new Size(0x67, 0x16);
            this.title.TabIndex = 0;
            this.title.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_min.Location = new Point(0x1ab, 3);
            this.btn_min.Margin = new Padding(0);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new Size(0x17, 0x16);
            this.btn_min.TabIndex = 0;
            this.btn_min.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_min.Click += new EventHandler(this.btn_min_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x25e, 0x197);
            base.Controls.Add(this.middle_pl);
            base.Controls.Add(this.title_pl);
            base.Controls.Add(this.right_pl);
            base.Controls.Add(this.left_pl);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "fr_JieZhang";
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.fr_JieZhang_Load);
            base.SizeChanged += new EventHandler(this.fr_JieZhang_SizeChanged);
            this.left_pl.ResumeLayout(false);
            this.right_pl.ResumeLayout(false);
            this.right_bottom_pl.ResumeLayout(false);
            this.title_pl.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the payment column: one caption label and one text box per row, stacked at a
        /// fixed pitch. This method decides which boxes feed payitems: each tagged box gets
        /// tb_pay_Changed, and that handler casts Tag to paytype.
        /// </summary>
        private void loadAllPay()
        {
            this.pay_pl.Controls.Clear();
            // Spacing in ctlLayout's scaled units: length is the side margin, num2 the vertical
            // padding, num3 the row pitch and num4 the caption column width.
            int length = CommonClass.ctlLayout.getLength(20);
            int num2 = CommonClass.ctlLayout.getLength(10);
            int num3 = CommonClass.ctlLayout.getLength(60);
            int num4 = CommonClass.ctlLayout.getLength(100);
            // Eight captions, so rows run 0 to 7. Rows 0, 2, 4, 5 and 7 reuse the field boxes
            // tb_paycash, tb_huiyuankajinger, tb_youhui, tb_money_shishou and tb_zhaoning; rows 1,
            // 3 and 6 get fresh boxes reachable only through pay_pl.
            string[] strArray = new string[] { 
                Properties.Resources.fr_JieZhang_xianjin + "：", Properties.Resources.yinhangka + "：", Properties.Resources.baobiao_guadan_getorders_huiyuanka + "：", Properties.Resources.fr_JieZhang_qitayi + "：", Properties.Resources.fr_JieZhang_qitaer + "：", Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_shishoujine + "：", Properties.Resources.fr_JieZhang_xiaofei + "：", Properties.Resources.fr_JieZhang_zhaoling + "："
             };
            List<Control> myctls = new List<Control>();
            for (int i = 0; i < strArray.Length; i++)
            {
                CommonClass.myLabel label = new CommonClass.myLabel();
                // Rows alternate between two grays by even and odd index.
                if ((i % 2) == 0)
                {
                    label.BackColor = Color.FromArgb(0x70, 0x70, 0x70);
                }
                else
                {
                    label.BackColor = Color.FromArgb(120, 120, 120);
                }
                label.setText(strArray[i], ContentAlignment.MiddleLeft);
                label.Height = num3 - (num2 * 2);
                label.Width = CommonClass.commonFunction.widthForString(label.Text, label.Font, this.CreateGraphics());
                // Row i sits at num3 * i + num2; with a pitch of 60 and padding of 10, row 3
                // starts at 190 and each row is 40 high.
                CommonClass.ctlLayout.setTopLeft(label, (num3 * i) + num2, length);
                myctls.Add(label);
                TextBox item = new TextBox();
                if (i == 0)
                {
                    item = this.tb_paycash;
                }
                else if (5 == i)
                {
                    item = this.tb_money_shishou;
                    item.ReadOnly = true;
                }
                else if (2 == i)
                {
                    item = this.tb_huiyuankajinger;
                }
                else if (4 == i)
                {
                    item = this.tb_youhui;
                }
                else if (7 == i)
                {
                    item = this.tb_zhaoning;
                    item.ReadOnly = true;
                }
                else if (8 == i)
                {
                    item.ReadOnly = true;
                }
                item.Font = new Font("宋体", 18f);
                // The box fills the panel width left after the caption column and both side
                // margins.
                item.Width = (this.pay_pl.Width - num4) - (length * 2);
                item.Height = num3 - (num2 * 2);
                CommonClass.ctlLayout.setTopLeft(item, (num3 * i) + num2, num4 + length);
                myctls.Add(item);
                // Tags map rows to paytype: 0 CASH, 1 YINGHANGKA, 2 HUIYUANKA, 3 OTHER1, 4 OTHER2,
                // 6 XIAOFEI. Rows 5 and 7 carry no tag.
                if (i == 0)
                {
                    item.Tag = paytype.CASH;
                }
                else if (1 == i)
                {
                    item.Tag = paytype.YINGHANGKA;
                }
                else if (2 == i)
                {
                    item.Tag = paytype.HUIYUANKA;
                }
                else if (3 == i)
                {
                    item.Tag = paytype.OTHER1;
                }
                else if (4 == i)
                {
                    item.Tag = paytype.OTHER2;
                }
                else if (6 == i)
                {
                    item.Tag = paytype.XIAOFEI;
                }
                // Rows 5 and 7 have no tag and are read-only results, so they get no
                // tb_pay_Changed; its unboxing of a null Tag would throw.
                if ((5 != i) && (7 != i) && (8 != i))
                {
                    item.TextChanged += new EventHandler(this.tb_pay_Changed);
                }
            }
            this.pay_pl.Controls.AddRange(myctls.ToArray());
            // Fills the two result boxes from the order before any payment is entered.
            this.refreshShishouZhaoning();
        }

        /// <summary>
        /// Builds the note area: a fresh cbb_isGuaDan check box on top and a multiline note box
        /// below that fills the rest of beizhu_pl. The replacement check box is the one
        /// order_jiezhang reads.
        /// </summary>
        private void loadBeizhu()
        {
            CommonClass.ctlLayout.getLength(14);
            this.beizhu_pl.Controls.Clear();
            this.cbb_isGuaDan = new CheckBox();
            this.cbb_isGuaDan.Text = Properties.Resources.fr_JieZhang_loadBeizhu_guodan;
            this.cbb_isGuaDan.Width = this.beizhu_pl.Width;
            this.cbb_isGuaDan.Left = 0;
            this.cbb_isGuaDan.Top = 0;
            this.cbb_isGuaDan.CheckStateChanged += new EventHandler(this.cbb_isGuaDan_CheckStateChanged);
            this.beizhu_pl.Controls.Add(this.cbb_isGuaDan);
            TextBox item = new TextBox();
            item.Multiline = true;
            // An empty _endNote shows the resource prompt followed by a full-width colon, the
            // exact text order_jiezhang treats as no note; _endNote must not be null here.
            if (0 >= this.currentorder._endNote.Length)
            {
                item.Text = Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_jiezhangbeizhu + "：";
            }
            else
            {
                item.Text = this.currentorder._endNote;
            }
            item.Left = 0;
            item.Top = this.cbb_isGuaDan.Bottom;
            item.Width = this.beizhu_pl.Width;
            item.Height = this.beizhu_pl.Height - item.Top;
            // Attached after Text is set, so the prompt is not copied into _endNote at load.
            item.TextChanged += new EventHandler(this.beizhu_TextChanged);
            this.beizhu_pl.Controls.Add(item);
        }

        /// <summary>
        /// Sizes the form to the working area at (0,0) and lays out panels top-down and
        /// left-to-right, each placed from the edges of ones already placed, so the order of the
        /// blocks below matters. Each block sets a panel's size before calling the loader that
        /// fills it, because the loaders size their children from that panel.
        /// </summary>
        private void loadControls()
        {
            this.title.Text = sysInfo.APPNAME + "  " + shop.getShopName(currentInfo.current_shopinfo);
            sysInfo.ScreenArea = Screen.PrimaryScreen.WorkingArea;
            sysInfo.ShowArea = SystemInformation.WorkingArea;
            CommonClass.ctlLayout.init(sysInfo.ShowArea.Width, sysInfo.ShowArea.Height, sysInfo.morebtn_W, sysInfo.morebtn_H, sysInfo.morebtn_bg_up_L, null, null, sysInfo.morepagebtn_bg);
            base.Width = CommonClass.ctlLayout.SHOWAREA_W;
            base.Height = CommonClass.ctlLayout.SHOWAREA_H;
            base.Top = 0;
            base.Left = 0;
            int length = CommonClass.ctlLayout.getLength(15);
            int num2 = CommonClass.ctlLayout.getLength(10);
            int num3 = CommonClass.ctlLayout.getLength(10);
            int num4 = CommonClass.ctlLayout.getLength(10);
            CommonClass.ctlLayout.getLength(15);
            int num5 = CommonClass.ctlLayout.getLength(2);
            int num6 = CommonClass.ctlLayout.getLength(40);
            this.title_pl.Width = base.Width;
            this.title_pl.Height = num6;
            this.title_pl.Top = 0;
            this.title_pl.Left = 0;
            this.title.Font = sysInfo.TITLE_FONT;
            this.title.ForeColor = sysInfo.TITLE_COLOR;
            this.title.Width = CommonClass.commonFunction.widthForString(this.title.Text, this.title.Font, base.CreateGraphics());
            this.title.Height = Convert.ToInt32(this.title.Font.GetHeight());
            this.title.Top = (this.title_pl.Height - this.title.Height) / 2;
            this.title.Left = num5;
            this.title.setBg(Properties.Resources.fr_title_bg);
            // num9 is the title height less a margin on each side, and both title buttons are
            // squares of that size. With a 40-high title and margin 2, each button is 36 square,
            // close sits at Width - 38 and the minimise slot at Width - 76.
            int num9 = this.title_pl.Height - (num5 * 2);
            int num10 = num9;
            this.loadLoginUer();
            this.lb_loginuser.Font = sysInfo.TITLE_FONT;
            this.lb_loginuser.ForeColor = sysInfo.TITLE_COLOR;
            this.lb_loginuser.Width = CommonClass.commonFunction.widthForString(this.lb_loginuser.Text, this.lb_loginuser.Font, base.CreateGraphics());
            this.lb_loginuser.Height = Convert.ToInt32(this.lb_loginuser.Font.GetHeight());
            this.lb_loginuser.Top = (this.title_pl.Height - this.lb_loginuser.Height) / 2;
            // The login label ends two margins left of the minimise slot; that slot is counted
            // even though btn_min is hidden below.
            this.lb_loginuser.Left = (this.title_pl.Width - ((num10 + num5) * 2)) - this.lb_loginuser.Width;
            this.lb_loginuser.Left -= num5 * 2;
            this.lb_loginuser.setBg(Properties.Resources.fr_title_bg);
            this.btn_min.Width = num10;
            this.btn_min.Height = num9;
            this.btn_min.Top = num5;
            this.btn_min.Left = this.title_pl.Width - ((num10 + num5) * 2);
            this.btn_min.setBg(Properties.Resources.fr_min, Properties.Resources.fr_min_down, Properties.Resources.fr_min_cover);
            this.btn_min.Visible = false;
            this.btn_close.Width = num10;
            this.btn_close.Height = num9;
            this.btn_close.Top = num5;
            this.btn_close.Left = this.title_pl.Width - (num10 + num5);
            this.btn_close.setBg(Properties.Resources.fr_close, Properties.Resources.fr_close_down, Properties.Resources.fr_close_cover);
            // The left column is 750 scaled units plus its inner margin and right padding; the
            // right panel takes whatever width remains after the 10-unit middle strip.
            this.left_pl.Width = (CommonClass.ctlLayout.getLength(750) + length) + num2;
            this.left_pl.Height = base.Height - this.title_pl.Height;
            this.left_pl.Top = this.title_pl.Bottom;
            this.left_pl.Left = 0;
            this.middle_pl.Width = CommonClass.ctlLayout.getLength(10);
            this.middle_pl.Height = this.left_pl.Height;
            this.middle_pl.Top = this.title_pl.Bottom;
            this.middle_pl.Left = this.left_pl.Right;
            this.right_pl.Width = base.Width - this.middle_pl.Right;
            this.right_pl.Height = this.left_pl.Height;
            this.right_pl.Top = this.title_pl.Bottom;
            this.right_pl.Left = this.middle_pl.Right;
            this.xiaofeixinxi_pl.Width = CommonClass.ctlLayout.getLength(0x19b);
            // Parent is left_pl, so this spans the left column height minus top and bottom
            // padding.
            this.xiaofeixinxi_pl.Height = this.xiaofeixinxi_pl.Parent.Height - num3 - num4;
            this.xiaofeixinxi_pl.Top = num3;
            this.xiaofeixinxi_pl.Left = length;
            // pay_pl starts at the right edge of xiaofeixinxi_pl, which therefore has to be sized
            // first.
            this.pay_pl.Width = CommonClass.ctlLayout.getLength(0x153);
            this.pay_pl.Height = CommonClass.ctlLayout.getLength(0x1e5);
            this.pay_pl.Top = num3;
            this.pay_pl.Left = this.xiaofeixinxi_pl.Right;
            // loadAllPay must run before loadXiaofeixinxi: the latter ends in refreshXiaofeixinxi,
            // which writes tb_paycash and tb_huiyuankajinger, and only with the handlers attached
            // here do those writes reach tb_pay_Changed and payitems.
            this.loadAllPay();
            this.loadXiaofeixinxi();
            this.workmenu_pl.Width = this.left_pl.Width - this.xiaofeixinxi_pl.Right;
            this.workmenu_pl.Height = CommonClass.ctlLayout.getLength(0x74);
            // The action buttons sit flush with the bottom of the left column, under the payment
            // panel.
            this.workmenu_pl.Top = this.left_pl.Height - this.workmenu_pl.Height;
            this.workmenu_pl.Left = this.xiaofeixinxi_pl.Right;
            this.loadWorkMenu();
            this.order_sum_pl.Width = this.right_pl.Width;
            this.order_sum_pl.Height = CommonClass.ctlLayout.getLength(50);
            this.order_sum_pl.Top = num3;
            this.order_sum_pl.Left = 0;
            this.loadOrderSum();
            int num11 = CommonClass.ctlLayout.getLength(0x15);
            int num12 = CommonClass.ctlLayout.getLength(20);
            this.right_bottom_pl.Width = (this.right_pl.Width - num11) - num12;
            this.right_bottom_pl.Height = CommonClass.ctlLayout.getLength(0xca);
            // right_bottom_pl is anchored to the bottom of right_pl before order_detail_pl is
            // sized, because the detail grid's height is the gap between order_sum_pl and this
            // panel.
            this.right_bottom_pl.Top = (this.right_pl.Height - num4) - this.right_bottom_pl.Height;
            this.right_bottom_pl.Left = num11;
            this.order_detail_pl.Width = (this.right_pl.Width - num11) - num12;
            this.order_detail_pl.Height = this.right_bottom_pl.Top - this.order_sum_pl.Bottom;
            this.order_detail_pl.Top = this.order_sum_pl.Bottom;
            this.order_detail_pl.Left = num11;
            this.loadOrderDetail();
            this.beizhu_pl.Width = CommonClass.ctlLayout.getLength(0x174);
            this.beizhu_pl.Height = CommonClass.ctlLayout.getLength(130);
            this.beizhu_pl.Top = CommonClass.ctlLayout.getLength(10);
            this.beizhu_pl.Left = CommonClass.ctlLayout.getLength(20);
            this.loadBeizhu();
            // order_xiaoji_pl is hidden; its designer height and bottom still size and place
            // foodswork_pl below.
            this.order_xiaoji_pl.Visible = false;
            this.guadan_shouming_pl.Width = this.beizhu_pl.Width;
            // The notice takes the space between the note panel and the bottom padding.
            this.guadan_shouming_pl.Height = (this.right_bottom_pl.Height - this.beizhu_pl.Bottom) - num4;
            this.guadan_shouming_pl.Top = this.beizhu_pl.Bottom;
            this.guadan_shouming_pl.Left = CommonClass.ctlLayout.getLength(20);
            this.loadGuaDanShuoming();
            // foodswork_pl is hidden as well but is still sized and filled.
            this.foodswork_pl.Visible = false;
            this.foodswork_pl.Width = this.right_bottom_pl.Width - this.guadan_shouming_pl.Width;
            this.foodswork_pl.Height = this.right_bottom_pl.Height - this.order_xiaoji_pl.Height;
            this.foodswork_pl.Top = this.order_xiaoji_pl.Bottom;
            this.foodswork_pl.Left = this.guadan_shouming_pl.Right;
            this.loadFoodsWork();
        }

        /// <summary>
        /// Rebuilds the item grid from currentorder.fooditems on each call by binding a new
        /// DataTable; refreshXiaofeixinxi calls it last so item prices changed by the
        /// custom-discount dialog show up.
        /// </summary>
        private void loadDgv_order_items()
        {
            DataTable dataTable = new DataTable();
            string[] columnNames = new string[] { Properties.Resources.sub_ZaiXianDianDan_getorders_xuhao, Properties.Resources.fr_JieZhang_caipin, Properties.Resources.sub_ZaiXianDianDan_getorders_shuliang, Properties.Resources.sub_shujutongbu_loadDgv_foods_danwei, Properties.Resources.sub_order_details_loadDetails_danjia, Properties.Resources.fr_XiaoShouShouYing_jine, Properties.Resources.fr_JieZhang_zhekoulu, Properties.Resources.sub_SelectZhanChun_kc_loaddgv_diandanrenyuan };
            foreach (string str in columnNames)
            {
                // All columns are string typed with an empty default, so cells not set stay blank.
                dataTable.Columns.Add(str, typeof(string)).DefaultValue = "";
            }
            int num = 0;
            while (true)
            {
                // The loop ends only here: once every item has a row the table is bound, and an
                // order with no items binds an empty table with headers only.
                if (num >= this.currentorder.fooditems.Count)
                {
                    this.dgv_order_items.DataSource = dataTable;
                    return;
                }
                DataRow row = dataTable.NewRow();
                int num2 = 0;
                // The cells must be filled in columnNames order, which num2 walks; the first cell
                // is a 1-based line number.
                row[num2++] = (num + 1).ToString();
                row[num2++] = this.currentorder.fooditems[num]._foodname;
                row[num2++] = this.currentorder.fooditems[num]._count;
                row[num2++] = this.currentorder.fooditems[num]._danwei;
                row[num2++] = this.currentorder.fooditems[num]._price;
                // The amount is count times unit price before any discount; the discounted price
                // goes in the next column.
                row[num2++] = this.currentorder.fooditems[num]._count * this.currentorder.fooditems[num]._price;
                row[num2++] = this.currentorder.fooditems[num]._discountprice;
                row[num2++] = this.currentorder.fooditems[num]._diandanusername;
                dataTable.Rows.Add(row);
                num++;
            }
        }

        /// <summary>
        /// Builds two gray label buttons tagged 0 and 1 and lays them out centered horizontally in
        /// foodswork_pl through ctlLayout.loadctls.
        /// </summary>
        private void loadFoodsWork()
        {
            this.foodswork_pl.Controls.Clear();
            int length = CommonClass.ctlLayout.getLength(14);
            int num2 = CommonClass.ctlLayout.getLength(50);
            int num3 = CommonClass.ctlLayout.getLength(160);
            string[] strArray = new string[] { Properties.Resources.fr_JieZhang_zengcai, Properties.Resources.fr_JieZhang_tuicai };
            List<Control> myctls = new List<Control>();
            for (int i = 0; i < strArray.Length; i++)
            {
                CommonClass.myLabel item = new CommonClass.myLabel();
                item.Tag = i;
                item.setText(strArray[i]);
                item.setWidth(num3);
                item.setHeight(num2);
                myctls.Add(item);
            }
            appFunction.resetBtnsBg(-1, myctls, Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            CommonClass.ctlLayout.loadctls(this.foodswork_pl, myctls, length, CommonClass.layoutStyle.ALIGN_CENTER_H);
        }

        /// <summary>
        /// A red notice label stretched to fill guadan_shouming_pl.
        /// </summary>
        private void loadGuaDanShuoming()
        {
            CommonClass.myLabel label = new CommonClass.myLabel();
            label.setText(Properties.Resources.fr_JieZhang_guadanjilu, ContentAlignment.MiddleLeft);
            label.ForeColor = Color.Red;
            CommonClass.ctlLayout.setParent(this.guadan_shouming_pl, label);
            CommonClass.ctlLayout.setWidth(label, CommonClass.layoutStyle.FIll_PARENT);
            CommonClass.ctlLayout.setHeight(label, CommonClass.layoutStyle.FIll_PARENT);
        }

        /// <summary>
        /// Sets the login label to a support phone line and the current login name; the focus given
        /// here is later moved to the cash box by fr_JieZhang_Load.
        /// </summary>
        private void loadLoginUer()
        {
            this.lb_loginuser.Text = "TEL：400-555-0100  " + Properties.Resources.fr_XiaoShouShouYing_yonghu + "：" + currentInfo.current_user_loginname;
            this.lb_loginuser.Focus();
        }

        /// <summary>
        /// Configures the shared grid as read-only with single full-row selection, docked to fill
        /// order_detail_pl, then fills it.
        /// </summary>
        private void loadOrderDetail()
        {
            this.dgv_order_items.ReadOnly = true;
            this.dgv_order_items.BackgroundColor = Color.FromArgb(0xf6, 0xf4, 0xee);
            this.dgv_order_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_order_items.AllowUserToAddRows = false;
            this.dgv_order_items.AllowUserToDeleteRows = false;
            this.dgv_order_items.AllowUserToOrderColumns = true;
            this.dgv_order_items.MultiSelect = false;
            this.dgv_order_items.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_order_items.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_order_items.Dock = DockStyle.Fill;
            this.dgv_order_items.Location = new Point(0, 0);
            this.dgv_order_items.RowTemplate.Height = 0x17;
            this.dgv_order_items.TabIndex = 0;
            this.order_detail_pl.Controls.Add(this.dgv_order_items);
            this.loadDgv_order_items();
        }

        /// <summary>
        /// Header line: order number, table names, guest count and open time on one label sized to
        /// its text.
        /// </summary>
        private void loadOrderSum()
        {
            this.order_sum_pl.Controls.Clear();
            int num = CommonClass.ctlLayout.getLength(10);
            int num2 = CommonClass.ctlLayout.getLength(30);
            CommonClass.myLabel item = new CommonClass.myLabel();
            item.BackColor = Color.FromArgb(0xef, 0xef, 0xef);
            string str = string.Empty;
            // Names from desktop.getSeatnameAndEx are joined with no separator; an order with no
            // desktops shows an empty table field.
            foreach (JsonData data in this.currentorder.desktops)
            {
                str = str + desktop.getSeatnameAndEx(data);
            }
            item.setText(string.Concat(new object[] { 
                Properties.Resources.sub_HuiYuan_XiaoFeiMingXi_getorders_dingdanhao, "：", this.currentorder._danhao, " ", Properties.Resources.fr_DianCai_zhuohao, "：", str, " ", Properties.Resources.sub_yuding_page_loadDgv_desk_items_renshu, "：", this.currentorder._customerNum, " ", Properties.Resources.sub_order_detail_kaitaishijian, "：", 
                this.currentorder._startTime
             }), ContentAlignment.MiddleLeft);
            CommonClass.ctlLayout.setWidth(item, CommonClass.commonFunction.widthForString(item.Text, item.Font, base.CreateGraphics()));
            item.Top = num;
            item.Left = num2;
            CommonClass.ctlLayout.setParent(this.order_sum_pl, item);
        }

        /// <summary>
        /// Two total labels on order_xiaoji_pl: the item count at the left margin and the money
        /// starting at half the panel width plus the margin.
        /// </summary>
        private void loadOrderXiaoji()
        {
            int length = CommonClass.ctlLayout.getLength(0x18);
            this.order_xiaoji_pl.Controls.Clear();
            CommonClass.myLabel item = new CommonClass.myLabel();
            item.BackColor = Color.FromArgb(0xf4, 0xf4, 0xf4);
            item.setText(Properties.Resources.fr_XiaoShouShouYing_heji + "： " + this.currentorder._totalFoods, true);
            CommonClass.ctlLayout.setParent(this.order_xiaoji_pl, item);
            CommonClass.ctlLayout.setTopLeft(item, length, length);
            CommonClass.myLabel label2 = new CommonClass.myLabel();
            label2.BackColor = Color.FromArgb(0xf4, 0xf4, 0xf4);
            label2.setText(Properties.Resources.fr_XiaoShouShouYing_jine + "： " + this.currentorder._totalMoney, true);
            CommonClass.ctlLayout.setParent(this.order_xiaoji_pl, label2);
            CommonClass.ctlLayout.setTopLeft(label2, length, (this.order_xiaoji_pl.Width / 2) + length);
        }

        /// <summary>
        /// Builds the confirm button (Tag 0) and cancel button (Tag 1); workmenu_Click dispatches
        /// on that Tag.
        /// </summary>
        private void loadWorkMenu()
        {
            this.workmenu_pl.Controls.Clear();
            int length = CommonClass.ctlLayout.getLength(0x34);
            int num2 = CommonClass.ctlLayout.getLength(0xb6);
            // left is the equal gap so the two buttons and three gaps fill the width: for width
            // 600 and buttons 182 wide, left is 78, confirm sits at 78 and cancel at 340.
            int left = (this.workmenu_pl.Width - (num2 * 2)) / 3;
            // A settled order changes qingtai_jiezhang before it becomes the caption;
            // order_jiezhang then uses the same word in its messages.
            if ("已结账" == this.currentorder._danState)
            {
                this.qingtai_jiezhang = Properties.Resources.fr_JieZhang_qingtai;
            }
            string[] strArray = new string[] { this.qingtai_jiezhang, Properties.Resources.sub_inuptText_quxiao };
            List<Control> myctls = new List<Control>();
            CommonClass.myLabel item = new CommonClass.myLabel();
            item.Tag = 0;
            item.setText(strArray[0]);
            item.setWidth(num2);
            item.setHeight(length);
            item.Top = 0;
            item.Left = left;
            item.setBg(Properties.Resources.jiezhang_btn_ok, Properties.Resources.jiezhang_btn_ok_down, Properties.Resources.jiezhang_btn_ok_cover);
            item.Click += new EventHandler(this.workmenu_Click);
            myctls.Add(item);
            item = new CommonClass.myLabel();
            item.Tag = 1;
            item.setText(strArray[1]);
            item.setWidth(num2);
            item.setHeight(length);
            item.Top = 0;
            item.Left = (this.workmenu_pl.Width - left) - num2;
            item.setBg(Properties.Resources.jiezhang_btn_cancel, Properties.Resources.jiezhang_btn_cancel_down, Properties.Resources.jiezhang_btn_cancel_cover);
            item.Click += new EventHandler(this.workmenu_Click);
            myctls.Add(item);
            this.workmenu_pl.Controls.AddRange(myctls.ToArray());
        }

        /// <summary>
        /// Builds the consumption column: row labels, the member card box, the discount button, the
        /// optional coupon box, the direct-discount box and the rounding combo. It also fetches
        /// obrotix data for the order, storing huiyuan_weixing_js, obrotix_coupon and
        /// obrotix_shopid, and ends in refreshXiaofeixinxi, which writes the texts of most labels
        /// created here.
        /// </summary>
        private void loadXiaofeixinxi()
        {
            this.xiaofeixinxi_pl.Controls.Clear();
            int length = CommonClass.ctlLayout.getLength(40);
            int num2 = CommonClass.ctlLayout.getLength(0x16);
            // num3 is half the width left after the margin, so controls placed at length + num3
            // start near the middle of the panel.
            int num3 = (this.xiaofeixinxi_pl.Width - length) / 2;
            int num4 = CommonClass.ctlLayout.getLength(0x37);
            Color color = Color.FromArgb(0xf7, 0xf7, 0xf7);
            List<Control> myctls = new List<Control>();
            // Rows stack by count: a label's Top is num2 + num4 times the number of controls added
            // so far. This works only because nothing but row labels is added up to mylb_yingshou;
            // later controls align to existing rows instead. With no service fee and no obrotix
            // rows, the direct-discount label is row 7 and the amount due row 8.
            CommonClass.myLabel item = new CommonClass.myLabel();
            item.BackColor = color;
            item.setText(Properties.Resources.baobiao_guadan_getorders_xiaofeijine + "：￥" + this.currentorder._totalMoney.ToString("0.00"), ContentAlignment.MiddleLeft);
            item.Width = CommonClass.commonFunction.widthForString(item.Text, item.Font, base.CreateGraphics());
            item.Top = num2;
            item.Left = length;
            myctls.Add(item);
            decimal num5 = 0M;
            // A service fee above zero gets its own row; refreshXiaofeixinxi adds it to the amount due.
            this.currentorder.getFuwufei(ref num5);
            if (0M < num5)
            {
                item = new CommonClass.myLabel();
                item.BackColor = color;
                item.setText(Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_fuwufei + "：￥" + num5.ToString("0.00"), ContentAlignment.MiddleLeft);
                item.Width = CommonClass.commonFunction.widthForString(item.Text, item.Font, base.CreateGraphics());
                item.Top = num2 + (num4 * myctls.Count);
                item.Left = length;
                myctls.Add(item);
            }
            CommonClass.myLabel label2 = new CommonClass.myLabel();
            label2.BackColor = color;
            label2.setText(Properties.Resources.fr_JieZhang_huiyuan + "：", ContentAlignment.MiddleLeft);
            label2.Width = CommonClass.commonFunction.widthForString(label2.Text, label2.Font, base.CreateGraphics());
            label2.Top = num2 + (num4 * myctls.Count);
            label2.Left = length;
            myctls.Add(label2);
            // These labels get their text and width from refreshXiaofeixinxi, which must run
            // before they show anything.
            this.mlb_huiyuanleixing = new CommonClass.myLabel();
            this.mlb_huiyuanleixing.BackColor = color;
            this.mlb_huiyuanleixing.Top = num2 + (num4 * myctls.Count);
            this.mlb_huiyuanleixing.Left = length;
            myctls.Add(this.mlb_huiyuanleixing);
            this.mlb_huiyuanzhekoujinger = new CommonClass.myLabel();
            this.mlb_huiyuanzhekoujinger.BackColor = color;
            this.mlb_huiyuanzhekoujinger.Top = num2 + (num4 * myctls.Count);
            this.mlb_huiyuanzhekoujinger.Left = length;
            myctls.Add(this.mlb_huiyuanzhekoujinger);
            this.mlb_huiyuanyuer = new CommonClass.myLabel();
            this.mlb_huiyuanyuer.BackColor = color;
            this.mlb_huiyuanyuer.Top = num2 + (num4 * myctls.Count);
            this.mlb_huiyuanyuer.Left = length;
            myctls.Add(this.mlb_huiyuanyuer);
            this.mlb_huiyuanbeizhu = new CommonClass.myLabel();
            this.mlb_huiyuanbeizhu.BackColor = color;
            this.mlb_huiyuanbeizhu.Top = num2 + (num4 * myctls.Count);
            this.mlb_huiyuanbeizhu.Left = length;
            myctls.Add(this.mlb_huiyuanbeizhu);
            JsonData bindData = new JsonData();
            // The obrotix fetch runs only when getBindInfo returns 2, and the order is looked up
            // by its number under the bound shop_id.
            if (2 == processor.getBindInfo(ref bindData))
            {
                JsonData data2 = new JsonData();
                if (2 == processor.obrotix_getShopOrder(bindData["shop_id"].ToString(), this.currentorder._danhao, ref data2))
                {
                    // huiyuan_weixing_js is stored whenever the fetch returns 2, but its row label
                    // is added only when state is "1"; refreshXiaofeixinxi applies its zhekou in
                    // either case.
                    this.currentorder.huiyuan_weixing_js = data2;
                    if ("1" == this.currentorder.huiyuan_weixing_js["state"].ToString())
                    {
                        this.mlb_wx_huiyuan = new CommonClass.myLabel();
                        this.mlb_wx_huiyuan.BackColor = color;
                        this.mlb_wx_huiyuan.Top = num2 + (num4 * myctls.Count);
                        this.mlb_wx_huiyuan.Left = length;
                        myctls.Add(this.mlb_wx_huiyuan);
                    }
                }
            }
            this.mylb_zhekou = new CommonClass.myLabel();
            this.mylb_zhekou.BackColor = color;
            this.mylb_zhekou.Top = num2 + (num4 * myctls.Count);
            this.mylb_zhekou.Left = length;
            myctls.Add(this.mylb_zhekou);
            string text = "";
            // Coupons for the obrotix user are looked up whenever huiyuan_weixing_js is set; only
            // a non-empty list is stored, along with the shop id that order_jiezhang later sends
            // when marking them used.
            if (this.currentorder.huiyuan_weixing_js != null)
            {
                List<JsonData> listRet = new List<JsonData>();
                if (2 == processor.obrotix_getWeixingHuiyuan_yuohuiquan(bindData["shop_id"].ToString(), this.currentorder.huiyuan_weixing_js["userid"].ToString(), ref listRet))
                {
                    if (0 < listRet.Count)
                    {
                        this.currentorder.obrotix_coupon = listRet;
                        this.obrotix_shopid = bindData["shop_id"].ToString();
                        foreach (JsonData coupon in listRet)
                        {
                            // Builds the names shown in the read-only coupon box, each followed by
                            // a semicolon, as in "A;B;".
                            text = text + coupon[mhtweixingcoupon.promotion_name].ToString() + ";";
                        }
                        this.mlb_obrotix_youhuiquan = new CommonClass.myLabel();
                        this.mlb_obrotix_youhuiquan.BackColor = color;
                        this.mlb_obrotix_youhuiquan.Top = num2 + (num4 * myctls.Count);
                        this.mlb_obrotix_youhuiquan.Left = length;
                        myctls.Add(this.mlb_obrotix_youhuiquan);
                        this.mlb_obrotix_youhuiquan_money = new CommonClass.myLabel();
                        this.mlb_obrotix_youhuiquan_money.BackColor = color;
                        this.mlb_obrotix_youhuiquan_money.Top = num2 + (num4 * myctls.Count);
                        this.mlb_obrotix_youhuiquan_money.Left = length;
                        myctls.Add(this.mlb_obrotix_youhuiquan_money);
                    }
                }
            }
            // Caption for the direct-discount box tb_mianqulingtou.
            CommonClass.myLabel label3 = new CommonClass.myLabel();
            label3.BackColor = color;
            label3.setText(Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_zhijieyouhui + "：", ContentAlignment.MiddleLeft);
            label3.Width = CommonClass.commonFunction.widthForString(label3.Text, label3.Font, base.CreateGraphics());
            label3.Top = num2 + (num4 * myctls.Count);
            label3.Left = length;
            myctls.Add(label3);
            // The amount due, in bold red; ccb_YinshouAct shares its row.
            this.mylb_yingshou = new CommonClass.myLabel();
            this.mylb_yingshou.Font = new Font("宋体", (float) CommonClass.ctlLayout.getLength(11), FontStyle.Bold);
            this.mylb_yingshou.ForeColor = Color.Red;
            this.mylb_yingshou.BackColor = color;
            this.mylb_yingshou.Top = num2 + (num4 * myctls.Count);
            this.mylb_yingshou.Left = length;
            myctls.Add(this.mylb_yingshou);
            // The card-number box shares label2's row and runs to the panel's right margin.
            this.tb_huiyuan = new TextBox();
            this.tb_huiyuan.Width = (this.xiaofeixinxi_pl.Width - label2.Right) - length;
            this.tb_huiyuan.Top = label2.Top;
            this.tb_huiyuan.Left = label2.Right;
            // Removing each handler before adding keeps one subscription per handler on this box.
            this.tb_huiyuan.Leave -= new EventHandler(this.tb_huiyuan_Leave);
            this.tb_huiyuan.Leave += new EventHandler(this.tb_huiyuan_Leave);
            this.tb_huiyuan.TextChanged -= new EventHandler(this.tb_huiyuan_TextChanged);
            this.tb_huiyuan.TextChanged += new EventHandler(this.tb_huiyuan_TextChanged);
            this.tb_huiyuan.KeyDown -= new KeyEventHandler(this.tb_huiyuan_KeyDown);
            this.tb_huiyuan.KeyDown += new KeyEventHandler(this.tb_huiyuan_KeyDown);
            myctls.Add(this.tb_huiyuan);
            // Image-only button on the mylb_zhekou row that opens the custom-discount dialog.
            CommonClass.myLabel label4 = new CommonClass.myLabel();
            label4.setText("", ContentAlignment.MiddleLeft);
            label4.Width = CommonClass.ctlLayout.getLength(0x8e);
            label4.Height = CommonClass.ctlLayout.getLength(30);
            label4.Top = this.mylb_zhekou.Top;
            label4.Left = length + num3;
            label4.setBg(Properties.Resources.jiezhang_btn_zhekou, Properties.Resources.jiezhang_btn_zhekou_down, Properties.Resources.jiezhang_btn_zhekou_cover);
            label4.Click -= new EventHandler(this.zhekou_Click);
            label4.Click += new EventHandler(this.zhekou_Click);
            myctls.Add(label4);
            // Placed right of mlb_obrotix_youhuiquan; clicking it opens the coupon dialog.
            if (this.currentorder.obrotix_coupon != null)
            {
                TextBox box = new TextBox();
                box.Text = text;
                box.ReadOnly = true;
                box.Width = (this.xiaofeixinxi_pl.Width - this.mlb_obrotix_youhuiquan.Right) - length;
                box.Top = this.mlb_obrotix_youhuiquan.Top;
                box.Left = this.mlb_obrotix_youhuiquan.Right;
                box.Click -= new EventHandler(this.tb_obrotix_youhuiquan_Click);
                box.Click += new EventHandler(this.tb_obrotix_youhuiquan_Click);
                myctls.Add(box);
            }
            this.tb_mianqulingtou = new TextBox();
            // Spans from the caption's right edge to the discount button's right edge, centered
            // vertically on the caption.
            this.tb_mianqulingtou.Width = label4.Right - label3.Right;
            this.tb_mianqulingtou.Top = label3.Top - ((this.tb_mianqulingtou.Height - label3.Height) / 2);
            this.tb_mianqulingtou.Left = label3.Right;
            this.tb_mianqulingtou.KeyUp -= new KeyEventHandler(this.tb_mianqulingtou_KeyUp);
            this.tb_mianqulingtou.KeyUp += new KeyEventHandler(this.tb_mianqulingtou_KeyUp);
            myctls.Add(this.tb_mianqulingtou);
            // Item order must match the index branches in ccb_YinshouAct_SelectedIndexChanged: 0
            // rounds half up, 1 drops to a multiple of ten, 2 drops the fraction.
            string[] items = new string[] { Properties.Resources.fr_JieZhang_sishewuru, Properties.Resources.fr_JieZhang_moyuan, Properties.Resources.fr_JieZhang_mojiao };
            this.ccb_YinshouAct = new ComboBox();
            this.ccb_YinshouAct.Font = new Font("宋体", (float) CommonClass.ctlLayout.getLength(0x10));
            this.ccb_YinshouAct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ccb_YinshouAct.Items.AddRange(items);
            this.ccb_YinshouAct.Width = CommonClass.ctlLayout.getLength(0x8e);
            this.ccb_YinshouAct.Height = CommonClass.ctlLayout.getLength(30);
            this.ccb_YinshouAct.Top = this.mylb_yingshou.Top;
            this.ccb_YinshouAct.Left = length + num3;
            this.ccb_YinshouAct.SelectedIndexChanged -= new EventHandler(this.ccb_YinshouAct_SelectedIndexChanged);
            this.ccb_YinshouAct.SelectedIndexChanged += new EventHandler(this.ccb_YinshouAct_SelectedIndexChanged);
            // Setting index 0 after the handler is attached fires it once now; refreshXiaofeixinxi
            // then recomputes the real amount and calls the handler again.
            this.ccb_YinshouAct.SelectedIndex = 0;
            myctls.Add(this.ccb_YinshouAct);
            this.xiaofeixinxi_pl.Controls.AddRange(myctls.ToArray());
            // Computes the amounts and writes the labels, the card and cash boxes and the grid.
            this.refreshXiaofeixinxi();
        }

        /// <summary>
        /// Settles the order or sets it aside. Each failure shows a message and returns with the
        /// form open and result unchanged; success ends by setting RESULT_OK and closing.
        /// </summary>
        private void order_jiezhang()
        {
            if (this.cbb_isGuaDan.Checked)
            {
                // A note is required: one that is empty or still equals the prompt text from
                // loadBeizhu blocks this path.
                if ((0 >= this.currentorder._endNote.Length) || ((Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_jiezhangbeizhu + "：") == this.currentorder._endNote))
                {
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_order_jiezhang_guadantianbeizhu);
                    return;
                }
                // guadan returning 2 counts as success; anything else returns before result is
                // set.
                if (2 == this.currentorder.guadan())
                {
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_order_jiezhang_guadanchenggong);
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_order_jiezhang_guadanshibai);
                    return;
                }
            }
            else
            {
                // Payment must cover the amount: a negative _money_change blocks settling, except
                // for an order already in state 已结账.
                if (!("已结账" == this.currentorder._danState) && (0M > this.currentorder._money_change))
                {
                    MessageBox.Show(this, "付款不足，无法结账！");
                    return;
                }
                JsonData indata = new JsonData();
                // Any card box text other than "0.00" takes the card path. The remaining balance
                // is the card's jinger minus the card amount; balance 200.00 and card 150.00 leave
                // yuer 50.00. A parse failure or a negative remainder stops with the card error
                // message.
                if ("0.00" != this.tb_huiyuankajinger.Text.Trim())
                {
                    indata["congzhi"] = "";
                    indata["kahao"] = this.currentorder.huiyuan_js["kahao"].ToString();
                    decimal num = 0M;
                    try
                    {
                        num = decimal.Parse(this.currentorder.huiyuan_js["jinger"].ToString()) - decimal.Parse(this.tb_huiyuankajinger.Text.Trim());
                    }
                    catch
                    {
                        MessageBox.Show(this, Properties.Resources.fr_JieZhang_order_jiezhang_huiyuankacuowu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    if (0M > num)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_JieZhang_order_jiezhang_huiyuankacuowu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    indata["yuer"] = num.ToString("0.00");
                    indata["danhao"] = this.currentorder._danhao;
                    indata["note"] = Properties.Resources.fr_JieZhang_kanexiaofei;
                    indata["xiaofei"] = this.tb_huiyuankajinger.Text.Trim();
                    // The card data goes to jiezhang with the order; 2 counts as success.
                    if (2 == this.currentorder.jiezhang("", indata))
                    {
                        MessageBox.Show(this, this.qingtai_jiezhang + Properties.Resources.fr_JieZhang_chenggong + "！");
                    }
                    else
                    {
                        MessageBox.Show(this, this.qingtai_jiezhang + Properties.Resources.fr_JieZhang_shibai + "！");
                        return;
                    }
                }
                else if (2 == this.currentorder.jiezhang(""))
                {
                    MessageBox.Show(this, this.qingtai_jiezhang + Properties.Resources.fr_JieZhang_chenggong + "！");
                }
                else
                {
                    MessageBox.Show(this, this.qingtai_jiezhang + Properties.Resources.fr_JieZhang_shibai + "！");
                    return;
                }
                // The platform coupons taken off this bill are marked used against its number.
                if (null != this.currentorder.obrotix_coupon)
                {
                    // couponid values are joined with a trailing comma, as in "a,b,"; the call's
                    // return value is not checked, so settling goes on whatever it returns.
                    string eticklist = "";
                    foreach (JsonData coupon in this.currentorder.obrotix_coupon)
                    {
                        eticklist += coupon[mhtweixingcoupon.couponid].ToString() + ",";
                    }
                    processor.obrotix_useWeixingHuiyuan_yuohuiquan(this.obrotix_shopid, this.currentorder._danhao, eticklist);
                }
                // "--" as the printer name means none is set: the order stays settled, a notice is
                // shown and nothing prints.
                string printer_jiezhang = currentInfo.current_printersettings.printer_jiezhang;
                if (printer_jiezhang.CompareTo("--") == 0)
                {
                    MessageBox.Show(this, Properties.Resources.sub_Diandan_printchecks_meiyoudayingji);
                }
                else
                {
                    // openQianxiang runs on the same printer before the receipt when
                    // flag_open_qianxiang is set.
                    if (currentInfo.current_printersettings.flag_open_qianxiang)
                    {
                        CommonClass.commonFunction.openQianxiang(printer_jiezhang);
                    }
                    printlabel_checks control = new printlabel_checks(this.currentorder);
                    control.isJiezhang = true;
                    control.setPrinter(printer_jiezhang);
                    // print takes the preview flag and copy count from the printer settings; -1 is
                    // reported, but settling is already done, so result still becomes RESULT_OK.
                    int num2 = CommonClass.commonFunction.print(control, currentInfo.current_printersettings.flag_previewprint, currentInfo.current_printersettings.printcounts_jiezhang);
                    if (-1 == num2)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_JieZhang_order_jiezhang_dayinshouyintiaoshibai);
                    }
                }
            }
            // Reached after a successful guadan or jiezhang; printer problems do not prevent it.
            this.result = 0;
            this.closefr();
        }

        /// <summary>
        /// Shows the order's own change and received totals, each to two decimals; it runs after
        /// every payment or amount change.
        /// </summary>
        private void refreshShishouZhaoning()
        {
            this.tb_zhaoning.Text = this.currentorder.refreshZhaoning().ToString("0.00");
            this.tb_money_shishou.Text = this.currentorder.refreshShishou().ToString("0.00");
        }

        /// <summary>
        /// Recomputes the amount due and refreshes the member rows, the amount labels and the
        /// payment split. It is entered from the card box events, zhekou_Click, the direct-discount
        /// box and loadXiaofeixinxi.
        /// </summary>
        private void refreshXiaofeixinxi()
        {
            // Every recalculation restarts from _totalMoney. Earlier changes to
            // _totalMoney_needpay are dropped here, not stacked. The steps then run in a fixed
            // order: card and online discount, custom discount, service fee, coupons, direct discount, and
            // rounding last.
            this.currentorder._totalMoney_needpay = this.currentorder._totalMoney;
            string text = "";
            if (this.currentorder.huiyuan_js != null)
            {
                text = this.currentorder.huiyuan_js["kahao"].ToString();
            }
            // If the box held text and no card is attached, clearing it here raises
            // tb_huiyuan_TextChanged, which resets hasZhidingyizhekou and runs a nested refresh
            // before this one continues.
            this.tb_huiyuan.Text = text;
            if (this.currentorder.huiyuan_js != null)
            {
                text = this.currentorder.huiyuan_js["typename"].ToString();
            }
            this.mlb_huiyuanleixing.setText(Properties.Resources.sub_HuiYuan_huiyuan_getorders_huiyuanleixing + "：" + text, ContentAlignment.MiddleLeft);
            this.mlb_huiyuanleixing.Width = CommonClass.commonFunction.widthForString(this.mlb_huiyuanleixing.Text, this.mlb_huiyuanleixing.Font, base.CreateGraphics());
            // num is the card rate in percent, 100 when there is no card; it is also the base for
            // the combined obrotix rate below.
            int num = 100;
            string str2 = "";
            string str3 = "";
            try
            {
                if (this.currentorder.huiyuan_js != null)
                {
                    num = int.Parse(this.currentorder.huiyuan_js["zhekou"].ToString());
                    str2 = num.ToString();
                    // A custom discount from zhekou_Click takes precedence over the card rate; the
                    // per-item prices it set are kept and only re-applied.
                    if (!this.hasZhidingyizhekou)
                    {
                        this.currentorder.setZheKou(num);
                    }
                    this.currentorder.refreshNeedpayByZheKou();
                    str3 = "￥" + this.currentorder._totalMoney_needpay.ToString("0.00");
                }
            }
            catch
            {
                // A card whose zhekou is not an integer leaves both display parts blank; the
                // amount already computed stays.
                str2 = "";
                str3 = "";
            }
            this.mlb_huiyuanzhekoujinger.setText(Properties.Resources.fr_JieZhang_zhekoulu + "：" + str2 + Properties.Resources.fr_JieZhang_zhehoujine + "  ：" + str3, ContentAlignment.MiddleLeft);
            this.mlb_huiyuanzhekoujinger.Width = CommonClass.commonFunction.widthForString(this.mlb_huiyuanzhekoujinger.Text, this.mlb_huiyuanzhekoujinger.Font, base.CreateGraphics());
            if (this.currentorder.huiyuan_js != null)
            {
                // The balance comes from huiyuanka.getJinger; with no card the balance part is
                // blank.
                text = "￥" + huiyuanka.getJinger(this.currentorder.huiyuan_js).ToString("0.00");
            }
            this.mlb_huiyuanyuer.setText(Properties.Resources.fr_JieZhang_kaneijine + "：" + text, ContentAlignment.MiddleLeft);
            this.mlb_huiyuanyuer.Width = CommonClass.commonFunction.widthForString(this.mlb_huiyuanyuer.Text, this.mlb_huiyuanyuer.Font, base.CreateGraphics());
            text = "";
            if (this.currentorder.huiyuan_js != null)
            {
                text = this.currentorder.huiyuan_js["beizhu"].ToString();
            }
            this.mlb_huiyuanbeizhu.setText(Properties.Resources.fr_JieZhang_huiyuanbeizhu + "：" + text, ContentAlignment.MiddleLeft);
            this.mlb_huiyuanbeizhu.Width = CommonClass.commonFunction.widthForString(this.mlb_huiyuanbeizhu.Text, this.mlb_huiyuanbeizhu.Font, base.CreateGraphics());
            int num2 = 100;
            if (this.currentorder.huiyuan_weixing_js != null)
            {
                str2 = "";
                str3 = "";
                try
                {
                    if (this.currentorder.huiyuan_weixing_js != null)
                    {
                        // The obrotix zhekou is scaled by 10 into percent and combined with the
                        // card rate in integer arithmetic: obrotix 8 gives 80, and with a card
                        // rate of 95 the order rate is 80 * 95 / 100 = 76.
                        num2 = int.Parse(this.currentorder.huiyuan_weixing_js["zhekou"].ToString()) * 10;
                        str2 = num2.ToString();
                        if (!this.hasZhidingyizhekou)
                        {
                            this.currentorder.setZheKou((num2 * num) / 100);
                        }
                        this.currentorder.refreshNeedpayByZheKou();
                        str3 = "￥" + this.currentorder._totalMoney_needpay.ToString("0.00");
                    }
                }
                catch
                {
                    str2 = "";
                    str3 = "";
                }
                // Shows the obrotix rate num2 and the amount after it.
                this.mlb_wx_huiyuan.setText(Properties.Resources.fr_JieZhang_weixinzhekoulu + "：" + num2.ToString() + Properties.Resources.fr_JieZhang_zhehoujine + "  ：￥" + this.currentorder._totalMoney_needpay.ToString("0.00"), ContentAlignment.MiddleLeft);
                this.mlb_wx_huiyuan.Width = CommonClass.commonFunction.widthForString(this.mlb_wx_huiyuan.Text, this.mlb_wx_huiyuan.Font, base.CreateGraphics());
            }
            // With a custom discount both branches above skip setZheKou, so this applies the
            // dialog's per-item prices even when there is no card or obrotix member.
            if (this.hasZhidingyizhekou)
            {
                this.currentorder.refreshNeedpayByZheKou();
            }
            decimal fuwufei = 0M;
            this.currentorder.getFuwufei(ref fuwufei);
            if (0M < fuwufei)
            {
                // The service fee is added after the rate discounts, so the rates do not reduce
                // it; mylb_zhekou's amount includes it.
                this.currentorder._totalMoney_needpay += fuwufei;
            }
            this.mylb_zhekou.setText(Properties.Resources.fr_JieZhang_zidingyizhehoujine + "：￥" + this.currentorder._totalMoney_needpay.ToString("0.00"), ContentAlignment.MiddleLeft);
            this.mylb_zhekou.Width = CommonClass.commonFunction.widthForString(this.mylb_zhekou.Text, this.mylb_zhekou.Font, base.CreateGraphics());
            // Coupon discounts are summed and subtracted, and a discount that fails to parse
            // counts as zero. With 200.00 due and coupons of 20 and 5, 175.00 remains.
            if (this.currentorder.obrotix_coupon != null)
            {
                string str4 = "";
                decimal num3 = 0M;
                foreach (JsonData data in this.currentorder.obrotix_coupon)
                {
                    str4 = str4 + data["promotion_name"].ToString() + ";";
                    try
                    {
                        decimal num4 = decimal.Parse(data["discount"].ToString());
                        num3 += num4;
                    }
                    catch
                    {
                    }
                }
                this.currentorder._totalMoney_needpay -= num3;
                this.mlb_obrotix_youhuiquan.setText(Properties.Resources.fr_JieZhang_mhtyouhuiquan + "：", ContentAlignment.MiddleLeft);
                this.mlb_obrotix_youhuiquan.Width = CommonClass.commonFunction.widthForString(this.mlb_obrotix_youhuiquan.Text, this.mlb_obrotix_youhuiquan.Font, base.CreateGraphics());
                this.mlb_obrotix_youhuiquan_money.setText(Properties.Resources.fr_JieZhang_mhtyouhuihoujine + "：￥" + this.currentorder._totalMoney_needpay.ToString("0.00"), ContentAlignment.MiddleLeft);
                this.mlb_obrotix_youhuiquan_money.Width = CommonClass.commonFunction.widthForString(this.mlb_obrotix_youhuiquan_money.Text, this.mlb_obrotix_youhuiquan_money.Font, base.CreateGraphics());
            }
            // The box is not rewritten while it has focus, so the value being typed there, which
            // tb_mianqulingtou_KeyUp sends through here, is not overwritten.
            if (!this.tb_mianqulingtou.Focused)
            {
                this.tb_mianqulingtou.Text = this.currentorder.zhijieyouhui.ToString("0.00");
            }
            // The direct discount is subtracted last before rounding; the unrounded value is saved
            // so the rounding handler always starts from it and switching rounding modes does not
            // compound.
            this.currentorder._totalMoney_needpay -= this.currentorder.zhijieyouhui;
            this.currentorder._totalMoney_needpay_noweishuchuli = this.currentorder._totalMoney_needpay;
            this.ccb_YinshouAct_SelectedIndexChanged(null, null);
            this.mylb_yingshou.setText(Properties.Resources.yingshoujine + "：￥" + this.currentorder._totalMoney_needpay.ToString("0.00"), ContentAlignment.MiddleLeft);
            this.mylb_yingshou.Width = CommonClass.commonFunction.widthForString(this.mylb_yingshou.Text, this.mylb_yingshou.Font, base.CreateGraphics());
            // Splits the amount between card and cash: with 180.00 due and a balance of 150.00,
            // card 150.00 and cash 30.00; with 80.00 due, card 80.00 and cash 0.00. These writes
            // fire tb_pay_Changed and update payitems.
            if (this.currentorder.huiyuan_js != null)
            {
                decimal jinger = huiyuanka.getJinger(this.currentorder.huiyuan_js);
                if (this.currentorder._totalMoney_needpay <= jinger)
                {
                    this.tb_huiyuankajinger.Text = this.currentorder._totalMoney_needpay.ToString("0.00");
                    this.tb_paycash.Text = "0.00";
                }
                else
                {
                    this.tb_huiyuankajinger.Text = jinger.ToString("0.00");
                    this.tb_paycash.Text = (this.currentorder._totalMoney_needpay - jinger).ToString("0.00");
                }
                this.tb_huiyuankajinger.ReadOnly = false;
            }
            else
            {
                this.tb_huiyuankajinger.Text = "0.00";
                this.tb_paycash.Text = this.currentorder._totalMoney_needpay.ToString("0.00");
                // Without a card the card box is read-only at 0.00, which order_jiezhang reads as
                // no card payment.
                this.tb_huiyuankajinger.ReadOnly = true;
            }
            // Rebinding the grid shows item prices changed by a custom discount.
            this.loadDgv_order_items();
        }

        /// <summary>
        /// Only Return starts the lookup; typing alone does not.
        /// </summary>
        private void tb_huiyuan_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // The card is cleared before the lookup, so a failed or empty lookup leaves no
                // card attached. A negative result means the lookup failed and 0 means no card was
                // found. Otherwise the first match is used. The Leave handler repeats this only
                // when the box no longer matches the attached card.
                this.currentorder.huiyuan_js = null;
                if (0 < ((TextBox) sender).Text.Trim().Length)
                {
                    List<JsonData> listRet = new List<JsonData>();
                    int num = processor.getHuiyuanka(((TextBox) sender).Text.Trim(), ref listRet);
                    if (0 > num)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        ((TextBox) sender).Focus();
                        ((TextBox) sender).Text = "";
                    }
                    else if (num == 0)
                    {
                        MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_meiyouhuyuanka, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        ((TextBox) sender).Text = "";
                    }
                    else
                    {
                        this.currentorder.huiyuan_js = listRet[0];
                    }
                }
                // A new or cleared card discards any custom discount, so the card or obrotix rate
                // applies again.
                this.hasZhidingyizhekou = false;
                this.refreshXiaofeixinxi();
            }
        }

        /// <summary>
        /// Looks up the card when the box loses focus, with the same steps as tb_huiyuan_KeyDown.
        /// </summary>
        private void tb_huiyuan_Leave(object sender, EventArgs e)
        {
            // An empty box with no card also matches here, so leaving it empty does nothing.
            string kahao = (this.currentorder.huiyuan_js != null) ? this.currentorder.huiyuan_js["kahao"].ToString() : "";
            if (kahao == ((TextBox) sender).Text.Trim())
            {
                return;
            }
            this.currentorder.huiyuan_js = null;
            if (0 < ((TextBox) sender).Text.Trim().Length)
            {
                List<JsonData> listRet = new List<JsonData>();
                int num = processor.getHuiyuanka(((TextBox) sender).Text.Trim(), ref listRet);
                if (0 > num)
                {
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    ((TextBox) sender).Focus();
                    ((TextBox) sender).Text = "";
                }
                else if (num == 0)
                {
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_meiyouhuyuanka, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    ((TextBox) sender).Text = "";
                }
                else
                {
                    this.currentorder.huiyuan_js = listRet[0];
                }
            }
            this.hasZhidingyizhekou = false;
            this.refreshXiaofeixinxi();
        }

        /// <summary>
        /// Only an emptied box acts here: it detaches the card and recalculates at once, while
        /// non-empty text waits for Return or Leave.
        /// </summary>
        private void tb_huiyuan_TextChanged(object sender, EventArgs e)
        {
            if (0 >= ((TextBox) sender).Text.Trim().Length)
            {
                this.currentorder.huiyuan_js = null;
                this.hasZhidingyizhekou = false;
                this.refreshXiaofeixinxi();
            }
        }

        /// <summary>
        /// Opens the coupon dialog on the order's coupon list; its return value is not used.
        /// </summary>
        private void tb_obrotix_youhuiquan_Click(object sender, EventArgs e)
        {
            dlg_TMPL2.load_dlg(this, new sub_jiezhang_obrotix_youhuiquan(this.currentorder.obrotix_coupon), Properties.Resources.fr_JieZhang_mhtyouhuiquan);
        }

        /// <summary>
        /// Runs on each key release: a parsable value becomes zhijieyouhui and the amount is
        /// recomputed. An empty box or non-number shows the enter-a-number message and selects the
        /// text, keeping the previous zhijieyouhui.
        /// </summary>
        private void tb_mianqulingtou_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                decimal num = decimal.Parse(((TextBox) sender).Text.Trim());
                this.currentorder.zhijieyouhui = num;
                this.refreshXiaofeixinxi();
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.diancai_qingshurushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                ((TextBox) sender).Focus();
                ((TextBox) sender).SelectAll();
            }
        }

        /// <summary>
        /// Records one payment box into payitems: the box's Tag picks the paytype, an existing item
        /// of that type is overwritten and a missing one is added, so this handler never adds a
        /// second item for a type. Empty text records 0 rather than removing the item.
        /// </summary>
        private void tb_pay_Changed(object sender, EventArgs e)
        {
            paytype paytype = (paytype) ((Control) sender).Tag;
            decimal num = 0M;
            if (0 < ((TextBox) sender).Text.Trim().Length)
            {
                try
                {
                    num = decimal.Parse(((TextBox) sender).Text.Trim());
                }
                catch
                {
                    // Clearing the text re-enters this handler, which records 0; the outer call
                    // then also records 0, since num stayed 0.
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_pay_Changed_shurufacuowu);
                    ((TextBox) sender).Text = string.Empty;
                }
            }
            bool flag = false;
            foreach (payitem item in this.currentorder.payitems)
            {
                if (paytype == item.type)
                {
                    if (paytype.XIAOFEI == paytype)
                    {
                        // XIAOFEI items get pay_jiajian -1 both when updated and when created;
                        // other types keep whatever pay_jiajian they had.
                        item.pay_jiajian = -1;
                    }
                    item.money = num;
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                payitem item2 = new payitem();
                if (paytype.XIAOFEI == paytype)
                {
                    item2.pay_jiajian = -1;
                }
                item2.type = paytype;
                item2.money = num;
                this.currentorder.payitems.Add(item2);
            }
            // Received and change are shown again after every payment edit.
            this.refreshShishouZhaoning();
        }

        /// <summary>
        /// Tag 0 is the confirm button and Tag 1 the cancel button, as set in loadWorkMenu.
        /// </summary>
        private void workmenu_Click(object sender, EventArgs e)
        {
            int tag = (int) ((Control) sender).Tag;
            if (tag == 0)
            {
                this.order_jiezhang();
            }
            else if (1 == tag)
            {
                // Cancel leaves result at RESULT_CANCEL.
                this.closefr();
                this.Close();
            }
        }

        /// <summary>
        /// Opens the custom-discount dialog on the current order; only a result of 1 is taken as
        /// accepted.
        /// </summary>
        private void zhekou_Click(object sender, EventArgs e)
        {
            zhidingyizhekou myctl = new zhidingyizhekou(this.currentorder);
            if (1 == dlg_TMPL2.load_dlg(this, myctl, Properties.Resources.fr_JieZhang_zidingyizhekou))
            {
                // Only the item list is copied back from the dialog's order; hasZhidingyizhekou
                // then makes refreshXiaofeixinxi keep those item prices instead of reapplying card
                // or obrotix rates.
                this.currentorder.fooditems = myctl.currentorder.fooditems;
                this.hasZhidingyizhekou = true;
                this.refreshXiaofeixinxi();
            }
        }
    }
}
