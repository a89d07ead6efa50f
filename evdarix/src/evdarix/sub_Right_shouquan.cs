/*
 * A pop-up panel that asks someone for a user name and password and checks whether that user holds
 * one given right, then reports the outcome to its host dialog. The constructor stores the right
 * code. The Load handler lays out and sizes the controls using ctlLayout.getLength and attaches
 * the button click handlers. OK trims the input, calls processor.login_user_pswd, picks the
 * matching record from the returned list, then calls sub_SheZhi_right.hasRight_user with that
 * record's userId. Before any button is clicked, the control's Tag must hold the dlg_TMPL2 that
 * hosts it; only a fully successful check sets its result before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CommonClass;
using LitJson;

namespace evdarix
{
    public partial class sub_Right_shouquan : UserControl
    {
        /// <summary>
        /// Right code that the OK button checks; it is set once in the constructor.
        /// </summary>
        string shouquan_right = "";
        /// <summary>
        /// Written to the host dialog's result only after login and the right check both pass;
        /// cancel closes without setting it.
        /// </summary>
        public const int RESULT_OK = 1;
        public sub_Right_shouquan(string rgt)
        {
            InitializeComponent();
            shouquan_right = rgt;
            mlb_noright_tishi.setText(evdarix.Properties.Resources.sub_Right_shouquan_meiyouquanxian , true, ContentAlignment.TopLeft);
        }

        private void sub_Right_shouquan_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        /// <summary>
        /// 加载控件
        /// </summary>
        private void loadControls()
        {
            int col_left = ctlLayout.getLength(15);
            int row_space = ctlLayout.getLength(15);

            Color backColor = this.BackColor;
            // One font object is shared by both labels and both text boxes, so their heights and
            // rows line up.
            Font font_text = new Font("宋体", (float)ctlLayout.getLength(16));

            //用户名
            mlb_username.setText(evdarix.Properties.Resources.sub_Right_shouquan_yonghuming + "：");
            mlb_username.AutoSize = false;
            mlb_username.TextAlign = ContentAlignment.MiddleRight;
            mlb_username.Font = font_text;
            mlb_username.BackColor = backColor;
            // The label is as wide as its measured text, so the text box placed at its Right edge
            // begins just after the colon.
            mlb_username.Width = commonFunction.widthForString(mlb_username.Text, mlb_username.Font, this.CreateGraphics());
            mlb_username.Height = mlb_username.Font.Height;
            mlb_username.Left = col_left;
            // Rows stack downward: each row's top is the bottom of the row above plus row_space.
            mlb_username.Top = mlb_noright_tishi.Bottom + row_space;
            tb_username.Font = font_text;
            tb_username.Left = mlb_username.Right;
            // Centres the text box vertically on its label; a label 20 high and a box 24 high give
            // an offset of (20 - 24) / 2 = -2.
            tb_username.Top = mlb_username.Top + (mlb_username.Height - tb_username.Height) / 2;

            //密码
            mlb_pswd.setText(evdarix.Properties.Resources.sub_Right_shouquan_mima + "：");
            mlb_pswd.AutoSize = false;
            mlb_pswd.TextAlign = ContentAlignment.MiddleRight;
            mlb_pswd.Font = font_text;
            mlb_pswd.BackColor = backColor;
            // Copying the user-name label's width makes both text boxes start at the same x, and
            // tb_pswd also takes tb_username's width.
            mlb_pswd.Width = mlb_username.Width;
            mlb_pswd.Height = mlb_pswd.Font.Height;
            mlb_pswd.Top = mlb_username.Bottom + row_space;
            mlb_pswd.Left = mlb_username.Left;
            tb_pswd.Width = tb_username.Width;
            tb_pswd.Font = font_text;
            tb_pswd.Left = mlb_pswd.Right;
            tb_pswd.Top = mlb_pswd.Top + (mlb_pswd.Height - tb_pswd.Height) / 2;
            
            //取消
            btn_cancel.setText(evdarix.Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = ctlLayout.getLength(130);
            btn_cancel.Height = ctlLayout.getLength(37);
            btn_cancel.Left = col_left;
            // The buttons sit row_space above the bottom of this control; Cancel is col_left in
            // from the left edge and OK col_left in from the right.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - row_space;
            btn_cancel.setBg(evdarix.Properties.Resources.btn_gray,
                evdarix.Properties.Resources.btn_gray_down,
                evdarix.Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            //确定
            btn_ok.setText(evdarix.Properties.Resources.fr_XiaoShouShouYing_shouquan);
            btn_ok.Width = ctlLayout.getLength(130);
            btn_ok.Height = ctlLayout.getLength(37);
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - col_left;
            btn_ok.Top = btn_cancel.Parent.Height - btn_cancel.Height - row_space;
            btn_ok.setBg(evdarix.Properties.Resources.btn_green,
                evdarix.Properties.Resources.btn_green_down,
                evdarix.Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            #region 校验用户名密码
            string user_name = tb_username.Text.ToString().Trim();
            // A blank name stops before any login call, while an empty password is still passed
            // on.
            if (user_name.Length <= 0)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.obrotix_login_btn_ok_Click_shuruyonghuming);
                return;
            }

            string user_pswd = tb_pswd.Text.ToString().Trim();

            //用户验证
            List<JsonData> user_info = new List<JsonData>();
            // A negative return means the server could not be reached and 3 means wrong
            // credentials; any other value goes on to the record match below.
            int db_ret = processor.login_user_pswd(user_name, user_pswd, ref user_info);
            if (db_ret < 0)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
                return;
            }
            else if (db_ret == 3)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.fr_Login_btn_ok_clicked_yongfumingmimacuowu);
                return;
            }

            JsonData cur_user = null;
            // The first returned record whose loginName and password equal the trimmed input
            // exactly, case included, becomes the verified user.
            foreach (JsonData user in user_info)
            {
                if (user["loginName"].ToString().CompareTo(user_name) == 0
                    && user["password"].ToString().CompareTo(user_pswd) == 0)
                {
                    cur_user = user;
                    break;
                }
            }

            // If no record matches, including when the list is empty, the wrong-credentials
            // message is shown.
            if (cur_user == null)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.fr_Login_btn_ok_clicked_yongfumingmimacuowu);
                return;
            }

            string userId = cur_user["userId"].ToString();
            #endregion

            // The right is checked for the user just verified, using the code given to the
            // constructor.
            if (!sub_SheZhi_right.hasRight_user(userId, shouquan_right))
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_desktopbtn_DoubleClick_meiyouqianxian, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                // On denial the dialog stays open so other credentials can be entered, and result
                // stays unset.
                return;
            }

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;

            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
