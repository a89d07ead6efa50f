using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// Lists the platform coupons attached to the order being settled (order.obrotix_coupon),
    /// with the total they take off. It only shows them: checkout already deducts every coupon.
    /// Tag must hold the hosting dlg_TMPL2.
    /// </summary>
    public partial class sub_jiezhang_obrotix_youhuiquan : UserControl
    {
        public const int RESULT_OK = 1;

        private List<JsonData> _coupons = new List<JsonData>();

        /// <summary>
        /// A null list leaves the empty default. Otherwise the caller's list object itself is kept,
        /// not a copy.
        /// </summary>
        public sub_jiezhang_obrotix_youhuiquan(List<JsonData> coupons)
        {
            InitializeComponent();
            if (null != coupons)
            {
                _coupons = coupons;
            }
            // The size is set here, before Load, because loadControls places the button and the
            // grid from Width and Height.
            this.Width = ctlLayout.getLength(560);
            this.Height = ctlLayout.getLength(400);
        }

        private void sub_jiezhang_obrotix_youhuiquan_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int margin = ctlLayout.getLength(15);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(40);

            btn_ok.setText(Properties.Resources.zhuche_shopinfo_modify_guanbi);
            btn_ok.Width = btnW;
            btn_ok.Height = btnH;
            btn_ok.Top = this.Height - btn_ok.Height - margin;
            btn_ok.Left = this.Width - btn_ok.Width - margin;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            // Removing the handler before adding it keeps a single subscription if Load runs more
            // than once.
            btn_ok.Click -= new EventHandler(btn_ok_Click);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            mlb_total.Font = new Font("宋体", ctlLayout.getLength(12));
            mlb_total.Height = mlb_total.Font.Height;
            // The total label takes the width to the left of the button, less a margin on each
            // side.
            mlb_total.Width = btn_ok.Left - margin * 2;
            mlb_total.Top = btn_ok.Top + (btn_ok.Height - mlb_total.Height) / 2;
            mlb_total.Left = margin;

            dgv.Width = this.Width;
            dgv.Height = btn_ok.Top - margin;
            dgv.Top = 0;
            dgv.Left = 0;

            loadContent();
        }

        private void loadContent()
        {
            dgv.ReadOnly = true;
            dgv.BackgroundColor = Color.White;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.RowTemplate.Height = 23;
            loaddgv();
        }

        private static string getValue(JsonData js, string key)
        {
            // A missing key or a null value reads as an empty string, so the cell stays blank.
            if (null == js || !js.ContainsKey(key) || null == js[key])
            {
                return string.Empty;
            }
            return js[key].ToString();
        }

        private void loaddgv()
        {
            DataTable dt = new DataTable();
            string[] coulums = {
                                   Properties.Resources.sub_ZaiXianDianDan_getorders_xuhao,
                                   Properties.Resources.sub_shujutongbu_loadDgv_desktops_bianhao,
                                   Properties.Resources.sub_ShuJuWeiHu_GuaDanJieZhang_loaddgv_youhuiquan,
                                   Properties.Resources.baobiao_yuebaobiao_getorders_youhuijine
                               };
            foreach (string column in coulums)
            {
                // Every column holds text, so the discount is shown exactly as stored.
                dt.Columns.Add(column, typeof(string)).DefaultValue = "";
            }

            // Summed the same way checkout does: a discount that does not parse counts as 0.
            decimal total = 0;
            for (int i = 0; i < _coupons.Count; i++)
            {
                DataRow dr = dt.NewRow();
                int n = 0;
                // n must step through the values in the same order as the column names above.
                dr[n++] = (i + 1).ToString();
                dr[n++] = getValue(_coupons[i], mhtweixingcoupon.couponid);
                dr[n++] = getValue(_coupons[i], mhtweixingcoupon.promotion_name);
                dr[n++] = getValue(_coupons[i], mhtweixingcoupon.discount);
                dt.Rows.Add(dr);

                try
                {
                    // decimal.Parse reads the text with the current culture's number format.
                    total += decimal.Parse(getValue(_coupons[i], mhtweixingcoupon.discount));
                }
                catch
                {
                }
            }
            dgv.DataSource = dt;

            // The total always shows two decimals: a sum of 12.5 shows as 12.50.
            mlb_total.setText(Properties.Resources.baobiao_yuebaobiao_getorders_youhuijine + "：￥" + total.ToString("0.00"), ContentAlignment.MiddleLeft);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
