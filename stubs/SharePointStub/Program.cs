// A stand-in for a SharePoint server: it is not SharePoint. It answers the program's web service
// calls on localhost from a site file, so that the program can be run and tested without a server.
using System;
using System.Threading;

namespace SharePointStub
{
    public static class Program
    {
        /// <summary>
        /// Usage: SharePointStub.exe [port] [site file]; the port defaults to 8080 and the site
        /// file to site.xml beside the program.
        /// </summary>
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            var server = new SharePointStubServer(port, args.Length > 1 ? args[1] : null);
            server.Start();
            Console.WriteLine("SharePoint stand-in: open http://localhost:{0}/sites/demo in the program.", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
