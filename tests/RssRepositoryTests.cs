using System;
using System.IO;
using uPodcast.Properties;
using Xunit;

namespace uPodcast.Tests
{
    public class RssRepositoryTests : IDisposable
    {
        private readonly FeedServer server = new FeedServer();

        [Fact]
        public void DownloadPodcastWritesTheEpisodeIntoTheFolderSetting()
        {
            server.Files["episode.mp3"] = new byte[50000];
            string last = null;
            int lastIndex = -1;

            new RssRepository().DownloadPodcast(server.Prefix + "episode.mp3", "Part/1", 3, (index, text) => { lastIndex = index; last = text; });

            Assert.True(FeedServer.WaitFor(() => last == Resources.Completed));
            Assert.Equal(3, lastIndex);
            Assert.Equal(50000, new FileInfo(Path.Combine(Settings.Default.FolderPath, "Part1.mp3")).Length);
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }
}
