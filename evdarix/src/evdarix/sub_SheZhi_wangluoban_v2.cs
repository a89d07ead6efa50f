/*
 * Builds this settings panel when it loads: a group box holding a caption with the current
 * sysInfo.serverip value beside it, a button-styled label that opens a sub_SheZhi dialog for
 * sub_ServerConfig, and a text block underneath. Each size passes through ctlLayout.getLength, and
 * positions are chained from controls placed earlier. The group box and panel heights are worked
 * out last, from the lowest label. The server address label is kept in a field so the click
 * handler can refresh it after the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    public partial class sub_SheZhi_wangluoban_v2 : UserControl
    {
        public sub_SheZhi_wangluoban_v2()
        {
            InitializeComponent();

            // Uses the shared settings content colour, which each plain label below also copies so
            // they blend into the panel.
            this.BackColor = fr_TEMPLE_SheZhi.CONTENT_BACKCOLOR;
        }

        private void sub_SheZhi_wangluoban_v2_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        /// <summary>
        /// Only this label outlives loadControls, because btn_setserver_Click rewrites its text.
        /// </summary>
        private CommonClass.myLabel mlb_serverip;

        private void loadControls()
        {
            this.Width = CommonClass.ctlLayout.getLength(960);

            // paddingLeftRight is used both as the side margin and as the vertical gap between
            // rows and around the group box. paddingTopBottom is the space above the first row and
            // below the last row inside the box.
            int paddingLeftRight = CommonClass.ctlLayout.getLength(20);
            int paddingTopBottom = CommonClass.ctlLayout.getLength(70);
            int control_paddingLeftRight = CommonClass.ctlLayout.getLength(140);
            int control_paddingTopBottom = CommonClass.ctlLayout.getLength(35);

            GroupBox gb_wangluoban = new GroupBox();
            this.Controls.Add(gb_wangluoban);
            gb_wangluoban.Text = "网络版设置";
            // Leaves the margin on both sides: if getLength returned its argument unchanged, the
            // box would be 960 - 2 × 20 = 920 wide.
            gb_wangluoban.Width = this.Width - paddingLeftRight * 2;
            gb_wangluoban.Top = paddingLeftRight;
            gb_wangluoban.Left = paddingLeftRight;
            //
            CommonClass.myLabel mlb_title_serverip = new CommonClass.myLabel();
            gb_wangluoban.Controls.Add(mlb_title_serverip);
            mlb_title_serverip.setText(Properties.Resources.sub_SheZhi_wangluoban_wufuqidizhi, ContentAlignment.MiddleLeft);
            // Width is fitted to the measured caption so that the value label can start exactly at
            // its right edge.
            mlb_title_serverip.Width = CommonClass.commonFunction.widthForString(mlb_title_serverip.Text, mlb_title_serverip.Font, this.CreateGraphics());
            mlb_title_serverip.Height = mlb_title_serverip.Font.Height * 2;
            mlb_title_serverip.Top = paddingTopBottom;
            mlb_title_serverip.Left = control_paddingLeftRight;
            mlb_title_serverip.BackColor = fr_TEMPLE_SheZhi.CONTENT_BACKCOLOR;

            mlb_serverip = new CommonClass.myLabel();
            gb_wangluoban.Controls.Add(mlb_serverip);
            mlb_serverip.setText(sysInfo.serverip);
            mlb_serverip.Font = new System.Drawing.Font("宋体", CommonClass.ctlLayout.getLength(14));
            mlb_serverip.Width = CommonClass.commonFunction.widthForString(mlb_serverip.Text, mlb_serverip.Font, this.CreateGraphics());
            mlb_serverip.Height = mlb_serverip.Font.Height * 2;
            mlb_serverip.Left = mlb_title_serverip.Right;
            // Centres the value label on the caption row by offsetting its top by half the height
            // difference, since the two labels may use different fonts.
            mlb_serverip.Top = mlb_title_serverip.Top + (mlb_title_serverip.Height - mlb_serverip.Height) / 2;
            mlb_serverip.BackColor = fr_TEMPLE_SheZhi.CONTENT_BACKCOLOR;
            //
            CommonClass.myLabel mlb_setserver = new CommonClass.myLabel();
            gb_wangluoban.Controls.Add(mlb_setserver);
            mlb_setserver.setText(Properties.Resources.sub_SheZhi_wangluoban_shezhiwufuqidizhi);
            mlb_setserver.Width = CommonClass.ctlLayout.getLength(150);
            mlb_setserver.Height = CommonClass.ctlLayout.getLength(40);
            mlb_setserver.Top = mlb_title_serverip.Bottom + paddingLeftRight;
            mlb_setserver.Left = mlb_title_serverip.Left;
            mlb_setserver.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            mlb_setserver.Click += new EventHandler(btn_setserver_Click);
            //
            CommonClass.myLabel mlb_wangluoban = new CommonClass.myLabel();
            gb_wangluoban.Controls.Add(mlb_wangluoban);
            mlb_wangluoban.setText(Properties.Resources.sub_SheZhi_wangluoban_wangluoban, false, ContentAlignment.TopLeft);
            // Keeps the same inset from the right as from the left.
            mlb_wangluoban.Width = gb_wangluoban.Width - control_paddingLeftRight * 2;
            mlb_wangluoban.Height = mlb_wangluoban.Font.Height * 3;
            mlb_wangluoban.Left = mlb_title_serverip.Left;
            mlb_wangluoban.Top = mlb_setserver.Bottom + paddingLeftRight;
            mlb_wangluoban.BackColor = fr_TEMPLE_SheZhi.CONTENT_BACKCOLOR;

            // Must run after every row is placed. A row added below mlb_wangluoban would fall
            // outside the box unless this line is updated.
            gb_wangluoban.Height = mlb_wangluoban.Bottom + paddingTopBottom;

            this.Height = gb_wangluoban.Bottom + paddingLeftRight;
        }
        private void btn_setserver_Click(Object sender, EventArgs e)
        {
            sub_ServerConfig nWin = new sub_ServerConfig();
            // Only a result of 1 re-reads sysInfo.serverip into the label. Any other result leaves
            // the label unchanged.
            if (1 == dlg_TMPL2.load_dlg(this, nWin, Properties.Resources.sub_SheZhi_wangluoban_peizhiwufuqidizhi))
            {
                mlb_serverip.setText(sysInfo.serverip);
            }
        }
    }
}
