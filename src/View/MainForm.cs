/*
 * Implements the main window as a passive view. Clicks and feed selection become events that carry
 * an RssFeedEventArgs, built from the domain object kept in each row's Tag, and the subscriber
 * (Program wires a presenter) does the work. Results come back through ShowRssFeeds, ShowEpisodes,
 * ProgressDownload and DisplayMessage. A download sends its episode row's index, and progress uses
 * that index to find the row again. The folder button is the one action handled here directly: it
 * writes the user setting.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using uPodcast.Domain;
using uPodcast.Properties;

namespace uPodcast.View
{
    public partial class MainForm : Form, IMainView
    {
        /// <summary>
        /// Each event starts with an empty delegate, so raising it needs no null check when nothing
        /// has subscribed.
        /// </summary>
        public event RssFeedEventHandler NewRssFeed = delegate { };
        public event RssFeedEventHandler RefreshFeed = delegate { };
        public event RssFeedEventHandler DeleteFeed = delegate { };
        public event EventHandler SaveFeeds = delegate { };
        public event RssFeedEventHandler SelectedFeedChanged = delegate { };
        public event RssFeedEventHandler DownloadPodcast = delegate { };
        public event EventHandler StopDownloadPodcast = delegate { };
        public event EventHandler OpenFolder = delegate { };

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when no feed row is selected. MultiSelect is off on lvFeeds, so at most one row can
        /// be selected, and its Tag is the RssFeed stored by ShowRssFeeds.
        /// </summary>
        private RssFeed SelectedFeed
        {
            get { return lvFeeds.SelectedItems.Count > 0 ? (RssFeed)lvFeeds.SelectedItems[0].Tag : null; }
        }

        private void AddFeedBtn_Click(object sender, EventArgs e)
        {
            using (var addForm = new AddRssFeedForm())
            {
                // Only an OK close raises NewRssFeed, with the dialog's rssfeed value; the using
                // block disposes the dialog afterwards.
                if (addForm.ShowDialog(this) == DialogResult.OK)
                {
                    NewRssFeed(this, new RssFeedEventArgs(addForm.rssfeed));
                }
            }
        }

        /// <summary>
        /// SelectedIndexChanged also fires when the selection becomes empty, for example while
        /// moving from one row to another; SelectedFeed is null then, and no event is raised.
        /// </summary>
        private void lvFeeds_SelectedIndexChanged(object sender, EventArgs e)
        {
            var feed = SelectedFeed;
            if (feed != null)
            {
                SelectedFeedChanged(this, new RssFeedEventArgs(feed.name));
            }
        }

        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            var feed = SelectedFeed;
            if (feed != null)
            {
                // Refresh sends both name and url, so the feed can be fetched again; select and
                // delete send only the name.
                RefreshFeed(this, new RssFeedEventArgs(feed.name, feed.url));
            }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            var feed = SelectedFeed;
            if (feed != null)
            {
                DeleteFeed(this, new RssFeedEventArgs(feed.name));
            }
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            SaveFeeds(this, EventArgs.Empty);
        }

        private void DownloadBtn_Click(object sender, EventArgs e)
        {
            // Does nothing when no episode row is selected.
            if (lvEpisodes.SelectedItems.Count > 0)
            {
                var item = lvEpisodes.SelectedItems[0];
                var podcast = (PodcastDetail)item.Tag;
                // item.Index is the row's position at click time; ProgressDownload later receives
                // it as the row to update.
                DownloadPodcast(this, new RssFeedEventArgs(podcast.name, podcast.url, item.Index));
            }
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            StopDownloadPodcast(this, EventArgs.Empty);
        }

        private void OpenFolderBtn_Click(object sender, EventArgs e)
        {
            OpenFolder(this, EventArgs.Empty);
        }

        private void FolderBtn_Click(object sender, EventArgs e)
        {
            // The dialog opens at the saved folder. The setting changes and is persisted only when
            // the user confirms with OK.
            using (var folderDialog = new FolderBrowserDialog { SelectedPath = Settings.Default.FolderPath })
            {
                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Settings.Default.FolderPath = folderDialog.SelectedPath;
                    Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Download progress can arrive off the UI thread. Invoke re-enters this method on the UI
        /// thread with the same arguments and blocks the caller until it finishes. The return then
        /// stops the calling thread from touching the control itself.
        /// </summary>
        public void ProgressDownload(int index, string text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int, string>(ProgressDownload), index, text);
                return;
            }
            // The episode list may have been redrawn for another feed since the download began.
            if (index < lvEpisodes.Items.Count)
            {
                // SubItems[1] is the Status column, which ShowEpisodes creates empty for every
                // row.
                lvEpisodes.Items[index].SubItems[1].Text = text;
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch, so any selection is lost; each row's Tag holds the
        /// RssFeed object from the list.
        /// </summary>
        public void ShowRssFeeds(BindingList<RssFeed> rssFeeds)
        {
            lvFeeds.Items.Clear();
            foreach (var feed in rssFeeds)
            {
                lvFeeds.Items.Add(new ListViewItem(feed.name) { Tag = feed });
            }
        }

        public void ShowEpisodes(BindingList<PodcastDetail> lstPodcasts)
        {
            lvEpisodes.Items.Clear();
            foreach (var podcast in lstPodcasts)
            {
                var item = new ListViewItem(podcast.name) { Tag = podcast };
                // Creates the status cell up front, so ProgressDownload can index SubItems[1]
                // without going out of range.
                item.SubItems.Add(string.Empty);
                lvEpisodes.Items.Add(item);
            }
        }

        public void DisplayMessage(string msg)
        {
            MessageBox.Show(msg);
        }
    }
}
