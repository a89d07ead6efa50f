using System.ServiceProcess;
using System.Data.SqlClient;

namespace obtezo
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        static void Main()
        {
            // Hosts the obtezo service under the Service Control Manager; Run blocks until the
            // service stops.
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
			{
				new obtezo()
			};
            ServiceBase.Run(ServicesToRun);
        }

    }

 }
