using System;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Data.SQLite;

using System.Threading;


namespace CommonClass
{
    public class SocketServer_ForDownload
    {
        string socketServerCfgFileName = string.Empty;
        private Socket listenSocket;
        private bool socketListenFlg = true;
        private ManualResetEvent MR_SocketAccept = new ManualResetEvent(false);

        private objectList clientList = new objectList();

        public SocketServer_ForDownload(string cfgFileName)
        {
            socketServerCfgFileName = cfgFileName;
        }
        public void stopServer()
        {
            socketListenFlg = false;
            Thread.Sleep(1000);
            this.listenSocket.Close();
            MR_SocketAccept.Set();
            commonFunction.runLog("socket server closed!");
        }

        public bool startServer()
        {
            commonFunction.runLog("socket server start!");
            string local_server_ip = string.Empty;
            string local_server_port = string.Empty;

            if (local_server_ip.Length <= 0)
            {
                IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
                for (int i = 0; i < ipHostInfo.AddressList.Length; i++)
                {
                    //choose ipv4
                    local_server_ip = ipHostInfo.AddressList[i].ToString();
                    try
                    {
                        commonFunction.IPStringToLong(local_server_ip);
                    }
                    catch
                    {
                        continue;
                    }
                    break;
                }
            }

            if (local_server_port.Length <= 0)
            {
                local_server_port = "20231";
            }

            commonFunction.runLog("Server download IP:PORT: " + local_server_ip + ":" + local_server_port);

            IPAddress ipAddress = new IPAddress(commonFunction.IPStringToLong(local_server_ip));
            IPEndPoint localEndPoint = new IPEndPoint(ipAddress, Convert.ToInt32(local_server_port));

            listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                listenSocket.Bind(localEndPoint);
                listenSocket.Listen(1000);
            }
            catch (Exception eee)
            {
                commonFunction.runLog("download create listen socket false! ERR:" + eee.Message);
                return false;
            }
            Console.WriteLine("Server download is start at:" + localEndPoint.Address.ToString() + ":" + localEndPoint.Port.ToString());

            Thread t = new Thread(new ThreadStart(socketAccept));
            t.Start();
            return true;
        }



        private void socketAccept()
        {
            try
            {
                while (socketListenFlg)
                {
                    MR_SocketAccept.Reset();
                    listenSocket.BeginAccept(new AsyncCallback(receiveCallback), listenSocket);
                    MR_SocketAccept.WaitOne();
                }
            }
            catch (Exception eee)
            {
                commonFunction.runLog("download socket accept client's connect is false! ERR:" + eee.Message);
            }
        }

        public void receiveCallback(IAsyncResult ar)
        {
            if (false == socketListenFlg)
            {
                return;
            }
            try
            {
                Socket ar1 = (Socket)ar.AsyncState;
                Socket handler;
                try
                {
                    handler = ar1.EndAccept(ar);
                }
                finally
                {
                    MR_SocketAccept.Set();
                }

                clientList.add(handler.RemoteEndPoint.Serialize().ToString(), handler);
                commonFunction.runLog("download Accept a client[" + clientList.getCount() + "]:" + handler.RemoteEndPoint.Serialize().ToString());
                myMessage mymessage = new myMessage(handler.RemoteEndPoint.Serialize().ToString(), string.Empty);

                string recvAllData = string.Empty;
                try
                {
                    bool oldIsOdd = false;
                    bool isOdd = false;
                    byte[] lastTemp = new byte[2];

                    while (socketListenFlg)
                    {
                        byte[] bReceive = new byte[1024];
                        int bytesRead = handler.Receive(bReceive);
                        if (bytesRead <= 0)
                        {
                            break;
                        }
                        if (bytesRead % 2 == 0)
                        {
                            isOdd = false;
                        }
                        else
                        {
                            isOdd = true;
                        }

                        if (oldIsOdd == true)
                        {
                            lastTemp[1] = bReceive[0];
                            recvAllData += System.Text.Encoding.Unicode.GetString(lastTemp, 0, 2);

                            if (isOdd == true)
                            {
                                recvAllData += System.Text.Encoding.Unicode.GetString(bReceive, 1, bytesRead - 1);
                                oldIsOdd = false;
                            }
                            else
                            {
                                recvAllData += System.Text.Encoding.Unicode.GetString(bReceive, 1, bytesRead - 2);
                                lastTemp[0] = bReceive[bytesRead - 1];
                                oldIsOdd = true;
                            }
                        }
                        else
                        {
                            if (isOdd == true)
                            {
                                recvAllData += System.Text.Encoding.Unicode.GetString(bReceive, 0, bytesRead - 1);
                                lastTemp[0] = bReceive[bytesRead - 1];
                                oldIsOdd = true;
                            }
                            else
                            {
                                recvAllData += System.Text.Encoding.Unicode.GetString(bReceive, 0, bytesRead);
                                oldIsOdd = false;
                            }
                        }

                        if (recvAllData.IndexOf("<EOF>") > -1)
                        {
                            recvAllData = recvAllData.Replace("<EOF>", "");
                            readAndSend(handler, recvAllData);
                            recvAllData = string.Empty;
                            break;                            
                        }
                    }
                }
                catch (SocketException ee)
                {
                    commonFunction.runLog("download socket receive data false! socketException ERR:" + ee.ErrorCode);
                }
                catch (Exception eee)
                {
                    commonFunction.runLog("download socket receive data false!ERR:" + eee.ToString());
                }

                clientList.remove(handler.RemoteEndPoint.Serialize().ToString());
                commonFunction.runLog("download Close a client[" + clientList.getCount() + "]:" + handler.RemoteEndPoint.Serialize().ToString());

                handler.Shutdown(SocketShutdown.Receive);
                handler.Close();
            }
            catch (Exception eee)
            {
                commonFunction.runLog("download socket end accpet false! ERR:" + eee.Message);
            }
        }

        // Only the pictures that the data names (dishes, adverts, receipt pictures) are served.
        private static bool isPublishedFile(string path)
        {
            using (SQLiteConnection cDB = new SQLiteConnection(systemInfo.strConnection))
            {
                cDB.Open();
                SQLiteCommand cm = new SQLiteCommand("select count(*) from (select picPath p from " + tableName.T_sjcp
                    + " union select imagepath from " + tableName.T_sys_adv + " union select bmpfilepath from " + tableName.T_shouyingtiao_adv
                    + " union select bmpfilepath from " + tableName.T_shouyingtiao_weixin + ") where p = @path", cDB);
                cm.Parameters.AddWithValue("@path", path);
                return 0 < Convert.ToInt32(cm.ExecuteScalar());
            }
        }

        private void readAndSend(Socket s,string path)
        {
            FileStream fs = null;
            try
            {
                if (!isPublishedFile(path))
                {
                    return;
                }
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            }
            catch
            {
                return;
            }
            try
            {                
                int read_len = 50000;
                byte[] cc = new byte[read_len];
                int ret = fs.Read(cc, 0, read_len);
                while (ret > 0)
                {
                    s.Send(cc, 0, ret, SocketFlags.None);
                    ret = fs.Read(cc, 0, read_len);
                }
            }
            catch (Exception eee)
            {
                commonFunction.runLog("download false! ERR:" + eee.Message);
                fs.Close();
                return;
            }
            fs.Close();
        }
    }

}
