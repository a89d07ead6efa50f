using System.Data.SQLite;
using System.IO;
using CommonClass;
using Xunit;

namespace tests
{
    [Collection("server")]
    public class ServerStartTests
    {
        private readonly ServerFixture server;

        public ServerStartTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void FreshFolderGetsDefaultAccountSetAndAnswersLogin()
        {
            // admin with an empty password answers on a fresh folder, so the default account was
            // created at start.
            string reply = server.Request(1179905, "admin", "");
            // A reply echoes the code, then status 2, then its fields.
            Assert.StartsWith("1179905" + commonFunction.SOCKET_SEPARATOR + "2" + commonFunction.SOCKET_SEPARATOR, reply);
            Assert.Contains("\"loginName\":\"admin\"", reply);

            string db = Path.Combine(server.Dir, "DC_data.db");
            Assert.True(File.Exists(db));
            using (SQLiteConnection c = new SQLiteConnection("data source=" + db))
            {
                c.Open();
                // A view is listed in sqlite_master as well, so the same count checks
                // View_yuding_info.
                foreach (string table in new[] { tableName.T_user, tableName.T_seat, tableName.T_right, tableName.T_shop, "View_yuding_info" })
                {
                    SQLiteCommand cmd = new SQLiteCommand("select count(*) from sqlite_master where name=@n", c);
                    cmd.Parameters.AddWithValue("@n", table);
                    // SQLite returns count(*) as a 64-bit integer, hence the long.
                    Assert.Equal(1L, (long)cmd.ExecuteScalar());
                }
            }
        }

        [Fact]
        public void VersionCheckAnswersTheServerVersion()
        {
            // The expected reply carries this exact string, so it has to match the server's
            // version.
            string reply = server.Request(1114369, "rensanex_obrotix_cy_4.5.3");
            Assert.Equal("1114369" + commonFunction.SOCKET_SEPARATOR + "2" + commonFunction.SOCKET_SEPARATOR
                + "{\"version\":\"rensanex_obrotix_cy_4.5.3\"}" + commonFunction.SOCKET_SEPARATOR, reply);
        }

        [Fact]
        public void UnknownCodeIsAnsweredWithMinusOneAndEchoed()
        {
            // An unknown code gets status -1, and its fields are echoed back unchanged.
            string reply = server.Request(999, "abc");
            Assert.Equal("999" + commonFunction.SOCKET_SEPARATOR + "-1" + commonFunction.SOCKET_SEPARATOR + "abc" + commonFunction.SOCKET_SEPARATOR, reply);
        }

        [Fact]
        public void RequestsAreSplitBySeparators()
        {
            // With no separator at all, the request can't be split, and the reply starts with -1
            // and no echoed code.
            string reply = new SocketClient().sendRequestAndGetResponse("1179905", "127.0.0.1", 10231);
            Assert.StartsWith("-1" + commonFunction.SOCKET_SEPARATOR, reply);

            // A known code with no fields gets -3 after the echoed code.
            reply = server.Request(1179905);
            Assert.StartsWith("1179905" + commonFunction.SOCKET_SEPARATOR + "-3" + commonFunction.SOCKET_SEPARATOR, reply);
        }
    }
}
