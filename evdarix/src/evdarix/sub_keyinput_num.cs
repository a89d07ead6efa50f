using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace evdarix
{
    /// <summary>
    /// Numeric on-screen keypad: the digits 0-9 and a back key, laid out 3 by 4. Like
    /// sub_keyinput it types through SendKeys into whatever control has the focus, so it is placed
    /// next to the TextBox it serves. Its keys are labels and never take the focus themselves.
    /// </summary>
    public partial class sub_keyinput_num : UserControl
    {
        float sizeRate = 1;

        public sub_keyinput_num(float _sizeRate)
        {
            InitializeComponent();
            // Must be assigned before the getLength calls below, which multiply by it.
            this.sizeRate = _sizeRate;

            // The key spacing in loadControls is derived from this size, read at Load time.
            this.Width = this.getLength(280);
            this.Height = this.getLength(290);
        }

        private int getLength(int len)
        {
            return Convert.ToInt32(CommonClass.ctlLayout.getLength(len) * this.sizeRate);
        }

        private void sub_keyinput_num_Load(object sender, EventArgs e)
        {
            this.loadControls();
        }

        private void loadControls()
        {
            content_pl.Controls.Clear();

            int btnW = this.getLength(80);
            int btnH = this.getLength(60);
            // Four equal gaps surround three columns, five gaps surround four rows.
            int leftSpace = (this.Width - btnW * 3) / 4;
            int topSpace = (this.Height - btnH * 4) / 5;

            // Row by row: 1 2 3 / 4 5 6 / 7 8 9 / (empty) 0 back. An empty name leaves the cell
            // free.
            string[] names = new string[] {
                "1", "2", "3",
                "4", "5", "6",
                "7", "8", "9",
                "", "0", Keys.Back.ToString() };
            System.Drawing.Image[][] bgs = new System.Drawing.Image[][] {
                new System.Drawing.Image[] { Properties.Resources.login_key_1, Properties.Resources.login_key_1_down, Properties.Resources.login_key_1_cover },
                new System.Drawing.Image[] { Properties.Resources.login_key_2, Properties.Resources.login_key_2_down, Properties.Resources.login_key_2_cover },
                new System.Drawing.Image[] { Properties.Resources.login_key_3, Properties.Resources.login_key_3_down, Properties.Resources.login_key_3_cover },
                new System.Drawing.Image[] { Properties.Resources.login_key_4, Properties.Resources.login_key_4_down, Properties.Resources.login_key_4_cover },
                new System.Drawing.Image[] { Properties.Resources.login_key_5_num, Properties.Resources.login_key_5_down_num, Properties.Resources.login_key_5_cover_num },
                new System.Drawing.Image[] { Properties.Resources.login_key_6_num, Properties.Resources.login_key_6_down_num, Properties.Resources.login_key_6_cover_num },
                new System.Drawing.Image[] { Properties.Resources.login_key_7_num, Properties.Resources.login_key_7_down_num, Properties.Resources.login_key_7_cover_num },
                new System.Drawing.Image[] { Properties.Resources.login_key_8_num, Properties.Resources.login_key_8_down_num, Properties.Resources.login_key_8_cover_num },
                new System.Drawing.Image[] { Properties.Resources.login_key_9_num, Properties.Resources.login_key_9_down_num, Properties.Resources.login_key_9_cover_num },
                null,
                new System.Drawing.Image[] { Properties.Resources.login_key_0, Properties.Resources.login_key_0_down, Properties.Resources.login_key_0_cover },
                new System.Drawing.Image[] { Properties.Resources.login_key_back_num, Properties.Resources.login_key_back_down_num, Properties.Resources.login_key_back_cover_num } };

            List<Control> btn_lst = new List<Control>();
            for (int i = 0; i < names.Length; i++)
            {
                if (0 >= names[i].Length)
                {
                    continue;
                }
                CommonClass.myLabel btnObj = new CommonClass.myLabel();
                btnObj.Name = names[i];
                btnObj.setWidth(btnW);
                btnObj.setHeight(btnH);
                btnObj.Top = topSpace + (topSpace + btnH) * (i / 3);
                btnObj.Left = leftSpace + (leftSpace + btnW) * (i % 3);
                btnObj.Click += new EventHandler(btn_Click);
                btnObj.setBg(bgs[i][0], bgs[i][1], bgs[i][2]);
                btn_lst.Add(btnObj);
            }

            content_pl.Controls.AddRange(btn_lst.ToArray());
        }

        /// <summary>
        /// The back key erases one character; every other key types its one-digit name.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            string this_name = ((Control)sender).Name;
            if (Keys.Back.ToString() == this_name)
            {
                SendKeys.Send("{BACKSPACE}");
            }
            else if (1 == this_name.Length)
            {
                SendKeys.Send(this_name);
            }
        }
    }
}
