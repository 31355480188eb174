namespace ObstacleDetection.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("ObstacleDetection.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap dot_green
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("dot_green"); }
        }

        internal static global::System.Drawing.Bitmap dot_red
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("dot_red"); }
        }

        internal static global::System.Drawing.Bitmap Poweron
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Poweron"); }
        }

        internal static global::System.Drawing.Bitmap Poweroff
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Poweroff"); }
        }

        internal static global::System.Drawing.Bitmap _1_03
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_1_03"); }
        }

        internal static global::System.Drawing.Bitmap _4_13
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_4_13"); }
        }

        internal static global::System.Drawing.Bitmap _5_13
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_5_13"); }
        }
    }
}
