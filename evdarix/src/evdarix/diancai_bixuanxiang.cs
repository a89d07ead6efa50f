using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// Picks one option from every required-option group of a dish (groups are the optionType
    /// values of the rows from processor.getFoodBiXuanXiang). On OK, bxx_lst holds the chosen row
    /// of each group, in group order. Tag must hold the hosting dlg_TMPL2.
    /// </summary>
    public partial class diancai_bixuanxiang : UserControl
    {
        public const int RESULT_OK = 1;

        /// <summary>
        /// The chosen option rows, one per group; filled only when OK succeeds.
        /// </summary>
        public List<JsonData> bxx_lst = new List<JsonData>();

        private List<JsonData> _options = new List<JsonData>();
        private List<foodBiXuanXiangItem_panel> op_lst = new List<foodBiXuanXiangItem_panel>();
        /// <summary>
        /// One flag per group: true once the group has a choice (its default row, or a click).
        /// </summary>
        private List<bool> chosen_lst = new List<bool>();

        public diancai_bixuanxiang(List<JsonData> options)
        {
            InitializeComponent();
            if (null != options)
            {
                _options = options;
            }
            this.Width = ctlLayout.getLength(420);
            this.Height = ctlLayout.getLength(460);
        }

        private void diancai_bixuanxiang_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int margin = ctlLayout.getLength(15);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(40);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btnW;
            btn_cancel.Height = btnH;
            btn_cancel.Top = this.Height - btn_cancel.Height - margin;
            btn_cancel.Left = margin;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click -= new EventHandler(btn_cancel_Click);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = btnW;
            btn_ok.Height = btnH;
            btn_ok.Top = btn_cancel.Top;
            btn_ok.Left = this.Width - btn_ok.Width - margin;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click -= new EventHandler(btn_ok_Click);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            content_pl.Width = this.Width;
            content_pl.Height = btn_ok.Top - margin;
            content_pl.Top = 0;
            content_pl.Left = 0;
            content_pl.AutoScroll = true;

            loadContent(margin);
        }

        /// <summary>
        /// One foodBiXuanXiangItem_panel per optionType, stacked and centred, in first-seen order.
        /// </summary>
        private void loadContent(int margin)
        {
            content_pl.Controls.Clear();
            op_lst.Clear();
            chosen_lst.Clear();

            List<List<JsonData>> groups = new List<List<JsonData>>();
            foreach (JsonData js in _options)
            {
                bool add = false;
                foreach (List<JsonData> group in groups)
                {
                    if (group[0][foodBiXuanXiang.opType].ToString() == js[foodBiXuanXiang.opType].ToString())
                    {
                        group.Add(js);
                        add = true;
                        break;
                    }
                }
                if (!add)
                {
                    List<JsonData> group = new List<JsonData>();
                    group.Add(js);
                    groups.Add(group);
                }
            }

            int top = margin;
            for (int i = 0; i < groups.Count; i++)
            {
                foodBiXuanXiangItem_panel op = new foodBiXuanXiangItem_panel();
                op.Tag = i;
                op.init(groups[i]);
                content_pl.Controls.Add(op);
                op.Top = top;
                op.Left = (content_pl.Width - op.Width) / 2;
                top = op.Bottom + margin;

                // The panel picks its default row itself; a group without one has no choice until
                // a button is clicked.
                bool hasDefault = false;
                foreach (JsonData js in groups[i])
                {
                    if ("true" == js[foodBiXuanXiang.opDefault].ToString().ToLower())
                    {
                        hasDefault = true;
                    }
                }
                chosen_lst.Add(hasDefault);

                // The option buttons carry their int index as Tag; the title label does not. This
                // handler runs after the panel's own, which has already stored selectIndex.
                foreach (Control ctl in op.Controls)
                {
                    if (ctl.Tag is int)
                    {
                        ctl.Click += new EventHandler(option_Click);
                    }
                }

                op_lst.Add(op);
            }
        }

        private void option_Click(object sender, EventArgs e)
        {
            int group = (int)((Control)sender).Parent.Tag;
            chosen_lst[group] = true;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < op_lst.Count; i++)
            {
                if (!chosen_lst[i])
                {
                    MessageBox.Show(this, Properties.Resources.diancai_bixuanxiang_btn_ok_Click_qingxuanze + op_lst[i]._fdBxxItem[0][foodBiXuanXiang.opType].ToString());
                    return;
                }
            }

            bxx_lst = new List<JsonData>();
            foreach (foodBiXuanXiangItem_panel op in op_lst)
            {
                bxx_lst.Add(op._fdBxxItem[op.selectIndex]);
            }

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
