/*
 * Keeps the tool's settings in a flat key=value INI file next to the executable, and adds WinForms
 * helpers used across its screens. EnsureDefaultIni writes a default file only when none exists.
 * GetIniValue loads the file into cachedSettings on first use, SetIniValue edits or appends one
 * line and updates that cache, and SaveAllIniSettings rewrites the whole file and reloads it.
 * Section headers are written but ignored on reading, so every key shares one namespace. The
 * tree-view helpers keep checked and expanded state in in-memory dictionaries keyed by a context
 * string the caller chooses, so a Save call must come before its Restore.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace JeusManager
{
    public static class GlobalConfig
    {
        /// <summary>
        /// Resolved against the application's base directory rather than the current working
        /// directory, so the same file is found however the program is started.
        /// </summary>
        public static readonly string INI_FILE_NAME = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JeusManager.ini");

        // 시스템의 논리 프로세서 개수의 60%를 계산하여 기본 스레드 풀 수치로 설정 (최소 1 보장)
        public static readonly string DEF_MAX_PARALLEL_THREADS = Math.Max(1, (int)(Environment.ProcessorCount * 0.6)).ToString();

        /// <summary>
        /// Defaults are kept as strings because they are written straight into the INI text and
        /// handed back by GetIniValue as strings.
        /// </summary>
        public const string DEF_AUTO_START_WINDOWS = "false";
        public const string DEF_JEUS_WORK_DIR = @"D:\Project\NUSDK\jeus6.0\bin";
        public const string DEF_AUTO_START_JEUS = "false";
        public const string DEF_XPLATFORM_EXE = @"C:\Program Files (x86)\TOBESOFT\XPLATFORM\nU2_NEW\XPlatform.exe";
        public const string DEF_XPLATFORM_ARGS = "-K \"HIS299LCL\" -X \"http://dev-server.example:8080/draletra/webapps/webapps.xadl\"";
        public const string DEF_ANT_HOME = @"D:\Project\NUSDK\ant-1.8.2";
        public const string DEF_COMPONENTS_PATH = @"D:\REPOSITORY\stc_emr\components";
        public const string DEF_WEBAPPS_PATH = @"D:\REPOSITORY\stc_emr\webapps";
        public const string DEF_SHARED_LIB_PATH = @"D:/REPOSITORY/stc_emr/shared";

        /// <summary>
        /// Flat key-to-value map of the INI file, shared by every reader and writer here. Keys
        /// compare case-insensitively, and an empty map is taken to mean the file has not been
        /// loaded yet.
        /// </summary>
        private static readonly Dictionary<string, string> cachedSettings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Each entry begins with '/', so joining it to a base folder needs plain concatenation:
        /// Path.Combine treats a rooted second argument as the whole result and drops the base.
        /// </summary>
        public static readonly string[] RequiredNuFrameworkJars = new string[] 
        {
            "/lib/aopalliance-1.0/aopalliance.jar",
            "/lib/commons/commons-beanutils-1.7.0.jar", "/lib/commons/commons-codec-1.5.jar", "/lib/commons/commons-digester-1.7.jar",
            "/lib/commons/commons-el-1.0.jar", "/lib/commons/commons-email-1.0.jar", "/lib/commons/commons-fileupload-1.1.1.jar",
            "/lib/commons/commons-io-1.2.jar", "/lib/commons/commons-lang-2.1.jar", "/lib/commons/commons-net-1.3.0.jar", "/lib/commons/commons-httpclient-3.0.1.jar",
            "/lib/j2ee-1.5/mail-impl.jar", "/lib/j2ee-1.5/activation-impl.jar", "/lib/j2ee-1.5/j2ee.jar",
            "/lib/jdbc-3.0/xdb.jar", "/lib/jdbc-3.0/db2jcc.jar", "/lib/jdbc-3.0/db2jcc_license_cu.jar",
            "/lib/jdbc-3.0/ocrs12.jar", "/lib/jdbc-3.0/ojdbc14.jar", "/lib/jdbc-3.0/orai18n.jar", "/lib/jdbc-3.0/jconn3.jar", "/lib/jdbc-3.0/jtds-1.2.2.jar",
            "/lib/log4j-1.2.13/log4j-1.2.13.jar", "/lib/log4j-1.2.13/slf4j-api-1.6.1.jar", "/lib/log4j-1.2.13/slf4j-log4j12-1.6.1.jar",
            "/lib/jdom-1.0/jdom.jar", "/lib/nuframe-2.0/nuframe-2.0-licensed.jar", "/lib/nuframe-2.0/live4.0-nuframe.jar",
            "/lib/junit-3.8.1/junit.jar", "/lib/sametime/STComm.jar", "/lib/signkorea/signkorea.jar", "/lib/softforum/SafeSignOn.jar",
            "/lib/kicc/kicc.jar", "/lib/jexcel/jxl.jar", "/lib/xplatform/xplatform-xapi-1.0.jar", "/lib/draletra/common-draletra.jar",
            "/lib/gson/gson-2.8.1.jar", "/lib/tmup4j/tmup4j-0.1.3a.jar", "/lib/poi/poi-3.14.jar", "/lib/poi/poi-ooxml-3.14.jar",
            "/lib/adsclient/ADSClient-1.1.jar"
        };

        /// <summary>
        /// Creates the file with the default layout only when it is missing. An existing file is
        /// never touched, even if keys are absent from it. SetIniValue calls this first so it
        /// always has a file to read.
        /// </summary>
        public static void EnsureDefaultIni()
        {
            if (!File.Exists(INI_FILE_NAME))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[SYSTEM]");
                sb.AppendLine($"AUTO_START_WINDOWS={DEF_AUTO_START_WINDOWS}");
                // With 8 logical processors this writes 4 (8 × 0.6 = 4.8, truncated), and with 1
                // processor it writes 1.
                sb.AppendLine($"MAX_PARALLEL_THREADS={DEF_MAX_PARALLEL_THREADS}");
                sb.AppendLine("TELEMETRY_CONSENT=false");
                sb.AppendLine();
                sb.AppendLine("[JEUS_SERVER]");
                sb.AppendLine($"WORK_DIR={DEF_JEUS_WORK_DIR}");
                sb.AppendLine($"AUTO_START_JEUS={DEF_AUTO_START_JEUS}");
                sb.AppendLine($"XPLATFORM_EXE={DEF_XPLATFORM_EXE}");
                sb.AppendLine($"XPLATFORM_ARGS={DEF_XPLATFORM_ARGS}");
                sb.AppendLine();
                sb.AppendLine("[JAVA_BUILD]");
                sb.AppendLine($"COMPONENTS_PATH={DEF_COMPONENTS_PATH}");
                sb.AppendLine();
                sb.AppendLine("[UI_BUILD]");
                sb.AppendLine($"WEBAPPS_PATH={DEF_WEBAPPS_PATH}");
                sb.AppendLine();
                sb.AppendLine("[ANT_BUILD]");
                sb.AppendLine($"ANT_HOME={DEF_ANT_HOME}");
                sb.AppendLine();
                sb.AppendLine("[IDE_CONFIG]");
                // BUILDPATHFILE_PATH starts out equal to the components path.
                sb.AppendLine($"BUILDPATHFILE_PATH={DEF_COMPONENTS_PATH}");
                sb.AppendLine($"SHARED_LIB_PATH={DEF_SHARED_LIB_PATH}");
                // Encoding.UTF8 puts a byte-order mark at the start of the file, and
                // File.ReadAllLines skips it when the file is read back.
                File.WriteAllText(INI_FILE_NAME, sb.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// Rebuilds the cache from scratch. Any read error is swallowed, which leaves the cache
        /// holding whatever lines were parsed before the failure, or nothing.
        /// </summary>
        public static void LoadIni()
        {
            cachedSettings.Clear();
            try
            {
                if (File.Exists(INI_FILE_NAME))
                {
                    string[] lines = File.ReadAllLines(INI_FILE_NAME, Encoding.UTF8);
                    foreach (string line in lines)
                    {
                        string trim = line.Trim();
                        if (trim.StartsWith("#") || trim.StartsWith(";")) continue;
                        if (trim.Contains("="))
                        {
                            // The split is at the first '=', so values may contain '='. For "  KEY
                            // = a=b " the key is "KEY" and the value is "a=b". A line such as "=x"
                            // gives eqIdx 0 and is skipped, and "[SECTION]" lines have no '=' and
                            // never reach here.
                            int eqIdx = trim.IndexOf('=');
                            if (eqIdx > 0)
                            {
                                string key = trim.Substring(0, eqIdx).Trim();
                                string val = trim.Substring(eqIdx + 1).Trim();
                                // A key repeated anywhere in the file, even under another section,
                                // is overwritten, so the last occurrence wins.
                                cachedSettings[key] = val;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// A key that is present with an empty value returns "" rather than defaultValue. If the
        /// file is missing or holds no key lines, the cache stays empty, so every call reads the
        /// file again.
        /// </summary>
        public static string GetIniValue(string key, string defaultValue)
        {
            if (cachedSettings.Count == 0) LoadIni();
            if (cachedSettings.TryGetValue(key, out string value)) return value;
            return defaultValue;
        }

        /// <summary>
        /// Changes one key in place and keeps the other lines, comments and order. Every error is
        /// swallowed, so a caller cannot tell whether the value reached disk.
        /// </summary>
        public static void SetIniValue(string key, string value)
        {
            try
            {
                EnsureDefaultIni();
                List<string> lines = new List<string>(File.ReadAllLines(INI_FILE_NAME, Encoding.UTF8));
                bool exists = false;
                for (int i = 0; i < lines.Count; i++)
                {
                    string trim = lines[i].Trim();
                    // Matching is on the trimmed line and ignores case, and only the first match
                    // is replaced. The rewritten line loses any indentation and uses the caller's
                    // spelling of the key.
                    if (!trim.StartsWith("#") && !trim.StartsWith(";") && trim.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        exists = true;
                        break;
                    }
                }
                // A new key is appended at the end of the file, which puts it under whatever
                // section comes last (IDE_CONFIG in the default layout). Reading ignores sections,
                // so the key is still found.
                if (!exists) lines.Add(key + "=" + value);
                File.WriteAllLines(INI_FILE_NAME, lines, Encoding.UTF8);
                // The cache is updated only after the write succeeds, so a failed write leaves
                // memory and disk consistent. An empty cache is loaded first, so it does not end
                // up holding this one key and hide the file's other settings.
                if (cachedSettings.Count == 0) LoadIni();
                cachedSettings[key] = value;
            }
            catch { }
        }

        /// <summary>
        /// Rewrites the whole file in a fixed layout, so keys not listed here and any comments are
        /// lost. Each value comes from the given dictionary first, then the current file, then the
        /// default. Returns false when the file could not be written.
        /// </summary>
        public static bool SaveAllIniSettings(Dictionary<string, string> settings)
        {
            try
            {
                // Every value is gathered while the text is built, before WriteAllText runs, so
                // the GetIniValue fallbacks still read the old file's values through the cache.
                string GetVal(string key, string defVal)
                {
                    if (settings != null && settings.TryGetValue(key, out string s)) return s;
                    return GetIniValue(key, defVal);
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[SYSTEM]");
                sb.AppendLine($"AUTO_START_WINDOWS={GetVal("AUTO_START_WINDOWS", "false")}");
                sb.AppendLine($"MAX_PARALLEL_THREADS={GetVal("MAX_PARALLEL_THREADS", DEF_MAX_PARALLEL_THREADS)}");
                sb.AppendLine($"TELEMETRY_CONSENT={GetVal("TELEMETRY_CONSENT", "false")}");
                sb.AppendLine();
                sb.AppendLine("[JEUS_SERVER]");
                sb.AppendLine($"WORK_DIR={GetVal("WORK_DIR", DEF_JEUS_WORK_DIR)}");
                sb.AppendLine($"AUTO_START_JEUS={GetVal("AUTO_START_JEUS", "false")}");
                sb.AppendLine($"XPLATFORM_EXE={GetVal("XPLATFORM_EXE", DEF_XPLATFORM_EXE)}");
                sb.AppendLine($"XPLATFORM_ARGS={GetVal("XPLATFORM_ARGS", DEF_XPLATFORM_ARGS)}");
                sb.AppendLine();
                sb.AppendLine("[JAVA_BUILD]");
                sb.AppendLine($"COMPONENTS_PATH={GetVal("COMPONENTS_PATH", DEF_COMPONENTS_PATH)}");
                sb.AppendLine();
                sb.AppendLine("[UI_BUILD]");
                sb.AppendLine($"WEBAPPS_PATH={GetVal("WEBAPPS_PATH", DEF_WEBAPPS_PATH)}");
                sb.AppendLine();
                sb.AppendLine("[ANT_BUILD]");
                sb.AppendLine($"ANT_HOME={GetVal("ANT_HOME", DEF_ANT_HOME)}");
                // ANT_SUBPATH_HISTORY keeps its current value or becomes empty. It is the only key
                // written here that EnsureDefaultIni does not write.
                sb.AppendLine($"ANT_SUBPATH_HISTORY={GetVal("ANT_SUBPATH_HISTORY", "")}");
                sb.AppendLine();
                sb.AppendLine("[IDE_CONFIG]");
                sb.AppendLine($"BUILDPATHFILE_PATH={GetVal("BUILDPATHFILE_PATH", DEF_COMPONENTS_PATH)}");
                sb.AppendLine($"SHARED_LIB_PATH={GetVal("SHARED_LIB_PATH", DEF_SHARED_LIB_PATH)}");
                File.WriteAllText(INI_FILE_NAME, sb.ToString(), Encoding.UTF8);
                // Reloads so the cache matches the file just written, which drops any keys the
                // fixed layout left out.
                LoadIni();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it queues itself with BeginInvoke and
        /// returns at once, and a failure to queue, such as when the control's handle is gone, is
        /// swallowed. Each text gets a newline added.
        /// </summary>
        public static void AppendTextSafe(this TextBox textBox, string text)
        {
            if (string.IsNullOrEmpty(text) || textBox.IsDisposed) return;
            if (textBox.InvokeRequired)
            {
                try { textBox.BeginInvoke(new Action(() => AppendTextSafe(textBox, text))); } catch { }
                return;
            }
            // Keeps the box bounded: once it holds more than 500,000 characters, the first 50,000
            // are cut before the append, so a box at 500,001 drops to 450,001. The cut can fall in
            // the middle of a line.
            if (textBox.TextLength > 500000)
            {
                textBox.SuspendLayout();
                textBox.Select(0, 50000);
                textBox.SelectedText = string.Empty;
                textBox.ResumeLayout();
            }
            textBox.AppendText(text + Environment.NewLine);
            // Moving the caret to the end and scrolling keeps the newest line in view.
            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }

        /// <summary>
        /// The selection is collapsed at the end so the font and colour apply only to the appended
        /// text. Afterwards the colour goes back to ForeColor, but the selection font is not reset.
        /// </summary>
        public static void AppendStyledText(this RichTextBox rtb, string text, Font font, Color color)
        {
            rtb.SelectionStart = rtb.TextLength;
            rtb.SelectionLength = 0;
            rtb.SelectionFont = font;
            rtb.SelectionColor = color;
            rtb.AppendText(text);
            rtb.SelectionColor = rtb.ForeColor;
        }

        /// <summary>
        /// Starts the dialog at the box's current folder when that folder exists. The box changes,
        /// and true is returned, only when the user confirms.
        /// </summary>
        public static bool BrowseFolder(TextBox target, string desc)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = desc })
            {
                if (Directory.Exists(target.Text)) dialog.SelectedPath = target.Text;
                if (dialog.ShowDialog() == DialogResult.OK) { target.Text = dialog.SelectedPath; return true; }
                return false;
            }
        }

        public static bool BrowseFile(TextBox target, string filter, string desc)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Title = desc, Filter = filter })
            {
                // Opens in the folder of the current file when the box names an existing file.
                if (File.Exists(target.Text)) dialog.InitialDirectory = Path.GetDirectoryName(target.Text);
                if (dialog.ShowDialog() == DialogResult.OK) { target.Text = dialog.FileName; return true; }
                return false;
            }
        }

        /// <summary>
        /// Ends the process and every child it started by running taskkill with /T (tree) and /F
        /// (force), waiting at most three seconds. Nothing is reported back: errors are swallowed
        /// and taskkill's exit code is not checked.
        /// </summary>
        public static void KillProcessTree(int pid)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "taskkill",
                    Arguments = $"/PID {pid} /T /F",
                    CreateNoWindow = true,
                    UseShellExecute = false
                };
                using (var p = System.Diagnostics.Process.Start(psi)) { p?.WaitForExit(3000); }
            }
            catch { }
        }

        /// <summary>
        /// Per-context snapshots kept only in memory, so they are lost when the program exits. The
        /// checked cache holds leaf Tags, and the expanded cache holds node FullPaths.
        /// </summary>
        private static readonly ConcurrentDictionary<string, HashSet<string>> _treeViewStateCache = new ConcurrentDictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        private static readonly ConcurrentDictionary<string, HashSet<string>> _treeViewExpandedCache = new ConcurrentDictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Records only checked leaves that have a Tag, and replaces any earlier snapshot for the
        /// same context.
        /// </summary>
        public static void SaveTreeViewCheckedState(string contextKey, TreeView tv)
        {
            HashSet<string> cache = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            void Traverse(TreeNode node)
            {
                if (node.Checked && node.Nodes.Count == 0 && node.Tag != null) cache.Add(node.Tag.ToString());
                foreach (TreeNode child in node.Nodes) Traverse(child);
            }
            foreach (TreeNode root in tv.Nodes) Traverse(root);
            _treeViewStateCache[contextKey] = cache;
        }

        /// <summary>
        /// Nodes are identified by FullPath, the chain of node texts, so a node whose text or
        /// ancestors change between save and restore is not matched.
        /// </summary>
        public static void SaveTreeViewExpandedState(string contextKey, TreeView tv)
        {
            HashSet<string> cache = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            void Traverse(TreeNode node)
            {
                if (node.IsExpanded) cache.Add(node.FullPath);
                foreach (TreeNode child in node.Nodes) Traverse(child);
            }
            foreach (TreeNode root in tv.Nodes) Traverse(root);
            _treeViewExpandedCache[contextKey] = cache;
        }

        /// <summary>
        /// Returns false, changing nothing, when no snapshot exists for the context. Otherwise
        /// every tagged leaf is set, so leaves missing from the snapshot become unchecked. Parent
        /// nodes are left as they are, and each assignment raises the tree's check events.
        /// </summary>
        public static bool RestoreTreeViewCheckedState(string contextKey, TreeView tv)
        {
            if (!_treeViewStateCache.TryGetValue(contextKey, out HashSet<string> cache)) return false;
            void Traverse(TreeNode node)
            {
                if (node.Nodes.Count == 0 && node.Tag != null) node.Checked = cache.Contains(node.Tag.ToString());
                foreach (TreeNode child in node.Nodes) Traverse(child);
            }
            foreach (TreeNode root in tv.Nodes) Traverse(root);
            return true;
        }

        /// <summary>
        /// Only expands, so nodes that are already open but missing from the snapshot stay open.
        /// Parents are visited before children, so a saved child opens under an already expanded
        /// parent.
        /// </summary>
        public static bool RestoreTreeViewExpandedState(string contextKey, TreeView tv)
        {
            if (!_treeViewExpandedCache.TryGetValue(contextKey, out HashSet<string> cache)) return false;
            void Traverse(TreeNode node)
            {
                if (cache.Contains(node.FullPath)) node.Expand();
                foreach (TreeNode child in node.Nodes) Traverse(child);
            }
            foreach (TreeNode root in tv.Nodes) Traverse(root);
            return true;
        }

        /// <summary>
        /// Sets every descendant, at all depths, to the given state. treeNode itself is not
        /// changed.
        /// </summary>
        public static void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                CheckAllChildNodes(node, nodeChecked);
            }
        }

        /// <summary>
        /// Walks up to the root and checks each parent only when all of its children are checked.
        /// With child A checked and child B unchecked, the parent becomes unchecked, and so does
        /// every ancestor above it.
        /// </summary>
        public static void UpdateParentNodeCheckState(TreeNode node)
        {
            TreeNode? parentNode = node.Parent;
            if (parentNode != null)
            {
                bool allChecked = true;
                foreach (TreeNode child in parentNode.Nodes) { if (!child.Checked) { allChecked = false; break; } }
                parentNode.Checked = allChecked;
                UpdateParentNodeCheckState(parentNode);
            }
        }

        /// <summary>The Tags of the checked leaves: the project folders a build screen's tree selects.</summary>
        public static List<string> GetCheckedProjects(TreeView tv)
        {
            List<string> list = new List<string>();
            foreach (TreeNode n in tv.Nodes) { Recurse(n, ref list); }
            return list;

            void Recurse(TreeNode node, ref List<string> list)
            {
                // Uses the same leaf rule as SaveTreeViewCheckedState, and results come in
                // depth-first tree order.
                if (node.Checked && node.Nodes.Count == 0 && node.Tag != null) list.Add(node.Tag.ToString()!);
                foreach (TreeNode child in node.Nodes) Recurse(child, ref list);
            }
        }

        /// <summary>
        /// The Service entries (prefixid, url) of the typedef at the webapps root, in file order:
        /// the first of these three files that exists is used, in this order. Entries missing
        /// either attribute are skipped; with no file, or one that cannot be read, the list is empty.
        /// </summary>
        public static List<KeyValuePair<string, string>> ReadTypedefServices(string webappsPath)
        {
            var services = new List<KeyValuePair<string, string>>();
            string xmlPath = new[]
            {
                Path.Combine(webappsPath, "default_typedef.xml"),
                Path.Combine(webappsPath, "default.xt"),
                Path.Combine(webappsPath, "TypeDefinition.xml")
            }.FirstOrDefault(File.Exists);
            if (xmlPath == null) return services;
            try
            {
                XDocument doc = XDocument.Load(xmlPath);
                // Descendants("Service") matches elements of that name that have no namespace, at
                // any depth.
                foreach (var svc in doc.Descendants("Service"))
                {
                    string prefix = svc.Attribute("prefixid")?.Value ?? "";
                    string url = svc.Attribute("url")?.Value ?? "";
                    if (!string.IsNullOrEmpty(prefix) && !string.IsNullOrEmpty(url)) services.Add(new KeyValuePair<string, string>(prefix, url));
                }
            }
            catch { }
            return services;
        }

        /// <summary>
        /// Looks only in the fixed 9.2 install folder under Program Files (x86). When the file is
        /// absent, a warning shows the path that was tried.
        /// </summary>
        public static void OpenXplatformManual(Control parent)
        {
            string chmPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"TOBESOFT\XPLATFORM\9.2\Help\XPlatform_Manual.chm");
            if (File.Exists(chmPath))
            {
                Help.ShowHelp(parent, chmPath);
            }
            else
            {
                MessageBox.Show($"로컬 PC에서 XPLATFORM 레퍼런스 가이드를 찾을 수 없습니다.\n\nXPLATFORM 9.2가 정상적으로 설치되어 있는지 확인해 주세요.\n경로: {chmPath}", "매뉴얼 열기 실패", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The path is read from the box at each double-click, not when the handler is bound. A
        /// file path opens its containing folder, and a folder path opens that folder through the
        /// shell. Each call adds another handler, so binding the same label twice opens the folder
        /// twice.
        /// </summary>
        public static void BindExplorerDoubleClickHandler(Label lbl, TextBox txtPath)
        {
            lbl.Cursor = Cursors.Hand;
            lbl.DoubleClick += (sender, e) =>
            {
                string targetPath = txtPath.Text.Trim();
                if (string.IsNullOrEmpty(targetPath)) return;
                try
                {
                    string folderToOpen = File.Exists(targetPath) ? Path.GetDirectoryName(targetPath) : targetPath;
                    if (Directory.Exists(folderToOpen))
                    {
                        var psi = new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = folderToOpen,
                            UseShellExecute = true,
                            Verb = "open"
                        };
                        System.Diagnostics.Process.Start(psi);
                    }
                    else
                    {
                        MessageBox.Show("디스크에 존재하지 않는 경로입니다.\n" + folderToOpen, "경로 없음", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("탐색기를 열 수 없습니다.\n" + ex.Message, "실행 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
        }

        /// <summary>
        /// Name and extension are lower-cased before comparing, so ".XML" and ".CLASSPATH" are
        /// treated like their lower-case forms. The UTF-8 case returns a new encoding object that
        /// writes no byte-order mark.
        /// </summary>
        public static Encoding GetStandardEncoding(string filePath)
        {
            string ext = Path.GetExtension(filePath).ToLower();
            string fileName = Path.GetFileName(filePath).ToLower();
            
            // 설정 파일은 무조건 UTF-8 (BOM 없음)
            if (fileName == ".project" || fileName == ".classpath" || ext == ".json")
                return new UTF8Encoding(false);
                
            // XML 파일은 무조건 EUC-KR
            if (ext == ".xml")
                return Encoding.GetEncoding("EUC-KR");
            
            // 그 외 소스코드(.java, .jsp 등)는 EUC-KR (CP949)
            return Encoding.GetEncoding(949);
        }
    }
}
