namespace JeusManager
{
    // SKELETON: replaced by issue 7.
    public class StyleGalleryPanel : Control
    {
        public string PreviewState { get; set; } = "normal";
        public bool IsDarkMode { get; set; }
        public event EventHandler<XStyleItem>? CardSelected;
        public event EventHandler<XStyleItem>? CardCopied;
        public event EventHandler<XStyleItem>? FavoriteToggled;
        public void SetData(IReadOnlyList<XStyleItem> items, StyleRepository repo) { CardSelected?.Invoke(this, null!); CardCopied?.Invoke(this, null!); FavoriteToggled?.Invoke(this, null!); }
    }
}
