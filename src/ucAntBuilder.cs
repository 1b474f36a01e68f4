/*
 * Hosts a WinForms panel that runs Apache Ant on every build.xml found under a components folder,
 * in parallel and in retry rounds. It can also write Eclipse .project and .classpath files for
 * each src folder it finds. Settings and a sub-folder history are read and written through
 * GlobalConfig's INI store. Background work never touches controls directly: workers push text
 * into a concurrent queue and bump shared counters with Interlocked. A 200 ms UI timer drains that
 * queue into the Monaco log view and repaints progress from those counters, and stopping cancels a
 * token and kills the process tree of each tracked Ant child.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace JeusManager
{
    public class UcAntBuilder : UserControl
    {
        /// <summary>
        /// Relative file name, so it resolves against the process's current directory. It holds the
        /// xml paths that still failed after the latest round, and it is deleted when a run ends
        /// with no failures.
        /// </summary>
        private const string LOG_FILE_NAME = "synevelAntBuild_devuser.log";
        /// <summary>
        /// Root under which generated .project and .classpath files are written. It is set from the
        /// INI on load and reset to the components path each time generation starts.
        /// </summary>
        private string buildPathFilePath = "";
        /// <summary>
        /// Number of src folders the generator handled. Parallel.ForEach workers increment it with
        /// Interlocked, and it is read after the await.
        /// </summary>
        private int buildPathSetCount = 0;

        /// <summary>
        /// Both the workers and the UI thread add lines here. Only UiUpdateTimer_Tick and
        /// btnClearLog_Click take lines out.
        /// </summary>
        private readonly ConcurrentQueue<string> antLogQueue = new ConcurrentQueue<string>();
        /// <summary>
        /// True while either the Ant build or the metadata generator runs. The timer repaints
        /// progress only while it is set, and IsSafeToClose asks before closing.
        /// </summary>
        private bool isAntBuilding = false;
        private bool isBuildCancelled = false;
        /// <summary>
        /// Used as a concurrent set of running Ant processes; the bool value is never read. This
        /// lets StopAntBuildProcess kill them from the UI thread while workers add and remove
        /// entries.
        /// </summary>
        private readonly ConcurrentDictionary<Process, bool> activeAntProcesses = new ConcurrentDictionary<Process, bool>();
        /// <summary>
        /// Created for each build run and disposed in that run's finally block. It is null outside
        /// a run, hence the null-conditional uses.
        /// </summary>
        private CancellationTokenSource? buildCts = null;

        /// <summary>
        /// Progress counters shared between worker tasks and the UI thread. currentUiOrder,
        /// currentTargetCount and failCount restart with each retry round, while the two success
        /// counts accumulate over the whole run.
        /// </summary>
        private int currentUiOrder = 0;
        private int globalTotalCount = 0;
        private int currentTargetCount = 0;
        private int retryRound = 0;
        private int successNewCount = 0;
        private int successSkipCount = 0;
        private int failCount = 0;

        private System.ComponentModel.IContainer components;
        private Panel grpIni;
        private Label lblIniTitle;
        private Panel pnlLineIni;
        private Label lblAntHome;
        private TextBox txtAntHome;
        private Button btnBrowseAntHome;
        private Label lblSample1;
        private Button btnSaveIni;
        private Label lblComponents;
        private TextBox txtComponentsPath;
        private Button btnBrowseComponents;
        private Label lblSample2;
        private Button btnGenerateBuildPath;
        private Panel pnlSpacer1;
        private Panel grpAction;
        private Label lblActionTitle;
        private Panel pnlLineAction;
        private Label lblSub;
        private ComboBox cmbSubPath;
        private Button btnStartBuild;
        private Button btnStopBuild;
        private Label lblProgressStatus;
        private Label lblStats;
        private ProgressBar prgBuild;
        private Panel pnlLogWrapper;
        private Panel pnlLogHeader;
        private Label lblLogTitle;
        private CheckBox chkScroll;
        private Button btnOpenLog;
        private Button btnClearLog;
        private Button btnCopyLog;
        private MonacoEditorView monacoAntLog;
        private System.Windows.Forms.Timer uiUpdateTimer;
        private LiveSplitterControl liveSplitterControl1;
        private Panel pnlTop;

        /// <summary>
        /// The code pages provider must be registered before any Encoding.GetEncoding(949) call,
        /// both in the build runner and in import parsing. The timer starts here and runs for the
        /// life of the control, not only during builds.
        /// </summary>
        public UcAntBuilder()
        {
            InitializeComponent();
            
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            LoadIniSettings();

            GlobalConfig.BindExplorerDoubleClickHandler(lblAntHome, txtAntHome);
            GlobalConfig.BindExplorerDoubleClickHandler(lblComponents, txtComponentsPath);

            this.uiUpdateTimer.Start();
        }

        /// <summary>
        /// The isDark argument is not read; the log view is set to the vs theme in both cases.
        /// </summary>
        public void ReloadTheme(bool isDark)
        {
            this.monacoAntLog.Theme = MonacoTheme.vs;
        }

        /// <summary>
        /// Re-reading the INI each time the control becomes visible picks up settings saved
        /// elsewhere. It also rebuilds the sub-path combo from the stored history.
        /// </summary>
        private void UcAntBuilder_VisibleChanged(object? sender, EventArgs e)
        {
            if (this.Visible) LoadIniSettings();
        }

        /// <summary>
        /// Null and empty strings are dropped so callers can pass raw text. Whitespace-only strings
        /// are still queued.
        /// </summary>
        private void EnqueueAntLog(string text)
        {
            if (!string.IsNullOrEmpty(text)) antLogQueue.Enqueue(text);
        }

        /// <summary>
        /// Runs on the UI thread. Everything queued is drained into one StringBuilder, so the
        /// editor gets one append per tick rather than one per line. The trailing line break from
        /// the last AppendLine is trimmed before the block is appended.
        /// </summary>
        private void UiUpdateTimer_Tick(object? sender, EventArgs e)
        {
            if (!antLogQueue.IsEmpty)
            {
                StringBuilder sb = new StringBuilder();
                while (antLogQueue.TryDequeue(out string? logLine))
                {
                    sb.AppendLine(logLine);
                }

                string allLines = sb.ToString().TrimEnd('\r', '\n');
                monacoAntLog.AppendText(allLines, chkScroll.Checked);

                // Colours follow whichever marker appears in the freshly drained text, and success
                // wins when both appear in the same batch. During a build, the block below sets
                // lblStats' colour again on the same tick.
                if (allLines.Contains("BUILD SUCCESSFUL")) { lblProgressStatus.ForeColor = Color.MediumSeaGreen; lblStats.ForeColor = Color.MediumSeaGreen; }
                else if (allLines.Contains("BUILD FAILED")) { lblProgressStatus.ForeColor = Color.OrangeRed; lblStats.ForeColor = Color.OrangeRed; }
            }

            if (isAntBuilding)
            {
                // Volatile reads pair with the Interlocked writes on worker threads so each tick
                // sees current values. The counters are read one at a time, so a single snapshot
                // can mix values from slightly different moments.
                int cOrder = Volatile.Read(ref currentUiOrder);
                int cSuccessNew = Volatile.Read(ref successNewCount);
                int cSuccessSkip = Volatile.Read(ref successSkipCount);
                int cFail = Volatile.Read(ref failCount);
                int cTarget = Volatile.Read(ref currentTargetCount);
                int cRetry = Volatile.Read(ref retryRound);

                // Example: 7 of 20 targets done gives (7/20)*100 = 35. The divisor is the round's
                // target count, not the global total, so the bar restarts from 0 in each retry
                // round. The clamp keeps the value inside ProgressBar's default 0..100 range.
                int percent = cTarget > 0 ? (int)(((double)cOrder / cTarget) * 100) : 0;
                percent = Math.Max(0, Math.Min(100, percent)); 

                prgBuild.Value = percent;
                
                // In the first round the denominator shown is the global total. In retry rounds it
                // is the number of targets being retried, e.g. 3/4 when four failed builds are
                // retried.
                if (cRetry == 0)
                    lblProgressStatus.Text = $"{percent}% ({cOrder}/{globalTotalCount})";
                else
                    lblProgressStatus.Text = $"{percent}% (재시도: {cOrder}/{cTarget})";

                string retryPrefix = cRetry > 0 ? $"[재시도 {cRetry}회차 진행 중...] " : "";
                lblStats.Text = $"{retryPrefix}성공(신규): {cSuccessNew}건 | 성공(스킵): {cSuccessSkip}건 | 실패: {cFail}건";
                
                // Any failure in the current round shows red, even during a retry. Because
                // failCount is reset at each round, the colour can turn from red to orange when a
                // new round begins.
                if (cFail > 0) lblStats.ForeColor = Color.Red;
                else if (cRetry > 0) lblStats.ForeColor = Color.DarkOrange;
                else lblStats.ForeColor = Color.DarkGreen;
            }
        }

        /// <summary>
        /// The host calls this before closing. Answering Yes kills the running builds and returns
        /// true at once, without waiting for the build task's finally block.
        /// </summary>
        public bool IsSafeToClose()
        {
            if (isAntBuilding)
            {
                if (MessageBox.Show("컴포넌트 빌드 작업이 진행 중입니다. 강제 종료하시겠습니까?", "종료 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) 
                { 
                    StopAntBuildProcess(); return true; 
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// When called off the UI thread, this marshals through BeginInvoke and returns before the
        /// change is applied.
        /// </summary>
        private void SetControlState(Control ctrl, bool enabled)
        {
            if (ctrl.InvokeRequired) { ctrl.BeginInvoke(new Action(() => SetControlState(ctrl, enabled))); return; }
            ctrl.Enabled = enabled;
        }

        /// <summary>
        /// GlobalConfig.LoadIni runs first so the GetIniValue reads below see the file's current
        /// contents. When BUILDPATHFILE_PATH is missing or empty, the components path is used
        /// instead.
        /// </summary>
        private void LoadIniSettings()
        {
            GlobalConfig.LoadIni(); 

            txtAntHome.Text = GlobalConfig.GetIniValue("ANT_HOME", @"D:\Project\NUSDK\ant-1.8.2");
            string savedComponents = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\stc_emr\components");
            txtComponentsPath.Text = savedComponents;
            
            string savedBuildPathPath = GlobalConfig.GetIniValue("BUILDPATHFILE_PATH", savedComponents);
            buildPathFilePath = string.IsNullOrEmpty(savedBuildPathPath) ? savedComponents : savedBuildPathPath;
            
            LoadSubPathHistory();
        }

        /// <summary>
        /// Writes all four keys in one call. The history is the combo's current items joined by
        /// '|', so a '|' inside an item becomes an entry separator on reload. Any exception is
        /// reported as false, which the Save button turns into an error dialog.
        /// </summary>
        private bool SaveIniSettings()
        {
            try
            {
                var historyList = new List<string>();
                foreach (var item in cmbSubPath.Items) historyList.Add(item.ToString() ?? "");
                string joinedHistory = string.Join("|", historyList);

                var settings = new Dictionary<string, string>
                {
                    { "ANT_HOME", txtAntHome.Text.Trim() },
                    { "COMPONENTS_PATH", txtComponentsPath.Text.Trim() },
                    { "BUILDPATHFILE_PATH", string.IsNullOrEmpty(buildPathFilePath) ? txtComponentsPath.Text.Trim() : buildPathFilePath },
                    { "ANT_SUBPATH_HISTORY", joinedHistory }
                };

                return GlobalConfig.SaveAllIniSettings(settings);
            }
            catch { return false; }
        }

        /// <summary>
        /// Splitting with RemoveEmptyEntries means an empty or '||' history yields no blank items.
        /// The first entry, the most recent, becomes the selection.
        /// </summary>
        private void LoadSubPathHistory()
        {
            string history = GlobalConfig.GetIniValue("ANT_SUBPATH_HISTORY", "");
            cmbSubPath.Items.Clear();
            if (!string.IsNullOrEmpty(history)) cmbSubPath.Items.AddRange(history.Split('|', StringSplitOptions.RemoveEmptyEntries));
            if (cmbSubPath.Items.Count > 0) cmbSubPath.SelectedIndex = 0;
        }

        /// <summary>
        /// Moves newPath to the front and removes any earlier copy, so duplicates collapse; the
        /// match is case-sensitive. At most 10 entries are kept, so with 10 items and a new path
        /// the oldest falls off. The list is persisted at once through SaveIniSettings, whose
        /// result is ignored here.
        /// </summary>
        private void SaveSubPathHistory(string? newPath)
        {
            if (string.IsNullOrWhiteSpace(newPath)) return;
            var currentList = new List<string>();
            foreach (var item in cmbSubPath.Items) currentList.Add(item.ToString() ?? "");
            currentList.Remove(newPath);
            currentList.Insert(0, newPath);
            if (currentList.Count > 10) currentList = currentList.GetRange(0, 10);
            cmbSubPath.Items.Clear();
            cmbSubPath.Items.AddRange(currentList.ToArray());
            cmbSubPath.SelectedIndex = 0;
            SaveIniSettings(); 
        }

        private void btnBrowseAntHome_Click(object? sender, EventArgs e) => GlobalConfig.BrowseFolder(txtAntHome, "ANT_HOME 경로를 선택하세요.");
        private void btnBrowseComponents_Click(object? sender, EventArgs e) => GlobalConfig.BrowseFolder(txtComponentsPath, "COMPONENTS_PATH 경로를 선택하세요.");
        /// <summary>
        /// Reports the SaveIniSettings result, which is false on any exception while saving.
        /// </summary>
        private void btnSaveIni_Click(object? sender, EventArgs e)
        {
            if (SaveIniSettings()) MessageBox.Show("JeusManager.ini 설정이 성공적으로 저장되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else MessageBox.Show("JeusManager.ini 설정을 저장하지 못했습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // 🚀 메인 스레드 락(Lock) 방지: 빌드 작업은 백그라운드 스레드로 위임
        private async void btnStartBuild_Click(object? sender, EventArgs e)
        {
            // Counters are reset before any validation, so a run that stops at the missing-path
            // check still leaves them at zero.
            Interlocked.Exchange(ref currentUiOrder, 0);
            Interlocked.Exchange(ref successNewCount, 0);
            Interlocked.Exchange(ref successSkipCount, 0);
            Interlocked.Exchange(ref failCount, 0);
            Interlocked.Exchange(ref retryRound, 0);

            string subArg = cmbSubPath.Text.Trim();
            // The sub-path goes into the history even when the validation below rejects the run.
            SaveSubPathHistory(subArg);

            lblProgressStatus.ForeColor = Color.FromArgb(0, 120, 215);
            lblStats.ForeColor = Color.DimGray;

            string antHome = txtAntHome.Text.Trim();
            string componentsPath = txtComponentsPath.Text.Trim();
            
            // Returns with the start button still enabled and no task started, so no cleanup is
            // needed.
            if (string.IsNullOrWhiteSpace(antHome) || string.IsNullOrWhiteSpace(componentsPath)) { MessageBox.Show("ANT_HOME과 COMPONENTS_PATH를 먼저 입력해주세요.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            SaveIniSettings();
            // Falls back to 12 only when the INI value, or GlobalConfig's default string, does not
            // parse as an int. The value feeds a SemaphoreSlim, and zero or less makes its
            // constructor throw inside RunParallelAntBuild, where the error is caught and logged.
            int maxThreads = int.TryParse(GlobalConfig.GetIniValue("MAX_PARALLEL_THREADS", GlobalConfig.DEF_MAX_PARALLEL_THREADS), out int parsedThreads) ? parsedThreads : 12;

            btnStartBuild.Enabled = false; btnStopBuild.Enabled = true;
            SetControlState(btnGenerateBuildPath, false);
            isAntBuilding = true; isBuildCancelled = false;
            // Clearing also empties the queue, so it must run before the start banner is enqueued.
            btnClearLog_Click(this, EventArgs.Empty);

            // Each run gets a fresh token source. Emptying activeAntProcesses means a stop request
            // sees only this run's processes.
            buildCts = new CancellationTokenSource();
            activeAntProcesses.Clear();

            EnqueueAntLog("================================================================================");
            EnqueueAntLog($"[BUILD] Ant 병렬 빌드 시작: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
            EnqueueAntLog($"[INFO] 최적 스레드 풀 적용: {maxThreads}개 (INI 설정 연동)");
            if (!string.IsNullOrEmpty(subArg)) EnqueueAntLog("[FILTER] 대상 세부 폴더: " + subArg);
            EnqueueAntLog("================================================================================");

            var stopwatch = Stopwatch.StartNew();
            try
            {
                // The build runs on a pool thread while this handler awaits. The continuation and
                // finally block resume on the UI thread through the WinForms synchronization
                // context, which is why they can touch controls directly.
                await Task.Run(() => ExecuteBuildProcess(antHome, componentsPath, subArg, maxThreads, buildCts.Token));
            }
            finally
            {
                stopwatch.Stop();
                TimeSpan time = stopwatch.Elapsed;
                // Example: 3725 seconds gives 1 hour, 62 % 60 = 2 minutes and 5 seconds. Under an
                // hour only minutes and seconds are shown, and under a minute only seconds.
                string elapsedStr = time.TotalHours >= 1 ? $"{(int)time.TotalHours}시간 {(int)time.TotalMinutes % 60}분 {time.Seconds}초" : 
                                   (time.TotalMinutes >= 1 ? $"{(int)time.TotalMinutes}분 {time.Seconds}초" : $"{time.Seconds}초");

                // prgBuild.Value > 0 stands for at least one finished target. A run that found no
                // folder or no build.xml leaves the bar at 0, so it is not shown as 100%.
                if (!isBuildCancelled && Volatile.Read(ref failCount) == 0 && prgBuild.Value > 0)
                {
                    prgBuild.Value = 100; lblProgressStatus.Text = "100% (완료)";
                }
                else if (isBuildCancelled)
                {
                    lblProgressStatus.Text += " (중단됨)";
                }

                int cSuccessNew = Volatile.Read(ref successNewCount);
                int cSuccessSkip = Volatile.Read(ref successSkipCount);
                int cFail = Volatile.Read(ref failCount);

                lblStats.Text = $"[최종 완료] 성공(신규): {cSuccessNew}건 | 성공(스킵): {cSuccessSkip}건 | 실패: {cFail}건 (소요시간: {elapsedStr})";
                lblStats.ForeColor = cFail > 0 ? Color.Red : Color.DarkGreen;

                EnqueueAntLog("\n[완료] 총 소요 시간: " + elapsedStr);
                
                btnStartBuild.Enabled = true; 
                btnStopBuild.Enabled = false;
                SetControlState(btnGenerateBuildPath, true);
                isAntBuilding = false;
                // The token source is disposed and nulled here, so a stop request after the run
                // ends finds nothing to cancel.
                buildCts?.Dispose();
                buildCts = null;
                activeAntProcesses.Clear();
                
                // Calling the tick directly flushes the final log lines at once. isAntBuilding is
                // already false, so the tick does not overwrite the final stats text.
                UiUpdateTimer_Tick(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs on a pool thread. It collects targets once, then repeats rounds, each building the
        /// current list in parallel and carrying only the failed xml paths into the next round. The
        /// loop ends when a round has no failures, when every target given to a round fails, or on
        /// cancellation. Example: 50 targets, 8 fail, then 3 of those 8 fail, then all 3 fail
        /// again; that is three rounds ending with 3 paths in the log file.
        /// </summary>
        private void ExecuteBuildProcess(string antHome, string basePath, string subArg, int maxThreads, CancellationToken token)
        {
            // An empty sub-path builds everything under the base path. Path.Combine with a rooted
            // subArg returns subArg alone.
            string targetPath = string.IsNullOrEmpty(subArg) ? basePath : Path.Combine(basePath, subArg);
            // An early return leaves the counters at zero, and the handler's finally still runs
            // the wrap-up.
            if (!Directory.Exists(targetPath)) { EnqueueAntLog("[오류] 대상 폴더가 존재하지 않습니다: " + targetPath); return; }

            List<string> targetList = new List<string>();
            ScanBuildFiles(new DirectoryInfo(targetPath), targetList);
            
            if (targetList.Count == 0) { EnqueueAntLog("[알림] build.xml을 찾지 못했습니다. 검색 경로: " + targetPath); return; }

            // Plain writes, read later by the timer and the log formatter. currentTargetCount
            // starts equal to this total for the first round.
            globalTotalCount = targetList.Count;
            currentTargetCount = globalTotalCount;

            List<string> currentTargets = targetList.ToList();

            // The failure file from an earlier run is removed before the first round. After a
            // cancelled run it is therefore absent or lists only the last completed round's
            // failures.
            if (File.Exists(LOG_FILE_NAME)) File.Delete(LOG_FILE_NAME);

            while (currentTargets.Count > 0 && !token.IsCancellationRequested)
            {
                int initialTargetCount = currentTargets.Count;
                
                var failedXmls = RunParallelAntBuild(antHome, currentTargets, maxThreads, token);

                if (token.IsCancellationRequested) break;

                if (failedXmls.Count == 0)
                {
                    if (File.Exists(LOG_FILE_NAME)) File.Delete(LOG_FILE_NAME);
                    EnqueueAntLog("\n==========================================");
                    EnqueueAntLog("  모든 프로젝트 빌드가 성공적으로 완료되었습니다!  ");
                    EnqueueAntLog("==========================================");
                    break;
                }

                // Overwritten each round, so it lists only the latest round's failures.
                File.WriteAllLines(LOG_FILE_NAME, failedXmls, Encoding.UTF8);

                if (failedXmls.Count == initialTargetCount)
                {
                    EnqueueAntLog($"\n[오류] {failedXmls.Count}건의 프로젝트는 컴파일 에러 등으로 빌드할 수 없습니다. {LOG_FILE_NAME}을 확인하세요.");
                    break;
                }
                else
                {
                    // Per-round counters restart for the retry round. The success counters are not
                    // reset, so they keep totals across all rounds.
                    Interlocked.Increment(ref retryRound);
                    Interlocked.Exchange(ref currentUiOrder, 0);
                    Interlocked.Exchange(ref failCount, 0);
                    Interlocked.Exchange(ref currentTargetCount, failedXmls.Count);

                    EnqueueAntLog($"\n[재시도] 참조 누락 등의 원인으로 실패했던 {failedXmls.Count}개 프로젝트를 다음 턴에 재빌드합니다...\n");
                    currentTargets = failedXmls.ToList(); 
                }
            }
        }

        /// <summary>
        /// Builds each xml path in its own LongRunning task, with the semaphore capping concurrency
        /// at maxThreads. The loop blocks in Wait before starting each task, and each task that
        /// runs releases its slot in finally. Failures go into a ConcurrentBag, so the returned
        /// order is not the input order. A cancelled Wait stops new launches, but tasks already
        /// started are still awaited.
        /// </summary>
        private List<string> RunParallelAntBuild(string antHome, List<string> targetList, int maxThreads, CancellationToken token)
        {
            ConcurrentBag<string> failedList = new ConcurrentBag<string>();
            
            string antLauncherJar = Path.Combine(antHome, "lib", "ant-launcher.jar");
            string antBatPath = Path.Combine(antHome, "bin", "ant.bat");
            // Defaults to java on PATH. JAVA_HOME's java.exe and tools.jar are used only when
            // those files exist.
            string javaExe = "java"; 
            string toolsJar = "";   
            
            string? javaHome = Environment.GetEnvironmentVariable("JAVA_HOME");
            if (!string.IsNullOrEmpty(javaHome))
            {
                string jdkJavaExe = Path.Combine(javaHome, "bin", "java.exe");
                string jdkToolsJar = Path.Combine(javaHome, "lib", "tools.jar");
                if (File.Exists(jdkJavaExe)) javaExe = jdkJavaExe;
                if (File.Exists(jdkToolsJar)) toolsJar = jdkToolsJar;
            }

            // A direct launch needs both ant-launcher.jar and a tools.jar. Otherwise every target
            // goes through ant.bat, with the same JVM options passed in ANT_OPTS.
            bool canDirectJava = File.Exists(antLauncherJar) && !string.IsNullOrEmpty(toolsJar);
            // Code page 949 can be resolved only because the constructor registers the code pages
            // provider. Build output is decoded with it.
            var ms949 = Encoding.GetEncoding(949);

            try
            {
                // The initial and maximum counts are both maxThreads, so Wait blocks once that
                // many builds are running.
                using (var semaphore = new SemaphoreSlim(maxThreads, maxThreads))
                {
                    List<Task> tasks = new List<Task>();

                    foreach (var xmlPath in targetList)
                    {
                        if (token.IsCancellationRequested) break;
                        
                        // Passing the token lets a stop request unblock a loop that is waiting for
                        // a free slot.
                        try { semaphore.Wait(token); } 
                        catch (OperationCanceledException) { break; }

                        // The lambda captures the foreach variable. Since C# 5 each iteration has
                        // its own copy, so each task builds its own file.
                        var task = Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                // A task whose body starts after cancellation returns here without
                                // being counted or logged, and finally still releases its slot.
                                if (token.IsCancellationRequested) return;

                                // The project label is the name of the build.xml's parent folder;
                                // for example, C:\repo\components\ward\order\build.xml gives
                                // order.
                                string buildDirName = Path.GetFileName(Path.GetDirectoryName(xmlPath) ?? xmlPath);
                                var elapsedSw = Stopwatch.StartNew();
                                
                                // The stdout and stderr callbacks can run at the same time and
                                // both write here, hence the locks. The list is capped at five
                                // lines.
                                List<string> errorLines = new List<string>(); 
                                // Stays -1 if Start or WaitForExit throws, which makes the target
                                // count as a failure.
                                int exitCode = -1; 
                                bool actuallyBuilt = false;

                                ProcessStartInfo startInfo;
                                if (canDirectJava)
                                {
                                    string jvmOpts = "-Xms128m -Xmx768m -XX:PermSize=64m -XX:MaxPermSize=192m -Xverify:none";
                                    // The classpath is quoted as one argument and uses ';', the
                                    // Windows path separator.
                                    string classpath = $"\"{antLauncherJar};{toolsJar}\"";
                                    // Runs the Ant launcher class directly on this build.xml with
                                    // the copy target, the same target the ant.bat path uses.
                                    string directArgs = $"{jvmOpts} -classpath {classpath} \"-Dant.home={antHome}\" org.apache.tools.ant.launch.Launcher -f \"{xmlPath}\" copy";
                                    
                                    startInfo = new ProcessStartInfo 
                                    { 
                                        FileName = javaExe, 
                                        Arguments = directArgs, 
                                        UseShellExecute = false, 
                                        CreateNoWindow = true, 
                                        RedirectStandardOutput = true, 
                                        RedirectStandardError = true,
                                        StandardOutputEncoding = ms949,
                                        StandardErrorEncoding = ms949
                                    };
                                }
                                else
                                {
                                    startInfo = new ProcessStartInfo 
                                    { 
                                        FileName = antBatPath, 
                                        Arguments = "-f \"" + xmlPath + "\" copy", 
                                        UseShellExecute = false, 
                                        CreateNoWindow = true, 
                                        RedirectStandardOutput = true, 
                                        RedirectStandardError = true,
                                        StandardOutputEncoding = ms949,
                                        StandardErrorEncoding = ms949
                                    };
                                    startInfo.EnvironmentVariables["ANT_OPTS"] = "-Xms128m -Xmx768m -XX:PermSize=64m -XX:MaxPermSize=192m -Xverify:none";
                                }

                                using (var p = new Process { StartInfo = startInfo })
                                {
                                    // The process is registered before Start so a stop request can
                                    // find it. For a process not yet started, HasExited throws in
                                    // StopAntBuildProcess, and that exception is caught there.
                                    activeAntProcesses.TryAdd(p, true);
                                    
                                    p.OutputDataReceived += (s, e) =>
                                    {
                                        if (string.IsNullOrWhiteSpace(e.Data)) return;
                                        string line = e.Data.Trim();
                                        
                                        // A target counts as actually built when javac compiled at
                                        // least one file, or when a jar was created or updated.
                                        // For example, 'Compiling 12 source files' sets the flag
                                        // and 'Compiling 0 source files' does not.
                                        if ((line.Contains("[javac] Compiling") && !line.Contains(" 0 source")) || 
                                            line.Contains("[jar] Building jar:") || line.Contains("[jar] Updating jar:"))
                                        {
                                            actuallyBuilt = true; 
                                        }

                                        // Javac lines with error text, and lines naming a build
                                        // failure or an exception, are kept as error detail. All
                                        // other stdout is discarded, so normal Ant output never
                                        // reaches the log view.
                                        if (line.Contains("[javac]") && (line.Contains("error:") || line.Contains("cannot find symbol") || line.Contains("package does not exist") || line.Contains("에러") || line.Contains("오류")))
                                        {
                                            lock (errorLines) { if (errorLines.Count < 5) errorLines.Add(line); }
                                        }
                                        else if (line.Contains("BUILD FAILED") || line.Contains("Exception") || line.Contains("OutOfMemoryError"))
                                        {
                                            lock (errorLines) { if (errorLines.Count < 5) errorLines.Add(line); }
                                        }
                                    };

                                    p.ErrorDataReceived += (s, e) =>
                                    {
                                        if (string.IsNullOrWhiteSpace(e.Data)) return;
                                        // Each non-blank stderr line is kept, with a prefix, until
                                        // five lines are held.
                                        lock (errorLines) { if (errorLines.Count < 5) errorLines.Add("[STDERR] " + e.Data.Trim()); }
                                    };

                                    try
                                    {
                                        // Both async readers start right after Start and before
                                        // WaitForExit. The parameterless WaitForExit also waits
                                        // for the redirected streams to reach end of file, so the
                                        // callbacks have finished when exitCode is read.
                                        p.Start();
                                        p.BeginOutputReadLine();
                                        p.BeginErrorReadLine();
                                        p.WaitForExit();
                                        exitCode = p.ExitCode;
                                    }
                                    catch
                                    {
                                        exitCode = -1;
                                    }
                                    finally
                                    {
                                        // Removed in finally whether or not Start succeeded.
                                        activeAntProcesses.TryRemove(p, out _);
                                    }
                                }

                                elapsedSw.Stop();
                                // Integer division truncates to whole seconds, so a 1999 ms build
                                // logs 1.
                                long executionTime = elapsedSw.ElapsedMilliseconds / 1000;

                                // Increment returns the new value, so each finished target gets a
                                // unique number within the round, in completion order rather than
                                // list order.
                                int order = Interlocked.Increment(ref currentUiOrder);
                                int cRetry = Volatile.Read(ref retryRound);
                                int cTarget = Volatile.Read(ref currentTargetCount);

                                // Any nonzero exit code, including the -1 set when launching
                                // fails, counts as a failure and puts the path into the next
                                // round.
                                if (exitCode != 0)
                                {
                                    failedList.Add(xmlPath);
                                    Interlocked.Increment(ref failCount);
                                    FormatAndEnqueueLog(order, cTarget, cRetry, buildDirName, executionTime, false, actuallyBuilt, errorLines, exitCode);
                                }
                                else
                                {
                                    if (actuallyBuilt) Interlocked.Increment(ref successNewCount);
                                    else Interlocked.Increment(ref successSkipCount);
                                    FormatAndEnqueueLog(order, cTarget, cRetry, buildDirName, executionTime, true, actuallyBuilt, null, 0);
                                }
                            }
                            finally
                            {
                                semaphore.Release();
                            }
                        }, token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                        
                        tasks.Add(task);
                    }

                    // Waits for every started task. The AggregateException from cancelled tasks is
                    // swallowed so the failures gathered so far are still returned.
                    try { Task.WaitAll(tasks.ToArray()); } 
                    catch (AggregateException) { /* 취소 예외 무시 */ }
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception ex) { EnqueueAntLog("[SYSTEM] 빌드 처리 큐 붕괴 오류 발생: " + ex.Message); }

            return failedList.ToList();
        }

        /// <summary>
        /// Builds one summary line per target and, for failures, up to five detail lines. A failure
        /// with no captured lines logs the exit code instead.
        /// </summary>
        private void FormatAndEnqueueLog(int order, int total, int rRound, string projectName, long elapsedSec, bool isSuccess, bool actuallyBuilt, List<string>? errorLines, int exitCode)
        {
            string tag = !isSuccess ? "[실패(재시도예정)]" : (actuallyBuilt ? "[성공(신규빌드)]" : "[성공(스킵-최신상태)]");
            // Round 0 shows the order against the global total, e.g. [7/50]. Retry rounds show the
            // round number and the retry target count.
            string orderStr = rRound == 0 ? $"[{order}/{globalTotalCount}]" : $"[재시도 {rRound}차: {order}/{total}]";
            
            EnqueueAntLog($"{orderStr} {tag} {projectName} ({elapsedSec}초)");
            
            if (!isSuccess && errorLines != null)
            {
                int displayCount = Math.Min(errorLines.Count, 5);
                for (int i = 0; i < displayCount; i++) EnqueueAntLog($"   └─▶ {errorLines[i]}");
                
                if (errorLines.Count > 5) 
                    EnqueueAntLog($"   └─▶ ... 외 {errorLines.Count - 5}건 오류 생략"); 
                else if (errorLines.Count == 0) 
                    EnqueueAntLog($"   └─▶ [오류 상세] 빌드 스트림 파싱 불가, OS 종료 코드: {exitCode}");
            }
        }

        /// <summary>
        /// Depth-first search that stops descending at the first folder holding a build.xml, so
        /// projects nested below it are not scanned. Folders named .settings, .svn, bin, build or
        /// src, in any case, are skipped entirely. Access errors on a folder are swallowed, which
        /// leaves that subtree out.
        /// </summary>
        private static void ScanBuildFiles(DirectoryInfo dir, List<string> buildList)
        {
            string dirName = dir.Name.ToLower();
            if (dirName.Equals(".settings") || dirName.Equals(".svn") || dirName.Equals("bin") || dirName.Equals("build") || dirName.Equals("src")) return;
            try
            {
                var buildFiles = dir.GetFiles("build.xml");
                if (buildFiles.Length > 0)
                {
                    buildList.Add(buildFiles[0].FullName);
                    return; 
                }
                foreach (var subDir in dir.GetDirectories()) ScanBuildFiles(subDir, buildList);
            }
            catch { }
        }

        /// <summary>
        /// Sets the cancelled flag and cancels the token, so no more tasks start and waiting loops
        /// unblock. It then kills the process tree of each tracked process that is still running. A
        /// failed kill is ignored so the rest are still tried, and the closing message is queued
        /// either way.
        /// </summary>
        private void StopAntBuildProcess()
        {
            try
            {
                isBuildCancelled = true;
                buildCts?.Cancel();

                EnqueueAntLog("\n[SYSTEM] 빌드를 강제 중지합니다...");

                foreach (var kvp in activeAntProcesses)
                {
                    try
                    {
                        Process? p = kvp.Key;
                        if (p != null && !p.HasExited)
                        {
                            GlobalConfig.KillProcessTree(p.Id);
                        }
                    }
                    catch { }
                }
                EnqueueAntLog("[SYSTEM] 모든 빌드 프로세스 트리가 정리되었습니다.");
            }
            catch (Exception ex) { EnqueueAntLog("[ERROR] 강제 중지 실패: " + ex.Message); }
        }

        private void btnStopBuild_Click(object? sender, EventArgs e) => StopAntBuildProcess();

        /// <summary>
        /// Generates Eclipse metadata on a pool thread, using the same busy flag and button states
        /// as a build, so neither button can start the other job meanwhile. buildPathFilePath is
        /// reset to the components path, so files are written under componentsPath even when a
        /// sub-folder narrows the scan.
        /// </summary>
        private async void btnGenerateBuildPath_Click(object? sender, EventArgs e)
        {
            string componentsPath = txtComponentsPath.Text.Trim();
            string subArg = cmbSubPath.Text.Trim();
            
            if (string.IsNullOrWhiteSpace(componentsPath)) { MessageBox.Show("COMPONENTS_PATH(컴포넌트 폴더 경로)가 비어있습니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            SaveIniSettings();
            
            buildPathFilePath = componentsPath; 
            buildPathSetCount = 0;
            
            string targetPath = string.IsNullOrEmpty(subArg) ? componentsPath : Path.Combine(componentsPath, subArg);
            btnStartBuild.Enabled = false; 
            SetControlState(btnGenerateBuildPath, false); 
            isAntBuilding = true;
            btnClearLog_Click(this, EventArgs.Empty);

            EnqueueAntLog("================================================================================");
            EnqueueAntLog($"[TOOL] Eclipse 메타데이터(.project, .classpath) 완전 자동 생성 파이프라인 가동: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
            EnqueueAntLog("[INFO] 대상 스캔 경로: " + targetPath);
            EnqueueAntLog("================================================================================");

            var sw = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                await Task.Run(() =>
                {
                    DirectoryInfo root = new DirectoryInfo(targetPath);
                    if (root.Exists) ProcessBuildPathRecursive(root);
                    else EnqueueAntLog("[오류] 지정된 물리 경로를 디스크에서 찾을 수 없습니다: " + targetPath);
                });
            }
            finally
            {
                sw.Stop();
                // Zero means no src folder produced a package name.
                if (buildPathSetCount == 0) EnqueueAntLog("[경고] 추출 및 생성된 Build Path 내역이 없습니다. 지정한 폴더 내부에 src 디렉토리가 존재하는지 확인하세요.");
                EnqueueAntLog($"\n[완료] 총 {buildPathSetCount}개의 프로젝트 뼈대 환경설정 생성 완료. (스캔 소요 시간: {sw.Elapsed.TotalSeconds:F2}초)");
                
                btnStartBuild.Enabled = true; 
                SetControlState(btnGenerateBuildPath, true); 
                isAntBuilding = false;
                UiUpdateTimer_Tick(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Collects src folders first, then processes them with Parallel.ForEach. Each folder gets
        /// its own import set, and an error in one folder is logged without stopping the others.
        /// </summary>
        private void ProcessBuildPathRecursive(DirectoryInfo rootFolder)
        {
            try
            {
                var srcFolders = new List<DirectoryInfo>();
                FindSrcFolders(rootFolder, srcFolders);
                if (srcFolders.Count == 0) return;

                Parallel.ForEach(srcFolders, srcDir =>
                {
                    try
                    {
                        string packageName = GetPackageNameFromSrcDir(srcDir);
                        if (!string.IsNullOrEmpty(packageName))
                        {
                            var localImportSet = new HashSet<string>();
                            ParseJavaFilesInDirectory(srcDir, localImportSet);
                            
                            WriteProjectFile(packageName); 
                            WriteClasspathFile(packageName, localImportSet);
                            
                            // The log label replaces separators with underscores, matching the
                            // project name written into .project.
                            EnqueueAntLog("[자동생성] " + packageName.Replace("\\", "_").Replace("/", "_"));
                            Interlocked.Increment(ref buildPathSetCount);
                        }
                    }
                    catch (Exception exSrc) { EnqueueAntLog($"[구문 스캔 오류] 컴포넌트 생성 파이프라인 붕괴 ({srcDir.FullName}): {exSrc.Message}"); }
                });
            }
            catch (Exception ex) { EnqueueAntLog("[오류] 메인 디렉토리 병렬 탐색 트랜잭션 중 에러: " + ex.Message); }
        }

        /// <summary>
        /// Works like ScanBuildFiles but collects src folders instead. A src folder is added
        /// without looking inside it, and the excluded names are compared in lower case.
        /// </summary>
        private static void FindSrcFolders(DirectoryInfo dir, List<DirectoryInfo> list)
        {
            string dirName = dir.Name.ToLower();
            if (dirName == ".settings" || dirName == ".svn" || dirName == "bin" || dirName == "build") return;
            if (dirName == "src") { list.Add(dir); return; }
            try { foreach (var sub in dir.GetDirectories()) FindSrcFolders(sub, list); } catch { }
        }

        /// <summary>
        /// Derives the project path relative to the nearest ancestor named components, in any case.
        /// It walks up from the src folder's parent, prepending each name, until it reaches that
        /// ancestor; C:\repo\components\ward\order\src gives [components, ward, order] and returns
        /// ward\order. Without such an ancestor, the fallback finds the substring in the full path
        /// and returns the text between the match plus one character and the last separator. An
        /// empty result makes the caller skip the folder.
        /// </summary>
        private static string GetPackageNameFromSrcDir(DirectoryInfo srcDir)
        {
            var projDir = srcDir.Parent;
            if (projDir == null) return string.Empty;

            DirectoryInfo? curr = projDir;
            List<string> relativeParts = new List<string>();

            while (curr != null)
            {
                relativeParts.Insert(0, curr.Name);
                if (curr.Name.Equals("components", StringComparison.OrdinalIgnoreCase)) break;
                curr = curr.Parent;
            }

            int compIdx = relativeParts.FindIndex(p => p.Equals("components", StringComparison.OrdinalIgnoreCase));
            if (compIdx > -1 && relativeParts.Count > compIdx + 1)
            {
                var subParts = relativeParts.GetRange(compIdx + 1, relativeParts.Count - (compIdx + 1));
                return string.Join(Path.DirectorySeparatorChar.ToString(), subParts);
            }

            string fullName = srcDir.FullName; 
            int index = fullName.IndexOf("components", StringComparison.OrdinalIgnoreCase);
            if (index > -1)
            {
                int startIndex = index + "components".Length + 1; 
                int lastSplitIndex = fullName.LastIndexOf(Path.DirectorySeparatorChar);
                if (lastSplitIndex > startIndex) return fullName.Substring(startIndex, lastSplitIndex - startIndex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads every .java file under the src folder, at any depth, into one import set. If
        /// listing the files fails, the error is logged and the set is left as it is.
        /// </summary>
        private void ParseJavaFilesInDirectory(DirectoryInfo dir, HashSet<string> localImportSet)
        {
            try { foreach (var fileInfo in dir.GetFiles("*.java", SearchOption.AllDirectories)) ExtractJavaImportsLocal(fileInfo.FullName, localImportSet); }
            catch (Exception ex) { EnqueueAntLog("[파일 시스템 권한 오류] Java 스캔 실패: " + ex.Message); }
        }

        private void ExtractJavaImportsLocal(string filePath, HashSet<string> localImportSet)
        {
            try
            {
                bool isMultiLineCommentOpen = false;
                foreach (string line in File.ReadLines(filePath, Encoding.GetEncoding(949)))
                {
                    string trimmed = line.Trim();
                    if (trimmed.StartsWith("//")) continue;

                    if (isMultiLineCommentOpen)
                    {
                        int closeIdx = trimmed.LastIndexOf("*/", StringComparison.Ordinal);
                        if (closeIdx > -1) { trimmed = trimmed.Substring(closeIdx + 2).Trim(); isMultiLineCommentOpen = false; }
                        else continue; 
                    }
                    int openIdx = trimmed.IndexOf("/*", StringComparison.Ordinal);
                    if (openIdx > -1)
                    {
                        int closeIdx = trimmed.IndexOf("*/", openIdx + 2, StringComparison.Ordinal);
                        if (closeIdx > -1) trimmed = trimmed.Substring(0, openIdx) + trimmed.Substring(closeIdx + 2);
                        else { trimmed = trimmed.Substring(0, openIdx); isMultiLineCommentOpen = true; }
                    }

                    if (trimmed.Contains("class ") || trimmed.Contains("interface ")) break;

                    if (!isMultiLineCommentOpen && trimmed.StartsWith("import"))
                    {
                        // Removes the keyword and all spaces, tabs and semicolons, so 'import
                        // phis.nu.his.ward.order.web.Foo;' becomes
                        // 'phis.nu.his.ward.order.web.Foo'.
                        string raw = trimmed.Substring(6).Replace(" ", "").Replace("\t", "").Replace(";", "");
                        // Imports under this prefix are cut at the fifth dot, keeping five
                        // segments, so phis.nu.his.ward.order.web.Foo becomes
                        // phis.nu.his.ward.order. All imports from one project then collapse into
                        // a single set entry.
                        if (raw.StartsWith("phis.nu.his."))
                        {
                            int fifthDotIndex = FindNthIndex(raw, '.', 5);
                            if (fifthDotIndex > 0) raw = raw.Substring(0, fifthDotIndex);
                        }
                        localImportSet.Add(raw);
                    }
                }
            }
            catch (Exception ex) { EnqueueAntLog($"[문법 텍스트 파싱 실패] ({filePath}): {ex.Message}"); }
        }

        /// <summary>
        /// Returns the index of the nth occurrence, counting n from 1, or -1 when there are fewer;
        /// n = 2 in a.b.c returns 3.
        /// </summary>
        private int FindNthIndex(string text, char findChar, int n)
        {
            int occurrence = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == findChar) { occurrence++; if (occurrence == n) return i; }
            }
            return -1;
        }

        /// <summary>
        /// Writes a minimal Java-nature .project whose name is the package path with separators
        /// replaced by underscores, e.g. ward\order becomes ward_order. The project folder is
        /// created if missing, and an existing .project is overwritten.
        /// </summary>
        private void WriteProjectFile(string packageName)
        {
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sb.AppendLine("<projectDescription>");
                sb.AppendLine($"\t<name>{packageName.Replace("\\", "_").Replace("/", "_")}</name>");
                sb.AppendLine("\t<comment></comment>");
                sb.AppendLine("\t<projects>\n\t</projects>");
                sb.AppendLine("\t<buildSpec>");
                sb.AppendLine("\t\t<buildCommand>\n\t\t\t<name>org.eclipse.jdt.core.javabuilder</name>");
                sb.AppendLine("\t\t\t<arguments>\n\t\t\t</arguments>\n\t\t</buildCommand>");
                sb.AppendLine("\t</buildSpec>");
                sb.AppendLine("\t<natures>\n\t\t<nature>org.eclipse.jdt.core.javanature</nature>\n\t</natures>");
                sb.AppendLine("</projectDescription>");

                string projDir = Path.Combine(buildPathFilePath, packageName);
                if (!Directory.Exists(projDir)) Directory.CreateDirectory(projDir);
                File.WriteAllText(Path.Combine(projDir, ".project"), sb.ToString(), Encoding.UTF8);
            }
            catch (Exception ex) { EnqueueAntLog($"[오류] 메타 .project 파일 생성기 붕괴 ({packageName}): {ex.Message}"); }
        }

        /// <summary>
        /// Rebuilds .classpath from the imports while keeping the kind lib and kind con entries of
        /// an existing file. When reading, lines between the two marker comments are ignored, as is
        /// every other entry kind. The new file lists the src/java folder, the JRE container, the
        /// library container if any import starts with phis.nuframe. or org., project references,
        /// kept entries and the build/classes output.
        /// </summary>
        private void WriteClasspathFile(string packageName, HashSet<string> localImportSet)
        {
            try
            {
                string projDir = Path.Combine(buildPathFilePath, packageName);
                string classpathFile = Path.Combine(projDir, ".classpath");

                var persistentBlock = new List<string>();
                if (File.Exists(classpathFile))
                {
                    try
                    {
                        // A read failure leaves persistentBlock empty, so the file is then
                        // rewritten without kept entries.
                        var lines = File.ReadAllLines(classpathFile, Encoding.UTF8);
                        bool insideMarkerBlock = false;
                        foreach (var ln in lines)
                        {
                            string t = ln.Trim();
                            if (t.Contains("<!-- VS Code Auto-Injection Start -->")) insideMarkerBlock = true;
                            else if (t.Contains("<!-- VS Code Auto-Injection End -->")) insideMarkerBlock = false;
                            else if (!insideMarkerBlock && t.StartsWith("<classpathentry"))
                            {
                                if (t.Contains("kind=\"lib\"") || t.Contains("kind=\"con\"")) persistentBlock.Add(ln);
                            }
                        }
                    }
                    catch { }
                }

                StringBuilder mainSb = new StringBuilder();
                StringBuilder depSb = new StringBuilder();
                bool hasNuFrameworkOrEgovDep = false;

                foreach (string imp in localImportSet)
                {
                    if (imp.StartsWith("phis.nuframe.") || imp.StartsWith("org.")) hasNuFrameworkOrEgovDep = true;
                    // References go to projects under phis.nu.his., except the synevel branch;
                    // parts[3] and parts[4] name the project, so phis.nu.his.ward.order gives
                    // /ward_order. Imports of the project itself are skipped by comparing with
                    // both separator styles. The truncation done while parsing lets each project
                    // appear once, in set enumeration order.
                    if (imp.StartsWith("phis.nu.his.") && !imp.StartsWith("phis.nu.his.synevel."))
                    {
                        string[] parts = imp.Split('.');
                        if (parts.Length >= 5)
                        {
                            string projName = parts[3] + "\\" + parts[4];
                            if (!packageName.Equals(projName, StringComparison.OrdinalIgnoreCase) && !packageName.Equals(parts[3] + "/" + parts[4], StringComparison.OrdinalIgnoreCase))
                            {
                                depSb.AppendLine($"\t<classpathentry combineaccessrules=\"false\" kind=\"src\" path=\"/{parts[3]}_{parts[4]}\"/>");
                            }
                        }
                    }
                }

                mainSb.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<classpath>");
                mainSb.AppendLine("\t<classpathentry kind=\"src\" path=\"src/java\"/>");
                mainSb.AppendLine("\t<classpathentry kind=\"con\" path=\"org.eclipse.jdt.launching.JRE_CONTAINER\"/>");

                if (hasNuFrameworkOrEgovDep) mainSb.AppendLine($"\t<classpathentry kind=\"con\" path=\"org.eclipse.jdt.USER_LIBRARY/nU Framework\"/>");

                mainSb.Append(depSb);

                if (persistentBlock.Count > 0)
                {
                    mainSb.AppendLine("\t<!-- 기존 주입된 외부 타사 라이브러리(kind=\"lib\") 보존 락킹(Locking) 영역 -->");
                    foreach (string bLine in persistentBlock)
                    {
                        // A kept line is added only if its trimmed text is not already in the
                        // output. The JRE container line read back from an earlier generated file
                        // is therefore not written twice.
                        if (!mainSb.ToString().Contains(bLine.Trim())) mainSb.AppendLine(bLine);
                    }
                }

                mainSb.AppendLine("\t<classpathentry kind=\"output\" path=\"build/classes\"/>\n</classpath>");

                if (!Directory.Exists(projDir)) Directory.CreateDirectory(projDir);
                File.WriteAllText(classpathFile, mainSb.ToString(), Encoding.UTF8);
            }
            catch (Exception ex) { EnqueueAntLog($"[오류] .classpath 빌드 경로 파일 마크업 생성 실패 ({packageName}): {ex.Message}"); }
        }

        /// <summary>
        /// The queue is drained before the view is cleared, so older queued lines do not reappear
        /// on the next tick. It also resets the bar and labels, and the build and generator call it
        /// before queuing their banners.
        /// </summary>
        private void btnClearLog_Click(object? sender, EventArgs e)
        {
            while (antLogQueue.TryDequeue(out _)) { }
            monacoAntLog.Clear();
            prgBuild.Value = 0;
            lblProgressStatus.Text = "0%";
            lblStats.Text = "대기 중";
            lblStats.ForeColor = Color.Empty;
        }

        /// <summary>
        /// Copies only when the editor holds text; an empty log does nothing and shows no message.
        /// </summary>
        private void btnCopyLog_Click(object? sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(monacoAntLog.EditorText)) { Clipboard.SetText(monacoAntLog.EditorText); MessageBox.Show("Ant 로그가 성공적으로 클립보드에 복사되었습니다.", "복사 완료", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        /// <summary>
        /// Opens the failure list written by the build runner, resolved against the current
        /// directory just as the writer resolves it. The file exists only after a round that had
        /// failures.
        /// </summary>
        private void btnOpenLog_Click(object? sender, EventArgs e)
        {
            if (File.Exists(LOG_FILE_NAME)) Process.Start(new ProcessStartInfo("notepad.exe", LOG_FILE_NAME) { UseShellExecute = true });
            else MessageBox.Show("생성된 실패 내역 덤프 파일이 없습니다.", "무결점 확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Empty handler; the timer reads the checkbox state directly when it appends text.
        /// </summary>
        private void chkScroll_CheckedChanged(object? sender, EventArgs e) { }

        /// <summary>
        /// Disposing the components container also disposes the UI timer created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. pnlTop, the splitter and the log wrapper are added in an order
        /// that lets the log panel fill the space left by the top panel and splitter. The splitter
        /// resizes pnlTop. The timer is created inside the components container so Dispose frees
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpIni = new Panel();
            this.lblIniTitle = new Label();
            this.pnlLineIni = new Panel();
            this.lblAntHome = new Label();
            this.txtAntHome = new TextBox();
            this.btnBrowseAntHome = new Button();
            this.lblSample1 = new Label();
            this.btnSaveIni = new Button();
            this.lblComponents = new Label();
            this.txtComponentsPath = new TextBox();
            this.btnBrowseComponents = new Button();
            this.lblSample2 = new Label();
            this.btnGenerateBuildPath = new Button();
            this.pnlSpacer1 = new Panel();
            this.grpAction = new Panel();
            this.lblActionTitle = new Label();
            this.pnlLineAction = new Panel();
            this.lblSub = new Label();
            this.cmbSubPath = new ComboBox();
            this.btnStartBuild = new Button();
            this.btnStopBuild = new Button();
            this.lblProgressStatus = new Label();
            this.lblStats = new Label();
            this.prgBuild = new ProgressBar();
            this.pnlLogWrapper = new Panel();
            this.monacoAntLog = new MonacoEditorView();
            this.pnlLogHeader = new Panel();
            this.btnOpenLog = new Button();
            this.btnClearLog = new Button();
            this.btnCopyLog = new Button();
            this.chkScroll = new CheckBox();
            this.lblLogTitle = new Label();
            this.uiUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.liveSplitterControl1 = new LiveSplitterControl();
            this.pnlTop = new Panel();
            this.grpIni.SuspendLayout();
            this.grpAction.SuspendLayout();
            this.pnlLogWrapper.SuspendLayout();
            this.pnlLogHeader.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();

            // grpIni
            this.grpIni.BackColor = Color.FromArgb(248, 250, 252);
            this.grpIni.BorderStyle = BorderStyle.FixedSingle;
            this.grpIni.Controls.Add(this.lblIniTitle);
            this.grpIni.Controls.Add(this.pnlLineIni);
            this.grpIni.Controls.Add(this.lblAntHome);
            this.grpIni.Controls.Add(this.txtAntHome);
            this.grpIni.Controls.Add(this.btnBrowseAntHome);
            this.grpIni.Controls.Add(this.lblSample1);
            this.grpIni.Controls.Add(this.btnSaveIni);
            this.grpIni.Controls.Add(this.lblComponents);
            this.grpIni.Controls.Add(this.txtComponentsPath);
            this.grpIni.Controls.Add(this.btnBrowseComponents);
            this.grpIni.Controls.Add(this.lblSample2);
            this.grpIni.Controls.Add(this.btnGenerateBuildPath);
            this.grpIni.Dock = DockStyle.Top;
            this.grpIni.Location = new Point(0, 0);
            this.grpIni.Name = "grpIni";
            this.grpIni.Size = new Size(960, 120);
            this.grpIni.TabIndex = 0;

            // lblIniTitle
            this.lblIniTitle.AutoSize = true;
            this.lblIniTitle.Font = new Font("맑은 고딕", 10.5f, FontStyle.Bold);
            this.lblIniTitle.ForeColor = Color.FromArgb(0, 102, 204);
            this.lblIniTitle.Location = new Point(10, 10);
            this.lblIniTitle.Name = "lblIniTitle";
            this.lblIniTitle.Size = new Size(255, 19);
            this.lblIniTitle.TabIndex = 0;
            this.lblIniTitle.Text = "⚙\uFE0F 빌드 환경 설정 (JeusManager.ini)";

            // pnlLineIni
            this.pnlLineIni.BackColor = Color.FromArgb(226, 232, 240);
            this.pnlLineIni.Location = new Point(12, 34);
            this.pnlLineIni.Name = "pnlLineIni";
            this.pnlLineIni.Size = new Size(934, 1);
            this.pnlLineIni.TabIndex = 1;

            // lblAntHome
            this.lblAntHome.AutoSize = true;
            this.lblAntHome.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
            this.lblAntHome.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblAntHome.Location = new Point(12, 48);
            this.lblAntHome.Name = "lblAntHome";
            this.lblAntHome.Size = new Size(81, 17);
            this.lblAntHome.TabIndex = 2;
            this.lblAntHome.Text = "ANT_HOME";

            // txtAntHome
            this.txtAntHome.BorderStyle = BorderStyle.FixedSingle;
            this.txtAntHome.Font = new Font("맑은 고딕", 10f);
            this.txtAntHome.Location = new Point(160, 44);
            this.txtAntHome.Name = "txtAntHome";
            this.txtAntHome.Size = new Size(280, 25);
            this.txtAntHome.TabIndex = 3;

            // btnBrowseAntHome
            this.btnBrowseAntHome.BackColor = Color.White;
            this.btnBrowseAntHome.Cursor = Cursors.Hand;
            this.btnBrowseAntHome.FlatAppearance.BorderColor = Color.FromArgb(200, 200, 200);
            this.btnBrowseAntHome.FlatStyle = FlatStyle.Flat;
            this.btnBrowseAntHome.ForeColor = Color.DimGray;
            this.btnBrowseAntHome.Location = new Point(445, 43);
            this.btnBrowseAntHome.Name = "btnBrowseAntHome";
            this.btnBrowseAntHome.Size = new Size(80, 27);
            this.btnBrowseAntHome.TabIndex = 4;
            this.btnBrowseAntHome.Text = "찾아보기";
            this.btnBrowseAntHome.UseVisualStyleBackColor = false;
            this.btnBrowseAntHome.Click += new EventHandler(this.btnBrowseAntHome_Click);

            // lblSample1
            this.lblSample1.AutoSize = true;
            this.lblSample1.ForeColor = Color.Gray;
            this.lblSample1.Location = new Point(535, 48);
            this.lblSample1.Name = "lblSample1";
            this.lblSample1.Size = new Size(192, 15);
            this.lblSample1.TabIndex = 5;
            this.lblSample1.Text = @"예) D:\Project\NUSDK\ant-1.8.2";

            // btnSaveIni
            this.btnSaveIni.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSaveIni.BackColor = Color.White;
            this.btnSaveIni.Cursor = Cursors.Hand;
            this.btnSaveIni.FlatAppearance.BorderColor = Color.FromArgb(180, 180, 180);
            this.btnSaveIni.FlatStyle = FlatStyle.Flat;
            this.btnSaveIni.Location = new Point(805, 43);
            this.btnSaveIni.Name = "btnSaveIni";
            this.btnSaveIni.Size = new Size(135, 27);
            this.btnSaveIni.TabIndex = 6;
            this.btnSaveIni.Text = "설정 저장";
            this.btnSaveIni.UseVisualStyleBackColor = false;
            this.btnSaveIni.Click += new EventHandler(this.btnSaveIni_Click);

            // lblComponents
            this.lblComponents.AutoSize = true;
            this.lblComponents.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
            this.lblComponents.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblComponents.Location = new Point(12, 83);
            this.lblComponents.Name = "lblComponents";
            this.lblComponents.Size = new Size(140, 17);
            this.lblComponents.TabIndex = 7;
            this.lblComponents.Text = "COMPONENTS_PATH";

            // txtComponentsPath
            this.txtComponentsPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtComponentsPath.Font = new Font("맑은 고딕", 10f);
            this.txtComponentsPath.Location = new Point(160, 79);
            this.txtComponentsPath.Name = "txtComponentsPath";
            this.txtComponentsPath.Size = new Size(280, 25);
            this.txtComponentsPath.TabIndex = 8;

            // btnBrowseComponents
            this.btnBrowseComponents.BackColor = Color.White;
            this.btnBrowseComponents.Cursor = Cursors.Hand;
            this.btnBrowseComponents.FlatAppearance.BorderColor = Color.FromArgb(200, 200, 200);
            this.btnBrowseComponents.FlatStyle = FlatStyle.Flat;
            this.btnBrowseComponents.ForeColor = Color.DimGray;
            this.btnBrowseComponents.Location = new Point(445, 78);
            this.btnBrowseComponents.Name = "btnBrowseComponents";
            this.btnBrowseComponents.Size = new Size(80, 27);
            this.btnBrowseComponents.TabIndex = 9;
            this.btnBrowseComponents.Text = "찾아보기";
            this.btnBrowseComponents.UseVisualStyleBackColor = false;
            this.btnBrowseComponents.Click += new EventHandler(this.btnBrowseComponents_Click);

            // lblSample2
            this.lblSample2.AutoSize = true;
            this.lblSample2.ForeColor = Color.Gray;
            this.lblSample2.Location = new Point(535, 83);
            this.lblSample2.Name = "lblSample2";
            this.lblSample2.Size = new Size(242, 15);
            this.lblSample2.TabIndex = 10;
            this.lblSample2.Text = @"예) D:\REPOSITORY\stc_emr\components";

            // btnGenerateBuildPath
            this.btnGenerateBuildPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnGenerateBuildPath.BackColor = Color.White;
            this.btnGenerateBuildPath.Cursor = Cursors.Hand;
            this.btnGenerateBuildPath.FlatAppearance.BorderColor = Color.FromArgb(0, 120, 215);
            this.btnGenerateBuildPath.FlatStyle = FlatStyle.Flat;
            this.btnGenerateBuildPath.ForeColor = Color.FromArgb(0, 120, 215);
            this.btnGenerateBuildPath.Location = new Point(805, 78);
            this.btnGenerateBuildPath.Name = "btnGenerateBuildPath";
            this.btnGenerateBuildPath.Size = new Size(135, 27);
            this.btnGenerateBuildPath.TabIndex = 11;
            this.btnGenerateBuildPath.Text = "synevelBuildPathSet";
            this.btnGenerateBuildPath.UseVisualStyleBackColor = false;
            this.btnGenerateBuildPath.Click += new EventHandler(this.btnGenerateBuildPath_Click);

            // pnlSpacer1
            this.pnlSpacer1.BackColor = Color.White;
            this.pnlSpacer1.Dock = DockStyle.Top;
            this.pnlSpacer1.Location = new Point(0, 120);
            this.pnlSpacer1.Name = "pnlSpacer1";
            this.pnlSpacer1.Size = new Size(960, 15);
            this.pnlSpacer1.TabIndex = 1;

            // grpAction
            this.grpAction.BackColor = Color.FromArgb(248, 250, 252);
            this.grpAction.BorderStyle = BorderStyle.FixedSingle;
            this.grpAction.Controls.Add(this.lblActionTitle);
            this.grpAction.Controls.Add(this.pnlLineAction);
            this.grpAction.Controls.Add(this.lblSub);
            this.grpAction.Controls.Add(this.cmbSubPath);
            this.grpAction.Controls.Add(this.btnStartBuild);
            this.grpAction.Controls.Add(this.btnStopBuild);
            this.grpAction.Controls.Add(this.lblProgressStatus);
            this.grpAction.Controls.Add(this.lblStats);
            this.grpAction.Controls.Add(this.prgBuild);
            this.grpAction.Dock = DockStyle.Top;
            this.grpAction.Location = new Point(0, 135);
            this.grpAction.Name = "grpAction";
            this.grpAction.Size = new Size(960, 135);
            this.grpAction.TabIndex = 2;

            // lblActionTitle
            this.lblActionTitle.AutoSize = true;
            this.lblActionTitle.Font = new Font("맑은 고딕", 10.5f, FontStyle.Bold);
            this.lblActionTitle.ForeColor = Color.FromArgb(0, 102, 204);
            this.lblActionTitle.Location = new Point(10, 10);
            this.lblActionTitle.Name = "lblActionTitle";
            this.lblActionTitle.Size = new Size(180, 19);
            this.lblActionTitle.TabIndex = 0;
            this.lblActionTitle.Text = "🚀 빌드 제어 및 진행 상태";

            // pnlLineAction
            this.pnlLineAction.BackColor = Color.FromArgb(226, 232, 240);
            this.pnlLineAction.Location = new Point(12, 34);
            this.pnlLineAction.Name = "pnlLineAction";
            this.pnlLineAction.Size = new Size(934, 1);
            this.pnlLineAction.TabIndex = 1;

            // lblSub
            this.lblSub.AutoSize = true;
            this.lblSub.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
            this.lblSub.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblSub.Location = new Point(12, 48);
            this.lblSub.Name = "lblSub";
            this.lblSub.Size = new Size(132, 17);
            this.lblSub.TabIndex = 2;
            this.lblSub.Text = "대상 하위폴더 (선택)";

            // cmbSubPath
            this.cmbSubPath.Font = new Font("맑은 고딕", 10f);
            this.cmbSubPath.Location = new Point(150, 44);
            this.cmbSubPath.Name = "cmbSubPath";
            this.cmbSubPath.Size = new Size(180, 25);
            this.cmbSubPath.TabIndex = 3;

            // btnStartBuild
            this.btnStartBuild.BackColor = Color.FromArgb(0, 120, 215);
            this.btnStartBuild.Cursor = Cursors.Hand;
            this.btnStartBuild.FlatAppearance.BorderSize = 0;
            this.btnStartBuild.FlatStyle = FlatStyle.Flat;
            this.btnStartBuild.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
            this.btnStartBuild.ForeColor = Color.White;
            this.btnStartBuild.Location = new Point(340, 40);
            this.btnStartBuild.Name = "btnStartBuild";
            this.btnStartBuild.Size = new Size(120, 33);
            this.btnStartBuild.TabIndex = 4;
            this.btnStartBuild.Text = "▶ 빌드 시작";
            this.btnStartBuild.UseVisualStyleBackColor = false;
            this.btnStartBuild.Click += new EventHandler(this.btnStartBuild_Click);

            // btnStopBuild
            this.btnStopBuild.BackColor = Color.White;
            this.btnStopBuild.Cursor = Cursors.Hand;
            this.btnStopBuild.Enabled = false;
            this.btnStopBuild.FlatAppearance.BorderColor = Color.OrangeRed;
            this.btnStopBuild.FlatStyle = FlatStyle.Flat;
            this.btnStopBuild.Font = new Font("맑은 고딕", 9.5f);
            this.btnStopBuild.ForeColor = Color.OrangeRed;
            this.btnStopBuild.Location = new Point(470, 40);
            this.btnStopBuild.Name = "btnStopBuild";
            this.btnStopBuild.Size = new Size(120, 33);
            this.btnStopBuild.TabIndex = 5;
            this.btnStopBuild.Text = "■ 강제 중지";
            this.btnStopBuild.UseVisualStyleBackColor = false;
            this.btnStopBuild.Click += new EventHandler(this.btnStopBuild_Click);

            // lblProgressStatus
            this.lblProgressStatus.AutoSize = true;
            this.lblProgressStatus.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
            this.lblProgressStatus.ForeColor = Color.FromArgb(0, 120, 215);
            this.lblProgressStatus.Location = new Point(12, 85);
            this.lblProgressStatus.Name = "lblProgressStatus";
            this.lblProgressStatus.Size = new Size(95, 17);
            this.lblProgressStatus.TabIndex = 6;
            this.lblProgressStatus.Text = "대기 중... (0%)";

            // lblStats
            this.lblStats.AutoSize = true;
            this.lblStats.Font = new Font("맑은 고딕", 9f);
            this.lblStats.ForeColor = Color.DimGray;
            this.lblStats.Location = new Point(150, 85);
            this.lblStats.Name = "lblStats";
            this.lblStats.Size = new Size(187, 15);
            this.lblStats.TabIndex = 7;
            this.lblStats.Text = "완료: 0 / 실패: 0 / 총 컴포넌트: 0";

            // prgBuild
            this.prgBuild.Location = new Point(12, 105);
            this.prgBuild.Name = "prgBuild";
            this.prgBuild.Size = new Size(934, 12);
            this.prgBuild.Style = ProgressBarStyle.Continuous;
            this.prgBuild.TabIndex = 8;

            // pnlLogWrapper
            this.pnlLogWrapper.BackColor = Color.FromArgb(248, 250, 252);
            this.pnlLogWrapper.BorderStyle = BorderStyle.FixedSingle;
            this.pnlLogWrapper.Controls.Add(this.monacoAntLog);
            this.pnlLogWrapper.Controls.Add(this.pnlLogHeader);
            this.pnlLogWrapper.Dock = DockStyle.Fill;
            this.pnlLogWrapper.Location = new Point(20, 300);
            this.pnlLogWrapper.Name = "pnlLogWrapper";
            this.pnlLogWrapper.Padding = new Padding(10);
            this.pnlLogWrapper.Size = new Size(960, 380);
            this.pnlLogWrapper.TabIndex = 4;

            // monacoAntLog
            this.monacoAntLog.Dock = DockStyle.Fill;
            this.monacoAntLog.IsReadOnly = true;
            this.monacoAntLog.Language = MonacoLanguage.log;
            this.monacoAntLog.LineNumbers = MonacoLineNumbers.off;
            this.monacoAntLog.Location = new Point(10, 40);
            this.monacoAntLog.MinimapEnabled = false;
            this.monacoAntLog.Name = "monacoAntLog";
            this.monacoAntLog.Size = new Size(938, 328);
            this.monacoAntLog.TabIndex = 1;

            // pnlLogHeader
            this.pnlLogHeader.BackColor = Color.FromArgb(240, 240, 240);
            this.pnlLogHeader.Controls.Add(this.btnOpenLog);
            this.pnlLogHeader.Controls.Add(this.btnClearLog);
            this.pnlLogHeader.Controls.Add(this.btnCopyLog);
            this.pnlLogHeader.Controls.Add(this.chkScroll);
            this.pnlLogHeader.Controls.Add(this.lblLogTitle);
            this.pnlLogHeader.Dock = DockStyle.Top;
            this.pnlLogHeader.Location = new Point(10, 10);
            this.pnlLogHeader.Name = "pnlLogHeader";
            this.pnlLogHeader.Size = new Size(938, 30);
            this.pnlLogHeader.TabIndex = 0;

            // btnOpenLog
            this.btnOpenLog.Cursor = Cursors.Hand;
            this.btnOpenLog.Dock = DockStyle.Right;
            this.btnOpenLog.FlatAppearance.BorderSize = 0;
            this.btnOpenLog.FlatStyle = FlatStyle.Flat;
            this.btnOpenLog.Font = new Font("맑은 고딕", 8.5f);
            this.btnOpenLog.ForeColor = Color.DimGray;
            this.btnOpenLog.Location = new Point(638, 0);
            this.btnOpenLog.Name = "btnOpenLog";
            this.btnOpenLog.Size = new Size(100, 30);
            this.btnOpenLog.TabIndex = 2;
            this.btnOpenLog.Text = "로그파일 열기";
            this.btnOpenLog.Click += new EventHandler(this.btnOpenLog_Click);

            // btnClearLog
            this.btnClearLog.Cursor = Cursors.Hand;
            this.btnClearLog.Dock = DockStyle.Right;
            this.btnClearLog.FlatAppearance.BorderSize = 0;
            this.btnClearLog.FlatStyle = FlatStyle.Flat;
            this.btnClearLog.Font = new Font("맑은 고딕", 8.5f);
            this.btnClearLog.ForeColor = Color.DimGray;
            this.btnClearLog.Location = new Point(738, 0);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new Size(60, 30);
            this.btnClearLog.TabIndex = 3;
            this.btnClearLog.Text = "비우기";
            this.btnClearLog.Click += new EventHandler(this.btnClearLog_Click);

            // btnCopyLog
            this.btnCopyLog.Cursor = Cursors.Hand;
            this.btnCopyLog.Dock = DockStyle.Right;
            this.btnCopyLog.FlatAppearance.BorderSize = 0;
            this.btnCopyLog.FlatStyle = FlatStyle.Flat;
            this.btnCopyLog.Font = new Font("맑은 고딕", 8.5f);
            this.btnCopyLog.ForeColor = Color.DimGray;
            this.btnCopyLog.Location = new Point(798, 0);
            this.btnCopyLog.Name = "btnCopyLog";
            this.btnCopyLog.Size = new Size(60, 30);
            this.btnCopyLog.TabIndex = 4;
            this.btnCopyLog.Text = "복사";
            this.btnCopyLog.Click += new EventHandler(this.btnCopyLog_Click);

            // chkScroll
            this.chkScroll.Appearance = Appearance.Button;
            this.chkScroll.Checked = true;
            this.chkScroll.CheckState = CheckState.Checked;
            this.chkScroll.Cursor = Cursors.Hand;
            this.chkScroll.Dock = DockStyle.Right;
            this.chkScroll.FlatAppearance.BorderSize = 0;
            this.chkScroll.FlatAppearance.CheckedBackColor = Color.FromArgb(230, 240, 250);
            this.chkScroll.FlatStyle = FlatStyle.Flat;
            this.chkScroll.Font = new Font("맑은 고딕", 8.5f);
            this.chkScroll.ForeColor = Color.DimGray;
            this.chkScroll.Location = new Point(858, 0);
            this.chkScroll.Name = "chkScroll";
            this.chkScroll.Size = new Size(80, 30);
            this.chkScroll.TabIndex = 1;
            this.chkScroll.Text = "자동 스크롤";
            this.chkScroll.TextAlign = ContentAlignment.MiddleCenter;
            this.chkScroll.CheckedChanged += new EventHandler(this.chkScroll_CheckedChanged);

            // lblLogTitle
            this.lblLogTitle.AutoSize = true;
            this.lblLogTitle.Dock = DockStyle.Left;
            this.lblLogTitle.Font = new Font("맑은 고딕", 10f, FontStyle.Bold);
            this.lblLogTitle.ForeColor = Color.DarkSlateGray;
            this.lblLogTitle.Location = new Point(0, 0);
            this.lblLogTitle.Name = "lblLogTitle";
            this.lblLogTitle.Padding = new Padding(0, 5, 0, 0);
            this.lblLogTitle.Size = new Size(171, 24);
            this.lblLogTitle.TabIndex = 0;
            this.lblLogTitle.Text = "📝 Ant 빌드 실시간 로그";

            // uiUpdateTimer
            this.uiUpdateTimer.Interval = 200;
            this.uiUpdateTimer.Tick += new EventHandler(this.UiUpdateTimer_Tick);

            // liveSplitterControl1
            this.liveSplitterControl1.BackColor = Color.White;
            this.liveSplitterControl1.Dock = DockStyle.Top;
            this.liveSplitterControl1.Location = new Point(20, 290);
            this.liveSplitterControl1.Name = "liveSplitterControl1";
            this.liveSplitterControl1.Orientation = SplitterOrientation.Horizontal;
            this.liveSplitterControl1.Size = new Size(960, 10);
            this.liveSplitterControl1.TabIndex = 5;
            this.liveSplitterControl1.TargetControl = this.pnlTop;
            this.liveSplitterControl1.Text = "liveSplitterControl1";

            // pnlTop
            this.pnlTop.Controls.Add(this.grpAction);
            this.pnlTop.Controls.Add(this.pnlSpacer1);
            this.pnlTop.Controls.Add(this.grpIni);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(20, 20);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(960, 270);
            this.pnlTop.TabIndex = 6;

            // UcAntBuilder
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlLogWrapper);
            this.Controls.Add(this.liveSplitterControl1);
            this.Controls.Add(this.pnlTop);
            this.Name = "UcAntBuilder";
            this.Padding = new Padding(20);
            this.Size = new Size(1000, 700);
            this.VisibleChanged += new EventHandler(this.UcAntBuilder_VisibleChanged);
            this.grpIni.ResumeLayout(false);
            this.grpIni.PerformLayout();
            this.grpAction.ResumeLayout(false);
            this.grpAction.PerformLayout();
            this.pnlLogWrapper.ResumeLayout(false);
            this.pnlLogHeader.ResumeLayout(false);
            this.pnlLogHeader.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
