/*
 * Lets a user view and save two booking time values, typed or picked as text in two combo boxes
 * beside labels reading hours. On load it asks evdarix.processor for the stored pair. When that
 * call returns 2 with a JSON object, it copies each value into its box, or the designer default
 * for a blank one. It also sets the save label's text, size and images. Clicking that label runs
 * saveTimeset, which checks that both texts parse as decimals, sends them to the processor and
 * reports the outcome by result code.
 */
using System;
using System.Windows.Forms;
using LitJson;

namespace evdarix.yuding
{
    public partial class sub_yuding_set : UserControl
    {
        public sub_yuding_set()
        {
            InitializeComponent();
        }

        private void sub_yuding_set_Load(object sender, EventArgs e)
        {
            JsonData timeset = new JsonData();

            // A result of 2 is read as success here, the same code saveTimeset treats as a
            // successful save.
            int result = evdarix.processor.yuding_get_timeset(ref  timeset);
            // With no settings saved yet the reply is an empty list, not a record.
            if (2 == result && timeset.IsObject)
            {
                // Both values are read as strings and trimmed, so a stored " 2 " shows as "2"; the
                // keys match the argument order of yuding_save_timeset.
                String tiqian = timeset["tiqian"].ToString().Trim();
                String yanchi = timeset["yanchi"].ToString().Trim();

                // A blank stored value restores "3", the same text the designer gives the box.
                if (0 >= tiqian.Length)
                {
                    this.cbb_tiqian_time.Text = "3";
                }
                else
                {
                    this.cbb_tiqian_time.Text = tiqian;
                }

                if (0 >= yanchi.Length)
                {
                    this.cbb_yanchi_time.Text = "0.5";
                }
                else
                {
                    this.cbb_yanchi_time.Text = yanchi;
                }


            }

            btn_save.setText(Properties.Resources.sub_HuiYuan_SheBeiSheZhi_baocunshezhi);
            // Width and height come from base lengths 150 and 40 passed through
            // ctlLayout.getLength.
            btn_save.Width = CommonClass.ctlLayout.getLength(150);
            btn_save.Height = CommonClass.ctlLayout.getLength(40);

            btn_save.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);

        }


        private void cbb_tiqian_time_TextChanged(object sender, EventArgs e)
        {
        }

        private void cbb_yanchi_time_TextChanged(object sender, EventArgs e)
        {
        }


        private void saveTimeset()
        {
            // cbb_tiqian_time
            try
            {

                // The parsed number is discarded and the parse only validates: "1.5" passes, while
                // "abc" or an empty box throws, and any exception is caught below.
                decimal.Parse(this.cbb_tiqian_time.Text.Trim());

            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.sub_yuding_set_saveTimeset_shushijian, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                // The bad text is selected and focused for re-entry, and the return stops before
                // the second box is checked or anything is sent.
                this.cbb_tiqian_time.SelectAll();
                this.cbb_tiqian_time.Focus();
                return;
            }

            // cbb_yanchi_time
            try
            {

                decimal.Parse(this.cbb_yanchi_time.Text.Trim());

            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.sub_yuding_set_saveTimeset_shushijian, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                this.cbb_yanchi_time.SelectAll();
                this.cbb_yanchi_time.Focus();
                return;
            }

            // The trimmed text is sent, not the parsed decimal, so "01" is saved as "01".
            int result = evdarix.processor.yuding_save_timeset(this.cbb_tiqian_time.Text.Trim(), this.cbb_yanchi_time.Text.Trim());

            // 2 means saved, -1 means the server could not be reached, and any other value is
            // reported as a failed change.
            if (2 == result)
            {
                MessageBox.Show(this, Properties.Resources.sub_HuiYuan_SheBeiSheZhi_btn_save_Click_baochunchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else if (-1 == result)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.sub_yuding_set_saveTimeset_xiugaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

        }


        private void btn_save_Click(object sender, EventArgs e)
        {
            saveTimeset();
        }
    }
}
