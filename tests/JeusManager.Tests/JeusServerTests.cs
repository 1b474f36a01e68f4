/*
 * Tests the JEUS server screen, the start/stop hotkey and the config analyzer against a temp JEUS
 * root set up by JeusRootFixture. The fixture copies the repository's stubs/jeus/bin scripts into
 * Root/bin, puts stubs/bin first on PATH and points WORK_DIR at Root/bin. Server tests click the
 * screen's buttons and read its console, stop-log and tracer editors and its status badge. They
 * read private fields by reflection to see the tracked process and the monitored PID, and check
 * whether a PID is alive through /proc. FolderDialogAnswer answers folder dialogs from a timer.
 * The analyzer tests delete the commentary dictionary before and after each run.
 */
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using JeusManager;

namespace JeusManager.Tests
{
    /// <summary>
    /// Temp JEUS root with the stand-in scripts of stubs/jeus/bin, WORK_DIR pointing at its bin and
    /// stubs/bin (cmd.exe, taskkill) on PATH. The screens are hosted in a plain Form.
    /// </summary>
    public abstract class JeusRootFixture : IDisposable
    {
        /// <summary>
        /// A unique root per test instance; Dispose deletes it.
        /// </summary>
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "jeus-test-" + Guid.NewGuid().ToString("N"));
        protected readonly string Bin;
        /// <summary>
        /// Derived classes add their control to this form; Dispose disposes it first.
        /// </summary>
        protected readonly Form Host = new Form { Size = new Size(1100, 800) };

