/*
 * Tests each screen control alone by docking it in a plain shown form, feeding it INI keys and
 * throwaway folders, and checking files, the clipboard, the registry, grid rows and drawn pixels.
 * Screens holds the shared setup: Ini writes keys before a control is built, TempDir and Write lay
 * out a per-test tree, Show hosts the control, and Field reads private fields. Work that runs in
 * the background is awaited by polling until a button is enabled again or a label or log reaches a
 * given text. Every class writes the same INI file, and some also write history files in the app
 * folder and the per-user Run registry key, so tests share that state.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using JeusManager;
using Microsoft.Win32;

namespace JeusManager.Tests
{
    /// <summary>INI keys, temp folders and a shown host form for the screen tests.</summary>
    internal static class Screens
    {
        /// <summary>
        /// Makes sure the file exists and is loaded, then saves only the listed keys; a key given
        /// twice makes ToDictionary throw ArgumentException.
        /// </summary>
        public static void Ini(params (string Key, string Value)[] pairs)
        {
            GlobalConfig.EnsureDefaultIni();
            GlobalConfig.LoadIni();
            GlobalConfig.SaveAllIniSettings(pairs.ToDictionary(p => p.Key, p => p.Value));
        }

        public static string TempDir()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call makes a new, empty
            // folder under the temp path.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "jm_screens_" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// rel may name subfolders with '/'; CreateDirectory makes every missing parent, so
        /// Write(root, "projA/.classpath", ...) creates root/projA first. The full path is returned
        /// for later reads.
        /// </summary>
        public static string Write(string root, string rel, string text)
        {
            string p = Path.Combine(root, rel);
            Directory.CreateDirectory(Path.GetDirectoryName(p)!);
            File.WriteAllText(p, text);
            return p;
        }

        /// <summary>
        /// The control fills a 1300 by 850 host, so layout-dependent output such as the chart's bar
        /// positions gets real sizes; disposing the returned form also disposes the control.
        /// </summary>
        public static Form Show(Control uc)
        {
            var f = new Form { Width = 1300, Height = 850 };
            uc.Dock = DockStyle.Fill;
            f.Controls.Add(uc);
            f.Show();
            Ui.Pump(100);
            return f;
        }

        // For the dashboard's controls that have no Name.
        public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(o)!;
    }

    public class IdeConfigScreenTests
    {
        /// <summary>
        /// Four classpathentry lines (src, container, one lib jar, output); the entry-count asserts
        /// and the skip of the jdom jar depend on exactly this text.
        /// </summary>
        private const string Classpath = "<classpath>\n\t<classpathentry kind=\"src\" path=\"src\"/>\n\t<classpathentry kind=\"con\" path=\"JRE\"/>\n" +
            "\t<classpathentry kind=\"lib\" path=\"/shared/lib/jdom-1.0/jdom.jar\"/>\n\t<classpathentry kind=\"output\" path=\"bin\"/>\n</classpath>\n";

        /// <summary>
        /// The INI keys are written before the control is constructed, so it starts with this root
        /// as its components folder.
        /// </summary>
        private static (UcIdeConfig Uc, Form F) Open(string components)
        {
            Screens.Ini(("COMPONENTS_PATH", components), ("SHARED_LIB_PATH", "/shared"), ("MAX_PARALLEL_THREADS", "2"), ("ANT_SUBPATH_HISTORY", ""));
            var uc = new UcIdeConfig();
            return (uc, Screens.Show(uc));
        }

        /// <summary>
        /// Returns once the clicked button is enabled again and the status badge contains the
        /// expected mode text; on timeout the badge text is the assertion message.
        /// </summary>
        private static void ClickAndWait(UcIdeConfig uc, string button, string badge)
        {
            var b = Ui.Find<Button>(uc, button);
            var lbl = Ui.Find<Label>(uc, "lblIdeStatusBadge");
            b.PerformClick();
            Assert.True(Ui.WaitFor(() => b.Enabled && lbl.Text.Contains(badge)), lbl.Text);
        }

        [Fact]
        public void VsCodeModeHidesEveryClasspath_AndEclipseModeRestoresIt()
        {
            string root = Screens.TempDir();
            string cp = Screens.Write(root, "projA/.classpath", Classpath);
            Screens.Write(root, "projB/.classpath", Classpath);
            var (uc, f) = Open(root);
            using (f)
            {
                // Right after opening, two plain .classpath files must be reported as the
                // Eclipse-style layout.
                Assert.True(Ui.WaitFor(() => Ui.Find<Label>(uc, "lblIdeStatusBadge").Text.Contains("Eclipse")));

                // This run renames each .classpath to .classpath_eclipse with its content
                // untouched, and the log reports two successes and no failures.
                ClickAndWait(uc, "btnApplyVSCode", "VS Code");
                Assert.False(File.Exists(cp));
                Assert.Equal(Classpath, File.ReadAllText(cp + "_eclipse"));
                Assert.Contains("[완료] 성공: 2개, 실패: 0개", Ui.Find<MonacoEditorView>(uc, "monacoChangeDevLog").EditorText);

                // The reverse run renames the copies back, so no file named .classpath_eclipse is
                // left anywhere under the root.
                ClickAndWait(uc, "btnApplyEclipse", "Eclipse");
                Assert.Equal(Classpath, File.ReadAllText(cp));
                Assert.Empty(Directory.GetFiles(root, ".classpath_eclipse", SearchOption.AllDirectories));

                // The log pane's copy button copies what was appended to it.
                using (Ui.AnswerMessageBoxes(DialogResult.OK)) Ui.Find<Button>(uc, "btnCopyLog").PerformClick();
                Assert.Contains("[완료] 성공: 2개, 실패: 0개", Clipboard.GetText());

                // A thread setting of zero ends the run with a log line and unlocks the screen.
                Screens.Ini(("MAX_PARALLEL_THREADS", "0"));
                var apply = Ui.Find<Button>(uc, "btnApplyVSCode");
                apply.PerformClick();
                Assert.True(Ui.WaitFor(() => apply.Enabled && Ui.Find<MonacoEditorView>(uc, "monacoChangeDevLog").EditorText.Contains("[작업 중단]")));
                // The stopped run renamed nothing, so the .classpath restored above is still in
                // place.
                Assert.True(File.Exists(cp));
            }
        }

        [Fact]
        public void LibraryBlockGoesInOnceAfterTheContainer_WithoutListedJars_AndIsRemovedWhole()
        {
            string root = Screens.TempDir();
            string cp = Screens.Write(root, "projA/.classpath", Classpath);
            // projB's container entry becomes an element with nested attribute children instead of
            // a self-closing tag, to test where the block goes in that case.
            string withAttributes = Screens.Write(root, "projB/.classpath", Classpath.Replace("path=\"JRE\"/>",
                "path=\"JRE\">\n\t\t<attributes>\n\t\t\t<attribute name=\"module\" value=\"true\"/>\n\t\t</attributes>\n\t</classpathentry>"));
            var (uc, f) = Open(root);
            using (f)
            {
                // Inserts the library block into both projects and waits for the badge to switch
                // mode.
                ClickAndWait(uc, "btnInsertClassPath", "VS Code");
                // A container entry with child elements gets the block after its closing tag.
                string nested = File.ReadAllText(withAttributes);
                Assert.True(nested.IndexOf("<!-- VS Code Auto-Injection Start -->") > nested.IndexOf("</attributes>"), nested);
                // Expected entry lines: the four original entries plus one per required jar, minus
                // jdom, which is already present; with N required jars that is N + 3 lines
                // containing classpathentry.
                string text = File.ReadAllText(cp);
                int start = text.IndexOf("<!-- VS Code Auto-Injection Start -->");
                // The block must sit after the container entry and before the output entry.
                Assert.True(start > text.IndexOf("kind=\"con\"") && start < text.IndexOf("kind=\"output\""));
                Assert.Contains("path=\"/shared/lib/aopalliance-1.0/aopalliance.jar\"", text);
                // jdom.jar is listed already, so it is left out of the block.
                Assert.Equal(GlobalConfig.RequiredNuFrameworkJars.Length - 1 + 4, text.Split('\n').Count(l => l.Contains("classpathentry")));

                // A second insert finds the marker and leaves the file alone.
                ClickAndWait(uc, "btnInsertClassPath", "VS Code");
                // The file is compared whole with its first-insert text, and the log counts two
                // projects skipped and none injected.
                Assert.Equal(text, File.ReadAllText(cp));
                Assert.Contains("주입: 0, 스킵: 2", Ui.Find<MonacoEditorView>(uc, "monacoChangeDevLog").EditorText);

                ClickAndWait(uc, "btnRemoveClassPath", "Eclipse");
                // Removal drops the whole marked block and leaves the original four entries, jdom
                // included, since jdom was never inside the block.
                string removed = File.ReadAllText(cp);
                Assert.DoesNotContain("Auto-Injection", removed);
                Assert.Equal(4, removed.Split('\n').Count(l => l.Contains("classpathentry")));
            }
        }

        [Fact]
        public void JavaNatureRepair_AddsBuilderAndNature_AndSkipsCompleteProjects()
        {
            string root = Screens.TempDir();
            // A .project whose buildSpec and natures elements are both empty, so the builder and
            // the nature must each be added.
            string broken = Screens.Write(root, "projA/.project", "<projectDescription>\n\t<buildSpec>\n\t</buildSpec>\n\t<natures>\n\t</natures>\n</projectDescription>");
            // Holds both identifiers only as text in one element; since it stays byte-for-byte the
            // same, finding both names is enough for the project to be skipped.
            string whole = "<p>org.eclipse.jdt.core.javabuilder org.eclipse.jdt.core.javanature</p>";
            string ok = Screens.Write(root, "projB/.project", whole);
            var (uc, f) = Open(root);
            using (f)
            {
                var b = Ui.Find<Button>(uc, "btnInjectJavaNature");
                b.PerformClick();
                var log = Ui.Find<MonacoEditorView>(uc, "monacoChangeDevLog");
                Assert.True(Ui.WaitFor(() => b.Enabled && log.EditorText.Contains("[완료]")));

                string fixedXml = File.ReadAllText(broken);
                // Each inserted entry must come after the opening tag of its own section.
                Assert.True(fixedXml.IndexOf("org.eclipse.jdt.core.javabuilder") > fixedXml.IndexOf("<buildSpec>"));
                Assert.True(fixedXml.IndexOf("<nature>org.eclipse.jdt.core.javanature</nature>") > fixedXml.IndexOf("<natures>"));
                Assert.Equal(whole, File.ReadAllText(ok));
                // One project fixed, one skipped, none failed.
                Assert.Contains("성공: 1, 스킵: 1, 실패: 0", log.EditorText);
            }
        }

        [Fact]
        public void StatusBadge_ShowsMissingPath_NoClasspath_AndHiddenCopyAsVsCode()
        {
            string root = Screens.TempDir();
            // A folder with no .classpath at all, which the badge reports as unknown.
            Directory.CreateDirectory(Path.Combine(root, "empty"));
            // Only a hidden .classpath_eclipse copy exists here, which the badge reads as the
            // switched mode.
            Screens.Write(root, "hidden/p/.classpath_eclipse", Classpath);
            var (uc, f) = Open(root);
            using (f)
            {
                var sub = Ui.Find<ComboBox>(uc, "cmbSubPath");
                var badge = Ui.Find<Label>(uc, "lblIdeStatusBadge");
                // The sub-path is taken relative to the components root; a name that does not
                // exist yields the missing-path badge text, and each change of Text is followed by
                // a wait for the badge.
                sub.Text = "nothere";
                Assert.True(Ui.WaitFor(() => badge.Text.Contains("경로 없음")), badge.Text);
                sub.Text = "empty";
                Assert.True(Ui.WaitFor(() => badge.Text.Contains("Unknown")), badge.Text);
                sub.Text = "hidden";
                Assert.True(Ui.WaitFor(() => badge.Text.Contains("VS Code")), badge.Text);
            }
        }
    }

    public class SourceFinderScreenTests
    {
        private static string MakeWebapps()
        {
            string w = Screens.TempDir();
            Screens.Write(w, "default_typedef.xml", "<?xml version=\"1.0\"?><TypeDefinition><Services><Service prefixid=\"svcCom\" url=\"./svc/common/\"/></Services></TypeDefinition>");
            Screens.Write(w, "svc/common/comLib.xjs", "/**\n * lookup\n */\nfunction gfn_getPatient(id)\n{\n    if (id) {\n        return 0;\n    }\n    return 1;\n}\n\nvar gv_count = 0;\n");
            Screens.Write(w, "frm/main.xfdl", "<?xml?>\n<FDL>\n<Form>\n<Script><![CDATA[\nfunction f()\n{\n    var r = gfn_getPatient(1);\n    // gfn_getPatient\n}\n]]></Script>\n</Form>\n</FDL>\n");
            Screens.Write(w, "frm/notes.txt", "gfn_getPatient gv_count");
            return w;
        }

        private static (UcSourceFinder Uc, Form F) Open(string webapps)
        {
            Screens.Ini(("WEBAPPS_PATH", webapps), ("MAX_PARALLEL_THREADS", "2"));
            var uc = new UcSourceFinder();
            return (uc, Screens.Show(uc));
        }

        /// <summary>
        /// Sets both options and the keyword, runs the search, waits until the button is enabled
        /// again and returns the SearchResult objects bound to the grid, in grid order.
        /// </summary>
        private static List<SearchResult> Search(UcSourceFinder uc, string keyword, bool defOnly, bool regex)
        {
            Ui.Find<CheckBox>(uc, "chkDefOnly").Checked = defOnly;
            Ui.Find<CheckBox>(uc, "chkUseRegex").Checked = regex;
            Ui.Find<TextBox>(uc, "txtKeyword").Text = keyword;
            var btn = Ui.Find<Button>(uc, "btnSearch");
            btn.PerformClick();
            Assert.True(Ui.WaitFor(() => btn.Enabled));
            return Ui.Find<DataGridView>(uc, "dgvResults").Rows.Cast<DataGridViewRow>().Select(r => (SearchResult)r.DataBoundItem).ToList();
        }

        [Fact]
        public void DeclarationRegexAndPlainSearches_ScanOnlyXfdlXjsXml_AndSkipCommentLines()
        {
            var (uc, f) = Open(MakeWebapps());
            using (f)
            {
                // Declaration-only mode keeps just the function header line, not the call in
                // main.xfdl and not the text file.
                var decl = Search(uc, "gfn_getPatient", defOnly: true, regex: false);
                Assert.Equal(new[] { "comLib.xjs:4" }, decl.Select(r => $"{r.FileName}:{r.LineNumber}"));

                // The .xfdl line counts from its <Script line (physical line 7 shows as 3).
                var plain = Search(uc, "GFN_GETPATIENT", defOnly: false, regex: false);
                Assert.Equal(new[] { "comLib.xjs:4:4", "main.xfdl:3:7" }, plain.Select(r => $"{r.FileName}:{r.LineNumber}:{r.PhysicalLineNumber}"));

                var rx = Search(uc, @"gv_\w+\s*=", defOnly: false, regex: true);
                Assert.Equal(new[] { "comLib.xjs:12" }, rx.Select(r => $"{r.FileName}:{r.LineNumber}"));
                Assert.StartsWith("✅ 검색 완료: 총 1건", Ui.Find<Label>(uc, "lblStatus").Text);

                using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
                {
                    // An unbalanced parenthesis makes the pattern invalid: no rows, one error box,
                    // and the status label shows the stopped text.
                    Assert.Empty(Search(uc, "gfn_(alert", defOnly: false, regex: true));
                    Assert.StartsWith("검색 중 오류가 발생했습니다.", mb.Texts.Single());
                }
                Assert.Equal("검색 중단됨", Ui.Find<Label>(uc, "lblStatus").Text);
            }
        }

        [Fact]
        public void SelectingADeclaration_PreviewsTheWholeFunctionWithItsHeaderComment()
        {
            var (uc, f) = Open(MakeWebapps());
            using (f)
            {
                Search(uc, "gfn_getPatient", defOnly: true, regex: false);
                var grid = Ui.Find<DataGridView>(uc, "dgvResults");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.Rows[0].Selected = true;
                var preview = Ui.Find<MonacoEditorView>(uc, "monacoPreview");
                Assert.True(Ui.WaitFor(() => preview.EditorText.Contains("▶")));

                // Empty lines are dropped by the split, so index 2 is the first code line after
                // two header lines.
                string[] lines = preview.EditorText.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal("      1 | /**", lines[2]);
                Assert.Contains("▶     4 | function gfn_getPatient(id)", lines);
                Assert.Equal("     10 | }", lines.Last());
            }
        }

        [Fact]
        public void DoubleClick_CopiesIncludeWithTheServicePrefix_OrTheFolderName()
        {
            var (uc, f) = Open(MakeWebapps());
            using (f)
            {
                var rows = Search(uc, "gfn_getPatient", defOnly: false, regex: false);
                var grid = Ui.Find<DataGridView>(uc, "dgvResults");
                MethodInfo dbl = typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)!;

                // Rows are found by file name, so the test does not rely on result order;
                // comLib.xjs lies under the svcCom service folder, so that prefix is used.
                dbl.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, rows.FindIndex(r => r.FileName == "comLib.xjs")) });
                Assert.Equal("include \"svcCom::comLib.xjs\";", Clipboard.GetText());

                // main.xfdl matches no service entry, so its folder name frm stands as the prefix.
                dbl.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, rows.FindIndex(r => r.FileName == "main.xfdl")) });
                Assert.Equal("include \"frm::main.xfdl\";", Clipboard.GetText());
            }
        }
    }

    public class SqlViewerScreenTests
    {
        /// <summary>
        /// Builds one log line, CRLF-terminated: thread id, user and address in brackets, then a
        /// timestamp, level, category and message.
        /// </summary>
        private static string Line(int thread, string user, string msg)
            => $"{thread}[node= user={user} ip=127.0.0.1][2026.03.01 10:00:00] [DEBUG] [nu.sql] {msg}\r\n";

        /// <summary>
        /// Builds a query message: execution id, time, the bracketed parameter list, row count, a
        /// block comment with the SQL map path and query id, then the SQL with ? placeholders.
        /// </summary>
        private static string Query(string qid, string param, string sql, string xml = "phis/a/pt_sqls.xml")
            => $"execute query (id=7) | 12 ms | param=[{param}] | 1 rows | /* CMCnU {xml} {qid} */ {sql} |";

        /// <summary>
        /// user01's log starts with a row dump pairing keys {0:PT_ID}{1:DEPT_CD} with values
        /// {0:P001}{1:IM}, then two queries; user02 has one. The wait expects two rows, not three,
        /// because getSubmitInfo is hidden while the noise filter is on, as UserTextAndNoiseFilters
        /// shows.
        /// </summary>
        private static (UcSqlViewer Uc, Form F, string Log) Open()
        {
            string work = Screens.TempDir();
            string log = Screens.Write(work, "logs/nu.logs/users/user01/user.log",
                Line(101, "user01", "Row dump\r\n    key : {0:PT_ID}{1:DEPT_CD}\r\n    val : {0:P001}{1:IM}") +
                Line(101, "user01", Query("getPatient", "P001, O'K", "SELECT t.PT_ID, NVL(t.PT_NM,'') AS PT_NAME, t.DEPT_CD FROM PT t WHERE t.PT_ID = ? AND t.NOTE = ?")) +
                Line(102, "user01", Query("getSubmitInfo", "", "SELECT 1 AS X FROM DUAL", "phis/fw/submitinfo_sqls.xml")));
            Screens.Write(work, "logs/nu.logs/users/user02/user.log", Line(201, "user02", Query("updOrder", "A", "UPDATE ORD SET NOTE = ?")));
            Screens.Ini(("WORK_DIR", work));
            var uc = new UcSqlViewer();
            var f = Screens.Show(uc);
            Assert.True(Ui.WaitFor(() => QueryIds(uc).Length == 2));
            return (uc, f, log);
        }

        private static IEnumerable<DataGridViewRow> Rows(UcSqlViewer uc) => Ui.Find<DataGridView>(uc, "dgvSqlHistory").Rows.Cast<DataGridViewRow>();

        /// <summary>
        /// Column 3 of the history grid holds the query id.
        /// </summary>
        private static string[] QueryIds(UcSqlViewer uc) => Rows(uc).Select(r => (string)r.Cells[3].Value).ToArray();

        /// <summary>
        /// Clears the grid selection first, so the named row is the only one selected.
        /// </summary>
        private static void Select(UcSqlViewer uc, string qid)
        {
            Ui.Find<DataGridView>(uc, "dgvSqlHistory").ClearSelection();
            Rows(uc).First(r => (string)r.Cells[3].Value == qid).Selected = true;
        }

        /// <summary>
        /// Clearing the clipboard first means a button that copies nothing returns empty text
        /// instead of a previous test's text.
        /// </summary>
        private static string Copy(UcSqlViewer uc, string button)
        {
            Clipboard.Clear();
            Ui.Find<Button>(uc, button).PerformClick();
            Ui.Pump(50);
            return Clipboard.GetText();
        }

        [Fact]
        public void AppendedLines_BecomeRowsNewestFirst_WithBoundAndRawSql()
        {
            var (uc, f, log) = Open();
            using (f)
            {
                // Lines appended to a watched log while the screen runs must show up as a new row
                // at index 0.
                File.AppendAllText(log, Line(103, "user01", Query("getDept", "A", "SELECT D.X FROM DEPT D WHERE D.X = ?")));
                Assert.True(Ui.WaitFor(() => QueryIds(uc).Length == 3));
                Assert.Equal("getDept", QueryIds(uc)[0]);

                // A rescan of the user folders lists no record twice, and new lines still arrive.
                Ui.Find<Button>(uc, "btnRefreshUsers").PerformClick();
                Ui.Pump(700);
                // The rescan must not read old lines again: still three rows.
                Assert.Equal(3, QueryIds(uc).Length);
                File.AppendAllText(log, Line(104, "user01", Query("getWard", "B", "SELECT W.Y FROM WARD W")));
                Assert.True(Ui.WaitFor(() => QueryIds(uc).Length == 4));
                Assert.Equal("getWard", QueryIds(uc)[0]);

                Select(uc, "getPatient");
                // Parameters are bound in order after splitting "P001, O'K" at the comma, each
                // quoted as a string with its quote doubled, O'K becoming 'O''K', and the
                // statement ends with a semicolon.
                Assert.EndsWith("WHERE t.PT_ID = 'P001' AND t.NOTE = 'O''K';", Copy(uc, "btnCopyBoundSql"));
                string raw = Copy(uc, "btnCopyBottomView");
                Assert.Contains("-- [파라미터] param=[P001, O'K]", raw);
                // The VO line pairs each key with the value at the same index: PT_ID with P001 and
                // DEPT_CD with IM.
                Assert.Contains("-- [입력 VO ] PT_ID = 'P001', DEPT_CD = 'IM'", raw);
                Assert.Contains("WHERE t.PT_ID = ? AND t.NOTE = ?", raw);
            }
        }

        [Fact]
        public void UserTextAndNoiseFilters_NarrowTheRows()
        {
            var (uc, f, _) = Open();
            using (f)
            {
                // With the noise filter off, the query from the submitinfo SQL map appears as
                // well, making three rows.
                Ui.Find<CheckBox>(uc, "chkHideSystemNoise").Checked = false;
                Assert.Equal(new[] { "getPatient", "getSubmitInfo", "updOrder" }, QueryIds(uc).OrderBy(q => q));

                // The text filter matches a substring of the SQL text, here part of the NVL call.
                Ui.Find<TextBox>(uc, "txtSearchFilter").Text = "NVL(t.PT";
                Assert.Equal(new[] { "getPatient" }, QueryIds(uc));
                Ui.Find<TextBox>(uc, "txtSearchFilter").Text = "";

                Ui.Find<ComboBox>(uc, "cbUserFolder").SelectedItem = "user02";
                Assert.Equal(new[] { "updOrder" }, QueryIds(uc));
                // The badge gives the shown count and, in parentheses, the total of three.
                Assert.Equal("총 1건 (전체 3건)", Ui.Find<Label>(uc, "lblTotalCountBadge").Text);
            }
        }

        [Fact]
        public void DatasetView_ListsSelectAndVoColumns_AndSelectStarIsRefused()
        {
            var (uc, f, log) = Open();
            using (f)
            {
                // The dataset XML is built from the selected getPatient row.
                Select(uc, "getPatient");
                Ui.Find<RadioButton>(uc, "rbViewDatasetXml").Checked = true;
                string xml = Copy(uc, "btnCopyBottomView");
                Assert.Contains("<Dataset id=\"ds_getpatient\"", xml);
                Assert.Contains("<Dataset id=\"ds_req\"", xml);
                // Output columns come from the SELECT list with the t. prefix dropped and aliases
                // used, so NVL(...) AS PT_NAME gives pt_name; ds_req then lists the VO keys pt_id
                // and dept_cd. Ids are lower-cased, and the dataset id is ds_ plus the lower-cased
                // query id.
                Assert.Equal(new[] { "pt_id", "pt_name", "dept_cd", "pt_id", "dept_cd" },
                    Regex.Matches(xml, "Column id=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));

                // The generate button copies the same XML and names the dataset in the capture
                // status label.
                Assert.Equal(xml, Copy(uc, "btnGenerateDataset"));
                Assert.Contains("[ds_getpatient]", Ui.Find<Label>(uc, "lblCaptureStatus").Text);

                File.AppendAllText(log, Line(104, "user01", Query("getAll", "", "SELECT * FROM ORD")));
                // The getAll query, built from SELECT *, must become the newest row before the
                // generate button is pressed.
                Assert.True(Ui.WaitFor(() => QueryIds(uc)[0] == "getAll"));
                using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
                {
                    Ui.Find<Button>(uc, "btnGenerateDataset").PerformClick();
                    // The refusal message quotes 'SELECT *', since no column list can be made from
                    // it.
                    Assert.Contains("'SELECT *'", mb.Texts.Single());
                }
            }
        }

        [Fact]
        public void PausedCaptureCatchesUpOnResume_AndClearEmptiesListAndViews()
        {
            var (uc, f, log) = Open();
            using (f)
            {
                var toggle = Ui.Find<Button>(uc, "btnToggleCapture");
                // The first click pauses capture: a line appended during the pause does not
                // appear, and the count stays at two.
                toggle.PerformClick();
                File.AppendAllText(log, Line(103, "user01", Query("getDept", "A", "SELECT D.X FROM DEPT D")));
                Ui.Pump(700);
                Assert.Equal(2, QueryIds(uc).Length);

                // Resuming reads what was written during the pause, so that line is not lost.
                toggle.PerformClick();
                Assert.True(Ui.WaitFor(() => QueryIds(uc).Length == 3));

                Ui.Find<Button>(uc, "btnClearList").PerformClick();
                Assert.Empty(QueryIds(uc));
                // After clearing, the badge shows only the zero total, and copying bound SQL with
                // no rows yields the empty placeholder statement.
                Assert.Equal("총 0건", Ui.Find<Label>(uc, "lblTotalCountBadge").Text);
                Assert.Equal("-- 비어 있음;", Copy(uc, "btnCopyBoundSql"));
            }
        }
    }

    public class SettingsScreenTests
    {
        /// <summary>
        /// Per-user Windows startup key, read to check the start-with-Windows setting.
        /// </summary>
        private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        [Fact]
        public void LoadShowsIniValues_ClampsThreads_AndResetDropsEdits()
        {
            Screens.Ini(("WORK_DIR", "/srv/jeus/bin"), ("MAX_PARALLEL_THREADS", "200"), ("AUTO_START_JEUS", "TRUE"));
            var uc = new UcSettings();
            using var f = Screens.Show(uc);
            Assert.Equal("/srv/jeus/bin", Ui.Find<TextBox>(uc, "txtWorkDir").Text);
            // 200 threads in the INI are shown as 64, the highest value accepted; the upper-case
            // "TRUE" still checks the box.
            Assert.Equal(64, Ui.Find<NumericUpDown>(uc, "numMaxThreads").Value);
            Assert.True(Ui.Find<CheckBox>(uc, "chkAutoStartJeus").Checked);

            Ui.Find<TextBox>(uc, "txtWorkDir").Text = "/edited";
            // Reset reloads the stored INI values and drops the unsaved edit to the work folder.
            Ui.Find<Button>(uc, "btnReset").PerformClick();
            Assert.Equal("/srv/jeus/bin", Ui.Find<TextBox>(uc, "txtWorkDir").Text);
        }

        [Fact]
        public void AutoCalc_Sets60PercentOfTheCoresRoundedDown()
        {
            // Starting from 30 makes the change visible.
            Screens.Ini(("MAX_PARALLEL_THREADS", "30"));
            var uc = new UcSettings();
            using var f = Screens.Show(uc);
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            {
                Ui.Find<Button>(uc, "btnAutoCalcThreads").PerformClick();
                Assert.Contains($"총 논리 코어 수는 {Environment.ProcessorCount}개", mb.Texts.Single());
            }
            // The result is 60 percent of the logical cores, cut down to a whole number but never
            // below 1: 8 cores give 4.8, so 4; 1 core gives 0.6, so 0, raised to 1.
            Assert.Equal(Math.Max(1, (int)(Environment.ProcessorCount * 0.6)), Ui.Find<NumericUpDown>(uc, "numMaxThreads").Value);
        }

        [Fact]
        public void Save_WritesIniKeysAndTheStartWithWindowsValue_EmptyPathsWriteNothing()
        {
            Screens.Ini(("WORK_DIR", "/srv/jeus/bin"));
            var uc = new UcSettings();
            using var f = Screens.Show(uc);
            // The components path is saved under two keys, COMPONENTS_PATH and BUILDPATHFILE_PATH,
            // with the same value.
            Ui.Find<TextBox>(uc, "txtComponentsPath").Text = "/src/components";
            // Backslashes are saved as forward slashes, so C:\shared\lib becomes C:/shared/lib;
            // each key is written on its own line ending in "\n".
            Ui.Find<TextBox>(uc, "txtSharedLibPath").Text = @"C:\shared\lib";
            Ui.Find<NumericUpDown>(uc, "numMaxThreads").Value = 3;
            Ui.Find<CheckBox>(uc, "chkAutoStartWindows").Checked = true;
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            {
                Ui.Find<Button>(uc, "btnSave").PerformClick();
                Assert.Contains("성공적으로 저장", mb.Texts.Single());
            }
            string ini = File.ReadAllText(GlobalConfig.INI_FILE_NAME);
            foreach (string kv in new[] { "COMPONENTS_PATH", "BUILDPATHFILE_PATH" }) Assert.Contains(kv + "=/src/components\n", ini);
            foreach (string kv in new[] { "SHARED_LIB_PATH=C:/shared/lib", "MAX_PARALLEL_THREADS=3", "AUTO_START_WINDOWS=true" }) Assert.Contains(kv + "\n", ini);
            // The Run value is named JeusManagerV2 and holds the path of the running executable;
            // rk? covers a missing key.
            using (var rk = Registry.CurrentUser.OpenSubKey(RunKey))
                Assert.Equal(Application.ExecutablePath, rk?.GetValue("JeusManagerV2"));

            // Saving with the box cleared must remove the value again.
            Ui.Find<CheckBox>(uc, "chkAutoStartWindows").Checked = false;
            using (Ui.AnswerMessageBoxes(DialogResult.OK)) Ui.Find<Button>(uc, "btnSave").PerformClick();
            using (var rk = Registry.CurrentUser.OpenSubKey(RunKey))
                Assert.Null(rk?.GetValue("JeusManagerV2"));

            // A work folder of only a space is refused, so nothing is written and COMPONENTS_PATH
            // keeps /src/components instead of /other.
            Ui.Find<TextBox>(uc, "txtWorkDir").Text = " ";
            Ui.Find<TextBox>(uc, "txtComponentsPath").Text = "/other";
            using (var mb = Ui.AnswerMessageBoxes(DialogResult.OK))
            {
                Ui.Find<Button>(uc, "btnSave").PerformClick();
                Assert.Contains("비워둘 수 없습니다", mb.Texts.Single());
            }
            Assert.Contains("COMPONENTS_PATH=/src/components", File.ReadAllText(GlobalConfig.INI_FILE_NAME));
        }
    }

    public class HomeDashboardScreenTests
    {
        /// <summary>
        /// The dashboard's history files are read from the application base folder.
        /// </summary>
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void ChartBarsAndRecentGrid_ComeFromTheHistoryFiles()
        {
            string Day(int back) => DateTime.Now.AddDays(-back).ToString("yyyy-MM-dd");
            // Each line is date|success|failure. The entry 9 days back falls outside the seven
            // bars; bar 0 is 6 days back (4|0), bar 4 is 2 days back (0|3), and bar 6 is today
            // (2|2), so the expected marks are S, F and SF.
            File.WriteAllLines(Path.Combine(Dir, "build_stats.ini"), new[] { $"{Day(9)}|9|9", $"{Day(6)}|4|0", $"{Day(2)}|0|3", $"{Day(0)}|2|2" });
            // Each line is time|label|path; the grid shows the label in column 1 and the path in
            // column 2.
            File.WriteAllLines(Path.Combine(Dir, "recent_projects.ini"), new[] { "2026-03-01 10:00|⚡ Java|/c/projA", "2026-02-28 09:00|🎨 UI|/w/app" });
            var uc = new UcHomeDashboard();
            using var f = Screens.Show(uc);

            var grid = Ui.Find<DataGridView>(uc, "dgvRecent");
            Assert.Equal(new[] { "⚡ Java|/c/projA", "🎨 UI|/w/app" }, grid.Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells[1].Value}|{r.Cells[2].Value}"));

            var chart = Screens.Field<Panel>(uc, "pnlChart");
            using var bmp = new Bitmap(chart.Width, chart.Height);
            chart.DrawToBitmap(bmp, new Rectangle(0, 0, chart.Width, chart.Height));
            // Seven 30-pixel bars take 210 pixels, and the rest is split into eight equal gaps. At
            // width 800, gap = 590 / 8 = 73, so bar 0's centre is at 73 + 15 = 88.
            int gap = (chart.Width - 210) / 8;
            string Bar(int i)
            {
                // Each bar's centre column is read from the top down to 21 pixels above the
                // bottom; a pixel with blue more than 60 above red counts as success, and the
                // reverse as failure.
                var px = Enumerable.Range(0, chart.Height - 21).Select(y => bmp.GetPixel(gap + i * (30 + gap) + 15, y)).ToList();
                return (px.Any(c => c.B > c.R + 60) ? "S" : "") + (px.Any(c => c.R > c.B + 60) ? "F" : "");
            }
            Assert.Equal(new[] { "S", "", "", "", "F", "", "SF" }, Enumerable.Range(0, 7).Select(Bar));
        }

        [Fact]
        public void ServerCard_CountsUptimeWhileOnline_AndShowsStoppedWhenOffline()
        {
            // With no stats file, the chart has no data to draw and only the server card is under
            // test.
            File.Delete(Path.Combine(Dir, "build_stats.ini"));
            var uc = new UcHomeDashboard();
            using var f = Screens.Show(uc);
            var status = Screens.Field<Label>(uc, "lblServerStatus");
            var uptime = Screens.Field<Label>(uc, "lblUptime");

            uc.UpdateServerStatus(true);
            Assert.Equal("ONLINE", status.Text);
            // Uptime counts from zero when the server goes online, so within the first ten seconds
            // the text starts with 00:00:0.
            Assert.True(Ui.WaitFor(() => uptime.Text.StartsWith("현재 가동 시간: 00:00:0"), 3000), uptime.Text);

            uc.UpdateServerStatus(false);
            // Going offline changes the status label at once.
            Assert.Equal("OFFLINE", status.Text);
            Ui.Pump(1200);
            Assert.Equal("서버가 중지되어 있습니다.", uptime.Text);
        }
    }

    public class HelpScreenTests
    {
        [Fact]
        public void GuideAndHistoryViewers_HoldTheirTexts()
        {
            // Both viewers are filled on construction; the guide must start with the book heading
            // and hold the section on source search, and the history must start with the latest
            // version heading.
            var uc = new UcHelp();
            using var f = Screens.Show(uc);
            string guide = Ui.Find<MonacoEditorView>(uc, "monacoHelp").EditorText;
            string history = Ui.Find<MonacoEditorView>(uc, "monacoHistory").EditorText;
            Assert.StartsWith("# 📖 ", guide);
            Assert.Contains("### 9. 🔎 통합 소스 검색 (Source Finder)", guide);
            Assert.StartsWith("## 🚀 [2026.11.02] Version 2.9", history);
            Assert.Contains("[2026.10.01] Version 2.4", history);
        }
    }
}
