/*
 * An on-screen 4x4 keypad that types through SendKeys. It stacks three layers of keys (digits,
 * uppercase letter groups and lowercase letter groups) in the same cells and switches between them
 * by toggling visibility. The constructor sets the scaled size, and Load builds every key, wires
 * it to btn_Click and shows the digit layer. btn_Click reads the clicked control's Name to choose
 * an action, then hands keystroke text to mySendKeys. Multi-letter keys cycle phone-style: a
 * repeat of the same key within 800 ms erases the previous letter and types the next one. That
 * cycle is tracked in last_key_name, last_keys and last_inputdatetime.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace evdarix
{
    public partial class sub_keyinput : UserControl
    {
        /// <summary>
        /// Every key in creation order, including Back, Escape and Return, which sit in no layer
        /// list. Only this list is added to the panel, so it decides which controls exist at all.
        /// </summary>
        List<Control> btn_lst = new List<Control>();
        /// <summary>
        /// Lowercase layer. qiehuangKEY shows it only for qiehuangxiaoxie_abc.
        /// </summary>
        List<Control> btnabc_low_lst = new List<Control>();
        /// <summary>
        /// Uppercase layer. qiehuangKEY shows it for qiehuangABC or qiehuangdaxie_ABC.
        /// </summary>
        List<Control> btnABC_lst = new List<Control>();
        /// <summary>
        /// Digit layer, shown only for qiehuang123. A key that is in none of these three lists is
        /// never hidden or shown by qiehuangKEY.
        /// </summary>
        List<Control> btn123_lst = new List<Control>();

        /// <summary>
        /// Name of the key clicked last, whatever its kind. A multi-tap cycle continues only while
        /// the same name is clicked again.
        /// </summary>
        string last_key_name = string.Empty;
        /// <summary>
        /// Holds the last text produced by a click. After a multi-letter key it is a single
        /// character, and that character is looked up in the key name to find the next letter.
        /// </summary>
        string last_keys = string.Empty;
        /// <summary>
        /// DateTime.Ticks of the previous click. The starting 0 only matters once a name repeats,
        /// and by then it has been overwritten.
        /// </summary>
        long last_inputdatetime = 0;
        /// <summary>
        /// Multi-tap window in ticks: 800 * 10000 = 8,000,000 ticks of 100 ns each, which is 800
        /// ms.
        /// </summary>
        long over_datetime_along = 800 * 10000;

        /// <summary>
        /// Texts of the four layer-switch key names. loadControls and btn_Click use the same texts
        /// as plain literals, so renaming one means changing it in all three places.
        /// </summary>
        private class keyTEXT
        {
            public const string qiehuangxiaoxie_abc = "qiehuangxiaoxie_abc";
            public const string qiehuangdaxie_ABC = "qiehuangdaxie_ABC";
            public const string qiehuangABC = "qiehuangABC";
            public const string qiehuang123 = "qiehuang123";
        }

        /// <summary>
        /// Scale factor from the creator, multiplied into every size after
        /// CommonClass.ctlLayout.getLength.
        /// </summary>
        float sizeRate = 1;
        public sub_keyinput(float _sizeRate)
        {
            InitializeComponent();
            this.sizeRate = _sizeRate;
            
            // Width and Height are set here, before Load, because loadControls derives the gaps
            // between keys from them. They replace the designer's 353 x 307.
            this.Width = this.getLength(445);
            this.Height = this.getLength(393);
        }

        private int getLength(int len)
        {
            // Convert.ToInt32 rounds to the nearest whole number with ties to even rather than
            // truncating, so a scaled 152.5 becomes 152 and 153.5 becomes 154.
            return Convert.ToInt32(CommonClass.ctlLayout.getLength(len) * this.sizeRate);
        }


        private void sub_keyinput_Load(object sender, EventArgs e)
        {
            // The keys are built on Load, so the size set in the constructor is already in place
            // when the gaps are computed.
            this.loadControls();
        }

        private void loadControls()
        {
            // Lays out sixteen cells row by row from the top left. Thirteen cells each get one
            // control per layer at the same spot, and the Back, Escape and Return cells get a
            // single control, making 42 controls. Each control is wired to btn_Click and added to
            // btn_lst and, unless it is a control key, to its layer list.
            content_pl.Controls.Clear();

            

            int btnW = this.getLength(102);
            int btnH = this.getLength(87);
            // Splits the leftover width into five equal gaps: one before each of the four columns
            // and one after the last. With Width 445 and btnW 102, (445 - 408) / 5 = 7, and
            // integer division drops the remainder of 2. If four keys are wider than the control,
            // the gap goes negative and the keys overlap.
            int leftSpace = (this.Width - btnW * 4) / 5;
            // Same split for rows. With Height 393 and btnH 87, (393 - 348) / 5 = 9.
            int topSpace = (this.Height - btnH * 4) / 5;

            // left_index is the column (0 to 3) and top_index the row. Both advance only after a
            // whole cell, so the controls of all three layers in a cell share one position.
            int top_index = 0, left_index = 0;


            CommonClass.myLabel btnObj = new CommonClass.myLabel();
            // The Name is both the identity btn_Click dispatches on and the text it types. For
            // single characters it is sent as is.
            btnObj.Name = "1";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            // Row offset: for row 2, with topSpace 9 and btnH 87, this gives 9 + 2 * (9 + 87) =
            // 201. The % 4 keeps the index in 0 to 3. With exactly sixteen cells it never actually
            // wraps.
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            // Column offset, with the same shape as Top. With leftSpace 7 and btnW 102, column 3
            // lands at 7 + 3 * 109 = 334.
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_1, evdarix.Properties.Resources.login_key_1_down, evdarix.Properties.Resources.login_key_1_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);


            btnObj = new CommonClass.myLabel();
            // Same cell, uppercase layer. As a multi-letter name, repeated taps cycle through
            // these four marks.
            btnObj.Name = ".,?!";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_dot, evdarix.Properties.Resources.login_key_dot_down, evdarix.Properties.Resources.login_key_dot_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            // The lowercase layer gets its own control with the same name. Taps are tracked by
            // name, so both copies behave alike.
            btnObj.Name = ".,?!";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_dot, evdarix.Properties.Resources.login_key_dot_down, evdarix.Properties.Resources.login_key_dot_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            // Column 4 does not exist, so the index wraps to 0 and the row advances. This happens
            // after the Back cell, the switch cell and the Escape cell, which close the first
            // three rows.
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }





            btnObj = new CommonClass.myLabel();
            btnObj.Name = "2";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_2, evdarix.Properties.Resources.login_key_2_down, evdarix.Properties.Resources.login_key_2_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            // Uppercase group: quick repeated taps type A, then replace it with B, then C, then
            // wrap back to A.
            btnObj.Name = "ABC";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_abc, evdarix.Properties.Resources.login_key_abc_down, evdarix.Properties.Resources.login_key_abc_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "abc";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_abc_low, evdarix.Properties.Resources.login_key_abc_low_down, evdarix.Properties.Resources.login_key_abc_low_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }





            btnObj = new CommonClass.myLabel();
            btnObj.Name = "3";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_3, evdarix.Properties.Resources.login_key_3_down, evdarix.Properties.Resources.login_key_3_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "DEF";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_def, evdarix.Properties.Resources.login_key_def_down, evdarix.Properties.Resources.login_key_def_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "def";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_def_low, evdarix.Properties.Resources.login_key_def_low_down, evdarix.Properties.Resources.login_key_def_low_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }


            btnObj = new CommonClass.myLabel();
            // Back has a cell to itself at the end of the first row. It is in no layer list, so it
            // stays on screen whatever layer is chosen. Its name is the formatted enum text, and
            // btn_Click compares against the same expression.
            btnObj.Name = System.Windows.Forms.Keys.Back.ToString();
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_back, evdarix.Properties.Resources.login_key_back_down, evdarix.Properties.Resources.login_key_back_cover);
            btn_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }






            btnObj = new CommonClass.myLabel();
            btnObj.Name = "4";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_4, evdarix.Properties.Resources.login_key_4_down, evdarix.Properties.Resources.login_key_4_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "GHI";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_ghi, evdarix.Properties.Resources.login_key_ghi_down, evdarix.Properties.Resources.login_key_ghi_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "ghi";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_ghi_low, evdarix.Properties.Resources.login_key_ghi_low_down, evdarix.Properties.Resources.login_key_ghi_low_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }






            btnObj = new CommonClass.myLabel();
            btnObj.Name = "5";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_5, evdarix.Properties.Resources.login_key_5_down, evdarix.Properties.Resources.login_key_5_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "JKL";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_jkl, evdarix.Properties.Resources.login_key_jkl_down, evdarix.Properties.Resources.login_key_jkl_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "jkl";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_jkl_low, evdarix.Properties.Resources.login_key_jkl_low_down, evdarix.Properties.Resources.login_key_jkl_low_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }





            btnObj = new CommonClass.myLabel();
            btnObj.Name = "6";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_6, evdarix.Properties.Resources.login_key_6_down, evdarix.Properties.Resources.login_key_6_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "MNO";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_mno, evdarix.Properties.Resources.login_key_mno_down, evdarix.Properties.Resources.login_key_mno_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "mno";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_mno_low, evdarix.Properties.Resources.login_key_mno_low_down, evdarix.Properties.Resources.login_key_mno_low_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }





            btnObj = new CommonClass.myLabel();
            // On the digit layer this key moves to the uppercase layer.
            btnObj.Name = "qiehuangABC";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_qiehuanABC, evdarix.Properties.Resources.login_key_qiehuanABC_down, evdarix.Properties.Resources.login_key_qiehuanABC_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            // On the uppercase layer this key returns to digits.
            btnObj.Name = "qiehuang123";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_qiehuan123, evdarix.Properties.Resources.login_key_qiehuan123_down, evdarix.Properties.Resources.login_key_qiehuan123_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            // The lowercase layer has its own copy of the same return-to-digits key.
            btnObj.Name = "qiehuang123";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_qiehuan123, evdarix.Properties.Resources.login_key_qiehuan123_down, evdarix.Properties.Resources.login_key_qiehuan123_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }




            btnObj = new CommonClass.myLabel();
            btnObj.Name = "7";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_7, evdarix.Properties.Resources.login_key_7_down, evdarix.Properties.Resources.login_key_7_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "PQRS";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_pqrs, evdarix.Properties.Resources.login_key_pqrs_down, evdarix.Properties.Resources.login_key_pqrs_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "pqrs";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_pqrs_low, evdarix.Properties.Resources.login_key_pqrs_low_down, evdarix.Properties.Resources.login_key_pqrs_low_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }







            btnObj = new CommonClass.myLabel();
            btnObj.Name = "8";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_8, evdarix.Properties.Resources.login_key_8_down, evdarix.Properties.Resources.login_key_8_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "TUV";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_tuv, evdarix.Properties.Resources.login_key_tuv_down, evdarix.Properties.Resources.login_key_tuv_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "tuv";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_tuv_low, evdarix.Properties.Resources.login_key_tuv_low_down, evdarix.Properties.Resources.login_key_tuv_low_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }






            btnObj = new CommonClass.myLabel();
            btnObj.Name = "9";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_9, evdarix.Properties.Resources.login_key_9_down, evdarix.Properties.Resources.login_key_9_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "WXYZ";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_wxyz, evdarix.Properties.Resources.login_key_wxyz_down, evdarix.Properties.Resources.login_key_wxyz_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "wxyz";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_wxyz_low, evdarix.Properties.Resources.login_key_wxyz_low_down, evdarix.Properties.Resources.login_key_wxyz_low_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }





            btnObj = new CommonClass.myLabel();
            // Escape, like Back, has a cell to itself and sits in no layer.
            btnObj.Name = System.Windows.Forms.Keys.Escape.ToString();
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_CANCEL, evdarix.Properties.Resources.login_key_CANCEL_down, evdarix.Properties.Resources.login_key_CANCEL_cover);
            btn_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }


            btnObj = new CommonClass.myLabel();
            // A single character, so a click types it directly.
            btnObj.Name = "*";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_xing, evdarix.Properties.Resources.login_key_xing_down, evdarix.Properties.Resources.login_key_xing_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            // On the uppercase layer this key switches to lowercase.
            btnObj.Name = "qiehuangxiaoxie_abc";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_qiehuanLow, evdarix.Properties.Resources.login_key_qiehuanLow_down, evdarix.Properties.Resources.login_key_qiehuanLow_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            // On the lowercase layer this key switches to uppercase, so these two keys toggle
            // between the letter layers from the same cell.
            btnObj.Name = "qiehuangdaxie_ABC";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_qiehuanUp, evdarix.Properties.Resources.login_key_qiehuanUp_down, evdarix.Properties.Resources.login_key_qiehuanUp_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }







            btnObj = new CommonClass.myLabel();
            btnObj.Name = "0";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_0, evdarix.Properties.Resources.login_key_0_down, evdarix.Properties.Resources.login_key_0_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            // The first tap types "+", which mySendKeys wraps in braces. A quick second tap
            // replaces it with "-".
            btnObj.Name = "+-";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_jiajian, evdarix.Properties.Resources.login_key_jiajian_down, evdarix.Properties.Resources.login_key_jiajian_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "+-";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_jiajian, evdarix.Properties.Resources.login_key_jiajian_down, evdarix.Properties.Resources.login_key_jiajian_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }










            btnObj = new CommonClass.myLabel();
            // A single character, typed directly.
            btnObj.Name = "#";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_sharp, evdarix.Properties.Resources.login_key_sharp_down, evdarix.Properties.Resources.login_key_sharp_cover);
            btn_lst.Add(btnObj);
            btn123_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            // The first tap types "_", which is on mySendKeys's brace list. A quick second tap
            // replaces it with "=".
            btnObj.Name = "_=";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key__denghao, evdarix.Properties.Resources.login_key__denghao_down, evdarix.Properties.Resources.login_key__denghao_cover);
            btn_lst.Add(btnObj);
            btnABC_lst.Add(btnObj);

            btnObj = new CommonClass.myLabel();
            btnObj.Name = "_=";
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key__denghao, evdarix.Properties.Resources.login_key__denghao_down, evdarix.Properties.Resources.login_key__denghao_cover);
            btn_lst.Add(btnObj);
            btnabc_low_lst.Add(btnObj);

            //右移一个
            left_index++;
            if (4 == left_index)
            {
                //下移一行
                left_index = 0; top_index++;
            }



            btnObj = new CommonClass.myLabel();
            // Keys.Return and Keys.Enter share one value, so ToString may yield either text.
            // btn_Click builds its comparison from the same expression, so the two always match.
            btnObj.Name = System.Windows.Forms.Keys.Return.ToString();
            btnObj.setWidth(btnW);
            btnObj.setHeight(btnH);
            btnObj.Top = topSpace + (topSpace + btnH) * (top_index % 4);
            btnObj.Left = leftSpace + (leftSpace + btnW) * (left_index % 4);
            btnObj.Click += new EventHandler(btn_Click);
            btnObj.setBg(evdarix.Properties.Resources.login_key_OK, evdarix.Properties.Resources.login_key_OK_down, evdarix.Properties.Resources.login_key_OK_cover);
            btn_lst.Add(btnObj);
            




            // Chooses the digit layer before the controls reach the panel. This hides the other
            // two controls in each stacked trio, so only one key per cell is visible and
            // clickable.
            qiehuangKEY(keyTEXT.qiehuang123);


            // Cleared again so the panel ends up holding exactly the controls in btn_lst.
            content_pl.Controls.Clear();
            content_pl.Controls.AddRange(btn_lst.ToArray());
        }




        private void btn_Click(object sender, EventArgs e)
        {
            // The control's Name alone decides the action. Switch and control-key names are longer
            // than one character, so they are tested first; otherwise the length checks below
            // would treat them as letter groups.
            string this_name = ((Control)sender).Name;
            if ("qiehuang123" == this_name ||
                "qiehuangABC" == this_name ||
                "qiehuangxiaoxie_abc" == this_name ||
                "qiehuangdaxie_ABC" == this_name)
            {
                // last_keys stops holding a letter, and last_key_name becomes the switch name
                // further down, so the next letter tap starts a fresh cycle.
                last_keys = Convert.ToString((byte)(0x14));
                qiehuangKEY(this_name);
            }
            else if (Keys.Back.ToString() == this_name)
            {
                last_keys = Keys.Back.ToString();
                // SendKeys code for a backspace keystroke. The Escape and Enter branches below use
                // {ESC} and {ENTER} the same way.
                mySendKeys("{BACKSPACE}");
            }
            else if (Keys.Escape.ToString() == this_name)
            {
                last_keys = Keys.Escape.ToString();
                mySendKeys("{ESC}");
            }
            else if (Keys.Return.ToString() == this_name)
            {
                last_keys = Keys.Return.ToString();
                mySendKeys("{ENTER}");
            }
            else if (1 == this_name.Length)
            {
                // Covers the digits, "*" and "#". last_keys keeps the raw character even when
                // mySendKeys sends it in braces.
                last_keys = this_name;
                mySendKeys(last_keys);
            }
            else if (1 < this_name.Length)
            {
                // Only a repeat of the same name can continue a cycle. A different key, or the
                // first tap, falls to the last branch.
                if (last_key_name == this_name)
                {
                    // Elapsed time since the previous click, compared with the 800 ms window.
                    if (over_datetime_along > (DateTime.Now.Ticks - last_inputdatetime))
                    {
                        // This branch is reached only after a previous click of this same name,
                        // and that click always left last_keys one character long. So Length - 1
                        // is 0 and IndexOf finds where that character sits in the group.
                        int index_of_last_keys = this_name.IndexOf(last_keys.Substring(last_keys.Length - 1));
                        if (0 > index_of_last_keys)
                        {
                            // Starts the group again at its first character without erasing
                            // anything.
                            last_keys = this_name.Substring(0, 1);
                            mySendKeys(last_keys);
                        }
                        else
                        {
                            // The group's last character was typed, so the cycle wraps: for "ABC"
                            // the fourth quick tap erases C and types A. The backspace and the
                            // letter go out in separate calls, so mySendKeys can still brace a
                            // lone "+" or "_" when "+-" or "_=" wraps.
                            if (index_of_last_keys == this_name.Length - 1)
                            {
                                last_keys = this_name.Substring(0, 1);
                                mySendKeys("{BACKSPACE}");
                                mySendKeys(last_keys);
                            }
                            else
                            {
                                // Moves one character along: after B in "ABC" (index 1) it sends
                                // "{BACKSPACE}C". The combined string bypasses mySendKeys's
                                // exact-match bracing. No second or later character in these names
                                // is on that list; they are letters, ",", "?", "!", "-" or "=".
                                last_keys = this_name.Substring(index_of_last_keys + 1, 1);
                                mySendKeys("{BACKSPACE}" + last_keys);
                            }
                        }
                    }
                    else
                    {
                        // Too slow, so the same key types a new character after the old one
                        // instead of replacing it.
                        last_keys = this_name.Substring(0, 1);
                        mySendKeys(last_keys);
                    }
                }
                else
                {
                    // A different key, or the first tap, types the group's first character.
                    last_keys = this_name.Substring(0, 1);
                    mySendKeys(last_keys);
                }
            }

            // Recorded after every click, including control and switch keys, so any other key
            // pressed in between ends a multi-tap cycle.
            last_key_name = this_name;
            last_inputdatetime = DateTime.Now.Ticks;
        }

        private void mySendKeys(string keys)
        {
            // Only a string that is exactly one of these characters is wrapped. SendKeys reads
            // "+", "^" and "%" as Shift, Ctrl and Alt, "~" as Enter, and parentheses and brackets
            // as grouping or reserved. The braces make them type literally, and longer strings
            // such as "{BACKSPACE}" pass through untouched.
            if ("+" == keys ||
                "_" == keys ||
                "^" == keys ||
                "%" == keys ||
                "~" == keys ||
                "(" == keys ||
                ")" == keys ||
                "[" == keys ||
                "]" == keys)
            {
                keys = "{" + keys + "}";
            }

            // SendKeys.Send sends the keystrokes to the active application, not to this control.
            SendKeys.Send(keys);
        }


        private void qiehuangKEY(string name)
        {
            // Maps the switch name to one visible layer: isABB drives the uppercase list and isABC
            // the lowercase list. A name that matches none of the four leaves all three flags
            // false, which hides every layered key and leaves only Back, Escape and Return.
            bool isABC = false, isABB = false, is123 = false;
            if (keyTEXT.qiehuang123 == name)
                is123 = true;
            else if (keyTEXT.qiehuangABC == name || keyTEXT.qiehuangdaxie_ABC == name)
                isABB = true;
            else if (keyTEXT.qiehuangxiaoxie_abc == name)
                isABC = true;


            // All three lists are reassigned on each call, so the previous layer is hidden without
            // tracking which one was showing. For example, qiehuangdaxie_ABC sets only isABB,
            // which shows uppercase and hides digits and lowercase.
            foreach (Control ctl in btn123_lst)
            {
                ctl.Visible = is123;
            }

            foreach (Control ctl in btnABC_lst)
            {
                ctl.Visible = isABB;
            }

            foreach (Control ctl in btnabc_low_lst)
            {
                ctl.Visible = isABC;
            }
        }
    }
}
