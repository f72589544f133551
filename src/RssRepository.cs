/*
 * Keeps the list of subscribed feeds, stores it as XML in rss.db, fetches feeds from the web and
 * downloads episode files. A feed fetch runs on a BackgroundWorker: DoWork parses the document
 * into an RssFeed, and the completion handler swaps it into data, whose ListChanged event lets
 * listeners react. Downloads go through a WebClient whose progress and completion callbacks report
 * to a caller-supplied action, using the row index carried in a UserState. LoadRssFeeds replaces
 * the data instance, so ListChanged handlers must be attached after it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using uPodcast.Domain;
using uPodcast.Properties;
using Settings = uPodcast.Properties.Settings;

namespace uPodcast
{
    public class RssRepository : IRssRepository, INotifyPropertyChanged
    {
        /// <summary>
        /// A relative path, so rss.db is read and written in the process's current working
        /// directory.
        /// </summary>
        private const string dbFile = "rss.db";
        /// <summary>
        /// Holds only the most recently started client, which is the one StopDownloadPodcast can
        /// cancel.
        /// </summary>
        private WebClient webClient = null;

        private BindingList<RssFeed> _data;
        /// <summary>
        /// Created on first read, so callers never get null even when rss.db is missing.
        /// </summary>
        public BindingList<RssFeed> data
        {
            get
            {
                if (_data == null)
                {
                    _data = new BindingList<RssFeed>();
                }
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        private string _baseDirectory;
        /// <summary>
        /// Read from settings on every access, so a changed folder applies to the next download; a
        /// null or empty setting falls back to the executable's folder.
        /// </summary>
        public String BaseDirectory
        {
            get
            {
                _baseDirectory = Settings.Default.FolderPath;
                if (string.IsNullOrEmpty(_baseDirectory))
                {
                    _baseDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                }
                return _baseDirectory;
            }
            
        }

        /// <summary>
        /// Returns null, not an empty list, when rss.db does not exist; in that case data is left
        /// unchanged.
        /// </summary>
        public BindingList<RssFeed> LoadRssFeeds()
        {
            if (!File.Exists(dbFile))
            {
                return null;
            }

            var deserializer = new XmlSerializer(typeof (BindingList<RssFeed>));
            using (TextReader textReader = new StreamReader(dbFile))
            {
                data = (BindingList<RssFeed>) deserializer.Deserialize(textReader);
            }
            // The presenter's redraw and save depend on ListChanged, so the deserialized list is
            // set to raise it.
            data.RaiseListChangedEvents = true;
            return data;
        }


        public void AddNewFeed(string rssUrl)
        {
            LoadInfoFromUrl(rssUrl);
        }

        /// <summary>
        /// A refresh is a fresh load by URL; the completion handler then replaces the feed that has
        /// the same title.
        /// </summary>
        public void RefreshFeed(string rssUrl)
        {
            LoadInfoFromUrl(rssUrl);
        }

        /// <summary>
        /// Returns at once. A new worker is made for each call, so several fetches can run
        /// together. When this is started from the UI thread, RunWorkerCompleted runs back on that
        /// thread, so the change to data and its ListChanged handlers happen there.
        /// </summary>
        public void LoadInfoFromUrl(string url)
        {
            var bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.RunWorkerAsync(url);
        }

        void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result when DoWork threw would rethrow, so Error is checked first and a
            // failed fetch is dropped without a message.
            var feed = e.Error == null ? e.Result as RssFeed : null;
            if (feed == null)
            {
                return;
            }
            // Removing by title first makes a refresh replace the entry rather than duplicate it;
            // for a new title GetFeed returns null, nothing is removed, and the feed is appended
            // at the end.
            data.Remove(GetFeed(feed.name));
            data.Add(feed);
        }

        void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var url = e.Argument as string;
            var document = new XmlDocument();
            // The default setting rejects documents with a DOCTYPE, whereas Ignore lets such feeds
            // load.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore };
            using (var reader = XmlReader.Create(url, readerSettings))
            {
                document.Load(reader);
            }

            var rss = new RssFeed();
            rss.url = url;
            // Takes the first title found under rss in document order, which in a usual RSS 2.0
            // feed is the channel title, since it comes before the items.
            rss.name = document.SelectSingleNode("//rss//title").InnerText;
            rss.lstPodcasts = new BindingList<PodcastDetail>();
            XmlNodeList xmlList = document.SelectNodes("//item");
            for (int i = 0; i < xmlList.Count; i++)
            {
                // An item without an enclosure, such as a text-only post, has nothing to download.
                if (xmlList[i].SelectSingleNode("enclosure") == null)
                {
                    continue;
                }
                var podcast = new PodcastDetail
                {
                    name = xmlList[i].SelectSingleNode("title").InnerText.Trim(),
                    url = xmlList[i].SelectSingleNode("enclosure").Attributes["url"].Value
                };
                rss.lstPodcasts.Add(podcast);
            }
            // The parsed feed is handed over to bgWorker_RunWorkerCompleted, which adds it to
            // data.
            e.Result = rss;
        }

        /// <summary>
        /// Overwrites rss.db with the whole list; the empty prefix and namespace pair keep the
        /// serializer from adding xsi and xsd declarations to the root.
        /// </summary>
        public void SaveRssFeeds()
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            var serializer = new XmlSerializer(typeof(BindingList<RssFeed>));
            using (TextWriter textWriter = new StreamWriter(dbFile))
            {
                serializer.Serialize(textWriter, data, ns);
            }
        }

        public RssFeed GetFeed(string name)
        {
            // An exact, case-sensitive title match that returns null when nothing matches and
            // throws InvalidOperationException when two feeds share the title.
            return data.Where(x => x.name.Equals(name)).SingleOrDefault();
        }

        public bool FeedExists(string name)
        {
            return data.Any(x => x.name.Equals(name));
        }

        public void DeleteFeed(RssFeed rssFeed)
        {
            data.Remove(rssFeed);
        }

        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            var state = e.UserState as UserState;
            // Sends text such as "42 %" together with the row index to the caller's callback.
            state.Progress(state.Index, e.ProgressPercentage.ToString() + " %");
        }

        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
            var state = e.UserState as UserState;
            string result;
            // Cancellation is tested first, so a cancelled download reports the Cancelled text
            // rather than any error message.
            if (e.Cancelled)
            {
                 result = Resources.Cancelled;
            }
            else if (e.Error != null)
            {
                result = e.Error.Message;
            }
            else
            {
                result = Resources.Completed;
            }

            state.Progress(state.Index, result);
        }

        public void DownloadPodcast(string url, string name, int index, Action<int,string> progress)
        {
            // The extension comes from the URL's path, so a query string after it stays out of the
            // file name.
            var ext = Path.GetExtension(new Uri(url).AbsolutePath);

            // A new client is made on every call and replaces the field, so only the latest
            // download can be stopped; earlier ones run to the end.
            webClient = new WebClient();
            webClient.DownloadFileCompleted += Completed;
            webClient.DownloadProgressChanged += ProgressChanged;

            // Builds a single character class out of every invalid file-name and path character,
            // escaped for regex use; "Ep 1: Intro?" becomes "Ep 1 Intro".
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            var regexCharToRemove = new System.Text.RegularExpressions.Regex(string.Format("[{0}]", System.Text.RegularExpressions.Regex.Escape(invalidChars)));

            name = regexCharToRemove.Replace(name, "");
            // With BaseDirectory C:\Pods, name "Ep 1" and a URL ending in ep1.mp3, the file is
            // saved as C:\Pods\Ep 1.mp3.
            webClient.DownloadFileAsync(new Uri(url), BaseDirectory + Path.DirectorySeparatorChar + name + ext, new UserState(progress, index));
        }

        public void StopDownloadPodcast()
        {
            // IsBusy is false once a download has ended, so a stop after completion, or before any
            // download, does nothing.
            if (webClient != null && webClient.IsBusy)
            {
                webClient.CancelAsync();
            }
        }

        public bool IsEmpty()
        {
            return data.Count == 0;
        }

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
