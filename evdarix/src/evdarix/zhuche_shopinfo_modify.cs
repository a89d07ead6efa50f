/*
 * Edits a shop record held in a LitJson object inside a dialog. On Load the control first sizes
 * and places its labels, inputs and two clickable labels that act as buttons, then fills the
 * inputs from the record. Confirming checks the name, address and type, writes every input back
 * into the same JsonData, saves it through processor.saveShopInfo, and closes the host dialog with
 * RESULT_OK only when the save returns 2. Both button handlers expect Tag to hold the dlg_TMPL2
 * that hosts the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    public partial class zhuche_shopinfo_modify : UserControl
    {
        /// <summary>
        /// Written to the host dialog's result only after a successful save; cancelling leaves that
        /// result unchanged.
        /// </summary>
        public const int RESULT_OK = 1;
        public zhuche_shopinfo_modify(LitJson.JsonData _shopinfo)
        {
            InitializeComponent();
            // Replaces the empty JsonData created by the field initializer. The caller's object is
            // kept by reference, so the values written in btn_ok_Click land in it even when the
            // save later fails.
            shopinfo = _shopinfo;
        }

        private void zhuche_shopinfo_modify_Load(object sender, EventArgs e)
        {
            // Must run before loadShopInfo, which sets SelectedIndex to 0 and so needs the shop
            // types already added to the combo box.
            loadControls();
            loadShopInfo();
        }

        private void loadControls()
        {
            // One font and one row gap are shared by all rows, both scaled through
            // ctlLayout.getLength so they follow the same layout scale.
            System.Drawing.Font fontctl = new System.Drawing.Font("宋体", CommonClass.ctlLayout.getLength(16));
            int margin = CommonClass.ctlLayout.getLength(18);

            lb_shopname.setText(Properties.Resources.zhuche_shopinfo_modify_dianpumingcheng,
                        System.Drawing.ContentAlignment.MiddleRight);
            lb_shopname.Font = fontctl;
            // The label is made exactly as wide as its text, so its Right edge is where the text
            // ends and where the input box starts.
            lb_shopname.Width = CommonClass.commonFunction.widthForString(lb_shopname.Text,
                        lb_shopname.Font,
                        this.CreateGraphics());
            lb_shopname.Height = lb_shopname.Font.Height;

            tb_shopname.Font = fontctl;
            // Each input starts at its label's right edge and shares its top, so a label and its
            // input form one row.
            tb_shopname.Left = lb_shopname.Right;
            tb_shopname.Top = lb_shopname.Top;

            CommonClass.myLabel xinglb_1 = new CommonClass.myLabel();
            xinglb_1.Width = CommonClass.ctlLayout.getLength(9);
            xinglb_1.Height = CommonClass.ctlLayout.getLength(7);
            xinglb_1.Left = tb_shopname.Right + margin;
            // Centres the small marker vertically on the input beside it: with an input height of
            // 21 and a marker height of 7, it sits 7 pixels below the input's top.
            xinglb_1.Top = tb_shopname.Top + (tb_shopname.Height - xinglb_1.Height) / 2;
            xinglb_1.setBg(Properties.Resources.zhuche_xing);

            lb_shopaddr.setText(Properties.Resources.zhuche_shopinfo_modify_dianpudizhi,
                       System.Drawing.ContentAlignment.MiddleRight);
            lb_shopaddr.Font = fontctl;
            lb_shopaddr.Width = CommonClass.commonFunction.widthForString(lb_shopaddr.Text,
                        lb_shopaddr.Font,
                        this.CreateGraphics());
            lb_shopaddr.Height = lb_shopaddr.Font.Height;
            // Every later label is right-aligned to lb_shopname.Right. For example, if that edge
            // is at 100 and this label is 60 wide, Left becomes 40, so all inputs line up in one
            // column.
            lb_shopaddr.Left = lb_shopname.Right - lb_shopaddr.Width;
            // Rows stack downward, each starting one margin below the previous label's bottom.
            lb_shopaddr.Top = lb_shopname.Bottom + margin;

            tb_shopaddr.Font = fontctl;
            tb_shopaddr.Left = lb_shopaddr.Right;
            tb_shopaddr.Top = lb_shopaddr.Top;

            xinglb_1 = new CommonClass.myLabel();
            xinglb_1.Width = CommonClass.ctlLayout.getLength(9);
            xinglb_1.Height = CommonClass.ctlLayout.getLength(7);
            xinglb_1.Left = tb_shopaddr.Right + margin;
            xinglb_1.Top = tb_shopaddr.Top + (tb_shopaddr.Height - xinglb_1.Height) / 2;
            xinglb_1.setBg(Properties.Resources.zhuche_xing);

            lb_shoptype.setText(Properties.Resources.zhuche_shopinfo_modify_dianpuleixing,
                        System.Drawing.ContentAlignment.MiddleRight);
            lb_shoptype.Font = fontctl;
            lb_shoptype.Width = CommonClass.commonFunction.widthForString(lb_shoptype.Text,
                        lb_shoptype.Font,
                        this.CreateGraphics());
            lb_shoptype.Height = lb_shoptype.Font.Height;
            lb_shoptype.Left = lb_shopname.Right - lb_shoptype.Width;
            lb_shoptype.Top = lb_shopaddr.Bottom + margin;

            ccb_shoptype.Font = fontctl;
            // Entry 0 of sub_zhuche.shoptypes is treated as the "nothing chosen" value both here
            // and in btn_ok_Click.
            ccb_shoptype.Items.AddRange(sub_zhuche.shoptypes);
            ccb_shoptype.Left = lb_shoptype.Right;
            ccb_shoptype.Top = lb_shoptype.Top;

            xinglb_1 = new CommonClass.myLabel();
            xinglb_1.Width = CommonClass.ctlLayout.getLength(9);
            xinglb_1.Height = CommonClass.ctlLayout.getLength(7);
            xinglb_1.Left = ccb_shoptype.Right + margin;
            xinglb_1.Top = ccb_shoptype.Top + (ccb_shoptype.Height - xinglb_1.Height) / 2;
            xinglb_1.setBg(Properties.Resources.zhuche_xing);

            lb_shoptel.setText(Properties.Resources.zhuche_shopinfo_modify_dianpudianhua,
                        System.Drawing.ContentAlignment.MiddleRight);
            lb_shoptel.Font = fontctl;
            lb_shoptel.Width = CommonClass.commonFunction.widthForString(lb_shoptel.Text,
                        lb_shoptel.Font,
                        this.CreateGraphics());
            lb_shoptel.Height = lb_shoptel.Font.Height;
            lb_shoptel.Left = lb_shopname.Right - lb_shoptel.Width;
            lb_shoptel.Top = lb_shoptype.Bottom + margin;

            tb_shoptel.Font = fontctl;
            tb_shoptel.Left = lb_shoptel.Right;
            tb_shoptel.Top = lb_shoptel.Top;

            lb_man.setText(Properties.Resources.zhuche_shopinfo_modify_lianxiren + ":",
                        System.Drawing.ContentAlignment.MiddleRight);
            lb_man.Font = fontctl;
            lb_man.Width = CommonClass.commonFunction.widthForString(lb_man.Text,
                        lb_man.Font,
                        this.CreateGraphics());
            lb_man.Height = lb_man.Font.Height;
            lb_man.Left = lb_shopname.Right - lb_man.Width;
            lb_man.Top = lb_shoptel.Bottom + margin;

            tb_man.Font = fontctl;
            tb_man.Left = lb_man.Right;
            tb_man.Top = lb_man.Top;

            lb_qq.setText(Properties.Resources.zhuche_shopinfo_modify_lianxiren + "QQ：",
                        System.Drawing.ContentAlignment.MiddleRight);
            lb_qq.Font = fontctl;
            lb_qq.Width = CommonClass.commonFunction.widthForString(lb_qq.Text,
                        lb_qq.Font,
                        this.CreateGraphics());
            lb_qq.Height = lb_qq.Font.Height;
            lb_qq.Left = lb_shopname.Right - lb_qq.Width;
            lb_qq.Top = lb_man.Bottom + margin;

            tb_qq.Font = fontctl;
            tb_qq.Left = lb_qq.Right;
            tb_qq.Top = lb_qq.Top;

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = CommonClass.ctlLayout.getLength(150);
            btn_cancel.Height = CommonClass.ctlLayout.getLength(40);
            // Anchors the button to the bottom of the parent with a scaled gap of 10. This
            // requires Parent to be set when Load runs, otherwise it throws a null reference
            // exception.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - CommonClass.ctlLayout.getLength(10);
            btn_cancel.Left = CommonClass.ctlLayout.getLength(10);
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = CommonClass.ctlLayout.getLength(150);
            btn_ok.Height = CommonClass.ctlLayout.getLength(40);
            btn_ok.Top = btn_cancel.Top;
            // Mirrors the cancel button at the bottom-right corner and takes its Top, so the two
            // buttons share one line.
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - CommonClass.ctlLayout.getLength(10);
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);
        }

        /// <summary>
        /// Closes the host dialog without setting its result. A Tag that is null or not a dlg_TMPL2
        /// makes this line throw.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((evdarix.dlg_TMPL2)this.Tag).Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Trim is used only for the checks; the untrimmed text is what gets stored. Input of
            // only spaces, such as "   ", trims to length 0 and is rejected. Phone, contact and QQ
            // are not checked.
            if (0 >= tb_shopname.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.zhuche_shopinfo_modify_btn_ok_Click_shudianpuming);
                return;
            }
            if (0 >= tb_shopaddr.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.zhuche_shopinfo_modify_btn_ok_Click_shudianpudizhi);
                return;
            }
            // Rejects the placeholder type that loadShopInfo selects when the record has no shop
            // type.
            if (sub_zhuche.shoptypes[0] == ccb_shoptype.Text.Trim())
            {
                MessageBox.Show(this, Properties.Resources.zhuche_shopinfo_modify_btn_ok_Click_shudianpuleixing);
                return;
            }
            // These writes change the caller's JsonData before the save is attempted, so a failed
            // save still leaves the edited values in it.
            shopinfo["shopname"] = tb_shopname.Text;
            shopinfo["shopaddr"] = tb_shopaddr.Text;
            shopinfo["lianxidanhua"] = tb_shoptel.Text;
            shopinfo["lianxiren"] = tb_man.Text;
            shopinfo["lianxiren_qq"] = tb_qq.Text;
            shopinfo["shoptype"] = ccb_shoptype.Text;
            // Stored as the string "1", not a number.
            shopinfo["flag_zhuche"] = "1";

            // The result is split three ways: -1 shows one message, 2 means success, and any other
            // value shows a second message. For example, a return of 0 or 1 leaves the dialog open
            // with the second message.
            int ret = processor.saveShopInfo(shopinfo);
            if (-1 == ret)
            {
                MessageBox.Show(this, Properties.Resources.zhuche_modifymobile_btn_ok_Click_tijiaoshibai);
                return;
            }
            if (2 != ret)
            {
                MessageBox.Show(this, Properties.Resources.zhuche_modifymobile_btn_ok_Click_xiugaishibai);
                return;
            }
            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// Fills every input from its key in the record; the keys match the ones btn_ok_Click
        /// writes, so a save followed by a reload gives back the same text.
        /// </summary>
        private void loadShopInfo()
        {
            tb_shopname.Text = shopinfo["shopname"].ToString();
            tb_shopaddr.Text = shopinfo["shopaddr"].ToString();
            tb_shoptel.Text = shopinfo["lianxidanhua"].ToString();
            tb_man.Text = shopinfo["lianxiren"].ToString();
            tb_qq.Text = shopinfo["lianxiren_qq"].ToString();
            ccb_shoptype.Text =shopinfo["shoptype"].ToString();
            // An empty stored type falls back to the first entry, which is the placeholder value
            // that btn_ok_Click will not accept.
            if (0 >= ccb_shoptype.Text.Trim().Length)
            {
                ccb_shoptype.SelectedIndex = 0;
            }
        }

    }
}
