using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Shows a dish's picture and description. The picture is fetched from the local server's
    /// download port (processor.downloadFromServer) on a worker thread, so the window opens at
    /// once; with no picture path or a failed download the picture area stays empty.
    /// </summary>
    public partial class fr_CaiPingJieShao : Form
    {
        private string _picPath = string.Empty;
        private string _note = string.Empty;

        public fr_CaiPingJieShao(string picPath, string note)
        {
            InitializeComponent();
            // Trimmed so a blank-only path counts as no picture and skips the download.
            _picPath = null == picPath ? string.Empty : picPath.Trim();
            // A null note shows as an empty box.
            _note = null == note ? string.Empty : note;

            this.Text = Properties.Resources.fr_XiaoShouShouYing_jieshao;
            // Set in the constructor so loadControls, run from Load, lays out against the scaled
            // size.
            this.ClientSize = new Size(ctlLayout.getLength(600), ctlLayout.getLength(560));
        }

        private void fr_CaiPingJieShao_Load(object sender, EventArgs e)
        {
            loadControls();

            if (0 < _picPath.Length)
            {
                Thread th = new Thread(new ParameterizedThreadStart(loadImage));
                // Background, so a slow download never keeps the process alive after the app
                // exits.
                th.IsBackground = true;
                th.Start(_picPath);
            }
        }

        private void loadControls()
        {
            int margin = ctlLayout.getLength(15);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(40);

            pb_pic.Top = margin;
            pb_pic.Left = margin;
            pb_pic.Width = this.ClientSize.Width - margin * 2;
            pb_pic.Height = ctlLayout.getLength(320);
            pb_pic.SizeMode = PictureBoxSizeMode.Zoom;
            pb_pic.BackColor = Color.White;

            btn_close.setText(Properties.Resources.zhuche_shopinfo_modify_guanbi);
            btn_close.Width = btnW;
            btn_close.Height = btnH;
            btn_close.Top = this.ClientSize.Height - btn_close.Height - margin;
            btn_close.Left = (this.ClientSize.Width - btn_close.Width) / 2;
            btn_close.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // Removing first keeps a second run of loadControls from attaching the handler twice.
            btn_close.Click -= new EventHandler(btn_close_Click);
            btn_close.Click += new EventHandler(btn_close_Click);

            tb_note.Multiline = true;
            tb_note.ReadOnly = true;
            tb_note.ScrollBars = ScrollBars.Vertical;
            tb_note.BackColor = Color.White;
            tb_note.Font = new Font("宋体", ctlLayout.getLength(12));
            tb_note.Top = pb_pic.Bottom + margin;
            tb_note.Left = margin;
            tb_note.Width = pb_pic.Width;
            // The note box fills the gap between the picture and the close button, one margin from
            // each.
            tb_note.Height = btn_close.Top - margin - tb_note.Top;
            tb_note.Text = _note;
        }

        /// <summary>
        /// Runs on the worker thread; the image is handed to the UI thread, and dropped if the
        /// window has closed meanwhile.
        /// </summary>
        private void loadImage(object _param)
        {
            string path = (string)_param;
            Image img = null;
            try
            {
                // Any exception from downloading or decoding is swallowed; the picture area just
                // stays empty.
                List<byte> data = processor.downloadFromServer(path, sysInfo.serverip, sysInfo.serverport_download);
                if (null != data && 0 < data.Count)
                {
                    img = commonFunction.ByteToImage(data.ToArray());
                }
            }
            catch
            {
                img = null;
            }
            if (null == img)
            {
                return;
            }

            try
            {
                // BeginInvoke needs a live handle; a closed window gets no image.
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }
                // BeginInvoke, not Invoke, so the worker never waits on the UI thread; the image
                // is set on the UI thread.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    // The queued call may run after the window has started closing.
                    if (!pb_pic.IsDisposed)
                    {
                        pb_pic.Image = img;
                    }
                }));
            }
            catch
            {
                // The window closed between the check and the call.
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