        protected JeusRootFixture()
        {
            // Walks up from the test binaries until a folder holding stubs/jeus is found.
            // TrimEnd('/') makes GetDirectoryName go up a level instead of only dropping the
            // trailing slash.
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(repo, "stubs", "jeus"))) repo = Path.GetDirectoryName(repo.TrimEnd('/'))!;
            Bin = Path.Combine(Root, "bin");
            Directory.CreateDirectory(Bin);
            // cp keeps the scripts' exec bits; Mono's File.Copy was once seen spinning here.
            Process.Start("cp", $"-p {string.Join(" ", Directory.GetFiles(Path.Combine(repo, "stubs", "jeus", "bin")))} {Bin}")!.WaitForExit();
            // PATH is process-wide, so stubBin is prepended once, with ':' as the separator. The
            // StartsWith check stops later fixtures from adding it again.
            string stubBin = Path.Combine(repo, "stubs", "bin"), path = Environment.GetEnvironmentVariable("PATH") ?? "";
            if (!path.StartsWith(stubBin)) Environment.SetEnvironmentVariable("PATH", stubBin + ":" + path);
            // The screens read WORK_DIR to find the JEUS bin; AUTO_START_JEUS is saved as false.
            GlobalConfig.SaveAllIniSettings(new Dictionary<string, string> { { "WORK_DIR", Bin }, { "AUTO_START_JEUS", "false" } });
            // xunit shadow-copies JeusManager.exe (with its .config) but not the Toolhelp32 stand-in beside it.
            string shadow = Path.Combine(Path.GetDirectoryName(typeof(UcJeusManager).Assembly.Location)!, "libtoolhelp32.so");
            if (!File.Exists(shadow)) File.WriteAllBytes(shadow, File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libtoolhelp32.so")));
        }

        /// <summary>As under Application.Run, async handlers resume on the UI thread: xunit's own context would wait for them after a failed assert and hang.</summary>
        protected static void UseUiContext() => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        /// <summary>
        /// Text of a named Monaco editor under the given control.
        /// </summary>
        protected static string Editor(Control root, string name) => Ui.Find<MonacoEditorView>(root, name).EditorText;

        public virtual void Dispose()
        {
            Host.Dispose();
            // Delete errors are ignored, for example when a script still holds a file.
            try { Directory.Delete(Root, true); } catch { }
        }
    }

    public class JeusServerTests : JeusRootFixture
    {
        private readonly UcJeusManager _uc;

        public JeusServerTests()
        {
            // A fresh screen per test, shown at once in the fixture's host form.
            _uc = new UcJeusManager { Dock = DockStyle.Fill };
            Host.Controls.Add(_uc);
            Host.Show();
        }

        public override void Dispose()
        {
            // Kills the whole process tree of a server still running when the test ends, so
            // scripts do not outlive the test.
            if (typeof(UcJeusManager).GetField("serverProcess", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(_uc) is Process p && !p.HasExited)
                GlobalConfig.KillProcessTree(p.Id);
            base.Dispose();
        }

        private string Console => Editor(_uc, "monacoStart");
        private string StopLog => Editor(_uc, "monacoStop");
        private string Tracer => Editor(_uc, "monacoTracer");
        private void ShowTracer() => Ui.Find<TabControl>(_uc, "tabLogs").SelectedTab = Ui.Find<TabPage>(_uc, "tpTracer");
        private string Badge => Ui.Find<Label>(_uc, "lblStatusBadge").Text;
        /// <summary>
        /// Sets the UI context before each click so async click handlers resume on the UI thread.
        /// </summary>
        private void Click(string button) { UseUiContext(); Ui.Find<Button>(_uc, button).PerformClick(); }
        /// <summary>
        /// The PID the resource monitor is following, read from a private field.
        /// </summary>
        private int MonitoredPid => (int)typeof(UcJeusManager).GetField("_jeusJavaPid", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(_uc)!;
        private Process? Tracked => (Process?)typeof(UcJeusManager).GetField("serverProcess", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(_uc);
        /// <summary>
        /// The java PID the scripts write to logs/jeus.pid.
        /// </summary>
        private int JavaPid() => int.Parse(File.ReadAllText(Path.Combine(Root, "logs", "jeus.pid")).Trim());
        /// <summary>
        /// In /proc/&lt;pid&gt;/stat the state follows the closing paren of the name, and "Z" means
        /// zombie. A missing file means the process is gone.
        /// </summary>
        private static bool Alive(int pid) { try { return !File.ReadAllText($"/proc/{pid}/stat").Contains(") Z"); } catch { return false; } }

        /// <summary>
        /// Started only once the console shows the started line and the badge reads Running.
        /// </summary>
        private void StartServer()
        {
            Click("btnStart");
            Assert.True(Ui.WaitFor(() => Console.Contains("JEUS server started") && Badge == "🟢 Running"), Console);
        }

        [Fact]
        public void Start_StreamsOutputAndTracesSqlAndErrors_XplatformGetsIniArgs_StopRunsJdown()
        {
            string argsFile = Path.Combine(Root, "xplatform.args");
            string client = Path.Combine(Root, "XPlatform.exe");
            // A shell script that writes each argument on its own line, so the test can see how
            // the screen split XPLATFORM_ARGS.
            File.WriteAllText(client, $"#!/bin/sh\nfor a in \"$@\"; do echo \"$a\"; done > '{argsFile}'\n");
            Process.Start("chmod", $"+x {client}")!.WaitForExit();
            // The quoted parts must arrive as four arguments with their quotes removed.
            GlobalConfig.SaveAllIniSettings(new Dictionary<string, string> { { "XPLATFORM_EXE", client }, { "XPLATFORM_ARGS", "-K \"KEY1\" -X \"http://localhost:8080/app.xadl\"" } });

            StartServer();
            int java = JavaPid();
            // The server is started with Bin as its working directory.
            Assert.Contains($"=== 작업 디렉토리: {Bin} ===", Console);
            Assert.Contains("[DataSource] checking connection pool", Console);
            ShowTracer();
            Assert.True(Ui.WaitFor(() => Tracer.Contains("java.lang.IllegalStateException")), Tracer);
            Assert.Contains("==> Preparing: SELECT COUNT(*) FROM TM_LOG", Tracer);
            Assert.Contains("java.lang.IllegalStateException", Tracer);
            // Plain boot lines stay in the console and are not traced.
            Assert.DoesNotContain("checking connection pool", Tracer);
            // Start stays disabled while the server runs.
            Assert.False(Ui.Find<Button>(_uc, "btnStart").Enabled);

            Click("btnRunXplatform");
            Assert.True(Ui.WaitFor(() => File.Exists(argsFile) && File.ReadAllLines(argsFile).Length == 4));
            Assert.Equal(new[] { "-K", "KEY1", "-X", "http://localhost:8080/app.xadl" }, File.ReadAllLines(argsFile));

            Click("btnStop");
            Assert.True(Ui.WaitFor(() => Badge == "🔴 Stopped" && StopLog.Contains("=== jdown.cmd 실행 완료 ===")), StopLog);
            // jdown stops the java process recorded in the pid file.
            Assert.Contains($"jdown: sending shutdown to JEUS server PID {java}", StopLog);
            Assert.Contains("shutdown requested", Console);
            Assert.False(Alive(java));
            Ui.Pump(3500);   // the 3 s grace ends without a forced kill
            Assert.DoesNotContain("[정리]", StopLog);
            Assert.True(Ui.Find<Button>(_uc, "btnStart").Enabled);
        }

        [Fact]
        public void TracerKeepsStderrAndWholeWordSqlOrErrorLinesOnly()
        {
            // Replaces the start script: some lines should be traced, some not, one goes to
            // stderr, and then the script exits.
            File.WriteAllText(Path.Combine(Bin, "jeus.cmd"),
                "echo '3 rows selected'\necho 'Errors: 0'\necho 'ORA-00942: table or view does not exist'\necho 'update t set a = 1'\n" +
                "echo 'plain boot line'\necho 'disk warning' >&2\nsleep 0.5\n");

            ShowTracer();
            Click("btnStart");
            // Drops blank and "===" header lines and sorts ordinally, so the order in which stdout
            // and stderr arrive does not matter. Ordinally 'O' < '[' < 'u', which gives the
            // expected order.
            string[] Traced() => Tracer.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("===")).OrderBy(l => l, StringComparer.Ordinal).ToArray();
            // Waits for the script to end, shown by the Stopped badge.
            Assert.True(Ui.WaitFor(() => Badge == "🔴 Stopped" && Traced().Length >= 3), Tracer);
            Ui.Pump(300);
            // "3 rows selected" and "Errors: 0" are not traced, so matching is by whole word;
            // stderr lines get an "[ERR]" prefix.
            Assert.Equal(new[] { "ORA-00942: table or view does not exist", "[ERR] disk warning", "update t set a = 1" }, Traced());
            Assert.Contains("3 rows selected", Console);
        }

        [Fact]
        public void MonitorFindsJavaBelowTheShell_CloseAsksFirst_TreeKillEndsServerAndChild()
        {
            StartServer();
            int java = JavaPid();
            // The monitor reaches the java process below the start shell within 8 seconds.
            Assert.True(Ui.WaitFor(() => MonitoredPid == java, 8000));
            var mem = Ui.Find<Label>(_uc, "lblMemValue");
            // Memory must read as a positive whole number of MB, and CPU as a percentage with one
            // decimal.
            Assert.True(Ui.WaitFor(() => Regex.IsMatch(mem.Text, @"^[1-9]\d* MB$"), 6000), mem.Text);
            Assert.Matches(@"^\d+\.\d%$", Ui.Find<Label>(_uc, "lblCpuValue").Text);

            // No keeps the server running, so IsSafeToClose returns false after its single prompt.
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.No))
            {
                Assert.False(_uc.IsSafeToClose());
                Assert.Contains("실행 중인 서버를 강제 종료하고 닫으시겠습니까?", mb.Texts.Single());
            }
            Assert.True(Alive(java));

            // Force kill ends the shell and its java child together.
            Click("btnForceKill");
            Assert.True(Ui.WaitFor(() => !Alive(java) && Badge == "🔴 Stopped"));
            Assert.Contains("하위 자식 프로세스 강제 사살", StopLog);
            Assert.True(Ui.WaitFor(() => _uc.IsSafeToClose()));
        }

        [Fact]
        public void RestartStopsTheServerAndStartsANewOne_AndTheMonitorReadsNoNegativeCpu()
        {
            // The first server burns CPU while booting, so a CPU baseline kept across the restart reads negative.
            string java = Path.Combine(Bin, "java.exe");
            // Inserts a busy loop into the java script that runs only once, guarded by a "burned"
            // marker file, so only the first server spends CPU while booting.
            File.WriteAllText(java, File.ReadAllText(java).Replace("stopping=\n", "stopping=\n[ -f \"$home/burned\" ] || { touch \"$home/burned\"; i=0; while [ $i -lt 300000 ]; do i=$((i+1)); done; }\n"));
            Label cpu = Ui.Find<Label>(_uc, "lblCpuValue"), mem = Ui.Find<Label>(_uc, "lblMemValue");
            var cpuReadings = new List<string>();
            // Records every CPU reading, including those made during the restart.
            cpu.TextChanged += (s, e) => cpuReadings.Add(cpu.Text);
            StartServer();
            int first = JavaPid();
            Assert.True(Ui.WaitFor(() => MonitoredPid == first && mem.Text != "0 MB", 8000));

            Click("btnRestart");
            string pidFile = Path.Combine(Root, "logs", "jeus.pid");
            // Waits up to 20 seconds for the old server's stop and a new PID in the pid file.
            Assert.True(Ui.WaitFor(() => StopLog.Contains("jdown: JEUS server stopped") && File.Exists(pidFile) && JavaPid() != first, 20000), StopLog + Console);
            Assert.True(Ui.WaitFor(() => Console.Contains("JEUS server started") && Badge == "🟢 Running"), Console);
            Assert.False(Alive(first));
            Ui.Pump(3500);   // the stop's 3 s grace ends and must leave the new server alone
            Assert.True(Alive(JavaPid()));
            Assert.Equal("🟢 Running", Badge);
            Assert.True(Ui.WaitFor(() => MonitoredPid == JavaPid() && mem.Text != "0 MB", 8000));
            // No reading during or after the restart may be negative.
            Assert.DoesNotContain(cpuReadings, r => r.StartsWith("-"));
        }

        [Fact]
        public void ARestartWhoseStopIsRefused_StartsANewServer_ThatStaysTrackedWhenTheOldShellEnds()
        {
            StartServer();
            // The screen's tracked shell process, read from the private serverProcess field.
            Process old = Tracked!;
            int oldShell = old.Id;
            // Without jdown.cmd the stop cannot run; the restart shows one message and still
            // starts a new server.
            File.Move(Path.Combine(Bin, "jdown.cmd"), Path.Combine(Bin, "jdown.cmd.off"));
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            {
                Click("btnRestart");
                Assert.True(Ui.WaitFor(() => Tracked != null && Tracked != old && Console.Contains("JEUS server started"), 25000), Console);
                Assert.Contains("jdown.cmd 파일을 찾을 수 없습니다", mb.Texts.Single());
            }
            Process next = Tracked!;

            // Killing the old shell must leave the new server tracked, with the badge still
            // Running.
            GlobalConfig.KillProcessTree(oldShell);
            Ui.Pump(1500);
            Assert.Same(next, Tracked);
            Assert.Equal("🟢 Running", Badge);
        }

        [Fact]
        public void ClearTmLog_EmptiesLogsTmUnderTheJeusRoot()
        {
            string tm = Path.Combine(Root, "logs", "TM");
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            {
                // With no TM folder yet, the screen reports it as empty or missing.
                Click("btnClearTmLog");
                Assert.Contains("비어 있거나 존재하지 않습니다", mb.Texts.Single());
            }
            Directory.CreateDirectory(Path.Combine(tm, "recovery"));
            File.WriteAllText(Path.Combine(tm, "recovery", "r1.log"), "x");
            File.WriteAllText(Path.Combine(tm, "tm1.log"), "x");
            File.WriteAllText(Path.Combine(tm, "tm2.log"), "x");
            File.WriteAllText(Path.Combine(Root, "logs", "server.log"), "kept");

            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            {
                Click("btnClearTmLog");
                // Counts three files, including one in the recovery subfolder, and empties the
                // folder down to its subfolders.
                Assert.Contains("TM 트랜잭션 로그 3개", mb.Texts.Single());
            }
            Assert.Empty(Directory.GetFileSystemEntries(tm));
            // Only logs/TM is cleared; other logs under Root stay.
            Assert.True(File.Exists(Path.Combine(Root, "logs", "server.log")));
        }

        /// <summary>
        /// Writes a minimal license XML holding a key and an activation date.
        /// </summary>
        private static void License(string path, string key, string date)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllText(path, $"<license><key>{key}</key><date><activation>{date}</activation></date></license>");
        }

        /// <summary>
        /// FolderDialogAnswer supplies the folder to the dialog the manual-update menu item opens;
        /// the texts of the message boxes shown are returned.
        /// </summary>
        private List<string> ManualUpdateFrom(string folder)
        {
            using var folderAnswer = new FolderDialogAnswer(folder);
            using var mb = Ui.AnswerMessageBoxes(DialogResult.OK);
            Ui.Find<Button>(_uc, "btnUpdateLicense").ContextMenuStrip!.Items["mnuLicenseManual"].PerformClick();
            return mb.Texts;
        }

        [Fact]
        public void ManualLicenceUpdate_ReplacesOlderKeepsSameKeyAndSkipsOlderDate()
        {
            string app = Path.Combine(Root, "webhome", "app_home", "draletra");
            string server = Path.Combine(app, "WEB-INF", "classes", "XPLATFORM_Server_License.xml");
            string client = Path.Combine(app, "webapps", "XPLATFORM_Client_License.xml");
            // Current state: server key A from 2024-01-01, an older dated server copy, and client
            // key K.
            License(server, "A", "2024-01-01");
            License(Path.Combine(app, "WEB-INF", "classes", "XPLATFORM_Server_License_20200101.xml"), "OLD", "2020-01-01");
            License(client, "K", "2024-01-01");
            // The newer folder has a later server key B and the same client key K with a later
            // date; the older folder has only a server license from 2024-03-01.
            string newer = Path.Combine(Root, "new1"), older = Path.Combine(Root, "new2");
            License(Path.Combine(newer, "XPLATFORM_Server_License.xml"), "B", "2024-06-01");
            License(Path.Combine(newer, "XPLATFORM_Client_License.xml"), "K", "2025-01-01");
            License(Path.Combine(older, "XPLATFORM_Server_License.xml"), "C", "2024-03-01");

            string result = ManualUpdateFrom(newer).Single();
            Assert.Contains("✔️ [서버] 갱신 완료", result);
            // A matching key is skipped even when the incoming date is later.
            Assert.Contains("➖ [클라이언트] 스킵 (동일한 Key 값)", result);
            Assert.Contains("<key>B</key>", File.ReadAllText(server));
            Assert.Contains("2024-01-01", File.ReadAllText(client));
            var backups = Directory.GetFiles(Path.GetDirectoryName(server)!, "XPLATFORM_Server_License_*.xml");
            // Only today's dated backup remains, so the _20200101 copy written above is no longer
            // there.
            Assert.Equal(new[] { $"XPLATFORM_Server_License_{DateTime.Now:yyyyMMdd}.xml" }, backups.Select(Path.GetFileName));
            Assert.Contains("<key>A</key>", File.ReadAllText(backups[0]));

            result = ManualUpdateFrom(older).Single();
            // 2024-03-01 is older than the current 2024-06-01, so the server update is skipped.
            Assert.Contains("➖ [서버] 스킵 (과거 버전 (현재: 2024-06-01))", result);
            // The older folder has no client file, so the next two result lines do not mention the
            // client.
            Assert.DoesNotContain("클라이언트", result.Split('\n')[1] + result.Split('\n')[2]);
            Assert.Contains("<key>B</key>", File.ReadAllText(server));
        }
    }

    /// <summary>Answers the folder dialogs shown until disposed with the given folder and OK.</summary>
    internal sealed class FolderDialogAnswer : IDisposable
    {
        /// <summary>
        /// The private nested form type WinForms uses to show common dialogs, reached by
        /// reflection.
        /// </summary>
        private static readonly Type DialogForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic)!;
        /// <summary>
        /// A WinForms timer ticks on the UI thread, and the modal dialog's message loop keeps
        /// dispatching its ticks.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };

        public FolderDialogAnswer(string folder)
        {
            _timer.Tick += (s, e) =>
            {
                // Takes a snapshot with ToList, because clicking OK closes the dialog and changes
                // OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => DialogForm.IsInstanceOfType(f) && f.Visible).ToList())
                {
                    // Only dialogs owned by a FolderBrowserDialog are answered; other dialog forms
                    // are left alone.
                    if (DialogForm.GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(f) is not FolderBrowserDialog dlg) continue;
                    // Sets the private selected path before clicking OK, so the dialog returns
                    // that folder.
                    typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(dlg, folder);
                    ((Button)typeof(FolderBrowserDialog).GetField("okButton", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(dlg)!).PerformClick();
                }
            };
            _timer.Start();
        }

        /// <summary>
        /// Stops the timer; dialogs shown after this are no longer answered.
        /// </summary>
        public void Dispose() => _timer.Dispose();
    }

    public class JeusHotkeyTests : JeusRootFixture
    {
        [Fact]
        public void CtrlShiftF5HotkeyStartsTheServerAndMarksItsTab_ThenStopsIt()
        {
            // Saved before the main form is built.
            GlobalConfig.SetIniValue("TELEMETRY_CONSENT", "true");
            UseUiContext();
            using var form = new JeusSeverManagerForm();
            form.Show();
            // Opens the JEUS tab so its manager control exists.
            Ui.Find<Button>(form, "btnNavJeus").PerformClick();
            var jeus = Ui.Find<UcJeusManager>(form, "ucJeusManager1");
            var running = typeof(JeusSeverManagerForm).GetField("_isJeusRunning", BindingFlags.NonPublic | BindingFlags.Instance)!;
            var wndProc = typeof(JeusSeverManagerForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)!;
            // Sends WM_HOTKEY (0x0312) with wParam 1 straight to the form's WndProc, so no system
            // hotkey is registered.
            void Hotkey() => wndProc.Invoke(form, new object[] { Message.Create(form.Handle, 0x0312, (IntPtr)1, IntPtr.Zero) });

            Hotkey();
            // The first press starts the server and sets the form's running flag.
            Assert.True(Ui.WaitFor(() => Editor(jeus, "monacoStart").Contains("JEUS server started") && (bool)running.GetValue(form)!), Editor(jeus, "monacoStart"));

            Hotkey();
            // The second press stops the server and clears the running flag.
            Assert.True(Ui.WaitFor(() => !(bool)running.GetValue(form)!), Editor(jeus, "monacoStop"));
        }
    }

    public class JeusConfigAnalyzerTests : JeusRootFixture
    {
        /// <summary>
        /// The dictionary file beside the test binaries. It is deleted so that only the built-in
        /// entries apply.
        /// </summary>
        private static readonly string DictionaryFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JeusConfigDictionary.json");
        private readonly string _config;
        private readonly UcJeusConfigAnalyzer _uc;
        private readonly TreeView _tree;

        public JeusConfigAnalyzerTests()
        {
            File.Delete(DictionaryFile);
            _config = Path.Combine(Root, "config", "JEUSMain.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(_config)!);
            // The one file under config that the analyzer tests open and edit.
            File.WriteAllText(_config, "<jeus-system><node>n1</node></jeus-system>");
            _uc = new UcJeusConfigAnalyzer { Dock = DockStyle.Fill };
            _tree = Ui.Find<TreeView>(_uc, "tvConfig");
            Host.Controls.Add(_uc);
            Host.Show();
            // Waits until the tree shows Root, the parent of WORK_DIR, as its single selected root
            // node.
            Assert.True(Ui.WaitFor(() => _tree.Nodes.Count == 1 && (string?)_tree.Nodes[0].Tag == Root && _tree.SelectedNode == _tree.Nodes[0]));
            Ui.Pump(500);
        }

        public override void Dispose()
        {
            base.Dispose();
            File.Delete(DictionaryFile);
        }

        /// <summary>
        /// Expands config and selects the JEUSMain.xml node; its text starts with the file name and
        /// may end with a commentary mark.
        /// </summary>
        private TreeNode SelectConfigFile()
        {
            UseUiContext();
            TreeNode folder = _tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "📁 config [📖해설]");
            folder.Expand();
            TreeNode file = folder.Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("📄 JEUSMain.xml"));
            _tree.SelectedNode = file;
            return file;
        }

        [Fact]
        public void ListsTheJeusRoot_ShowsAFile_AndSavesAnEditWithABackup()
        {
            Assert.Equal(Root, Ui.Find<TextBox>(_uc, "txtJeusHome").Text);
            // Only bin and config exist under the root, and both carry built-in commentary.
            Assert.Equal(new[] { "📁 bin [📖해설]", "📁 config [📖해설]" }, _tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));

            SelectConfigFile();
            Assert.True(Ui.WaitFor(() => Editor(_uc, "monacoRealFile") == "<jeus-system><node>n1</node></jeus-system>"));
            Ui.Find<MonacoEditorView>(_uc, "monacoRealFile").EditorText = "<jeus-system><node>n2</node></jeus-system>";
            var save = Ui.Find<Button>(_uc, "btnSaveRealFile");
            save.PerformClick();
            // The save button's normal text returns once the save has finished.
            Assert.True(Ui.WaitFor(() => save.Text == "💾 파일 저장(&S)"));

            Assert.Equal("<jeus-system><node>n2</node></jeus-system>", File.ReadAllText(_config));
            // The backup under Bin/.backup repeats the file's full path without its leading '/'.
            string backup = Directory.GetFiles(Path.Combine(Bin, ".backup"), "JEUSMain.xml", SearchOption.AllDirectories).Single();
            Assert.EndsWith(Path.Combine(Root.TrimStart('/'), "config", "JEUSMain.xml"), backup);
            // The backup holds the text as it was before the save.
            Assert.Equal("<jeus-system><node>n1</node></jeus-system>", File.ReadAllText(backup));
        }

        [Fact]
        public void BuiltInDictionary_MarksFixedEntriesByTheirBackslashKeys_AndShowsTheSummary()
        {
            UseUiContext();
            // bin is found by its Tag path, not by its text.
            TreeNode bin = _tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => (string?)n.Tag == Bin);
            Assert.Equal("📁 bin [📖해설]", bin.Text);
            bin.Expand();
            Assert.Contains("📄 jeus.cmd [📖해설]", bin.Nodes.Cast<TreeNode>().Select(n => n.Text));
            _tree.SelectedNode = bin;
            var commentary = Ui.Find<MonacoEditorView>(_uc, "monacoCommentary");
            Assert.True(Ui.WaitFor(() => commentary.EditorText.StartsWith("### 📁 bin\n\n> **[역할]** JEUS를 기동")), commentary.EditorText);

            // Moving on at once from one item to the next leaves the last one's commentary shown.
            Ui.Pump(400);
            SelectConfigFile();
            _tree.SelectedNode = bin;
            Ui.Pump(600);
            Assert.StartsWith("### 📁 bin\n\n> **[역할]** JEUS를 기동", commentary.EditorText);
            // Built-in commentary is shown read-only.
            Assert.True(commentary.IsReadOnly);
        }

        [Fact]
        public void AuthorMode_SavesFindsByTagAndDeletesACommentary()
        {
            TreeNode file = SelectConfigFile();
            var commentary = Ui.Find<MonacoEditorView>(_uc, "monacoCommentary");
            // No commentary exists yet for JEUSMain.xml.
            Assert.True(Ui.WaitFor(() => commentary.EditorText.StartsWith("> 아직 `JEUSMain.xml`")), commentary.EditorText);
            Ui.Pump(300);
            // The title button switches to author mode: the editor becomes writable and shows the
            // entry's backslash key.
            Ui.Find<Button>(_uc, "lblCommentaryTitle").PerformClick();
            Assert.True(Ui.WaitFor(() => commentary.EditorText.StartsWith("### ⚙️ config\\JEUSMain.xml") && !commentary.IsReadOnly), commentary.EditorText);
            Ui.Pump(300);
            commentary.EditorText = "## 노드 설정";
            // Tags are trimmed and empty ones dropped, so this becomes ["cluster","node-name"].
            Ui.Find<TextBox>(_uc, "txtSearchTags").Text = " cluster, ,node-name ";
            var save = Ui.Find<Button>(_uc, "btnSaveCommentary");
            save.PerformClick();
            Assert.True(Ui.WaitFor(() => save.Text == "📝 해설 저장(&A)"));

            string json = File.ReadAllText(DictionaryFile);
            // The key's backslash appears doubled in the JSON text.
            Assert.Contains("\"config\\\\JEUSMain.xml\"", json);
            Assert.Contains("\"SummaryMarkdown\": \"## 노드 설정\"", json);
            Assert.Matches(@"""SearchTags"": \[\s*""cluster"",\s*""node-name""\s*\]", json);
            // Saving adds the commentary mark to the file's node.
            Assert.EndsWith(" [📖해설]", file.Text);

            // A tag search narrows the tree to root, then config, then JEUSMain.xml.
            Ui.Find<TextBox>(_uc, "txtSearch").Text = "cluster";
            Assert.True(Ui.WaitFor(() => _tree.Nodes.Count == 1 && _tree.Nodes[0].Nodes.Count == 1 && _tree.Nodes[0].Nodes[0].Text.StartsWith("📁 config")));
            Assert.Equal(new[] { "📄 JEUSMain.xml [📖해설]" }, _tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            var delete = Ui.Find<Button>(_uc, "btnDeleteCommentary");
            string deleteText = delete.Text;
            // Yes confirms the delete shown in the single prompt.
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.Yes))
            {
                delete.PerformClick();
                Assert.Contains("'JEUSMain.xml' 항목의 해설 및 태그 데이터를 삭제", mb.Texts.Single());
            }
            Assert.True(Ui.WaitFor(() => delete.Text == deleteText));
            Assert.DoesNotContain("\"config\\\\JEUSMain.xml\"", File.ReadAllText(DictionaryFile));
            // Deleting also clears the tag box.
            Assert.Equal("", Ui.Find<TextBox>(_uc, "txtSearchTags").Text);
        }
    }
}
