/*
 * Signature shared by the view's feed events, which pass an RssFeedEventArgs payload.
 */
namespace uPodcast.Domain
{
    public delegate void RssFeedEventHandler(object sender, RssFeedEventArgs e);
}
