// Stand-in for the DalriLin cloud service, which cannot be had here: a console program that hosts
// IDalriLinServiceInterface with basicHttpBinding on the loopback address set in its config.
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace CloudService
{
    public class Program
    {
        /// <summary>
        /// Serves until the process is stopped (SIGTERM, Ctrl-C). The data files live in the
        /// folder named by the first argument, else by the DataFolder setting, else beside the exe.
        /// </summary>
        public static void Main(string[] args)
        {
            string dataFolder = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["DataFolder"];
            if (string.IsNullOrEmpty(dataFolder))
                dataFolder = AppDomain.CurrentDomain.BaseDirectory;

            ServiceHost host = new ServiceHost(new DalriLinService(dataFolder));
            host.Open();
            Console.WriteLine("Listening on " + host.Description.Endpoints[0].Address + ", data files in " + Path.GetFullPath(dataFolder));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
