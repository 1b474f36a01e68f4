/*
 * Tests for the UI build screen, run against a real temp folder tree and a shown form. The
 * constructor builds a two-domain webapps source with files meant to be skipped, creates an empty
 * JEUS target, saves the INI settings through GlobalConfig, and only then creates the control.
 * Each test clicks a button, waits for it to re-enable, and then checks the target through
 * Deployed, the result grid through GridRows, or the build history. Dispose closes the form and
 * deletes the whole tree.
 */
using System.Diagnostics;
using JeusManager;

namespace JeusManager.Tests
{
    /// <summary>
    /// "UI 빌드" screen: a webapps tree of two domains (sales/order, hr/member) with the shared
    /// css/images/xtheme folders and root files, deployed into a JEUS layout
    /// (WORK_DIR = jeus/bin, target jeus/webhome/app_home/draletra/webapps).
    /// </summary>
    public sealed class UiBuilderTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per test instance gives each test its own empty tree, so a "(none)" result
        /// always means that test's deploy skipped the file.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "uib_" + Guid.NewGuid().ToString("N"));
        private readonly string webapps, order, member, draletra, target;
        private readonly Form form = new Form();
        private readonly UcUiBuilder uc;

        public UiBuilderTests()
        {
            webapps = Path.Combine(root, "webapps");
            order = Path.Combine(webapps, "sales", "order");
            member = Path.Combine(webapps, "hr", "member");
            draletra = Path.Combine(root, "jeus", "webhome", "app_home", "draletra");
            target = Path.Combine(draletra, "webapps");
            Write(webapps, "css/common.css", "Button{}");
            // Subversion metadata inside a shared folder, which the common deploy must leave out.
            Write(webapps, "css/.svn/entries", "meta");
            Write(webapps, "images/logo.png", "png");
            Write(webapps, "xtheme/default/theme.xtheme", "theme");
            Write(webapps, "default.xadl", "<ADL/>");
            Write(order, "forms/order.xfdl", "<Form v1/>");
            Write(order, "forms/order.xjs", "var a;");
            // Both the .bak file and the .vs folder are expected to be absent after a selected
            // deploy.
            Write(order, "forms/old.bak", "old");
            Write(order, ".vs/state", "ide");
            // The map file goes outside webapps, to draletra/maps/sales/order_map.xml, so it is
            // sorted by domain rather than by project.
            Write(order, "src/conf/maps/order_map.xml", "<maps/>");
            Write(member, "forms/member.xfdl", "<Form m1/>");
            Directory.CreateDirectory(Path.Combine(root, "jeus", "bin"));
            Directory.CreateDirectory(target);

            GlobalConfig.SaveAllIniSettings(new Dictionary<string, string>
            {
                { "WORK_DIR", Path.Combine(root, "jeus", "bin") }, { "WEBAPPS_PATH", webapps }, { "MAX_PARALLEL_THREADS", "4" }
            });
            uc = new UcUiBuilder();
            form.Controls.Add(uc);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // A failed cleanup is swallowed so it cannot fail a test whose assertions already
            // passed.
            try { Directory.Delete(root, true); } catch { }
        }

