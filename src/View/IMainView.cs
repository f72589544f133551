/*
 * The presenter drives the main window through this interface: the view raises these events on
 * user actions, and the presenter calls back to show feeds, episodes, messages and download
 * progress.
 */
using System;
using System.ComponentModel;
using uPodcast.Domain;

namespace uPodcast.View
{
    public interface IMainView
    {
        event RssFeedEventHandler NewRssFeed;
        event RssFeedEventHandler RefreshFeed;
        event RssFeedEventHandler DeleteFeed;
        event EventHandler SaveFeeds;
        event RssFeedEventHandler SelectedFeedChanged;
        event RssFeedEventHandler DownloadPodcast;
        event EventHandler StopDownloadPodcast;
        event EventHandler OpenFolder;
        /// <summary>
        /// Called from download callbacks with a row index and status text.
        /// </summary>
        void ProgressDownload(int index ,string text);
        void ShowRssFeeds(BindingList<RssFeed> rssFeeds);
        void ShowEpisodes(BindingList<PodcastDetail> lstPodcasts);        
        void DisplayMessage(string msg);
    }
}
