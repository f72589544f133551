using System;
using System.Windows.Forms;
using uPodcast.Presenter;
using uPodcast.View;

namespace uPodcast
{
    static class Program
    {
        /// <summary>
        /// Joins the main window to the repository through the presenter and runs the window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var view = new MainForm();
            new MainPresenter(view, new RssRepository());
            Application.Run(view);
        }
    }
}
