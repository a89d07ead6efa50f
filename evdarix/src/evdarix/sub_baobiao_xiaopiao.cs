/*
 * Shows a report menu with start and end date pickers and four clickable text items, each beside
 * an icon, that fetch a report for the chosen dates and send it to the checkout printer. Layout
 * runs on Load. The icons stack downward from item_ico_1's designer position, and each label is
 * centered vertically to the right of its icon. Hovering an item swaps in an underlined copy of
 * the shared bold font. Every click handler checks the date order, then that a printer is set,
 * then calls a processor report method with the dates widened to whole days, and only then builds
 * and prints a print object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CommonClass;
using LitJson;


namespace evdarix
{
    public partial class sub_baobiao_xiaopiao : UserControl
    {
        /// <summary>
        /// Both fonts are created once per instance and shared by all four labels. Hovering only
        /// changes which of the two objects a label points to.
        /// </summary>
        Font item_font = new Font("宋体", (float)ctlLayout.getLength(13), System.Drawing.FontStyle.Bold);
        Font item_font_underline = new Font("宋体", (float)ctlLayout.getLength(13), System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold);

        public sub_baobiao_xiaopiao()
        {
            InitializeComponent();
        }
        private void sub_baobiao_xiaopiao_Load(object sender, EventArgs e)
        {
            // 调整大小，并完成控件的加载操作 
            this.Size = this.Parent.Size;
            // 加载控件，包括设置尺寸
            loadControls();
        }
        // 加载控件，包括设置尺寸
        private void loadControls()
        {
            // Only item_ico_1 keeps its designer position. Each later icon takes the previous
            // icon's Left and sits one margin below its Bottom, so moving item_ico_1 moves the
            // whole column.
            int margin = ctlLayout.getLength(5);

            myLabel cur = item_ico_1;
            cur.setText("");
            cur.setBg(Properties.Resources.baobiao_item_ico);
            cur.Width = ctlLayout.getLength(40);
            cur.Height = ctlLayout.getLength(41);

            cur = item_ico_2;
            cur.setText("");
            cur.setBg(Properties.Resources.baobiao_item_ico);
            cur.Width = ctlLayout.getLength(40);
            cur.Height = ctlLayout.getLength(41);
            cur.Left = item_ico_1.Left;
            cur.Top = item_ico_1.Bottom + margin;

            cur = item_ico_3;
            cur.setText("");
            cur.setBg(Properties.Resources.baobiao_item_ico);
            cur.Width = ctlLayout.getLength(40);
            cur.Height = ctlLayout.getLength(41);
            cur.Left = item_ico_2.Left;
            cur.Top = item_ico_2.Bottom + margin;

            cur = item_ico_4;
            cur.setText("");
            cur.setBg(Properties.Resources.baobiao_item_ico);
            cur.Width = ctlLayout.getLength(40);
            cur.Height = ctlLayout.getLength(41);
            cur.Left = item_ico_3.Left;
            cur.Top = item_ico_3.Bottom + margin;


            item_yingyezhonghe.setText(evdarix.Properties.Resources.sub_baobiao_xiaopiao_zonghetongji);
            item_yingyezhonghe.Font = item_font;
            // Width is measured from the text in the bold font, which makes the label exactly as
            // wide as its text. Swapping to the underlined font on hover does not resize it.
            item_yingyezhonghe.Width = commonFunction.widthForString(item_yingyezhonghe.Text, item_yingyezhonghe.Font, this.CreateGraphics());
            item_yingyezhonghe.Height = item_yingyezhonghe.Font.Height;
            item_yingyezhonghe.Left = item_ico_1.Right + margin;
            // Centers the label on its icon using integer division. For example, a 41-high icon
            // and an 18-high label give a Top offset of (41 - 18) / 2 = 11.
            item_yingyezhonghe.Top = item_ico_1.Top + (item_ico_1.Height - item_yingyezhonghe.Height) / 2;
            item_yingyezhonghe.MouseEnter += new EventHandler(item_MouseEnter);
            item_yingyezhonghe.MouseLeave += new EventHandler(item_MouseLeave);

            item_riyingyeshouru.setText(evdarix.Properties.Resources.sub_baobiao_xiaopiao_shouruhuizong);
            item_riyingyeshouru.Font = item_font;
            item_riyingyeshouru.Width = commonFunction.widthForString(item_riyingyeshouru.Text, item_riyingyeshouru.Font, this.CreateGraphics());
            item_riyingyeshouru.Height = item_riyingyeshouru.Font.Height;
            item_riyingyeshouru.Left = item_ico_2.Right + margin;
            item_riyingyeshouru.Top = item_ico_2.Top + (item_ico_2.Height - item_riyingyeshouru.Height) / 2;
            item_riyingyeshouru.MouseEnter += new EventHandler(item_MouseEnter);
            item_riyingyeshouru.MouseLeave += new EventHandler(item_MouseLeave);

            item_caipingmingxi.setText(evdarix.Properties.Resources.sub_baobiao_xiaopiao_caipinhuizong);
            item_caipingmingxi.Font = item_font;
            item_caipingmingxi.Width = commonFunction.widthForString(item_caipingmingxi.Text, item_caipingmingxi.Font, this.CreateGraphics());
            item_caipingmingxi.Height = item_caipingmingxi.Font.Height;
            item_caipingmingxi.Left = item_ico_3.Right + margin;
            item_caipingmingxi.Top = item_ico_3.Top + (item_ico_3.Height - item_caipingmingxi.Height) / 2;
            item_caipingmingxi.MouseEnter += new EventHandler(item_MouseEnter);
            item_caipingmingxi.MouseLeave += new EventHandler(item_MouseLeave);

            item_caileimingxi.setText(evdarix.Properties.Resources.sub_baobiao_xiaopiao_caileihuizong);
            item_caileimingxi.Font = item_font;
            item_caileimingxi.Width = commonFunction.widthForString(item_caileimingxi.Text, item_caileimingxi.Font, this.CreateGraphics());
            item_caileimingxi.Height = item_caileimingxi.Font.Height;
            item_caileimingxi.Left = item_ico_4.Right + margin;
            item_caileimingxi.Top = item_ico_4.Top + (item_ico_4.Height - item_caileimingxi.Height) / 2;
            item_caileimingxi.MouseEnter += new EventHandler(item_MouseEnter);
            item_caileimingxi.MouseLeave += new EventHandler(item_MouseLeave);

            // Clicks are wired only after every label has its text, font and position.
            item_caileimingxi.Click += new EventHandler(item_caileimingxi_Click);
            item_caipingmingxi.Click += new EventHandler(item_caipingmingxi_Click);
            item_riyingyeshouru.Click += new EventHandler(item_riyingyeshouru_Click);
            item_yingyezhonghe.Click += new EventHandler(item_yingyezhonghe_Click);
        }


        /// <summary>
        /// The cast assumes a myLabel sender. Only the four item labels subscribe to this handler
        /// and to MouseEnter.
        /// </summary>
        private void item_MouseLeave(object sender, EventArgs e)
        {
            ((myLabel)sender).Font = item_font;
        }
        private void item_MouseEnter(object sender, EventArgs e)
        {
            ((myLabel)sender).Font = item_font_underline;
        }
        /// <summary>
        /// Prints the category report through the same print class as the dish report. It differs
        /// only in the report method it calls and in setting a title.
        /// </summary>
        private void item_caileimingxi_Click(object sender, EventArgs e)
        {
            // Both pickers use the custom yyyy-MM-dd format, so comparing their zero-padded text
            // orders them like dates. Equal dates pass, and only an end before the start is
            // rejected.
            if (0 > this.dtp_endtime.Text.CompareTo(this.dtp_starttime.Text))
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_shijianbudui);
                return;
            }
            string printerName = currentInfo.current_printersettings.printer_jiezhang;
            // A printer name of "--" counts as no printer being set, so nothing is fetched or
            // printed.
            if (printerName.CompareTo("--") == 0)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushezhidayinji);
                return;
            }
            List<JsonData> array = new List<JsonData>();
            // The start gets 00:00:00 and the end gets 99:99:99. That suffix sorts after any real
            // hh:mm:ss, so as text the range runs through the whole end day.
            int result = processor.report_xiaopiao_caileimingxi(dtp_starttime.Text + " 00:00:00", dtp_endtime.Text + " 99:99:99", ref array);
            // A negative result means the fetch failed and zero means no rows. Only a positive
            // result reaches printing, and the rows arrive through the ref list.
            if (0 > result)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_huoqushibai);
                return;
            }
            else if (0 == result)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushuju);
                return;
            }
            printlabel_caipingmingxi printobj = new printlabel_caipingmingxi(array , dtp_starttime.Text , dtp_endtime.Text );
            // The title is set only here. Without it the print object keeps whatever title it has
            // by default.
            printobj.title = evdarix.Properties.Resources.sub_baobiao_xiaopiao_caileihuizong;
            printobj.setPrinter(printerName);
            commonFunction.print(printobj , true);
        }
        private void item_caipingmingxi_Click(object sender, EventArgs e)
        {
            if (0 > this.dtp_endtime.Text.CompareTo(this.dtp_starttime.Text))
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_shijianbudui);
                return;
            }
            string printerName = currentInfo.current_printersettings.printer_jiezhang;
            if (printerName.CompareTo("--") == 0)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushezhidayinji);
                return;
            }
            List<JsonData> array = new List<JsonData>();
            // This uses the same result codes as the category report: negative means failure, zero
            // means no data, and positive means print.
            int result = processor.report_xiaopiao_caipingmingxi(dtp_starttime.Text + " 00:00:00", dtp_endtime.Text + " 99:99:99", ref array);
            if (0 > result)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caipingmingxi_Click_huoquhuizongshibai);
                return;
            }
            else if (0 == result)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushuju);
                return;
            }
            // No title is set, so the dish report prints with the print class's own title.
            printlabel_caipingmingxi printobj = new printlabel_caipingmingxi(array, dtp_starttime.Text, dtp_endtime.Text);
            printobj.setPrinter(printerName);
            commonFunction.print(printobj, true);
        }
        private void item_riyingyeshouru_Click(object sender, EventArgs e)
        {
            if (0 > this.dtp_endtime.Text.CompareTo(this.dtp_starttime.Text))
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_shijianbudui);
                return;
            }
            string printerName = currentInfo.current_printersettings.printer_jiezhang;
            if (printerName.CompareTo("--") == 0)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushezhidayinji);
                return;
            }
            List<JsonData> array = new List<JsonData>();
            // This fetches the daily income rows for the same widened range and handles the result
            // with the same negative, zero and positive rules.
            int result = processor.report_xiaopiao_rishouru(dtp_starttime.Text + " 00:00:00", dtp_endtime.Text + " 99:99:99", ref array);
            if (0 > result)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_riyingyeshouru_Click_huoquyingyehuizongshibai);
                return;
            }
            else if (0 == result)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushuju);
                return;
            }
            // This print object gets only the rows, not the picker dates.
            printlabel_rishouru printobj = new printlabel_rishouru(array);
            printobj.setPrinter(printerName);
            commonFunction.print(printobj, true);
        }
        private void item_yingyezhonghe_Click(object sender, EventArgs e)
        {
            if (0 > this.dtp_endtime.Text.CompareTo(this.dtp_starttime.Text))
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_shijianbudui);
                return;
            }
            string printerName = currentInfo.current_printersettings.printer_jiezhang;
            if (printerName.CompareTo("--") == 0)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_caileimingxi_Click_meiyoushezhidayinji);
                return;
            }
            // This report returns a single JsonData object instead of a list of rows.
            JsonData dataOut = new JsonData();
            // Unlike the list reports, success here requires a return of exactly 2. Any other
            // value, zero included, shows the failure message, and there is no separate no-data
            // message.
            if (2 != processor.report_xiaopiao_zhonghe(dtp_starttime.Text + " 00:00:00", dtp_endtime.Text + " 99:99:99", ref dataOut))
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_baobiao_xiaopiao_item_yingyezhonghe_Click_huoquyingyezongheshibai);
                return;
            }
            // The combined report is the only other one besides the list reports built from
            // printlabel_caipingmingxi that receives both picker dates along with its data.
            printlabel_zhonghe printobj = new printlabel_zhonghe(dataOut , dtp_starttime.Text, dtp_endtime.Text );
            printobj.setPrinter(printerName);
            commonFunction.print(printobj, true);
        }
    }
}
