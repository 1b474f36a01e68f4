/*
 * Drives the Java project scaffolding screen and the method builder through their own controls on
 * an empty components folder, then checks what they wrote. The constructor registers code pages,
 * writes an EUC-KR data-source file for the DB list, and saves and reloads the ini. Scaffold runs
 * steps 1 to 3, which the method-injection and Ant tests need as a starting point. Files are
 * compared with the text the preview tree showed before creation. The generated sources are then
 * compiled with javac and built with ant, both run from PATH through Run.
 */
using System.Diagnostics;
using System.Text;
using System.Xml;

namespace JeusManager.Tests
{
    /// <summary>
    /// "Java 생성" and "메소드 생성" driven through their own controls on an empty components folder,
    /// with WORK_DIR at a JEUS folder that holds the data-source file the DB list reads.
    /// </summary>
    public class JavaScaffoldTests : IDisposable
    {
        /// <summary>
        /// A random root per test instance, so the tests share no files.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "jscaffold_" + Guid.NewGuid().ToString("N"));
        private string Components => Path.Combine(_root, "components");
        private string JeusHome => Path.Combine(_root, "jeus");
        private string WebInf => Path.Combine(JeusHome, "webhome", "app_home", "cmcnu", "WEB-INF");
        /// <summary>
        /// Project "stardf" in group h210 produces the pair stardfapp and stardfmgr.
        /// </summary>
        private string AppDir => Path.Combine(Components, "h210", "stardfapp");
        private string MgrDir => Path.Combine(Components, "h210", "stardfmgr");
        /// <summary>
        /// The business module "Patient" becomes package folder patient on the app side and
        /// patientmgt on the mgr side.
        /// </summary>
        private string AppPkg => Path.Combine(AppDir, "src", "java", "phis", "nu", "his", "h210", "stardfapp", "patient");
        private string MgrPkg => Path.Combine(MgrDir, "src", "java", "phis", "nu", "his", "h210", "stardfmgr", "patientmgt");

        public JavaScaffoldTests()
        {
            // Needed before "euc-kr" and code page 949 can be resolved, both here and in Read.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Directory.CreateDirectory(Components);
            Directory.CreateDirectory(Path.Combine(JeusHome, "bin"));
            Directory.CreateDirectory(Path.Combine(WebInf, "classes", "svcdefs"));
            // Three services, but only szdb and hisdb implement javax.sql.DataSource, so the DB
            // combo must list just those two, in file order.
            File.WriteAllText(Path.Combine(WebInf, "classes", "svcdefs", "synevel_datasource_config.xml"),
                "<?xml version=\"1.0\" encoding=\"EUC-KR\"?>\n<!-- 데이터소스 -->\n<services>\n" +
                "  <service name=\"szdb\" interface=\"javax.sql.DataSource\"/>\n" +
                "  <service name=\"tm\" interface=\"jeus.TransactionManager\"/>\n" +
                "  <service name=\"hisdb\" interface=\"javax.sql.DataSource\"/>\n</services>\n", Encoding.GetEncoding("euc-kr"));
            GlobalConfig.EnsureDefaultIni();
            // SHARED_LIB_PATH is joined with "/" by hand, and the classpath assertion expects
            // exactly that string in the jar paths.
            GlobalConfig.SaveAllIniSettings(new Dictionary<string, string>
            {
                { "COMPONENTS_PATH", Components }, { "WORK_DIR", Path.Combine(JeusHome, "bin") }, { "SHARED_LIB_PATH", _root + "/shared" }
            });
            GlobalConfig.LoadIni();
        }

        /// <summary>
        /// Unlike the other fixtures, a failed delete throws here.
        /// </summary>
        public void Dispose() => Directory.Delete(_root, true);

        /// <summary>
        /// Docks the control, shows it and pumps for 300 ms. The caller disposes the returned form
        /// with using.
        /// </summary>
        private static Form Host(Control uc)
        {
            var f = new Form { Size = new Size(1400, 900) };
            uc.Dock = DockStyle.Fill;
            f.Controls.Add(uc);
            f.Show();
            Ui.Pump(300);
            return f;
        }