        private static void Write(string dir, string rel, string text)
        {
            string path = Path.Combine(dir, rel);
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// Missing files read as "(none)", so one string equality checks both the content and the
        /// absence of a file.
        /// </summary>
        private string Deployed(string rel) { string p = Path.Combine(target, rel); return File.Exists(p) ? File.ReadAllText(p) : "(none)"; }

        private void Click(string buttonName)
        {
            // Single throws if the name matches no control or more than one, which fails the test
            // at once.
            var button = Ui.Find<Button>(uc, buttonName);
            button.PerformClick();
            // Completion is read from the button's Enabled state, with messages pumped while
            // waiting so the control's UI-thread updates can run.
            Assert.True(Ui.WaitFor(() => button.Enabled, 20000), buttonName + " did not finish");
        }

        /// <summary>
        /// Joins cells 1, 2 and 5 with spaces, so the tests can match a row with StartsWith or
        /// Contains.
        /// </summary>
        private List<string> GridRows() => Ui.Find<DataGridView>(uc, "dgvResult").Rows.Cast<DataGridViewRow>()
            .Select(r => $"{r.Cells[1].Value} {r.Cells[2].Value} {r.Cells[5].Value}").ToList();

        private static void Run(string dir, string exe, string args)
        {
            var psi = new ProcessStartInfo(exe, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using var p = Process.Start(psi)!;
            // stderr is drained asynchronously while stdout is read to the end, so a full error
            // pipe cannot block the child process.
            p.StandardError.ReadToEndAsync();
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, $"{exe} {args} failed");
        }

        [Fact]
        public void CommonDeploy_CopiesSharedFoldersAndRootFiles_ButNoProjectsOrSvnFolders()
        {
            Click("btnDeployBase");

            Assert.Equal("Button{}", Deployed("css/common.css"));
            Assert.Equal("png", Deployed("images/logo.png"));
            Assert.Equal("theme", Deployed("xtheme/default/theme.xtheme"));
            Assert.Equal("<ADL/>", Deployed("default.xadl"));
            Assert.Equal("(none)", Deployed("css/.svn/entries"));
            Assert.False(Directory.Exists(Path.Combine(target, "sales")));
        }

        [Fact]
        public void SelectedDeploy_CopiesCheckedProjectsNewerOnly_AllWithForce_AndRecordsTheDeploy()
        {
            var tree = Ui.Find<TreeView>(uc, "tvTarget");
            // Unchecks the first node under "hr" (member), which leaves only sales/order selected.
            tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "hr").Nodes[0].Checked = false;
            // Success[6] is today's count, per the check below. It is read beforehand because the
            // history outlasts a single test, so only the difference is asserted.
            int successBefore = BuildHistoryManager.GetLast7DaysStats().Success[6];

            Click("btnStartDeploy");

            Assert.Equal("<Form v1/>", Deployed("sales/order/forms/order.xfdl"));
            Assert.Equal("var a;", Deployed("sales/order/forms/order.xjs"));
            Assert.Equal("<maps/>", File.ReadAllText(Path.Combine(draletra, "maps", "sales", "order_map.xml")));
            Assert.Equal("(none)", Deployed("sales/order/forms/old.bak"));
            Assert.Equal("(none)", Deployed("sales/order/.vs/state"));
            Assert.Equal("(none)", Deployed("hr/member/forms/member.xfdl"));
            // The three updated files are order.xfdl, order.xjs and order_map.xml, the ones left
            // once the .bak file and the .vs folder are excluded.
            Assert.StartsWith("order ⚡ 동기화됨 📄 3개 파일 갱신됨", Assert.Single(GridRows()));

            // A server copy newer than the source is left alone, unless the force box is checked.
            string deployedXfdl = Path.Combine(target, "sales/order/forms/order.xfdl");
            File.WriteAllText(deployedXfdl, "<Form hotfix/>");
            // Dating the server copy one minute ahead makes it newer than the source, so a
            // newer-only deploy must skip it.
            File.SetLastWriteTime(deployedXfdl, DateTime.Now.AddMinutes(1));
            Click("btnStartDeploy");
            Assert.Equal("<Form hotfix/>", Deployed("sales/order/forms/order.xfdl"));
            Assert.StartsWith("order ⏭️ 최신상태", GridRows()[0]);

            Ui.Find<CheckBox>(uc, "chkForceBuild").Checked = true;
            Click("btnStartDeploy");
            // With force on, the older source overwrites the newer server file.
            Assert.Equal("<Form v1/>", Deployed("sales/order/forms/order.xfdl"));

            // The home dashboard reads these: three successful runs today, this project newest.
            Assert.Equal(successBefore + 3, BuildHistoryManager.GetLast7DaysStats().Success[6]);
            // Column 2 of the newest recent-project entry holds the project's full source path.
            Assert.Equal(order, BuildHistoryManager.GetRecentProjects()[0][2]);
        }

