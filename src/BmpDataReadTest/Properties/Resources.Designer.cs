/*
 * Typed access to Properties/Resources.resx.
 */
namespace BmpDataReadTest.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (null == resourceMan)
                    resourceMan = new global::System.Resources.ResourceManager("BmpDataReadTest.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The image of the "Open ID File" toolbar button.
        /// </summary>
        internal static global::System.Drawing.Bitmap file
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("file"); }
        }
    }
}
