/*
 * Switches a tree of project folders between two classpath layouts by renaming each .classpath to
 * .classpath_eclipse and back. It also injects or strips a marked block of library entries in
 * .classpath files, and adds a Java builder and nature to .project files. Every action handler
 * runs the same sequence: resolve the target folder, save settings, lock the UI, run a bounded
 * Parallel.ForEachAsync over matching files, flush the log and unlock. Workers never touch
 * controls; they push lines into a concurrent queue that a timer drains onto the log viewer on the
 * UI thread. DetectIdeState classifies the current layout on a background task, and each new probe
 * cancels the previous one so only the newest result reaches the badge.
 */
using System.Text;
using System.Collections.Concurrent;

namespace JeusManager
{
    public partial class UcIdeConfig : UserControl
    {
        /// <summary>
        /// Written only by LockUI. IsSafeToClose reads it to refuse closing while a batch is
        /// rewriting files.
        /// </summary>
        private bool isProcessing = false;
        /// <summary>
        /// Filled from worker threads through EnqueueLog. It is drained only on the UI thread, by
        /// UiUpdateTimer_Tick or btnClearLog_Click, so the log viewer is never touched from a pool
        /// thread.
        /// </summary>
        private readonly ConcurrentQueue<string> logQueue = new();
        /// <summary>
        /// Token source of the most recent DetectIdeState probe. Each new probe cancels the one
        /// stored here before replacing it, so a slow earlier scan cannot overwrite the badge.
        /// </summary>
        private CancellationTokenSource? _detectCts;

        public UcIdeConfig()
        {
            // The controls must exist before LoadSharedIniSettings fills the text boxes and the
            // combo box; that call also starts the first state probe.
            InitializeComponent();
            LoadSharedIniSettings();
            GlobalConfig.BindExplorerDoubleClickHandler(lblDevComponents, txtDevComponents);
            GlobalConfig.BindExplorerDoubleClickHandler(lblLibraryPath, txtLibraryPath);
            // Started last, once the log viewer exists. Lines queued before the first tick simply
            // wait in logQueue.
            uiUpdateTimer.Start();
        }

        /// <summary>
        /// Besides switching the log viewer theme, this reruns DetectIdeState, because
        /// SetBadgeStatus picks the badge background from the parent form's colour at the moment it
        /// runs.
        /// </summary>
        public void ReloadTheme(bool isDark)
        {
            // IDE UC 에 사용된 로그 뷰어 모나코 테마도 일괄로 맞추어 변경해 줍니다.
            monacoChangeDevLog.Theme = isDark ? MonacoTheme.vs_dark : MonacoTheme.vs;

            DetectIdeState();
        }

        private void UcIdeConfig_VisibleChanged(object? sender, EventArgs e)
        {
            // Each time the control becomes visible, the ini values are re-read into the path
            // boxes and the sub-folder list, which also re-probes the state. Becoming hidden does
            // nothing.
            if (Visible)
            {
                LoadSharedIniSettings();
            }
        }

        // [스레드 안전] 로그 큐 적재
        private void EnqueueLog(string text)
        {
            // Null or empty text is dropped, so the timer never appends blank entries for it.
            if (!string.IsNullOrEmpty(text)) logQueue.Enqueue(text);
        }

        // [고성능 타이머 UI 렌더링]
        private void UiUpdateTimer_Tick(object? sender, EventArgs e)
        {
            // The IsEmpty check avoids building a string and calling AppendText on ticks with
            // nothing queued.
            if (!logQueue.IsEmpty)
            {
                StringBuilder sb = new();
                // Takes everything queued at this moment, including lines workers add while the
                // loop runs, and sends them to the viewer in a single call. For example, three
                // queued lines a, b and c become "a\r\nb\r\nc" once the trailing break is trimmed.
                while (logQueue.TryDequeue(out string? msg))
                {
                    sb.AppendLine(msg);
                }
                // The trailing break left by the last AppendLine is trimmed. The auto-scroll
                // checkbox state is passed through on each flush.
                monacoChangeDevLog.AppendText(sb.ToString().TrimEnd('\r', '\n'), chkScroll.Checked);
            }
        }

