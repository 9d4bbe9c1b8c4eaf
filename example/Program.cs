/*
 * Publishes the version passed as the first argument, then attempts an update or reports none
 * available.
 */
using System;
using System.Threading.Tasks;
using GKCountdown;

class Program {
    static async Task Main(string[] args) {
        GKCDUpdater.UpdateSite.Publish(args[0]);
        if (await UpdateHelper.CheckUpdateAvailable()) {
            Console.WriteLine("TryUpdate returned " + await UpdateHelper.TryUpdate());
        } else {
            Console.WriteLine("No update available");
        }
    }
}
