/*
 * Calls RssRepository.DownloadPodcast directly against FeedServer. The callback receives the row
 * index and a status text, and the tests wait until the last text is a final status.
 */
using System;
using System.IO;
using uPodcast.Properties;
using Xunit;

namespace uPodcast.Tests
{
    public class RssRepositoryTests : IDisposable
    {
        private readonly FeedServer server = new FeedServer();

        [Theory]
        [InlineData("episode.mp3")]
        [InlineData("episode.mp3?id=1")]
        public void DownloadPodcastWritesTheEpisodeIntoTheFolderSetting(string path)
        {
            server.Files["episode.mp3"] = new byte[50000];
            string last = null;
            int lastIndex = -1;

            // "Part/1" is saved as "Part1.mp3" in the FolderPath folder that FeedServer set. Index
            // 3 passes through unchanged to every callback.
            new RssRepository().DownloadPodcast(server.Prefix + path, "Part/1", 3, (index, text) => { lastIndex = index; last = text; });

            Assert.True(FeedServer.WaitFor(() => last == Resources.Completed));
            Assert.Equal(3, lastIndex);
            Assert.Equal(50000, new FileInfo(Path.Combine(Settings.Default.FolderPath, "Part1.mp3")).Length);
        }

        [Fact]
        public void FailedDownloadIsNotShownAsCompleted()
        {
            string last = null;

            new RssRepository().DownloadPodcast(server.Prefix + "missing.mp3", "Gone", 0, (index, text) => last = text);

            // The server answers 404, so the test waits for any status that is not a percentage
            // and requires that it is not Completed.
            Assert.True(FeedServer.WaitFor(() => last != null && !last.EndsWith("%")));
            Assert.NotEqual(Resources.Completed, last);
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }
}
