/*
 * Drives the Java build control end to end on two small source projects under a temp root. The
 * constructor saves the ini settings that point the control at that root and loads them back, then
 * writes the sources. Each test hosts the control in a shown Form, clicks the start button and
 * waits for it to be enabled again. It then reads the result grid, the log editor and the files
 * the build left under WEB-INF and the components tree. Jar entries and class constants are
 * checked by searching the raw file bytes, without unzipping.
 */
using System.Reflection;
using System.Text;
using JeusManager;

namespace JeusManager.Tests
{
    /// <summary>
    /// The Java build screen on two component projects of its own: demo/aorder uses a class of
    /// demo/bcommon, and comes first in name order. javac is the JDK's, from PATH.
    /// </summary>
    public class JavaBuilderTests : IDisposable
    {
        /// <summary>
        /// xunit builds a new instance for every Fact, so each test gets its own random root,
        /// removed again in Dispose.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "jbuild_" + Guid.NewGuid().ToString("N"));
        private string Components => Path.Combine(root, "components");
        /// <summary>
        /// The deploy target: jars go to its lib folder and svcdefs configs to classes/svcdefs, as
        /// the first test asserts.
        /// </summary>
        private string WebInf => Path.Combine(root, "jeus", "webhome", "app_home", "cmcnu", "WEB-INF");
        /// <summary>
        /// The jar name is "demo_" plus the project folder; for example Jar("aorder") ends in
        /// WEB-INF/lib/demo_aorder.jar.
        /// </summary>
        private string Jar(string project) => Path.Combine(WebInf, "lib", "demo_" + project + ".jar");

        /// <summary>
        /// Imports demo.common.Money, so aorder compiles only once bcommon's classes exist; built
        /// first in name order, it fails and must come back in a retry round.
        /// </summary>
        private const string OrderSource = "package demo.order;\nimport demo.common.Money;\npublic class OrderService {\n    public Money total(Money a, Money b) { return a.plus(b); }\n}\n";
        /// <summary>
        /// Has no dependencies. Tests add members by replacing "}\n}", the close of the last method
        /// plus the class brace, with new code.
        /// </summary>
        private const string MoneySource = "package demo.common;\npublic class Money {\n    private final long won;\n    public Money(long won) { this.won = won; }\n    public Money plus(Money o) { return new Money(won + o.won); }\n}\n";

        public JavaBuilderTests()
        {
            // WORK_DIR points at jeus/bin, and the rollback test looks for backups in its .backup
            // folder.
            Directory.CreateDirectory(Path.Combine(root, "jeus", "bin"));
            Directory.CreateDirectory(Path.Combine(WebInf, "lib"));
            // Settings are written to the shared ini and read back by LoadIni, so they must be
            // saved before the control is created in Open.
            GlobalConfig.SaveAllIniSettings(new Dictionary<string, string>
            {
                { "COMPONENTS_PATH", Components },
                { "WORK_DIR", Path.Combine(root, "jeus", "bin") },
                { "SHARED_LIB_PATH", Path.Combine(root, "shared") },
                { "MAX_PARALLEL_THREADS", "1" }
            });
            GlobalConfig.LoadIni();
            Write("aorder", "src/java/demo/order/OrderService.java", OrderSource);
            Write("bcommon", "src/java/demo/common/Money.java", MoneySource);
            // The svcdefs file that the first test expects copied to WEB-INF/classes/svcdefs.
            Write("bcommon", "src/conf/svcdefs/demo_bcommon_config.xml", "<service-config/>");
        }

        /// <summary>
        /// Cleanup errors are swallowed, so a file still held open does not fail the test.
        /// </summary>
        public void Dispose() { try { Directory.Delete(root, true); } catch { } }

        /// <summary>
        /// Writes one source under components/demo/&lt;project&gt;. The default is UTF-8 without a
        /// BOM, and the encoding test passes code page 949 instead.
        /// </summary>
        private void Write(string project, string rel, string text, Encoding? enc = null)
        {
            string path = Path.Combine(Components, "demo", project, rel);
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllText(path, text, enc ?? new UTF8Encoding(false));
        }

        /// <summary>
        /// The caller owns the returned form and disposes it in its finally block. The 100 ms pump
        /// lets the control finish loading before a test clicks anything.
        /// </summary>
        private static UcJavaBuilder Open(out Form form)
        {
            var uc = new UcJavaBuilder { Dock = DockStyle.Fill };
            form = new Form { Size = new Size(1100, 800) };
            form.Controls.Add(uc);
            form.Show();
            Ui.Pump(100);
            return uc;
        }

