/*
 * End-to-end tests that run the window with the real presenter and repository against FeedServer.
 * xUnit builds a new instance per test, so each test gets its own server and folder, and no
 * database exists unless SaveDatabase writes one before Start. Tests act through controls found by
 * their designer names, and they await background results with WaitFor. Dispose releases the form
 * before the server deletes the folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using uPodcast.Domain;
using uPodcast.Presenter;
using uPodcast.Properties;
using uPodcast.View;
using Xunit;

namespace uPodcast.Tests
{
    /// <summary>
    /// Builds the window, repository and presenter as Program does, and acts through the window's
    /// controls as a user would.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly FeedServer server = new FeedServer();
        /// <summary>
        /// Null until Start runs.
        /// </summary>
        private MainForm form;

        private void Start()
        {
            form = new MainForm();
            new MainPresenter(form, new RssRepository());
            form.Show();
        }

        /// <summary>
        /// Writes the database through a separate repository before the window exists, so Start
        /// loads it. The feed is always named "Saved", and each episode's url is Prefix + name +
        /// ".mp3".
        /// </summary>
        private void SaveDatabase(string url, params string[] episodes)
        {
            var repository = new RssRepository();
            var feed = new RssFeed { name = "Saved", url = url, lstPodcasts = new BindingList<PodcastDetail>() };
            foreach (var episode in episodes)
            {
                feed.lstPodcasts.Add(new PodcastDetail { name = episode, url = server.Prefix + episode + ".mp3" });
            }
            repository.data.Add(feed);
            repository.SaveRssFeeds();
        }

        private ObservableListView List(string name)
        {
            // Find searches child controls recursively; [0] throws if no control has that name.
            return (ObservableListView)form.Controls.Find(name, true)[0];
        }

        private void Click(string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        private string[] Names(string list)
        {
            return List(list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// ShowDialog blocks Click until the dialog closes, but the dialog's modal loop still
        /// dispatches timer ticks, and a tick enters the url and presses CloseBtn.
        /// </summary>
        private void AddFeed(string url)
        {
            // The dialog is modal, so a timer fills it in once it is open.
            var timer = new Timer { Interval = 100 };
            // The timer stops before it touches the dialog, so a later tick cannot act on a dialog
            // that is closing.
            timer.Tick += delegate
            {
                var dialog = Application.OpenForms.OfType<AddRssFeedForm>().FirstOrDefault();
                if (dialog != null)
                {
                    timer.Stop();
                    dialog.Controls.Find("tbRssFeed", true)[0].Text = url;
                    ((Button)dialog.Controls.Find("CloseBtn", true)[0]).PerformClick();
                }
            };
            timer.Start();
            Click("AddFeedBtn");
            timer.Dispose();
        }

        [Fact]
        public void StartListsTheFeedsOfAnExistingDatabase()
        {
            SaveDatabase(server.Prefix + "saved.xml");
            Start();
            // Asserted without waiting, so the saved feeds must already be listed once Start
            // returns.
            Assert.Equal(new[] { "Saved" }, Names("lvFeeds"));
        }

        [Fact]
        public void AddedFeedIsListedAndSaved()
        {
            Start();
            AddFeed(server.Feed("news.xml", "News", "First"));
            Assert.True(FeedServer.WaitFor(() => Names("lvFeeds").Contains("News")));
            // Reads rss.db from the current folder set by FeedServer: adding a feed writes the
            // database without Save being pressed.
            Assert.Contains("News", File.ReadAllText("rss.db"));
        }

        [Fact]
        public void FeedWithATextOnlyPostIsAddedWithItsEpisodes()
        {
            // The first item has no enclosure; the test expects only the item with one, "Show", to
            // be listed.
            server.Files["mixed.xml"] = Encoding.UTF8.GetBytes("<rss version=\"2.0\"><channel><title>Mixed</title><item><title>Post</title></item>"
                + "<item><title>Show</title><enclosure url=\"" + server.Prefix + "Show.mp3\" /></item></channel></rss>");
            Start();
            AddFeed(server.Prefix + "mixed.xml");
            Assert.True(FeedServer.WaitFor(() => Names("lvFeeds").Contains("Mixed")));
            List("lvFeeds").Items[0].Selected = true;
            Assert.True(FeedServer.WaitFor(() => Names("lvEpisodes").SequenceEqual(new[] { "Show" })));
        }

        [Fact]
        public void UrlThatServesNoFeedAddsNothing()
        {
            Start();
            AddFeed(server.Prefix + "missing.xml");
            // Always waits the full ten seconds, giving any background fetch time to finish before
            // the test checks that nothing appeared.
            FeedServer.WaitFor(() => false);
            Assert.Empty(Names("lvFeeds"));
            // A failed add must not create the database file.
            Assert.False(File.Exists("rss.db"));
        }

        [Fact]
        public void SelectingAFeedListsItsEpisodes()
        {
            SaveDatabase(server.Prefix + "saved.xml", "One", "Two");
            Start();
            List("lvFeeds").Items[0].Selected = true;
            Assert.True(FeedServer.WaitFor(() => Names("lvEpisodes").SequenceEqual(new[] { "One", "Two" })));
        }

        [Fact]
        public void RefreshReplacesTheEpisodesWithWhatTheUrlServesNow()
        {
            // The server now offers episode "New", while the database still holds "Old".
            SaveDatabase(server.Feed("saved.xml", "Saved", "New"), "Old");
            Start();
            List("lvFeeds").Items[0].Selected = true;
            Click("RefreshBtn");
            Assert.True(FeedServer.WaitFor(() => File.ReadAllText("rss.db").Contains("New")));
            List("lvFeeds").Items[0].Selected = true;
            Assert.True(FeedServer.WaitFor(() => Names("lvEpisodes").SequenceEqual(new[] { "New" })));
            // The served title is also "Saved", so this checks that a single row remains after the
            // refresh.
            Assert.Equal(new[] { "Saved" }, Names("lvFeeds"));
        }

        [Fact]
        public void DeleteRemovesTheFeedFromTheListAndTheDatabase()
        {
            SaveDatabase(server.Prefix + "saved.xml");
            Start();
            List("lvFeeds").Items[0].Selected = true;
            Click("DeleteBtn");
            // Checked without waiting: the row must be gone and the database rewritten by the time
            // Click returns.
            Assert.Empty(Names("lvFeeds"));
            Assert.DoesNotContain("Saved", File.ReadAllText("rss.db"));
        }

        [Fact]
        public void SaveWritesTheDatabase()
        {
            SaveDatabase(server.Prefix + "saved.xml");
            Start();
            // Removing the file first shows that Save writes it again, rather than an earlier
            // write being seen.
            File.Delete("rss.db");
            Click("SaveBtn");
            Assert.Contains("Saved", File.ReadAllText("rss.db"));
        }

        [Fact]
        public void StopEndsTheDownloadRowWithTheCancelledText()
        {
            // The path starts with "slow", so these 1,000,000 bytes trickle out over about ten
            // seconds and the download is still running when Stop is clicked.
            server.Files["slow.mp3"] = new byte[1000000];
            SaveDatabase(server.Prefix + "saved.xml", "First", "slow");
            Start();
            List("lvFeeds").Items[0].Selected = true;
            Assert.True(FeedServer.WaitFor(() => List("lvEpisodes").Items.Count == 2));
            // Row index 1 is sent with the download and returned by progress as the row to update.
            List("lvEpisodes").Items[1].Selected = true;
            Click("DownloadBtn");
            var status = List("lvEpisodes").Items[1].SubItems[1];
            // A percent text shows that progress has reached this row before Stop is pressed.
            Assert.True(FeedServer.WaitFor(() => status.Text.EndsWith("%")));
            Click("StopBtn");
            Assert.True(FeedServer.WaitFor(() => status.Text == Resources.Cancelled));
            // The other row's status stays empty, so progress and cancellation reach only the row
            // whose index was sent.
            Assert.Equal("", List("lvEpisodes").Items[0].SubItems[1].Text);
        }

        public void Dispose()
        {
            // Null when the test did not reach Start.
            if (form != null)
            {
                form.Dispose();
            }
            server.Dispose();
        }
    }
}
