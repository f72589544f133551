using System;
using System.ComponentModel;
using uPodcast.Domain;

namespace uPodcast
{
    /// <summary>
    /// Storage and download operations the presenter calls; data is the list the view is bound to.
    /// </summary>
    public interface IRssRepository
    {
        BindingList<RssFeed> data { get; set; }
        String BaseDirectory { get; }
        BindingList<RssFeed> LoadRssFeeds();
        void SaveRssFeeds();
        RssFeed GetFeed(string title);
        bool FeedExists(string title);
        void DeleteFeed(RssFeed rssFeed);
        void AddNewFeed(string rss);
        void RefreshFeed(string rssUrl);
        /// <summary>
        /// The progress callback receives the row index and a status text such as a percentage.
        /// </summary>
        void DownloadPodcast(string url, string name, int index, Action<int,string> progress);
        void StopDownloadPodcast();
        bool IsEmpty();
    }
}
