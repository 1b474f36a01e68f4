namespace JeusManager
{
    /// <summary>Which way a <see cref="LiveSplitterControl"/> resizes its target.</summary>
    public enum SplitterOrientation
    {
        /// <summary>Docked Left or Right: dragging changes the target's Width.</summary>
        Vertical,
        /// <summary>Docked Top or Bottom: dragging changes the target's Height.</summary>
        Horizontal
    }

    /// <summary>
    /// A thin bar that resizes <see cref="TargetControl"/> live while the user drags it.
    /// It paints its BackColor, which the form's theme code sets.
    /// </summary>
    public class LiveSplitterControl : Control
    {
        private SplitterOrientation _orientation = SplitterOrientation.Vertical;
        private bool _dragging;
        private Point _dragStart;
        private int _startSize;

        public LiveSplitterControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.VSplit;
        }

        /// <summary>The control whose Width (Vertical) or Height (Horizontal) the drag changes.</summary>
        public Control? TargetControl { get; set; }

        /// <summary>Dragging up (or left) grows the target, as for a bar docked Bottom above it.</summary>
        public bool ReverseDirection { get; set; }

        /// <summary>The least size the target keeps.</summary>
        public int MinSize { get; set; } = 50;

        public SplitterOrientation Orientation
        {
            get => _orientation;
            set
            {
                _orientation = value;
                Cursor = value == SplitterOrientation.Horizontal ? Cursors.HSplit : Cursors.VSplit;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || TargetControl == null) return;
            _dragging = true;
            _dragStart = PointToScreen(e.Location);
            _startSize = _orientation == SplitterOrientation.Horizontal ? TargetControl.Height : TargetControl.Width;
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_dragging || TargetControl == null) return;

            Point now = PointToScreen(e.Location);
            int delta = _orientation == SplitterOrientation.Horizontal ? now.Y - _dragStart.Y : now.X - _dragStart.X;
            if (ReverseDirection) delta = -delta;

            int size = Math.Max(MinSize, _startSize + delta);
            if (_orientation == SplitterOrientation.Horizontal) TargetControl.Height = size;
            else TargetControl.Width = size;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
            Capture = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using var brush = new SolidBrush(BackColor);
            e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
