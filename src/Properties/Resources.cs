namespace JeusManager.Properties
{
    /// <summary>
    /// The program's images. The art is missing, so each one is a blank placeholder of the size
    /// the sidebar's section headers show.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap? _iconExpand;
        private static Bitmap? _iconCollapse;

        internal static Bitmap icon_expand => _iconExpand ??= new Bitmap(16, 16);

        internal static Bitmap icon_collapse => _iconCollapse ??= new Bitmap(16, 16);
    }
}
