using System.Drawing;

namespace My.Resources
{
    /// <summary>The program's shared images; the originals are missing, so these are blank placeholders.</summary>
    internal static class Resources
    {
        internal static Bitmap close { get { return new Bitmap(16, 16); } }
        internal static Bitmap exit { get { return new Bitmap(16, 16); } }
        internal static Bitmap save_all { get { return new Bitmap(16, 16); } }
    }
}
