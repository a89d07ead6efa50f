/*
 * Builds a fixed-size panel for opening or editing a table's seating. It shows the table's code
 * and name, a people-count box and a multiline note box, and writes their values into the shared
 * order as the user types. The constructor stores the order, the table data and the initial texts,
 * and loadControls lays out every control from those fields. The OK handler validates the count
 * again, then either updates the existing order or opens the table. Tag must hold the hosting
 * dlg_TMPL2, because both buttons close the dialog through that cast.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    public partial class sub_kaitairenshu_v2 : UserControl
    {
        /// <summary>
        /// Written to the host dialog's result only after a successful save or open; Cancel leaves
        /// that result untouched.
        /// </summary>
        public const int RESULT_OK = 1;

        /// <summary>
        /// Shared order object; the text-box handlers and the OK handler write the people count and
        /// the note straight into it, so edits reach it before the user confirms.
        /// </summary>
        public order _od;
        LitJson.JsonData _dt = new LitJson.JsonData();
        bool _isModify;
        private string _rensu = "2";
        private string _beizhu = "";

        /// <summary>
        /// isModify chooses between editing an existing order and opening a new one; a null rensu
        /// throws a NullReferenceException at its Length check.
        /// </summary>
        public sub_kaitairenshu_v2(LitJson.JsonData dt, ref order od, string rensu, string beizhu, bool isModify)
        {
            InitializeComponent();
            _isModify = isModify;
            _od = od;
            _dt = dt;
            // For a new opening, the table's JSON is added to the order's table list and the
            // current user is recorded as creator here, before the user confirms anything.
            if (!_isModify)
            {
                _od.desktops.Add(_dt);
                _od._createUserId = currentInfo.current_user_id;
                _od._createUserName = currentInfo.current_user_loginname;
            }
            // An empty rensu falls back to the table's seatPeopleNum, so a seatPeopleNum of 4
            // pre-fills the box with "4".
            if (0 < rensu.Length)
            {
                _rensu = rensu;
            }
            else
            {
                _rensu = _dt["seatPeopleNum"].ToString();
            }
            _beizhu = beizhu;
            BackColor = Color.FromArgb(248, 248, 248);
            // The size is set here because loadControls places the table label and the buttons
            // against Width and Height, so these values must be final before Load runs.
            Width = CommonClass.ctlLayout.getLength(733);
            Height = CommonClass.ctlLayout.getLength(420);
        }

        private void sub_kaitairenshu_v2_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            // Clearing first makes each call rebuild the whole layout from the fields; the text
            // boxes are created again and reassigned to the designer fields.
            this.Controls.Clear();

            Font f1 = new Font("宋体", CommonClass.ctlLayout.getLength(18));
            Font f2 = new Font("宋体", CommonClass.ctlLayout.getLength(12));

            CommonClass.myLabel lb_title = new CommonClass.myLabel();
            Controls.Add(lb_title);
            lb_title.setText("餐台开台");
            lb_title.Font = new Font("宋体", CommonClass.ctlLayout.getLength(18), FontStyle.Bold);
            lb_title.Width = CommonClass.commonFunction.widthForString(lb_title.Text, lb_title.Font, CreateGraphics());
            lb_title.Height = lb_title.Font.Height;
            lb_title.Top = CommonClass.ctlLayout.getLength(24);
            lb_title.Left = CommonClass.ctlLayout.getLength(35);

            string pinjie = "    ";
            CommonClass.myLabel lb_cantaiInfo = new CommonClass.myLabel();
            Controls.Add(lb_cantaiInfo);
            lb_cantaiInfo.setText("餐台号：" + _dt["seatCode"].ToString() + pinjie + "餐台名：" + _dt["seatName"].ToString());
            lb_cantaiInfo.Font = f1;
            lb_cantaiInfo.Width = CommonClass.commonFunction.widthForString(lb_cantaiInfo.Text, lb_cantaiInfo.Font, CreateGraphics());
            lb_cantaiInfo.Height = lb_cantaiInfo.Font.Height;
            // Centres the smaller info label vertically on the title using integer division: a
            // 28-pixel title and a 24-pixel label put the label 2 pixels below the title's top.
            lb_cantaiInfo.Top = lb_title.Top + (lb_title.Height - lb_cantaiInfo.Height) / 2;
            // Right-aligned with the same 35-unit margin the title keeps on the left, so the
            // divider below can run from the title's left edge to this label's right edge.
            lb_cantaiInfo.Left = this.Width - lb_cantaiInfo.Width - CommonClass.ctlLayout.getLength(35);

            Panel panel_lineTop = new Panel();
            Controls.Add(panel_lineTop);
            panel_lineTop.Width = lb_cantaiInfo.Right - lb_title.Left;
            panel_lineTop.Height = 1;
            panel_lineTop.Left = lb_title.Left;//标题左边对齐
            panel_lineTop.Top = lb_title.Bottom + CommonClass.ctlLayout.getLength(23);
            panel_lineTop.BackColor = Color.FromArgb(227, 227, 227);

            CommonClass.myLabel lb_rensu = new CommonClass.myLabel();
            Controls.Add(lb_rensu);
            lb_rensu.setText("顾客人数：");
            lb_rensu.Font = f2;
            lb_rensu.ForeColor = Color.FromArgb(104, 104, 104);
            lb_rensu.Width = CommonClass.commonFunction.widthForString(lb_rensu.Text, lb_rensu.Font, CreateGraphics());
            lb_rensu.Height = lb_rensu.Font.Height;
            lb_rensu.Left = CommonClass.ctlLayout.getLength(40);
            lb_rensu.Top = CommonClass.ctlLayout.getLength(119);

            tb_rensu = new TextBox();
            Controls.Add(tb_rensu);
            tb_rensu.Font = f1;
            tb_rensu.Width = CommonClass.ctlLayout.getLength(230);
            tb_rensu.Top = lb_rensu.Top + (lb_rensu.Height - tb_rensu.Height) / 2;
            tb_rensu.Left = lb_rensu.Right;
            tb_rensu.TextChanged += new EventHandler(tb_rensu_TextChanged);
            tb_rensu.KeyDown += new KeyEventHandler(tb_rensu_KeyDown);
            // The handlers are attached before Text is set, so a non-empty _rensu fires
            // tb_rensu_TextChanged and stores the initial count in the order. A non-numeric
            // initial value shows the error box during load.
            tb_rensu.Text = _rensu;

            Panel panelArrow = new Panel();
            Controls.Add(panelArrow);
            panelArrow.Width = CommonClass.ctlLayout.getLength(11);
            panelArrow.Height = CommonClass.ctlLayout.getLength(13);
            panelArrow.Left = tb_rensu.Right + CommonClass.ctlLayout.getLength(30);
            panelArrow.Top = tb_rensu.Top + (tb_rensu.Height - panelArrow.Height) / 2;
            panelArrow.BackgroundImage = Properties.Resources.to_left_2;
            panelArrow.BackgroundImageLayout = ImageLayout.Stretch;


            CommonClass.myLabel lb_shuoming = new CommonClass.myLabel();
            Controls.Add(lb_shuoming);
            lb_shuoming.setText("消费备注：");
            lb_shuoming.Font = f2;
            lb_shuoming.ForeColor = lb_rensu.ForeColor;
            lb_shuoming.Width = CommonClass.commonFunction.widthForString(lb_shuoming.Text, lb_shuoming.Font, CreateGraphics());
            lb_shuoming.Height = lb_rensu.Font.Height;
            // Right-aligns this label with the people-count label, so both text boxes and the OK
            // button start at the same x, lb_rensu.Right.
            lb_shuoming.Left = lb_rensu.Right - lb_shuoming.Width;
            lb_shuoming.Top = lb_rensu.Bottom + CommonClass.ctlLayout.getLength(55);

            tb_kaitaishuoming = new TextBox();
            Controls.Add(tb_kaitaishuoming);
            tb_kaitaishuoming.Multiline = true;
            tb_kaitaishuoming.Font = f2;
            tb_kaitaishuoming.Width = CommonClass.ctlLayout.getLength(230);
            tb_kaitaishuoming.Height = CommonClass.ctlLayout.getLength(120);
            tb_kaitaishuoming.Top = lb_shuoming.Top;
            tb_kaitaishuoming.Left = lb_shuoming.Right;
            tb_kaitaishuoming.TextChanged += new EventHandler(tb_kaitaishuoming_TextChanged);
            // As with the count box, a non-empty _beizhu fires the handler here and copies the
            // trimmed note into _startNote; an empty one fires nothing.
            tb_kaitaishuoming.Text = _beizhu;

            CommonClass.myLabel btn_ok = new CommonClass.myLabel();
            Controls.Add(btn_ok);
            btn_ok.setText("确定");
            btn_ok.Width = CommonClass.ctlLayout.getLength(104);
            btn_ok.Height = CommonClass.ctlLayout.getLength(34);
            // Anchored to the control's bottom edge, 60 scaled units above it, whatever the height
            // of the note box.
            btn_ok.Top = this.Height - btn_ok.Height - CommonClass.ctlLayout.getLength(60);
            btn_ok.Left = tb_kaitaishuoming.Left;
            btn_ok.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            CommonClass.myLabel btn_cancel = new CommonClass.myLabel();
            Controls.Add(btn_cancel);
            btn_cancel.setText("取消");
            btn_cancel.Width = CommonClass.ctlLayout.getLength(104);
            btn_cancel.Height = CommonClass.ctlLayout.getLength(34);
            btn_cancel.Top = btn_ok.Top;
            btn_cancel.Left = btn_ok.Right + CommonClass.ctlLayout.getLength(13);
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);


            sub_keyinput_num ski_pswd = new sub_keyinput_num(1.0f);
            ski_pswd.Name = "ski_tb_pswd";
            Controls.Add(ski_pswd);
            ski_pswd.Top = tb_rensu.Top;
            // Placed 50 scaled units right of the count box, 20 beyond the arrow panel's left
            // edge, and level with the box's top.
            ski_pswd.Left = tb_rensu.Right + CommonClass.ctlLayout.getLength(50);
        }

        void tb_rensu_KeyDown(object sender, KeyEventArgs e)
        {
            // Matches Control alone exactly, so Ctrl+Shift+A leaves the selection unchanged.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
            {
                ((TextBox)sender).SelectAll();
            }
        }


        void tb_kaitaishuoming_TextChanged(object sender, EventArgs e)
        {
            // Keeps the order's note in step with each edit, with surrounding spaces trimmed.
            this._od._startNote = ((TextBox)sender).Text.Trim();
        }

        void tb_rensu_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke. An empty box is skipped until the user confirms;
            // entering something too large for an int throws, and the message shows mid-edit.
            // Zero and negative numbers are accepted.
            if (((TextBox)sender).Text.Trim().Length == 0)
            {
                return;
            }
            try
            {
                this._od._customerNum = Convert.ToInt32(((TextBox)sender).Text.Trim());
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.diancai_qingshurushuzi);
                this.tb_rensu.Focus();
                this.tb_rensu.SelectAll();
                return;
            }
        }


        void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)Tag).Close();
        }

        void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // Parses again because the TextChanged handler skips an empty box. "" or "abc"
                // shows the error and keeps the dialog open, while " 6 " stores 6.
                this._od._customerNum = Convert.ToInt32(this.tb_rensu.Text.Trim());
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.diancai_qingshurushuzi);
                this.tb_rensu.Focus();
                this.tb_rensu.SelectAll();
                return;
            }
            // Read from the box once more so the saved note matches what is shown at confirmation.
            this._od._startNote = this.tb_kaitaishuoming.Text.Trim();

            if (_isModify)
            {
                // Only a return of -2 from modifySumInfo counts as failure; any other value goes
                // on to close the dialog with RESULT_OK.
                if (-2 == this._od.modifySumInfo())
                {
                    MessageBox.Show(this, Properties.Resources.fr_DianCai_modifyFood_xiugaishibai);
                    return;
                }

            }
            else
            {
                // Here success is the single value 2; any other result shows the failure message
                // and leaves the dialog open for another try.
                int result = processor.openDesktop(_od, "营业");
                if (result != 2)
                {
                    MessageBox.Show(this, Properties.Resources.kaitairenshu_btn_ok_Click_kaitaishibai);
                    return;
                }
            }
            ((dlg_TMPL2)Tag).result = RESULT_OK;
            ((dlg_TMPL2)Tag).Close();
        }
    }
}
