/*
 * Gives typed access to images embedded in the assembly. One ResourceManager, built on first use
 * and then reused, looks each image up by name on every get and casts the result to Bitmap, so a
 * name missing from the resource file yields null.
 */
namespace HotelAndBar_V1.Properties
{
    /// <summary>
    /// The program's images (Resources.resx): MW_icon (the main window's logo) and new_back___Copy (its background).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("HotelAndBar_V1.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap MW_icon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MW_icon"); }
        }

        internal static global::System.Drawing.Bitmap new_back___Copy
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("new_back___Copy"); }
        }
    }
}
