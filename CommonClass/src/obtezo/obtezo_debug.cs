/*
 * Runs the service's start-up inside an ordinary process. Constructing obtezo_debug loads
 * configuration and tasks, then starts one socket server for client messages and a second one for
 * downloads. Each received message goes to processer together with its key, and the result is
 * written back into the same message object and sent to the client. operateLog writes one row to
 * the rizhi table.
 */
using System;
using System.ServiceProcess;
using CommonClass;

namespace obtezo
{
    class obtezo_debug
    {
        private bool servicePaused;
        private static SocketServer instSocketServer;
        private static SocketServer_ForDownload instSocketServer_ForDownload;

        //构造函数
        public obtezo_debug()
        {
            servicePaused = false;
            // OnStart is called directly with null args, so config and task loading finish before
            // either server is created.
            this.OnStart(null);            
        }
        
        //服务启动
        protected void OnStart(string[] args)
        {
            appCommonFunction.loadCfg();
            //载入所有可用的任务
            appCommonFunction.loadTask();
            instSocketServer = new SocketServer(userConfig.userConfigFile);

            // The handlers are attached before startServer, so events raised once the server is
            // running reach them.
            instSocketServer.eventClientConnected += instSocketServer_eventClientConnected;
            instSocketServer.eventClientDisconnected += instSocketServer_eventClientDisconnected;
            instSocketServer.eventRecieveDataFromClient += instSocketServer_eventRecieveDataFromClient;

            instSocketServer.startServer();

            instSocketServer_ForDownload = new SocketServer_ForDownload(userConfig.systemCfgFile);

            instSocketServer_ForDownload.startServer();
        }
        
     
        private void instSocketServer_eventClientConnected(object sender, myEventArgs e)
        {
        }

        private void instSocketServer_eventClientDisconnected(object sender, myEventArgs e)
        {
        }

        private void instSocketServer_eventRecieveDataFromClient(object sender, myEventArgs e)
        {
            // While paused, a message is dropped and the client gets no reply.
            if (servicePaused)
            {
                return;
            }

            processer processCenter = new processer(e.Message.content, e.Message.key);
            
            e.Message.content = processCenter.getResultData();
            instSocketServer.sendDataToClient(e.Message);
        }

        private bool operateLog(string username, string clientip, string duixiang, string zaozuo, string result, string shuoming)
        {
            DateTime time = DateTime.Now;
            // Date and time are stored as local short-format strings, and every text value has its
            // single quotes doubled by sqlEscape first. The method returns dbStore's result.
            if (!DataBaseClass.dbStore(systemInfo.strConnection, "insert into rizhi values('" + sqlEscape(username) + "','"
                + time.ToShortDateString() + "','" + time.ToShortTimeString() + "','" + sqlEscape(clientip) + "','"
                + sqlEscape(duixiang) + "','" + sqlEscape(zaozuo) + "','" + sqlEscape(result) + "','" + sqlEscape(shuoming) + "')"))
            {
                return false;
            }
            return true;
        }

        //转义SQL字符串中的单引号
        private static string sqlEscape(string value)
        {
            // For example, it's becomes it''s, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
       
    }
}
