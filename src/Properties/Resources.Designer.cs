namespace uPodcast.Properties
{
    /// <summary>
    /// Strongly typed access to the strings in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("uPodcast.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string Cancelled
        {
            get { return ResourceManager.GetString("Cancelled"); }
        }

        internal static string Completed
        {
            get { return ResourceManager.GetString("Completed"); }
        }

        internal static string InvalidUrl
        {
            get { return ResourceManager.GetString("InvalidUrl"); }
        }
    }
}