        /// <summary>
        /// The same button starts every build; WaitBuilt then uses its Enabled state to tell when
        /// the build is over.
        /// </summary>
        private static void StartBuild(UcJavaBuilder uc) => Ui.Find<Button>(uc, "btnStartBuild").PerformClick();
        /// <summary>
        /// Returns false if the button has not been enabled again within 60 seconds.
        /// </summary>
        private static bool WaitBuilt(UcJavaBuilder uc) => Ui.WaitFor(() => Ui.Find<Button>(uc, "btnStartBuild").Enabled, 60000);
        /// <summary>
        /// Reads one column of dgvResult as strings, with null cells read as "". The tests use
        /// column 0 for the project, 1 for the status and 3 for the message.
        /// </summary>
        private static string[] Rows(UcJavaBuilder uc, int cell) => Ui.Find<DataGridView>(uc, "dgvResult").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[cell].Value?.ToString() ?? "").ToArray();
        /// <summary>
        /// Pumps for 300 ms first so that pending log output reaches the editor before its text is
        /// read.
        /// </summary>
        private static string Log(UcJavaBuilder uc) { Ui.Pump(300); return Ui.Find<MonacoEditorView>(uc, "monacoLog").EditorText; }
        /// <summary>
        /// Code page 28591 (ISO-8859-1) maps every byte to one char, so Contains works as a
        /// byte-sequence search. For example, "원" in UTF-8 is three bytes, looked for as three
        /// chars.
        /// </summary>
        private static bool Holds(byte[] data, string text, Encoding enc) => Encoding.GetEncoding(28591).GetString(data).Contains(Encoding.GetEncoding(28591).GetString(enc.GetBytes(text)));

