/*
 * Exercises the style gallery and its repository against a throwaway webapps folder built in the
 * constructor: a css sheet, a theme sheet, a typedef declaring an image service, and small PNGs
 * whose widths (10, 12, 14) show which file a lookup resolved. Each test starts clean: favorites
 * and recent-use files beside the binaries are deleted, and WEBAPPS_PATH points at the temp folder
 * before config reloads. Tests drive the gallery through named controls and reflected mouse
 * handlers, then check what a fresh StyleRepository reads back.
 */
using System.Reflection;
using JeusManager;

namespace JeusManager.Tests
{
    public class StyleGalleryTests : IDisposable
    {
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Each test instance gets its own folder name, so runs never share files.
        /// </summary>
        private readonly string _webapps = Path.Combine(Path.GetTempPath(), "jm_style_" + Guid.NewGuid().ToString("N"));

        public StyleGalleryTests()
        {
            // Favorites and recent use persist beside the binaries, so an earlier test's stars and
            // history would otherwise change the counts here.
            File.Delete(Path.Combine(Dir, "style_favorites.ini"));
            File.Delete(Path.Combine(Dir, "style_recent.ini"));
            Directory.CreateDirectory(Path.Combine(_webapps, "css"));
            Directory.CreateDirectory(Path.Combine(_webapps, "xtheme", "images"));
            Directory.CreateDirectory(Path.Combine(_webapps, "images"));
            Directory.CreateDirectory(Path.Combine(_webapps, "svc", "img"));
            File.WriteAllText(Path.Combine(_webapps, "css", "default.css"), @"/* 공용 */
Button.btn_a { background: url('theme://images/a.png'); }
Button.btn_gone { background: url('theme://images/none.png'); }
Combo.cmb_c { border: 1px solid #cccccc; }
Combo.cmb_c > #dropbutton { image: url('images/c.png'); }
Edit.edt_b { image: url('IMG::b.png'); imagealign: right middle; }");
            // The theme sheet is read after css/, so its color wins for the shared key.
            File.WriteAllText(Path.Combine(_webapps, "xtheme", "core_theme.css"), @"
Button.btn_a { color: #123456; }
Static.sta_d { color: #333333; }");
            // Maps the IMG:: prefix to ./svc/img/ under the webapps folder.
            File.WriteAllText(Path.Combine(_webapps, "default_typedef.xml"),
                "<TypeDefinition><Services><Service prefixid=\"IMG\" type=\"file\" url=\"./svc/img/\"/></Services></TypeDefinition>");
            SavePng(Path.Combine(_webapps, "xtheme", "images", "a.png"), 10);
            SavePng(Path.Combine(_webapps, "svc", "img", "b.png"), 12);
            SavePng(Path.Combine(_webapps, "images", "c.png"), 14);
            GlobalConfig.SetIniValue("WEBAPPS_PATH", _webapps);
            GlobalConfig.LoadIni();
        }

        public void Dispose()
        {
            try { Directory.Delete(_webapps, true); } catch { }
        }

        /// <summary>
        /// Every image is 6 pixels high; only the width is asserted.
        /// </summary>
        private static void SavePng(string path, int width)
        {
            using var bmp = new Bitmap(width, 6);
            bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        }

        private static (Form form, UcStyleGallery uc) ShowGallery()
        {
            var uc = new UcStyleGallery { Dock = DockStyle.Fill };
            var form = new Form { ClientSize = new Size(1100, 760) };
            form.Controls.Add(uc);
            form.Show();
            var summary = Ui.Find<Label>(uc, "lblSummary");
            // The summary is polled until it reports 5 of 5, with its current text as the failure
            // message.
            Assert.True(Ui.WaitFor(() => summary.Text == "표시 5 / 전체 5개"), summary.Text);
            return (form, uc);
        }

        /// <summary>Clicks the panel as the mouse would: a card's middle, or its star.</summary>
        private static void ClickCard(StyleGalleryPanel panel, int index, bool star = false, bool twice = false)
        {
            // Mirrors the panel's grid: a 12-pixel margin, cards every 208 pixels across and 140
            // down, at least one column. At a 1000-pixel width, (1000-12)/208 gives 4 columns, so
            // index 5 lands at column 1, row 1: x=220, y=152.
            int cols = Math.Max(1, (panel.ClientSize.Width - 12) / 208);
            int x = 12 + (index % cols) * 208, y = 12 + (index / cols) * 140;
            // The body hit point is 98,40 into the card and the star is 182,112; a double click
            // sends a click count of 2 to OnMouseDoubleClick.
            var args = new MouseEventArgs(MouseButtons.Left, twice ? 2 : 1, star ? x + 182 : x + 98, star ? y + 112 : y + 40, 0);
            string method = twice ? "OnMouseDoubleClick" : "OnMouseClick";
            typeof(StyleGalleryPanel).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(panel, new object[] { args });
            // Pumps queued messages so the handlers' UI updates show before asserting.
            Application.DoEvents();
        }

        [Fact]
        public void GalleryListsCssAndXthemeStyles_AndImagesResolveByThemePrefixAndPlainUrl()
        {
            var (form, uc) = ShowGallery();
            try
            {
                // Only Button.btn_gone names an image that is not there.
                Ui.Find<CheckBox>(uc, "chkHideMissing").Checked = true;
                // Hiding cards whose image is missing leaves four of five.
                Assert.Equal("표시 4 / 전체 5개", Ui.Find<Label>(uc, "lblSummary").Text);
            }
            finally { form.Dispose(); }

            // A separate repository reads the same configuration, so these checks do not depend on
            // the gallery.
            using var repo = new StyleRepository();
            repo.Reload();
            Assert.Equal(_webapps, repo.WebappsPath);
            // The #dropbutton part rule adds no key of its own, leaving five.
            Assert.Equal(new[] { "Button.btn_a", "Button.btn_gone", "Combo.cmb_c", "Edit.edt_b", "Static.sta_d" }, repo.AllStyles.Select(s => s.UniqueKey));
            // btn_a's color comes from the theme sheet, not default.css.
            Assert.Equal("#123456", repo.AllStyles[0].GetEffectiveProperties().Get("color"));

            Assert.Equal(10, repo.ResolveImage("theme://images/a.png")!.Width);
            Assert.Equal(12, repo.ResolveImage("IMG::b.png")!.Width);   // through the typedef's Service url
            // A plain relative url resolves from the webapps root.
            Assert.Equal(14, repo.ResolveImage("images/c.png")!.Width);
            // Repeated lookups return the same cached instance.
            Assert.Same(repo.ResolveImage("images/c.png"), repo.ResolveImage("images/c.png"));
            Assert.Null(repo.ResolveImage("theme://images/none.png"));
            Assert.Null(repo.ResolveImage("NOPE::b.png"));               // a prefix no Service declares
            Assert.Null(repo.ResolveImage(null));

            // A stretch inset wider than the offscreen bitmap allows still draws on a small stage.
            var stretched = new Dictionary<string, XStyleItem>();
            // The style is parsed into a private dictionary so the repository's list is untouched;
            // the only check is that DrawPreview finishes without throwing on the oversized inset.
            CssStyleParser.ParseInto("Button.btn_s { background: url('theme://images/a.png') stretch 4,200; }", "default.css", stretched);
            using (var bmp = new Bitmap(160, 60))
            using (var g = Graphics.FromImage(bmp))
                StylePreviewRenderer.DrawPreview(g, new Rectangle(0, 0, 160, 60), stretched["Button.btn_s"], repo, "normal");

            // A webapps folder that is not there gives an empty list.
            GlobalConfig.SetIniValue("WEBAPPS_PATH", Path.Combine(_webapps, "missing"));
            // Reload reads WEBAPPS_PATH again, so the path change takes effect here.
            repo.Reload();
            Assert.Empty(repo.AllStyles);
            Assert.Null(repo.ResolveImage("theme://images/a.png"));
        }

        [Fact]
        public void CardClickStarAndDoubleClick_FillInspectorAndKeepFavouritesAndRecentUseForANewRepository()
        {
            var (form, uc) = ShowGallery();
            try
            {
                var panel = Ui.Find<StyleGalleryPanel>(uc, "galleryPanel");
                // Card indexes follow the key order above: 0 btn_a, 1 btn_gone, 2 cmb_c, 3 edt_b.
                ClickCard(panel, 2);
                Assert.Equal("Combo.cmb_c", Ui.Find<Label>(uc, "lblDetailClass").Text);

                // Starring card 3 marks Edit.edt_b as a favorite.
                ClickCard(panel, 3, star: true);
                Ui.Find<CheckBox>(uc, "chkFavOnly").Checked = true;
                Assert.Equal("표시 1 / 전체 5개", Ui.Find<Label>(uc, "lblSummary").Text);
                Ui.Find<CheckBox>(uc, "chkFavOnly").Checked = false;

                // A double click copies the style and records its use; cmb_c is used and then
                // btn_a, so btn_a ends up most recent.
                ClickCard(panel, 2, twice: true);
                ClickCard(panel, 0, twice: true);
                Assert.Contains("[btn_a] 클립보드에 복사되었습니다", Ui.Find<Label>(uc, "lblStatus").Text);
                Ui.Find<CheckBox>(uc, "chkMruOnly").Checked = true;
                Assert.Equal("표시 2 / 전체 5개", Ui.Find<Label>(uc, "lblSummary").Text);
            }
            finally { form.Dispose(); }

            // New repositories read favorites and recent use back from the ini files, which proves
            // both were saved.
            using (var repo = new StyleRepository())
            {
                Assert.True(repo.IsFavorite("Edit.edt_b"));
                Assert.False(repo.IsFavorite("Combo.cmb_c"));
                // The list runs from most recent to least recent.
                Assert.Equal(new[] { "Button.btn_a", "Combo.cmb_c" }, repo.MruKeys);
                // A key used again moves to the front once, whatever its letter case.
                repo.RecordRecentUsage("combo.CMB_C");
                Assert.Equal(new[] { "combo.CMB_C", "Button.btn_a" }, repo.MruKeys);
                // Toggling an existing favorite removes it and returns false.
                Assert.False(repo.ToggleFavorite("Edit.edt_b"));
            }
            // Both the new casing and the removed favorite persist into the next repository.
            using (var repo = new StyleRepository())
            {
                Assert.False(repo.IsFavorite("Edit.edt_b"));
                Assert.Equal(new[] { "combo.CMB_C", "Button.btn_a" }, repo.MruKeys);
            }
        }

        [Fact]
        public void WatcherReloadsAndRaisesAfterCssOrThemeImageEdit_ButReloadItselfRaisesNothing()
        {
            using var repo = new StyleRepository();
            int raised = 0;
            repo.StylesReloaded += (s, e) => Interlocked.Increment(ref raised);
            // An explicit Reload must not raise StylesReloaded; the pause gives any delayed
            // watcher event time to show up before the check.
            repo.Reload();
            Assert.Equal(10, repo.ResolveImage("theme://images/a.png")!.Width);
            Thread.Sleep(1500);
            Assert.Equal(0, raised);

            // Editing a watched css file should cause one automatic reload and event within ten
            // seconds.
            File.AppendAllText(Path.Combine(_webapps, "css", "default.css"), "\nButton.btn_new { color: #ff0000; }\n");
            Assert.True(Ui.WaitFor(() => raised == 1, 10000));
            Assert.Contains(repo.AllStyles, s => s.UniqueKey == "Button.btn_new");

            // A changed theme image is read again after the automatic reload.
            SavePng(Path.Combine(_webapps, "xtheme", "images", "a.png"), 20);
            Assert.True(Ui.WaitFor(() => raised == 2, 10000));
            // The new width of 20 shows the cached image was dropped on reload.
            Assert.Equal(20, repo.ResolveImage("theme://images/a.png")!.Width);
        }
    }
}
