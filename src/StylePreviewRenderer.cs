/*
 * Draws a GDI+ preview of a style item's effective properties for one state inside a stage
 * rectangle. DrawPreview saves the caller's smoothing, interpolation and clip, clips to the stage
 * and picks a renderer from ComponentType. After that renderer runs, it overlays a dashed red
 * frame and the file name when GetMissingImageRef finds an image the repository cannot resolve.
 * Box-like renderers shape the control with BuildBorderPath and fill it through
 * DrawBackgroundAndImage, gradient or color first and then the image. Some also stroke the path
 * with DrawBorder before DrawStyledText draws sample text. Property strings are read through the
 * regex fields and the small Parse helpers at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace JeusManager
{
    /// <summary>
    /// 스타일 미리보기 렌더러. 속성 값(배경·그라데이션·보더·이미지·글꼴)을 GDI+ 로 그립니다.
    /// </summary>
    public static class StylePreviewRenderer
    {
        /// <summary>
        /// Matches a nine-slice spec such as "stretch 10,10"; x and y become the corner width and
        /// height passed to DrawNineSlice.
        /// </summary>
        private static readonly Regex RxStretch = new Regex(@"stretch\s+(?<x>\d+)\s*,\s*(?<y>\d+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Matches "#" plus three, or six to eight, hex digits. The trailing word boundary makes a
        /// 4- or 5-digit run fail instead of yielding its first three digits, and a 7-digit match
        /// is later refused by TryParseHexColor.
        /// </summary>
        private static readonly Regex RxHexColor = new Regex(@"#(?<hex>[0-9a-fA-F]{6,8}|[0-9a-fA-F]{3})\b", RegexOptions.Compiled);
        /// <summary>
        /// Matches one gradient stop written like "[50% #ff0000]", capturing the percentage and the
        /// color text.
        /// </summary>
        private static readonly Regex RxGradStop = new Regex(@"\[\s*(?<pct>\d+)%\s+(?<col>#[0-9a-fA-F]{3,8})\s*\]", RegexOptions.Compiled);
        /// <summary>
        /// Matches a corner radius written as "round 6,4" or "round 6 4"; BuildBorderPath uses the
        /// smaller of the two numbers.
        /// </summary>
        private static readonly Regex RxRound = new Regex(@"round\s+(?<rx>\d+)\s*[,\s]\s*(?<ry>\d+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>미리보기 스테이지에 어두운 배경이 필요한지 여부 (배경이 없고 글자색이 밝을 때)</summary>
        public static bool NeedsDarkStage(XStyleItem item, string state)
        {
            var bag = item.GetEffectiveProperties(state);
            string bg = bag.Get("background");
            string grad = bag.Get("gradation");
            bool hasGradation = !string.IsNullOrWhiteSpace(grad) && grad.Contains("linear", StringComparison.OrdinalIgnoreCase);
            Color? bgColor = ParseFirstColor(bg);
            bool hasColorBg = bgColor.HasValue && bgColor.Value.A > 40;
            bool hasImgStretch = !string.IsNullOrEmpty(CssStyleParser.ExtractImageRef(bg)) && bg.Contains("stretch", StringComparison.OrdinalIgnoreCase);

            // Any linear gradation, a background color with alpha above 40, or a stretched
            // background image already paints the stage, so the dark backdrop is not needed.
            if (hasGradation || hasColorBg || hasImgStretch) return false;

            Color? fontCol = ParseFirstColor(bag.Get("color"));
            if (fontCol.HasValue)
            {
                // Perceived brightness on a 0–255 scale. White text gives 255 and #cccccc gives
                // 204, both above 195, so they ask for a dark stage; #c0c0c0 gives 192 and does
                // not.
                double lum = (0.299 * fontCol.Value.R) + (0.587 * fontCol.Value.G) + (0.114 * fontCol.Value.B);
                return lum > 195;
            }

            // Without any background and without a parsable text color, the light stage is kept.
            return false;
        }

        /// <summary>
        /// 요소의 컴포넌트 종류에 맞춰 미리보기를 그립니다.
        /// </summary>
        public static void DrawPreview(Graphics g, Rectangle stageRect, XStyleItem item, StyleRepository repo, string state)
        {
            // Smoothing and interpolation are captured so the finally block can return the
            // caller's Graphics to its earlier settings.
            var priorSmoothing = g.SmoothingMode;
            var priorInterp = g.InterpolationMode;
            // g.Clip returns a copy of the current region, so restoring it in the finally block
            // undoes SetClip even when a renderer throws. The copy is disposed on return.
            using var priorClip = g.Clip;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // Replacing the clip limits the renderer's drawing to stageRect until the finally
            // block restores the caller's region.
            g.SetClip(stageRect, CombineMode.Replace);

            try
            {
                // Type names match case-insensitively; any type not listed here, such as Button,
                // Static or Edit, goes to the standard box renderer.
                string type = item.ComponentType;
                if (type.Equals("Grid", StringComparison.OrdinalIgnoreCase))
                {
                    DrawGridPreview(g, stageRect, item, repo, state);
                }
                else if (type.Equals("GridCell", StringComparison.OrdinalIgnoreCase))
                {
                    DrawGridCellPreview(g, stageRect, item, repo, state);
                }
                else if (type.Equals("Combo", StringComparison.OrdinalIgnoreCase) || type.Equals("Calendar", StringComparison.OrdinalIgnoreCase))
                {
                    DrawComboOrCalendarPreview(g, stageRect, item, repo, state, type.Equals("Calendar", StringComparison.OrdinalIgnoreCase));
                }
                else if (type.Equals("CheckBox", StringComparison.OrdinalIgnoreCase) || type.Equals("Radio", StringComparison.OrdinalIgnoreCase))
                {
                    DrawCheckOrRadioPreview(g, stageRect, item, repo, state, type.Equals("Radio", StringComparison.OrdinalIgnoreCase));
                }
                else if (type.Equals("Tab", StringComparison.OrdinalIgnoreCase))
                {
                    DrawTabPreview(g, stageRect, item, repo, state);
                }
                else if (type.Equals("Shape", StringComparison.OrdinalIgnoreCase))
                {
                    DrawShapePreview(g, stageRect, item, state);
                }
                else
                {
                    DrawStandardBoxPreview(g, stageRect, item, repo, state);
                }

                // The missing-image warning is drawn after the renderer, so it lies on top of the
                // preview.
                string? missingImage = GetMissingImageRef(item, repo, state);
                if (!string.IsNullOrEmpty(missingImage))
                {
                    // Backslashes become slashes so the file name is taken after the last
                    // separator of either kind.
                    string shortName = Path.GetFileName(missingImage.Replace('\\', '/'));
                    using var warnPen = new Pen(Color.FromArgb(220, 220, 38, 38), 1f) { DashStyle = DashStyle.Dash };
                    // The 1 px offset and the width and height minus 3 keep the dashed frame just
                    // inside the stage clip.
                    g.DrawRectangle(warnPen, stageRect.X + 1, stageRect.Y + 1, stageRect.Width - 3, stageRect.Height - 3);

                    // The name sits in a 14 px strip ending 2 px above the stage bottom, on one
                    // line with an ellipsis when too long.
                    var nameRect = new Rectangle(stageRect.X + 4, stageRect.Bottom - 16, stageRect.Width - 8, 14);
                    using var warnFont = new Font("Consolas", 7.2f, FontStyle.Regular);
                    using var warnBrush = new SolidBrush(Color.FromArgb(200, 185, 28, 28));
                    using var warnFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                    g.DrawString($"X {shortName}", warnFont, warnBrush, nameRect, warnFormat);
                }
            }
            finally
            {
                g.Clip = priorClip;
                g.SmoothingMode = priorSmoothing;
                g.InterpolationMode = priorInterp;
            }
        }

        /// <summary>
        /// Returns the first image reference that repo.ResolveImage cannot find, checking
        /// background, image, buttonimage and backgroundimage in that order. Combo and Calendar
        /// also check the "#dropbutton" subpart image. Returns null when every referenced image
        /// resolves or none is referenced.
        /// </summary>
        public static string? GetMissingImageRef(XStyleItem item, StyleRepository repo, string state)
        {
            var bag = item.GetEffectiveProperties(state);
            foreach (var target in new[] { bag.Get("background"), bag.Get("image"), bag.Get("buttonimage"), bag.Get("backgroundimage") })
            {
                var cleaned = CssStyleParser.ExtractImageRef(target);
                if (!string.IsNullOrEmpty(cleaned) && repo.ResolveImage(cleaned) == null) return cleaned;
            }

            if (item.ComponentType.Equals("Combo", StringComparison.OrdinalIgnoreCase) || item.ComponentType.Equals("Calendar", StringComparison.OrdinalIgnoreCase))
            {
                var dropbtnBag = item.GetEffectiveProperties(state, "#dropbutton");
                var cleaned = CssStyleParser.ExtractImageRef(dropbtnBag.Get("image"));
                if (!string.IsNullOrEmpty(cleaned) && repo.ResolveImage(cleaned) == null) return cleaned;
            }
            return null;
        }

        #region Base Box Rendering

        /// <summary>
        /// Lays out the control box and paints background, border and overlay icon. It then decides
        /// whether a sample label would clash with image-based chrome and draws the label only when
        /// it would not.
        /// </summary>
        private static void DrawStandardBoxPreview(Graphics g, Rectangle stage, XStyleItem item, StyleRepository repo, string state)
        {
            var bag = item.GetEffectiveProperties(state);
            string comp = item.ComponentType;

            Rectangle compRect = CalculateStandardRect(stage, comp, bag, repo);

            // One path both clips the background and is stroked as the border, so rounded corners
            // of fill and outline match.
            using var path = BuildBorderPath(compRect, bag.Get("bordertype"));
            DrawBackgroundAndImage(g, compRect, path, bag, repo);
            DrawBorder(g, compRect, path, bag.Get("border"));

            string imgRef = CssStyleParser.ExtractImageRef(bag.Get("image"));
            // The icon is drawn after the border, so it lies over the outline.
            var iconImg = repo.ResolveImage(imgRef);
            if (iconImg != null)
            {
                DrawOverlayIcon(g, compRect, iconImg, bag.Get("imagealign"), bag.Get("imagepadding"));
            }

            string bg = bag.Get("background");
            string? imgFill = bag.Get("image");
            string? imgPos = bag.Get("imagealign");
            string? bgBorder = bag.Get("border");

            // These flags re-read the properties painted above to judge whether an image itself is
            // the visible control.
            bool hasBgImg = !string.IsNullOrEmpty(CssStyleParser.ExtractImageRef(bg));
            bool bgStretch = hasBgImg && bg.Contains("stretch", StringComparison.OrdinalIgnoreCase);
            bool bgRepeat = hasBgImg && (bg.Contains("repeat-x", StringComparison.OrdinalIgnoreCase) || bg.Contains("repeat-y", StringComparison.OrdinalIgnoreCase));
            bool bgLeftAlign = hasBgImg && (bg.Contains("left middle", StringComparison.OrdinalIgnoreCase) || bg.Contains("left top", StringComparison.OrdinalIgnoreCase));

            bool hasGrad = !string.IsNullOrWhiteSpace(bag.Get("gradation")) &&
                           bag.Get("gradation").Contains("linear", StringComparison.OrdinalIgnoreCase);

            // A real fill exists when there is a linear gradation, or a background with a parsed
            // color of nonzero alpha. "transparent", "none" and text without a color count as no
            // fill.
            bool useBgColor = hasGrad ||
                              (!string.IsNullOrWhiteSpace(bg) && !bg.Equals("transparent", StringComparison.OrdinalIgnoreCase) &&
                               !bg.Equals("none", StringComparison.OrdinalIgnoreCase) && (ParseFirstColor(bg)?.A ?? 0) > 0);

            // A border value starting with '0', such as "0 none", counts as no border.
            bool hasBorder = !string.IsNullOrWhiteSpace(bgBorder) &&
                             !bgBorder.Equals("none", StringComparison.OrdinalIgnoreCase) && !bgBorder.StartsWith('0');

            bool hasImgChrome = !string.IsNullOrEmpty(CssStyleParser.ExtractImageRef(imgFill));
            // An image counts as background-like when imagealign is empty or contains "center".
            bool imgLikeBg = hasImgChrome && (string.IsNullOrEmpty(imgPos) || imgPos.Contains("center", StringComparison.OrdinalIgnoreCase));

            // A Button label is hidden when an unstretched background image or a centered image is
            // shown, when an image is the only chrome (no stretch, fill or border), or when the
            // box is under 44 px wide. An image aligned "left middle" with no background or border
            // hides the label; adding background "#ffffff" brings it back.
            bool hideButtonLabel = comp.Equals("Button", StringComparison.OrdinalIgnoreCase) &&
                                   (((hasBgImg && !bgStretch) || imgLikeBg) ||
                                    !(!hasImgChrome || bgStretch || useBgColor || hasBorder) ||
                                    compRect.Width < 44);

            bool hasTextProps = !string.IsNullOrWhiteSpace(bag.Get("font")) || !string.IsNullOrWhiteSpace(bag.Get("color"));
            // Item4 is the left padding.
            int pad = ParsePadding(bag.Get("padding")).Item4;
            bool hasInlineIconBackground = false;
            // An unstretched, unrepeated background image wider than 24 px with zero left padding
            // is treated as the whole label graphic, so Static text is not drawn over it.
            if (hasBgImg && !bgStretch && !bgRepeat && pad == 0)
            {
                var bgImg = repo.ResolveImage(CssStyleParser.ExtractImageRef(bg));
                if (bgImg != null && bgImg.Width > 24)
                {
                    hasInlineIconBackground = true;
                }
            }

            // Static hides its text for a repeated background, for a background image without font
            // or color, or for a background image that is neither left-aligned nor stretched and
            // has no fill. It also hides it for the wide inline image found above.
            bool hideStaticLabel = comp.Equals("Static", StringComparison.OrdinalIgnoreCase) &&
                               (bgRepeat || (hasBgImg && !hasTextProps) || (hasBgImg && !bgLeftAlign && !bgStretch && !useBgColor) || hasInlineIconBackground);

            if (!hideButtonLabel && !hideStaticLabel && !comp.Equals("Splitter", StringComparison.OrdinalIgnoreCase))
            {
                // PopupDiv and Div yield an empty string, so no text is drawn; any other unlisted
                // type shows its own ComponentType as the sample.
                string? previewText = comp.ToLowerInvariant() switch
                {
                    "button" => "버튼",
                    "static" => "라벨 텍스트",
                    "edit" => "입력 텍스트",
                    "maskedit" => "123,456",
                    "textarea" => "여러 줄 입력 영역...",
                    "spin" => "2026",
                    "popupdiv" or "div" => "",
                    _ => comp
                };

                if (!string.IsNullOrEmpty(previewText))
                {
                    // Buttons default to centered text and everything else to left middle. Passing
                    // repo lets DrawStyledText push left-aligned text past a small left background
                    // image.
                    DrawStyledText(g, compRect, previewText, bag, comp.Equals("Button", StringComparison.OrdinalIgnoreCase) ? "center middle" : "left middle", repo);
                }
            }
        }

        /// <summary>
        /// Sizes the control box inside the stage with 12 px side insets and 10 px top and bottom
        /// insets; each available dimension is at least 20.
        /// </summary>
        private static Rectangle CalculateStandardRect(Rectangle stage, string comp, CssPropertyBag bag, StyleRepository repo)
        {
            const int pad = 12;
            const int vPad = 10;
            int cw = Math.Max(20, stage.Width - (pad * 2));
            int ch = Math.Max(20, stage.Height - (vPad * 2));

            // 버튼이고 순수 배경 이미지일 때, 이미지 크기 그대로 렌더링
            string bg = bag.Get("background");
            string? imgFill = bag.Get("image");
            string? imgPos = bag.Get("imagealign");
            string? padVal = bag.Get("padding");

            // A stretched background image is nine-sliced to any size, so only an unstretched one
            // may set the box size.
            bool hasBgImg = !string.IsNullOrEmpty(CssStyleParser.ExtractImageRef(bg)) && !bg.Contains("stretch", StringComparison.OrdinalIgnoreCase);
            // Unlike the check in DrawStandardBoxPreview, this one also requires padding to be
            // empty, "0" or "0 0 0 0".
            bool imgLikeBg = !string.IsNullOrEmpty(CssStyleParser.ExtractImageRef(imgFill)) &&
                             (string.IsNullOrEmpty(imgPos) || imgPos.Contains("center", StringComparison.OrdinalIgnoreCase)) &&
                             (string.IsNullOrEmpty(padVal) || padVal.Trim() == "0" || padVal.Trim() == "0 0 0 0");

            if (comp.Equals("Button", StringComparison.OrdinalIgnoreCase) && (hasBgImg || imgLikeBg))
            {
                // Only the background image is measured. When it resolves and fits within cw by
                // ch, the box takes its natural pixel size centered in the stage; otherwise the
                // default sizes below apply.
                var bgImg = repo.ResolveImage(CssStyleParser.ExtractImageRef(bg));
                if (bgImg != null && bgImg.Width <= cw && bgImg.Height <= ch)
                {
                    int cx = stage.X + ((stage.Width - bgImg.Width) / 2);
                    int cy = stage.Y + ((stage.Height - bgImg.Height) / 2);
                    return new Rectangle(cx, cy, bgImg.Width, bgImg.Height);
                }
            }

            // 그 외 기본 표준 클라이언트 프리뷰 영역
            int w, h;
            // Fixed heights per type, never taller than ch; unlisted types fill the available
            // height.
            switch (comp.ToLowerInvariant())
            {
                case "button": h = Math.Min(30, ch); break;
                case "edit":
                case "maskedit":
                case "spin": h = Math.Min(26, ch); break;
                case "static": h = Math.Min(32, ch); break;
                case "splitter": h = Math.Min(10, ch); break;
                default: h = ch; break;
            }
            // Only Button has a width cap of 128 px; other types use the full inset width.
            w = comp.ToLowerInvariant() == "button" ? Math.Min(128, cw) : cw;

            // For a 200x80 stage, cw is 176 and ch is 60, so a Button becomes 128x30 at
            // stage.X+36, stage.Y+25.
            return new Rectangle(stage.X + ((stage.Width - w) / 2), stage.Y + ((stage.Height - h) / 2), w, h);
        }

        #endregion

        #region Advanced Specialized Renderers

        /// <summary>
        /// Draws a combo or calendar box with a drop button at its right edge and a sample value.
        /// The base bag styles the box, "#dropbutton" styles the button, and "#comboedit" or
        /// "#calendaredit" adds text properties.
        /// </summary>
        private static void DrawComboOrCalendarPreview(Graphics g, Rectangle stage, XStyleItem item, StyleRepository repo, string state, bool isCalendar)
        {
            var bag = item.GetEffectiveProperties(state);
            var dropBag = item.GetEffectiveProperties(state, "#dropbutton");
            var editBag = item.GetEffectiveProperties(state, isCalendar ? "#calendaredit" : "#comboedit");

            // The box is at least 60 px wide and at most 26 px tall, centered in the stage.
            int w = Math.Max(60, stage.Width - 24);
            int h = Math.Min(26, stage.Height - 16);
            var rect = new Rectangle(stage.X + ((stage.Width - w) / 2), stage.Y + ((stage.Height - h) / 2), w, h);

            using var path = BuildBorderPath(rect, bag.Get("bordertype"));
            DrawBackgroundAndImage(g, rect, path, bag, repo);
            DrawBorder(g, rect, path, bag.Get("border"));

            // The button width is the first integer in buttonsize, default 20, kept within 16–26
            // px. It sits 1 px inside the right, top and bottom edges, so the outer border drawn
            // just before stays visible.
            int btnW = Math.Clamp(ParseFirstInt(bag.Get("buttonsize"), 20), 16, 26);
            var btnRect = new Rectangle(rect.Right - btnW - 1, rect.Top + 1, btnW, rect.Height - 2);
            using var btnPath = BuildBorderPath(btnRect, dropBag.Get("bordertype"));
            DrawBackgroundAndImage(g, btnRect, btnPath, dropBag, repo);

            // A resolved dropbutton image is drawn at natural size in the button's center;
            // otherwise a gray chevron is drawn through three points around the center.
            var dropImg = repo.ResolveImage(CssStyleParser.ExtractImageRef(dropBag.Get("image")));
            if (dropImg != null)
            {
                DrawCenteredImage(g, btnRect, dropImg);
            }
            else
            {
                using var arrowPen = new Pen(Color.FromArgb(110, 110, 110), 1.5f);
                int cx = btnRect.X + (btnRect.Width / 2);
                int cy = btnRect.Y + (btnRect.Height / 2);
                g.DrawLines(arrowPen, new[] { new Point(cx - 4, cy - 2), new Point(cx, cy + 2), new Point(cx + 4, cy - 2) });
            }

            // Text properties come from a new bag merged from the base bag first and then the edit
            // subpart.
            var combinedBag = new CssPropertyBag();
            combinedBag.MergeFrom(bag);
            combinedBag.MergeFrom(editBag);

            // Edit 영역에 배경이 없고 컨테이너 배경과 Edit 글자색이 모두 어두우면 컨테이너의 글자색을 사용
            var containerBg = ParseFirstColor(bag.Get("background"));
            var editTextColor = ParseFirstColor(editBag.Get("color"));
            string? ebg = editBag.Get("background");

            if (containerBg.HasValue && editTextColor.HasValue && (string.IsNullOrEmpty(ebg) || ebg.Equals("transparent", StringComparison.OrdinalIgnoreCase)))
            {
                // Same luminance formula as NeedsDarkStage. A #333333 container (51) with #222222
                // edit text (34) both fall below 100, so the container's color is used.
                double containerLum = (0.299 * containerBg.Value.R) + (0.587 * containerBg.Value.G) + (0.114 * containerBg.Value.B);
                double editTextLum = (0.299 * editTextColor.Value.R) + (0.587 * editTextColor.Value.G) + (0.114 * editTextColor.Value.B);
                if (containerLum < 100 && editTextLum < 100)
                {
                    string? pCol = bag.Get("color");
                    if (pCol != null) combinedBag.Set("color", pCol);
                }
            }

            // The text area starts 4 px in and ends 1 px left of the drop button.
            var textArea = new Rectangle(rect.X + 4, rect.Y, rect.Width - btnW - 6, rect.Height);
            // No repo is passed, so the left background-image offset in DrawStyledText does not
            // apply here.
            DrawStyledText(g, textArea, isCalendar ? "2026-11-24" : "선택 항목", combinedBag, "left middle");
        }

        /// <summary>
        /// Draws a check box or radio indicator followed by a sample label, centered as one block
        /// at most 130 px wide.
        /// </summary>
        private static void DrawCheckOrRadioPreview(Graphics g, Rectangle stage, XStyleItem item, StyleRepository repo, string state, bool isRadio)
        {
            var bag = item.GetEffectiveProperties(state);
            // Indicator size comes from buttonsize, default 15, kept within 12–22 px.
            int size = Math.Clamp(ParseFirstInt(bag.Get("buttonsize"), 15), 12, 22);
            int totalW = Math.Min(130, stage.Width - 20);
            int cx = stage.X + ((stage.Width - totalW) / 2);
            int cy = stage.Y + ((stage.Height - size) / 2);

            var iconRect = new Rectangle(cx, cy, size, size);

            // buttonbackground is read twice: as a color (white when none) and as an image
            // reference. A resolved image replaces the drawn fill and border.
            Color bgCol = ParseFirstColor(bag.Get("buttonbackground")) ?? Color.White;
            var bgImg = repo.ResolveImage(CssStyleParser.ExtractImageRef(bag.Get("buttonbackground")));
            var tickImg = repo.ResolveImage(CssStyleParser.ExtractImageRef(bag.Get("buttonimage")));

            if (bgImg != null)
            {
                // The background image is stretched to the indicator square.
                g.DrawImage(bgImg, iconRect);
            }
            else
            {
                using var fillBrush = new SolidBrush(bgCol);
                // The outline uses the first color in buttonborder, else a gray-blue default.
                using var borderPen = new Pen(ParseFirstColor(bag.Get("buttonborder")) ?? Color.FromArgb(150, 160, 175));
                if (isRadio)
                {
                    g.FillEllipse(fillBrush, iconRect);
                    g.DrawEllipse(borderPen, iconRect);
                }
                else
                {
                    g.FillRectangle(fillBrush, iconRect);
                    g.DrawRectangle(borderPen, iconRect);
                }
            }

            // buttonimage is the check mark. When it does not resolve, a default blue dot or tick
            // is drawn, so the preview always shows the checked look.
            if (tickImg != null)
            {
                DrawCenteredImage(g, iconRect, tickImg);
            }
            else
            {
                if (isRadio)
                {
                    using var dotBrush = new SolidBrush(Color.FromArgb(30, 120, 210));
                    // The dot is inset 4 px on every side and at least 4 px across; for size 15 it
                    // is 7 px.
                    g.FillEllipse(dotBrush, iconRect.X + 4, iconRect.Y + 4, Math.Max(4, size - 8), Math.Max(4, size - 8));
                }
                else
                {
                    using var tickPen = new Pen(Color.FromArgb(30, 120, 210), 1.8f);
                    // Tick polyline: from the left middle down to near the bottom center, then up
                    // to the top-right, each point 3–4 px inside the square.
                    g.DrawLines(tickPen, new[] { new Point(iconRect.X + 3, iconRect.Y + (size / 2)), new Point(iconRect.X + (size / 2) - 1, iconRect.Bottom - 4), new Point(iconRect.Right - 3, iconRect.Y + 3) });
                }
            }

            // The label starts 6 px right of the indicator and takes the rest of the block width.
            DrawStyledText(g, new Rectangle(iconRect.Right + 6, stage.Y, totalW - size - 6, stage.Height), isRadio ? "라디오 선택" : "체크 항목", bag, "left middle");
        }

        /// <summary>
        /// Draws a miniature grid with a two-column header, one normal row and one selected row.
        /// Colors come from the "#head" and "#body" subparts, falling back to the base bag and
        /// fixed defaults.
        /// </summary>
        private static void DrawGridPreview(Graphics g, Rectangle stage, XStyleItem item, StyleRepository repo, string state)
        {
            var baseBag = item.GetEffectiveProperties(state);
            var headBag = item.GetEffectiveProperties(state, "#head");
            var bodyBag = item.GetEffectiveProperties(state, "#body");

            var gridRect = new Rectangle(stage.X + 10, stage.Y + 8, stage.Width - 20, stage.Height - 16);
            // The header is a third of the grid height kept to 18–22 px. The normal row takes half
            // of the rest, at least 14 px, and the selected row the remainder, at least 10 px. A
            // 300x100 stage gives a 280x84 grid with header 22, normal row 31 and selected row 31.
            int hH = Math.Clamp(gridRect.Height / 3, 18, 22);
            int bH = Math.Max(14, (gridRect.Height - hH) / 2);
            int half = gridRect.Width / 2;

            // 속성이 없으면 상위 속성, 그다음 기본색으로 대체
            Color colHBg = ParseFirstColor(headBag.Get("cellbackground")) ?? ParseFirstColor(headBag.Get("background")) ?? Color.FromArgb(231, 235, 244);
            Color colHTxt = ParseFirstColor(headBag.Get("cellcolor")) ?? Color.FromArgb(51, 51, 51);
            Color colHLine = ParseFirstColor(headBag.Get("cellline")) ?? ParseFirstColor(headBag.Get("border")) ?? Color.FromArgb(174, 190, 205);

            // Body background falls back to the base bag's background, not the body's own.
            Color colBBg = ParseFirstColor(bodyBag.Get("cellbackground")) ?? ParseFirstColor(baseBag.Get("background")) ?? Color.White;
            // The selected row uses selectbackground, then cellbackground2, then a light green.
            Color colBSel = ParseFirstColor(bodyBag.Get("selectbackground")) ?? ParseFirstColor(bodyBag.Get("cellbackground2")) ?? Color.FromArgb(216, 245, 195);
            Color colBTxt = ParseFirstColor(bodyBag.Get("cellcolor")) ?? ParseFirstColor(baseBag.Get("color")) ?? Color.Black;
            // Selected text defaults to the normal body text color.
            Color colBSelTxt = ParseFirstColor(bodyBag.Get("selectcolor")) ?? colBTxt;
            Color colBLine = ParseFirstColor(bodyBag.Get("cellline")) ?? Color.FromArgb(190, 190, 190);

            var hR = new Rectangle(gridRect.X, gridRect.Y, gridRect.Width, hH);
            var bR = new Rectangle(gridRect.X, hR.Bottom, gridRect.Width, bH);
            var b2R = new Rectangle(gridRect.X, bR.Bottom, gridRect.Width, Math.Max(10, gridRect.Bottom - bR.Bottom));

            using (var headBrush = new SolidBrush(colHBg))
                g.FillRectangle(headBrush, hR);

            using (var bodyBrush = new SolidBrush(colBBg))
                g.FillRectangle(bodyBrush, bR);

            using (var selBrush = new SolidBrush(colBSel))
                g.FillRectangle(selBrush, b2R);

            // The header box is outlined with its column divider at half the width.
            using (var hLinePen = new Pen(colHLine))
            {
                g.DrawRectangle(hLinePen, hR);
                g.DrawLine(hLinePen, gridRect.X + half, hR.Top, gridRect.X + half, hR.Bottom);
            }

            using (var bLinePen = new Pen(colBLine))
            {
                // The body outline spans both rows, with a row separator and the column divider
                // continued to the bottom.
                g.DrawRectangle(bLinePen, new Rectangle(gridRect.X, hR.Bottom, gridRect.Width, gridRect.Bottom - hR.Bottom));
                g.DrawLine(bLinePen, gridRect.X, bR.Bottom, gridRect.Right, bR.Bottom);
                g.DrawLine(bLinePen, gridRect.X + half, hR.Bottom, gridRect.X + half, gridRect.Bottom);
            }

            // Grid text uses fixed fonts; font properties in the bags are not read here.
            using var hFont = new Font("맑은 고딕", 8f, FontStyle.Bold);
            using var bFont = new Font("맑은 고딕", 8f, FontStyle.Regular);
            using var cSf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            using var lSf = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };

            using (var hTxtBrush = new SolidBrush(colHTxt))
            {
                g.DrawString("코드", hFont, hTxtBrush, new Rectangle(gridRect.X, hR.Y, half, hH), cSf);
                g.DrawString("항목명", hFont, hTxtBrush, new Rectangle(gridRect.X + half, hR.Y, gridRect.Width - half, hH), cSf);
            }

            using (var bTxtBrush = new SolidBrush(colBTxt))
            {
                // Body cells are left-aligned with a 4 px inset; header cells are centered.
                g.DrawString("A01", bFont, bTxtBrush, new Rectangle(gridRect.X + 4, bR.Y, half - 6, bH), lSf);
                g.DrawString("일반 행", bFont, bTxtBrush, new Rectangle(gridRect.X + half + 4, bR.Y, gridRect.Width - half - 6, bH), lSf);
            }

            using (var bSelBrush = new SolidBrush(colBSelTxt))
            {
                g.DrawString("A02", bFont, bSelBrush, new Rectangle(gridRect.X + 4, b2R.Y, half - 6, b2R.Height), lSf);
                g.DrawString("선택 행", bFont, bSelBrush, new Rectangle(gridRect.X + half + 4, b2R.Y, gridRect.Width - half - 6, b2R.Height), lSf);
            }
        }

        /// <summary>
        /// Draws one cell: background through DrawBackgroundAndImage, then backgroundimage fitted 2
        /// px inside, then a fixed gray frame. A label is drawn only when no backgroundimage
        /// resolved.
        /// </summary>
        private static void DrawGridCellPreview(Graphics g, Rectangle stage, XStyleItem item, StyleRepository repo, string state)
        {
            var bag = item.GetEffectiveProperties(state);
            // The cell is inset 18 px at the sides and 14 px at the top, and at most 34 px tall.
            var rect = new Rectangle(stage.X + 18, stage.Y + 14, stage.Width - 36, Math.Min(34, stage.Height - 28));

            // A null border type gives a plain rectangle path.
            using (var path = BuildBorderPath(rect, null))
            {
                DrawBackgroundAndImage(g, rect, path, bag, repo);
                var bgImg = repo.ResolveImage(CssStyleParser.ExtractImageRef(bag.Get("backgroundimage")));
                if (bgImg != null)
                {
                    // 셀 안쪽 2px 여백 안에 이미지를 맞춰 그림
                    var fitRect = new Rectangle(rect.X + 2, rect.Y + 2, Math.Max(4, rect.Width - 4), Math.Max(4, rect.Height - 4));
                    DrawCenteredFitImage(g, fitRect, bgImg);
                }

                using (var pen = new Pen(Color.FromArgb(180, 190, 200)))
                {
                    g.DrawRectangle(pen, rect);
                }

                if (bgImg == null)
                {
                    DrawStyledText(g, rect, "셀 스타일", bag, "center middle");
                }
            }
        }

        /// <summary>
        /// Always draws one selected and one normal tab from the "selected" and "normal" states, so
        /// the state argument does not change this preview.
        /// </summary>
        private static void DrawTabPreview(Graphics g, Rectangle stage, XStyleItem item, StyleRepository repo, string state)
        {
            var normBag = item.GetEffectiveProperties("normal");
            var selBag = item.GetEffectiveProperties("selected");

            var rect = new Rectangle(stage.X + 10, stage.Y + 8, stage.Width - 20, stage.Height - 16);
            int tabH = 22;
            // Tabs are 22 px tall and up to 72 px wide, narrower when half the area is smaller.
            int tabW = Math.Min(72, (rect.Width / 2) - 2);

            var selRect = new Rectangle(rect.X, rect.Y, tabW, tabH);
            // The normal tab starts 2 px lower and is 2 px shorter, so the selected tab stands
            // above it; the content panel overlaps the tab bottoms by 1 px.
            var normRect = new Rectangle(selRect.Right + 2, rect.Y + 2, tabW, tabH - 2);
            var contentRect = new Rectangle(rect.X, selRect.Bottom - 1, rect.Width, rect.Height - tabH + 1);

            // The content panel is painted first so both tab buttons land on top of its upper
            // edge.
            using (var cPath = BuildBorderPath(contentRect, null))
            {
                DrawBackgroundAndImage(g, contentRect, cPath, normBag, repo);
                using var cPen = new Pen(Color.FromArgb(180, 190, 205));
                g.DrawRectangle(cPen, contentRect);
            }

            DrawTabButton(g, selRect, selBag, repo, "탭 1", true);
            DrawTabButton(g, normRect, normBag, repo, "탭 2", false);
        }

        /// <summary>
        /// Copies the tab's buttonbackground, buttongradation and buttonbordertype into the plain
        /// names the shared helpers read, plus color and font. This lets a tab button reuse the box
        /// drawing path.
        /// </summary>
        private static void DrawTabButton(Graphics g, Rectangle rect, CssPropertyBag bag, StyleRepository repo, string text, bool isSelected)
        {
            var btnBag = new CssPropertyBag();
            string? bg = bag.Get("buttonbackground"); if (bg != null) btnBag.Set("background", bg);
            string? grad = bag.Get("buttongradation"); if (grad != null) btnBag.Set("gradation", grad);
            string? bdr = bag.Get("buttonbordertype"); if (bdr != null) btnBag.Set("bordertype", bdr);
            string? col = bag.Get("color"); if (col != null) btnBag.Set("color", col);
            string? fnt = bag.Get("font"); if (fnt != null) btnBag.Set("font", fnt);

            using var path = BuildBorderPath(rect, btnBag.Get("bordertype"));
            DrawBackgroundAndImage(g, rect, path, btnBag, repo);
            DrawStyledText(g, rect, text, btnBag, "center middle");
        }

        /// <summary>
        /// Draws a horizontal stroke 16 px in from each stage side. Its color is the first color in
        /// strokepen, gray by default, and its width is the first integer, default 2, kept within
        /// 1–4 px.
        /// </summary>
        private static void DrawShapePreview(Graphics g, Rectangle stage, XStyleItem item, string state)
        {
            var bag = item.GetEffectiveProperties(state);
            Color col = ParseFirstColor(bag.Get("strokepen")) ?? Color.Gray;
            int thick = Math.Clamp(ParseFirstInt(bag.Get("strokepen"), 2), 1, 4);

            using var p = new Pen(col, thick);
            int cy = stage.Y + (stage.Height / 2);
            g.DrawLine(p, stage.X + 16, cy, stage.Right - 16, cy);
        }

        #endregion

        #region Core Drawing Utilities

        /// <summary>
        /// Fills rect, clipped to clipPath, in two layers: a linear gradation takes priority over a
        /// solid background color, and any resolved background image is drawn on top.
        /// </summary>
        private static void DrawBackgroundAndImage(Graphics g, Rectangle rect, GraphicsPath clipPath, CssPropertyBag bag, StyleRepository repo)
        {
            // An empty rectangle draws nothing and leaves the clip untouched.
            if (rect.Width <= 0 || rect.Height <= 0) return;

            using var priorClip = g.Clip;
            // Replacing the clip with the path cuts fill and image at rounded corners; the
            // caller's clip returns in the finally block.
            g.SetClip(clipPath, CombineMode.Replace);

            try
            {
                string bg = bag.Get("background");
                string grad = bag.Get("gradation");

                if (!string.IsNullOrWhiteSpace(grad) && grad.Contains("linear", StringComparison.OrdinalIgnoreCase))
                {
                    DrawLinearGradation(g, rect, grad);
                }
                else if (!string.IsNullOrWhiteSpace(bg) && !bg.Equals("transparent", StringComparison.OrdinalIgnoreCase) && !bg.Equals("none", StringComparison.OrdinalIgnoreCase))
                {
                    Color? bgCol = ParseFirstColor(bg);
                    // A background with alpha 0 or no parsable color paints no fill.
                    if (bgCol.HasValue && bgCol.Value.A > 0)
                    {
                        using var solidBrush = new SolidBrush(bgCol.Value);
                        g.FillRectangle(solidBrush, rect);
                    }
                }

                // Image placement comes from keywords in the background text, checked in this
                // order: stretch, repeat-x, repeat-y, left middle, left top or no-repeat,
                // otherwise a centered fit.
                string? imgFilename = CssStyleParser.ExtractImageRef(bg);
                if (!string.IsNullOrEmpty(imgFilename))
                {
                    var img = repo.ResolveImage(imgFilename);
                    if (img != null)
                    {
                        var m = RxStretch.Match(bg);
                        if (m.Success)
                        {
                            // For example "stretch 10,10" nine-slices the image with 10 px
                            // corners.
                            int sx = int.Parse(m.Groups["x"].Value);
                            int sy = int.Parse(m.Groups["y"].Value);
                            DrawNineSlice(g, img, rect, sx, sy);
                        }
                        else if (bg.Contains("repeat-x", StringComparison.OrdinalIgnoreCase))
                        {
                            // A horizontal tile strip as tall as the image (at most the box),
                            // vertically centered. Translating the brush starts the tiles at the
                            // strip's corner instead of the Graphics origin.
                            int h = Math.Min(img.Height, rect.Height);
                            int ty = rect.Y + ((rect.Height - h) / 2);
                            using var tb = new TextureBrush(img, WrapMode.Tile);
                            tb.TranslateTransform(rect.X, ty);
                            g.FillRectangle(tb, new Rectangle(rect.X, ty, rect.Width, h));
                        }
                        else if (bg.Contains("repeat-y", StringComparison.OrdinalIgnoreCase))
                        {
                            // The vertical counterpart: a tile column as wide as the image (at
                            // most the box), horizontally centered.
                            int w = Math.Min(img.Width, rect.Width);
                            int tx = rect.X + ((rect.Width - w) / 2);
                            using var tb = new TextureBrush(img, WrapMode.Tile);
                            tb.TranslateTransform(tx, rect.Y);
                            g.FillRectangle(tb, new Rectangle(tx, rect.Y, w, rect.Height));
                        }
                        else if (bg.Contains("left middle", StringComparison.OrdinalIgnoreCase))
                        {
                            // Natural size, 4 px from the left, vertically centered; a taller
                            // image overflows and is cut by the clip.
                            int imgY = rect.Y + ((rect.Height - img.Height) / 2);
                            g.DrawImage(img, rect.X + 4, imgY, img.Width, img.Height);
                        }
                        else if (bg.Contains("left top", StringComparison.OrdinalIgnoreCase) || bg.Contains("no-repeat", StringComparison.OrdinalIgnoreCase))
                        {
                            // Placed 4 px from the left and vertically centered, or top-aligned
                            // when taller, and squeezed into the box when larger. "left top"
                            // therefore also centers vertically when the image is shorter.
                            int imgY = rect.Y + Math.Max(0, (rect.Height - img.Height) / 2);
                            g.DrawImage(img, rect.X + 4, imgY, Math.Min(img.Width, rect.Width - 4), Math.Min(img.Height, rect.Height));
                        }
                        else
                        {
                            // With no placement keyword, the image is fitted and centered without
                            // being enlarged.
                            DrawCenteredFitImage(g, rect, img);
                        }
                    }
                }
            }
            finally
            {
                g.Clip = priorClip;
            }
        }

        /// <summary>
        /// Draws img into dest with sx by sy corners left unstretched. When dest is smaller than
        /// twice the corners plus 24 px, the slices go into a larger offscreen bitmap that is then
        /// shrunk into dest, so corners shrink in proportion. With 8 px corners and a 30x20 dest,
        /// 40x40 is needed, scale is max(1.33, 2.0) = 2.0, and a 60x40 bitmap is drawn into 30x20.
        /// </summary>
        private static void DrawNineSlice(Graphics g, Image img, Rectangle dest, int sx, int sy)
        {
            int imgW = img.Width;
            int imgH = img.Height;
            if (imgW <= 0 || imgH <= 0 || dest.Width <= 0 || dest.Height <= 0) return;

            // Non-positive corners on both axes mean a plain stretch of the whole image.
            if (sx <= 0 && sy <= 0)
            {
                g.DrawImage(img, dest);
                return;
            }

            int minW = (sx * 2) + 24;
            int minH = (sy * 2) + 24;

            if (dest.Width < minW || dest.Height < minH)
            {
                // 대상이 너무 작으면 큰 비트맵에 그린 뒤 축소
                float scale = Math.Max(minW / (float)dest.Width, minH / (float)dest.Height);
                // The bitmap is capped at 800x400; the lower bound min(minW, 800) keeps Clamp's
                // minimum no larger than its maximum.
                int bmpW = Math.Clamp((int)Math.Ceiling(dest.Width * scale), Math.Min(minW, 800), 800);
                int bmpH = Math.Clamp((int)Math.Ceiling(dest.Height * scale), Math.Min(minH, 400), 400);

                using var pattern = new Bitmap(bmpW, bmpH);
                using (var pg = Graphics.FromImage(pattern))
                {
                    pg.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    DrawNineSliceCore(pg, img, new Rectangle(0, 0, bmpW, bmpH), sx, sy);
                }

                g.DrawImage(pattern, dest);
            }
            else
            {
                DrawNineSliceCore(g, img, dest, sx, sy);
            }
        }

        /// <summary>
        /// Copies nine regions: corners at natural size, edges stretched along one axis, and the
        /// center stretched both ways. Corner sizes are limited to half the image and half the
        /// destination, and right and bottom mirror left and top.
        /// </summary>
        private static void DrawNineSliceCore(Graphics g, Image img, Rectangle dest, int sx, int sy)
        {
            // Blit skips any empty or negative region, which occurs when the corners use up the
            // whole source or destination.
            void Blit(int dx, int dy, int dw, int dh, int ux, int uy, int uw, int uh)
            {
                if (dw <= 0 || dh <= 0 || uw <= 0 || uh <= 0) return;
                g.DrawImage(img, new Rectangle(dx, dy, dw, dh), ux, uy, uw, uh, GraphicsUnit.Pixel);
            }

            // A 30x30 image with 10 px corners into 100x40 keeps 10x10 corners, stretches the 10
            // px top and bottom edges to 80 px, and stretches the 10x10 center to 80x20.
            int imgW = img.Width;
            int imgH = img.Height;
            int left = Math.Clamp(sx, 0, Math.Min(imgW / 2, dest.Width / 2));
            int top = Math.Clamp(sy, 0, Math.Min(imgH / 2, dest.Height / 2));
            int right = left;
            int bottom = top;
            int srcMidW = Math.Max(0, imgW - left - right);
            int srcMidH = Math.Max(0, imgH - top - bottom);
            int dstMidW = Math.Max(0, dest.Width - left - right);
            int dstMidH = Math.Max(0, dest.Height - top - bottom);

            // Four corners, copied without scaling.
            Blit(dest.X, dest.Y, left, top, 0, 0, left, top);
            Blit(dest.Right - right, dest.Y, right, top, imgW - right, 0, right, top);
            Blit(dest.X, dest.Bottom - bottom, left, bottom, 0, imgH - bottom, left, bottom);
            Blit(dest.Right - right, dest.Bottom - bottom, right, bottom, imgW - right, imgH - bottom, right, bottom);

            // Top and bottom edges stretch horizontally; left and right edges stretch vertically.
            Blit(dest.X + left, dest.Y, dstMidW, top, left, 0, srcMidW, top);
            Blit(dest.X + left, dest.Bottom - bottom, dstMidW, bottom, left, imgH - bottom, srcMidW, bottom);
            Blit(dest.X, dest.Y + top, left, dstMidH, 0, top, left, srcMidH);
            Blit(dest.Right - right, dest.Y + top, right, dstMidH, imgW - right, top, right, srcMidH);

            // The center fills what is left in both directions.
            Blit(dest.X + left, dest.Y + top, dstMidW, dstMidH, left, top, srcMidW, srcMidH);
        }

        /// <summary>
        /// Takes the first two hex colors outside stop brackets as start and end, plus any "[pct%
        /// #color]" stops, and fills rect with a horizontal or vertical linear gradient.
        /// </summary>
        private static void DrawLinearGradation(Graphics g, Rectangle rect, string gradVal)
        {
            var stops = new List<(float Offset, Color Col)>();
            foreach (Match m in RxGradStop.Matches(gradVal))
            {
                if (int.TryParse(m.Groups["pct"].Value, out int pct) && TryParseHexColor(m.Groups["col"].Value, out var col))
                {
                    // Stop offsets stay within 0.01–0.99, so they never take the 0 and 1 positions
                    // reserved for the start and end colors.
                    stops.Add((Math.Clamp(pct / 100f, 0.01f, 0.99f), col));
                }
            }

            // Stop markup is removed first so stop colors are not taken as the start or end color.
            string cleanMarkup = RxGradStop.Replace(gradVal, "");
            var colors = new List<Color>();
            foreach (Match m in RxHexColor.Matches(cleanMarkup))
            {
                if (TryParseHexColor(m.Value, out var col)) colors.Add(col);
            }

            // One color gives a solid fill; with none, nothing is drawn.
            if (colors.Count < 2)
            {
                if (colors.Count == 1)
                {
                    using var singleBrush = new SolidBrush(colors[0]);
                    g.FillRectangle(singleBrush, rect);
                }
                return;
            }

            // The gradient is horizontal only when the text contains "100,0" literally, as in "0,0
            // 100,0"; anything else is vertical.
            var mode = gradVal.Contains("100,0", StringComparison.Ordinal) ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            using var linBrush = new LinearGradientBrush(rect, colors[0], colors[1], mode);

            // With stops, InterpolationColors replaces the two-color blend, and ColorBlend needs
            // its first position at 0 and last at 1, so the endpoints are added. "#ffffff #000000
            // [50% #ff0000]" gives positions 0, 0.5 and 1 with white, red and black.
            if (stops.Count > 0)
            {
                stops.Insert(0, (0f, colors[0]));
                stops.Add((1f, colors[1]));
                // Sorting orders stops written out of sequence; the clamp above keeps the
                // endpoints first and last.
                stops.Sort((a, b) => a.Offset.CompareTo(b.Offset));

                var blend = new ColorBlend(stops.Count)
                {
                    Positions = new float[stops.Count],
                    Colors = new Color[stops.Count]
                };
                for (int i = 0; i < stops.Count; i++)
                {
                    blend.Positions[i] = stops[i].Offset;
                    blend.Colors[i] = stops[i].Col;
                }
                linBrush.InterpolationColors = blend;
            }

            g.FillRectangle(linBrush, rect);
        }

        /// <summary>
        /// Strokes path with the first color in borderVal at a width taken from its first integer,
        /// kept within 1–3 px. "none", "0", values starting with "0 ", and a missing or fully
        /// transparent color draw nothing. "1 solid #aabbcc" gives a 1 px #aabbcc pen.
        /// </summary>
        private static void DrawBorder(Graphics g, Rectangle rect, GraphicsPath path, string? borderVal)
        {
            if (string.IsNullOrWhiteSpace(borderVal)) return;
            if (borderVal.Equals("none", StringComparison.OrdinalIgnoreCase) || borderVal.StartsWith("0 ", StringComparison.Ordinal) || borderVal == "0") return;

            Color? col = ParseFirstColor(borderVal);
            if (!col.HasValue || col.Value.A == 0) return;

            int thick = Math.Clamp(ParseFirstInt(borderVal, 1), 1, 3);
            using var pen = new Pen(col.Value, thick);
            g.DrawPath(pen, path);
        }

        /// <summary>
        /// Returns a new path that the caller disposes: a rounded rectangle when borderType holds a
        /// round spec with a positive radius, else the plain rectangle.
        /// </summary>
        private static GraphicsPath BuildBorderPath(Rectangle rect, string? borderType)
        {
            var path = new GraphicsPath();
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                // An empty rectangle still yields a 1x1 figure, so SetClip and DrawPath always
                // receive a figure.
                path.AddRectangle(new Rectangle(rect.X, rect.Y, 1, 1));
                return path;
            }

            if (!string.IsNullOrWhiteSpace(borderType))
            {
                var m = RxRound.Match(borderType);
                if (m.Success)
                {
                    int rx = int.Parse(m.Groups["rx"].Value);
                    int ry = int.Parse(m.Groups["ry"].Value);
                    // The radius is the smaller of rx and ry, capped at half the width and half
                    // the height; "round 6,4" on a 100x26 box gives 4.
                    int rad = Math.Min(Math.Min(rx, ry), Math.Min(rect.Width / 2, rect.Height / 2));

                    if (rad > 0)
                    {
                        // Naming any corner keyword rounds only the named corners; naming none
                        // rounds all four.
                        bool isPartial = borderType.Contains("lefttop", StringComparison.OrdinalIgnoreCase) ||
                                         borderType.Contains("righttop", StringComparison.OrdinalIgnoreCase) ||
                                         borderType.Contains("leftbottom", StringComparison.OrdinalIgnoreCase) ||
                                         borderType.Contains("rightbottom", StringComparison.OrdinalIgnoreCase);

                        bool isLT = !isPartial || borderType.Contains("lefttop", StringComparison.OrdinalIgnoreCase);
                        bool isRT = !isPartial || borderType.Contains("righttop", StringComparison.OrdinalIgnoreCase);
                        bool isRB = !isPartial || borderType.Contains("rightbottom", StringComparison.OrdinalIgnoreCase);
                        bool isLB = !isPartial || borderType.Contains("leftbottom", StringComparison.OrdinalIgnoreCase);

                        int d = rad * 2;
                        // Arcs run clockwise from the top-left. A square corner adds a zero-length
                        // line at the corner point so the neighboring edges meet there; "round 6,4
                        // lefttop righttop" rounds only the top corners.
                        if (isLT) path.AddArc(rect.X, rect.Y, d, d, 180, 90); else path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
                        if (isRT) path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90); else path.AddLine(rect.Right, rect.Y, rect.Right, rect.Y);
                        if (isRB) path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90); else path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
                        if (isLB) path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90); else path.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);
                        path.CloseFigure();
                        return path;
                    }
                }
            }

            path.AddRectangle(rect);
            return path;
        }

        /// <summary>
        /// Draws the icon at natural size, centered by default. "left" or "right" in imageAlign
        /// moves it 6 px from that side, and the vertical position always stays centered.
        /// </summary>
        private static void DrawOverlayIcon(Graphics g, Rectangle rect, Image icon, string? imageAlign, string? imagePadding)
        {
            string align = (imageAlign ?? "center middle").ToLowerInvariant();
            int x = rect.X + ((rect.Width - icon.Width) / 2);
            int y = rect.Y + ((rect.Height - icon.Height) / 2);

            if (align.Contains("left")) x = rect.X + 6;
            else if (align.Contains("right")) x = rect.Right - icon.Width - 6;

            g.DrawImage(icon, x, y, icon.Width, icon.Height);
        }

        /// <summary>
        /// Natural size centered on rect; a larger image gets negative offsets and spills past
        /// rect.
        /// </summary>
        private static void DrawCenteredImage(Graphics g, Rectangle rect, Image img)
        {
            int x = rect.X + ((rect.Width - img.Width) / 2);
            int y = rect.Y + ((rect.Height - img.Height) / 2);
            g.DrawImage(img, x, y, img.Width, img.Height);
        }

        /// <summary>
        /// Scales to fit while keeping the aspect ratio but never enlarges, and each side stays at
        /// least 1 px. A 64x32 image in 40x40 scales by 0.625 to 40x20 at a 10 px vertical offset.
        /// </summary>
        private static void DrawCenteredFitImage(Graphics g, Rectangle rect, Image img)
        {
            float scale = Math.Min(1.0f, Math.Min((float)rect.Width / img.Width, (float)rect.Height / img.Height));
            int w = Math.Max(1, (int)(img.Width * scale));
            int h = Math.Max(1, (int)(img.Height * scale));
            int x = rect.X + ((rect.Width - w) / 2);
            int y = rect.Y + ((rect.Height - h) / 2);
            g.DrawImage(img, x, y, w, h);
        }

        /// <summary>
        /// Draws one line of text with color, font, alignment and padding from bag, trimming with
        /// an ellipsis. The align property, or defaultAlign, sets horizontal placement (right,
        /// center, else left) and vertical placement (top, bottom, else middle).
        /// </summary>
        private static void DrawStyledText(Graphics g, Rectangle rect, string text, CssPropertyBag bag, string defaultAlign = "left middle", StyleRepository? repo = null)
        {
            // Text defaults to a dark gray when no color parses.
            Color col = ParseFirstColor(bag.Get("color")) ?? Color.FromArgb(51, 51, 51);
            using var fontObj = ParsePreviewFont(bag.Get("font"));

            string align = (bag.Get("align") ?? defaultAlign).ToLowerInvariant();
            using var sf = new StringFormat
            {
                Alignment = align.Contains("right") ? StringAlignment.Far : align.Contains("center") ? StringAlignment.Center : StringAlignment.Near,
                LineAlignment = align.Contains("top") ? StringAlignment.Near : align.Contains("bottom") ? StringAlignment.Far : StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter,
                FormatFlags = StringFormatFlags.NoWrap
            };

            var (pT, pR, pB, pL) = ParsePadding(bag.Get("padding"));
            // Left-aligned text gets extra left room: at least 24 px when an image property is
            // set. Otherwise, with repo, a left-placed background image narrower than half the box
            // adds its width plus 8 px; the left inset is never under 6 px.
            if (align.Contains("left"))
            {
                if (!string.IsNullOrEmpty(bag.Get("image")))
                {
                    pL = Math.Max(pL, 24); // 아이콘 이미지 자리 확보용 왼쪽 여백
                }
                else if (repo != null)
                {
                    string bg = bag.Get("background");
                    if (!string.IsNullOrEmpty(bg) && (bg.Contains("left middle", StringComparison.OrdinalIgnoreCase) || bg.Contains("left top", StringComparison.OrdinalIgnoreCase)))
                    {
                        var bgImg = repo.ResolveImage(CssStyleParser.ExtractImageRef(bg));
                        if (bgImg != null && bgImg.Width < rect.Width / 2)
                        {
                            pL = Math.Max(pL, bgImg.Width + 8);
                        }
                    }
                }
                pL = Math.Max(pL, 6);
            }

            // Padding is capped (left at half the width, right at a third, top and bottom at a
            // third of the height) and the text box is at least 10x10. A 128x30 box with padding
            // "4 8", left-aligned, gets an 8,4 inset and a 112x22 text box.
            var tRect = new Rectangle(rect.X + Math.Min(pL, rect.Width / 2), rect.Y + Math.Min(pT, rect.Height / 3), Math.Max(10, rect.Width - Math.Min(pL, rect.Width / 2) - Math.Min(pR, rect.Width / 3)), Math.Max(10, rect.Height - Math.Min(pT, rect.Height / 3) - Math.Min(pB, rect.Height / 3)));

            using var txtBrush = new SolidBrush(col);
            g.DrawString(text, fontObj, txtBrush, tRect, sf);
        }

        /// <summary>
        /// CSS shorthand order: one value for all sides, two for vertical then horizontal, three
        /// for top, sides and bottom, four or more for top, right, bottom and left, with extras
        /// ignored. Negatives become 0, so "2 -4" gives (2,0,2,0); no numbers gives zeros.
        /// </summary>
        private static (int top, int right, int bottom, int left) ParsePadding(string? padVal)
        {
            if (string.IsNullOrWhiteSpace(padVal)) return (0, 0, 0, 0);
            var parts = new List<int>(4);
            foreach (Match m in Regex.Matches(padVal, @"-?\d+"))
            {
                if (int.TryParse(m.Value, out int n)) parts.Add(Math.Max(0, n));
            }

            return parts.Count switch
            {
                1 => (parts[0], parts[0], parts[0], parts[0]),
                2 => (parts[0], parts[1], parts[0], parts[1]),
                3 => (parts[0], parts[1], parts[2], parts[1]),
                >= 4 => (parts[0], parts[1], parts[2], parts[3]),
                _ => (0, 0, 0, 0)
            };
        }

        /// <summary>
        /// Parses a comma-separated "family,size,..." value into a new Font the caller disposes.
        /// Dotum and Gulim become their Korean family names, Malgun and Nanum names map to the
        /// default family, and other names pass through. Size defaults to 9 and stays within
        /// 7.5–14; "bold", "underline" and "italic" anywhere add styles.
        /// </summary>
        private static Font ParsePreviewFont(string? fontVal)
        {
            string fam = "맑은 고딕";
            float sz = 9f;
            FontStyle styles = FontStyle.Regular;

            if (!string.IsNullOrWhiteSpace(fontVal))
            {
                var tk = fontVal.Split(',', StringSplitOptions.RemoveEmptyEntries);
                if (tk.Length >= 1)
                {
                    string f = tk[0].Trim();
                    fam = f.Equals("Dotum", StringComparison.OrdinalIgnoreCase) ? "돋움" :
                          f.Equals("Gulim", StringComparison.OrdinalIgnoreCase) ? "굴림" :
                          f.Contains("Malgun", StringComparison.OrdinalIgnoreCase) ? "맑은 고딕" :
                          f.Contains("Nanum", StringComparison.OrdinalIgnoreCase) || f.Contains("나눔") ? "맑은 고딕" : f;
                }
                // The size is parsed with the invariant culture, so "10.5" reads the same under
                // any locale.
                if (tk.Length >= 2 && float.TryParse(tk[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out float parsedSz))
                {
                    sz = Math.Clamp(parsedSz, 7.5f, 14f);
                }
                if (fontVal.Contains("bold", StringComparison.OrdinalIgnoreCase)) styles |= FontStyle.Bold;
                if (fontVal.Contains("underline", StringComparison.OrdinalIgnoreCase)) styles |= FontStyle.Underline;
                if (fontVal.Contains("italic", StringComparison.OrdinalIgnoreCase)) styles |= FontStyle.Italic;
            }

            // If the font cannot be created, the default family is used with the same size and
            // styles.
            try { return new Font(fam, sz, styles); } catch { return new Font("맑은 고딕", sz, styles); }
        }

        /// <summary>
        /// Returns the first hex color in the text. Otherwise it returns White, Black or Gray when
        /// that word appears anywhere, checked in that order, so "lightgray" gives Gray; otherwise
        /// null.
        /// </summary>
        public static Color? ParseFirstColor(string? cssVal)
        {
            if (string.IsNullOrWhiteSpace(cssVal)) return null;
            var m = RxHexColor.Match(cssVal);
            if (m.Success && TryParseHexColor(m.Value, out var col)) return col;
            if (cssVal.Contains("white", StringComparison.OrdinalIgnoreCase)) return Color.White;
            if (cssVal.Contains("black", StringComparison.OrdinalIgnoreCase)) return Color.Black;
            if (cssVal.Contains("gray", StringComparison.OrdinalIgnoreCase)) return Color.Gray;
            return null;
        }

        /// <summary>
        /// Accepts "#rgb", "#rrggbb" (opaque) and "#rrggbbaa", where the last pair is alpha. "#abc"
        /// becomes aabbcc, and "#11223380" has alpha 128. Any other length returns false and leaves
        /// Color.Empty.
        /// </summary>
        private static bool TryParseHexColor(string hexWithHash, out Color color)
        {
            color = Color.Empty;
            string hex = hexWithHash.TrimStart('#');
            if (hex.Length == 3) hex = $"{hex[0]}{hex[0]}{hex[1]}{hex[1]}{hex[2]}{hex[2]}";

            if (hex.Length == 6 && int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int rgb))
            {
                color = Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
                return true;
            }
            // Eight hex digits can exceed int range, as ffffffff does, so they are parsed as uint.
            if (hex.Length == 8 && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint rgba))
            {
                int r = (int)((rgba >> 24) & 0xFF), g = (int)((rgba >> 16) & 0xFF), b = (int)((rgba >> 8) & 0xFF), a = (int)(rgba & 0xFF);
                color = Color.FromArgb(a, r, g, b);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first integer, sign included, found anywhere in val, else fallback; "2 solid
        /// #000" gives 2.
        /// </summary>
        private static int ParseFirstInt(string? val, int fallback)
        {
            if (string.IsNullOrWhiteSpace(val)) return fallback;
            var m = Regex.Match(val, @"-?\d+");
            return m.Success && int.TryParse(m.Value, out int v) ? v : fallback;
        }

        #endregion
    }
}
