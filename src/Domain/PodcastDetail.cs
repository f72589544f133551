/*
 * One feed episode: its title, a date and the media file's URL.
 */
using System;

namespace uPodcast.Domain
{
    public class PodcastDetail
    {
        public string name { get; set; }
        public DateTime date { get; set; }
        public string url { get; set; }
    }
}
