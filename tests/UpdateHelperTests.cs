/*
 * Tests UpdateHelper against the local update site, publishing a version string before each check.
 */
using System.IO;
using System.Threading.Tasks;
using GKCDUpdater;
using GKCountdown;
using Xunit;

public class UpdateHelperTests {
    [Fact]
    public async Task CheckUpdateAvailableComparesPublishedVersion() {
        UpdateSite.Publish("2");
        Assert.True(await UpdateHelper.CheckUpdateAvailable());
        UpdateSite.Publish("1");
        Assert.False(await UpdateHelper.CheckUpdateAvailable());
        // An empty published version must count as no update rather than fail.
        UpdateSite.Publish("");
        Assert.False(await UpdateHelper.CheckUpdateAvailable());
    }

    [Fact]
    public async Task TryUpdateDownloadsAndStartsUpdater() {
        UpdateSite.Publish("2");
        // Switches to a fresh, randomly named temp directory so TryUpdate starts from an empty
        // working folder.
        Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
        Assert.True(await UpdateHelper.TryUpdate());
    }
}
