/*
 * Drives the main window of the manager through reflection where it has no public hook: the
 * private key handler, the private tray menu field and the grid's protected double-click method.
 * OpenForm writes two INI keys before it builds and shows the form, so every test starts with
 * consent already stored. The consent test instead deletes the INI file first and never shows the
 * form. The tests share the INI file, the recent-projects file in the app folder and a global
 * wakeup event with any other form still alive in the process.
 */
using System.Reflection;
using JeusManager;
using JeusManager.UI;

namespace JeusManager.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Builds a fresh, shown window for one test; the caller's using disposes it.
        /// </summary>
        private static JeusSeverManagerForm OpenForm()
        {
            GlobalConfig.EnsureDefaultIni();
            // Written before the constructor runs because, as FirstStartAsksForConsent shows, the
            // consent question is asked inside the constructor; with consent stored, no message
            // box appears here.
            GlobalConfig.SaveAllIniSettings(new Dictionary<string, string> { { "TELEMETRY_CONSENT", "true" }, { "AUTO_START_JEUS", "false" } });
            var form = new JeusSeverManagerForm();
            form.Show();
            Ui.Pump(200);
            return form;
        }

        /// <summary>
        /// Calls the private KeyDown handler directly, with the form as sender, so the result does
        /// not depend on which control has keyboard focus. A renamed handler makes GetMethod return
        /// null and Invoke then fails.
        /// </summary>
        private static void Press(Form form, Keys key)
            => typeof(JeusSeverManagerForm).GetMethod("JeusSeverManagerForm_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)!
                .Invoke(form, new object[] { form, new KeyEventArgs(key) });

        [Fact]
        public void EachSidebarEntryOpensItsScreen_AndF1OpensHelp()
        {
            using var form = OpenForm();
            var tabs = Ui.Find<ModernTabControl>(form, "tabMain");
            // Pairs of sidebar button name and the tab page it must select. No two neighbours
            // share a page, so every click is checked as a real switch, and Home comes last.
            var pages = new[]
            {
                ("btnNavJeus", "tpJeusServer"), ("btnNavUiBuild", "tpUiBuilder"), ("btnNavJavaBuild", "tpJavaBuilder"),
                ("btnNavJavaCreate", "tpCreateJavaProject"), ("btnNavMethodCreate", "tpCreateMethod"), ("btnNavAntBuild", "tpAntBuild"),
                ("btnNavVscode", "tpDevChange"), ("btnNavSetting", "tpSetting"), ("btnNavHelp", "tpHelp"),
                ("btnNavSourceFinder", "tpSourceFinder"), ("btnNavSqlViewer", "tpSqlViewer"), ("btnNavJeusConfigAnalyzer", "tpJeusConfigAnalyzer"),
                ("btnNavStyleGallery", "tpStyleGallery"), ("btnNavFeedback", "tpFeedback"), ("btnNavHome", "tpHomeDashboard")
            };
            foreach (var (button, page) in pages)
            {
                Ui.Find<Button>(form, button).PerformClick();
                Assert.Equal(page, tabs.SelectedTab.Name);
            }

            // The last click selected the home page, so this proves F1 itself moved to the help
            // page.
            Press(form, Keys.F1);
            Assert.Equal("tpHelp", tabs.SelectedTab.Name);
        }

        [Fact]
        public void F2TurnsTheScreensDarkAndBack_WhileTheSidebarStaysDark()
        {
            using var form = OpenForm();
            var tabs = Ui.Find<ModernTabControl>(form, "tabMain");
            var sidebar = Ui.Find<Panel>(form, "pnlSidebar");
            // Taken before either F2 press, so the final assert shows that both toggles left the
            // sidebar colour unchanged.
            var sidebarBack = sidebar.BackColor;

            Press(form, Keys.F2);
            Assert.True(tabs.IsDarkMode);
            // The settings page stands as the sample content page: dark mode paints it RGB
            // 30,30,30 and light mode paints it white.
            Assert.Equal(Color.FromArgb(30, 30, 30), Ui.Find<TabPage>(form, "tpSetting").BackColor);

            Press(form, Keys.F2);
            Assert.False(tabs.IsDarkMode);
            Assert.Equal(Color.White, Ui.Find<TabPage>(form, "tpSetting").BackColor);
            Assert.Equal(sidebarBack, sidebar.BackColor);
        }

        [Fact]
        public void AHiddenWindowComesBackFromTheTrayMenuAndFromTheWakeupEvent()
        {
            using var form = OpenForm();
            form.Hide();
            // The tray menu's open item is a private field, read by name; the window is hidden
            // first so that showing it again is the visible effect.
            var open = (ToolStripMenuItem)typeof(JeusSeverManagerForm).GetField("_menuOpen", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form)!;
            open.PerformClick();
            Assert.True(form.Visible);

            form.Hide();
            // Forms left by other tests share the event in this process: set it until ours wakes.
            using var wakeup = System.Threading.EventWaitHandle.OpenExisting("Global\\JeusManager_Wakeup_Event");
            // OpenExisting throws unless the named event already exists, so the form must have
            // created it; the short-circuit && checks Visible only after Set returns true, and the
            // wait gives up after 5000 ms.
            Assert.True(Ui.WaitFor(() => wakeup.Set() && form.Visible, 5000));
        }

        [Fact]
        public void DoubleClickingARecentDashboardRowOpensItsBuilderTab()
        {
            // Removing the recent-projects file first leaves exactly the two rows added below.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recent_projects.ini"));
            BuildHistoryManager.AddRecentProject("🖥️ UI 화면", "/w/ui");
            BuildHistoryManager.AddRecentProject("☕ Java 빌드", "/c/java");
            using var form = OpenForm();
            var tabs = Ui.Find<ModernTabControl>(form, "tabMain");
            var grid = Ui.Find<DataGridView>(form, "dgvRecent");
            Ui.Find<Button>(form, "btnNavHome").PerformClick();
            var doubleClick = typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)!;

            // Row 0 is the second, newer entry, so it opens the Java builder page; row 1 is the
            // older UI entry.
            doubleClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
            Assert.Equal("tpJavaBuilder", tabs.SelectedTab.Name);
            doubleClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 1) });
            Assert.Equal("tpUiBuilder", tabs.SelectedTab.Name);
        }

        [Fact]
        public void FirstStartAsksForConsent_AndYesStoresIt()
        {
            // Deleting the INI lets EnsureDefaultIni write a new default file, so this run starts
            // from the first-start state.
            File.Delete(GlobalConfig.INI_FILE_NAME);
            GlobalConfig.EnsureDefaultIni();
            GlobalConfig.LoadIni();

            // The answerer is installed before the constructor because the question is asked
            // during construction; Assert.Single also fails if a second box appears.
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.Yes))
            using (var form = new JeusSeverManagerForm())
            {
                Assert.Contains("정보 수집에 동의하십니까?", Assert.Single(mb.Texts));
            }

            // The Yes answer must have been saved to disk as the consent key set to true.
            Assert.Contains("TELEMETRY_CONSENT=true", File.ReadAllLines(GlobalConfig.INI_FILE_NAME));
        }
    }
}