        [Fact]
        public void BuildingBoth_RetriesTheProjectThatNeedsTheOther_AndDeploysTwoJarsWithTheirClasses()
        {
            var uc = Open(out Form form);
            try
            {
                // The target tree lists aorder before bcommon, which is why aorder is built before
                // the class it needs.
                Assert.Equal(new[] { "aorder", "bcommon" }, Ui.Find<TreeView>(uc, "tvTarget").Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                StartBuild(uc);
                Assert.True(WaitBuilt(uc));

                // One row per project, both ending with the deployed status.
                Assert.Equal(new[] { "demo/aorder", "demo/bcommon" }, Rows(uc, 0));
                Assert.Equal(new[] { "⚡ 배포 완료", "⚡ 배포 완료" }, Rows(uc, 1));
                // aorder failed on the missing package first, and built in the next round.
                string log = Log(uc);
                Assert.Contains("package demo.common does not exist", log);
                // The retry line names round 1 and shows one project out of one.
                Assert.Contains("[재시도 1차: 1/1] ⚡ [빌드 완료] aorder", log);

                Assert.True(Holds(File.ReadAllBytes(Jar("aorder")), "demo/order/OrderService.class", Encoding.ASCII));
                Assert.True(Holds(File.ReadAllBytes(Jar("bcommon")), "demo/common/Money.class", Encoding.ASCII));
                // Each jar holds only its own project's classes, even though aorder was compiled
                // against Money.
                Assert.False(Holds(File.ReadAllBytes(Jar("aorder")), "Money.class", Encoding.ASCII));
                Assert.True(File.Exists(Path.Combine(WebInf, "classes", "svcdefs", "demo_bcommon_config.xml")));
                // The dashboard takes the type to find its way back to this tab.
                Assert.Contains("Java", BuildHistoryManager.GetRecentProjects()[0][1]);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void ACompileError_ShowsFailedRowWithJavacMessage_EndsTheRetries_AndClosingAsksWhileBuilding()
        {
            Write("aorder", "src/java/demo/order/OrderService.java", OrderSource.Replace("a.plus(b);", "a.plus(b) + 1;"));
            var uc = Open(out Form form);
            try
            {
                StartBuild(uc);
                // Asked while the build is still running, IsSafeToClose shows one prompt, and the
                // No answer makes it return false.
                using (var mb = Ui.AnswerMessageBoxes(DialogResult.No))
                {
                    Assert.False(uc.IsSafeToClose());
                    Assert.Single(mb.Texts);
                }
                Assert.True(WaitBuilt(uc));
                // Once the build has ended, closing is allowed.
                Assert.True(uc.IsSafeToClose());

                Assert.Equal(new[] { "❌ 실패", "⚡ 배포 완료" }, Rows(uc, 1));
                // Column 3 of the failed row carries javac's message text.
                Assert.Contains("bad operand types for binary operator", Rows(uc, 3)[0]);
                string log = Log(uc);
                Assert.Contains("OrderService.java:4: error: bad operand types", log);
                // A compile error ends the retries instead of sending aorder round again.
                Assert.Contains("[오류] 1건의 프로젝트는 컴파일 에러로 빌드할 수 없습니다.", log);
                // A failed project deploys no jar.
                Assert.False(File.Exists(Jar("aorder")));
                // The stats label counts one success and one failure.
                Assert.Equal("성공: 1건 | 실패: 1건", Ui.Find<Label>(uc, "lblStats").Text);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void SourcesMs949RejectsAreReadAsUtf8_WhileMs949SourcesStayMs949()
        {
            // UTF-8 Korean has byte pairs MS949 cannot map; aorder is MS949 and stands alone.
            Write("bcommon", "src/java/demo/common/Money.java", MoneySource.Replace("}\n}", "}\n    public String unit() { return \"원\"; }\n}"));
            // aorder is written in code page 949 and does not depend on bcommon, so it builds on
            // its own.
            Write("aorder", "src/java/demo/order/OrderService.java", "package demo.order;\npublic class OrderService { public String name() { return \"한글\"; } }\n", Encoding.GetEncoding(949));
            var uc = Open(out Form form);
            try
            {
                StartBuild(uc);
                Assert.True(WaitBuilt(uc));

                Assert.Equal(new[] { "⚡ 배포 완료", "⚡ 배포 완료" }, Rows(uc, 1));
                string log = Log(uc);
                // The log names the encoding chosen for each project: MS949 for aorder and UTF-8
                // for bcommon.
                Assert.Matches(@"aorder \(\d+ms, -encoding MS949\)", log);
                Assert.Matches(@"bcommon \(\d+ms, -encoding UTF-8\)", log);
                // The class constants hold the right text, so each source was read as written.
                Assert.True(Holds(File.ReadAllBytes(Path.Combine(Components, "demo", "bcommon", "build", "classes", "demo", "common", "Money.class")), "원", Encoding.UTF8));
                Assert.True(Holds(File.ReadAllBytes(Path.Combine(Components, "demo", "aorder", "build", "classes", "demo", "order", "OrderService.class")), "한글", Encoding.UTF8));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void ASecondBuildBacksUpTheOldJar_DropsADeletedSourcesClass_AndJavaRollbackBringsItBack()
        {
            // An extra source, deleted before the second build, to show that its class does not
            // survive.
            Write("aorder", "src/java/demo/order/OldHelper.java", "package demo.order;\nclass OldHelper { }\n");
            var uc = Open(out Form form);
            try
            {
                StartBuild(uc);
                Assert.True(WaitBuilt(uc));
                // Kept to compare with the rebuilt jar and with the jar that rollback restores.
                byte[] first = File.ReadAllBytes(Jar("aorder"));
                Assert.True(Holds(first, "demo/order/OldHelper.class", Encoding.ASCII));

                File.Delete(Path.Combine(Components, "demo", "aorder", "src", "java", "demo", "order", "OldHelper.java"));
                // Changes OrderService as well, so the second jar must differ in content.
                Write("aorder", "src/java/demo/order/OrderService.java", OrderSource.Replace("}\n}", "}\n    public Money twice(Money a) { return a.plus(a); }\n}"));
                StartBuild(uc);
                Assert.True(WaitBuilt(uc));
                Assert.NotEqual(first, File.ReadAllBytes(Jar("aorder")));
                // The rebuilt jar does not carry the class of the deleted source.
                Assert.False(Holds(File.ReadAllBytes(Jar("aorder")), "OldHelper.class", Encoding.ASCII));
                // The backup lies below WORK_DIR\.backup, in a "_JAVA" session.
                Assert.Contains(Directory.GetFiles(Path.Combine(root, "jeus", "bin", ".backup"), "demo_aorder.jar", SearchOption.AllDirectories), p => p.Contains("_JAVA"));

                // The rollback menu is a ContextMenuStrip component, not a child control, so it is
                // read from the private field.
                var menu = (ContextMenuStrip)typeof(UcJavaBuilder).GetField("cmsRollback", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(uc)!;
                // Yes and OK answer the boxes the rollback shows; the result box text is checked
                // inside this scope.
                using (var mb = Ui.AnswerMessageBoxes(DialogResult.Yes, DialogResult.OK))
                {
                    menu.Items["tsmiRollbackJava"].PerformClick();
                    Assert.Contains(mb.Texts, t => t.Contains("[롤백 성공]") && t.Contains("Java"));
                }
                // The jar is back to the exact bytes of the first build.
                Assert.Equal(first, File.ReadAllBytes(Jar("aorder")));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void AutoSync_RebuildsTheProjectOfASavedJavaFile_AndTheTrayTurnsItOff()
        {
            var uc = Open(out Form form);
            try
            {
                var chk = Ui.Find<CheckBox>(uc, "chkAutoSync");
                // Checking the box turns auto sync on, and its text changes to show it is running.
                chk.Checked = true;
                Assert.Contains("가동 중", chk.Text);

                // Saving Money.java should rebuild bcommon alone.
                Write("bcommon", "src/java/demo/common/Money.java", MoneySource.Replace("private final", "private"));
                // Waits for both the jar and the re-enabled button, so the build has fully ended
                // before the grid is read.
                Assert.True(Ui.WaitFor(() => File.Exists(Jar("bcommon")) && Ui.Find<Button>(uc, "btnStartBuild").Enabled, 30000));
                Assert.Equal(new[] { "demo/bcommon" }, Rows(uc, 0));
                // aorder was not touched, so it gets no jar.
                Assert.False(File.Exists(Jar("aorder")));

                // The tray toggle turns auto sync off and updates the checkbox and its text.
                uc.ToggleAutoSyncFromTray();
                Assert.False(chk.Checked);
                Assert.Contains("중지됨", chk.Text);
            }
            finally { form.Dispose(); }
        }
    }
}
