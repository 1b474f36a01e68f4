/*
 * Copies front-end screen resources from a source webapps folder into a server deploy folder, one
 * project folder at a time, and reports each project's outcome in a grid and a log. Deploys start
 * from the toolbar, from a tray toggle, or from a file watcher whose events are batched by a
 * debounce timer. ExecuteBuildPipeline runs SyncUiProject for each project on worker threads,
 * capped by a semaphore. Workers share interlocked counters, a concurrent log queue and a
 * path-to-row map. A 200 ms UI timer drains the log queue into the editor and redraws progress
 * from those counters. Existing target files are handed to SmartRollbackManager before they are
 * overwritten, and the rollback menu restores them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JeusManager
{
    /// <summary>
    /// A user control that holds the project tree, the deploy toolbar, the progress panel, the
    /// result grid and the log view.
    /// </summary>
    public class UcUiBuilder : UserControl
    {
        /// <summary>
        /// True while ExecuteBuildPipeline is running. It turns on the timer's progress drawing and
        /// makes the auto-sync batch handler drop its batch.
        /// </summary>
        private bool isBuilding = false;
        /// <summary>
        /// Created per pipeline run and disposed in its finally block. The stop button and the
        /// worker tasks read it while a run is active.
        /// </summary>
        private CancellationTokenSource? buildCts;

        /// <summary>
        /// Completed-project count, written by worker threads with Interlocked and read with
        /// Volatile.Read by the UI timer and the pipeline's finally block.
        /// </summary>
        private int currentUiOrder = 0;
        private int globalTotalCount = 0;
        private int successSyncCount = 0;
        private int successSkipCount = 0;
        private int failCount = 0;
        /// <summary>
        /// Outcome of one project: ResourceSync means at least one file was copied, Skipped means
        /// nothing needed copying, and Failed means an exception was caught.
        /// </summary>
        private enum BuildStatus { ResourceSync, Skipped, Failed }
        /// <summary>
        /// Filled from worker threads and drained only by UiUpdateTimer_Tick. Writing through the
        /// queue keeps workers from touching the editor directly.
        /// </summary>
        private readonly ConcurrentQueue<string> logQueue = new ConcurrentQueue<string>();
        /// <summary>
        /// Maps a project's full path to its grid row index. InitializeGrid fills it before any
        /// worker starts, and UpdateGridRow ignores paths that are not in it.
        /// </summary>
        private readonly ConcurrentDictionary<string, int> gridRowMap = new ConcurrentDictionary<string, int>();

        private FileSystemWatcher? autoSyncWatcher = null;
        /// <summary>
        /// Used as a set of directories waiting for the next auto-sync batch; the bool value is
        /// ignored. Keys compare case-insensitively, so repeated events for one folder collapse
        /// into one entry.
        /// </summary>
        private readonly ConcurrentDictionary<string, bool> _pendingSyncDirs = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Each watcher event re-arms this timer to fire once, 1500 ms later, so a burst of saves
        /// produces a single batch 1.5 s after the last event.
        /// </summary>
        private System.Threading.Timer? _syncDebounceTimer = null;
        private System.Threading.Timer? _searchDebounceTimer = null;
        /// <summary>
        /// Guard raised while the tree is rebuilt or checks are pushed to children and parents. It
        /// stops AfterCheck from recursing and stops expand and collapse from saving partial state.
        /// </summary>
        private bool isUpdatingChecks = false;

        private System.ComponentModel.IContainer? components = null;
        private Panel pnlTopToolbar;
        private Label lblTitle;
        private Button btnOpenManual;
        private Label lblWebappsPath;
        private TextBox txtWebappsPath;
        private Button btnBrowseWebappsPath;
        private Button btnSmartDeploy;
        private CheckBox chkAutoSync;
        private CheckBox chkForceBuild;
        private Button btnDeployBase;
        private Button btnStartDeploy;
        private Button btnStopDeploy;
        private Button btnRollback;
        private ContextMenuStrip cmsRollback;
        private ToolStripMenuItem tsmiRollbackUI;
        private ToolStripMenuItem tsmiRollbackAll;
        private Panel pnlSpacer1;
        private Panel pnlMiddle;
        private ProgressBar prgBuild;
        private Label lblProgressStatus;
        private Label lblStats;
        private Panel pnlSpacer2;
        private Panel pnlBottom;
        private SplitContainer splitContainerMain;
        private TreeView tvTarget;
        private TextBox txtSearch;
        private SplitContainer splitContainerDashboard;
        private DataGridView dgvResult;
        private Panel pnlLogHeader;
        private Label lblLogTitle;
        private CheckBox chkScroll;
        private Button btnClearLog;
        private Button btnCopyLog;
        private MonacoEditorView monacoLog;
        private System.Windows.Forms.Timer uiUpdateTimer;
        private DataGridViewTextBoxColumn colDomain;
        private DataGridViewTextBoxColumn colProject;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colTime;
        private DataGridViewTextBoxColumn colDeployTime;
        private DataGridViewTextBoxColumn colError;

        public UcUiBuilder()
        {
            InitializeComponent();
            // Both timers are created disarmed, with an infinite due time. They run only after a
            // later Change call.
            _syncDebounceTimer = new System.Threading.Timer(OnSyncBatchTriggered, null, Timeout.Infinite, Timeout.Infinite);
            _searchDebounceTimer = new System.Threading.Timer(OnSearchDebounceTriggered, null, Timeout.Infinite, Timeout.Infinite);
            // Starts the 200 ms tick that flushes queued log lines; the tick runs for the whole
            // life of the control.
            uiUpdateTimer.Start();
            GlobalConfig.BindExplorerDoubleClickHandler(lblWebappsPath, txtWebappsPath);
        }

        /// <summary>
        /// Sets the minimum size and a fixed project column width, and attaches a tooltip to the
        /// manual button.
        /// </summary>
        private void UcUiBuilder_Load(object sender, EventArgs e)
        {
            this.MinimumSize = new System.Drawing.Size(980, 500);
            this.AutoScroll = true;
            colProject.MinimumWidth = 180;

            ToolTip tt = new ToolTip();
            tt.SetToolTip(btnOpenManual, "XPLATFORM 9.2 공식 API 레퍼런스 가이드(CHM)를 엽니다.");
        }

        /// <summary>
        /// Only the log editor follows the theme; the other controls keep their designer colors.
        /// </summary>
        public void ReloadTheme(bool isDark)
        {
            monacoLog.Theme = isDark ? MonacoTheme.vs_dark : MonacoTheme.vs;
        }

        /// <summary>
        /// Each time the control becomes visible it rereads the ini file and rebuilds the tree, so
        /// a path changed elsewhere shows up here.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                LoadSharedIniSettings();
                RefreshTreeView();
            }
        }

        private void LoadSharedIniSettings()
        {
            GlobalConfig.LoadIni();
            // The text box is looked up by name through all nested controls; if it is absent, the
            // path is not shown.
            if (Controls.Find("txtWebappsPath", true).Length > 0)
            {
                Controls.Find("txtWebappsPath", true)[0].Text = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps");
            }
        }

        /// <summary>
        /// After a folder is chosen, the path is saved to the ini file and the tree is rebuilt with
        /// the current search filter.
        /// </summary>
        private void btnBrowseWebappsPath_Click(object sender, EventArgs e)
        {
            var ctrls = Controls.Find("txtWebappsPath", true);
            if (ctrls.Length == 0) return;

            TextBox txt = (TextBox)ctrls[0];
            if (GlobalConfig.BrowseFolder(txt, "UI 프로젝트(webapps) 루트 경로를 선택하세요."))
            {
                GlobalConfig.SaveAllIniSettings(new Dictionary<string, string> { { "WEBAPPS_PATH", txt.Text.Trim() } });
                // Turning auto-sync off disposes the watcher that was bound to the old path; the
                // user must switch it on again to watch the new one.
                if (chkAutoSync.Checked) chkAutoSync.Checked = false;
                // The search placeholder starts with the magnifier icon, so that text counts as no
                // filter.
                RefreshTreeView(txtSearch.Text.StartsWith("🔍") ? "" : txtSearch.Text.Trim().ToLower());
            }
        }

        /// <summary>
        /// Builds a root, domain and project tree from the first two directory levels under the
        /// webapps path. Each node's Tag holds its full path. It then restores the saved check and
        /// expansion state under the "UI_BUILD" key.
        /// </summary>
        private void RefreshTreeView(string filter = "")
        {
            GlobalConfig.LoadIni();
            string webappsDir = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps");

            // Raised before Clear so the programmatic check changes below fire no propagation or
            // saves.
            isUpdatingChecks = true;
            tvTarget.Nodes.Clear();

            TreeNode rootNode = new TreeNode("전체 UI 프로젝트 (All Domains)") { Checked = false };
            tvTarget.Nodes.Add(rootNode);

            if (Directory.Exists(webappsDir))
            {
                foreach (string d in Directory.GetDirectories(webappsDir))
                {
                    string dName = Path.GetFileName(d);
                    // Hidden folders and the three shared-resource folders are not projects;
                    // btnDeployBase_Click deploys those folders.
                    if (dName.StartsWith(".") || dName == "css" || dName == "images" || dName == "xtheme") continue;

                    TreeNode groupNode = new TreeNode(dName) { Checked = false, Tag = d };
                    foreach (string sub in Directory.GetDirectories(d))
                    {
                        string subName = Path.GetFileName(sub);
                        // The filter is already trimmed and lower-cased by the callers. A project
                        // is kept when either its own name or its domain name contains it.
                        if (string.IsNullOrEmpty(filter) || subName.ToLower().Contains(filter) || dName.ToLower().Contains(filter))
                        {
                            groupNode.Nodes.Add(new TreeNode(subName) { Checked = false, Tag = sub });
                        }
                    }

                    // A domain with no matching projects is left out. With a filter set, matching
                    // domains are expanded so their hits show.
                    if (groupNode.Nodes.Count > 0)
                    {
                        rootNode.Nodes.Add(groupNode);
                        if (!string.IsNullOrEmpty(filter)) groupNode.Expand();
                    }
                }
            }

            bool restoredChecked = GlobalConfig.RestoreTreeViewCheckedState("UI_BUILD", tvTarget);
            bool restoredExpanded = GlobalConfig.RestoreTreeViewExpandedState("UI_BUILD", tvTarget);

            // When no checked state was saved, every project starts checked.
            if (!restoredChecked) GlobalConfig.CheckAllChildNodes(rootNode, true);
            // Recomputes each domain's check mark from its children, because restored or default
            // child states may differ from the parent.
            foreach (TreeNode topGroup in rootNode.Nodes) GlobalConfig.UpdateParentNodeCheckState(topGroup);

            isUpdatingChecks = false;
            // The root is auto-expanded only on an unfiltered build with no saved expansion state.
            if (!restoredExpanded && string.IsNullOrEmpty(filter)) rootNode.Expand();
        }

        private void tvTarget_AfterCheck(object? sender, TreeViewEventArgs e)
        {
            // TreeViewAction.Unknown marks a programmatic change. Only user clicks propagate
            // checks down and up and save the result.
            if (isUpdatingChecks || e.Action == TreeViewAction.Unknown) return;

            isUpdatingChecks = true;
            if (e.Node != null)
            {
                GlobalConfig.CheckAllChildNodes(e.Node, e.Node.Checked);
                GlobalConfig.UpdateParentNodeCheckState(e.Node);
                GlobalConfig.SaveTreeViewCheckedState("UI_BUILD", tvTarget);
            }
            isUpdatingChecks = false;
        }

        /// <summary>
        /// Expansion state is saved on every user expand or collapse, but not while the tree is
        /// being rebuilt.
        /// </summary>
        private void tvTarget_AfterExpand(object? sender, TreeViewEventArgs e) { if (!isUpdatingChecks) GlobalConfig.SaveTreeViewExpandedState("UI_BUILD", tvTarget); }
        private void tvTarget_AfterCollapse(object? sender, TreeViewEventArgs e) { if (!isUpdatingChecks) GlobalConfig.SaveTreeViewExpandedState("UI_BUILD", tvTarget); }

        /// <summary>
        /// Runs on the UI thread through Invoke and clears the previous run's rows. Each project
        /// gets a grey waiting row, and its row index is recorded so that workers can update it
        /// later.
        /// </summary>
        private void InitializeGrid(List<string> projects)
        {
            this.Invoke(new Action(() =>
            {
                dgvResult.Rows.Clear();
                gridRowMap.Clear();
                foreach (string projectPath in projects)
                {
                    DirectoryInfo di = new DirectoryInfo(projectPath);
                    string name = di.Name;
                    string domainName = di.Parent?.Name ?? "";
                    // The six values fill the columns in designer order. The status is column 2
                    // and the remark is column 5; UpdateGridRow and the double-click handler
                    // depend on that order.
                    int rIdx = dgvResult.Rows.Add(domainName, name, "⏳ 대기 중", "", "", "");
                    dgvResult.Rows[rIdx].DefaultCellStyle.ForeColor = Color.Gray;
                    gridRowMap[projectPath] = rIdx;
                }
            }));
        }

        /// <summary>
        /// Called from worker threads. Invoke blocks the worker until the UI thread has written the
        /// elapsed ms, the wall-clock time, the remark and a status text and color for the outcome.
        /// </summary>
        private void UpdateGridRow(string path, BuildStatus status, long elapsedMs, string remarkMsg)
        {
            if (!gridRowMap.TryGetValue(path, out int rIdx)) return;
            this.Invoke(new Action(() =>
            {
                DataGridViewRow row = dgvResult.Rows[rIdx];
                row.Cells[3].Value = $"{elapsedMs}";
                row.Cells[4].Value = DateTime.Now.ToString("HH:mm:ss");
                row.Cells[5].Value = remarkMsg;

                if (status == BuildStatus.Failed)
                {
                    row.Cells[2].Value = "❌ 실패";
                    row.DefaultCellStyle.ForeColor = Color.OrangeRed;
                    row.DefaultCellStyle.SelectionForeColor = Color.OrangeRed;
                }
                else if (status == BuildStatus.ResourceSync)
                {
                    row.Cells[2].Value = "⚡ 동기화됨";
                    row.DefaultCellStyle.ForeColor = Color.MediumSeaGreen;
                }
                else
                {
                    row.Cells[2].Value = "⏭️ 최신상태";
                    row.DefaultCellStyle.ForeColor = Color.DimGray;
                }
            }));
        }

        /// <summary>
        /// Double-clicking a row shows its remark. It shows an error box when the status is the
        /// failure text, and an information box otherwise. An empty remark shows nothing.
        /// </summary>
        private void dgvResult_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < dgvResult.Rows.Count)
            {
                var statusVal = dgvResult.Rows[e.RowIndex].Cells[2].Value?.ToString();
                var remarkVal = dgvResult.Rows[e.RowIndex].Cells[5].Value?.ToString();
                // This compares against the exact failure text set in UpdateGridRow, so the two
                // strings must change together.
                if (statusVal == "❌ 실패" && !string.IsNullOrWhiteSpace(remarkVal))
                    MessageBox.Show(remarkVal, "상세 에러 내용", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (!string.IsNullOrWhiteSpace(remarkVal))
                    MessageBox.Show("[상세 내역]\n\n" + remarkVal, "동기화 상세 정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Checking starts a recursive watcher on the webapps path for name and write changes;
        /// unchecking disposes it. Both branches update the label and tell the parent form.
        /// </summary>
        private void chkAutoSync_CheckedChanged(object? sender, EventArgs e)
        {
            if (!(sender is CheckBox chk)) return;
            string webappsPath = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps");

            if (chk.Checked)
            {
                // Resetting Checked here re-enters this handler on its off branch, which only
                // resets the text and colors because no watcher exists yet.
                if (!Directory.Exists(webappsPath)) { chk.Checked = false; MessageBox.Show("Webapps 경로가 존재하지 않습니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
                autoSyncWatcher = new FileSystemWatcher(webappsPath) { IncludeSubdirectories = true, NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite };
                autoSyncWatcher.Changed += AutoSyncWatcher_Trigger!;
                autoSyncWatcher.Created += AutoSyncWatcher_Trigger!;
                // Renamed uses RenamedEventArgs, so a lambda forwards it. Deletions are not
                // subscribed and never trigger a sync.
                autoSyncWatcher.Renamed += (s, ev) => AutoSyncWatcher_Trigger(s!, ev);
                autoSyncWatcher.EnableRaisingEvents = true;

                chk.Text = "🔵 실시간 감시 [가동 중]"; chk.ForeColor = Color.RoyalBlue;
                lblLogTitle.Text = "📝 UI 배포 로그 (🔵 Auto-Sync 감시 대기 중)";
                if (this.ParentForm is JeusSeverManagerForm pForm) pForm.SetUiTabRunningState(true);
            }
            else
            {
                if (autoSyncWatcher != null) { autoSyncWatcher.EnableRaisingEvents = false; autoSyncWatcher.Dispose(); autoSyncWatcher = null; }
                chk.Text = "🔴 실시간 감시 [중지됨]"; chk.ForeColor = Color.OrangeRed;
                lblLogTitle.Text = "📝 UI 배포 로그";
                if (this.ParentForm is JeusSeverManagerForm pForm) pForm.SetUiTabRunningState(false);
            }
        }

        /// <summary>
        /// Runs on the watcher's thread. It ignores files that are not screen resources and finds
        /// the project folder that holds the changed file, then queues that folder for the
        /// debounced batch.
        /// </summary>
        private void AutoSyncWatcher_Trigger(object? sender, FileSystemEventArgs e)
        {
            string ext = Path.GetExtension(e.FullPath).ToLower();
            if (ext != ".xfdl" && ext != ".js" && ext != ".xjs" && ext != ".jsp" && ext != ".css" && ext != ".xml" && ext != ".xadl") return;

            DirectoryInfo? dir = new DirectoryInfo(Path.GetDirectoryName(e.FullPath)!);
            // A file directly in the webapps folder belongs to no project: the common resource
            // deploy, which copies the root's .xml and .xadl files, carries it over.
            if (dir.Name.Equals("webapps", StringComparison.OrdinalIgnoreCase)) { this.BeginInvoke(new Action(() => { if (btnDeployBase.Enabled) btnDeployBase_Click(btnDeployBase, EventArgs.Empty); })); return; }
            // Climbs until the folder's grandparent is webapps (project level) or its parent is
            // webapps (domain level). Example: webapps\dom\prj\sub\a.js starts at sub, moves to
            // prj, then stops because prj's grandparent is webapps, so prj is queued. A file at
            // webapps\dom\a.js stops at dom at once.
            while (dir != null && dir.Parent != null && !dir.Parent.Name.Equals("webapps", StringComparison.OrdinalIgnoreCase)) { if (dir.Parent.Parent != null && dir.Parent.Parent.Name.Equals("webapps", StringComparison.OrdinalIgnoreCase)) break; dir = dir.Parent; }
            if (dir == null) return;

            // The folder is recorded first and the timer is re-armed after it, so a batch that
            // fires includes this folder.
            _pendingSyncDirs[dir.FullName] = true;
            _syncDebounceTimer?.Change(1500, Timeout.Infinite);
            // Invoke blocks the watcher thread until the label is updated on the UI thread.
            this.Invoke(new Action(() => lblLogTitle.Text = "📝 로그 (⏳ 화면 변경 감지됨... 일괄 묶음 대기 중)"));
        }

        /// <summary>
        /// Runs on a thread-pool timer thread. It takes a snapshot of the queued folders and clears
        /// the set. When the set is empty or a build is running, the drained batch is discarded
        /// rather than requeued.
        /// </summary>
        private void OnSyncBatchTriggered(object? state)
        {
            List<string> projectsToSync = _pendingSyncDirs.Keys.ToList();
            _pendingSyncDirs.Clear();
            if (projectsToSync.Count == 0 || isBuilding) return;

            this.Invoke(new Action(() =>
            {
                lblLogTitle.Text = $"📝 로그 (⚡ 화면 리소스 스마트 배포 진행 중: {projectsToSync.Count}건)";
                // Auto-sync uses timestamp mode, so only sources newer than their targets are
                // copied.
                ExecuteBuildPipeline(projectsToSync, false, false);
            }));
        }

        /// <summary>
        /// Copies the shared css, images and xtheme trees and the root-level .xml and .xadl files
        /// into the deploy webapps folder. Existing targets are backed up first. The button stays
        /// disabled until the copy ends.
        /// </summary>
        private async void btnDeployBase_Click(object sender, EventArgs e)
        {
            string webappsRoot = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps");
            string workDir = GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\GALLEVEX\jeus6.0\bin");
            // GetFullPath resolves the "..", so the deploy folder is a fixed path under the parent
            // of WORK_DIR.
            string targetDraletraDir = Path.GetFullPath(Path.Combine(workDir, @"..\webhome\app_home\draletra"));
            string targetWebappsDir = Path.Combine(targetDraletraDir, "webapps");

            btnDeployBase.Enabled = false;
            monacoLog.Clear();
            EnqueueLog($"[{DateTime.Now:HH:mm:ss}] 🚀 공통 UI 프레임워크 리소스(copy_base) 배포 시작...");

            await Task.Run(() =>
            {
                int count = 0;
                try
                {
                    string[] baseDirNames = { "css", "images", "xtheme" };
                    foreach (string dirName in baseDirNames)
                    {
                        string src = Path.Combine(webappsRoot, dirName);
                        if (!Directory.Exists(src)) continue;
                        string[] files = Directory.GetFiles(src, "*.*", SearchOption.AllDirectories);
                        foreach (string file in files)
                        {
                            // Separators are normalised so that version-control and IDE folders
                            // are skipped whichever slash the path uses.
                            if (file.Replace('/', '\\').Contains("\\.svn\\") || file.Replace('/', '\\').Contains("\\.git\\") || file.Replace('/', '\\').Contains("\\.vs\\")) continue;
                            // The relative path keeps the css, images or xtheme prefix, so the
                            // target mirrors the source layout under the deploy webapps folder.
                            string rel = file.Substring(webappsRoot.Length + 1);
                            string target = Path.Combine(targetWebappsDir, rel);
                            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
                            // The old file goes to the rollback store before it is overwritten.
                            // Clearing the attributes lets File.Copy overwrite a read-only target.
                            if (File.Exists(target)) { SmartRollbackManager.BackupBeforeOverwrite(target, "UI"); File.SetAttributes(target, FileAttributes.Normal); }
                            File.Copy(file, target, true);
                            count++;
                        }
                    }

                    // A non-recursive search, so only files directly in the webapps root are
                    // copied.
                    string[] xmls = Directory.GetFiles(webappsRoot, "*.xml").Concat(Directory.GetFiles(webappsRoot, "*.xadl")).ToArray();
                    foreach (string xmlFile in xmls)
                    {
                        string target = Path.Combine(targetWebappsDir, Path.GetFileName(xmlFile));
                        if (File.Exists(target)) { SmartRollbackManager.BackupBeforeOverwrite(target, "UI"); File.SetAttributes(target, FileAttributes.Normal); }
                        File.Copy(xmlFile, target, true);
                        count++;
                    }

                    EnqueueLog($"[성공] 총 {count}개의 공통 리소스가 {targetWebappsDir} 폴더로 갱신 전송되었습니다.");
                }
                catch (Exception ex) { EnqueueLog($"[실패] 공통 리소스 배포 오류: {ex.Message}"); }
            });

            btnDeployBase.Enabled = true;
        }

        /// <summary>
        /// Deploys the checked projects; the force checkbox decides whether timestamps are ignored.
        /// </summary>
        private void btnStartDeploy_Click(object sender, EventArgs e)
        {
            List<string> targets = GlobalConfig.GetCheckedProjects(tvTarget);
            if (targets.Count == 0)
            {
                MessageBox.Show("배포할 UI 프로젝트를 체크해주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ExecuteBuildPipeline(targets, chkForceBuild.Checked, false);
        }

        private void btnSmartDeploy_Click(object sender, EventArgs e)
        {
            List<string> targets = GlobalConfig.GetCheckedProjects(tvTarget);
            if (targets.Count == 0)
            {
                MessageBox.Show("배포할 대상을 먼저 트리에서 체크해주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Smart mode always passes false for force, so the force checkbox has no effect here.
            ExecuteBuildPipeline(targets, false, true);
        }

        /// <summary>
        /// Runs on the UI thread. It resets the grid and the counters, then awaits a background
        /// loop that starts one task per project, at most MAX_PARALLEL_THREADS at a time. The
        /// finally block reports the totals and re-enables the buttons, even after cancellation or
        /// an exception.
        /// </summary>
        private async void ExecuteBuildPipeline(List<string> projectDirs, bool isForceBuild, bool smartSyncOnly)
        {
            string webappsRoot = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps");
            string workDir = GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\GALLEVEX\jeus6.0\bin");
            string targetDraletraDir = Path.GetFullPath(Path.Combine(workDir, @"..\webhome\app_home\draletra"));
            string targetWebappsDir = Path.Combine(targetDraletraDir, "webapps");
            // A missing or non-numeric ini value falls back to 12 concurrent projects.
            int maxThreads = int.TryParse(GlobalConfig.GetIniValue("MAX_PARALLEL_THREADS", "12"), out int parsedThreads) ? parsedThreads : 12;

            // Set before any worker starts, so the timer draws progress and auto-sync batches are
            // dropped during the run.
            isBuilding = true;
            btnStartDeploy.Enabled = false;
            btnSmartDeploy.Enabled = false;
            btnStopDeploy.Enabled = true;
            buildCts = new CancellationTokenSource();

            monacoLog.Clear();
            InitializeGrid(projectDirs);

            // Counters are reset with Interlocked because worker threads from the previous run use
            // the same fields.
            Interlocked.Exchange(ref currentUiOrder, 0);
            Interlocked.Exchange(ref globalTotalCount, projectDirs.Count);
            Interlocked.Exchange(ref successSyncCount, 0);
            Interlocked.Exchange(ref successSkipCount, 0);
            Interlocked.Exchange(ref failCount, 0);

            string typeName = smartSyncOnly ? "⚡ [SVN/Git 스마트 배포 모드] 변경된 파일만 타격 배포 시작" : "⚡ XPLATFORM UI 리소스 초고속 배포 시작";
            EnqueueLog("================================================================================");
            EnqueueLog($"[UI ENGINE] {typeName}: {DateTime.Now:HH:mm:ss}");
            EnqueueLog("================================================================================");

            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                // The scheduling loop runs off the UI thread because semaphore.Wait blocks until a
                // slot frees.
                await Task.Run(() =>
                {
                    using (SemaphoreSlim semaphore = new SemaphoreSlim(maxThreads, maxThreads))
                    {
                        List<Task> taskList = new List<Task>();
                        foreach (string projectDir in projectDirs)
                        {
                            if (buildCts!.IsCancellationRequested) break;
                            // Cancelling while waiting for a slot ends the loop, and no further
                            // projects start.
                            try { semaphore.Wait(buildCts.Token); } catch (OperationCanceledException) { break; }

                            // LongRunning gives each project its own thread. The finally block
                            // returns the slot even if SyncUiProject throws, so the loop can
                            // continue.
                            Task t = Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    if (buildCts.IsCancellationRequested) return;
                                    Stopwatch pSw = Stopwatch.StartNew();
                                    BuildStatus status = SyncUiProject(projectDir, webappsRoot, targetDraletraDir, targetWebappsDir, isForceBuild, smartSyncOnly, out string remarkMsg);
                                    pSw.Stop();

                                    // uiOrd is the completion order, not the order in the list.
                                    // For example, with 8 projects the third one to finish logs
                                    // "[3/8]".
                                    int uiOrd = Interlocked.Increment(ref currentUiOrder);
                                    string pName = new DirectoryInfo(projectDir).Name;

                                    UpdateGridRow(projectDir, status, pSw.ElapsedMilliseconds, remarkMsg);
                                    if (status == BuildStatus.Failed)
                                    {
                                        Interlocked.Increment(ref failCount);
                                        EnqueueLog($"[{uiOrd}/{globalTotalCount}] ❌ [실패] {pName} ➔ {remarkMsg}");
                                    }
                                    else if (status == BuildStatus.ResourceSync)
                                    {
                                        Interlocked.Increment(ref successSyncCount);
                                        EnqueueLog($"[{uiOrd}/{globalTotalCount}] ⚡ [동기화됨] {pName} ({pSw.ElapsedMilliseconds}ms)");
                                    }
                                    else
                                    {
                                        Interlocked.Increment(ref successSkipCount);
                                        EnqueueLog($"[{uiOrd}/{globalTotalCount}] ⏭️ [스킵(최신)] {pName} ({pSw.ElapsedMilliseconds}ms)");
                                    }
                                }
                                finally { semaphore.Release(); }
                            }, buildCts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                            taskList.Add(t);
                        }
                        // WaitAll throws when a task was cancelled or faulted; that exception is
                        // swallowed so the finally block still reports what completed.
                        try { Task.WaitAll(taskList.ToArray()); } catch { }
                    }
                });
            }
            finally
            {
                // Back on the UI thread after the await, so controls can be set directly.
                sw.Stop();
                isBuilding = false;
                // isBuilding is already false, so this tick only flushes queued log lines before
                // the summary is written.
                UiUpdateTimer_Tick(null, EventArgs.Empty);

                int cFail = Volatile.Read(ref failCount);
                int cSync = Volatile.Read(ref successSyncCount);
                int cSkip = Volatile.Read(ref successSkipCount);
                int total = Volatile.Read(ref globalTotalCount);
                int currentUi = Volatile.Read(ref currentUiOrder);

                // A cancelled run shows completed/total. Otherwise the bar is set to 100, then 99,
                // then 100, which makes the Windows progress bar draw the full value at once
                // instead of animating toward it.
                if (buildCts != null && buildCts.IsCancellationRequested) { lblProgressStatus.Text = $"🛑 강제 중지됨 ({currentUi}/{total})"; lblProgressStatus.ForeColor = Color.OrangeRed; }
                else { if (prgBuild.Maximum == 100 && total > 0) { prgBuild.Value = 100; prgBuild.Value = 99; prgBuild.Value = 100; } lblProgressStatus.Text = $"100% ({total}/{total}) - ✅ 배포 완료"; lblProgressStatus.ForeColor = Color.MediumSeaGreen; }

                lblStats.Text = $"동기화: {cSync}건 | 스킵: {cSkip}건 | 실패: {cFail}건";
                lblStats.ForeColor = cFail > 0 ? Color.OrangeRed : Color.DarkGreen;

                // A toast appears only when there were failures and the file watcher is active,
                // which is the unattended case.
                if (cFail > 0 && autoSyncWatcher != null && this.ParentForm is JeusSeverManagerForm mainForm) mainForm.ShowToastNotification("UI Auto-Sync 실패", $"화면 핫배포 중 {cFail}건의 오류 발생.", ToolTipIcon.Error);
                
                EnqueueLog($"\n[엔진 종료] 총 소요 시간: {sw.Elapsed.TotalSeconds:F2}초");
                // A second flush so the closing summary line reaches the log straight away.
                UiUpdateTimer_Tick(null, EventArgs.Empty);

                btnStartDeploy.Enabled = true;
                btnSmartDeploy.Enabled = true;
                btnStopDeploy.Enabled = false;
                buildCts?.Dispose();
                buildCts = null;
                // The run counts as a success only when no project failed. The first project in
                // the list is recorded as the recent one.
                BuildHistoryManager.RecordBuildStat(cFail == 0);
                if (projectDirs.Count > 0) BuildHistoryManager.AddRecentProject("🖥️ UI 화면", projectDirs[0]);
            }
        }

        /// <summary>
        /// Cancellation stops new projects from starting; copies already running finish their
        /// current project.
        /// </summary>
        private void btnStopDeploy_Click(object? sender, EventArgs e) { buildCts?.Cancel(); EnqueueLog("\n[SYSTEM] 강제 중지 신호가 전송되었습니다."); }

        /// <summary>
        /// Mirrors one project folder into the deploy webapps folder. In default mode it copies
        /// only sources newer than their targets, in force mode it copies everything, and in smart
        /// mode it copies only files reported as modified by version control. Any exception marks
        /// the whole project as failed.
        /// </summary>
        private BuildStatus SyncUiProject(string projectDir, string webappsRoot, string targetDraletraDir, string targetWebappsDir, bool isForceBuild, bool smartSyncOnly, out string remarkMsg)
        {
            remarkMsg = string.Empty;
            List<string> copiedFiles = new List<string>();
            try
            {
                // A project folder deleted after selection is reported as skipped with an empty
                // remark.
                if (!Directory.Exists(projectDir)) return BuildStatus.Skipped;

                HashSet<string> modifiedSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                if (smartSyncOnly)
                {
                    // Membership is tested against the full paths from Directory.GetFiles,
                    // case-insensitively, so the scanner's list must contain full paths in the
                    // same form.
                    List<string> modifiedFiles = VersionControlScanner.GetModifiedFiles(projectDir);
                    // With nothing modified, the project is skipped before any file is listed.
                    if (modifiedFiles.Count == 0) { remarkMsg = "버전 관리(Git/SVN)상 변경된 파일이 없습니다."; return BuildStatus.Skipped; }
                    foreach (string f in modifiedFiles) modifiedSet.Add(f);
                }

                // projectDir must start with webappsRoot. For example, root\dom\prj gives dom\prj,
                // which is then placed under the deploy webapps folder.
                string projectRelativePath = projectDir.Substring(webappsRoot.Length + 1);
                string targetPrjDir = Path.Combine(targetWebappsDir, projectRelativePath);
                // The domain is the project's parent folder name; "common" is used only when there
                // is no parent.
                string domainName = new DirectoryInfo(projectDir).Parent?.Name ?? "common";

                string[] files = Directory.GetFiles(projectDir, "*.*", SearchOption.AllDirectories);
                foreach (string file in files)
                {
                    if (smartSyncOnly && !modifiedSet.Contains(file)) continue;
                    if (file.Replace('/', '\\').Contains("\\.svn\\") || file.Replace('/', '\\').Contains("\\.git\\") || file.Replace('/', '\\').Contains("\\.vs\\")) continue;
                    string fileNameLower = Path.GetFileName(file).ToLower();
                    // Backup, placeholder and copy files, build.xml and names ending in "$.html"
                    // are never deployed.
                    if (fileNameLower.EndsWith(".bak") || fileNameLower.EndsWith(".keep") || fileNameLower.EndsWith(".unloaded") || fileNameLower.Contains("사본_") || fileNameLower == "build.xml" || fileNameLower.EndsWith("$.html")) continue;

                    string rel = file.Substring(projectDir.Length + 1);
                    // Anything under a "reb" folder at any depth is skipped unless the file itself
                    // ends in .reb.
                    if ((rel.StartsWith(@"reb\") || rel.Contains(@"\reb\") || rel.StartsWith("reb/") || rel.Contains("/reb/")) && !fileNameLower.EndsWith(".reb")) continue;

                    if (fileNameLower.EndsWith(".xml"))
                    {
                        // XML files under src\conf\maps go to a maps\<domain> folder under the
                        // deploy root, flattened by file name, instead of following the project
                        // layout.
                        if (rel.Contains(@"src\conf\maps\") || rel.Contains("src/conf/maps/"))
                        {
                            string mapsDir = Path.Combine(targetDraletraDir, "maps", domainName);
                            string targetMapFile = Path.Combine(mapsDir, Path.GetFileName(file));
                            // Same timestamp rule as for ordinary files. Example: a source written
                            // at 10:05 and a target written at 10:07 are skipped, and equal times
                            // are skipped too.
                            if (!isForceBuild && !smartSyncOnly && File.Exists(targetMapFile) && File.GetLastWriteTime(file) <= File.GetLastWriteTime(targetMapFile)) continue;
                            Directory.CreateDirectory(mapsDir);
                            if (File.Exists(targetMapFile)) { SmartRollbackManager.BackupBeforeOverwrite(targetMapFile, "UI"); File.SetAttributes(targetMapFile, FileAttributes.Normal); }
                            File.Copy(file, targetMapFile, true);
                            // Only lower-cased file names are kept; they are used to build the
                            // remark text.
                            copiedFiles.Add(fileNameLower);
                            continue;
                        }
                    }

                    string targetPath = Path.Combine(targetPrjDir, rel);
                    // In default mode a target is overwritten only when the source is strictly
                    // newer. Force and smart modes always copy.
                    if (!isForceBuild && !smartSyncOnly && File.Exists(targetPath) && File.GetLastWriteTime(file) <= File.GetLastWriteTime(targetPath)) continue;

                    Directory.CreateDirectory(Path.GetDirectoryName(targetPath)!);
                    if (File.Exists(targetPath)) { SmartRollbackManager.BackupBeforeOverwrite(targetPath, "UI"); File.SetAttributes(targetPath, FileAttributes.Normal); }
                    File.Copy(file, targetPath, true);
                    copiedFiles.Add(fileNameLower);
                }

                // The status comes from whether anything was copied. For example, three copies
                // give ResourceSync with "3" and the three names in the remark.
                if (copiedFiles.Count > 0)
                {
                    string fileListStr = string.Join(", ", copiedFiles);
                    remarkMsg = $"📄 {copiedFiles.Count}개 파일 갱신됨\n({fileListStr})";
                    return BuildStatus.ResourceSync;
                }
                return BuildStatus.Skipped;
            }
            catch (Exception ex) { remarkMsg = ex.Message; return BuildStatus.Failed; }
        }

        /// <summary>
        /// Thread-safe and callable from any thread; null or empty text is dropped.
        /// </summary>
        private void EnqueueLog(string text) { if (!string.IsNullOrEmpty(text)) logQueue.Enqueue(text); }

        /// <summary>
        /// Runs on the UI thread every 200 ms and after a pipeline ends. It joins all queued lines
        /// into one append so the editor is updated once per tick.
        /// </summary>
        private void UiUpdateTimer_Tick(object? sender, EventArgs e)
        {
            if (!logQueue.IsEmpty)
            {
                StringBuilder sb = new StringBuilder();
                while (logQueue.TryDequeue(out string? line)) sb.AppendLine(line);
                monacoLog.AppendText(sb.ToString().TrimEnd('\r', '\n'), chkScroll.Checked);
            }

            if (isBuilding)
            {
                int currentUi = Volatile.Read(ref currentUiOrder);
                int total = Volatile.Read(ref globalTotalCount);
                int cFail = Volatile.Read(ref failCount);
                // Integer truncation with a 0 to 100 clamp. Example: 3 of 8 done gives 3/8*100 =
                // 37.5, which becomes 37%.
                int percent = total > 0 ? Math.Max(0, Math.Min(100, ((int)((double)currentUi / total * 100)))) : 0;
                prgBuild.Value = percent;
                lblProgressStatus.Text = $"{percent}% ({currentUi}/{total})";
                lblProgressStatus.ForeColor = Color.FromArgb(0, 120, 215);
                lblStats.Text = $"동기화: {successSyncCount}건 | 스킵: {successSkipCount}건 | 실패: {cFail}건";
                lblStats.ForeColor = cFail > 0 ? Color.OrangeRed : Color.DarkGreen;
            }
        }

        private void btnClearLog_Click(object? sender, EventArgs e) => monacoLog.Clear();
        private void btnCopyLog_Click(object? sender, EventArgs e) { if (string.IsNullOrEmpty(monacoLog.EditorText)) return; try { Clipboard.SetText(monacoLog.EditorText); MessageBox.Show("로그가 복사되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information); } catch {} }
        /// <summary>
        /// Left empty because the tick reads chkScroll.Checked directly on every append.
        /// </summary>
        private void chkScroll_CheckedChanged(object? sender, EventArgs e) { }

        /// <summary>
        /// Focus clears the placeholder. The text color follows the background: a red channel below
        /// 100 is treated as a dark background and gets white text.
        /// </summary>
        private void txtSearch_Enter(object? sender, EventArgs e) { if (txtSearch.Text.StartsWith("🔍")) { txtSearch.Text = ""; txtSearch.ForeColor = txtSearch.BackColor.R < 100 ? Color.White : Color.Black; } }
        private void txtSearch_Leave(object? sender, EventArgs e) { if (string.IsNullOrWhiteSpace(txtSearch.Text)) { txtSearch.Text = "🔍 도메인/프로젝트 검색..."; txtSearch.ForeColor = Color.Gray; } }
        /// <summary>
        /// Placeholder text never triggers a search. Real input re-arms a 300 ms timer, so the tree
        /// rebuilds once typing pauses.
        /// </summary>
        private void txtSearch_TextChanged(object? sender, EventArgs e) { if (!txtSearch.Text.StartsWith("🔍")) _searchDebounceTimer?.Change(300, Timeout.Infinite); }

        /// <summary>
        /// Runs on a timer thread. The first Invoke reads the text box on the UI thread, and the
        /// second rebuilds the tree there with that value.
        /// </summary>
        private void OnSearchDebounceTriggered(object? state)
        {
            string filterStr = "";
            this.Invoke(new Action(() => filterStr = txtSearch.Text.Trim().ToLower()));
            this.Invoke(new Action(() => RefreshTreeView(filterStr)));
        }

        /// <summary>
        /// Callable from any thread. Flipping the checkbox raises CheckedChanged, which starts or
        /// stops the watcher.
        /// </summary>
        public void ToggleAutoSyncFromTray() { if (this.InvokeRequired) Invoke(new Action(ToggleAutoSyncFromTray)); else chkAutoSync.Checked = !chkAutoSync.Checked; }

        /// <summary>
        /// Returns true at once after sending the stop signal; it does not wait for running copies
        /// to finish.
        /// </summary>
        public bool IsSafeToClose()
        {
            if (isBuilding)
            {
                if (MessageBox.Show("UI 배포 작업이 진행 중입니다. 강제 종료하시겠습니까?", "종료 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    btnStopDeploy_Click(null, EventArgs.Empty);
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the rollback menu just under the button's bottom edge.
        /// </summary>
        private void btnRollback_Click(object? sender, EventArgs e) => cmsRollback.Show(btnRollback, new Point(0, btnRollback.Height));
        private void tsmiRollbackUI_Click(object? sender, EventArgs e) => ExecuteRollback(RollbackTarget.UI);
        private void tsmiRollbackAll_Click(object? sender, EventArgs e) => ExecuteRollback(RollbackTarget.All);

        /// <summary>
        /// Asks for confirmation, then lets SmartRollbackManager restore the latest backups for the
        /// chosen target. The result text is logged and shown, with the icon chosen by whether it
        /// contains the success word.
        /// </summary>
        private void ExecuteRollback(RollbackTarget target)
        {
            var result = MessageBox.Show($"정말로 [{(target == RollbackTarget.All ? "전체" : target.ToString())}] 모듈을 가장 최신 백업 상태로 되돌리시겠습니까?\n\n※ 이 작업은 즉각적으로 서버 파일을 덮어쓰며 취소할 수 없습니다.", "롤백 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result != DialogResult.Yes) return;

            string res = SmartRollbackManager.ExecuteRollback(target);
            EnqueueLog($"\n[{DateTime.Now:HH:mm:ss}] ↩ 롤백 요청 처리 결과:");
            EnqueueLog(res);
            MessageBox.Show(res, "롤백 결과", MessageBoxButtons.OK, res.Contains("성공") ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private void btnOpenManual_Click(object? sender, EventArgs e) => GlobalConfig.OpenXplatformManual(this);

        /// <summary>
        /// Besides the designer components, stops and disposes the file watcher and both threading
        /// timers so that their callbacks stop.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (autoSyncWatcher != null) { autoSyncWatcher.EnableRaisingEvents = false; autoSyncWatcher.Dispose(); }
                _syncDebounceTimer?.Dispose();
                _searchDebounceTimer?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. The four top panels dock in reverse order of Controls.Add, so
        /// the toolbar, added last, sits at the very top and pnlBottom fills the rest. The grid's
        /// column order sets the cell indexes that UpdateGridRow writes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            pnlTopToolbar = new Panel();
            lblTitle = new Label();
            btnOpenManual = new Button();
            lblWebappsPath = new Label();
            txtWebappsPath = new TextBox();
            btnBrowseWebappsPath = new Button();
            chkAutoSync = new CheckBox();
            chkForceBuild = new CheckBox();
            btnDeployBase = new Button();
            btnSmartDeploy = new Button();
            btnStartDeploy = new Button();
            btnStopDeploy = new Button();
            btnRollback = new Button();
            cmsRollback = new ContextMenuStrip(components);
            tsmiRollbackUI = new ToolStripMenuItem();
            tsmiRollbackAll = new ToolStripMenuItem();
            pnlSpacer1 = new Panel();
            pnlMiddle = new Panel();
            prgBuild = new ProgressBar();
            lblProgressStatus = new Label();
            lblStats = new Label();
            pnlSpacer2 = new Panel();
            pnlBottom = new Panel();
            splitContainerMain = new SplitContainer();
            tvTarget = new TreeView();
            txtSearch = new TextBox();
            splitContainerDashboard = new SplitContainer();
            dgvResult = new DataGridView();
            colDomain = new DataGridViewTextBoxColumn();
            colProject = new DataGridViewTextBoxColumn();
            colStatus = new DataGridViewTextBoxColumn();
            colTime = new DataGridViewTextBoxColumn();
            colDeployTime = new DataGridViewTextBoxColumn();
            colError = new DataGridViewTextBoxColumn();
            monacoLog = new MonacoEditorView();
            pnlLogHeader = new Panel();
            lblLogTitle = new Label();
            chkScroll = new CheckBox();
            btnClearLog = new Button();
            btnCopyLog = new Button();
            uiUpdateTimer = new System.Windows.Forms.Timer(components);
            pnlTopToolbar.SuspendLayout();
            cmsRollback.SuspendLayout();
            pnlMiddle.SuspendLayout();
            pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerMain).BeginInit();
            splitContainerMain.Panel1.SuspendLayout();
            splitContainerMain.Panel2.SuspendLayout();
            splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerDashboard).BeginInit();
            splitContainerDashboard.Panel1.SuspendLayout();
            splitContainerDashboard.Panel2.SuspendLayout();
            splitContainerDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvResult).BeginInit();
            pnlLogHeader.SuspendLayout();
            SuspendLayout();
            // 
            // pnlTopToolbar
            // 
            pnlTopToolbar.BackColor = Color.FromArgb(248, 250, 252);
            pnlTopToolbar.BorderStyle = BorderStyle.FixedSingle;
            pnlTopToolbar.Controls.Add(lblTitle);
            pnlTopToolbar.Controls.Add(btnOpenManual);
            pnlTopToolbar.Controls.Add(lblWebappsPath);
            pnlTopToolbar.Controls.Add(txtWebappsPath);
            pnlTopToolbar.Controls.Add(btnBrowseWebappsPath);
            pnlTopToolbar.Controls.Add(chkAutoSync);
            pnlTopToolbar.Controls.Add(chkForceBuild);
            pnlTopToolbar.Controls.Add(btnDeployBase);
            pnlTopToolbar.Controls.Add(btnSmartDeploy);
            pnlTopToolbar.Controls.Add(btnStartDeploy);
            pnlTopToolbar.Controls.Add(btnStopDeploy);
            pnlTopToolbar.Controls.Add(btnRollback);
            pnlTopToolbar.Dock = DockStyle.Top;
            pnlTopToolbar.Location = new Point(20, 20);
            pnlTopToolbar.Name = "pnlTopToolbar";
            pnlTopToolbar.Size = new Size(960, 85);
            pnlTopToolbar.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("맑은 고딕", 11.5f, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(0, 102, 204);
            lblTitle.Location = new Point(10, 11);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(186, 21);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "⚡ 초고속 UI 배포 엔진";
            // 
            // btnOpenManual
            // 
            btnOpenManual.BackColor = Color.White;
            btnOpenManual.Cursor = Cursors.Hand;
            btnOpenManual.FlatAppearance.BorderColor = Color.Silver;
            btnOpenManual.FlatStyle = FlatStyle.Flat;
            btnOpenManual.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
            btnOpenManual.ForeColor = Color.FromArgb(0, 102, 204);
            btnOpenManual.Location = new Point(202, 10);
            btnOpenManual.Name = "btnOpenManual";
            btnOpenManual.Size = new Size(150, 27);
            btnOpenManual.TabIndex = 11;
            btnOpenManual.Text = "📖 XPLATFORM 매뉴얼";
            btnOpenManual.UseVisualStyleBackColor = false;
            btnOpenManual.Click += btnOpenManual_Click;
            // 
            // lblWebappsPath
            // 
            lblWebappsPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblWebappsPath.AutoSize = true;
            lblWebappsPath.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
            lblWebappsPath.ForeColor = Color.FromArgb(64, 64, 64);
            lblWebappsPath.Location = new Point(362, 15);
            lblWebappsPath.Name = "lblWebappsPath";
            lblWebappsPath.Size = new Size(109, 17);
            lblWebappsPath.TabIndex = 1;
            lblWebappsPath.Text = "WEBAPPS_PATH";
            // 
            // txtWebappsPath
            // 
            txtWebappsPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtWebappsPath.BorderStyle = BorderStyle.FixedSingle;
            txtWebappsPath.Font = new Font("맑은 고딕", 10f);
            txtWebappsPath.Location = new Point(480, 12);
            txtWebappsPath.Name = "txtWebappsPath";
            txtWebappsPath.Size = new Size(390, 25);
            txtWebappsPath.TabIndex = 2;
            // 
            // btnBrowseWebappsPath
            // 
            btnBrowseWebappsPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBrowseWebappsPath.BackColor = Color.White;
            btnBrowseWebappsPath.FlatAppearance.BorderColor = Color.Silver;
            btnBrowseWebappsPath.FlatStyle = FlatStyle.Flat;
            btnBrowseWebappsPath.ForeColor = Color.DimGray;
            btnBrowseWebappsPath.Location = new Point(875, 11);
            btnBrowseWebappsPath.Name = "btnBrowseWebappsPath";
            btnBrowseWebappsPath.Size = new Size(75, 27);
            btnBrowseWebappsPath.TabIndex = 3;
            btnBrowseWebappsPath.Text = "찾아보기";
            btnBrowseWebappsPath.UseVisualStyleBackColor = false;
            btnBrowseWebappsPath.Click += btnBrowseWebappsPath_Click;
            // 
            // chkAutoSync
            // 
            chkAutoSync.Appearance = Appearance.Button;
            chkAutoSync.FlatAppearance.BorderColor = Color.Silver;
            chkAutoSync.FlatAppearance.CheckedBackColor = Color.FromArgb(230, 240, 250);
            chkAutoSync.FlatStyle = FlatStyle.Flat;
            chkAutoSync.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
            chkAutoSync.ForeColor = Color.OrangeRed;
            chkAutoSync.Location = new Point(12, 42);
            chkAutoSync.Name = "chkAutoSync";
            chkAutoSync.Size = new Size(150, 35);
            chkAutoSync.TabIndex = 4;
            chkAutoSync.Text = "🔴 실시간 감시 [중지됨]";
            chkAutoSync.TextAlign = ContentAlignment.MiddleCenter;
            chkAutoSync.UseVisualStyleBackColor = true;
            chkAutoSync.CheckedChanged += chkAutoSync_CheckedChanged;
            // 
            // chkForceBuild
            // 
            chkForceBuild.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkForceBuild.AutoSize = true;
            chkForceBuild.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
            chkForceBuild.ForeColor = Color.OrangeRed;
            chkForceBuild.Location = new Point(190, 50);
            chkForceBuild.Name = "chkForceBuild";
            chkForceBuild.Size = new Size(130, 19);
            chkForceBuild.TabIndex = 5;
            chkForceBuild.Text = "강제 전체 덮어쓰기";
            chkForceBuild.UseVisualStyleBackColor = true;
            // 
            // btnDeployBase
            // 
            btnDeployBase.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDeployBase.BackColor = Color.White;
            btnDeployBase.FlatAppearance.BorderColor = Color.Silver;
            btnDeployBase.FlatStyle = FlatStyle.Flat;
            btnDeployBase.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
            btnDeployBase.Location = new Point(330, 42);
            btnDeployBase.Name = "btnDeployBase";
            btnDeployBase.Size = new Size(120, 35);
            btnDeployBase.TabIndex = 6;
            btnDeployBase.Text = "🛠 공통 배포";
            btnDeployBase.UseVisualStyleBackColor = false;
            btnDeployBase.Click += btnDeployBase_Click;
            // 
            // btnSmartDeploy
            // 
            btnSmartDeploy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSmartDeploy.BackColor = Color.Teal;
            btnSmartDeploy.FlatAppearance.BorderSize = 0;
            btnSmartDeploy.FlatStyle = FlatStyle.Flat;
            btnSmartDeploy.Font = new Font("맑은 고딕", 10f, FontStyle.Bold);
            btnSmartDeploy.ForeColor = Color.White;
            btnSmartDeploy.Location = new Point(460, 42);
            btnSmartDeploy.Name = "btnSmartDeploy";
            btnSmartDeploy.Size = new Size(130, 35);
            btnSmartDeploy.TabIndex = 10;
            btnSmartDeploy.Text = "🎯 변경분 배포";
            btnSmartDeploy.UseVisualStyleBackColor = false;
            btnSmartDeploy.Click += btnSmartDeploy_Click;
            // 
            // btnStartDeploy
            // 
            btnStartDeploy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnStartDeploy.BackColor = Color.FromArgb(0, 120, 215);
            btnStartDeploy.FlatAppearance.BorderSize = 0;
            btnStartDeploy.FlatStyle = FlatStyle.Flat;
            btnStartDeploy.Font = new Font("맑은 고딕", 10f, FontStyle.Bold);
            btnStartDeploy.ForeColor = Color.White;
            btnStartDeploy.Location = new Point(600, 42);
            btnStartDeploy.Name = "btnStartDeploy";
            btnStartDeploy.Size = new Size(110, 35);
            btnStartDeploy.TabIndex = 7;
            btnStartDeploy.Text = "▶ 선택 배포";
            btnStartDeploy.UseVisualStyleBackColor = false;
            btnStartDeploy.Click += btnStartDeploy_Click;
            // 
            // btnStopDeploy
            // 
            btnStopDeploy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnStopDeploy.BackColor = Color.OrangeRed;
            btnStopDeploy.Enabled = false;
            btnStopDeploy.FlatAppearance.BorderSize = 0;
            btnStopDeploy.FlatStyle = FlatStyle.Flat;
            btnStopDeploy.Font = new Font("맑은 고딕", 10f, FontStyle.Bold);
            btnStopDeploy.ForeColor = Color.White;
            btnStopDeploy.Location = new Point(720, 42);
            btnStopDeploy.Name = "btnStopDeploy";
            btnStopDeploy.Size = new Size(80, 35);
            btnStopDeploy.TabIndex = 8;
            btnStopDeploy.Text = "🛑 중지";
            btnStopDeploy.UseVisualStyleBackColor = false;
            btnStopDeploy.Click += btnStopDeploy_Click;
            // 
            // btnRollback
            // 
            btnRollback.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRollback.BackColor = Color.MediumPurple;
            btnRollback.FlatAppearance.BorderSize = 0;
            btnRollback.FlatStyle = FlatStyle.Flat;
            btnRollback.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
            btnRollback.ForeColor = Color.White;
            btnRollback.Location = new Point(810, 42);
            btnRollback.Name = "btnRollback";
            btnRollback.Size = new Size(140, 35);
            btnRollback.TabIndex = 9;
            btnRollback.Text = "↩ 이전 롤백 ▼";
            btnRollback.UseVisualStyleBackColor = false;
            btnRollback.Click += btnRollback_Click;
            // 
            // cmsRollback
            // 
            cmsRollback.Items.AddRange(new ToolStripItem[] { tsmiRollbackUI, tsmiRollbackAll });
            cmsRollback.Name = "cmsRollback";
            cmsRollback.Size = new Size(232, 48);
            // 
            // tsmiRollbackUI
            // 
            tsmiRollbackUI.Name = "tsmiRollbackUI";
            tsmiRollbackUI.Size = new Size(231, 22);
            tsmiRollbackUI.Text = "🖥️ UI 모듈만 롤백";
            tsmiRollbackUI.Click += tsmiRollbackUI_Click;
            // 
            // tsmiRollbackAll
            // 
            tsmiRollbackAll.Name = "tsmiRollbackAll";
            tsmiRollbackAll.Size = new Size(231, 22);
            tsmiRollbackAll.Text = "📦 전체 모듈 롤백 (Java + UI)";
            tsmiRollbackAll.Click += tsmiRollbackAll_Click;
            // 
            // pnlSpacer1
            // 
            pnlSpacer1.BackColor = Color.White;
            pnlSpacer1.Dock = DockStyle.Top;
            pnlSpacer1.Location = new Point(20, 105);
            pnlSpacer1.Name = "pnlSpacer1";
            pnlSpacer1.Size = new Size(960, 15);
            pnlSpacer1.TabIndex = 2;
            // 
            // pnlMiddle
            // 
            pnlMiddle.BackColor = Color.FromArgb(248, 250, 252);
            pnlMiddle.BorderStyle = BorderStyle.FixedSingle;
            pnlMiddle.Controls.Add(prgBuild);
            pnlMiddle.Controls.Add(lblProgressStatus);
            pnlMiddle.Controls.Add(lblStats);
            pnlMiddle.Dock = DockStyle.Top;
            pnlMiddle.Location = new Point(20, 120);
            pnlMiddle.Name = "pnlMiddle";
            pnlMiddle.Size = new Size(960, 80);
            pnlMiddle.TabIndex = 3;
            // 
            // prgBuild
            // 
            prgBuild.Location = new Point(12, 15);
            prgBuild.Name = "prgBuild";
            prgBuild.Size = new Size(934, 20);
            prgBuild.TabIndex = 0;
            // 
            // lblProgressStatus
            // 
            lblProgressStatus.AutoSize = true;
            lblProgressStatus.Font = new Font("맑은 고딕", 10f, FontStyle.Bold);
            lblProgressStatus.ForeColor = Color.FromArgb(0, 120, 215);
            lblProgressStatus.Location = new Point(12, 45);
            lblProgressStatus.Name = "lblProgressStatus";
            lblProgressStatus.Size = new Size(29, 19);
            lblProgressStatus.TabIndex = 1;
            lblProgressStatus.Text = "0%";
            // 
            // lblStats
            // 
            lblStats.AutoSize = true;
            lblStats.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
            lblStats.ForeColor = Color.DimGray;
            lblStats.Location = new Point(232, 46);
            lblStats.Name = "lblStats";
            lblStats.Size = new Size(52, 17);
            lblStats.TabIndex = 2;
            lblStats.Text = "대기 중";
            // 
            // pnlSpacer2
            // 
            pnlSpacer2.BackColor = Color.White;
            pnlSpacer2.Dock = DockStyle.Top;
            pnlSpacer2.Location = new Point(20, 200);
            pnlSpacer2.Name = "pnlSpacer2";
            pnlSpacer2.Size = new Size(960, 15);
            pnlSpacer2.TabIndex = 4;
            // 
            // pnlBottom
            // 
            pnlBottom.BackColor = Color.FromArgb(248, 250, 252);
            pnlBottom.BorderStyle = BorderStyle.FixedSingle;
            pnlBottom.Controls.Add(splitContainerMain);
            pnlBottom.Dock = DockStyle.Fill;
            pnlBottom.Location = new Point(20, 215);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Padding = new Padding(10);
            pnlBottom.Size = new Size(960, 465);
            pnlBottom.TabIndex = 5;
            // 
            // splitContainerMain
            // 
            splitContainerMain.Dock = DockStyle.Fill;
            splitContainerMain.FixedPanel = FixedPanel.Panel1;
            splitContainerMain.Location = new Point(10, 10);
            splitContainerMain.Name = "splitContainerMain";
            splitContainerMain.Panel1.Controls.Add(tvTarget);
            splitContainerMain.Panel1.Controls.Add(txtSearch);
            splitContainerMain.Panel2.Controls.Add(splitContainerDashboard);
            splitContainerMain.Size = new Size(938, 443);
            splitContainerMain.SplitterDistance = 250;
            splitContainerMain.TabIndex = 0;
            // 
            // tvTarget
            // 
            tvTarget.CheckBoxes = true;
            tvTarget.Dock = DockStyle.Fill;
            tvTarget.Font = new Font("맑은 고딕", 9.5f);
            tvTarget.Location = new Point(0, 25);
            tvTarget.Name = "tvTarget";
            tvTarget.Size = new Size(250, 418);
            tvTarget.TabIndex = 0;
            tvTarget.AfterCheck += tvTarget_AfterCheck;
            tvTarget.AfterCollapse += tvTarget_AfterCollapse;
            tvTarget.AfterExpand += tvTarget_AfterExpand;
            // 
            // txtSearch
            // 
            txtSearch.BorderStyle = BorderStyle.FixedSingle;
            txtSearch.Dock = DockStyle.Top;
            txtSearch.Font = new Font("맑은 고딕", 10f);
            txtSearch.ForeColor = Color.Gray;
            txtSearch.Location = new Point(0, 0);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(250, 25);
            txtSearch.TabIndex = 1;
            txtSearch.Text = "🔍 도메인/프로젝트 검색...";
            txtSearch.TextChanged += txtSearch_TextChanged;
            txtSearch.Enter += txtSearch_Enter;
            txtSearch.Leave += txtSearch_Leave;
            // 
            // splitContainerDashboard
            // 
            splitContainerDashboard.Dock = DockStyle.Fill;
            splitContainerDashboard.Location = new Point(0, 0);
            splitContainerDashboard.Name = "splitContainerDashboard";
            splitContainerDashboard.Orientation = Orientation.Horizontal;
            splitContainerDashboard.Panel1.Controls.Add(dgvResult);
            splitContainerDashboard.Panel2.Controls.Add(monacoLog);
            splitContainerDashboard.Panel2.Controls.Add(pnlLogHeader);
            splitContainerDashboard.Size = new Size(684, 443);
            splitContainerDashboard.SplitterDistance = 270;
            splitContainerDashboard.TabIndex = 0;
            // 
            // dgvResult
            // 
            dgvResult.AllowUserToAddRows = false;
            dgvResult.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dgvResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvResult.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("맑은 고딕", 9.5f);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvResult.Columns.AddRange(new DataGridViewColumn[] { colDomain, colProject, colStatus, colTime, colDeployTime, colError });
            dgvResult.Dock = DockStyle.Fill;
            dgvResult.Location = new Point(0, 0);
            dgvResult.Name = "dgvResult";
            dgvResult.ReadOnly = true;
            dgvResult.RowHeadersVisible = false;
            dgvResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvResult.Size = new Size(684, 270);
            dgvResult.TabIndex = 0;
            dgvResult.CellDoubleClick += dgvResult_CellDoubleClick;
            // 
            // colDomain
            // 
            colDomain.HeaderText = "도메인";
            colDomain.Name = "colDomain";
            colDomain.ReadOnly = true;
            colDomain.Width = 80;
            // 
            // colProject
            // 
            colProject.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colProject.HeaderText = "프로젝트명";
            colProject.Name = "colProject";
            colProject.ReadOnly = true;
            // 
            // colStatus
            // 
            colStatus.HeaderText = "상태";
            colStatus.Name = "colStatus";
            colStatus.ReadOnly = true;
            colStatus.Width = 120;
            // 
            // colTime
            // 
            colTime.HeaderText = "소요(ms)";
            colTime.Name = "colTime";
            colTime.ReadOnly = true;
            colTime.Width = 80;
            // 
            // colDeployTime
            // 
            colDeployTime.HeaderText = "배포시간";
            colDeployTime.Name = "colDeployTime";
            colDeployTime.ReadOnly = true;
            colDeployTime.Width = 90;
            // 
            // colError
            // 
            colError.HeaderText = "비고 (더블클릭 시 상세 에러)";
            colError.Name = "colError";
            colError.ReadOnly = true;
            colError.Width = 150;
            // 
            // monacoLog
            // 
            monacoLog.Dock = DockStyle.Fill;
            monacoLog.EditorText = "";
            monacoLog.FontSize = 12;
            monacoLog.IsReadOnly = true;
            monacoLog.Language = MonacoLanguage.log;
            monacoLog.LineNumbers = MonacoLineNumbers.off;
            monacoLog.Location = new Point(0, 30);
            monacoLog.MinimapEnabled = false;
            monacoLog.Name = "monacoLog";
            monacoLog.ScrollBeyondLastLine = false;
            monacoLog.Size = new Size(684, 139);
            monacoLog.TabIndex = 0;
            monacoLog.Theme = MonacoTheme.vs_dark;
            monacoLog.WordWrap = false;
            // 
            // pnlLogHeader
            // 
            pnlLogHeader.BackColor = Color.FromArgb(240, 240, 240);
            pnlLogHeader.Controls.Add(lblLogTitle);
            pnlLogHeader.Controls.Add(chkScroll);
            pnlLogHeader.Controls.Add(btnClearLog);
            pnlLogHeader.Controls.Add(btnCopyLog);
            pnlLogHeader.Dock = DockStyle.Top;
            pnlLogHeader.Location = new Point(0, 0);
            pnlLogHeader.Name = "pnlLogHeader";
            pnlLogHeader.Size = new Size(684, 30);
            pnlLogHeader.TabIndex = 1;
            // 
            // lblLogTitle
            // 
            lblLogTitle.Dock = DockStyle.Fill;
            lblLogTitle.Font = new Font("맑은 고딕", 10f, FontStyle.Bold);
            lblLogTitle.ForeColor = Color.DarkSlateGray;
            lblLogTitle.Location = new Point(0, 0);
            lblLogTitle.Name = "lblLogTitle";
            lblLogTitle.Size = new Size(429, 30);
            lblLogTitle.TabIndex = 3;
            lblLogTitle.Text = "📝 UI 동기화 배포 로그";
            lblLogTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkScroll
            // 
            chkScroll.Appearance = Appearance.Button;
            chkScroll.Checked = true;
            chkScroll.CheckState = CheckState.Checked;
            chkScroll.Dock = DockStyle.Right;
            chkScroll.FlatAppearance.BorderSize = 0;
            chkScroll.FlatAppearance.CheckedBackColor = Color.FromArgb(230, 240, 250);
            chkScroll.FlatStyle = FlatStyle.Flat;
            chkScroll.ForeColor = Color.DimGray;
            chkScroll.Location = new Point(429, 0);
            chkScroll.Name = "chkScroll";
            chkScroll.Size = new Size(100, 30);
            chkScroll.TabIndex = 0;
            chkScroll.Text = "자동 스크롤";
            chkScroll.TextAlign = ContentAlignment.MiddleCenter;
            chkScroll.CheckedChanged += chkScroll_CheckedChanged;
            // 
            // btnClearLog
            // 
            btnClearLog.Dock = DockStyle.Right;
            btnClearLog.FlatAppearance.BorderSize = 0;
            btnClearLog.FlatStyle = FlatStyle.Flat;
            btnClearLog.ForeColor = Color.DimGray;
            btnClearLog.Location = new Point(529, 0);
            btnClearLog.Name = "btnClearLog";
            btnClearLog.Size = new Size(75, 30);
            btnClearLog.TabIndex = 1;
            btnClearLog.Text = "비우기";
            btnClearLog.Click += btnClearLog_Click;
            // 
            // btnCopyLog
            // 
            btnCopyLog.Dock = DockStyle.Right;
            btnCopyLog.FlatAppearance.BorderSize = 0;
            btnCopyLog.FlatStyle = FlatStyle.Flat;
            btnCopyLog.ForeColor = Color.DimGray;
            btnCopyLog.Location = new Point(604, 0);
            btnCopyLog.Name = "btnCopyLog";
            btnCopyLog.Size = new Size(80, 30);
            btnCopyLog.TabIndex = 2;
            btnCopyLog.Text = "복사";
            btnCopyLog.Click += btnCopyLog_Click;
            // 
            // uiUpdateTimer
            // 
            uiUpdateTimer.Interval = 200;
            uiUpdateTimer.Tick += UiUpdateTimer_Tick;
            // 
            // UcUiBuilder
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(pnlBottom);
            Controls.Add(pnlSpacer2);
            Controls.Add(pnlMiddle);
            Controls.Add(pnlSpacer1);
            Controls.Add(pnlTopToolbar);
            Name = "UcUiBuilder";
            Padding = new Padding(20);
            Size = new Size(1000, 700);
            Load += UcUiBuilder_Load;
            pnlTopToolbar.ResumeLayout(false);
            pnlTopToolbar.PerformLayout();
            cmsRollback.ResumeLayout(false);
            pnlMiddle.ResumeLayout(false);
            pnlMiddle.PerformLayout();
            pnlBottom.ResumeLayout(false);
            splitContainerMain.Panel1.ResumeLayout(false);
            splitContainerMain.Panel1.PerformLayout();
            splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerMain).EndInit();
            splitContainerMain.ResumeLayout(false);
            splitContainerDashboard.Panel1.ResumeLayout(false);
            splitContainerDashboard.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerDashboard).EndInit();
            splitContainerDashboard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvResult).EndInit();
            pnlLogHeader.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
