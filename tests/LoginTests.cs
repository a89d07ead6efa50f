using System.Collections.Generic;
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
    }
}