        [Fact]
        public void ChangedDeploy_CopiesOnlyWhatGitAndSvnReportModifiedOrAdded()
        {
            // Git repository at the domain, so its paths carry the "order/" prefix.
            string sales = Path.Combine(webapps, "sales");
            Run(sales, "git", "init -q");
            Run(sales, "git", "add -A");
            // Setting the identity with -c on this command means the commit needs no global git
            // configuration.
            Run(sales, "git", "-c user.name=t -c user.email=t@t commit -qm init");
            File.AppendAllText(Path.Combine(order, "forms/order.xjs"), "var b;");
            Write(order, "forms/new.xfdl", "<Form new/>");
            // new.xfdl is staged as added, while untracked.xfdl is never added, so only the first
            // should deploy.
            Run(sales, "git", "add order/forms/new.xfdl");
            Write(order, "forms/untracked.xfdl", "<Form u/>");

            // hr/member becomes a Subversion working copy with one modified file.
            string repo = Path.Combine(root, "svnrepo");
            Run(root, "svnadmin", $"create \"{repo}\"");
            Run(root, "svn", $"import -q -m init \"{member}\" \"file://{repo}/member\"");
            Directory.Delete(member, true);
            // Importing, deleting and checking the folder back out turns hr/member into a working
            // copy with a .svn folder.
            Run(root, "svn", $"checkout -q \"file://{repo}/member\" \"{member}\"");
            Write(member, "forms/member.xfdl", "<Form m2/>");
            // hr/plain is under no version control; leaving the screen and coming back lists it.
            Write(webapps, "hr/plain/forms/plain.xfdl", "<Form p/>");
            uc.Visible = false;
            uc.Visible = true;

            Click("btnSmartDeploy");

            Assert.Equal("var a;var b;", Deployed("sales/order/forms/order.xjs"));
            Assert.Equal("<Form new/>", Deployed("sales/order/forms/new.xfdl"));
            // order.xfdl is unchanged since the commit, so it is not deployed even though it
            // exists in the source.
            Assert.Equal("(none)", Deployed("sales/order/forms/order.xfdl"));
            Assert.Equal("(none)", Deployed("sales/order/forms/untracked.xfdl"));
            Assert.Equal("<Form m2/>", Deployed("hr/member/forms/member.xfdl"));
            Assert.False(Directory.Exists(Path.Combine(target, "hr/member/.svn")));
            Assert.Equal("(none)", Deployed("hr/plain/forms/plain.xfdl"));
            Assert.Contains("plain ⏭️ 최신상태 버전 관리(Git/SVN)상 변경된 파일이 없습니다.", GridRows());
        }

        [Fact]
        public void AutoSync_DeploysASavedXfdlByItself()
        {
            var chk = Ui.Find<CheckBox>(uc, "chkAutoSync");
            chk.Checked = true;
            Assert.Contains("가동 중", chk.Text);
            // The pump runs between enabling sync and the file write, so the checkbox change is
            // fully processed before the save happens.
            Ui.Pump(300);

            Write(member, "forms/member.xfdl", "<Form saved/>");

            Assert.True(Ui.WaitFor(() => Ui.Find<Label>(uc, "lblProgressStatus").Text.Contains("배포 완료"), 15000));
            Assert.Equal("<Form saved/>", Deployed("hr/member/forms/member.xfdl"));
            // The untouched sales/order project must not go out with the saved file.
            Assert.Equal("(none)", Deployed("sales/order/forms/order.xfdl"));

            // A file saved directly in the webapps folder goes out with the common resources.
            Write(webapps, "default.xadl", "<ADL saved/>");
            var common = Ui.Find<Button>(uc, "btnDeployBase");
            // Waits for both the new content and the re-enabled button, so the common deploy has
            // finished before sync is turned off.
            Assert.True(Ui.WaitFor(() => Deployed("default.xadl") == "<ADL saved/>" && common.Enabled, 15000));
            chk.Checked = false;
            Assert.Contains("중지됨", chk.Text);
        }

        [Fact]
        public void UiRollback_PutsTheOverwrittenServerFileBack_OnceOnly()
        {
            Ui.Find<CheckBox>(uc, "chkForceBuild").Checked = true;
            Click("btnStartDeploy");
            Write(order, "forms/order.xfdl", "<Form v2/>");
            // The second deploy overwrites v1 on the server with v2, which gives the rollback
            // something to restore.
            Click("btnStartDeploy");
            Assert.Equal("<Form v2/>", Deployed("sales/order/forms/order.xfdl"));

            // "이전 롤백" opens its menu; the menu's "UI 모듈만 롤백" item runs the rollback.
            Ui.Find<Button>(uc, "btnRollback").PerformClick();
            // cmsRollback is private, so the menu is reached through reflection.
            var menuStrip = (ContextMenuStrip)typeof(UcUiBuilder).GetField("cmsRollback", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.GetValue(uc)!;
            Assert.True(Ui.WaitFor(() => menuStrip.Visible, 3000));
            var menu = menuStrip.Items["tsmiRollbackUI"]!;
            // Each box is answered with Yes if it has that button, otherwise OK, otherwise its
            // first button, and every box's text is recorded.
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.Yes, DialogResult.OK))
            {
                menu.PerformClick();
                Assert.Contains(mb.Texts, t => t.StartsWith("[롤백 성공]"));
                Assert.Equal("<Form v1/>", Deployed("sales/order/forms/order.xfdl"));

                // The session is used up: a second rollback finds nothing of the UI.
                menu.PerformClick();
                // Last is the box from the second attempt, since that attempt runs after the
                // success message was already recorded.
                Assert.Equal("[롤백 실패] 복구할 백업 데이터가 없습니다.", mb.Texts.Last());
            }
        }
    }
}
