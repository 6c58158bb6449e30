// Command-line start of the e-invoice hub stand-in (see HubServer.cs): EInvoiceHub.exe [port] [data folder]
using System;

namespace EInvoiceHub
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8733;
            string folder = args.Length > 1 ? args[1] : "hub-data";
            var server = new HubServer(folder, port);
            server.Start();
            Console.WriteLine("E-invoice hub stand-in on http://127.0.0.1:{0}/, data in {1}. Enter stops it.", port, System.IO.Path.GetFullPath(folder));
            Console.ReadLine();
            server.Stop();
        }
    }
}
