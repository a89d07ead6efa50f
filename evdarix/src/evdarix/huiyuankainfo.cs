using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LitJson;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Notice that a card number is already held by a member, showing that member. OK sets
    /// RESULT_OK so the caller keeps the number and goes on; cancel or the close button leave the
    /// result at 0.
    /// </summary>
    public partial class huiyuankainfo : UserControl
    {
        public const int RESULT_OK = 1;

        /// <summary>
        /// One member row as returned by processor.getHuiyuan (member fields plus the card's
        /// typename, jinger and jifen).
        /// </summary>
        private JsonData huiyuan_js;

        public huiyuankainfo(JsonData _huiyuan_js)
        {
            InitializeComponent();
            huiyuan_js = _huiyuan_js;
            // dlg_TMPL2 sizes itself from this control before Load runs, so the size is set here.
            this.Width = ctlLayout.getLength(450);
            this.Height = ctlLayout.getLength(330);
        }

        private void huiyuankainfo_Load(object sender, EventArgs e)
        {
            loadControls();
            loadHuiyuan();
        }

        private void loadControls()
        {
            int margin = ctlLayout.getLength(15);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(30);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btnW;
            btn_cancel.Height = btnH;
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - margin;
            btn_cancel.Left = margin;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click -= btn_cancel_Click;
            btn_cancel.Click += btn_cancel_Click;

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = btnW;
            btn_ok.Height = btnH;
            btn_ok.Top = btn_ok.Parent.Height - btn_ok.Height - margin;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - margin;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click -= btn_ok_Click;
            btn_ok.Click += btn_ok_Click;

            // The member details fill the area above the buttons.
            info_pl.Width = info_pl.Parent.Width;
            info_pl.Height = btn_ok.Top - margin;
            info_pl.Top = 0;
            info_pl.Left = 0;
        }

        /// <summary>
        /// One line per field: the notice first, then who holds the card.
        /// </summary>
        private void loadHuiyuan()
        {
            info_pl.Controls.Clear();
            int margin = ctlLayout.getLength(15);
            Font font = new Font("宋体", ctlLayout.getLength(14));

            string[] titles = new string[] {
                Properties.Resources.sub_HuiYuan_huiyuan_getorders_kahao,
                Properties.Resources.sub_HuiYuan_huiyuan_getorders_xingming,
                Properties.Resources.sub_HuiYuan_huiyuan_getorders_shoujihao,
                Properties.Resources.sub_HuiYuan_huiyuan_getorders_shenfenzhenghao,
                Properties.Resources.sub_HuiYuan_huiyuan_getorders_huiyuanleixing,
                Properties.Resources.sub_HuiYuan_huiyuan_getorders_dangqianjine,
                Properties.Resources.sub_HuiYuan_huiyuan_getorders_jifen };
            string[] keys = new string[] { huiyuan.kahao, huiyuan.name, huiyuan.telnum, huiyuan.shengfenzhen, "typename", "jinger", "jifen" };

            List<Control> ctls = new List<Control>();
            myLabel lb = new myLabel();
            lb.Font = font;
            lb.ForeColor = Color.Red;
            lb.setText(Properties.Resources.huiyuan_modify_kabeizhanyong + "：", ContentAlignment.MiddleLeft);
            lb.Width = info_pl.Width - margin * 2;
            lb.Height = font.Height + ctlLayout.getLength(6);
            lb.Top = margin;
            lb.Left = margin;
            ctls.Add(lb);

            for (int i = 0; i < titles.Length; i++)
            {
                lb = new myLabel();
                lb.Font = font;
                lb.setText(titles[i] + "：" + getValue(keys[i]), ContentAlignment.MiddleLeft);
                lb.Width = info_pl.Width - margin * 3;
                lb.Height = font.Height + ctlLayout.getLength(6);
                lb.Top = ctls[ctls.Count - 1].Bottom + ctlLayout.getLength(4);
                lb.Left = margin * 2;
                ctls.Add(lb);
            }
            info_pl.Controls.AddRange(ctls.ToArray());
        }

        /// <summary>
        /// A field missing from the row shows as empty.
        /// </summary>
        private string getValue(string key)
        {
            if (null == huiyuan_js || !huiyuan_js.IsObject)
            {
                return string.Empty;
            }
            if (!huiyuan_js.ContainsKey(key) || null == huiyuan_js[key])
            {
                return string.Empty;
            }
            return huiyuan_js[key].ToString();
        }

        /// <summary>
        /// Tag must hold the hosting dlg_TMPL2.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
