/*
 * Lets the user configure wireless ordering handsets and a base station, and start or stop the
 * external program that serves them. Handset numbers live in diancaibaobianhao_lst as small panels
 * laid out left to right inside bianhao_pl. On load, loadCfg restores the saved base-station port
 * and handset numbers. btn_start_Click writes the handset list, the port, the shop name and a
 * running flag. The static isStartDiancaibao reads that flag back from diancaibao.cfg, so other
 * code can check it without an instance of this control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// 为点菜宝生成数据
    /// </summary>
    public partial class sub_wuxiandiandan_diancaibao : UserControl
    {
        /// <summary>
        /// Path of the key/value file that holds the "flag_start" entry used by isStartDiancaibao
        /// and setStartFlag.
        /// </summary>
        private static string diancaibaocfgfile = Application.StartupPath + "\\diancaibao.cfg";

        public sub_wuxiandiandan_diancaibao()
        {
            this.InitializeComponent();
            // The designer centres this multi-line notes label, so it is reset here to read from
            // the top left.
            this.lb_zhongyaoshuoming.TextAlign = ContentAlignment.TopLeft;
        }

        /// <summary>
        /// Ordered handset-number panels, each named after its number. It drives both the
        /// horizontal layout and the list written on start, and bianhao_pl.Controls is rebuilt from
        /// it after a delete.
        /// </summary>
        List<Control> diancaibaobianhao_lst = new List<Control>();

        /// <summary>
        /// Every button gets the same size and gray background images. The restart button uses the
        /// same handler as start.
        /// </summary>
        private void sub_wuxiandiandan_diancaibao_Load(object sender, EventArgs e)
        {
            int width = ctlLayout.getLength(150);
            int height = ctlLayout.getLength(30);

            btn_addBianhao.setText(evdarix.Properties.Resources.sub_wuxiandiandan_diancaibao_jiabianhao);
            btn_addBianhao.Width = width;
            btn_addBianhao.Height = height;
            btn_addBianhao.setBg(evdarix.Properties.Resources.btn_gray, evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);
            btn_addBianhao.Click += new EventHandler(btn_addBianhao_Click);

            btn_createdata.setText(evdarix.Properties.Resources.sub_wuxiandiandan_diancaibao_shengchengshuju);
            btn_createdata.Width = width;
            btn_createdata.Height = height;
            btn_createdata.setBg(evdarix.Properties.Resources.btn_gray, evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);
            btn_createdata.Click += new EventHandler(btn_createdata_Click);

            btn_start.setText(evdarix.Properties.Resources.sub_wuxiandiandan_diancaibao_qiyongdiancaibao);
            btn_start.Width = width;
            btn_start.Height = height;
            btn_start.setBg(evdarix.Properties.Resources.btn_gray, evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);
            btn_start.Click += new EventHandler(btn_start_Click);

            btn_stop.setText(evdarix.Properties.Resources.sub_wuxiandiandan_diancaibao_tingzhidiancaibao);
            btn_stop.Width = width;
            btn_stop.Height = height;
            btn_stop.setBg(evdarix.Properties.Resources.btn_gray, evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);
            btn_stop.Click += new EventHandler(btn_stop_Click);

            btn_restart.setText(evdarix.Properties.Resources.sub_wuxiandiandan_diancaibao_chongqidiancaibao);
            btn_restart.Width = width;
            btn_restart.Height = height;
            btn_restart.setBg(evdarix.Properties.Resources.btn_gray, evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);
            btn_restart.Click += new EventHandler(btn_start_Click);

            // The number panel sits just right of the "added numbers" label and grows as chips are
            // added.
            bianhao_pl.AutoSize = true;
            bianhao_pl.Top = lb_addedBianhao.Top;
            bianhao_pl.Left = lb_addedBianhao.Right;

            // Runs last, so restored numbers go into the panel after it has been positioned.
            loadCfg();
        }

        private void loadCfg()
        {
            // Base-station entries have the form written by btn_start_Click, for example "1 COM2".
            // Only the first entry is read, and the text after its first space ("COM2") goes into
            // the combo box. If there is no space, or the line starts with one, the default text
            // is kept.
            List<string> jizhanlst = diancaibao_bl42x.get_jizhan();
            if (0 < jizhanlst.Count)
            {
                int spacepos = jizhanlst[0].IndexOf(" ");
                if (0 < spacepos)
                {
                    cbb_com.Text = jizhanlst[0].Substring(spacepos + 1);
                }
            }

            List<string> diancaibaolst = diancaibao_bl42x.get_diancaibao();
            foreach (string bianhao in diancaibaolst)
            {
                // The " 1" suffix after the last space is dropped, so a saved "002 1" comes back as
                // "002".
                int bianhaospacepos = bianhao.LastIndexOf(" ");
                // A number with no space, or with a space only at index 0, is added unchanged.
                if (0 < bianhaospacepos)
                {
                    addBianhao(bianhao.Substring(0, bianhaospacepos));
                }
                else
                {
                    addBianhao(bianhao);
                }
            }
        }

        /// <summary>
        /// Start is re-enabled and the saved flag becomes "FALSE", so isStartDiancaibao reports
        /// false afterwards.
        /// </summary>
        private void btn_stop_Click(object sender, EventArgs e)
        {
            diancaibao_bl42x.stopWXEXE();
            btn_start.Enabled = true;

            setStartFlag(false);
        }

        /// <summary>
        /// Each panel name gets " 1" appended, so "001" is written as "001 1", which loadCfg strips
        /// again. The port is upper-cased and written as "1 COM1".
        /// </summary>
        private void btn_start_Click(object sender, EventArgs e)
        {
            List<string> bianhaolst = new List<string>();
            foreach (Control ctl in diancaibaobianhao_lst)
            {
                bianhaolst.Add(ctl.Name + " 1");
            }

            diancaibao_bl42x.create_diancaibao(bianhaolst);
            diancaibao_bl42x.create_jizhan(new List<string>() { "1 " + this.cbb_com.Text.ToUpper() });
            diancaibao_bl42x.create_shopname(shop.getShopName(currentInfo.current_shopinfo));
            diancaibao_bl42x.startWXEXE(currentInfo.current_mainForm.Handle);

            // Start stays disabled until stop is clicked. The saved flag becomes "TRUE".
            btn_start.Enabled = false;

            setStartFlag(true);
        }

        /// <summary>
        /// The five data files are generated in sequence, then a success message is shown.
        /// </summary>
        private void btn_createdata_Click(object sender, EventArgs e)
        {
            diancaibao_bl42x.create_desktops();
            diancaibao_bl42x.create_foods();
            diancaibao_bl42x.create_foodtypes();
            diancaibao_bl42x.create_teshuyaoqiu();
            diancaibao_bl42x.create_tuicailiyou();

            MessageBox.Show(this, evdarix.Properties.Resources.sub_wuxiandiandan_diancaibao_btn_createdata_Click_shengchengchenggong, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
        }

        private void btn_addBianhao_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is rejected. Either way, the box is refocused and its
            // text selected so the next number can be typed over it.
            if (0 >= tb_bianhao.Text.Trim().Length)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.cailei_detail_btn_ok_Click_meiyoubianhao, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else
            {
                addBianhao(tb_bianhao.Text.Trim());
            }

            tb_bianhao.Focus();
            tb_bianhao.SelectAll();
        }

        /// <summary>
        /// Comparison with existing panel names is exact and case-sensitive. A duplicate shows a
        /// message and adds nothing.
        /// </summary>
        private void addBianhao(String bianhao)
        {
            foreach (Control quyu in diancaibaobianhao_lst)
            {
                if (bianhao == quyu.Name)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_wuxiandiandan_diancaibao_addBianhao_bianhaocunzai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_bianhao.Focus();
                    tb_bianhao.SelectAll();
                    return;
                }
            }

            myMutilPanel mp = new myMutilPanel();
            mp.setBg(evdarix.Properties.Resources.bg_h1);

            myLabel mylabel = new myLabel();
            mp.Controls.Add(mylabel);

            mylabel.setText(bianhao);
            mylabel.Width = commonFunction.widthForString(mylabel.Text, mylabel.Font, this.CreateGraphics());
            mylabel.Height = mylabel.Font.Height;
            mylabel.Top = 0;
            mylabel.Left = 0;

            // The delete icon is a square as tall as the text, and its Tag holds its panel so the
            // click handler knows which chip to remove.
            myLabel del = new myLabel();
            del.Tag = mp;
            mp.Controls.Add(del);
            del.Width = mylabel.Height;
            del.Height = mylabel.Height;
            del.Top = 0;
            del.Left = mylabel.Right;
            del.setBg(evdarix.Properties.Resources.fr_close, evdarix.Properties.Resources.fr_close_down, evdarix.Properties.Resources.fr_close_cover);
            del.Click += new EventHandler(item_del_Click);

            mp.Name = bianhao;
            // For example, a label 30 wide and 12 high gives a 42×12 chip. Each chip starts where
            // the previous one ends, so chips sit side by side with no gap.
            mp.Width = mylabel.Width + del.Width;
            mp.Height = mylabel.Height;
            mp.Top = 0;
            if (0 >= diancaibaobianhao_lst.Count)
            {
                mp.Left = 0;
            }
            else
            {
                mp.Left = diancaibaobianhao_lst[diancaibaobianhao_lst.Count - 1].Right;
            }
            diancaibaobianhao_lst.Add(mp);
            bianhao_pl.Controls.Add(mp);
        }

        /// <summary>
        /// After removal, the Left of each remaining chip is recomputed from its predecessor's
        /// Right, closing the gap. Then the panel's children are replaced with the list, so both
        /// stay in the same order.
        /// </summary>
        private void item_del_Click(object sender, EventArgs e)
        {
            Control mp = (Control)((Control)sender).Tag;

            diancaibaobianhao_lst.Remove(mp);

            for (int i = 0; i < diancaibaobianhao_lst.Count; i++)
            {
                if (0 == i)
                {
                    diancaibaobianhao_lst[i].Left = 0;
                }
                else
                {
                    diancaibaobianhao_lst[i].Left = diancaibaobianhao_lst[i - 1].Right;
                }
            }

            bianhao_pl.Controls.Clear();
            bianhao_pl.Controls.AddRange(diancaibaobianhao_lst.ToArray());
        }

        /// <summary>
        /// An empty flag is first written as "FALSE". Only the exact text "FALSE" returns false,
        /// and any other stored value counts as started.
        /// </summary>
        public static bool isStartDiancaibao()
        {
            string isstart = commonFunction.getFromConfigFile(diancaibaocfgfile, "flag_start");
            if (0 >= isstart.Length)
            {
                isstart = "FALSE";
                commonFunction.setToConfigFile(diancaibaocfgfile, "flag_start", isstart);
            }

            if ("FALSE" == isstart)
            {
                return false;
            }
            return true;
        }

        private void setStartFlag(Boolean isStart)
        {
            // Boolean.ToString gives "True" or "False", which upper-cases to the "TRUE"/"FALSE"
            // form that isStartDiancaibao compares against.
            commonFunction.setToConfigFile(diancaibaocfgfile, "flag_start", isStart.ToString().ToUpper());
        }
    }
}
