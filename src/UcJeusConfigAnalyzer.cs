/*
 * Browses a JEUS home directory as a tree, shows the selected file or folder in an editor, and
 * pairs each entry with markdown commentary and search tags from a JSON dictionary keyed by the
 * path relative to the home. When the control first becomes visible it takes the parent of the
 * configured WORK_DIR as the home and builds the tree. RefreshTreeViewAsync scans on a worker
 * thread, lazily in browse mode and fully filtered in search mode, then swaps the result in.
 * Selecting a node fills the top editor and calls LoadCommentaryToEditor, which reads the
 * dictionary. Clicking the commentary title toggles an author mode in which saving or deleting an
 * entry rewrites the JSON file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JeusManager
{
    /// <summary>
    /// Members run on the UI thread, except the directory scan passed to Task.Run and the debounce
    /// timer callback. The scan builds TreeNode objects under a root that is not yet attached to
    /// tvConfig, and reads _knowledgeDictionary and _expandedPaths while it does so.
    /// </summary>
    public class UcJeusConfigAnalyzer : UserControl
    {
        // ==========================================
        // 1. 데이터 모델 및 전역 경로 상수
        // ==========================================
        private class JeusConfigMeta
        {
            /// <summary>
            /// One dictionary entry. The serializer is called without naming options, so these
            /// property names are also the JSON field names.
            /// </summary>
            public string FileName { get; set; } = "";
            public string RelativePath { get; set; } = "";
            /// <summary>
            /// Matched against the search filter by case-insensitive substring. Saving stores the
            /// tags trimmed, with empty ones dropped.
            /// </summary>
            public List<string> SearchTags { get; set; } = new List<string>();
            /// <summary>
            /// Markdown text shown in the commentary editor.
            /// </summary>
            public string SummaryMarkdown { get; set; } = "";
        }

        /// <summary>
        /// The file next to the executable is read first on load and is the only file saves write
        /// to. The embedded resource is used only as a fallback for reading.
        /// </summary>
        private static readonly string DICTIONARY_FILE_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JeusConfigDictionary.json");

        /// <summary>
        /// Full paths of folders the user has expanded. They survive rebuilds, so a browse-mode
        /// scan loads these folders eagerly and RestoreExpandedStateRecursive opens them again.
        /// Compared ignoring case.
        /// </summary>
        private readonly HashSet<string> _expandedPaths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        // ==========================================
        // 2. 클래스 멤버 및 상태 변수
        // ==========================================
        private Dictionary<string, JeusConfigMeta> _knowledgeDictionary = new Dictionary<string, JeusConfigMeta>(StringComparer.OrdinalIgnoreCase);


        // 타이머 및 상태 플래그
        private System.Threading.Timer? _searchDebounceTimer;
        /// <summary>
        /// True while RefreshTreeViewAsync replaces the tree. The expand, collapse and select
        /// handlers return early while it is set, so programmatic expansion and restoring the
        /// selection neither change _expandedPaths nor reload the editors.
        /// </summary>
        private bool _isUpdatingTree = false;
        // Each tree rebuild and each commentary write takes the next number; an older one that
        // resumes after a newer one started leaves the screen to the newer.
        private int _treeRefreshVersion = 0;
        /// <summary>
        /// Used only through SafeSetEditorText, and every call of that method passes
        /// monacoCommentary.
        /// </summary>
        private int _editorTextVersion = 0;
        /// <summary>
        /// Decides whether the commentary is editable, whether the save and delete buttons and the
        /// tag box are shown, and whether an entry without commentary gets a template or a notice.
        /// </summary>
        private bool _isAuthorMode = false;
        /// <summary>
        /// Set only after a tree build with a valid home. Showing the control again after a bad
        /// WORK_DIR therefore retries the load, while later visibility changes do nothing.
        /// </summary>
        private bool _isInitialLoaded = false;
        private System.ComponentModel.IContainer? components = null;
        private Panel pnlTop;
        private Label lblTitle;
        private Label lblJeusHome;
        private TextBox txtJeusHome;
        private Panel pnlSpacer1;
        private Panel pnlMainWorkspace;
        private Panel pnlLeftTree;
        private TreeView tvConfig;
        private TextBox txtSearch;
        private Panel pnlTreeHeader;
        private Button btnRefreshTree;
        private Label lblTreeTitle;
        private LiveSplitterControl liveSplitterMain;
        private Panel pnlRightWorkspace;
        private Panel pnlRealFile;
        private MonacoEditorView monacoRealFile;
        private Panel pnlRealFileHeader;
        private Label lblRealFileTitle;
        private Button btnSaveRealFile;
        private LiveSplitterControl liveSplitterEditors;
        private Panel pnlCommentary;
        private MonacoEditorView monacoCommentary;
        private Panel pnlCommentaryHeader;
        private Panel pnlCommentaryHeaderRow1;
        private Panel pnlCommentaryHeaderRow2;
        /// <summary>
        /// A flat Button rather than a Label, so clicking the title raises Click and toggles author
        /// mode.
        /// </summary>
        private Button lblCommentaryTitle;
        private Label lblTags;
        private TextBox txtSearchTags;
        private Button btnSaveCommentary;
        private Button btnDeleteCommentary;

        /// <summary>
        /// The dictionary is loaded once here, and again only when the refresh button is clicked.
        /// Plain tree rebuilds, including searches, reuse the dictionary already in memory.
        /// </summary>
        public UcJeusConfigAnalyzer()
        {
            InitializeComponent();

            // .NET 10 호환을 위해 코드 페이지 프로바이더 강제 등록 (예: EUC-KR 등)
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            // Created disarmed, with both due time and period infinite. txtSearch_TextChanged arms
            // it for a single shot.
            _searchDebounceTimer = new System.Threading.Timer(OnSearchDebounceTriggered, null, Timeout.Infinite, Timeout.Infinite);
            LoadDictionaryFromJson();
        }

        /// <summary>
        /// Performs the first load. The home is the parent directory of WORK_DIR: a WORK_DIR of
        /// C:\jeus\bin gives a home of C:\jeus.
        /// </summary>
        private async void UcJeusConfigAnalyzer_VisibleChanged(object? sender, EventArgs e)
        {
            if (this.Visible && !_isInitialLoaded)
            {
                GlobalConfig.LoadIni();
                string workDirPath = GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\GALLEVEX\jeus6.0\bin");
                string extractedJeusHome = "";

                try
                {
                    // GetParent returns null for a root such as C:\, which leaves the home empty.
                    // A path that makes GetParent throw is swallowed and takes the same error
                    // branch.
                    DirectoryInfo? parentDir = Directory.GetParent(workDirPath);
                    if (parentDir != null) extractedJeusHome = parentDir.FullName;
                }
                catch { }

                if (string.IsNullOrEmpty(extractedJeusHome))
                {
                    txtJeusHome.Text = "[경로 오류] 환경설정에서 WORK_DIR을 확인하세요.";
                    txtJeusHome.ForeColor = Color.OrangeRed;
                    tvConfig.Nodes.Clear();
                }
                else
                {
                    txtJeusHome.Text = extractedJeusHome;
                    // Chooses a readable text color from the red channel of the box's background:
                    // a value below 100 counts as dark.
                    txtJeusHome.ForeColor = (txtJeusHome.BackColor.R < 100) ? Color.White : Color.Black;
                    await RefreshTreeViewAsync();
                    _isInitialLoaded = true;
                    // Selecting the root after the build raises AfterSelect, which fills both
                    // editors with the home folder's summary and commentary.
                    if (tvConfig.Nodes.Count > 0)
                    {
                        tvConfig.SelectedNode = tvConfig.Nodes[0];
                        tvConfig.Nodes[0].EnsureVisible();
                    }
                }
            }
        }

        /// <summary>
        /// Produces the dictionary key: the part of fullPath after basePath, using backslashes. For
        /// example, base C:\jeus and full path C:\jeus/config/a.xml give config\a.xml. If basePath
        /// is empty, the path does not begin with it, or nothing remains (the home itself), the
        /// bare name is returned instead, so the home's own key is its folder name.
        /// </summary>
        private string GetRelativePath(string fullPath, string basePath)
        {
            if (string.IsNullOrEmpty(basePath)) return Path.GetFileName(fullPath);
            if (fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                // Leading separators are trimmed, so the key never starts with a slash; '/' becomes '\'.
                string rel = fullPath.Substring(basePath.Length).TrimStart('\\', '/');
                return string.IsNullOrEmpty(rel) ? Path.GetFileName(fullPath) : rel.Replace('/', '\\');
            }
            return Path.GetFileName(fullPath);
        }

        /// <summary>
        /// Switches both editors between the dark and light Monaco themes together.
        /// </summary>
        public void ReloadTheme(bool isDark)
        {
            MonacoTheme theme = isDark ? MonacoTheme.vs_dark : MonacoTheme.vs;
            monacoRealFile.Theme = theme;
            monacoCommentary.Theme = theme;
        }

        // ==========================================
        // 4. JSON 지식 사전 CRUD
        // ==========================================
        private void LoadDictionaryFromJson()
        {
            // Cleared first, so if both sources fail the control runs with an empty dictionary and
            // no node shows the commentary marker.
            _knowledgeDictionary.Clear();

            // 1. 지정된 실제 JSON 파일 경로 확인 (우선순위 1)
            if (File.Exists(DICTIONARY_FILE_PATH))
            {
                try
                {
                    string jsonContent = File.ReadAllText(DICTIONARY_FILE_PATH);
                    // A file containing only JSON null deserializes to null and falls through to
                    // the resource.
                    var tempDict = JsonSerializer.Deserialize<Dictionary<string, JeusConfigMeta>>(jsonContent);
                    if (tempDict != null)
                    {
                        // Deserialization yields a dictionary with the default case-sensitive
                        // comparer; copying it into one with OrdinalIgnoreCase makes lookups
                        // ignore case. If the file has keys differing only by case, this
                        // constructor throws, and the catch below moves on to the resource.
                        _knowledgeDictionary = new Dictionary<string, JeusConfigMeta>(tempDict, StringComparer.OrdinalIgnoreCase);
                        return;
                    }
                }
                catch (Exception) { /* 실패 시 임베디드 리소스로 폴백 */ }
            }

            // 2. 실제 파일 로드 실패 시, 임베디드 리소스 JSON 파일 로드 (우선순위 2)
            try
            {
                // If no resource has this name, GetManifestResourceStream returns null and the
                // dictionary stays empty.
                string resourceName = "JeusManager.Resources.JeusConfigDictionary.json";
                var assembly = Assembly.GetExecutingAssembly();
                using (Stream? stream = assembly.GetManifestResourceStream(resourceName))
                {
                    if (stream != null)
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            string jsonContent = reader.ReadToEnd();
                            var resDict = JsonSerializer.Deserialize<Dictionary<string, JeusConfigMeta>>(jsonContent);
                            if (resDict != null)
                            {
                                _knowledgeDictionary = new Dictionary<string, JeusConfigMeta>(resDict, StringComparer.OrdinalIgnoreCase);
                            }
                        }
                    }
                }
            }
            catch (Exception) { /* 둘 다 실패 시 빈 사전 유지 */ }
        }

        /// <summary>
        /// Writes the whole in-memory dictionary, not just the changed entry, replacing the file's
        /// current content. On failure it shows the error and returns false, so callers can skip
        /// their UI updates.
        /// </summary>
        private bool SaveDictionaryToJson()
        {
            try
            {
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
                };
                string jsonStr = JsonSerializer.Serialize(_knowledgeDictionary, options);
                // Encoding.UTF8 writes a byte order mark. File.ReadAllText in the loader detects
                // it and skips it.
                File.WriteAllText(DICTIONARY_FILE_PATH, jsonStr, Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("지식 사전(JSON) 저장 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        // ==========================================
        // 5. UI 스마트 새로고침 및 트리 복원
        // ==========================================
        private async void btnRefreshTree_Click(object? sender, EventArgs e)
        {
            try
            {
                LoadDictionaryFromJson(); // 최신 JSON 지식 사전 실시간 재로드
                // Called without a filter, so a refresh always returns to browse mode even if the
                // search box still holds text.
                await RefreshTreeViewAsync();

                // 새로고침 성공 후, 현재 에디터 및 제목 영역도 최신 사전 데이터로 강제 갱신
                if (tvConfig.SelectedNode != null && tvConfig.SelectedNode.Tag != null)
                {
                    // Only the commentary pane is reloaded so it reflects the freshly read
                    // dictionary. The top editor keeps its current text.
                    string path = tvConfig.SelectedNode.Tag.ToString()!;
                    string rootPath = txtJeusHome.Text.Trim();
                    string relPath = GetRelativePath(path, rootPath);
                    string targetName = Path.GetFileName(path);
                    LoadCommentaryToEditor(targetName, relPath);
                }

                // 사용자 피드백
                string originalText = btnRefreshTree.Text;
                btnRefreshTree.Text = "✅ 새로고침 완료";
                await Task.Delay(1000);
                // The original caption comes back after one second, unless the button has been
                // disposed by then.
                if (!btnRefreshTree.IsDisposed) btnRefreshTree.Text = originalText;
            }
            catch (Exception ex)
            {
                MessageBox.Show("새로고침 중 오류가 발생했습니다:\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the whole tree. With an empty filter the scan is lazy: each folder gets a
        /// placeholder child unless its path is in _expandedPaths, in which case it is loaded at
        /// once. With a filter every level is walked, only matching branches are kept, and the
        /// result is fully expanded. The previous selection is found again by full path once the
        /// new tree is in place.
        /// </summary>
        private async Task RefreshTreeViewAsync(string filter = "")
        {
            _isUpdatingTree = true;
            int refreshVersion = ++_treeRefreshVersion;
            // Captured before Clear, because clearing the nodes drops the selection.
            string lastSelectedPath = tvConfig.SelectedNode?.Tag?.ToString() ?? "";

            tvConfig.Nodes.Clear();
            string jeusHome = txtJeusHome.Text.Trim();

            // An empty or missing home leaves the tree blank, with no notice node.
            if (string.IsNullOrEmpty(jeusHome) || !Directory.Exists(jeusHome))
            {
                _isUpdatingTree = false;
                return;
            }

            var loadingNode = new TreeNode("⏳ 파일 시스템 스캔 중...") { ForeColor = Color.DarkGoldenrod };
            tvConfig.Nodes.Add(loadingNode);

            bool isSearchMode = !string.IsNullOrEmpty(filter);

            // The scan runs on a thread-pool thread and builds nodes under a detached root, so the
            // UI stays responsive while large folders are listed.
            TreeNode rootNodeObj = await Task.Run(() =>
            {
                var localRoot = new TreeNode($"📦 JEUS_HOME ({Path.GetFileName(jeusHome)})") { Tag = jeusHome };
                LoadConfigDirectoryNodes(jeusHome, jeusHome, localRoot, filter, isLazyLoad: !isSearchMode);
                return localRoot;
            });
            // A rebuild started during the scan owns the tree and the busy flag now.
            if (refreshVersion != _treeRefreshVersion) return;

            // BeginUpdate and EndUpdate suppress repainting while nodes are replaced and expanded.
            tvConfig.BeginUpdate();
            tvConfig.Nodes.Clear();

            // The root is added only if the scan produced children. In browse mode any entry not
            // starting with a dot counts; in search mode only matches do. Otherwise the gray
            // notice node is shown.
            if (rootNodeObj.Nodes.Count > 0)
            {
                tvConfig.Nodes.Add(rootNodeObj);
                // ExpandAll runs while _isUpdatingTree is still true, so these expansions are not
                // recorded in _expandedPaths, and browse mode keeps its own expansion state for
                // the next unfiltered rebuild.
                if (isSearchMode) tvConfig.ExpandAll();
                else
                {
                    rootNodeObj.Expand();
                    // Expanding raises BeforeExpand, which returns early while the flag is set.
                    // That is acceptable because the folders opened here are exactly those in
                    // _expandedPaths, and the scan already loaded them.
                    RestoreExpandedStateRecursive(rootNodeObj);
                }

                if (!string.IsNullOrEmpty(lastSelectedPath))
                {
                    // If the old node is absent from the new tree, because it was filtered out or
                    // deleted, nothing is selected.
                    TreeNode? target = FindNodeByTag(tvConfig.Nodes, lastSelectedPath);
                    if (target != null)
                    {
                        // AfterSelect ignores this assignment because the flag is still set, so
                        // the editors keep the content they already show.
                        tvConfig.SelectedNode = target;
                        target.EnsureVisible();
                    }
                }
            }
            else
            {
                tvConfig.Nodes.Add(new TreeNode("검색 결과가 없거나 폴더가 비어있습니다.") { ForeColor = Color.DimGray });
            }

            tvConfig.EndUpdate();
            _isUpdatingTree = false;
        }

        /// <summary>
        /// Adds the sub-folders, then the files, of dirPath to parentNode, skipping names that
        /// start with a dot. An exception, such as access being denied, silently ends the listing
        /// of that directory and keeps whatever was added before it. An entry matches if its
        /// lowercased name contains the filter, or if any of its dictionary tags contains the
        /// filter ignoring case. An empty filter matches everything.
        /// </summary>
        private void LoadConfigDirectoryNodes(string jeusHome, string dirPath, TreeNode parentNode, string filter, bool isLazyLoad)
        {
            try
            {
                string[] subDirs = Directory.GetDirectories(dirPath);
                foreach (var dir in subDirs)
                {
                    var dirInfo = new DirectoryInfo(dir);
                    if (dirInfo.Name.StartsWith(".")) continue;

                    string relPath = GetRelativePath(dirInfo.FullName, jeusHome);
                    // Built with the same GetRelativePath used when saving, so the marker appears
                    // exactly for entries stored under this relative key.
                    bool hasKnowledge = _knowledgeDictionary.ContainsKey(relPath);
                    string knowTag = hasKnowledge ? " [📖해설]" : "";

                    var dirNode = new TreeNode($"📁 {dirInfo.Name}{knowTag}")
                    {
                        Tag = dirInfo.FullName,
                        ForeColor = hasKnowledge ? Color.FromArgb(0, 128, 80) : Color.Black
                    };

                    // Compared against the lowercased name, so the filter must arrive lowercased,
                    // as OnSearchDebounceTriggered supplies it.
                    bool nameMatches = string.IsNullOrEmpty(filter) || dirInfo.Name.ToLower().Contains(filter);
                    if (!nameMatches && _knowledgeDictionary.TryGetValue(relPath, out var meta))
                    {
                        if (meta.SearchTags.Any(tag => tag.Contains(filter, StringComparison.OrdinalIgnoreCase)))
                        {
                            nameMatches = true;
                        }
                    }

                    // In lazy mode every folder is added and nameMatches is not used. The
                    // placeholder child gives the node an expand arrow, and BeforeExpand replaces
                    // it with the real listing.
                    if (isLazyLoad)
                    {
                        if (_expandedPaths.Contains(dirInfo.FullName))
                        {
                            LoadConfigDirectoryNodes(jeusHome, dir, dirNode, filter, isLazyLoad);
                        }
                        else
                        {
                            // The DUMMY tag is how BeforeExpand and AfterSelect recognise the
                            // placeholder.
                            dirNode.Nodes.Add(new TreeNode("...") { Tag = "DUMMY" });
                        }
                        parentNode.Nodes.Add(dirNode);
                    }
                    else
                    {
                        // In search mode the recursion runs first, so a folder is kept when any
                        // descendant matched. With filter "web", config is kept because of
                        // config\web.xml even though the folder name does not match.
                        LoadConfigDirectoryNodes(jeusHome, dir, dirNode, filter, isLazyLoad);
                        if (dirNode.Nodes.Count > 0 || nameMatches) parentNode.Nodes.Add(dirNode);
                    }
                }

                string[] files = Directory.GetFiles(dirPath);
                foreach (var file in files)
                {
                    var fileInfo = new FileInfo(file);
                    if (fileInfo.Name.StartsWith(".")) continue;

                    string relPath = GetRelativePath(fileInfo.FullName, jeusHome);
                    bool fileMatches = string.IsNullOrEmpty(filter) || fileInfo.Name.ToLower().Contains(filter);

                    if (!fileMatches && _knowledgeDictionary.TryGetValue(relPath, out var meta))
                    {
                        if (meta.SearchTags.Any(tag => tag.Contains(filter, StringComparison.OrdinalIgnoreCase)))
                        {
                            fileMatches = true;
                        }
                    }

                    // In lazy mode every file is added regardless of fileMatches; in search mode
                    // only matching files are added.
                    if (fileMatches || isLazyLoad)
                    {
                        string icon = "📄";
                        bool hasKnowledge = _knowledgeDictionary.ContainsKey(relPath);
                        string knowTag = hasKnowledge ? " [📖해설]" : "";

                        // Files with commentary use a different color from folders with
                        // commentary. btnSaveCommentary_Click applies the same two colors after a
                        // save.
                        var fileNode = new TreeNode($"{icon} {fileInfo.Name}{knowTag}")
                        {
                            Tag = fileInfo.FullName,
                            ForeColor = hasKnowledge ? Color.FromArgb(0, 102, 204) : Color.Black
                        };
                        parentNode.Nodes.Add(fileNode);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads a folder's real children on its first expand. Loading starts only when the single
        /// child is tagged DUMMY, so a loaded folder, including one with exactly one real child, is
        /// left alone. The load always runs in lazy mode with no filter.
        /// </summary>
        private void tvConfig_BeforeExpand(object? sender, TreeViewCancelEventArgs e)
        {
            if (_isUpdatingTree || e.Node == null || e.Node.Tag == null) return;
            if (e.Node.Nodes.Count == 1)
            {
                string? dummyTag = e.Node.Nodes[0].Tag?.ToString();
                if (dummyTag == "DUMMY")
                {
                    tvConfig.BeginUpdate();
                    e.Node.Nodes.Clear();
                    string jeusHome = txtJeusHome.Text.Trim();
                    // Uses the current home text as the base for relative keys, the same base the
                    // full scan uses.
                    LoadConfigDirectoryNodes(jeusHome, e.Node.Tag.ToString()!, e.Node, "", isLazyLoad: true);
                    tvConfig.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Records a user expansion by full path. Expansions during a rebuild, such as search-mode
        /// ExpandAll, are not recorded.
        /// </summary>
        private void tvConfig_AfterExpand(object? sender, TreeViewEventArgs e)
        {
            if (!_isUpdatingTree && e.Node?.Tag != null) _expandedPaths.Add(e.Node.Tag.ToString()!);
        }

        /// <summary>
        /// Removes only this node's path. Expanded descendants stay in the set, so their contents
        /// are loaded eagerly the next time this folder is loaded.
        /// </summary>
        private void tvConfig_AfterCollapse(object? sender, TreeViewEventArgs e)
        {
            if (!_isUpdatingTree && e.Node?.Tag != null) _expandedPaths.Remove(e.Node.Tag.ToString()!);
        }

        /// <summary>
        /// Visits every node in the subtree, whether or not its parent was expanded, and expands
        /// each node whose path is in the set.
        /// </summary>
        private void RestoreExpandedStateRecursive(TreeNode node)
        {
            if (node.Tag != null && _expandedPaths.Contains(node.Tag.ToString()!)) node.Expand();
            foreach (TreeNode child in node.Nodes) RestoreExpandedStateRecursive(child);
        }

        /// <summary>
        /// Depth-first search that compares tags with exact, case-sensitive string equality.
        /// Returns the first match, or null.
        /// </summary>
        private TreeNode? FindNodeByTag(TreeNodeCollection nodes, string tagPath)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag?.ToString() == tagPath) return node;
                TreeNode? found = FindNodeByTag(node.Nodes, tagPath);
                if (found != null) return found;
            }
            return null;
        }

        // ==========================================
        // 6. 이벤트 핸들러 및 상호작용
        // ==========================================
        private void tvConfig_AfterSelect(object? sender, TreeViewEventArgs e)
        {
            // Also skips the loading and notice nodes, since they carry no tag.
            if (_isUpdatingTree || e.Node?.Tag == null || e.Node.Tag.ToString() == "DUMMY") return;

            string targetPath = e.Node.Tag.ToString() ?? "";
            string targetName = Path.GetFileName(targetPath);
            string rootPath = txtJeusHome.Text.Trim();
            string relPath = GetRelativePath(targetPath, rootPath);

            // A folder gets a generated plain-text summary in the top editor, and the file save
            // button is hidden because there is no file to write.
            if (Directory.Exists(targetPath))
            {
                lblRealFileTitle.Text = "📁 [디렉토리 정보] " + targetName;
                monacoRealFile.Language = MonacoLanguage.plaintext;
                btnSaveRealFile.Visible = false;
                var sb = new StringBuilder();
                sb.AppendLine("[디렉토리 요약 정보]");
                sb.AppendLine($"- 폴더명: {targetName}");
                sb.AppendLine($"- 시스템 상대 경로: {relPath}");
                // The embedded \n followed by AppendLine leaves a blank line before the listing.
                sb.AppendLine($"- 생성 일시: {Directory.GetCreationTime(targetPath):yyyy-MM-dd HH:mm:ss}\n");
                sb.AppendLine("[하위 항목 목록]");
                // A listing error is written into the summary as a line instead of being thrown.
                try
                {
                    string[] subDirs = Directory.GetDirectories(targetPath);
                    foreach (var d in subDirs) sb.AppendLine($"  📁 {Path.GetFileName(d)}");
                    string[] files = Directory.GetFiles(targetPath);
                    foreach (var f in files) sb.AppendLine($"  📄 {Path.GetFileName(f)}");
                }
                catch (Exception ex) { sb.AppendLine($"  (접근 오류: {ex.Message})"); }
                monacoRealFile.EditorText = sb.ToString();

                LoadCommentaryToEditor(targetName, relPath);
                return;
            }

            if (File.Exists(targetPath))
            {
                lblRealFileTitle.Text = "📝 [실제 파일] " + targetName;
                try
                {
                    // Chosen by extension: .xml, .json and .js get their Monaco language, and
                    // anything else is shown as plain text.
                    string ext = Path.GetExtension(targetPath).ToLower();
                    monacoRealFile.Language = ext == ".xml" ? MonacoLanguage.xml
                                            : ext == ".json" ? MonacoLanguage.json
                                            : ext == ".js" ? MonacoLanguage.javascript
                                            : MonacoLanguage.plaintext;
                    // btnSaveRealFile_Click calls the same GetStandardEncoding when writing the
                    // file back.
                    Encoding targetEncoding = GlobalConfig.GetStandardEncoding(targetPath);
                    monacoRealFile.EditorText = File.ReadAllText(targetPath, targetEncoding);

                    // Saving writes to the path in this Tag, not to the current selection.
                    btnSaveRealFile.Tag = targetPath;
                    btnSaveRealFile.Visible = true;

                    LoadCommentaryToEditor(targetName, relPath);
                }
                catch (Exception ex)
                {
                    monacoRealFile.EditorText = "[파일 읽기 오류]\n" + ex.Message;
                    btnSaveRealFile.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows the dictionary entry for relPath in the commentary pane and its tags in the tag
        /// box. It also stores the selected node's path in btnSaveCommentary.Tag, and both save and
        /// delete take their target from there. Without an entry, author mode shows a template
        /// built for the target; otherwise a notice is shown.
        /// </summary>
        private void LoadCommentaryToEditor(string targetName, string relPath)
        {
            // targetName and relPath come from the caller, while targetPath comes from the
            // selection. Every caller derives both from the selected node's tag, so the two agree.
            btnSaveCommentary.Tag = tvConfig.SelectedNode?.Tag?.ToString();
            string targetPath = tvConfig.SelectedNode?.Tag?.ToString() ?? "";
            string modeIndicator = _isAuthorMode ? "🔓 [작성자 모드]" : "💡";
            // The title color shows which mode is active.
            lblCommentaryTitle.ForeColor = _isAuthorMode ? Color.OrangeRed : Color.FromArgb(0, 128, 80);

            if (_knowledgeDictionary.TryGetValue(relPath, out var meta))
            {
                lblCommentaryTitle.Text = $"{modeIndicator} [해설 및 분석] {targetName}";
                SafeSetEditorText(monacoCommentary, meta.SummaryMarkdown);
                txtSearchTags.Text = string.Join(", ", meta.SearchTags);
            }
            else
            {
                lblCommentaryTitle.Text = $"{modeIndicator} [해설 없음] {targetName}";
                txtSearchTags.Text = "";

                if (_isAuthorMode)
                {
                    // 표준 템플릿 복원
                    string contextualTemplate = GetDefaultTemplate(targetPath, relPath, targetName);
                    SafeSetEditorText(monacoCommentary, contextualTemplate);
                }
                else
                {
                    // 안내 양식 ("> 아직 ...")
                    SafeSetEditorText(monacoCommentary, $"> 아직 `{targetName}` 항목에 대한 지식 사전(해설) 데이터가 등록되지 않았습니다.\n> 향후 업데이트를 통해 추가될 예정입니다.");
                }
            }
        }

        /// <summary>
        /// Builds a markdown skeleton for an entry that has no commentary. For a folder, it lists
        /// sub-folders except logs and workspace, and files with the extensions checked below, each
        /// on a placeholder line. For anything else, it returns a file template with a key table
        /// and an XML example block.
        /// </summary>
        private string GetDefaultTemplate(string targetPath, string relPath, string targetName)
        {
            if (Directory.Exists(targetPath))
            {
                StringBuilder subItems = new StringBuilder();
                try
                {
                    foreach (var subDir in Directory.GetDirectories(targetPath))
                    {
                        string name = Path.GetFileName(subDir);
                        if (!name.Equals("logs", StringComparison.OrdinalIgnoreCase) && !name.Equals("workspace", StringComparison.OrdinalIgnoreCase))
                            subItems.AppendLine($"* `📁 {name}/`: 주요 역할 요약");
                    }
                    foreach (var file in Directory.GetFiles(targetPath))
                    {
                        string ext = Path.GetExtension(file).ToLower();
                        if (ext == ".xml" || ext == ".properties" || ext == ".cmd" || ext == ".sh" || ext == ".ini" || ext == ".bat" || ext == ".m")
                            subItems.AppendLine($"* `📄 {Path.GetFileName(file)}`: 주요 역할 요약");
                    }
                }
                catch { }
                // An empty or failed listing still gets a line, so that section is never blank.
                if (subItems.Length == 0) subItems.AppendLine("* `(하위 설정 파일/폴더 없음)`");

                return $@"### 📁 {relPath}

> **[역할]** {targetName} 디렉터리의 주요 목적과 관리 범주를 작성하세요.

#### 🗂️ 1. 주요 포함 파일 및 하위 구성
{subItems}
#### ⚠️ 2. 운영 및 관리 시 주의사항
* **수정/삭제 주의:** 직접 편집 가능 여부 및 주의점 기술
* **배포 주기:** 변경 후 자동 감지 여부 등 명시
";
            }
            else
            {
                return $@"### ⚙️ {relPath}

> **[개요]** {targetName} 파일의 핵심 역할을 한 줄로 요약하세요.

#### 📌 1. 핵심 설정 항목 및 속성
| 태그 / 키값 | 설명 및 영향도 | 기본값 / 권장값 |
| :--- | :--- | :--- |
| `key_name` | 항목에 대한 설명 | `default_value` |

#### ⚡ 2. 수정 시 영향도 및 동작 변화
* **반영 방식:** 수정 즉시 적용되는지 재기동이 필요한지 기술
* **주의 사항:** 오설정 시 발생 가능한 오류 기술

#### 💡 3. 설정 예시 및 작성 가이드
```xml
<!-- ⚠️ 필수 작성 예시 또는 권장 템플릿 -->
```
";
            }
        }

        /// <summary>
        /// Toggles author mode: shows or hides the save and delete buttons and the tag box, flips
        /// the editor's read-only flag, then reloads the current entry so the title, its color and
        /// the template or notice match the new mode.
        /// </summary>
        private void lblCommentaryTitle_Click(object? sender, EventArgs e)
        {
            _isAuthorMode = !_isAuthorMode;
            btnSaveCommentary.Visible = _isAuthorMode;
            btnDeleteCommentary.Visible = _isAuthorMode;
            lblTags.Visible = _isAuthorMode;
            txtSearchTags.Visible = _isAuthorMode;
            // Set before the reload because SafeSetEditorText reads IsReadOnly to decide whether
            // it must unlock the editor for its write.
            monacoCommentary.IsReadOnly = !_isAuthorMode;

            if (tvConfig.SelectedNode != null && tvConfig.SelectedNode.Tag != null)
            {
                string targetPath = tvConfig.SelectedNode.Tag.ToString()!;
                string rootPath = txtJeusHome.Text.Trim();
                string relPath = GetRelativePath(targetPath, rootPath);
                string targetName = Path.GetFileName(targetPath);
                LoadCommentaryToEditor(targetName, relPath);
            }
        }

        /// <summary>
        /// Writes the top editor back to the path recorded in the button's Tag. The backup call
        /// comes first, so if it throws nothing is written. Setting the attributes to Normal clears
        /// read-only and every other attribute before the write.
        /// </summary>
        private async void btnSaveRealFile_Click(object? sender, EventArgs e)
        {
            string? targetPath = btnSaveRealFile.Tag as string;
            // A file deleted since it was opened is skipped without a message.
            if (targetPath == null || !File.Exists(targetPath)) return;

            try
            {
                SmartRollbackManager.BackupBeforeOverwrite(targetPath, "JEUS");
                File.SetAttributes(targetPath, FileAttributes.Normal);
                Encoding targetEncoding = GlobalConfig.GetStandardEncoding(targetPath);
                File.WriteAllText(targetPath, monacoRealFile.EditorText, targetEncoding);

                await ShowSaveSuccessIndicatorAsync(btnSaveRealFile, "💾 파일 저장(&S)");
            }
            catch (Exception ex)
            {
                MessageBox.Show("파일 저장 중 오류가 발생했습니다:\n" + ex.Message, "저장 실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates or updates the entry for the target stored by LoadCommentaryToEditor, taking the
        /// markdown from the editor and the tags from the comma list: " web, , jdbc " becomes [web,
        /// jdbc]. The in-memory entry changes before the file write, so if the write fails the
        /// entry keeps the new text but the tree node is not marked.
        /// </summary>
        private async void btnSaveCommentary_Click(object? sender, EventArgs e)
        {
            string? targetPath = btnSaveCommentary.Tag as string;
            if (targetPath == null || string.IsNullOrEmpty(targetPath)) return;

            string rootPath = txtJeusHome.Text.Trim();
            string relPath = GetRelativePath(targetPath, rootPath);
            string targetName = Path.GetFileName(targetPath);

            if (!_knowledgeDictionary.TryGetValue(relPath, out var meta))
            {
                // FileName and RelativePath are set only when the entry is created. Lookups rely
                // on the dictionary key alone.
                meta = new JeusConfigMeta { FileName = targetName, RelativePath = relPath };
                _knowledgeDictionary[relPath] = meta;
            }

            meta.SummaryMarkdown = monacoCommentary.EditorText;
            meta.SearchTags = txtSearchTags.Text.Split(',', StringSplitOptions.RemoveEmptyEntries)
                                                .Select(t => t.Trim())
                                                .Where(t => !string.IsNullOrEmpty(t))
                                                .ToList();

            if (!SaveDictionaryToJson()) return;

            if (tvConfig.SelectedNode != null)
            {
                TreeNode selected = tvConfig.SelectedNode;
                // The marker is appended only once. The color follows the same folder-or-file
                // choice the scan makes.
                if (!selected.Text.Contains("[📖해설]")) selected.Text += " [📖해설]";
                selected.ForeColor = Directory.Exists(targetPath) ? Color.FromArgb(0, 128, 80) : Color.FromArgb(0, 102, 204);
            }

            await ShowSaveSuccessIndicatorAsync(btnSaveCommentary, "📝 해설 저장(&A)");
        }

        /// <summary>
        /// Takes its target from btnSaveCommentary.Tag, the same place save uses. The button is
        /// visible only in author mode, which is why the title and template below are always the
        /// author-mode versions.
        /// </summary>
        private async void btnDeleteCommentary_Click(object? sender, EventArgs e)
        {
            string? targetPath = btnSaveCommentary.Tag as string;
            if (targetPath == null || string.IsNullOrEmpty(targetPath)) return;

            string rootPath = txtJeusHome.Text.Trim();
            string relPath = GetRelativePath(targetPath, rootPath);
            string targetName = Path.GetFileName(targetPath);

            if (!_knowledgeDictionary.ContainsKey(relPath))
            {
                MessageBox.Show($"'{targetName}' 항목은 등록된 해설이 없습니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var result = MessageBox.Show($"정말로 '{targetName}' 항목의 해설 및 태그 데이터를 삭제하시겠습니까?\n이 작업은 지식 사전(JSON)에 즉시 반영됩니다.",
                                         "해설 삭제 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                _knowledgeDictionary.Remove(relPath);
                // If the write fails, the entry is already gone from memory while the tree node
                // and editor stay unchanged.
                if (!SaveDictionaryToJson()) return;

                if (tvConfig.SelectedNode != null)
                {
                    TreeNode selected = tvConfig.SelectedNode;
                    selected.Text = selected.Text.Replace(" [📖해설]", "");
                    selected.ForeColor = SystemColors.WindowText;
                }

                txtSearchTags.Text = "";
                lblCommentaryTitle.Text = $"🔓 [작성자 모드] [해설 없음] {targetName}";

                // 디자인 유지를 위해 템플릿 프리뷰 즉시 복원
                string contextualTemplate = GetDefaultTemplate(targetPath, relPath, targetName);
                // The editor is editable in author mode, so this write skips SafeSetEditorText's
                // unlock step.
                SafeSetEditorText(monacoCommentary, contextualTemplate);

                string originalText = btnDeleteCommentary.Text;
                Color originalColor = btnDeleteCommentary.BackColor;
                btnDeleteCommentary.Text = "✅ 삭제 완료!";
                btnDeleteCommentary.BackColor = Color.MediumSeaGreen;

                await Task.Delay(1000);
                if (!btnDeleteCommentary.IsDisposed)
                {
                    btnDeleteCommentary.Text = originalText;
                    btnDeleteCommentary.BackColor = originalColor;
                }
            }
        }

        /// <summary>
        /// Each change re-arms the one-shot timer for 300 ms, so the rebuild runs once typing
        /// pauses. Text starting with the magnifier glyph is the placeholder and starts no search.
        /// Clearing the placeholder on focus also arms the timer, which triggers a browse-mode
        /// rebuild.
        /// </summary>
        private void txtSearch_TextChanged(object? sender, EventArgs e)
        {
            if (!txtSearch.Text.StartsWith("🔍")) _searchDebounceTimer?.Change(300, Timeout.Infinite);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The first Invoke reads the filter on the UI thread,
        /// trimmed and lowercased as LoadConfigDirectoryNodes expects. The second Invoke starts the
        /// rebuild there. Because the async lambda becomes a plain Action, Invoke returns at its
        /// first await, and the rest of the rebuild finishes later on the UI thread.
        /// </summary>
        private void OnSearchDebounceTriggered(object? state)
        {
            string filter = "";
            this.Invoke(() => { filter = txtSearch.Text.Trim().ToLower(); });
            this.Invoke(new Action(async () => { await RefreshTreeViewAsync(filter); }));
        }

        private void txtSearch_Enter(object? sender, EventArgs e)
        {
            if (txtSearch.Text.StartsWith("🔍"))
            {
                txtSearch.Text = "";
                // Uses the same dark-background rule as the home box.
                txtSearch.ForeColor = (txtSearch.BackColor.R < 100) ? Color.White : Color.Black;
            }
        }

        private void txtSearch_Leave(object? sender, EventArgs e)
        {
            // An empty or whitespace-only box gets the placeholder back, and TextChanged ignores
            // it because of its leading glyph.
            if (string.IsNullOrWhiteSpace(txtSearch.Text))
            {
                txtSearch.Text = "🔍 파일명 또는 태그 검색...";
                txtSearch.ForeColor = Color.Gray;
            }
        }

        // ==========================================
        // 7. 편의 기능 (단축키 핸들러 및 비동기 UI 잠금 복원 방어)
        // ==========================================
        private void monacoRealFile_CtrlSPressed(object? sender, EventArgs e)
        {
            // Ctrl+S in the file editor saves only while the button is visible, which is only when
            // a file is loaded.
            if (btnSaveRealFile.Visible) btnSaveRealFile.PerformClick();
        }

        private void monacoCommentary_CtrlSPressed(object? sender, EventArgs e)
        {
            // Ctrl+S in the commentary editor saves only while the button is visible, which is
            // only in author mode.
            if (btnSaveCommentary.Visible) btnSaveCommentary.PerformClick();
        }

        /// <summary>
        /// Shows a green confirmation for 1.5 seconds, then restores the caption passed in by the
        /// caller and the color captured on entry.
        /// </summary>
        private async Task ShowSaveSuccessIndicatorAsync(Button btn, string originalText)
        {
            if (btn.IsDisposed) return;
            Color originalColor = btn.BackColor;
            btn.BackColor = Color.MediumSeaGreen;
            btn.Text = "✅ 저장 완료!";
            await Task.Delay(1500);
            if (!btn.IsDisposed)
            {
                btn.BackColor = originalColor;
                btn.Text = originalText;
            }
        }

        /// <summary>
        /// async void: callers return before the text is set. The read-only flag is lifted for the
        /// write and put back afterwards. When two quick calls interleave, only the later one
        /// writes its text.
        /// </summary>
        private async void SafeSetEditorText(MonacoEditorView? editor, string text)
        {
            if (editor == null || editor.IsDisposed) return;
            int version = ++_editorTextVersion;
            bool originalReadOnly = editor.IsReadOnly;
            if (originalReadOnly)
            {
                editor.IsReadOnly = false;
                await Task.Delay(100);
            }

            // Each write clears the text, waits 50 ms, then sets the new text, and both
            // assignments are skipped once a newer call has begun. Calls A then B: A's pending
            // assignments see version 2 and do nothing.
            if (version == _editorTextVersion) editor.EditorText = "";
            await Task.Delay(50);
            if (version == _editorTextVersion) editor.EditorText = text;

            // Read-only is restored even when this call was superseded. A newer call that started
            // while the editor was unlocked reads IsReadOnly as false, so it leaves the relocking
            // to this call.
            if (originalReadOnly)
            {
                await Task.Delay(150);
                if (!editor.IsDisposed) editor.IsReadOnly = true;
            }
        }

        // ==========================================
        // 8. 디자이너 레이아웃 (UI 코드 직접 주입)
        // ==========================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            // Disposing the debounce timer stops further callbacks from being scheduled against
            // this control.
            if (disposing) _searchDebounceTimer?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top bar holding the read-only home box, a left panel with header, search box
        /// and tree, and a right workspace with the file editor above the commentary. Each
        /// LiveSplitterControl targets the panel it resizes. Docked controls are added in reverse
        /// visual order, because WinForms docks the last-added control first. All event handlers
        /// are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            pnlTop = new Panel();
            lblTitle = new Label();
            lblJeusHome = new Label();
            txtJeusHome = new TextBox();
            pnlSpacer1 = new Panel();
            pnlMainWorkspace = new Panel();
            pnlRightWorkspace = new Panel();
            pnlCommentary = new Panel();
            monacoCommentary = new MonacoEditorView();
            pnlCommentaryHeader = new Panel();
            pnlCommentaryHeaderRow2 = new Panel();
            txtSearchTags = new TextBox();
            lblTags = new Label();
            pnlCommentaryHeaderRow1 = new Panel();
            lblCommentaryTitle = new Button();
            btnDeleteCommentary = new Button();
            btnSaveCommentary = new Button();
            liveSplitterEditors = new LiveSplitterControl();
            pnlRealFile = new Panel();
            monacoRealFile = new MonacoEditorView();
            pnlRealFileHeader = new Panel();
            lblRealFileTitle = new Label();
            btnSaveRealFile = new Button();
            liveSplitterMain = new LiveSplitterControl();
            pnlLeftTree = new Panel();
            tvConfig = new TreeView();
            txtSearch = new TextBox();
            pnlTreeHeader = new Panel();
            btnRefreshTree = new Button();
            lblTreeTitle = new Label();
            pnlTop.SuspendLayout();
            pnlMainWorkspace.SuspendLayout();
            pnlRightWorkspace.SuspendLayout();
            pnlCommentary.SuspendLayout();
            pnlCommentaryHeader.SuspendLayout();
            pnlCommentaryHeaderRow2.SuspendLayout();
            pnlCommentaryHeaderRow1.SuspendLayout();
            pnlRealFile.SuspendLayout();
            pnlRealFileHeader.SuspendLayout();
            pnlLeftTree.SuspendLayout();
            pnlTreeHeader.SuspendLayout();
            SuspendLayout();
            // 
            // pnlTop
            // 
            pnlTop.BackColor = Color.FromArgb(248, 250, 252);
            pnlTop.BorderStyle = BorderStyle.FixedSingle;
            pnlTop.Controls.Add(lblTitle);
            pnlTop.Controls.Add(lblJeusHome);
            pnlTop.Controls.Add(txtJeusHome);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new Point(20, 20);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(960, 60);
            pnlTop.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("맑은 고딕", 11.5F, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(0, 102, 204);
            lblTitle.Location = new Point(10, 18);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(222, 21);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "⚙️ JEUS 설정 스마트 분석기";
            // 
            // lblJeusHome
            // 
            lblJeusHome.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblJeusHome.AutoSize = true;
            lblJeusHome.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            lblJeusHome.ForeColor = Color.FromArgb(64, 64, 64);
            lblJeusHome.Location = new Point(410, 22);
            lblJeusHome.Name = "lblJeusHome";
            lblJeusHome.Size = new Size(84, 17);
            lblJeusHome.TabIndex = 1;
            lblJeusHome.Text = "JEUS_HOME";
            // 
            // txtJeusHome
            // 
            txtJeusHome.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtJeusHome.BackColor = Color.WhiteSmoke;
            txtJeusHome.BorderStyle = BorderStyle.FixedSingle;
            txtJeusHome.Font = new Font("맑은 고딕", 10F);
            txtJeusHome.ForeColor = Color.DimGray;
            txtJeusHome.Location = new Point(510, 18);
            txtJeusHome.Name = "txtJeusHome";
            txtJeusHome.ReadOnly = true;
            txtJeusHome.Size = new Size(430, 25);
            txtJeusHome.TabIndex = 2;
            // 
            // pnlSpacer1
            // 
            pnlSpacer1.Dock = DockStyle.Top;
            pnlSpacer1.Location = new Point(20, 80);
            pnlSpacer1.Name = "pnlSpacer1";
            pnlSpacer1.Size = new Size(960, 12);
            pnlSpacer1.TabIndex = 1;
            // 
            // pnlMainWorkspace
            // 
            pnlMainWorkspace.BorderStyle = BorderStyle.FixedSingle;
            pnlMainWorkspace.Controls.Add(pnlRightWorkspace);
            pnlMainWorkspace.Controls.Add(liveSplitterMain);
            pnlMainWorkspace.Controls.Add(pnlLeftTree);
            pnlMainWorkspace.Dock = DockStyle.Fill;
            pnlMainWorkspace.Location = new Point(20, 92);
            pnlMainWorkspace.Name = "pnlMainWorkspace";
            pnlMainWorkspace.Size = new Size(960, 588);
            pnlMainWorkspace.TabIndex = 2;
            // 
            // pnlRightWorkspace
            // 
            pnlRightWorkspace.Controls.Add(pnlCommentary);
            pnlRightWorkspace.Controls.Add(liveSplitterEditors);
            pnlRightWorkspace.Controls.Add(pnlRealFile);
            pnlRightWorkspace.Dock = DockStyle.Fill;
            pnlRightWorkspace.Location = new Point(268, 0);
            pnlRightWorkspace.Name = "pnlRightWorkspace";
            pnlRightWorkspace.Size = new Size(690, 586);
            pnlRightWorkspace.TabIndex = 2;
            // 
            // pnlCommentary
            // 
            pnlCommentary.BackColor = Color.FromArgb(248, 250, 252);
            pnlCommentary.Controls.Add(monacoCommentary);
            pnlCommentary.Controls.Add(pnlCommentaryHeader);
            pnlCommentary.Dock = DockStyle.Fill;
            pnlCommentary.Location = new Point(0, 338);
            pnlCommentary.Name = "pnlCommentary";
            pnlCommentary.Padding = new Padding(10);
            pnlCommentary.Size = new Size(690, 248);
            pnlCommentary.TabIndex = 2;
            // 
            // monacoCommentary
            // 
            monacoCommentary.Dock = DockStyle.Fill;
            monacoCommentary.IsReadOnly = true;
            monacoCommentary.Language = MonacoLanguage.markdown;
            monacoCommentary.LineNumbers = MonacoLineNumbers.off;
            monacoCommentary.Location = new Point(10, 72);
            monacoCommentary.MinimapEnabled = false;
            monacoCommentary.Name = "monacoCommentary";
            monacoCommentary.Size = new Size(670, 166);
            monacoCommentary.TabIndex = 0;
            monacoCommentary.WordWrap = true;
            monacoCommentary.CtrlSPressed += monacoCommentary_CtrlSPressed;
            // 
            // pnlCommentaryHeader
            // 
            pnlCommentaryHeader.BackColor = Color.FromArgb(248, 250, 252);
            pnlCommentaryHeader.Controls.Add(pnlCommentaryHeaderRow2);
            pnlCommentaryHeader.Controls.Add(pnlCommentaryHeaderRow1);
            pnlCommentaryHeader.Dock = DockStyle.Top;
            pnlCommentaryHeader.Location = new Point(10, 10);
            pnlCommentaryHeader.Name = "pnlCommentaryHeader";
            pnlCommentaryHeader.Size = new Size(670, 62);
            pnlCommentaryHeader.TabIndex = 1;
            // 
            // pnlCommentaryHeaderRow2
            // 
            pnlCommentaryHeaderRow2.Controls.Add(txtSearchTags);
            pnlCommentaryHeaderRow2.Controls.Add(lblTags);
            pnlCommentaryHeaderRow2.Dock = DockStyle.Top;
            pnlCommentaryHeaderRow2.Location = new Point(0, 30);
            pnlCommentaryHeaderRow2.Name = "pnlCommentaryHeaderRow2";
            pnlCommentaryHeaderRow2.Padding = new Padding(0, 4, 0, 4);
            pnlCommentaryHeaderRow2.Size = new Size(670, 32);
            pnlCommentaryHeaderRow2.TabIndex = 1;
            // 
            // txtSearchTags
            // 
            txtSearchTags.Dock = DockStyle.Fill;
            txtSearchTags.Font = new Font("맑은 고딕", 9.5F);
            txtSearchTags.Location = new Point(84, 4);
            txtSearchTags.Name = "txtSearchTags";
            txtSearchTags.Size = new Size(586, 24);
            txtSearchTags.TabIndex = 3;
            txtSearchTags.Visible = false;
            // 
            // lblTags
            // 
            lblTags.AutoSize = true;
            lblTags.Dock = DockStyle.Left;
            lblTags.Font = new Font("맑은 고딕", 9F);
            lblTags.ForeColor = Color.FromArgb(64, 64, 64);
            lblTags.Location = new Point(0, 4);
            lblTags.Name = "lblTags";
            lblTags.Padding = new Padding(0, 3, 2, 0);
            lblTags.Size = new Size(84, 18);
            lblTags.TabIndex = 2;
            lblTags.Text = "🏷️ 태그(쉼표):";
            lblTags.Visible = false;
            // 
            // pnlCommentaryHeaderRow1
            // 
            pnlCommentaryHeaderRow1.Controls.Add(lblCommentaryTitle);
            pnlCommentaryHeaderRow1.Controls.Add(btnDeleteCommentary);
            pnlCommentaryHeaderRow1.Controls.Add(btnSaveCommentary);
            pnlCommentaryHeaderRow1.Dock = DockStyle.Top;
            pnlCommentaryHeaderRow1.Location = new Point(0, 0);
            pnlCommentaryHeaderRow1.Name = "pnlCommentaryHeaderRow1";
            pnlCommentaryHeaderRow1.Size = new Size(670, 30);
            pnlCommentaryHeaderRow1.TabIndex = 0;
            // 
            // lblCommentaryTitle
            // 
            lblCommentaryTitle.AutoSize = true;
            lblCommentaryTitle.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            lblCommentaryTitle.BackColor = Color.Transparent;
            lblCommentaryTitle.Cursor = Cursors.Hand;
            lblCommentaryTitle.Dock = DockStyle.Left;
            lblCommentaryTitle.FlatAppearance.BorderSize = 0;
            lblCommentaryTitle.FlatAppearance.MouseDownBackColor = Color.Transparent;
            lblCommentaryTitle.FlatAppearance.MouseOverBackColor = Color.Transparent;
            lblCommentaryTitle.FlatStyle = FlatStyle.Flat;
            lblCommentaryTitle.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            lblCommentaryTitle.ForeColor = Color.FromArgb(0, 128, 80);
            lblCommentaryTitle.Location = new Point(0, 0);
            lblCommentaryTitle.Name = "lblCommentaryTitle";
            lblCommentaryTitle.Size = new Size(139, 30);
            lblCommentaryTitle.TabIndex = 0;
            lblCommentaryTitle.Text = "💡 [해설 및 분석] ";
            lblCommentaryTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblCommentaryTitle.UseVisualStyleBackColor = false;
            lblCommentaryTitle.Click += lblCommentaryTitle_Click;
            // 
            // btnDeleteCommentary
            // 
            btnDeleteCommentary.BackColor = Color.FromArgb(215, 58, 73);
            btnDeleteCommentary.Cursor = Cursors.Hand;
            btnDeleteCommentary.Dock = DockStyle.Right;
            btnDeleteCommentary.FlatAppearance.BorderSize = 0;
            btnDeleteCommentary.FlatStyle = FlatStyle.Flat;
            btnDeleteCommentary.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            btnDeleteCommentary.ForeColor = Color.White;
            btnDeleteCommentary.Location = new Point(470, 0);
            btnDeleteCommentary.Margin = new Padding(0, 0, 5, 0);
            btnDeleteCommentary.Name = "btnDeleteCommentary";
            btnDeleteCommentary.Size = new Size(100, 30);
            btnDeleteCommentary.TabIndex = 2;
            btnDeleteCommentary.Text = "🗑️ 해설 삭제";
            btnDeleteCommentary.UseVisualStyleBackColor = false;
            btnDeleteCommentary.Visible = false;
            btnDeleteCommentary.Click += btnDeleteCommentary_Click;
            // 
            // btnSaveCommentary
            // 
            btnSaveCommentary.BackColor = Color.Teal;
            btnSaveCommentary.Cursor = Cursors.Hand;
            btnSaveCommentary.Dock = DockStyle.Right;
            btnSaveCommentary.FlatAppearance.BorderSize = 0;
            btnSaveCommentary.FlatStyle = FlatStyle.Flat;
            btnSaveCommentary.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            btnSaveCommentary.ForeColor = Color.White;
            btnSaveCommentary.Location = new Point(570, 0);
            btnSaveCommentary.Name = "btnSaveCommentary";
            btnSaveCommentary.Size = new Size(100, 30);
            btnSaveCommentary.TabIndex = 1;
            btnSaveCommentary.Text = "📝 해설 저장(&A)";
            btnSaveCommentary.UseVisualStyleBackColor = false;
            btnSaveCommentary.Visible = false;
            btnSaveCommentary.Click += btnSaveCommentary_Click;
            // 
            // liveSplitterEditors
            // 
            liveSplitterEditors.BackColor = Color.FromArgb(240, 240, 240);
            liveSplitterEditors.Cursor = Cursors.HSplit;
            liveSplitterEditors.Dock = DockStyle.Top;
            liveSplitterEditors.Location = new Point(0, 330);
            liveSplitterEditors.Name = "liveSplitterEditors";
            liveSplitterEditors.Orientation = SplitterOrientation.Horizontal;
            liveSplitterEditors.Size = new Size(690, 8);
            liveSplitterEditors.TabIndex = 1;
            liveSplitterEditors.TargetControl = pnlRealFile;
            // 
            // pnlRealFile
            // 
            pnlRealFile.BackColor = Color.FromArgb(248, 250, 252);
            pnlRealFile.Controls.Add(monacoRealFile);
            pnlRealFile.Controls.Add(pnlRealFileHeader);
            pnlRealFile.Dock = DockStyle.Top;
            pnlRealFile.Location = new Point(0, 0);
            pnlRealFile.Name = "pnlRealFile";
            pnlRealFile.Padding = new Padding(10);
            pnlRealFile.Size = new Size(690, 330);
            pnlRealFile.TabIndex = 0;
            // 
            // monacoRealFile
            // 
            monacoRealFile.Dock = DockStyle.Fill;
            monacoRealFile.Language = MonacoLanguage.xml;
            monacoRealFile.Location = new Point(10, 40);
            monacoRealFile.MinimapScale = 0.7D;
            monacoRealFile.Name = "monacoRealFile";
            monacoRealFile.Size = new Size(670, 280);
            monacoRealFile.TabIndex = 0;
            monacoRealFile.CtrlSPressed += monacoRealFile_CtrlSPressed;
            // 
            // pnlRealFileHeader
            // 
            pnlRealFileHeader.Controls.Add(lblRealFileTitle);
            pnlRealFileHeader.Controls.Add(btnSaveRealFile);
            pnlRealFileHeader.Dock = DockStyle.Top;
            pnlRealFileHeader.Location = new Point(10, 10);
            pnlRealFileHeader.Name = "pnlRealFileHeader";
            pnlRealFileHeader.Size = new Size(670, 30);
            pnlRealFileHeader.TabIndex = 1;
            // 
            // lblRealFileTitle
            // 
            lblRealFileTitle.AutoSize = true;
            lblRealFileTitle.Dock = DockStyle.Left;
            lblRealFileTitle.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            lblRealFileTitle.ForeColor = Color.FromArgb(64, 64, 64);
            lblRealFileTitle.Location = new Point(0, 0);
            lblRealFileTitle.Name = "lblRealFileTitle";
            lblRealFileTitle.Size = new Size(209, 19);
            lblRealFileTitle.TabIndex = 0;
            lblRealFileTitle.Text = "📝 [실제 파일] (트리에서 선택)";
            // 
            // btnSaveRealFile
            // 
            btnSaveRealFile.BackColor = Color.FromArgb(0, 120, 215);
            btnSaveRealFile.Cursor = Cursors.Hand;
            btnSaveRealFile.Dock = DockStyle.Right;
            btnSaveRealFile.FlatAppearance.BorderSize = 0;
            btnSaveRealFile.FlatStyle = FlatStyle.Flat;
            btnSaveRealFile.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            btnSaveRealFile.ForeColor = Color.White;
            btnSaveRealFile.Location = new Point(570, 0);
            btnSaveRealFile.Name = "btnSaveRealFile";
            btnSaveRealFile.Size = new Size(100, 30);
            btnSaveRealFile.TabIndex = 1;
            btnSaveRealFile.Text = "💾 파일 저장(&S)";
            btnSaveRealFile.UseVisualStyleBackColor = false;
            btnSaveRealFile.Visible = false;
            btnSaveRealFile.Click += btnSaveRealFile_Click;
            // 
            // liveSplitterMain
            // 
            liveSplitterMain.BackColor = Color.FromArgb(240, 240, 240);
            liveSplitterMain.Cursor = Cursors.VSplit;
            liveSplitterMain.Dock = DockStyle.Left;
            liveSplitterMain.Location = new Point(260, 0);
            liveSplitterMain.MinSize = 150;
            liveSplitterMain.Name = "liveSplitterMain";
            liveSplitterMain.Size = new Size(8, 586);
            liveSplitterMain.TabIndex = 1;
            liveSplitterMain.TargetControl = pnlLeftTree;
            // 
            // pnlLeftTree
            // 
            pnlLeftTree.BackColor = Color.FromArgb(248, 250, 252);
            pnlLeftTree.Controls.Add(tvConfig);
            pnlLeftTree.Controls.Add(txtSearch);
            pnlLeftTree.Controls.Add(pnlTreeHeader);
            pnlLeftTree.Dock = DockStyle.Left;
            pnlLeftTree.Location = new Point(0, 0);
            pnlLeftTree.Name = "pnlLeftTree";
            pnlLeftTree.Padding = new Padding(8);
            pnlLeftTree.Size = new Size(260, 586);
            pnlLeftTree.TabIndex = 0;
            // 
            // tvConfig
            // 
            tvConfig.BorderStyle = BorderStyle.FixedSingle;
            tvConfig.Dock = DockStyle.Fill;
            tvConfig.Font = new Font("맑은 고딕", 9.5F);
            tvConfig.HideSelection = false;
            tvConfig.Location = new Point(8, 92);
            tvConfig.Name = "tvConfig";
            tvConfig.Size = new Size(244, 486);
            tvConfig.TabIndex = 0;
            tvConfig.AfterCollapse += tvConfig_AfterCollapse;
            tvConfig.BeforeExpand += tvConfig_BeforeExpand;
            tvConfig.AfterExpand += tvConfig_AfterExpand;
            tvConfig.AfterSelect += tvConfig_AfterSelect;
            // 
            // txtSearch
            // 
            txtSearch.BorderStyle = BorderStyle.FixedSingle;
            txtSearch.Dock = DockStyle.Top;
            txtSearch.Font = new Font("맑은 고딕", 9.5F);
            txtSearch.ForeColor = Color.Gray;
            txtSearch.Location = new Point(8, 68);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(244, 24);
            txtSearch.TabIndex = 1;
            txtSearch.Text = "🔍 파일명 또는 태그 검색...";
            txtSearch.TextChanged += txtSearch_TextChanged;
            txtSearch.Enter += txtSearch_Enter;
            txtSearch.Leave += txtSearch_Leave;
            // 
            // pnlTreeHeader
            // 
            pnlTreeHeader.Controls.Add(btnRefreshTree);
            pnlTreeHeader.Controls.Add(lblTreeTitle);
            pnlTreeHeader.Dock = DockStyle.Top;
            pnlTreeHeader.Location = new Point(8, 8);
            pnlTreeHeader.Name = "pnlTreeHeader";
            pnlTreeHeader.Size = new Size(244, 60);
            pnlTreeHeader.TabIndex = 2;
            // 
            // btnRefreshTree
            // 
            btnRefreshTree.BackColor = Color.White;
            btnRefreshTree.Cursor = Cursors.Hand;
            btnRefreshTree.Dock = DockStyle.Top;
            btnRefreshTree.FlatAppearance.BorderColor = Color.Silver;
            btnRefreshTree.FlatStyle = FlatStyle.Flat;
            btnRefreshTree.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            btnRefreshTree.ForeColor = Color.FromArgb(64, 64, 64);
            btnRefreshTree.Location = new Point(0, 23);
            btnRefreshTree.Name = "btnRefreshTree";
            btnRefreshTree.Size = new Size(244, 30);
            btnRefreshTree.TabIndex = 1;
            btnRefreshTree.Text = "🔄 새로고침";
            btnRefreshTree.UseVisualStyleBackColor = false;
            btnRefreshTree.Click += btnRefreshTree_Click;
            // 
            // lblTreeTitle
            // 
            lblTreeTitle.AutoSize = true;
            lblTreeTitle.Dock = DockStyle.Top;
            lblTreeTitle.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            lblTreeTitle.ForeColor = Color.FromArgb(0, 102, 204);
            lblTreeTitle.Location = new Point(0, 0);
            lblTreeTitle.Name = "lblTreeTitle";
            lblTreeTitle.Padding = new Padding(0, 2, 0, 4);
            lblTreeTitle.Size = new Size(169, 23);
            lblTreeTitle.TabIndex = 0;
            lblTreeTitle.Text = "📂 설정 파일 및 지식 사전";
            // 
            // UcJeusConfigAnalyzer
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(pnlMainWorkspace);
            Controls.Add(pnlSpacer1);
            Controls.Add(pnlTop);
            Name = "UcJeusConfigAnalyzer";
            Padding = new Padding(20);
            Size = new Size(1000, 700);
            VisibleChanged += UcJeusConfigAnalyzer_VisibleChanged;
            pnlTop.ResumeLayout(false);
            pnlTop.PerformLayout();
            pnlMainWorkspace.ResumeLayout(false);
            pnlRightWorkspace.ResumeLayout(false);
            pnlCommentary.ResumeLayout(false);
            pnlCommentaryHeader.ResumeLayout(false);
            pnlCommentaryHeaderRow2.ResumeLayout(false);
            pnlCommentaryHeaderRow2.PerformLayout();
            pnlCommentaryHeaderRow1.ResumeLayout(false);
            pnlCommentaryHeaderRow1.PerformLayout();
            pnlRealFile.ResumeLayout(false);
            pnlRealFileHeader.ResumeLayout(false);
            pnlRealFileHeader.PerformLayout();
            pnlLeftTree.ResumeLayout(false);
            pnlLeftTree.PerformLayout();
            pnlTreeHeader.ResumeLayout(false);
            pnlTreeHeader.PerformLayout();
            ResumeLayout(false);
        }
    }
}
