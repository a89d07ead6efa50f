/*
 * Starts the client as a single, administrator-only instance, shows a loading form, then
 * alternates login and main forms until one signals exit. Each Application.Run blocks until its
 * form closes, so the forms run strictly in sequence.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using evdarix.Properties;
using CommonClass;
using System.IO.Compression;

namespace evdarix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // A second copy exits here before any setup.
            if (commonFunction.isAppRuning("evdarix"))
            {
                appFunction.exit();//只运行一次程序
            }
            CommonClass.commonFunction.LOG_DIR_Name = "\\config\\RensanexLog_client";//客户端日志存储路径
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);

            //判断是不是管理员启动的
            if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                // Without admin rights it shows a message and returns before any form opens.
                MessageBox.Show(null, Resources.Program_Main_xuyaoquanxian, Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new fr_Loading());

            while (true)
            {
                CommonClass.fr_Login fr = new CommonClass.fr_Login();
                Application.Run(fr);//显示登录页面
                // Only a result of 1 continues to the main form; anything else ends the process.
                if (fr.result != 1)//退出程序
                {
                    appFunction.exit();
                }

                fr_Main main = new fr_Main();
                currentInfo.current_mainForm = main;
                Application.Run(main);//登录成功之后打开主页面
                // Result 0 exits; any other value loops back to a new login form.
                if (main.result == 0)
                {
                    appFunction.exit();
                }
            }

        }
    }
}
