namespace JeusManager.UI
{
    /// <summary>
    /// A TabControl that draws its own tabs (OwnerDrawFixed) in a light or dark scheme and marks
    /// the tabs whose job is running with a dot in <see cref="RunningIconColor"/>.
    /// </summary>
    public class ModernTabControl : TabControl
    {
        private readonly HashSet<int> _runningTabs = new HashSet<int>();
        private bool _isDarkMode;

        public ModernTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color AccentColor { get; set; } = Color.FromArgb(0, 120, 215);
        public Color RunningIconColor { get; set; } = Color.FromArgb(0, 120, 215);
        public Color SelectedTextColor { get; set; } = Color.FromArgb(0, 120, 215);

        public bool IsDarkMode
        {
            get => _isDarkMode;
            set { _isDarkMode = value; Invalidate(); }
        }

        /// <summary>Marks the tab at <paramref name="index"/> as running (or not) and repaints.</summary>
        public void SetTabRunningState(int index, bool running)
        {
            if (running) _runningTabs.Add(index);
            else _runningTabs.Remove(index);
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabPages.Count) return;

            bool selected = e.Index == SelectedIndex;
            Color back = _isDarkMode ? Color.FromArgb(37, 37, 38) : Color.White;
            Color fore = selected ? SelectedTextColor : (_isDarkMode ? Color.Gainsboro : Color.FromArgb(64, 64, 64));
            Rectangle bounds = e.Bounds;

            using (var backBrush = new SolidBrush(back)) e.Graphics.FillRectangle(backBrush, bounds);
            if (selected)
            {
                using var accent = new SolidBrush(AccentColor);
                e.Graphics.FillRectangle(accent, bounds.Left, bounds.Bottom - 2, bounds.Width, 2);
            }

            if (_runningTabs.Contains(e.Index))
            {
                using var dot = new SolidBrush(RunningIconColor);
                e.Graphics.FillEllipse(dot, bounds.Left + 4, bounds.Top + (bounds.Height - 8) / 2, 8, 8);
                bounds.X += 12;
                bounds.Width -= 12;
            }

            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, bounds, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
