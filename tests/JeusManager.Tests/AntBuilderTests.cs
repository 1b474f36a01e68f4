using System.Text;
using JeusManager;

namespace JeusManager.Tests
{
    public class AntBuilderTests
    {
        private static string NewComponentsDir()
        {
            // Each test gets its own empty folder, so the components scan finds only the projects
            // this test writes.
            string dir = Path.Combine(Path.GetTempPath(), "ant-" + Guid.NewGuid().ToString("N"), "components");
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string StubAntHome()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(d.FullName, "stubs", "ant", "bin"))) d = d.Parent!;
            return Path.Combine(d.FullName, "stubs", "ant");
        }

        private static void SetIni(string antHome, string componentsPath, string history)
        {
            // EnsureDefaultIni runs before the first LoadIni, so there is a file to read. The ini
            // is loaded again after the save, so the screen starts from the values written here.
            GlobalConfig.EnsureDefaultIni();
            GlobalConfig.LoadIni();
            GlobalConfig.SaveAllIniSettings(new Dictionary<string, string>
            {
                { "ANT_HOME", antHome }, { "COMPONENTS_PATH", componentsPath },
                { "ANT_SUBPATH_HISTORY", history }, { "MAX_PARALLEL_THREADS", "2" }
            });
            GlobalConfig.LoadIni();
        }

        private static void WriteProject(string dir, string javaName, string javaText)
        {
            Directory.CreateDirectory(Path.Combine(dir, "src", "java"));
            // The copy target compiles src/java into build/classes, so a source that does not
            // compile makes the build fail.
            File.WriteAllText(Path.Combine(dir, "build.xml"),
                "<project name=\"p\" default=\"copy\" basedir=\".\"><target name=\"copy\"><mkdir dir=\"build/classes\"/>" +
                "<javac srcdir=\"src/java\" destdir=\"build/classes\" includeantruntime=\"false\"/></target></project>");
            File.WriteAllText(Path.Combine(dir, "src", "java", javaName), javaText);
        }

        private static (Form, UcAntBuilder) Show()
        {
            var uc = new UcAntBuilder { Dock = DockStyle.Fill };
            var f = new Form();
            f.Controls.Add(uc);
            f.Show();
            return (f, uc);
        }

        [Fact]
        public void BuildRunsBothProjects_AndTheOneFailingAgainOnRetryIsListedInTheFailureFile()
        {
            string components = NewComponentsDir();
            WriteProject(Path.Combine(components, "good"), "Good.java", "public class Good { }");
            // "int x = ;" is a syntax error, so bad fails in the first round and again in every
            // retry.
            WriteProject(Path.Combine(components, "bad"), "Bad.java", "public class Bad { int x = ; }");
            SetIni(StubAntHome(), components, "");

            var (f, uc) = Show();
            try
            {
                var start = Ui.Find<Button>(uc, "btnStartBuild");
                start.PerformClick();
                // The button is disabled while the build and its retry rounds run. The wait allows
                // up to 180 s.
                Assert.True(Ui.WaitFor(() => start.Enabled, 180000));

                string log = Ui.Find<MonacoEditorView>(uc, "monacoAntLog").EditorText;
                Assert.Contains("[성공(신규빌드)] good", log);
                Assert.Contains("[실패(재시도예정)] bad", log);
                Assert.Contains("[재시도 1차: 1/1] [실패(재시도예정)] bad", log);
                Assert.Contains("1건의 프로젝트는 컴파일 에러", log);
                Assert.Contains("실패: 1건", Ui.Find<Label>(uc, "lblStats").Text);
                // The failure file in the working directory holds one build.xml path per line for
                // each project still failing after the retries. It is deleted in finally, so the
                // next run starts without it.
                Assert.Equal(new[] { Path.Combine(components, "bad", "build.xml") }, File.ReadAllLines("synevelAntBuild_devuser.log"));
            }
            finally { f.Dispose(); File.Delete("synevelAntBuild_devuser.log"); }
        }

        [Fact]
        public void BuildPathSet_WritesProjectAndClasspathWithReferencesImpliedByImports_KeepingLibEntries()
        {
            string components = NewComponentsDir();
            string order = Path.Combine(components, "med", "order");
            Directory.CreateDirectory(Path.Combine(order, "src", "java"));
            Directory.CreateDirectory(Path.Combine(components, "med", "common", "src", "java"));
            // Sources are read as code page 949, as the project's Korean sources are stored.
            File.WriteAllText(Path.Combine(order, "src", "java", "Order.java"),
                "// 주문 화면\nimport phis.nu.his.med.common.util.Util;\nimport phis.nu.his.med.order.Self;\n" +
                "/* import phis.nu.his.med.skip.X; */\nimport org.w3c.dom.Node;\npublic class Order { }\n" +
                "import phis.nu.his.med.after.Y;\n", Encoding.GetEncoding(949));
            // The existing lib entry must survive the rewrite of .classpath.
            File.WriteAllText(Path.Combine(order, ".classpath"),
                "<classpath>\n\t<classpathentry kind=\"lib\" path=\"lib/x.jar\"/>\n</classpath>\n");
            SetIni(StubAntHome(), components, "");

            var (f, uc) = Show();
            try
            {
                var gen = Ui.Find<Button>(uc, "btnGenerateBuildPath");
                gen.PerformClick();
                Assert.True(Ui.WaitFor(() => gen.Enabled, 30000));

                Assert.Contains("<name>med_order</name>", File.ReadAllText(Path.Combine(order, ".project")));
                Assert.Contains("<name>med_common</name>", File.ReadAllText(Path.Combine(components, "med", "common", ".project")));
                string cp = File.ReadAllText(Path.Combine(order, ".classpath"));
                Assert.Contains("kind=\"src\" path=\"/med_common\"", cp);
                Assert.Contains("USER_LIBRARY/nU Framework", cp);
                Assert.Contains("<classpathentry kind=\"lib\" path=\"lib/x.jar\"/>", cp);
                Assert.DoesNotContain("/med_order", cp);
                Assert.DoesNotContain("/med_skip", cp);
                Assert.DoesNotContain("/med_after", cp);
                // CRs are stripped so the check holds with either line ending. The output entry
                // must stay last.
                Assert.EndsWith("<classpathentry kind=\"output\" path=\"build/classes\"/>\n</classpath>", cp.Replace("\r", "").TrimEnd('\n'));
                Assert.DoesNotContain("USER_LIBRARY", File.ReadAllText(Path.Combine(components, "med", "common", ".classpath")));
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void SaveKeepsAntHomeComponentsAndSubPathHistory_WithTheLastUsedSubPathFirst()
        {
            string components = NewComponentsDir();
            // Old values that the screen must overwrite. The history is '|'-separated, oldest
            // last.
            SetIni("/old/ant", "/old/components", "a|b");

            var (f, uc) = Show();
            try
            {
                Ui.Find<TextBox>(uc, "txtAntHome").Text = "/opt/ant";
                Ui.Find<TextBox>(uc, "txtComponentsPath").Text = components;
                var start = Ui.Find<Button>(uc, "btnStartBuild");
                // A used sub-path moves to the top of the history.
                Ui.Find<ComboBox>(uc, "cmbSubPath").Text = "b";
                // Starting a build is what records the sub-path. The save only happens after the
                // build ends.
                start.PerformClick();
                Assert.True(Ui.WaitFor(() => start.Enabled, 30000));
                using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
                {
                    Ui.Find<Button>(uc, "btnSaveIni").PerformClick();
                    // The save shows exactly one message box.
                    Assert.Single(mb.Texts);
                }
            }
            finally { f.Dispose(); }

            GlobalConfig.LoadIni();
            Assert.Equal("/opt/ant", GlobalConfig.GetIniValue("ANT_HOME", ""));
            Assert.Equal(components, GlobalConfig.GetIniValue("COMPONENTS_PATH", ""));
            Assert.Equal("b|a", GlobalConfig.GetIniValue("ANT_SUBPATH_HISTORY", ""));

            // A fresh control must read the saved values back.
            var (f2, uc2) = Show();
            try
            {
                Assert.Equal("/opt/ant", Ui.Find<TextBox>(uc2, "txtAntHome").Text);
                Assert.Equal(new[] { "b", "a" }, Ui.Find<ComboBox>(uc2, "cmbSubPath").Items.Cast<string>());
            }
            finally { f2.Dispose(); }
        }
    }
}
