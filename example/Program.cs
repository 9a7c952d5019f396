using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace ExportExample
{
    /// <summary>
    /// The host's part, and no more: an ASP.NET application host on Site/, one request (the query string
    /// given on the command line) passed to its export handler, and the CJK font that ExportPdfMgr loads.
    /// </summary>
    public static class Program
    {
        // ExportPdfMgr loads c:\windows\fonts\simsun.ttc; under Mono on Linux that is a file of that name in
        // the working directory. A CJK TrueType collection with Latin letters, from Debian's fonts-wqy-microhei, stands there.
        private const string NamedFont = @"c:\windows\fonts\simsun.ttc";
        private const string DebianFont = "/usr/share/fonts/truetype/wqy/wqy-microhei.ttc";

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono example/Site/bin/ExportExample.exe \"format=pdf|xls&TemplateName=..&ListenType=..&ListenName=..\"");
                return 2;
            }
            string site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            Directory.SetCurrentDirectory(site);
            if (!File.Exists(NamedFont))
            {
                File.Copy(DebianFont, NamedFont);
            }
            RequestHost host = (RequestHost)ApplicationHost.CreateApplicationHost(typeof(RequestHost), "/", site);
            Console.WriteLine(host.Process("export.axd", args[0]));
            return 0;
        }
    }

    /// <summary>Runs one request inside the application's domain.</summary>
    public class RequestHost : MarshalByRefObject
    {
        public string Process(string page, string query)
        {
            StringWriter output = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, output));
            return output.ToString();
        }
    }
}
