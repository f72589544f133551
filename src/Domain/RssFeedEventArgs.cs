/*
 * Carries a view event's payload to the presenter: RssFeed holds a feed or episode name (for
 * NewRssFeed, the URL typed in), RssUrl a URL, index a list row, count a number. Each constructor
 * sets only its own fields, and the rest keep their defaults.
 */
using System;

namespace uPodcast.Domain
{
    public class RssFeedEventArgs : EventArgs
    {
        public string RssFeed { get; set; }
        public string RssUrl { get; set; }
        public int index { get; set; }
        public int count { get; set; }

        public RssFeedEventArgs(string rssFeed)
        {
            RssFeed = rssFeed;
        }

        public RssFeedEventArgs(string rssFeed, string url)
        {
            RssFeed = rssFeed;
            RssUrl = url;
        }

        public RssFeedEventArgs(string rssFeed, string url, int index)
        {
            RssFeed = rssFeed;
            RssUrl = url;
            this.index = index;
        }

        public RssFeedEventArgs(int count)
        {
            this.count = count;
        }
    }
}