        /// <summary>
        /// A depth-first search for the first node whose text ends with a space plus the file name,
        /// since node texts carry a prefix. Returns null if there is no match.
        /// </summary>
        private static TreeNode? FindNode(TreeNodeCollection nodes, string fileName)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text.EndsWith(" " + fileName)) return n;
                var hit = FindNode(n.Nodes, fileName);
                if (hit != null) return hit;
            }
            return null;
        }

        /// <summary>Selects each named node of the preview tree and returns what the editor shows.</summary>
        private static Dictionary<string, string> Previews(UcCreateJavaProject uc, params string[] fileNames)
        {
            var tv = Ui.Find<TreeView>(uc, "tvExplorer");
            var editor = Ui.Find<MonacoEditorView>(uc, "monacoFileContents");
            Assert.True(Ui.WaitFor(() => FindNode(tv.Nodes, fileNames[0]) != null), "no preview of " + fileNames[0]);
            var shown = new Dictionary<string, string>();
            foreach (string name in fileNames)
            {
                tv.SelectedNode = FindNode(tv.Nodes, name);
                shown[name] = editor.EditorText;
            }
            return shown;
        }

        /// <summary>
        /// Reads with the encoding GlobalConfig chooses for that path, the same way the app reads
        /// it.
        /// </summary>
        private static string Read(string path) => File.ReadAllText(path, GlobalConfig.GetStandardEncoding(path));

        private static void Step1(UcCreateJavaProject uc)
        {
            Ui.Find<TextBox>(uc, "txtNewProjectName").Text = "stardf";
            Ui.Find<Button>(uc, "btnCreateJavaProject").PerformClick();
        }

        private static void Step2(UcCreateJavaProject uc)
        {
            Ui.Find<TextBox>(uc, "txtBizModuleName").Text = "Patient";
            Ui.Find<Button>(uc, "btnCreateBizModule").PerformClick();
        }

        /// <summary>Steps 1 to 3 through the screen's buttons.</summary>
        private void Scaffold()
        {
            var uc = new UcCreateJavaProject();
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            using (Host(uc))
            {
                Step1(uc);
                Step2(uc);
                Ui.Find<TextBox>(uc, "txtClassName").Text = "Patient";
                Ui.Find<Button>(uc, "btnCreateJavaFiles").PerformClick();
                Assert.Empty(mb.Texts);
            }
            Assert.True(File.Exists(Path.Combine(MgrPkg, "dao", "PatientDAOImpl.java")));
        }

        /// <summary>
        /// Stderr is read asynchronously while stdout is read to its end, so neither pipe can fill
        /// and stall the child. The output is stdout followed by stderr.
        /// </summary>
        private static (int exit, string output) Run(string exe, string args, string dir, string? jeusHome = null)
        {
            var psi = new ProcessStartInfo(exe, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // Sets JEUS_HOME only for the Ant runs, which deploy under it.
            if (jeusHome != null) psi.EnvironmentVariables["JEUS_HOME"] = jeusHome;
            using var p = Process.Start(psi)!;
            var err = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd() + err.Result;
            p.WaitForExit();
            return (p.ExitCode, output);
        }

        [Fact]
        public void Step1_PreviewsThenWritesTheAppMgrPair_WithProjectClasspathBuildXmlAndSvcdefs()
        {
            var uc = new UcCreateJavaProject();
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            using (Host(uc))
            {
                Ui.Find<TextBox>(uc, "txtNewProjectName").Text = "stardf";
                // The preview must be ready before creation, and it writes nothing, which is why
                // the app folder must not exist yet.
                var preview = Previews(uc, ".project", ".classpath", "build.xml", "h210_stardfapp_config.xml");
                Assert.False(Directory.Exists(AppDir));

                Ui.Find<Button>(uc, "btnCreateJavaProject").PerformClick();

                Assert.Empty(mb.Texts);
                string svcdefs = Path.Combine(AppDir, "src", "conf", "svcdefs", "h210_stardfapp_config.xml");
                foreach (var (name, path) in new[] { (".project", Path.Combine(AppDir, ".project")), (".classpath", Path.Combine(AppDir, ".classpath")),
                                                    ("build.xml", Path.Combine(AppDir, "build.xml")), ("h210_stardfapp_config.xml", svcdefs) })
                {
                    // Assert.EndsWith takes the expected suffix first: the file, trimmed of line
                    // breaks, must end the previewed text.
                    Assert.EndsWith(Read(path).Trim('\r', '\n'), preview[name]);
                }
                // The form the IDE screen's Java Nature repair looks for; the project name the app's .classpath refers to.
                string project = Read(Path.Combine(MgrDir, ".project"));
                Assert.Contains("<name>h210_stardfmgr</name>", project);
                // Tab-indented Eclipse XML, checked literally.
                Assert.Contains("<buildSpec>\n\t\t<buildCommand>\n\t\t\t<name>org.eclipse.jdt.core.javabuilder</name>", project);
                Assert.Contains("<natures>\n\t\t<nature>org.eclipse.jdt.core.javanature</nature>", project);
                string appClasspath = Read(Path.Combine(AppDir, ".classpath"));
                Assert.Contains("kind=\"src\" path=\"/h210_stardfmgr\"", appClasspath);
                Assert.Contains("kind=\"con\"", appClasspath);
                // The jar path is absolute, under SHARED_LIB_PATH.
                Assert.Contains($"path=\"{_root}/shared/lib/jdom-1.0/jdom.jar\"", appClasspath);
                // Only the app's .classpath refers to another project, so the mgr's has no
                // combineaccessrules attribute.
                Assert.DoesNotContain("combineaccessrules", Read(Path.Combine(MgrDir, ".classpath")));
                Assert.EndsWith("</services>", Read(Path.Combine(MgrDir, "src", "conf", "svcdefs", "h210_stardfmgr_config.xml")).TrimEnd());
                Assert.True(Directory.Exists(Path.Combine(MgrDir, "src", "java", "phis", "nu", "his", "h210", "stardfmgr")));
                // After step 1 the screen moves to the step 2 tab with the new project selected.
                Assert.True(Ui.Find<RadioButton>(uc, "rbTabStep2").Checked);
                Assert.Equal("stardf", Ui.Find<ComboBox>(uc, "cbProject").Text);
            }
        }

        [Fact]
        public void Steps2And3_WriteTheBusinessFoldersThenTheSevenFilesAsPreviewed_AndABeanIntoEachConfig()
        {
            var uc = new UcCreateJavaProject();
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            using (Host(uc))
            {
                Step1(uc);
                Step2(uc);
                Assert.True(Directory.Exists(AppPkg));
                Assert.True(Directory.Exists(Path.Combine(MgrPkg, "dao", "sqls")));
                // The module combo shows the lowercase module name.
                Assert.Equal("patient", Ui.Find<ComboBox>(uc, "cbBizModule").Text);
                // Only the DataSource services of the JEUS data-source file are offered.
                Assert.Equal(new object[] { "szdb", "hisdb" }, Ui.Find<ComboBox>(uc, "cbDataSource").Items.Cast<object>());

                Ui.Find<TextBox>(uc, "txtClassName").Text = "Patient";
                var files = new Dictionary<string, string>
                {
                    { "Patient.java", AppPkg }, { "PatientImpl.java", AppPkg }, { "PatientMgt.java", MgrPkg }, { "PatientMgtImpl.java", MgrPkg },
                    { "PatientDAO.java", Path.Combine(MgrPkg, "dao") }, { "PatientDAOImpl.java", Path.Combine(MgrPkg, "dao") },
                    { "patientdao_sqls.xml", Path.Combine(MgrPkg, "dao", "sqls") }
                };
                // The seven module files plus both svcdefs configs, whose previews show the bean
                // to be added.
                var preview = Previews(uc, files.Keys.Concat(new[] { "h210_stardfapp_config.xml", "h210_stardfmgr_config.xml" }).ToArray());

                Ui.Find<Button>(uc, "btnCreateJavaFiles").PerformClick();

                Assert.Empty(mb.Texts);
                foreach (var kv in files)
                {
                    string text = Read(Path.Combine(kv.Value, kv.Key)).Trim('\r', '\n');
                    Assert.EndsWith(text, preview[kv.Key]);
                    // Each file is complete, ending with "}" for Java or "</sqls>" for the mapper.
                    Assert.EndsWith(kv.Key.EndsWith(".xml") ? "</sqls>" : "}", text);
                }
                Assert.Contains("import phis.nu.his.h210.stardfmgr.patientmgt.PatientMgt;", preview["PatientImpl.java"]);
                foreach (var (name, dir) in new[] { ("h210_stardfapp_config.xml", AppDir), ("h210_stardfmgr_config.xml", MgrDir) })
                {
                    string config = Read(Path.Combine(dir, "src", "conf", "svcdefs", name));
                    // " -->\n\n" is 6 chars long, so the bean is the preview text after the
                    // comment. It must sit just before the closing </services>.
                    string bean = preview[name].Substring(preview[name].IndexOf(" -->\n\n") + 6);
                    Assert.Contains(bean + "\n</services>", config);
                    var doc = new XmlDocument();
                    // Parses from after the XML declaration. Exactly one element child means step
                    // 3 added one bean and nothing more.
                    doc.LoadXml(config.Substring(config.IndexOf("?>") + 2));
                    Assert.Single(doc.DocumentElement!.ChildNodes.OfType<XmlElement>());
                }
                // The first DataSource in the list, szdb, is the default reference.
                Assert.Contains("<property name=\"dataSource\" ref=\"szdb\"/>", preview["h210_stardfmgr_config.xml"]);
            }
        }

        [Fact]
        public void MethodInjection_AddsEachMethodToTheSixJavaFilesAndTheMapper_ARepeatIsSkipped_AndTheResultCompiles()
        {
            Scaffold();
            var uc = new UcJavaMethodBuilder();
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            using (Host(uc))
            {
                var editor = Ui.Find<MonacoEditorView>(uc, "monacoMethodLog");
                var name = Ui.Find<TextBox>(uc, "txtMethodName");
                // The method builder must first find the Patient classes that Scaffold wrote.
                Assert.True(Ui.WaitFor(() => Ui.Find<ComboBox>(uc, "cbClassPrefix").Text == "Patient"));

                // Clearing the log first makes the wait match the message of this run only.
                void Inject(string method)
                {
                    editor.EditorText = "";
                    Ui.Find<Button>(uc, "btnInjectMethod").PerformClick();
                    Assert.True(Ui.WaitFor(() => editor.EditorText.Contains($"[{method}] 7-Tier 메소드 실제 주입 완료")), editor.EditorText);
                }
                // One method of each kind: select, insert and batch. The seven targets are the six
                // Java files plus the mapper.
                foreach (var (type, method) in new[] { ("rbSelect", "reqGetPatientList"), ("rbInsert", "reqInsPatient"), ("rbBatch", "reqExePatient") })
                {
                    Ui.Find<RadioButton>(uc, type).Checked = true;
                    name.Text = method;
                    Ui.Find<TextBox>(uc, "txtMethodDesc").Text = "환자 " + method;
                    Assert.True(Ui.WaitFor(() => editor.EditorText.Contains($"[{method}] 실시간 주입 미리보기")), editor.EditorText);
                    Assert.Contains("주입 가능 **7**건", editor.EditorText);
                    Inject(method);
                    Assert.Contains("주입 성공 **7**건", editor.EditorText);
                }
                // Injects the batch method a second time.
                Inject("reqExePatient");
                // The last run repeated the batch method: all seven are reported as already there.
                Assert.Contains("주입 성공 **0**건 / 중복 스킵 **7**건", editor.EditorText);
                Assert.Empty(mb.Texts);
            }

            Assert.Contains("Map<String, Object> reqGetPatientList(", Read(Path.Combine(AppPkg, "Patient.java")));
            Assert.Contains("patientMgt.getPatientList(param)", Read(Path.Combine(AppPkg, "PatientImpl.java")));
            Assert.Contains("\tint insPatient(Map<String, Object> param) throws Exception;", Read(Path.Combine(MgrPkg, "PatientMgt.java")));
            string mgrImpl = Read(Path.Combine(MgrPkg, "PatientMgtImpl.java"));
            Assert.Contains("count += patientDAO.exePatient(row);", mgrImpl);
            // Only the declaration matches " exePatient(", because the DAO call is written
            // ".exePatient(". A single match shows the repeat added nothing.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(mgrImpl, " exePatient\\("));
            Assert.Contains("return executeUpdate(\"insPatient\", param);", Read(Path.Combine(MgrPkg, "dao", "PatientDAOImpl.java")));
            string mapper = Read(Path.Combine(MgrPkg, "dao", "sqls", "patientdao_sqls.xml"));
            Assert.Contains("<statement id=\"getPatientList\" type=\"select\">", mapper);
            Assert.Contains("<statement id=\"exePatient\" type=\"update\">", mapper);
            var doc = new XmlDocument();
            doc.LoadXml(mapper.Substring(mapper.IndexOf("?>") + 2));
            // One mapper statement per distinct method.
            Assert.Equal(3, doc.GetElementsByTagName("statement").Count);

            // Plain javac, nothing but the JDK: app, mgr and DAO of the module together.
            string sources = string.Join(" ", Directory.GetFiles(Components, "*.java", SearchOption.AllDirectories).Select(s => "\"" + s + "\""));
            // Compiles every generated source together as MS949 into a temp folder. On failure
            // javac's output becomes the assert message.
            var (exit, output) = Run("javac", "-encoding MS949 -d \"" + Path.Combine(_root, "classes") + "\" " + sources, _root);
            Assert.True(exit == 0, output);
        }

        [Fact]
        public void AntCopy_CompilesIntoBuildClasses_AndDeploysTheJarAndSvcdefsUnderJeusHome_AppOnceMgrIsBuilt()
        {
            Scaffold();
            // The app calls the mgr: before the mgr is built it fails, as the Ant screen's retry round expects.
            var (exit, output) = Run("ant", "-f build.xml copy", AppDir, JeusHome);
            Assert.True(exit != 0 && output.Contains("PatientMgt"), output);

            // Mgr first, then app, so the app compiles against the mgr's build.
            foreach (string dir in new[] { MgrDir, AppDir })
            {
                (exit, output) = Run("ant", "-f build.xml copy", dir, JeusHome);
                Assert.True(exit == 0, output);
            }
            Assert.True(File.Exists(Path.Combine(AppDir, "build", "classes", "phis", "nu", "his", "h210", "stardfapp", "patient", "PatientImpl.class")));
            (_, output) = Run("jar", "tf \"" + Path.Combine(WebInf, "lib", "h210_stardfmgr.jar") + "\"", _root);
            Assert.Contains("phis/nu/his/h210/stardfmgr/patientmgt/dao/PatientDAOImpl.class", output);
            Assert.Contains("phis/nu/his/h210/stardfmgr/patientmgt/dao/sqls/patientdao_sqls.xml", output);
            Assert.True(File.Exists(Path.Combine(WebInf, "lib", "h210_stardfapp.jar")));
            Assert.True(File.Exists(Path.Combine(WebInf, "classes", "svcdefs", "h210_stardfapp_config.xml")));
            Assert.True(File.Exists(Path.Combine(WebInf, "classes", "svcdefs", "h210_stardfmgr_config.xml")));
        }
    }
}
