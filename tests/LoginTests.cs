using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CommonClass;
using evdarix;
using LitJson;
using Xunit;

namespace tests
{
    /// <summary>
    /// Login through the terminal's processor against the real server.
    /// </summary>
    [Collection("server")]
    public class LoginTests
    {
        private readonly ServerFixture server;

        public LoginTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void AdminLogsInAndAWrongPasswordIsRefused()
        {
            List<JsonData> users = new List<JsonData>();
            Assert.Equal(2, processor.login_user_pswd("admin", "", ref users));
            Assert.Contains(users, u => "admin" == u["loginName"].ToString());

            JsonData cashier = user.create("", "login_cashier", "123", "收银员", "", "", "", "", "", "", "", "", "1", "", "正常", "", "");
            Assert.Equal(2, processor.addUser(cashier));
            users.Clear();
            Assert.Equal(2, processor.login_user_pswd("login_cashier", "123", ref users));
            //the reply holds the password of the user who logged in, and no other user's
            Assert.Equal("123", users.Find(u => "login_cashier" == u["loginName"].ToString())["password"].ToString());
            JsonData host = user.create("", "login_host", "456", "迎宾", "", "", "", "", "", "", "", "", "1", "", "正常", "", "");
            Assert.Equal(2, processor.addUser(host));
            users.Clear();
            Assert.Equal(2, processor.login_user_pswd("login_cashier", "123", ref users));
            Assert.Equal("", users.Find(u => "login_host" == u["loginName"].ToString())["password"].ToString());
            users.Clear();
            Assert.Equal(3, processor.login_user_pswd("login_cashier", "wrong", ref users));
            Assert.Empty(users);
        }

        [Fact]
        public void ServerVersionAndAccountSetsComeBackParsed()
        {
            JsonData version = new JsonData();
            Assert.Equal(2, processor.get_server_version(sysInfo.VERSION, ref version, "127.0.0.1", 10231));
            Assert.Equal(sysInfo.VERSION, version["version"].ToString());

            JsonData sets = new JsonData();
            Assert.True(processor.get_database(ref sets));
            Assert.Contains("DC_data.db(DEFAULT)", sets["message"].ToString());
        }

        [Fact]
        public void NewAccountSetBecomesTheOneInUse()
        {
            sub_inuptText page = new sub_inuptText();
            dlg_TMPL2 dlg = new dlg_TMPL2(page, "");
            ((TextBox)typeof(sub_inuptText).GetField("tb_name", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Text = "login_set";
            typeof(sub_inuptText).GetMethod("btn_ok_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
            try
            {
                Assert.Equal(1, dlg.result);
                JsonData sets = new JsonData();
                Assert.True(processor.get_database(ref sets));
                Assert.Contains("DC_data.db" + commonFunction.CELL_SEPARATOR + "login_set.db(DEFAULT)", sets["message"].ToString());
                List<JsonData> users = new List<JsonData>();
                Assert.Equal(2, processor.login_user_pswd("admin", "", ref users));
                Assert.Single(users);
                Assert.Equal(1, processor.create_database("login_set.db"));
            }
            finally
            {
                processor.save_database("DC_data.db(DEFAULT)" + commonFunction.CELL_SEPARATOR + "login_set.db" + commonFunction.CELL_SEPARATOR);
            }
        }

        [Fact]
        public void RightsComeThroughTheUsersRoles()
        {
            Assert.True(sub_SheZhi_right.hasRight_user("1", "9"));
            JsonData waiter = user.create("", "login_waiter", "1", "", "", "", "", "", "", "", "", "", "0", "", "正常", "", "");
            Assert.Equal(2, processor.addUser(waiter));
            List<JsonData> users = new List<JsonData>();
            processor.login_user_pswd("login_waiter", "1", ref users);
            string id = users.Find(u => "login_waiter" == u["loginName"].ToString())["userId"].ToString();
            Assert.False(sub_SheZhi_right.hasRight_user(id, "9"));
        }

        [Fact]
        public void ARememberedLoginIsNotKeptAsPlainText()
        {
            Assert.Equal(2, processor.addUser(user.create("", "login_remember", "pw7", "", "", "", "", "", "", "", "", "", "1", "", "正常", "", "")));
            fr_Login form = new fr_Login();
            BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
            ((TextBox)typeof(fr_Login).GetField("tb_username", f).GetValue(form)).Text = "login_remember";
            ((TextBox)typeof(fr_Login).GetField("tb_pswd", f).GetValue(form)).Text = "pw7";
            ((Control)typeof(fr_Login).GetField("checkbox", f).GetValue(form)).Tag = true;
            typeof(fr_Login).GetMethod("btn_ok_clicked", f).Invoke(form, null);
            Assert.Equal(1, form.result);
            Assert.Equal("login_remember", commonFunction.getFromConfigFile(sysInfo.userConfigFile, "last_login_user_name"));
            Assert.NotEqual("pw7", commonFunction.getFromConfigFile(sysInfo.userConfigFile, "last_login_pswd"));
        }
    }
}
