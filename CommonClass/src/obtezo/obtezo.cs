using System.ServiceProcess;
using CommonClass;

namespace obtezo
{
    /// <summary>
    /// 服务：启动时载入配置、打开当前账套（第一次启动时建好）、启动后台任务和两个套接字服务
    /// </summary>
    class obtezo : ServiceBase
    {
        private bool servicePaused;
        private static SocketServer instSocketServer;
        private static SocketServer_ForDownload instSocketServer_ForDownload;

        public obtezo()
        {
            ServiceName = "obtezo";
            CanPauseAndContinue = true;
        }

        protected override void OnStart(string[] args)
        {
            appCommonFunction.loadCfg();
            //当前账套由账套列表的 (DEFAULT) 项定出；账套文件不在时按新建账套建好全部表
            new processer(processer.EXCUTE_SAVE_DATABASE + commonFunction.SOCKET_SEPARATOR + systemInfo.databaselist + commonFunction.SOCKET_SEPARATOR, string.Empty);
            // This must follow the save step above, which points strConnection at the (DEFAULT)
            // set. It keeps the text after the last backslash, up to the first semicolon, so "data
            // source=C:\pos\shop.db;x" gives "shop.db".
            string dbfile = systemInfo.strConnection.Substring(systemInfo.strConnection.LastIndexOf('\\') + 1).Split(';')[0];
            new processer(processer.EXCUTE_CREATE_DATABASE + commonFunction.SOCKET_SEPARATOR + dbfile + commonFunction.SOCKET_SEPARATOR, string.Empty);
            //载入所有可用的任务
            appCommonFunction.loadTask();
            // The socket servers start last, so no request is handled before the account set and
            // tasks are ready.
            instSocketServer = new SocketServer(userConfig.userConfigFile);
            instSocketServer.eventClientConnected += instSocketServer_eventClientConnected;
            instSocketServer.eventClientDisconnected += instSocketServer_eventClientDisconnected;
            instSocketServer.eventRecieveDataFromClient += instSocketServer_eventRecieveDataFromClient;
            instSocketServer.startServer();

            instSocketServer_ForDownload = new SocketServer_ForDownload(userConfig.systemCfgFile);
            instSocketServer_ForDownload.startServer();
        }

        protected override void OnStop()
        {
            instSocketServer.stopServer();
            instSocketServer_ForDownload.stopServer();
            System.Environment.Exit(0);
        }

        protected override void OnPause()
        {
            servicePaused = true;
        }

        protected override void OnContinue()
        {
            servicePaused = false;
        }

        private void instSocketServer_eventClientConnected(object sender, myEventArgs e)
        {
        }

        private void instSocketServer_eventClientDisconnected(object sender, myEventArgs e)
        {
        }

        private void instSocketServer_eventRecieveDataFromClient(object sender, myEventArgs e)
        {
            // While paused, a request is dropped and the client gets no reply at all.
            if (servicePaused)
            {
                return;
            }
            // The reply reuses the incoming message, so it keeps the same key and only its content
            // changes.
            e.Message.content = new processer(e.Message.content, e.Message.key).getResultData();
            instSocketServer.sendDataToClient(e.Message);
        }
    }
}
