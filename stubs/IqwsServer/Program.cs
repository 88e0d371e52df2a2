// Stand-in for the iQ web service: the console program that serves IQService from a data folder.
using System;
using System.Globalization;
using System.Threading;

namespace IqwsServer
{
    internal static class Program
    {
        /// <summary>
        /// mono IqwsServer.exe DATAFOLDER [PORT]: serves until the process is ended.
        /// </summary>
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono IqwsServer.exe DATAFOLDER [PORT]");
                return 2;
            }
            int port = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 8731;
            using (IQService service = new IQService(args[0], port))
            {
                service.Start();
                Console.WriteLine("iQ web service stand-in at {0}, files at {1}", service.ServiceAddress, service.FilesAddress);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
