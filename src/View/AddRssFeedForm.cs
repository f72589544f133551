/*
 * A dialog that asks for a feed URL. OK closes it only for a well-formed absolute URI, which it
 * leaves in rssfeed and reports through DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using uPodcast.Properties;


namespace uPodcast.View
{
    public partial class AddRssFeedForm : Form
    {
        public string rssfeed { get; set; }
        
        public AddRssFeedForm()
        {
            InitializeComponent();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            var url = tbRssFeed.Text;
            // Relative or malformed text shows a message and keeps the dialog open.
            if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                MessageBox.Show(Resources.InvalidUrl);
                return;
            }

            rssfeed = url;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
