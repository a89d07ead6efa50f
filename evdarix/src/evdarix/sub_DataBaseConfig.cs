/*
 * Lets the user pick which database entry becomes the default, or create a new one, inside a host
 * dialog of type dlg_TMPL2 that must be stored in Tag. On load it lays out three buttons in a row
 * and fills the list from processor.get_database. That call's "message" text holds entries joined
 * by commonFunction.CELL_SEPARATOR, and the current default carries a "(DEFAULT)" suffix. Choosing
 * an entry re-reads that text, moves the suffix to the chosen entry and writes the text back
 * through processor.save_database. The create and OK paths set the host's result to RESULT_OK
 * before closing it, while cancel closes it without setting a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CommonClass;

namespace evdarix
{
    public partial class sub_DataBaseConfig : UserControl
    {
        /// <summary>
        /// Written to the host dialog's result when an entry was chosen or a new one was created;
        /// cancel leaves the result untouched.
        /// </summary>
        public const int RESULT_OK = 1;

        public sub_DataBaseConfig()
        {
            InitializeComponent();
        }

        private void sub_DataBaseConfig_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            // Positions come from ctlLayout.getLength of base sizes: 15 is the outer margin, 5 the
            // gap between buttons, and 150 by 30 the size of each button.
            int commonGap = ctlLayout.getLength(15);
            int common_gap = ctlLayout.getLength(5);
            int btn_width = ctlLayout.getLength(150);
            int btn_height = ctlLayout.getLength(30);

            btn_CreateNew.setText(Properties.Resources.sub_DataBaseConfig_xinzhangtao);
            btn_CreateNew.Width = btn_width;
            btn_CreateNew.Height = btn_height;
            btn_CreateNew.Left = commonGap;
            btn_CreateNew.Top = commonGap;
            btn_CreateNew.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            // Removing the handler before adding it keeps a single subscription even if
            // loadControls runs more than once.
            btn_CreateNew.Click -= btn_CreateNew_Click;
            btn_CreateNew.Click += btn_CreateNew_Click;

            btn_ok.setText(Properties.Resources.sub_DataBaseConfig_xuanzezhangtao);
            btn_ok.Width = btn_width;
            btn_ok.Height = btn_height;
            // The buttons chain left to right: each Left is the previous button's Right plus
            // common_gap.
            btn_ok.Left = btn_CreateNew.Right + common_gap;
            btn_ok.Top = btn_CreateNew.Top;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click -= btn_ok_Click;
            btn_ok.Click += btn_ok_Click;

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btn_width;
            btn_cancel.Height = btn_height;
            btn_cancel.Left = btn_ok.Right + common_gap;
            btn_cancel.Top = btn_CreateNew.Top;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click -= btn_cancel_Click;
            btn_cancel.Click += btn_cancel_Click;

            //加载所有数据库
            LitJson.JsonData jo = new LitJson.JsonData();
            // When get_database returns false, the list keeps whatever items it already had.
            if (processor.get_database(ref jo))
            {
                List<string> dballaies = new List<string>();
                string ret = jo["message"].ToString();
                // Writing S for CELL_SEPARATOR, "ASSB(DEFAULT)S" yields "A" and "B(DEFAULT)". The
                // empty piece between the two separators is skipped, and after the trailing
                // separator ret is empty, so the loop ends without an extra entry.
                while (0 < ret.Length)
                {
                    string onerec = "";
                    int sep_i = ret.IndexOf(commonFunction.CELL_SEPARATOR);
                    if (0 > sep_i)
                    {
                        onerec = ret;
                        ret = "";
                    }
                    else
                    {
                        onerec = ret.Substring(0, sep_i);
                        ret = ret.Substring(sep_i + commonFunction.CELL_SEPARATOR.Length);
                    }

                    if (0 < onerec.Length)
                    {
                        dballaies.Add(onerec);
                    }
                }

                // Clearing first makes the items a replacement rather than an addition to earlier
                // ones.
                lb_allDatabase.Items.Clear();
                lb_allDatabase.Items.AddRange(dballaies.ToArray());
            }
        }

        private void btn_CreateNew_Click(object sender, EventArgs e)
        {
            sub_inuptText tailer = new sub_inuptText();

            // Only a return of 1 from load_dlg closes this host with RESULT_OK; any other value
            // leaves this dialog open.
            if (1 != dlg_TMPL2.load_dlg(null, tailer, Properties.Resources.sub_inuptText_btn_ok_Click_zhangtaoming))
            {
                return;
            }

            ((dlg_TMPL2)Tag).result = RESULT_OK;
            ((dlg_TMPL2)Tag).Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string curName = "";

            // SelectedIndex is -1 when nothing is selected.
            if (0 > lb_allDatabase.SelectedIndex)
            {
                MessageBox.Show(this, Properties.Resources.sub_DataBaseConfig_btn_ok_Click_xuanzezhangtao, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            curName = lb_allDatabase.SelectedItem.ToString();

            // An entry already carrying the suffix is the current default. This check also
            // guarantees that curName has no suffix, which the comparison against stripped entries
            // below relies on.
            if (0 <= curName.IndexOf("(DEFAULT)"))
            {
                MessageBox.Show(this, Properties.Resources.sub_DataBaseConfig_btn_ok_Click_zhengzaishiyongzhangtao, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            //将选中的数据库设为默认并保存
            LitJson.JsonData jo = new LitJson.JsonData();
            // The saved entries come from this fresh get_database call, not from the ListBox
            // items. If the call returns false nothing is saved, but the host still closes with
            // RESULT_OK.
            if (processor.get_database(ref jo))
            {
                List<string> dballaies = new List<string>();
                string ret = jo["message"].ToString();
                while (0 < ret.Length)
                {
                    string onerec = "";
                    int sep_i = ret.IndexOf(commonFunction.CELL_SEPARATOR);
                    if (0 > sep_i)
                    {
                        onerec = ret;
                        ret = "";
                    }
                    else
                    {
                        onerec = ret.Substring(0, sep_i);
                        ret = ret.Substring(sep_i + commonFunction.CELL_SEPARATOR.Length);
                    }

                    // Cutting at the suffix removes the old default mark from every entry before
                    // the new one is applied.
                    if (0 <= onerec.IndexOf("(DEFAULT)"))
                    {
                        onerec = onerec.Substring(0, onerec.IndexOf("(DEFAULT)"));
                    }

                    if (0 < onerec.Length)
                    {
                        // With entries "A(DEFAULT)" and "B" and with B selected, the list becomes
                        // "A", "B(DEFAULT)".
                        if (curName == onerec)
                        {
                            onerec += "(DEFAULT)";
                        }

                        dballaies.Add(onerec);
                    }
                }

                // Every entry, the last included, is followed by the separator, so the example is
                // saved as "ASB(DEFAULT)S", the same form the split loop reads.
                string recs = "";
                foreach (string one in dballaies)
                {
                    recs += one + commonFunction.CELL_SEPARATOR;
                }

                processor.save_database(recs);
            }

            ((dlg_TMPL2)Tag).result = RESULT_OK;
            ((dlg_TMPL2)Tag).Close();
        }

        /// <summary>
        /// Closes without setting result, so the host keeps its prior result value.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)Tag).Close();
        }

    }
}
