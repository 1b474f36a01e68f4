using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JeusManager
{
    /// <summary>
    /// 스타일 카드 갤러리. 각 카드에 미리보기, 클래스명, 컴포넌트명, 즐겨찾기 별을 그리며
    /// 세로로 스크롤됩니다. 클릭은 선택, 더블클릭은 복사, 별 클릭은 즐겨찾기 토글입니다.
    /// </summary>
    public class StyleGalleryPanel : ScrollableControl
    {
        private const int CardW = 196;
        private const int CardH = 128;
        private const int Gap = 12;
        private const int StageH = 72;
        private const int StarSize = 20;

        private IReadOnlyList<XStyleItem> _items = new List<XStyleItem>();
        private StyleRepository? _repo;
        private XStyleItem? _selected;
        private string _previewState = "normal";
        private bool _isDarkMode;

        private readonly Font _classFont = new Font("Consolas", 9F, FontStyle.Bold);
        private readonly Font _compFont = new Font("맑은 고딕", 8F);
        private readonly Font _starFont = new Font("맑은 고딕", 11F);

        public event EventHandler<XStyleItem>? CardSelected;
        public event EventHandler<XStyleItem>? CardCopied;
        public event EventHandler<XStyleItem>? FavoriteToggled;

        public StyleGalleryPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
        }

        /// <summary>미리보기 상태 ("normal", "mouseover", "disabled")</summary>
        public string PreviewState
        {
            get => _previewState;
            set { _previewState = value; Invalidate(); }
        }

        public bool IsDarkMode
        {
            get => _isDarkMode;
            set { _isDarkMode = value; Invalidate(); }
        }

        public void SetData(IReadOnlyList<XStyleItem> items, StyleRepository repo)
        {
            _items = items;
            _repo = repo;
            UpdateScrollSize();
            Invalidate();
        }

        private int Columns => Math.Max(1, (ClientSize.Width - Gap) / (CardW + Gap));

        private void UpdateScrollSize()
        {
            int rows = (_items.Count + Columns - 1) / Columns;
            AutoScrollMinSize = new Size(0, Gap + rows * (CardH + Gap));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollSize();
        }

        /// <summary>Card rectangle in client coordinates, shifted by the scroll position.</summary>
        private Rectangle CardRect(int index)
        {
            int col = index % Columns;
            int row = index / Columns;
            return new Rectangle(Gap + col * (CardW + Gap), Gap + row * (CardH + Gap) + AutoScrollPosition.Y, CardW, CardH);
        }

        private static Rectangle StarRect(Rectangle card) => new Rectangle(card.Right - StarSize - 4, card.Bottom - StarSize - 6, StarSize, StarSize);

        private int HitTest(Point p)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                if (CardRect(i).Contains(p)) return i;
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(_isDarkMode ? Color.FromArgb(24, 26, 31) : Color.FromArgb(241, 245, 249));
            if (_repo == null) return;

            using var cardBrush = new SolidBrush(_isDarkMode ? Color.FromArgb(38, 41, 48) : Color.White);
            using var borderPen = new Pen(_isDarkMode ? Color.FromArgb(60, 64, 74) : Color.FromArgb(220, 226, 234));
            using var selectedPen = new Pen(Color.FromArgb(0, 120, 215), 2f);
            using var classBrush = new SolidBrush(_isDarkMode ? Color.FromArgb(230, 235, 245) : Color.FromArgb(30, 41, 59));
            using var compBrush = new SolidBrush(_isDarkMode ? Color.FromArgb(150, 158, 172) : Color.DimGray);
            using var nameFormat = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            for (int i = 0; i < _items.Count; i++)
            {
                var card = CardRect(i);
                // Only cards that meet the invalidated area are drawn, so a long list scrolls at
                // the cost of one screen of previews.
                if (!card.IntersectsWith(e.ClipRectangle)) continue;

                var item = _items[i];
                g.FillRectangle(cardBrush, card);

                // 미리보기 스테이지 (대형 미리보기와 같은 배경 규칙)
                var stage = new Rectangle(card.X + 6, card.Y + 6, card.Width - 12, StageH);
                using (var bg = new SolidBrush(StylePreviewRenderer.NeedsDarkStage(item, _previewState)
                    ? Color.FromArgb(30, 41, 59)
                    : Color.FromArgb(248, 250, 252)))
                {
                    g.FillRectangle(bg, stage);
                }
                StylePreviewRenderer.DrawPreview(g, stage, item, _repo, _previewState);

                var classRect = new RectangleF(card.X + 8, stage.Bottom + 6, card.Width - StarSize - 16, 18);
                g.DrawString(item.ClassName, _classFont, classBrush, classRect, nameFormat);
                var compRect = new RectangleF(card.X + 8, classRect.Bottom, card.Width - StarSize - 16, 16);
                g.DrawString(item.ComponentType, _compFont, compBrush, compRect, nameFormat);

                bool isFav = _repo.IsFavorite(item.UniqueKey);
                using (var starBrush = new SolidBrush(isFav ? Color.FromArgb(245, 158, 11) : Color.FromArgb(170, 178, 190)))
                using (var starFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(isFav ? "★" : "☆", _starFont, starBrush, StarRect(card), starFormat);
                }

                g.DrawRectangle(borderPen, card.X, card.Y, card.Width - 1, card.Height - 1);
                if (ReferenceEquals(item, _selected))
                {
                    g.DrawRectangle(selectedPen, card.X + 1, card.Y + 1, card.Width - 2, card.Height - 2);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Focus();
            int idx = HitTest(e.Location);
            if (idx < 0) return;

            var item = _items[idx];
            if (StarRect(CardRect(idx)).Contains(e.Location))
            {
                FavoriteToggled?.Invoke(this, item);
                Invalidate();
                return;
            }

            _selected = item;
            Invalidate();
            CardSelected?.Invoke(this, item);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int idx = HitTest(e.Location);
            // The star only toggles the favourite; a double-click on it copies nothing.
            if (idx < 0 || StarRect(CardRect(idx)).Contains(e.Location)) return;
            CardCopied?.Invoke(this, _items[idx]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _classFont.Dispose();
                _compFont.Dispose();
                _starFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
