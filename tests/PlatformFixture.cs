using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using LitJson;

namespace tests
{
    /// <summary>
    /// The online platform's stand-in (stubs/platform, built beside the tests) on 127.0.0.1:8088, where the
    /// test server's config and the terminal point, with its own empty data file.
    /// </summary>
    public class PlatformFixture : IDisposable
    {
        public const string SERVERPATH = "http://127.0.0.1:8088/";
        private readonly Process proc;
        private readonly string dir;

        public PlatformFixture()
        {
            dir = Path.Combine(Path.GetTempPath(), "platform_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "platform.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" 8088 \"\" \"" + Path.Combine(dir, "platform_data.json") + "\" test");
            psi.WorkingDirectory = dir;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            proc = Process.Start(psi);
            proc.BeginOutputReadLine();
            for (int i = 0; i < 100 && null == tryAdmin("dump"); i++)
            {
                Thread.Sleep(200);
            }
            // the terminal and the server code running in this process go to the stand-in
            evdarix.sysInfo.SERVERPATH = SERVERPATH;
            CommonClass.obrotix_sysInfo.SERVERPATH = SERVERPATH;
        }

        private static string tryAdmin(string op, params string[] args)
        {
            StringBuilder url = new StringBuilder(SERVERPATH + "admin?op=" + op);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                url.Append("&" + args[i] + "=" + Uri.EscapeDataString(args[i + 1]));
            }
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    return wc.DownloadString(url.ToString());
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <summary>An admin call (name, value, name, value ...); returns the "data" of its answer.</summary>
        public JsonData Admin(string op, params string[] args)
        {
            JsonData reply = JsonMapper.ToObject(tryAdmin(op, args));
            if ("2" != reply["state"].ToString())
            {
                throw new InvalidOperationException("admin " + op + ": " + reply.ToJson());
            }
            return reply["data"];
        }

        /// <summary>A platform account with one shop; returns the shop's id.</summary>
        public string AddUserWithShop(string user, string password, string shopname)
        {
            Admin("adduser", "name", user, "password", password);
            return Admin("addshop", "user", user, "shopname", shopname)["shopid"].ToString();
        }

        /// <summary>The rows of one kept list whose "shopid" is the given one.</summary>
        public List<JsonData> Kept(string list, string shopid)
        {
            List<JsonData> rows = new List<JsonData>();
            JsonData all = Admin("dump")[list];
            for (int i = 0; i < all.Count; i++)
            {
                if (shopid == all[i]["shopid"].ToString())
                {
                    rows.Add(all[i]);
                }
            }
            return rows;
        }

        public void Dispose()
        {
            try
            {
                proc.Kill();
                proc.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
