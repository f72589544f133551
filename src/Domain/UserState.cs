/*
 * Goes with each WebClient download so its callbacks know which row to report to.
 */
using System;

namespace uPodcast.Domain
{
    public class UserState
    {
        public Action<int, string> Progress { get; set; }
        public int Index { get; set; }

        public UserState(Action<int, string> progress, int index)
        {
            Progress = progress;
            Index = index;
        }
    }
}
