/*
 * Compares a version number fetched from the update server with the built-in Version, and starts a
 * local updater executable, downloading it first if it is missing. TryUpdate uses
 * CheckUpdaterExists and TryDownloadUpdater, which refer to the same relative file name. Network,
 * file and process errors are rethrown to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace GKCountdown {
    public class UpdateHelper {
        public static int Version = 1;

        public const string BASE_URL = "https://updates.example";
        public const string VERSION_URL = BASE_URL + "/version";
        public const string UPDATER_URL = BASE_URL + "/GKCDUpdater.exe";

        public async static Task<bool> CheckUpdateAvailable() {
            try {
                // Create a new instance of WebClient
                using WebClient client = new WebClient();

                string newVersionStr = await client.DownloadStringTaskAsync(new Uri(VERSION_URL));

                // A reply that isn't an integer gives false instead of an exception. For example,
                // "2" against Version 1 gives true, and "1" gives false.
                if (Int32.TryParse(newVersionStr, out int newVersion)) {
                    if (newVersion > Version) {
                        return true;
                    }
                }
                return false;
            } catch {
                throw;
            }
        }

        public async static Task<bool> TryUpdate() {
            try {
                // Because of short-circuiting, the download only runs when the file is absent.
                if (!CheckUpdaterExists() && !await TryDownloadUpdater()) {
                    return false;
                }
                Process.Start("GKCDUpdater.exe");
                return true;
            } catch {
                throw;
            }
        }

        public static bool CheckUpdaterExists() {
            return File.Exists("GKCDUpdater.exe");
        }

        public async static Task<bool> TryDownloadUpdater() {
            try {
                using WebClient client = new WebClient();
                await client.DownloadFileTaskAsync(new Uri(UPDATER_URL), "GKCDUpdater.exe");

                // Success means the file is present afterwards.
                return CheckUpdaterExists();
            } catch {
                throw;
            }
        }
    }
}
