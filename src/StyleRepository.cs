namespace JeusManager
{
    // SKELETON: replaced by issue 7.
    public class StyleRepository : IDisposable
    {
        public string WebappsPath { get; private set; } = "";
        public IReadOnlyList<XStyleItem> AllStyles { get; private set; } = new List<XStyleItem>();
        public IReadOnlyList<string> MruKeys { get; } = new List<string>();
        public event EventHandler? StylesReloaded;
        public void Reload() { StylesReloaded?.Invoke(this, EventArgs.Empty); }
        public Image? ResolveImage(string? imageRef) => null;
        public bool IsFavorite(string key) => false;
        public bool ToggleFavorite(string key) => false;
        public void RecordRecentUsage(string key) { }
        public void Dispose() { }
    }
}
