// Stand-ins: the update site at UpdateHelper.BASE_URL, served from the running program's folder, and the updater GKCDUpdater.exe.
using System;
using System.IO;
using System.Net;
using GKCountdown;

namespace GKCDUpdater {
    public class UpdateSite : IWebRequestCreate {
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        public static void Publish(string version) {
            WebRequest.RegisterPrefix(UpdateHelper.BASE_URL, new UpdateSite());
            File.WriteAllText(Path.Combine(Folder, "version"), version);
        }

        public WebRequest Create(Uri uri) {
            return WebRequest.Create(new Uri(Path.Combine(Folder, uri.AbsolutePath.Substring(1))));
        }
    }

    static class Program {
        static void Main() {
            Console.WriteLine("GKCDUpdater started");
        }
    }
}