        /// <summary>
        /// Returns false and shows a warning while isProcessing is true; otherwise returns true
        /// with no prompt.
        /// </summary>
        public bool IsSafeToClose()
        {
            if (isProcessing)
            {
                MessageBox.Show("환경 설정 파일을 대량으로 변경하는 중입니다.\n파일 손상 방지를 위해 작업이 끝날 때까지 대기해 주세요.", "종료 불가", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Single switch for the busy state. While it is true, every action button, both browse
        /// buttons and the sub-folder box are disabled; the path text boxes and the log header
        /// buttons stay enabled.
        /// </summary>
        private void LockUI(bool isLock)
        {
            isProcessing = isLock;
            btnApplyVSCode.Enabled = !isLock;
            btnApplyEclipse.Enabled = !isLock;
            btnInsertClassPath.Enabled = !isLock;
            btnRemoveClassPath.Enabled = !isLock;
            btnInjectJavaNature.Enabled = !isLock;
            btnBrowseDevComponents.Enabled = !isLock;
            btnBrowseLibraryPath.Enabled = !isLock;
            cmbSubPath.Enabled = !isLock;
        }

        private void LoadSharedIniSettings()
        {
            // GlobalConfig.LoadIni runs first so the GetIniValue lookups below read from it.
            GlobalConfig.LoadIni();
            txtDevComponents.Text = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\stc_emr\components");
            // The library path is held in forward-slash form, the same form
            // btnInsertClassPath_Click uses when it builds entry paths from it.
            txtLibraryPath.Text = GlobalConfig.GetIniValue("SHARED_LIB_PATH", @"D:/REPOSITORY/stc_emr/shared").Replace("\\", "/");
            // LoadSubPathHistory ends in DetectIdeState, so every settings load also refreshes the
            // badge.
            LoadSubPathHistory();
        }

        /// <summary>
        /// Any exception from saving is swallowed. The calling action carries on without any
        /// message.
        /// </summary>
        private void SaveIniSettings()
        {
            try
            {
                // The dictionary holds only the two path keys, both trimmed, with the library path
                // converted to forward slashes.
                GlobalConfig.SaveAllIniSettings(new System.Collections.Generic.Dictionary<string, string>
                {
                    { "COMPONENTS_PATH", txtDevComponents.Text.Trim() },
                    { "SHARED_LIB_PATH", txtLibraryPath.Text.Trim().Replace("\\", "/") }
                });
            }
            catch { }
        }

        private void btnBrowseDevComponents_Click(object? sender, EventArgs e)
        {
            GlobalConfig.BrowseFolder(txtDevComponents, "COMPONENTS_PATH 경로를 선택하세요.");
            SaveIniSettings();
            // The badge depends on the components path, so it is re-probed after browsing. The
            // library browse below does not re-probe, because DetectIdeState never reads the
            // library path.
            DetectIdeState();
        }

        private void btnBrowseLibraryPath_Click(object? sender, EventArgs e)
        {
            GlobalConfig.BrowseFolder(txtLibraryPath, "SHARED_LIB_PATH 경로를 선택하세요.");
            // The box text is rewritten to forward slashes before saving, because the injection
            // handler appends jar names to this value as it stands.
            txtLibraryPath.Text = txtLibraryPath.Text.Replace("\\", "/");
            SaveIniSettings();
        }

        // ==========================================
        // 1. VS Code 전환 (파일명 치환 - 비동기 가속화)
        // ==========================================
        private async void btnApplyVSCode_Click(object? sender, EventArgs e)
        {
            string rootPath = txtDevComponents.Text.Trim();
            string subPath = cmbSubPath.Text.Trim();
            // The target is the root alone when the sub-folder box is empty, otherwise the two are
            // combined. For example, root C:\a with sub-folder b gives C:\a\b; if the sub-folder
            // text is itself rooted, Path.Combine returns it alone.
            string targetDir = string.IsNullOrEmpty(subPath) ? rootPath : Path.Combine(rootPath, subPath);

            // A missing target ends the handler silently, before anything is saved, locked or
            // logged.
            if (!Directory.Exists(targetDir)) return;

            SaveIniSettings();
            LockUI(true);
            // Clearing the viewer does not empty logQueue. Lines still queued from an earlier run
            // would appear after this clear.
            monacoChangeDevLog.Clear();
            EnqueueLog($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] VS Code 모드 진입: 비동기 파일명 치환 작업 (.classpath -> .classpath_eclipse) 시작...");

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            // These counters are shared by the parallel workers and change only through
            // Interlocked.Increment.
            int successCount = 0, failCount = 0;

            string maxThreadsStr = GlobalConfig.GetIniValue("MAX_PARALLEL_THREADS", GlobalConfig.DEF_MAX_PARALLEL_THREADS);
            // A value that does not parse falls back to 12 threads. A parsed zero or a negative
            // value other than -1 is passed through unchanged and rejected by ParallelOptions; like
            // a folder that cannot be listed, that ends the run with a log line and unlocks the UI.
            int maxThreads = int.TryParse(maxThreadsStr, out int mt) ? mt : 12;
            try
            {
                ParallelOptions parallelOptions = new() { MaxDegreeOfParallelism = maxThreads };

                // Directory.GetFiles collects the full list of files named .classpath under every
                // subfolder before any worker starts. A folder that cannot be listed throws here
                // and lands in the outer catch before any file is touched.
                await Parallel.ForEachAsync(Directory.GetFiles(targetDir, ".classpath", SearchOption.AllDirectories), parallelOptions, async (filePath, ct) =>
                {
                    try
                    {
                        string backupFilePath = Path.Combine(Path.GetDirectoryName(filePath) ?? "", ".classpath_eclipse");
                        // Any existing .classpath_eclipse beside the file is deleted first, so the
                        // copy below starts from an empty target.
                        if (File.Exists(backupFilePath)) File.Delete(backupFilePath);

                        // 비동기 방식으로 버퍼링된 스트림 복사
                        using (FileStream sourceStream = new(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, true))
                        using (FileStream destStream = new(backupFilePath, FileMode.Create, FileAccess.Write, FileShare.None, 4096, true))
                        {
                            // The length is forced to zero before copying, so the target holds
                            // exactly the source bytes.
                            destStream.SetLength(0);
                            await sourceStream.CopyToAsync(destStream, ct);
                        }
                        // The original is deleted only after both using blocks have closed their
                        // streams. A failed copy therefore leaves the original in place and is
                        // counted as a failure.
                        File.Delete(filePath);

                        Interlocked.Increment(ref successCount);
                        EnqueueLog($"[치환 성공] {filePath} -> .classpath_eclipse");
                    }
                    catch (Exception ex) { Interlocked.Increment(ref failCount); EnqueueLog($"[치환 실패] ({filePath}): {ex.Message}"); }
                });
            }
            catch (Exception ex) { EnqueueLog($"[작업 중단] {ex.Message}"); }

            sw.Stop();
            EnqueueLog($"--------------------------------------------------\r\n[완료] 성공: {successCount}개, 실패: {failCount}개 ({sw.Elapsed.TotalSeconds:F2}초)\r\n");
            // Called directly so the summary line is drained into the viewer now, before the
            // buttons are re-enabled, instead of waiting for the next tick.
            UiUpdateTimer_Tick(null, EventArgs.Empty);
            LockUI(false);
            // Re-probes the badge, since the renamed files change what DetectIdeState finds.
            DetectIdeState();
        }

        // ==========================================
        // 2. Eclipse 복귀 (.classpath 파일 복원 - 비동기 가속화)
        // ==========================================
        private async void btnApplyEclipse_Click(object? sender, EventArgs e)
        {
            string rootPath = txtDevComponents.Text.Trim();
            string subPath = cmbSubPath.Text.Trim();
            // Target resolution is the same as in btnApplyVSCode_Click.
            string targetDir = string.IsNullOrEmpty(subPath) ? rootPath : Path.Combine(rootPath, subPath);

            if (!Directory.Exists(targetDir)) return;

            SaveIniSettings();
            LockUI(true);
            monacoChangeDevLog.Clear();
            EnqueueLog($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Eclipse 모드 복귀: 비동기 파일 복원 작업 (.classpath_eclipse -> .classpath) 시작...");

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            int successCount = 0, failCount = 0;

            string maxThreadsStr = GlobalConfig.GetIniValue("MAX_PARALLEL_THREADS", GlobalConfig.DEF_MAX_PARALLEL_THREADS);
            int maxThreads = int.TryParse(maxThreadsStr, out int mt) ? mt : 12;
            try
            {
                ParallelOptions parallelOptions = new() { MaxDegreeOfParallelism = maxThreads };

                // This is the reverse pass: each .classpath_eclipse found anywhere below the
                // target is copied back to .classpath in the same folder.
                await Parallel.ForEachAsync(Directory.GetFiles(targetDir, ".classpath_eclipse", SearchOption.AllDirectories), parallelOptions, async (filePath, ct) =>
                {
                    try
                    {
                        string originalClasspathPath = Path.Combine(Path.GetDirectoryName(filePath) ?? "", ".classpath");
                        // An existing .classpath in that folder is deleted before the restore, so
                        // the backup's contents replace it.
                        if (File.Exists(originalClasspathPath)) File.Delete(originalClasspathPath);

                        // 비동기 방식으로 버퍼링된 스트림 복사
                        using (FileStream sourceStream = new(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, true))
                        using (FileStream destStream = new(originalClasspathPath, FileMode.Create, FileAccess.Write, FileShare.None, 4096, true))
                        {
                            destStream.SetLength(0);
                            await sourceStream.CopyToAsync(destStream, ct);
                        }
                        // The backup is removed only after the copy has completed and both streams
                        // are closed.
                        File.Delete(filePath);

                        Interlocked.Increment(ref successCount);
                        EnqueueLog($"[복원 성공] {filePath} -> .classpath");
                    }
                    catch (Exception ex) { Interlocked.Increment(ref failCount); EnqueueLog($"[복원 실패] ({filePath}): {ex.Message}"); }
                });
            }
            catch (Exception ex) { EnqueueLog($"[작업 중단] {ex.Message}"); }

            sw.Stop();
            EnqueueLog($"--------------------------------------------------\r\n[완료] 성공: {successCount}개, 실패: {failCount}개 ({sw.Elapsed.TotalSeconds:F2}초)\r\n");
            UiUpdateTimer_Tick(null, EventArgs.Empty);
            LockUI(false);
            DetectIdeState();
        }

        // ==========================================
        // 3. 라이브러리 Classpath 주입 (Insert - 고성능 비동기 병렬화 & 생태계 최상급 파서)
        // ==========================================
        private async void btnInsertClassPath_Click(object? sender, EventArgs e)
        {
            string rootPath = txtDevComponents.Text.Trim();
            string subPath = cmbSubPath.Text.Trim();
            string targetDir = string.IsNullOrEmpty(subPath) ? rootPath : Path.Combine(rootPath, subPath);

            if (!Directory.Exists(targetDir)) return;

            SaveIniSettings();
            LockUI(true);
            monacoChangeDevLog.Clear();
            EnqueueLog($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] VS Code용 공용 라이브러리 비동기 XML 주입 시작...");

            // Each entry path is formed by plain concatenation with a jar name, so any separator
            // must come from one side or the other. For example, "L:/shared/" plus "x.jar" gives
            // "L:/shared/x.jar".
            string libPathBase = txtLibraryPath.Text.Trim().Replace("\\", "/");
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            // skipCount covers files that already carry the marker and files that already list
            // every required jar.
            int successCount = 0, skipCount = 0, failCount = 0;

            string maxThreadsStr = GlobalConfig.GetIniValue("MAX_PARALLEL_THREADS", GlobalConfig.DEF_MAX_PARALLEL_THREADS);
            int maxThreads = int.TryParse(maxThreadsStr, out int mt) ? mt : 12;
            try
            {
                ParallelOptions parallelOptions = new() { MaxDegreeOfParallelism = maxThreads };

                await Parallel.ForEachAsync(Directory.GetFiles(targetDir, ".classpath", SearchOption.AllDirectories), parallelOptions, async (filePath, ct) =>
                {
                    try
                    {
                        string content = await File.ReadAllTextAsync(filePath, Encoding.UTF8, ct);

                        // A file that already contains the start marker is counted as skipped and
                        // left unchanged, so running the insert twice adds nothing more.
                        if (content.Contains("<!-- VS Code Auto-Injection Start -->"))
                        {
                            Interlocked.Increment(ref skipCount);
                            return;
                        }

                        // LastIndexOf picks the last entry containing kind="con", matched
                        // case-insensitively. A file without one is left alone and is added to
                        // none of the three counters.
                        int conIndex = content.LastIndexOf("kind=\"con\"", StringComparison.OrdinalIgnoreCase);
                        if (conIndex < 0) return;

                        // The end of the container entry's own tag decides: a self-closing tag is
                        // passed by its two characters "/>"; otherwise the explicit closing tag is
                        // used, after any child elements. For example, if "/>" starts at index 140,
                        // the block is inserted at 142.
                        int insertionOffset = content.IndexOf('>', conIndex);
                        // The || short-circuits, so content[insertionOffset - 1] is read only when
                        // a '>' was found. That '>' lies past the ten characters of kind="con", so
                        // the index is never negative.
                        if (insertionOffset < 0 || content[insertionOffset - 1] != '/')
                        {
                            // The search starts at the container attribute, so it finds the first
                            // closing tag after that entry. If there is none, the file is neither
                            // changed nor counted.
                            insertionOffset = content.IndexOf("</classpathentry>", conIndex);
                            if (insertionOffset < 0) return;
                            insertionOffset += "</classpathentry>".Length;
                        }
                        else { insertionOffset += 1; }

                        // Collects every path value already listed, compared case-insensitively,
                        // so a required jar that is already present under any kind is not added
                        // again.
                        HashSet<string> existingJars = new(StringComparer.OrdinalIgnoreCase);
                        string[] srcLines = content.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                        foreach (string raw in srcLines)
                        {
                            string trimmed = raw.Trim();
                            // Only lines whose trimmed text begins with <classpathentry and also
                            // holds path=" on the same line contribute paths.
                            if (trimmed.StartsWith("<classpathentry") && trimmed.Contains("path=\""))
                            {
                                int pathStart = trimmed.IndexOf("path=\"");
                                if (pathStart > -1)
                                {
                                    // The value starts six characters after pathStart, the length
                                    // of path=", and runs to the next quote; an empty value is not
                                    // added. For example, path="lib/a.jar" at index 0 has its
                                    // closing quote at 15, giving Substring(6, 9), which is
                                    // "lib/a.jar".
                                    int pathEnd = trimmed.IndexOf('"', pathStart + 6);
                                    if (pathEnd > pathStart + 6) existingJars.Add(trimmed.Substring(pathStart + 6, pathEnd - (pathStart + 6)));
                                }
                            }
                        }

                        // The new block is framed by the start and end markers, and holds one
                        // kind="lib" line for each required jar that is not yet listed.
                        StringBuilder newBlock = new();
                        newBlock.AppendLine("\t<!-- VS Code Auto-Injection Start -->");
                        int addedCount = 0;
                        foreach (string jarName in GlobalConfig.RequiredNuFrameworkJars)
                        {
                            string fullPath = libPathBase + jarName;
                            if (!existingJars.Contains(fullPath))
                            {
                                newBlock.AppendLine($"\t<classpathentry kind=\"lib\" path=\"{fullPath}\"/>");
                                addedCount++;
                            }
                        }
                        newBlock.AppendLine("\t<!-- VS Code Auto-Injection End -->");

                        // When every required jar is already present, the built block is discarded
                        // and the file is counted as skipped without being written.
                        if (addedCount == 0)
                        {
                            Interlocked.Increment(ref skipCount);
                            return;
                        }

                        string modifiedContent = content.Insert(insertionOffset, newBlock.ToString());
                        string[] finalLines = modifiedContent.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                        // After the insert, every blank or whitespace-only line in the whole file
                        // is dropped and the lines are rejoined with CRLF. This also normalises
                        // the file's own blank lines and LF endings, and the result has no
                        // trailing line break.
                        modifiedContent = string.Join("\r\n", finalLines.Where(line => !string.IsNullOrWhiteSpace(line)));

                        // Encoding.UTF8 writes a byte-order mark, so the rewritten file starts
                        // with one even if the original did not.
                        await File.WriteAllTextAsync(filePath, modifiedContent, Encoding.UTF8, ct);
                        Interlocked.Increment(ref successCount);
                        EnqueueLog($"[블록 주입 성공] {filePath} (신규 {addedCount}개 추가 및 XML 정리 완벽)");
                    }
                    catch (Exception ex) { Interlocked.Increment(ref failCount); EnqueueLog($"[블록 주입 실패] ({filePath}): {ex.Message}"); }
                });
            }
            catch (Exception ex) { EnqueueLog($"[작업 중단] {ex.Message}"); }

            sw.Stop();
            EnqueueLog($"--------------------------------------------------\r\n[완료] 주입: {successCount}, 스킵: {skipCount}, 실패: {failCount} ({sw.Elapsed.TotalSeconds:F2}초)\r\n");
            UiUpdateTimer_Tick(null, EventArgs.Empty);
            LockUI(false);
            DetectIdeState();
        }

        // ==========================================
        // 4. 라이브러리 Classpath 삭제 (Remove - 고성능 비동기 병렬화)
        // ==========================================
        private async void btnRemoveClassPath_Click(object? sender, EventArgs e)
        {
            string rootPath = txtDevComponents.Text.Trim();
            string subPath = cmbSubPath.Text.Trim();
            string targetDir = string.IsNullOrEmpty(subPath) ? rootPath : Path.Combine(rootPath, subPath);

            if (!Directory.Exists(targetDir)) return;

            SaveIniSettings();
            LockUI(true);
            monacoChangeDevLog.Clear();
            EnqueueLog($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] VS Code용 자동 주입 블록 비동기 정밀 수거 시작...");

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            int successCount = 0, skipCount = 0, failCount = 0;

            string maxThreadsStr = GlobalConfig.GetIniValue("MAX_PARALLEL_THREADS", GlobalConfig.DEF_MAX_PARALLEL_THREADS);
            int maxThreads = int.TryParse(maxThreadsStr, out int mt) ? mt : 12;
            try
            {
                ParallelOptions parallelOptions = new() { MaxDegreeOfParallelism = maxThreads };

                await Parallel.ForEachAsync(Directory.GetFiles(targetDir, ".classpath", SearchOption.AllDirectories), parallelOptions, async (filePath, ct) =>
                {
                    try
                    {
                        string content = await File.ReadAllTextAsync(filePath, Encoding.UTF8, ct);
                        string startMarker = "<!-- VS Code Auto-Injection Start -->";
                        string endMarker = "<!-- VS Code Auto-Injection End -->";

                        // An ordinal search finds the first start marker. A file without one is
                        // counted as skipped.
                        int startIdx = content.IndexOf(startMarker, StringComparison.Ordinal);
                        if (startIdx < 0)
                        {
                            Interlocked.Increment(ref skipCount);
                            return;
                        }

                        // The end marker is searched for only from the start marker onward, so an
                        // earlier end marker is ignored. A start marker with no following end
                        // leaves the file untouched and counted as skipped.
                        int endIdx = content.IndexOf(endMarker, startIdx, StringComparison.Ordinal);
                        if (endIdx < 0)
                        {
                            Interlocked.Increment(ref skipCount);
                            return;
                        }

                        // After this step, endIdx points just past the 35-character end marker.
                        // For example, a start at 200 and an end marker at 500 give endIdx 535,
                        // and 335 characters are removed. Only the first marked block in a file is
                        // removed per run.
                        endIdx += endMarker.Length;

                        // The tab before the start marker and the line break after the end marker
                        // remain after the removal; that leftover line holds only whitespace, so
                        // the filter below removes it.
                        string modifiedContent = content.Remove(startIdx, endIdx - startIdx);
                        string[] finalLines = modifiedContent.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                        // The same normalisation as in the insert handler applies: whitespace-only
                        // lines are dropped, lines are joined with CRLF, and no trailing break is
                        // kept.
                        modifiedContent = string.Join("\r\n", finalLines.Where(line => !string.IsNullOrWhiteSpace(line)));

                        await File.WriteAllTextAsync(filePath, modifiedContent, Encoding.UTF8, ct);
                        Interlocked.Increment(ref successCount);
                        EnqueueLog($"[블록 수거 성공] {filePath} (빈 줄 봉합 완료)");
                    }
                    catch (Exception ex) { Interlocked.Increment(ref failCount); EnqueueLog($"[블록 수거 실패] ({filePath}): {ex.Message}"); }
                });
            }
            catch (Exception ex) { EnqueueLog($"[작업 중단] {ex.Message}"); }

            sw.Stop();
            EnqueueLog($"--------------------------------------------------\r\n[완료] 수거: {successCount}, 스킵: {skipCount}, 실패: {failCount} ({sw.Elapsed.TotalSeconds:F2}초)\r\n");
            UiUpdateTimer_Tick(null, EventArgs.Empty);
            LockUI(false);
            DetectIdeState();
        }

        /// <summary>
        /// Scans every .project file below the target. Plain Contains checks decide what is
        /// missing, so the builder or nature name counts as present wherever it appears in the
        /// file.
        /// </summary>
        private async void btnInjectJavaNature_Click(object? sender, EventArgs e)
        {
            string rootPath = txtDevComponents.Text.Trim();
            string subPath = cmbSubPath.Text.Trim();
            string targetDir = string.IsNullOrEmpty(subPath) ? rootPath : Path.Combine(rootPath, subPath);

            if (!Directory.Exists(targetDir)) return;

            SaveIniSettings();
            LockUI(true);
            monacoChangeDevLog.Clear();
            EnqueueLog($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] 이클립스 .project 자바 네이처 속성 비동기 자가 치유(Healing) 시작...");

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            int successCount = 0, skipCount = 0, failCount = 0;

            string maxThreadsStr = GlobalConfig.GetIniValue("MAX_PARALLEL_THREADS", GlobalConfig.DEF_MAX_PARALLEL_THREADS);
            int maxThreads = int.TryParse(maxThreadsStr, out int mt) ? mt : 12;
            try
            {
                ParallelOptions parallelOptions = new() { MaxDegreeOfParallelism = maxThreads };

                await Parallel.ForEachAsync(Directory.GetFiles(targetDir, ".project", SearchOption.AllDirectories), parallelOptions, async (filePath, ct) =>
                {
                    try
                    {
                        string xml = await File.ReadAllTextAsync(filePath, Encoding.UTF8, ct);
                        bool hasBuilder = xml.Contains("org.eclipse.jdt.core.javabuilder");
                        bool hasNature = xml.Contains("org.eclipse.jdt.core.javanature");

                        // A file that has both names is counted as skipped and is not rewritten.
                        if (hasBuilder && hasNature)
                        {
                            Interlocked.Increment(ref skipCount);
                            return;
                        }

                        string newXml = xml;
                        if (!hasBuilder)
                        {
                            // The builder command is inserted straight after the first <buildSpec>
                            // opening tag, ahead of any existing builders. Without that tag,
                            // nothing is added for the builder.
                            int buildSpecStart = newXml.IndexOf("<buildSpec>");
                            if (buildSpecStart > -1)
                            {
                                string builderBlock = "\n\t\t<buildCommand>\n\t\t\t<name>org.eclipse.jdt.core.javabuilder</name>\n\t\t\t<arguments>\n\t\t\t</arguments>\n\t\t</buildCommand>";
                                newXml = newXml.Insert(buildSpecStart + "<buildSpec>".Length, builderBlock);
                            }
                        }

                        if (!hasNature)
                        {
                            // The nature search runs on newXml, so its index already accounts for
                            // any builder text inserted above. The nature goes first inside
                            // <natures>.
                            int naturesStart = newXml.IndexOf("<natures>");
                            if (naturesStart > -1)
                            {
                                string natureBlock = "\n\t\t<nature>org.eclipse.jdt.core.javanature</nature>";
                                newXml = newXml.Insert(naturesStart + "<natures>".Length, natureBlock);
                            }
                        }

                        await File.WriteAllTextAsync(filePath, newXml, Encoding.UTF8, ct);
                        Interlocked.Increment(ref successCount);
                        EnqueueLog($"[네이처 복원 성공] {filePath}");
                    }
                    catch (Exception ex) { Interlocked.Increment(ref failCount); EnqueueLog($"[네이처 복원 실패] ({filePath}): {ex.Message}"); }
                });
            }
            catch (Exception ex) { EnqueueLog($"[작업 중단] {ex.Message}"); }

            sw.Stop();
            EnqueueLog($"--------------------------------------------------\r\n[완료] 성공: {successCount}, 스킵: {skipCount}, 실패: {failCount} ({sw.Elapsed.TotalSeconds:F2}초)\r\n");
            // Flushes the summary immediately, as the other handlers do, before the controls are
            // unlocked.
            UiUpdateTimer_Tick(null, EventArgs.Empty);
            LockUI(false);
        }

        private void LoadSubPathHistory()
        {
            // History is stored as one '|'-separated string, and empty pieces are dropped; for
            // example, "a||b" yields the items a and b.
            string historyStr = GlobalConfig.GetIniValue("ANT_SUBPATH_HISTORY", "");
            cmbSubPath.Items.Clear();
            if (!string.IsNullOrEmpty(historyStr))
            {
                cmbSubPath.Items.AddRange(historyStr.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            }
            // The first history entry becomes the selection whenever the list is not empty.
            if (cmbSubPath.Items.Count > 0) cmbSubPath.SelectedIndex = 0;
            // Called explicitly, so the badge is refreshed even when there is no history.
            DetectIdeState();
        }

        private async void DetectIdeState()
        {
            // The earlier probe's token is cancelled before the new one is created. That task's
            // result is then dropped at the token check before SetBadgeStatus, or it ends through
            // the TaskCanceledException catch.
            _detectCts?.Cancel();
            _detectCts = new CancellationTokenSource();
            CancellationToken token = _detectCts.Token;

            // The badge switches to its checking text at once on the UI thread, before any disk
            // access.
            SetBadgeStatus("⏳ 상태 확인 중...", Color.DarkGoldenrod, Color.LightYellow);
            string rootPath = txtDevComponents.Text.Trim();
            string subPath = cmbSubPath.Text.Trim();
            string targetDir = string.IsNullOrEmpty(subPath) ? rootPath : Path.Combine(rootPath, subPath);

            // A missing target sets the no-path badge synchronously; no background task is
            // started.
            if (!Directory.Exists(targetDir))
            {
                SetBadgeStatus("⚪ 경로 없음", Color.Gray, Color.WhiteSmoke);
                return;
            }

            try
            {
                // Task.Run receives the token, so a probe cancelled before the task starts never
                // runs its body; the resulting TaskCanceledException is caught below.
                var result = await Task.Run(() =>
                {
                    // A .classpath directly in the target folder is preferred. Otherwise the first
                    // one the enumeration yields anywhere below is used, and enumeration errors
                    // are swallowed.
                    string filePath = Path.Combine(targetDir, ".classpath");
                    if (!File.Exists(filePath))
                    {
                        try
                        {
                            foreach (string f in Directory.EnumerateFiles(targetDir, ".classpath", SearchOption.AllDirectories))
                            {
                                if (token.IsCancellationRequested) return ("⚪ 취소됨", Color.Gray, Color.WhiteSmoke);
                                filePath = f;
                                break;
                            }
                        }
                        catch { }
                    }

                    if (token.IsCancellationRequested) return ("⚪ 취소됨", Color.Gray, Color.WhiteSmoke);

                    if (File.Exists(filePath))
                    {
                        try
                        {
                            // 💡 다른 프로세스(예: 이클립스)가 핸들을 물고 있어도 안전하게 읽기 위해 ReadWrite 공유 지연 방식을 사용합니다.
                            string text;
                            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            using (var sr = new StreamReader(fs, Encoding.UTF8))
                            {
                                text = sr.ReadToEnd();
                            }

                            // The shorter marker text matches either injection marker. A readable
                            // file without it gets the other mode's label, so the badge reflects
                            // only the one chosen file.
                            if (text.Contains("VS Code Auto-Injection")) return ("🟦 Current: VS Code", Color.DodgerBlue, Color.AliceBlue);
                            return ("🟪 Current: Eclipse", Color.Purple, Color.Lavender);
                        }
                        catch { return ("⚪ 읽기 오류", Color.Gray, Color.WhiteSmoke); }
                    }
                    else
                    {
                        // With no .classpath found at all, any .classpath_eclipse below the target
                        // means the renamed mode; none at all gives the unknown badge.
                        try
                        {
                            foreach (string bakFile in Directory.EnumerateFiles(targetDir, ".classpath_eclipse", SearchOption.AllDirectories))
                            {
                                if (token.IsCancellationRequested) return ("⚪ 취소됨", Color.Gray, Color.WhiteSmoke);
                                return ("🟦 Current: VS Code", Color.DodgerBlue, Color.AliceBlue);
                            }
                        }
                        catch { }
                        return ("⚪ Unknown (파일없음)", Color.Gray, Color.WhiteSmoke);
                    }
                }, token);

                // The result is applied only if no newer probe has replaced this one in the
                // meantime.
                if (!token.IsCancellationRequested)
                {
                    SetBadgeStatus(result.Item1, result.Item2, result.Item3);
                }
            }
            catch (TaskCanceledException)
            {
                // 취소됨
            }
            catch
            {
                // Any failure other than cancellation shows the error badge.
                SetBadgeStatus("⚪ 오류 발생", Color.Gray, Color.WhiteSmoke);
            }
        }

        private void SetBadgeStatus(string text, Color foreColor, Color backColor)
        {
            // When called from a non-UI thread, the method re-posts itself through BeginInvoke and
            // returns; the label is updated when the posted call runs.
            if (lblIdeStatusBadge.InvokeRequired)
            {
                lblIdeStatusBadge.BeginInvoke(new Action(() => SetBadgeStatus(text, foreColor, backColor)));
                return;
            }
            lblIdeStatusBadge.Text = text;
            lblIdeStatusBadge.ForeColor = foreColor;

            // When the parent is a JeusSeverManagerForm whose back colour has a red channel under
            // 100, the passed backColor is ignored and a fixed dark shade is chosen from the text.
            // For example, a form colour of (30, 30, 30) gives (30, 45, 60) for the VS Code label.
            if (ParentForm is JeusSeverManagerForm form && form.BackColor.R < 100) // 다크 모드 시
            {
                if (text.Contains("VS Code")) lblIdeStatusBadge.BackColor = Color.FromArgb(30, 45, 60);
                else if (text.Contains("Eclipse")) lblIdeStatusBadge.BackColor = Color.FromArgb(50, 30, 50);
                else lblIdeStatusBadge.BackColor = Color.FromArgb(45, 45, 48);
            }
            else
            {
                lblIdeStatusBadge.BackColor = backColor;
            }
        }

        private void cmbSubPath_TextChanged(object? sender, EventArgs e)
        {
            // Every text change, including each keystroke, starts a new probe and cancels the one
            // before it.
            DetectIdeState();
        }

        // ==========================================
        // 버튼 마우스 호버 이벤트 핸들러 (상황별 설명)
        // ==========================================
        private void Btn_MouseEnter(object? sender, EventArgs e)
        {
            // The help text is picked by reference comparison with the five action buttons. Any
            // other sender leaves the text as it is, but the colour below is still applied.
            if (sender == btnApplyVSCode)
                lblHelpDesc.Text = "💡 안내: .classpath 파일을 은닉(.classpath_eclipse)하여 VS Code가 자체 환경을 재구성하게 유도합니다.";
            else if (sender == btnApplyEclipse)
                lblHelpDesc.Text = "💡 안내: 은닉되었던 .classpath_eclipse 파일을 원본으로 복원하여 이클립스 환경을 정상화합니다.";
            else if (sender == btnInjectJavaNature)
                lblHelpDesc.Text = "💡 안내: 이클립스에서 톱니바퀴 마크가 뜨지 않을 때 .project 파일에 Java Nature를 강제 주입하여 복구합니다.";
            else if (sender == btnInsertClassPath)
                lblHelpDesc.Text = "💡 안내: VS Code 오류 해결을 위해 .classpath 뼈대 내부에 원내 공유 라이브러리(nU Framework) JAR 경로들을 비파괴 방식으로 일괄 주입합니다.";
            else if (sender == btnRemoveClassPath)
                lblHelpDesc.Text = "💡 안내: 일괄 주입되었던 공용 JAR 블록을 정밀 제거합니다. (수동 설정 라이브러리는 보존)";

            lblHelpDesc.ForeColor = Color.FromArgb(0, 120, 215);
        }

        private void Btn_MouseLeave(object? sender, EventArgs e)
        {
            // Restores the same text and colour that InitializeComponent sets.
            lblHelpDesc.Text = "💡 작업할 버튼 위에 마우스를 올리면 상세 설명이 표시됩니다.";
            lblHelpDesc.ForeColor = Color.DimGray;
        }

        private void btnClearLog_Click(object? sender, EventArgs e)
        {
            // The queue is drained first, so pending lines are not painted back by the next timer
            // tick after the viewer is cleared.
            while (logQueue.TryDequeue(out _)) { }
            monacoChangeDevLog.Clear();
        }

        private void btnCopyLog_Click(object? sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so the copy and its confirmation happen
            // only when the viewer holds text.
            if (!string.IsNullOrEmpty(monacoChangeDevLog.EditorText))
            {
                Clipboard.SetText(monacoChangeDevLog.EditorText);
                MessageBox.Show("로그가 클립보드에 복사되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
