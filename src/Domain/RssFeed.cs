/*
 * A subscribed feed with its title, source URL and episode list, saved as XML.
 */
using System.ComponentModel;

namespace uPodcast.Domain
{
    public class RssFeed
    {
        public string name { get; set; }
        public string url { get; set; }
        public BindingList<PodcastDetail> lstPodcasts { get; set; }
    }
}
