/*
 * Links the main view to the feed repository. Each view event goes to a repository call, and every
 * change to the repository's feed list is pushed back to the view and written to disk. The
 * constructor loads feeds before it subscribes to ListChanged, because LoadRssFeeds replaces the
 * list object and a handler on the old list would never fire.
 */
using System;
using System.Linq;
using uPodcast.Domain;
using uPodcast.View;

namespace uPodcast.Presenter
{
    public class MainPresenter
    {
        private readonly IMainView _view;
        private readonly IRssRepository _repository;

        public MainPresenter(IMainView view, IRssRepository repository)
        {
            _view = view;
            _repository = repository;
            _view.RefreshFeed += RefreshFeed;
            _view.NewRssFeed += NewRssFeed;
            _view.SelectedFeedChanged += SelectedFeedChanged;
            _view.SaveFeeds += SaveFeeds;
            _view.DownloadPodcast += DownloadPodcast;
            _view.StopDownloadPodcast += StopDownloadPodcast;
            _view.DeleteFeed += DeleteFeed;
            _view.OpenFolder += OpenFolder;

            LoadRssFromDisk();
            // Subscribing after loading attaches to the list actually in use, so later adds and
            // removes, including those from background feed fetches, redraw the view and save.
            _repository.data.ListChanged += data_ListChanged;
        }

        /// <summary>
        /// Runs on every single list change: a refresh removes the old feed and then adds the new
        /// one, which raises two events, so the view is redrawn and rss.db written twice.
        /// </summary>
        private void data_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            _view.ShowRssFeeds(_repository.data);
            SaveRssToDisk();
        }

        /// <summary>
        /// e.RssFeed becomes the repository's name argument, from which the saved file name is
        /// built.
        /// </summary>
        private void DownloadPodcast(object sender, RssFeedEventArgs e)
        {
            // The view's ProgressDownload is passed as the progress callback, and index tells it
            // which row to update.
            _repository.DownloadPodcast(e.RssUrl,e.RssFeed, e.index ,_view.ProgressDownload);
        }
        
        private void StopDownloadPodcast(object sender, EventArgs e)
        {
            _repository.StopDownloadPodcast();
        }

        private void SaveFeeds(object sender, EventArgs e)
        {
            _repository.SaveRssFeeds();
        }

        public void LoadRssFromDisk()
        {
            var feeds = _repository.LoadRssFeeds();
            // LoadRssFeeds returns null when rss.db is absent, and an empty list is skipped as
            // well, so in both cases the view is left as it was.
            if (feeds != null && feeds.Count() > 0)
            {
                _view.ShowRssFeeds(feeds);
            }
        }

        private void SelectedFeedChanged(object sender, RssFeedEventArgs e)
        {
            // The event names the feed by its title, so the object is looked up before its
            // episodes can be shown.
            var selectedFeed = _repository.GetFeed(e.RssFeed);
            _view.ShowEpisodes(selectedFeed.lstPodcasts);
        }

        private void NewRssFeed(object sender, RssFeedEventArgs e)
        {
            _repository.AddNewFeed(e.RssFeed);
        }

        public void SaveRssToDisk()
        {
            _repository.SaveRssFeeds();
        }

        private void RefreshFeed(object sender, RssFeedEventArgs e)
        {
            _repository.RefreshFeed(e.RssUrl);
        }

        private void DeleteFeed(object sender, RssFeedEventArgs e)
        {
            // The removal itself also raises ListChanged on the repository list, which redraws and
            // saves through data_ListChanged.
            var feed = _repository.GetFeed(e.RssFeed);
            _repository.DeleteFeed(feed);
            _view.ShowRssFeeds(_repository.data);
            SaveRssToDisk();
        }

        private void OpenFolder(object sender, EventArgs e)
        {
            // The folder path is handed to the shell as the file to start, so it opens the
            // download folder; BaseDirectory falls back to the executable's folder when no folder
            // is set.
            var process = new System.Diagnostics.Process() 
            {
             StartInfo = { FileName = _repository.BaseDirectory }
            };
            process.Start();
        }
    }
}
