/*
 * Shows a borderless login window sized to the screen's work area, lays out its controls in code,
 * and checks the entered user name and password through the processor layer. The constructor fills
 * the text boxes from the last saved login, then loadControls builds the layout, and loadDatabase
 * fills the database label. btn_ok_clicked checks the credentials and, for a local server, tries
 * to start a Windows service before its retry. It saves the login settings and sets result so the
 * caller can read the outcome after the form closes. The server and database labels open
 * configuration dialogs and then refresh their own text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using LitJson;
using Microsoft.Win32;
using evdarix;
using Properties = evdarix.Properties;


namespace CommonClass
{
	public class fr_Login : Form
	{
		/// <summary>
		/// Named outcomes for the result field; btn_ok_clicked writes the literal 1, which matches
		/// RESULT_SUCCESS.
		/// </summary>
		public const int RESULT_FALSE = 0;
		public const int RESULT_SUCCESS = 1;
		/// <summary>
		/// Stays 0 unless a login succeeds, so closing the form any other way (Escape, cancel)
		/// leaves it at RESULT_FALSE.
		/// </summary>
		public int result = 0;
		public fr_Login()
		{
			// Must run before loadControls, which uses input_pl, mlb_Server and mlb_database;
			// InitializeComponent creates these three fields.
			InitializeComponent();
			this.Text = sysInfo.APPNAME;
			this.tb_username.Text = sysInfo.last_login_user_name;
			this.tb_pswd.Text = sysInfo.last_login_pswd;
			this.loadControls();
		}
		/// <summary>
		/// 加载控件
		/// </summary>
		private void loadControls()
		{
			// The work areas are stored on sysInfo, and ctlLayout.init is then given the ShowArea
			// width and height.
			sysInfo.ScreenArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
			sysInfo.ShowArea = System.Windows.Forms.SystemInformation.WorkingArea;

			ctlLayout.init(sysInfo.ShowArea.Width, sysInfo.ShowArea.Height,
				sysInfo.morebtn_W, sysInfo.morebtn_H, sysInfo.morebtn_bg_up_L, null, null, sysInfo.morepagebtn_bg);

			// The form is sized from the layout module's show area and pinned to the top-left
			// corner, replacing the designer's centered 524x366 client size.
			this.Width = ctlLayout.SHOWAREA_W;
			this.Height = ctlLayout.SHOWAREA_H;
			this.Top = 0;
			this.Left = 0;

			// mhturl链接按钮			
			myLabel mlb_mhturl = new myLabel();
			{
				this.Controls.Add(mlb_mhturl);
				mlb_mhturl.Width = ctlLayout.getLength(174);
				mlb_mhturl.Height = ctlLayout.getLength(27);
				// Anchored to the form's bottom-right, so the form must already have its final
				// size, which is set just above.
				mlb_mhturl.Left = mlb_mhturl.Parent.Width - mlb_mhturl.Width - ctlLayout.getLength(38);
				mlb_mhturl.Top = mlb_mhturl.Parent.Height - mlb_mhturl.Height - ctlLayout.getLength(6);
				mlb_mhturl.setBg(Properties.Resources.login_mhturl, Properties.Resources.login_mhturl_down, Properties.Resources.login_mhturl_cover);
				mlb_mhturl.Click += this.mhturl_Click;

				// input_pl is resized here, before ski_tb_pswd is placed, because that control's
				// Top and Left are computed from input_pl's new bounds.
				this.input_pl.Width = ctlLayout.getLength(471);
				this.input_pl.Height = ctlLayout.getLength(271);
				this.input_pl.Top = ctlLayout.getLength(244);
				this.input_pl.Left = ctlLayout.getLength(60);

				sub_keyinput ski_tb_pswd = new sub_keyinput(1);
				{
					ski_tb_pswd.Name = "ski_tb_pswd";
					this.Controls.Add(ski_tb_pswd);
					// Placed one pixel above input_pl's bottom edge and centered under it
					// horizontally.
					ski_tb_pswd.Top = this.input_pl.Bottom - 1;
					ski_tb_pswd.Left = input_pl.Left + (input_pl.Width - ski_tb_pswd.Width) / 2;
				}
			}

			// One font instance is shared by both text boxes, and its Height is used to center
			// each box vertically within its panel.
			Font font = new Font("宋体", ctlLayout.getLength(20));

			// tb_username键盘输入区
			myMutilPanel ml1 = new myMutilPanel();
			{
				this.input_pl.Controls.Add(ml1);
				ml1.Width = ctlLayout.getLength(378);
				ml1.Height = ctlLayout.getLength(48);
				ml1.Top = ctlLayout.getLength(32);
				ml1.Left = (ml1.Parent.Width - ml1.Width) / 2;
				ml1.setBg(Properties.Resources.login_input_name);
				ml1.Controls.Add(this.tb_username);
				this.tb_username.Width = ctlLayout.getLength(328);
				this.tb_username.Font = font;
				this.tb_username.Left = ctlLayout.getLength(45);
				// Vertical centering: the text box Top is half of (panel height minus font
				// height), which works because the border is removed on the next line.
				this.tb_username.Top = (this.tb_username.Parent.Height - font.Height) / 2;
				this.tb_username.BorderStyle = BorderStyle.None;
				this.tb_username.Enter += new System.EventHandler(this.tb_username_Enter);
				this.tb_username.Leave += new System.EventHandler(this.tb_username_Leave);
				this.tb_username.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_username_KeyDown);
			}
			// tb_pswd键盘输入区
			myMutilPanel mp2 = new myMutilPanel();
			{
				this.input_pl.Controls.Add(mp2);
				mp2.Width = ml1.Width;
				mp2.Height = ml1.Height;
				mp2.Top = ml1.Bottom + ctlLayout.getLength(13);
				mp2.Left = ml1.Left;
				mp2.setBg(Properties.Resources.login_input_pswd);
				mp2.Controls.Add(this.tb_pswd);
				this.tb_pswd.Width = this.tb_username.Width;
				this.tb_pswd.Font = font;
				this.tb_pswd.Left = this.tb_username.Left;
				this.tb_pswd.Top = (this.tb_pswd.Parent.Height - font.Height) / 2;
				this.tb_pswd.BorderStyle = BorderStyle.None;
				this.tb_pswd.PasswordChar = '*';
				this.tb_pswd.Enter += new System.EventHandler(this.tb_pswd_Enter);
				this.tb_pswd.Leave += new System.EventHandler(this.tb_pswd_Leave);
				this.tb_pswd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_pswd_KeyDown);
			}
			// 空密码显示
			if (this.isEmptyPassword())
			{
				myLabel mlb_kmm = new myLabel();
				{
					this.input_pl.Controls.Add(mlb_kmm);
					mlb_kmm.setText("[" + Properties.Resources.fr_Login_kongmima + "]");
					mlb_kmm.ForeColor = Color.Gray;
					mlb_kmm.BackColor = Color.FromArgb(247, 244, 240);
					// The label width is measured from its text so it fits exactly; the same
					// measuring is used for mlb_Server and mlb_database.
					mlb_kmm.Width = commonFunction.widthForString(mlb_kmm.Text, mlb_kmm.Font, this.CreateGraphics());
					mlb_kmm.Height = mlb_kmm.Font.Height;
					mlb_kmm.Left = mp2.Left;
					mlb_kmm.Top = mp2.Bottom + ctlLayout.getLength(13);
				}
			}
			// 记住登陆信息复选标记
			this.input_pl.Controls.Add(this.checkbox);
			this.checkbox.Width = ctlLayout.getLength(20);
			this.checkbox.Height = ctlLayout.getLength(20);
			this.checkbox.Top = ctlLayout.getLength(155);
			this.checkbox.Left = this.checkbox.Parent.Width - ctlLayout.getLength(164);
			// The checkbox keeps its checked state as a bool in Tag. It must be set here before
			// the Click handler is attached, because checkbox_Click and btn_ok_clicked cast Tag to
			// bool.
			if (sysInfo.last_login_checked)
			{
				this.checkbox.Tag = true;
				this.checkbox.setBg(Properties.Resources.login_input_checkbox_down);
			}
			else
			{
				this.checkbox.Tag = false;
				this.checkbox.setBg(Properties.Resources.login_input_checkbox);
			}
			this.checkbox.Click += new System.EventHandler(this.checkbox_Click);
			// 取消
			myLabel mlb_cancel = new myLabel();
			{
				this.input_pl.Controls.Add(mlb_cancel);
				mlb_cancel.Width = ctlLayout.getLength(164);
				mlb_cancel.Height = ctlLayout.getLength(44);
				mlb_cancel.Top = mlb_cancel.Parent.Height - mlb_cancel.Height - ctlLayout.getLength(26);
				mlb_cancel.Left = ml1.Left;
				mlb_cancel.setBg(Properties.Resources.login_input_cancel, Properties.Resources.login_input_cancel_down, Properties.Resources.login_input_cancel_cover);
				// Removing before adding keeps a single subscription if this setup code runs
				// again.
				mlb_cancel.Click -= this.btn_cancel_Click;
				mlb_cancel.Click += this.btn_cancel_Click;
			}
			// 确定
			myLabel mlb_ok = new myLabel();
			{
				this.input_pl.Controls.Add(mlb_ok);
				mlb_ok.Width = ctlLayout.getLength(164);
				mlb_ok.Height = ctlLayout.getLength(44);
				mlb_ok.Top = mlb_ok.Parent.Height - mlb_ok.Height - ctlLayout.getLength(26);
				mlb_ok.Left = ml1.Right - mlb_ok.Width;
				mlb_ok.setBg(Properties.Resources.login_input_ok, Properties.Resources.login_input_ok_down, Properties.Resources.login_input_ok_cover);
				mlb_ok.Click -= this.btn_ok_Click;
				mlb_ok.Click += this.btn_ok_Click;
			}
			// 服务器
			if (0 < sysInfo.serverip.Length)
			{
				this.mlb_Server.setText(Properties.Resources.fr_Login_fuwuqidizhi + sysInfo.serverip + Properties.Resources.fr_Login_dianjixiugai);
			}
			else
			{
				this.mlb_Server.setText(Properties.Resources.fr_Login_fuwuqidizhixiugai);
			}
			this.mlb_Server.BackColor = Color.White;
			this.mlb_Server.ForeColor = Color.Blue;
			this.mlb_Server.Width = commonFunction.widthForString(this.mlb_Server.Text, this.mlb_Server.Font, this.CreateGraphics());
			this.mlb_Server.Height = this.mlb_Server.Font.Height;
			// The bottom of mlb_Server lines up with input_pl's bottom, and mlb_Server sits just
			// right of the panel. loadDatabase positions mlb_database from these values, so this
			// must come first.
			this.mlb_Server.Top = this.input_pl.Bottom - this.mlb_Server.Height;
			this.mlb_Server.Left = this.input_pl.Right + ctlLayout.getLength(6);
			this.mlb_Server.Click -= this.mlb_Server_Click;
			this.mlb_Server.Click += this.mlb_Server_Click;
			// 数据库
			this.loadDatabase();
		}
		/// <summary>
		/// Builds the database label from the processor's database list. It is also called again
		/// after the database dialog succeeds, so it must stay safe to rerun.
		/// </summary>
		private void loadDatabase()
		{
			JsonData jsRet = new JsonData();
			// On failure the label falls back to the initial-database text, as it does when no
			// default is found.
			if (processor.get_database(ref jsRet))
			{
				string defaultDB = "";
				string list_str = jsRet["message"].ToString();
				// The message is split on CELL_SEPARATOR. An entry containing "(DEFAULT)" gives
				// the default name as the text before that marker, and a later default entry
				// overwrites an earlier one. Example: "a.db(DEFAULT)", separator, "b.db" gives
				// defaultDB "a.db".
				while (0 < list_str.Length)
				{
					string oneDB = "";
					int ic = list_str.IndexOf(commonFunction.CELL_SEPARATOR);
					if (0 > ic)
					{
						oneDB = list_str;
						list_str = "";
					}
					else
					{
						oneDB = list_str.Substring(0, ic);
						list_str = list_str.Substring(ic + commonFunction.CELL_SEPARATOR.Length);
					}
					if (0 <= oneDB.IndexOf("(DEFAULT)"))
					{
						defaultDB = oneDB.Substring(0, oneDB.IndexOf("(DEFAULT)"));
					}
				}
				if (0 < defaultDB.Length)
				{
					// The file name "DC_data.db" is treated like having no default and shows the
					// same text.
					if ("DC_data.db" == defaultDB)
					{
						this.mlb_database.setText(Properties.Resources.fr_Login_chushishujukuxiugai);
					}
					else
					{
						this.mlb_database.setText(Properties.Resources.fr_Login_dangqianshujuku + defaultDB + Properties.Resources.fr_Login_dianjixiugai);
					}
				}
				else
				{
					this.mlb_database.setText(Properties.Resources.fr_Login_chushishujukuxiugai);
				}
			}
			else
			{
				this.mlb_database.setText(Properties.Resources.fr_Login_chushishujukuxiugai);
			}
			this.mlb_database.BackColor = Color.White;
			this.mlb_database.ForeColor = Color.Blue;
			this.mlb_database.Width = commonFunction.widthForString(this.mlb_database.Text, this.mlb_database.Font, this.CreateGraphics());
			this.mlb_database.Height = this.mlb_database.Font.Height;
			// Stacked directly above mlb_Server with a small gap and left-aligned with it.
			this.mlb_database.Top = this.mlb_Server.Top - this.mlb_database.Height - ctlLayout.getLength(6);
			this.mlb_database.Left = this.mlb_Server.Left;
			// Removing before adding matters here because loadDatabase is called again from
			// mlb_database_Click; without it, each successful change would add another handler.
			this.mlb_database.Click -= this.mlb_database_Click;
			this.mlb_database.Click += this.mlb_database_Click;
		}
		/// <summary>
		/// Escape cancels and Return submits from the password box.
		/// </summary>
		private void tb_pswd_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Escape == e.KeyCode)
			{
				this.btn_cancel_clicked();
				return;
			}
			if (Keys.Return == e.KeyCode)
			{
				this.btn_ok_clicked();
				return;
			}
		}
		/// <summary>
		/// In the user-name box, Return only moves focus to the password box, so the login starts
		/// from the password field.
		/// </summary>
		private void tb_username_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Escape == e.KeyCode)
			{
				this.btn_cancel_clicked();
				return;
			}
			if (Keys.Return == e.KeyCode)
			{
				this.tb_pswd.Focus();
				return;
			}
		}
		/// <summary>
		/// These four focus handlers swap the background of the panel that holds the text box. They
		/// rely on loadControls having put each box inside a myMutilPanel; otherwise the as-cast
		/// gives null.
		/// </summary>
		private void tb_pswd_Leave(object sender, EventArgs e)
		{
			Control tmp = this.tb_pswd.Parent as Control;
			myMutilPanel mp1 = tmp as myMutilPanel;
			mp1.setBg(Properties.Resources.login_input_pswd);
		}
		private void tb_pswd_Enter(object sender, EventArgs e)
		{
			Control tmp = this.tb_pswd.Parent as Control;
			myMutilPanel mp1 = tmp as myMutilPanel;
			mp1.setBg(Properties.Resources.login_input_pswd_down);
		}
		private void tb_username_Leave(object sender, EventArgs e)
		{
			Control tmp = this.tb_username.Parent as Control;
			myMutilPanel mp1 = tmp as myMutilPanel;
			mp1.setBg(Properties.Resources.login_input_name);
		}
		private void tb_username_Enter(object sender, EventArgs e)
		{
			Control tmp = this.tb_username.Parent as Control;
			myMutilPanel mp1 = tmp as myMutilPanel;
			mp1.setBg(Properties.Resources.login_input_name_down);
		}
		private void checkbox_Click(object sender, EventArgs e)
		{
			Control myCheck = sender as Control;
			// Flips the bool kept in Tag and swaps the image to match; btn_ok_clicked reads the
			// same Tag to decide whether to save the login.
			myCheck.Tag = !(bool)myCheck.Tag;
			if ((bool)myCheck.Tag)
			{
				myLabel mc = sender as myLabel;
				mc.setBg(Properties.Resources.login_input_checkbox_down);
			}
			else
			{
				myLabel mc = sender as myLabel;
				mc.setBg(Properties.Resources.login_input_checkbox);
			}
		}
		private void mhturl_Click(object sender, EventArgs e)
		{
			appFunction.openIE("http://www.softvendor.example", "", false, false);
		}
		private void btn_cancel_Click(object sender, EventArgs e)
		{
			btn_cancel_clicked();
		}
		private void btn_ok_Click(object sender, EventArgs e)
		{
			this.btn_ok_clicked();
		}
		private void btn_cancel_clicked()
		{
			this.Close();
		}
		/// <summary>
		/// Validates the input, asks the processor to log in, picks the matching user record,
		/// records the current user and optionally saves the login settings. result is set to 1
		/// only at the end of this path.
		/// </summary>
		private void btn_ok_clicked()
		{
			string username = this.tb_username.Text.ToString().Trim();
			// Only the user name must be non-empty after trimming; an empty password still goes to
			// the processor.
			if (0 >= username.Length)
			{
				MessageBox.Show(this, Properties.Resources.obrotix_login_btn_ok_Click_shuruyonghuming);
				return;
			}
			string pswd = this.tb_pswd.Text.ToString().Trim();

			List<JsonData> slUser = new List<JsonData>();
			int ret = processor.login_user_pswd(username, pswd, ref slUser);
			if (0 > ret)
			{
				// A negative return means the call failed. Only -1 with a local server triggers
				// the service start attempts, but any negative value leads to one more login
				// attempt below.
				if (-1 == ret && appFunction.isServerAtHere())
				{
					// 开启服务
					for (int i = 0; i < 3; i++)
					{
						// Each round lists the services again to read a current status. It stops
						// when no service has the fixed name or it is already running; otherwise
						// it calls Start and waits one second. At most three starts are tried.
						ServiceController[] services = ServiceController.GetServices();
						ServiceController serverObj = null;
						foreach (ServiceController service in services)
						{
							if (service.ServiceName == "obtezo")
							{
								serverObj = service;
								break;
							}
						}
						if (null == serverObj || ServiceControllerStatus.Running == serverObj.Status)
						{
							break;
						}
						serverObj.Start();
						Thread.Sleep(1000);
					}
				}
				// 再次尝试
				ret = processor.login_user_pswd(username, pswd, ref slUser);
				// After the second attempt, a negative value is reported as a connection failure
				// and 3 as a wrong user name or password; other values carry on to the record
				// search.
				if (0 > ret)
				{
					MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai);
					return;
				}
				else if (3 == ret)
				{
					MessageBox.Show(this, Properties.Resources.fr_Login_btn_ok_clicked_yongfumingmimacuowu);
					return;
				}
			}
			else if (3 == ret)
			{
				MessageBox.Show(this, Properties.Resources.fr_Login_btn_ok_clicked_yongfumingmimacuowu);
				return;
			}
			// The return code alone does not accept the login: a returned record must match both
			// the trimmed user name and password exactly, or the login is refused.
			currentInfo.current_user = null;
			foreach (JsonData ud in slUser)
			{
				if ((0 == ud["loginName"].ToString().CompareTo(username))
				&& (0 == ud["password"].ToString().CompareTo(pswd)))
				{
					currentInfo.current_user = ud;
					break;
				}
			}
			if (null == currentInfo.current_user)
			{
				MessageBox.Show(this, Properties.Resources.fr_Login_btn_ok_clicked_yongfumingmimacuowu);
				return;
			}

			// These global fields are set only after a matching record is found.
			currentInfo.current_user_id = currentInfo.current_user["userId"].ToString();
			currentInfo.current_user_loginname = currentInfo.current_user["loginName"].ToString();

			if ((bool)this.checkbox.Tag)
			{
				commonFunction.setToConfigFile(sysInfo.userConfigFile, "last_login_user_name", username);
				// The password is encrypted with the Windows data protection API for the current
				// user and stored as Base64. The user name is stored as plain text.
				commonFunction.setToConfigFile(sysInfo.userConfigFile, "last_login_pswd", Convert.ToBase64String(ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(pswd), null, DataProtectionScope.CurrentUser)));
				commonFunction.setToConfigFile(sysInfo.userConfigFile, "last_login_checked", true.ToString());
			}
			else
			{
				commonFunction.setToConfigFile(sysInfo.userConfigFile, "last_login_checked", false.ToString());
			}

			// Sets the success flag before closing so the caller sees the outcome.
			this.result = 1;
			this.Close();
		}
		/// <summary>
		/// Opens the server settings dialog, and only when it returns 1 re-reads sysInfo.serverip
		/// to update the label text.
		/// </summary>
		private void mlb_Server_Click(object sender, EventArgs e)
		{
			sub_ServerConfig psc = new sub_ServerConfig();
			if (1 != dlg_TMPL2.load_dlg(null, psc, Properties.Resources.sub_SheZhi_wangluoban_peizhiwufuqidizhi))
			{
				return;
			}
			if (0 < sysInfo.serverip.Length)
			{
				this.mlb_Server.setText(Properties.Resources.fr_Login_fuwuqidizhi + sysInfo.serverip + Properties.Resources.fr_Login_dianjixiugai);
			}
			else
			{
				this.mlb_Server.setText(Properties.Resources.fr_Login_fuwuqidizhixiugai);
			}
		}
		/// <summary>
		/// After the database dialog returns 1, the whole database label is rebuilt, including its
		/// size and position.
		/// </summary>
		private void mlb_database_Click(object sender, EventArgs e)
		{
			sub_DataBaseConfig psc = new sub_DataBaseConfig();
			if (1 != dlg_TMPL2.load_dlg(null, psc, Properties.Resources.fr_Login_shezhizhangtao))
			{
				return;
			}
			this.loadDatabase();
		}
		/// <summary>
		/// 判断是否空密码
		/// </summary>
		/// <returns></returns>
		private bool isEmptyPassword()
		{
			// Tries a login with a fixed user name and an empty password. A negative result or 3
			// counts as not empty, and any other result counts only when exactly one user comes
			// back.
			List<JsonData> slUser = new List<JsonData>();
			int ret = processor.login_user_pswd("admin", "", ref slUser);
			if (0 > ret)
			{
				return false;
			}
			if (3 == ret)
			{
				return false;
			}
			if (1 == slUser.Count)
			{
				return true;
			}
			return false;
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer's component container, then the form's own resources through the
		/// base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// These three controls are made when the field is initialized, so they exist before the
		/// constructor sets their text; loadControls later moves them into their panels.
		/// </summary>
		private myLabel checkbox = new myLabel();
		private TextBox tb_username = new TextBox();
		private TextBox tb_pswd = new TextBox();
		private myLabel mlb_Server;
		private Panel input_pl;
		private myLabel mlb_database;

		/// <summary>
		/// The sizes and locations set here are design-time values; loadControls replaces the input
		/// panel's and both labels' geometry at runtime.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonClass.fr_Login));
			this.input_pl = new System.Windows.Forms.Panel();
			this.mlb_Server = new myLabel();
			this.mlb_database = new myLabel();
			this.SuspendLayout();
			//
			// input_pl
			//
			this.input_pl.BackgroundImage = global::evdarix.Properties.Resources.login_input_bg;
			this.input_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.input_pl.Location = new System.Drawing.Point(91, 73);
			this.input_pl.Name = "input_pl";
			this.input_pl.Size = new System.Drawing.Size(215, 157);
			this.input_pl.TabIndex = 5;
			//
			// mlb_Server
			//
			this.mlb_Server.AutoSize = true;
			this.mlb_Server.Location = new System.Drawing.Point(330, 218);
			this.mlb_Server.Margin = new System.Windows.Forms.Padding(0);
			this.mlb_Server.Name = "mlb_Server";
			this.mlb_Server.Size = new System.Drawing.Size(53, 12);
			this.mlb_Server.TabIndex = 6;
			this.mlb_Server.Text = "myLabel1";
			this.mlb_Server.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// mlb_database
			//
			this.mlb_database.AutoSize = true;
			this.mlb_database.Location = new System.Drawing.Point(330, 196);
			this.mlb_database.Margin = new System.Windows.Forms.Padding(0);
			this.mlb_database.Name = "mlb_database";
			this.mlb_database.Size = new System.Drawing.Size(53, 12);
			this.mlb_database.TabIndex = 6;
			this.mlb_database.Text = "myLabel1";
			this.mlb_database.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.mlb_database.Visible = false;
			//
			// fr_Login
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::evdarix.Properties.Resources.login_bg;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(524, 366);
			this.Controls.Add(this.mlb_database);
			this.Controls.Add(this.mlb_Server);
			this.Controls.Add(this.input_pl);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "fr_Login";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "棉花糖餐饮管理软件";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
