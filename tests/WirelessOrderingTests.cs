using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using evdarix;
using LitJson;
using Xunit;

namespace tests
{
    /// <summary>
    /// Wireless ordering: the BL42X handhelds' data files and their requests, which the base
    /// station program hands to the main window as message 1280 with a request file TXT\T&lt;n&gt;.TXT.
    /// </summary>
    [Collection("server")]
    public class WirelessOrderingTests
    {
        /// <summary>
        /// Runs once, before any test, so every request message arrives after the base station's
        /// first message.
        /// </summary>
        static WirelessOrderingTests()
        {
            //the base station program's first message gives its own window handle
            Message hello = Message.Create(IntPtr.Zero, diancaibao_bl42x.WM_WX, IntPtr.Zero, (IntPtr)4660);
            diancaibao_bl42x.processMessage(ref hello);
        }

        public WirelessOrderingTests(ServerFixture server)
        {
        }

        private static string[] DataFile(string name)
        {
            return File.ReadAllLines(Path.Combine(Application.StartupPath, "TXT", name), Encoding.Default);
        }

        /// <summary>
        /// The handheld's request lines as request file n, handed in as the main window does; the answer file's text.
        /// </summary>
        private static string Request(int n, params string[] lines)
        {
            string dir = Path.Combine(Application.StartupPath, "TXT");
            Directory.CreateDirectory(dir);
            // Removing the old answer first means the read below only succeeds if this request
            // wrote a new one, so a leftover answer from an earlier run cannot pass.
            File.Delete(Path.Combine(dir, "R" + n + ".TXT"));
            // CRLF after every line, including the last, in the same encoding the answer is read
            // back with.
            File.WriteAllText(Path.Combine(dir, "T" + n + ".TXT"), string.Join("\r\n", lines) + "\r\n", Encoding.Default);
            // The request file number travels in LParam; WParam stays zero.
            Message m = Message.Create(IntPtr.Zero, diancaibao_bl42x.WM_WX, IntPtr.Zero, (IntPtr)n);
            diancaibao_bl42x.processMessage(ref m);
            return File.ReadAllText(Path.Combine(dir, "R" + n + ".TXT"), Encoding.Default);
        }

        [Fact]
        public void DataFilesListTheServersTablesDishesCategoriesRequestsAndReasons()
        {
            // Each add here is expected to return 2.
            Assert.Equal(2, processor.addArea("wx12区", "正常"));
            List<JsonData> areas = new List<JsonData>();
            processor.getArea(ref areas);
            JsonData area = areas.Find(a => "wx12区" == a["areaName"].ToString());
            Assert.Equal(2, processor.addDesktop(desktop.create("", area["areaId"].ToString(), "wx12区", "77", "wx12桌", "", "4", desktop.WORKSTATE_EMPTY, desktop.STATE_USE, "")));
            Assert.Equal(2, processor.addFoodType(foodtype.create("", "w12", "wx12类", "0", "1", true, "")));
            List<JsonData> types = new List<JsonData>();
            processor.getFoodType("", "", "", ref types);
            string typeId = types.Find(t => "wx12类" == t["sjclName"].ToString())["sjclId"].ToString();
            food dish = new food { _bianhao = "7712", _foodname = "wx12鸡丁", _price = 28.5m, _danwei = "份", _foodtypeid = typeId, _brevityCode = "wxjd", _foodstate = "正常", _required = "", _foodjieshao = "", _foodimage = "" };
            Assert.Equal(2, processor.addFood(dish));
            Assert.Equal(2, processor.addTeshuyaoqiu("wx12少辣"));
            Assert.Equal(2, processor.addTuicailiyou("wx12上错"));
            DataTable requests = new DataTable();
            processor.getTeshuyaoqiu(ref requests);
            DataTable reasons = new DataTable();
            processor.getTuicailiyou(ref reasons);

            // The data files are regenerated after the inserts so they include the rows just
            // added.
            diancaibao_bl42x.create_desktops();
            diancaibao_bl42x.create_foods();
            diancaibao_bl42x.create_foodtypes();
            diancaibao_bl42x.create_teshuyaoqiu();
            diancaibao_bl42x.create_tuicailiyou();

            Assert.Contains("0077 wx12桌", DataFile("包房名称表.txt"));
            // Category ids are left-padded to two digits, e.g. id 5 gives "05 wx12类".
            Assert.Contains(typeId.PadLeft(2, '0') + " wx12类", DataFile("菜品类别表.txt"));
            // Dish line: "0" plus the code 7712, the two-digit category id, then the name, e.g.
            // "0771205wx12鸡丁".
            string line = DataFile("菜品表.TXT").Single(l => l.StartsWith("07712" + typeId.PadLeft(2, '0') + "wx12鸡丁"));
            // The price 28.5 is written with two decimals, between spaces.
            Assert.Contains(" 28.50 ", line);
            // The brevity code "wxjd" is upper-cased at the end of the line.
            Assert.EndsWith("WXJD", line);
            DataRow request = requests.Select().Single(r => "wx12少辣" == r["teshuyaoqiu_name"].ToString());
            // Request ids take three digits, reason ids below take two.
            Assert.Contains(request["teshuyaoqiu_id"].ToString().PadLeft(3, '0') + " wx12少辣", DataFile("客户要求表.txt"));
            DataRow reason = reasons.Select().Single(r => "wx12上错" == r["tuicailiyou_name"].ToString());
            Assert.Contains(reason["tuicailiyou_id"].ToString().PadLeft(2, '0') + " wx12上错", DataFile("退菜理由表.txt"));
        }

        [Fact]
        public void HandheldLoginRequestIsAnsweredWithTheLoginName()
        {
            Assert.Equal(2, processor.addUser(user.create("", "wx12", "123", "无线", "", "", "", "", "", "", "", "", "1", "", "正常", "", "")));

            //login line: the user's 4-character login name from column 11, the password from column 16
            Assert.Equal("DL   121\r\n1 wx12", Request(5, "DL   121", "           wx12 123"));
            // The login is recorded under the handheld number from the header and also written to
            // diancaibaologin.txt.
            Assert.Equal("wx12", diancaibao_bl42x_diancaibao.find("121")["username"].ToString());
            Assert.Contains("\"diancaibaobianhao\":\"121\"", File.ReadAllText(Path.Combine(Application.StartupPath, "diancaibaologin.txt")));
        }

        [Fact]
        public void HandheldOpensATableForTheWaiterLoggedInOnIt()
        {
            Assert.Equal(2, processor.addUser(user.create("", "wx14", "123", "无线", "", "", "", "", "", "", "", "", "1", "", "正常", "", "")));
            Assert.Equal(2, processor.addArea("wx14区", "正常"));
            List<JsonData> areas = new List<JsonData>();
            processor.getArea(ref areas);
            JsonData area = areas.Find(a => "wx14区" == a["areaName"].ToString());
            Assert.Equal(2, processor.addDesktop(desktop.create("", area["areaId"].ToString(), "wx14区", "7714", "wx14桌", "", "4", desktop.WORKSTATE_EMPTY, desktop.STATE_USE, "")));
            // Tests use their own request file numbers, handhelds and names so they do not clash.
            Request(7, "DL   124", "           wx14 123");

            //open table line: the table's 4-character code, the guests from column 6, the waiter's name from column 8
            Assert.Equal("KT   124\r\n开台成功!", Request(8, "KT   124", "7714 02wx14"));
            List<JsonData> desktops = new List<JsonData>();
            processor.getDesktops("", "7714", "", "", "'正常'", ref desktops);
            // Opening the table moves it from WORKSTATE_EMPTY to WORKSTATE_WORK.
            Assert.Equal(desktop.WORKSTATE_WORK, desktops[0]["workState"].ToString());
        }

        [Fact]
        public void WrongPasswordIsAnsweredWithOneRefusal()
        {
            Assert.Equal(2, processor.addUser(user.create("", "wx13", "123", "无线", "", "", "", "", "", "", "", "", "1", "", "正常", "", "")));

            Assert.Equal("DL   122\r\n0 用户名密码错误!", Request(6, "DL   122", "           wx13 bad"));
            // A refused login leaves no record for the handheld.
            Assert.Null(diancaibao_bl42x_diancaibao.find("122"));
        }
    }
}
