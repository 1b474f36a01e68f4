/*
 * A Windows Forms control that scans every .xfdl, .xjs and .xml file under the configured webapps
 * folder for a keyword, lists the matching lines in a grid, previews the code around a selected
 * match in a Monaco editor, and copies an include statement for a double-clicked file. A search
 * runs the file scan on a background task that pushes results into a concurrent queue, while the
 * UI thread drains that queue every 300 ms, then sorts and binds the collected list. Selecting a
 * row re-reads that file from disk to build the preview. The service-prefix map used by
 * double-click is rebuilt at the start of each search, so before any search it is empty and the
 * folder-based include is used.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;

namespace JeusManager
{
    /// <summary>
    /// Keeps no scan state between searches apart from the bound result list and the service map;
    /// each search replaces both.
    /// </summary>
    public class UcSourceFinder : UserControl
    {
        private IContainer components;
        private Panel pnlHeaderCard;
        private Label lblTitle;
        private TextBox txtKeyword;
        private Button btnSearch;
        private Button btnOpenManual;
        private CheckBox chkUseRegex;
        private CheckBox chkDefOnly;
        private Panel pnlSpacer;
        private Panel pnlGridCard;
        private Panel pnlStatusBar;
        private Label lblStatus;
        private Panel pnlLeftGrid;
        private Panel pnlRightPreview;
        private DataGridView dgvResults;
        private Panel pnlPreviewHeader;
        private Label lblPreviewTitle;
        private MonacoEditorView monacoPreview;
        private DataGridViewTextBoxColumn colFileName;
        private DataGridViewTextBoxColumn colLine;
        private DataGridViewTextBoxColumn colText;
        private DataGridViewTextBoxColumn colPath;
        private LiveSplitterControl liveSplitterControl1;

        /// <summary>
        /// Keys are service directories relative to the webapps folder, in the normalized form made
        /// by LoadServiceMappings; values are the include prefixes. Lookups ignore case, so
        /// "SVC\Common" and "svc\common" are one key.
        /// </summary>
        private readonly Dictionary<string, string> _serviceMappings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public UcSourceFinder()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.DesignMode)
            {
                liveSplitterControl1.TargetControl = pnlLeftGrid;
            }
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(btnOpenManual, "XPLATFORM 9.2 공식 API 레퍼런스 가이드(CHM)를 엽니다.");
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Checks DesignMode so the designer never reads configuration files.
            if (this.Visible && !this.DesignMode)
            {
                // 표시 시 Global.ini 동적 로딩
                GlobalConfig.LoadIni();
                string targetDir = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps");
                
                // 설정 탭에서 동적으로 WEBAPPS_PATH 경로를 읽어 타이틀에 자동 반영
                lblTitle.Text = "🔍 XPLATFORM 전역 소스 검색  (" + targetDir + " 내부 병렬 초고속 스캔)";
            }
        }

        public void ReloadTheme(bool isDark)
        {
            monacoPreview.Theme = isDark ? MonacoTheme.vs_dark : MonacoTheme.vs;
        }

        private void LoadServiceMappings(string webappsPath)
        {
            _serviceMappings.Clear();
            // With no typedef file the mapping stays empty, and double-click falls back to the
            // folder-based include.
            foreach (var svc in GlobalConfig.ReadTypedefServices(webappsPath))
            {
                // Normalizes to the form compared against relative directories, e.g.
                // "./svc/common/" becomes "svc\common" (on this platform "svc/common").
                string url = svc.Value.Replace("./", "").Replace('/', Path.DirectorySeparatorChar).TrimEnd(Path.DirectorySeparatorChar);
                // The indexer is used rather than Add, so when two services share one directory
                // the later entry replaces the earlier one instead of throwing.
                _serviceMappings[url] = svc.Key;
            }
        }

        private void InitializeGridOnce()
        {
            if (dgvResults.Columns.Count > 0) return;
        }

        // ==========================================================
        // 1. 엔터키 & 버튼) 실시간 초고속 병렬 전역 스캔
        // ==========================================================
        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps the Enter key from reaching the text box. PerformClick sends
            // Enter through the button's own handler, so it does nothing while the button is
            // disabled during a scan.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnSearch.PerformClick();
            }
        }

        private async void btnSearch_Click(object sender, EventArgs e)
        {
            InitializeGridOnce();
            // Trimming makes a keyword of only spaces count as empty.
            string keyword = txtKeyword.Text.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                MessageBox.Show("검색할 변수명이나 함수명, 또는 키워드를 입력해주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string targetDir = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps");
            if (!Directory.Exists(targetDir))
            {
                MessageBox.Show($"웹앱(webapps) 소스 폴더가 존재하지 않습니다.\n{targetDir}\n\n'설정' 탭에서 WEBAPPS_PATH 경로가 올바른지 확인해주세요.", "경로 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The button stays disabled until the finally block, so a second scan cannot start
            // while one is still running.
            btnSearch.Enabled = false;
            btnSearch.Text = "검색 중...";
            dgvResults.DataSource = null;
            monacoPreview.Clear();
            
            lblStatus.Text = $"🔍 '{targetDir}' 내부를 스캔하고 있습니다...";
            lblStatus.ForeColor = Color.MediumSeaGreen;

            // Worker threads touch only the concurrent queue; allResults is read and written only
            // on the UI thread after each await.
            List<SearchResult> allResults = new List<SearchResult>();
            ConcurrentQueue<SearchResult> resultQueue = new ConcurrentQueue<SearchResult>();

            try
            {
                // The map is rebuilt before the scan so a double-click on any result from this
                // search uses the typedef data read now.
                await Task.Run(() => LoadServiceMappings(targetDir));

                Task searchTask = Task.Run(() => SearchInFiles(targetDir, keyword, resultQueue));

                // Each 300 ms await resumes on the UI thread, so the drain and the label update
                // need no locking; the running count shown is the number of items drained so far.
                while (!searchTask.IsCompleted)
                {
                    await Task.Delay(300);
                    while (resultQueue.TryDequeue(out var res))
                    {
                        allResults.Add(res);
                    }
                    lblStatus.Text = $"🔍 스캔 진행 중... (현재 {allResults.Count}건 발견 - 끝날 때까지 잠시만 기다려주세요)";
                }
                // Awaiting the finished task rethrows any exception from SearchInFiles, such as an
                // invalid regex pattern, into the catch below.
                await searchTask;

                // Results enqueued after the last poll but before the task completed are collected
                // by this final drain.
                while (resultQueue.TryDequeue(out var res))
                {
                    allResults.Add(res);
                }

                lblStatus.Text = "⏳ 스캔 완료! 데이터를 보기 좋게 정렬하고 있습니다...";
                lblStatus.ForeColor = Color.DarkOrange;
                await Task.Run(() => allResults.Sort((a, b) =>
                {
                    int fileCompare = string.Compare(a.FileName, b.FileName, StringComparison.OrdinalIgnoreCase);
                    if (fileCompare == 0) fileCompare = a.LineNumber.CompareTo(b.LineNumber);
                    return fileCompare;
                }));

                dgvResults.DataSource = allResults;
                // With no row selected, the SelectionChanged handler sees an unselected current
                // row and leaves the preview empty.
                dgvResults.ClearSelection();
                monacoPreview.Clear();

                if (allResults.Count > 0)
                {
                    lblStatus.Text = $"✅ 검색 완료: 총 {allResults.Count}건이 발견되었습니다. (더블클릭 시 include 구문 복사)";
                    lblStatus.ForeColor = Color.FromArgb(0, 102, 204);
                }
                else
                {
                    lblStatus.Text = "결과가 없습니다. (해당 키워드를 찾지 못함)";
                    lblStatus.ForeColor = Color.DimGray;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("검색 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lblStatus.Text = "검색 중단됨";
            }
            finally
            {
                // Runs on success, error and empty results alike, so the button is always
                // re-enabled.
                btnSearch.Enabled = true;
                btnSearch.Text = "🚀 전역 스캔 시작";
            }
        }

        /// <summary>
        /// Runs on a worker thread and reports each matching line by enqueuing a SearchResult;
        /// nothing is returned. Lines that start with a comment marker are never matched.
        /// </summary>
        private void SearchInFiles(string targetDirectory, string keyword, ConcurrentQueue<SearchResult> queue)
        {
            // 대상 확장자(.xfdl/.xjs/.xml)만 스캔
            HashSet<string> validExtensions = new HashSet<string>() { ".xfdl", ".xjs", ".xml" };

            // The enumeration is lazy, so files are discovered while Parallel.ForEach consumes
            // them; lowering the extension lets ".XJS" match as well.
            var files = Directory.EnumerateFiles(targetDirectory, "*.*", SearchOption.AllDirectories)
                                 .Where(f => validExtensions.Contains(Path.GetExtension(f).ToLower()));

            // Both options are read once, so changing the checkboxes during a scan does not affect
            // it.
            bool useRegex = chkUseRegex.Checked;
            bool defOnly = chkDefOnly.Checked;
            Regex regex = null;

            // Definition mode takes priority over the regex option, and the keyword is escaped, so
            // regex characters in it are matched literally.
            if (defOnly)
            {
                // 함수/변수 정의 부위에만 압축 대응 정규식 패턴 반영
                string escapedKeyword = Regex.Escape(keyword);
                // For keyword "fnSave" this matches "function fnSave(", "var fnSave", "fnSave =
                // function" and "this.fnSave=new", but not "fnSaveAll" or a plain call
                // "fnSave();".
                string defPattern = $@"\b(?:function\s+{escapedKeyword}\b|var\s+{escapedKeyword}\b|{escapedKeyword}\s*=\s*(?:function|new)\b)";
                regex = new Regex(defPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            }
            else if (useRegex)
            {
                // The user's text is the pattern as typed; an invalid pattern throws here, before
                // any file is read.
                regex = new Regex(keyword, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            }

            // 동적 스레드 설정 (안전 폴백: 4)
            int maxThreads = 4;
            // A missing, non-numeric, zero or negative setting leaves the limit at 4.
            if (int.TryParse(GlobalConfig.GetIniValue("MAX_PARALLEL_THREADS", "4"), out int threads) && threads > 0)
            {
                maxThreads = threads;
            }

            var pOptions = new ParallelOptions { MaxDegreeOfParallelism = maxThreads };

            // I/O 한계를 극복하도록 수백 개 파일 격벽 스캔
            Parallel.ForEach(files, pOptions, (file) =>
            {
                try
                {
                    // 파일별 동적 물리 인코딩 대응
                    Encoding enc = GlobalConfig.GetStandardEncoding(file);
                    // The whole file is read into memory with the encoding chosen for that file.
                    string[] lines = File.ReadAllLines(file, enc);

                    bool isXfdl = file.EndsWith(".xfdl", StringComparison.OrdinalIgnoreCase);
                    // Stays -1 until the first line containing "<Script"; only that first
                    // occurrence is used as the base.
                    int scriptStartIndex = -1;

                    for (int i = 0; i < lines.Length; i++)
                    {
                        string line = lines[i];

                        // 주석문만 포함된 행 스킵
                        string trimmed = line.TrimStart();
                        // A skipped line is neither matched nor checked for the script tag.
                        if (trimmed.StartsWith("//") ||
                            trimmed.StartsWith("/*") ||
                            trimmed.StartsWith("*") ||
                            trimmed.StartsWith("<!--"))
                        {
                            continue;
                        }

                        // <Script 태그 바로 밑부터 카운팅
                        if (isXfdl)
                        {
                            if (scriptStartIndex == -1 && line.Contains("<Script", StringComparison.OrdinalIgnoreCase)) 
                                scriptStartIndex = i;
                        }

                        // Regex 또는 대소문자 구분 없는 전역 문자열 매칭
                        bool isMatch = false;
                        // regex is non-null in this branch because exactly these two options build
                        // it above.
                        if (defOnly || useRegex)
                        {
                            isMatch = regex.IsMatch(line);
                        }
                        else
                        {
                            isMatch = line.Contains(keyword, StringComparison.OrdinalIgnoreCase);
                        }

                        if (isMatch)
                        {
                            // Example: the script tag on index 10 and a match on index 15 give 15
                            // - 10 = 5, so the line just below the tag counts as 1. Matches on or
                            // above the tag, and in other file types, keep the 1-based physical
                            // number.
                            int relativeLine = i + 1;
                            if (isXfdl && scriptStartIndex != -1 && i > scriptStartIndex)
                            {
                                // UX Studio 스크립트 기준 줄 번호 보정
                                relativeLine = i - scriptStartIndex;
                            }

                            // The grid shows LineNumber, while the preview uses PhysicalLineNumber
                            // to locate the line in the file.
                            queue.Enqueue(new SearchResult
                            {
                                FileName = Path.GetFileName(file),
                                LineNumber = relativeLine,       // 보정 에디터행 라인
                                PhysicalLineNumber = i + 1,      // 실제 물리 라인행
                                MatchedText = line.Trim(),
                                FullPath = file
                            });
                        }
                    }
                }
                catch { }
            });
        }

        // ==========================================================
        // 2. 우측 미리보기 Monaco 에디터 연결 및 코드 함수 전체 블록 구동
        // ==========================================================
        private async void dgvResults_SelectionChanged(object sender, EventArgs e)
        {
            // Covers the empty grid and the state after ClearSelection, where a current row may
            // exist but is not selected.
            if (dgvResults.CurrentRow == null || !dgvResults.CurrentRow.Selected)
            {
                monacoPreview.Clear();
                return;
            }

            var rowData = dgvResults.CurrentRow.DataBoundItem as SearchResult;
            if (rowData == null) return;

            string fullPath = rowData.FullPath;
            string matchedText = rowData.MatchedText;
            int lineNum = rowData.PhysicalLineNumber;

            // If the file has gone since the scan, the current preview is left unchanged.
            if (!File.Exists(fullPath)) return;

            try
            {
                Encoding enc = GlobalConfig.GetStandardEncoding(fullPath);
                // The file is read again rather than cached from the scan, so the preview shows
                // the file as it is now.
                string[] allLines = await Task.Run(() => File.ReadAllLines(fullPath, enc));
                // A row selected while the file was read has its own read and preview.
                if (dgvResults.CurrentRow?.DataBoundItem != rowData) return;
                int targetIndex = lineNum - 1;

                // A window of 15 lines each side, clamped to the file; a match at index 5 in a
                // 12-line file shows indexes 0 to 11.
                int startIndex = Math.Max(0, targetIndex - 15);
                int endIndex = Math.Min(allLines.Length - 1, targetIndex + 15);

                // 함수 선언부 라인이 감지될 경우 { } 중괄호 대칭을 자동 파싱해 선언 전체 코드 표시
                bool defOnlyMode = chkDefOnly.Checked;
                // The whole-block view applies only in definition mode and only when the matched
                // line contains the word function; a match such as "x = new Foo()" gets the plain
                // window.
                bool isFunctionDef = defOnlyMode && Regex.IsMatch(matchedText, @"\bfunction\b", RegexOptions.IgnoreCase);

                if (isFunctionDef)
                {
                    // Counts are cumulative from the match line. For "function a() {", "if (x) {
                    // y(); }", "}" the totals go (1,0), (2,1), (2,2), so the block ends on the
                    // third line.
                    int openBraceCount = 0;
                    int closeBraceCount = 0;
                    int endBraceIndex = targetIndex;
                    bool foundFirstBrace = false;

                    // 아래로 스캔하며 대칭 닫힘 지점 탐색
                    for (int i = targetIndex; i < allLines.Length; i++)
                    {
                        string currentLine = allLines[i];
                        openBraceCount += currentLine.Count(c => c == '{');
                        closeBraceCount += currentLine.Count(c => c == '}');

                        if (openBraceCount > 0)
                        {
                            foundFirstBrace = true;
                        }

                        if (foundFirstBrace && openBraceCount == closeBraceCount)
                        {
                            endBraceIndex = i;
                            break;
                        }
                    }

                    // With no opening brace found down to the end of the file, the view shows up
                    // to 30 lines after the match.
                    if (!foundFirstBrace)
                    {
                        endBraceIndex = Math.Min(allLines.Length - 1, targetIndex + 30);
                    }

                    // 수천 라인 폭주 보호책 (최대 1,000줄 제한)
                    if (endBraceIndex - targetIndex > 1000)
                    {
                        endBraceIndex = targetIndex + 1000;
                    }

                    // 상단 해당 함수 주석 블록도 함께 위로 붙여 표시
                    int topIndex = targetIndex;
                    bool foundEndTag = false;
                    for (int i = targetIndex - 1; i >= 0; i--)
                    {
                        string up = allLines[i].Trim();
                        if (string.IsNullOrEmpty(up))
                        {
                            topIndex = i; continue;
                        }
                        if (up.EndsWith("*/"))
                        {
                            foundEndTag = true;
                            topIndex = i;
                            if (up.StartsWith("/*")) foundEndTag = false;
                            continue;
                        }
                        if (foundEndTag)
                        {
                            topIndex = i;
                            if (up.StartsWith("/*")) foundEndTag = false;
                            continue;
                        }
                        if (up.StartsWith("//") || up.StartsWith("*"))
                        {
                            topIndex = i; continue;
                        }
                        break;
                    }
                    startIndex = topIndex;
                    endIndex = endBraceIndex;
                }

                // Monaco 에디터 확장자별 구문 하이라이팅 대응
                string ext = Path.GetExtension(fullPath).ToLowerInvariant();
                // A function block is shown with script highlighting even when it comes from an
                // .xfdl file.
                if (ext == ".xjs" || isFunctionDef)
                {
                    monacoPreview.Language = MonacoLanguage.xjs;
                }
                else if (ext == ".xfdl")
                {
                    monacoPreview.Language = MonacoLanguage.xfdl;
                }
                else
                {
                    monacoPreview.Language = MonacoLanguage.xml;
                }

                // 출력 텍스트 조립
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"// 📂 파일: {rowData.FileName} (UX Studio Line: {rowData.LineNumber} / 실제 물리 Line: {rowData.PhysicalLineNumber})");
                sb.AppendLine(@"// --------------------------------------------------------------------------------");

                for (int i = startIndex; i <= endIndex; i++)
                {
                    // 해당 매칭 라인엔 '▶' 기호로 마커 표시
                    string arrow = (i == targetIndex) ? "▶ " : "  ";
                    string lineNumberStr = (i + 1).ToString().PadLeft(5, ' ') + " | ";

                    sb.AppendLine(arrow + lineNumberStr + allLines[i]);
                }

                monacoPreview.EditorText = sb.ToString();
            }
            catch (Exception ex)
            {
                // Read errors are shown in the editor instead of a dialog, so moving through rows
                // is not interrupted.
                monacoPreview.EditorText = "// 미리보기 렌더링 오류: " + ex.Message;
            }
        }

        // ==========================================================
        // 3. 더블클릭 시 가변 include 구문 자동 클립보드 복사 로직
        // ==========================================================
        private async void dgvResults_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives row index -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                var rowData = dgvResults.Rows[e.RowIndex].DataBoundItem as SearchResult;
                if (rowData == null) return;

                string fullPath = rowData.FullPath;
                string webappsPath = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps");

                try
                {
                    string includeStatement;
                    string fileName = Path.GetFileName(fullPath);

                    // Example: webapps folder "C:\w" and file "C:\w\svc\common\a.xjs" give
                    // relative path "svc\common\a.xjs" and directory "svc\common".
                    if (fullPath.StartsWith(webappsPath, StringComparison.OrdinalIgnoreCase))
                    {
                        string relativePath = fullPath.Substring(webappsPath.Length).TrimStart('\\', '/');
                        string dirPath = Path.GetDirectoryName(relativePath) ?? "";

                        string foundPrefix = null;
                        // The longest matching key wins, so with "svc" and "svc\sub" a file in
                        // svc\sub\x uses the prefix of "svc\sub". The match ends at a folder
                        // boundary, so "svc" does not match "svc2".
                        var matchingKeys = _serviceMappings.Keys.Where(k => (dirPath + Path.DirectorySeparatorChar).StartsWith(k + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)).OrderByDescending(k => k.Length);
                        var firstMatch = matchingKeys.FirstOrDefault();
                        if (firstMatch != null)
                        {
                            foundPrefix = _serviceMappings[firstMatch];
                        }

                        if (!string.IsNullOrEmpty(foundPrefix))
                        {
                            // With the key "svc\common" mapped to "Com", the example gives include
                            // "Com::a.xjs"; only the file name follows the prefix, even for files
                            // in subfolders under the mapped directory.
                            includeStatement = $@"include ""{foundPrefix}::{fileName}"";";
                        }
                        else
                        {
                            // Without a mapped prefix, the first folder becomes the prefix and the
                            // rest uses forward slashes, so the example gives include
                            // "svc::common/a.xjs".
                            int firstSlashIndex = relativePath.IndexOfAny(new char[] { '\\', '/' });
                            if (firstSlashIndex > 0)
                            {
                                string svcFolderName = relativePath.Substring(0, firstSlashIndex);
                                string relPathInSvc = relativePath.Substring(firstSlashIndex + 1).Replace('\\', '/');
                                includeStatement = $@"include ""{svcFolderName}::{relPathInSvc}"";";
                            }
                            else
                            {
                                // A file directly in the webapps folder has no separator and is
                                // included by its bare name.
                                includeStatement = @"include """ + relativePath + @""";";
                            }
                        }
                    }
                    else
                    {
                        // Files outside the configured folder are included by file name alone.
                        includeStatement = @"include """ + fileName + @""";";
                    }

                    Clipboard.SetText(includeStatement);
                    
                    lblStatus.Text = "📋 클립보드 복사 완료: " + includeStatement + " (Ctrl+V로 사용하세요)";
                    lblStatus.ForeColor = Color.MediumSeaGreen;

                    await Task.Delay(3000);
                    // The status resets only if it still shows a copy message, so a newer scan
                    // status written during the three seconds is kept.
                    if (lblStatus.Text.StartsWith("📋"))
                    {
                        lblStatus.Text = "💡 위 검색창에 키워드를 입력하고 스캔을 시작해주세요. (더블클릭 시 include 구문 복사)";
                        lblStatus.ForeColor = Color.DimGray;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("클립보드 복사 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void btnOpenManual_Click(object sender, EventArgs e)
        {
            GlobalConfig.OpenXplatformManual(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; each grid column is bound through DataPropertyName to a SearchResult
        /// property, and chkDefOnly starts checked, so a first search runs in definition mode.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            colFileName = new DataGridViewTextBoxColumn();
            colLine = new DataGridViewTextBoxColumn();
            colText = new DataGridViewTextBoxColumn();
            colPath = new DataGridViewTextBoxColumn();
            pnlHeaderCard = new Panel();
            chkUseRegex = new CheckBox();
            chkDefOnly = new CheckBox();
            btnSearch = new Button();
            btnOpenManual = new Button();
            txtKeyword = new TextBox();
            lblTitle = new Label();
            pnlSpacer = new Panel();
            pnlGridCard = new Panel();
            liveSplitterControl1 = new LiveSplitterControl();
            pnlLeftGrid = new Panel();
            dgvResults = new DataGridView();
            pnlRightPreview = new Panel();
            monacoPreview = new MonacoEditorView();
            pnlPreviewHeader = new Panel();
            lblPreviewTitle = new Label();
            pnlStatusBar = new Panel();
            lblStatus = new Label();
            pnlHeaderCard.SuspendLayout();
            pnlGridCard.SuspendLayout();
            pnlLeftGrid.SuspendLayout();
            ((ISupportInitialize)dgvResults).BeginInit();
            pnlRightPreview.SuspendLayout();
            pnlPreviewHeader.SuspendLayout();
            pnlStatusBar.SuspendLayout();
            SuspendLayout();
            // 
            // colFileName
            // 
            colFileName.DataPropertyName = "FileName";
            colFileName.HeaderText = "파일명";
            colFileName.Name = "colFileName";
            colFileName.ReadOnly = true;
            colFileName.Width = 150;
            // 
            // colLine
            // 
            colLine.DataPropertyName = "LineNumber";
            colLine.HeaderText = "Line";
            colLine.Name = "colLine";
            colLine.ReadOnly = true;
            colLine.Width = 60;
            // 
            // colText
            // 
            colText.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colText.DataPropertyName = "MatchedText";
            colText.HeaderText = "소스 코드 (내용)";
            colText.Name = "colText";
            colText.ReadOnly = true;
            // 
            // colPath
            // 
            colPath.DataPropertyName = "FullPath";
            colPath.HeaderText = "절대 경로";
            colPath.Name = "colPath";
            colPath.ReadOnly = true;
            colPath.Width = 350;
            // 
            // pnlHeaderCard
            // 
            pnlHeaderCard.BackColor = Color.FromArgb(248, 250, 252);
            pnlHeaderCard.BorderStyle = BorderStyle.FixedSingle;
            pnlHeaderCard.Controls.Add(chkUseRegex);
            pnlHeaderCard.Controls.Add(chkDefOnly);
            pnlHeaderCard.Controls.Add(btnSearch);
            pnlHeaderCard.Controls.Add(btnOpenManual);
            pnlHeaderCard.Controls.Add(txtKeyword);
            pnlHeaderCard.Controls.Add(lblTitle);
            pnlHeaderCard.Dock = DockStyle.Top;
            pnlHeaderCard.Location = new Point(20, 20);
            pnlHeaderCard.Name = "pnlHeaderCard";
            pnlHeaderCard.Size = new Size(960, 110);
            pnlHeaderCard.TabIndex = 0;
            // 
            // chkUseRegex
            // 
            chkUseRegex.AutoSize = true;
            chkUseRegex.Font = new Font("맑은 고딕", 9F);
            chkUseRegex.ForeColor = Color.DimGray;
            chkUseRegex.Location = new Point(15, 80);
            chkUseRegex.Name = "chkUseRegex";
            chkUseRegex.Size = new Size(252, 19);
            chkUseRegex.TabIndex = 4;
            chkUseRegex.Text = "정규식(Regex) 사용 (예: function\\s+이름)";
            chkUseRegex.UseVisualStyleBackColor = true;
            // 
            // chkDefOnly
            // 
            chkDefOnly.AutoSize = true;
            chkDefOnly.Checked = true;
            chkDefOnly.CheckState = CheckState.Checked;
            chkDefOnly.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            chkDefOnly.ForeColor = Color.FromArgb(0, 102, 204);
            chkDefOnly.Location = new Point(280, 80);
            chkDefOnly.Name = "chkDefOnly";
            chkDefOnly.Size = new Size(179, 19);
            chkDefOnly.TabIndex = 5;
            chkDefOnly.Text = "📌 선언부(정의)만 정밀 검색";
            chkDefOnly.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            btnSearch.BackColor = Color.FromArgb(0, 120, 215);
            btnSearch.Cursor = Cursors.Hand;
            btnSearch.FlatAppearance.BorderSize = 0;
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            btnSearch.ForeColor = Color.White;
            btnSearch.Location = new Point(480, 43);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(160, 32);
            btnSearch.TabIndex = 3;
            btnSearch.Text = "🚀 전역 스캔 시작";
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // btnOpenManual
            // 
            btnOpenManual.BackColor = Color.White;
            btnOpenManual.Cursor = Cursors.Hand;
            btnOpenManual.FlatAppearance.BorderColor = Color.Silver;
            btnOpenManual.FlatStyle = FlatStyle.Flat;
            btnOpenManual.Font = new Font("맑은 고딕", 9.5F);
            btnOpenManual.ForeColor = SystemColors.HotTrack;
            btnOpenManual.Location = new Point(650, 43);
            btnOpenManual.Name = "btnOpenManual";
            btnOpenManual.Size = new Size(160, 32);
            btnOpenManual.TabIndex = 6;
            btnOpenManual.Text = "📖 XPLATFORM 매뉴얼";
            btnOpenManual.UseVisualStyleBackColor = false;
            btnOpenManual.Click += new EventHandler(btnOpenManual_Click);
            // 
            // txtKeyword
            // 
            txtKeyword.BorderStyle = BorderStyle.FixedSingle;
            txtKeyword.Font = new Font("맑은 고딕", 11F);
            txtKeyword.Location = new Point(15, 45);
            txtKeyword.Name = "txtKeyword";
            txtKeyword.Size = new Size(450, 27);
            txtKeyword.TabIndex = 2;
            txtKeyword.KeyDown += new KeyEventHandler(txtKeyword_KeyDown);
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("맑은 고딕", 11.5F, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(0, 102, 204);
            lblTitle.Location = new Point(10, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(246, 21);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "🔍 XPLATFORM 전역 소스 검색";
            // 
            // pnlSpacer
            // 
            pnlSpacer.Dock = DockStyle.Top;
            pnlSpacer.Location = new Point(20, 130);
            pnlSpacer.Name = "pnlSpacer";
            pnlSpacer.Size = new Size(960, 15);
            pnlSpacer.TabIndex = 1;
            // 
            // pnlGridCard
            // 
            pnlGridCard.BorderStyle = BorderStyle.FixedSingle;
            pnlGridCard.Controls.Add(liveSplitterControl1);
            pnlGridCard.Controls.Add(pnlRightPreview);
            pnlGridCard.Controls.Add(pnlLeftGrid);
            pnlGridCard.Controls.Add(pnlStatusBar);
            pnlGridCard.Dock = DockStyle.Fill;
            pnlGridCard.Location = new Point(20, 145);
            pnlGridCard.Name = "pnlGridCard";
            pnlGridCard.Size = new Size(960, 535);
            pnlGridCard.TabIndex = 2;
            // 
            // liveSplitterControl1
            // 
            liveSplitterControl1.BackColor = Color.FromArgb(240, 240, 240);
            liveSplitterControl1.Dock = DockStyle.Left;
            liveSplitterControl1.Location = new Point(500, 0);
            liveSplitterControl1.Name = "liveSplitterControl1";
            liveSplitterControl1.Size = new Size(15, 503);
            liveSplitterControl1.TabIndex = 0;
            liveSplitterControl1.TargetControl = pnlLeftGrid;
            liveSplitterControl1.Text = "liveSplitterControl1";
            // 
            // pnlLeftGrid
            // 
            pnlLeftGrid.Controls.Add(dgvResults);
            pnlLeftGrid.Dock = DockStyle.Left;
            pnlLeftGrid.Location = new Point(0, 0);
            pnlLeftGrid.Name = "pnlLeftGrid";
            pnlLeftGrid.Size = new Size(500, 503);
            pnlLeftGrid.TabIndex = 1;
            // 
            // dgvResults
            // 
            dgvResults.AllowUserToAddRows = false;
            dgvResults.AllowUserToDeleteRows = false;
            dgvResults.BackgroundColor = Color.White;
            dgvResults.BorderStyle = BorderStyle.None;
            dgvResults.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvResults.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(240, 240, 240);
            headerCellStyle.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            headerCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            headerCellStyle.SelectionBackColor = Color.FromArgb(240, 240, 240);
            headerCellStyle.SelectionForeColor = Color.FromArgb(64, 64, 64);
            dgvResults.ColumnHeadersDefaultCellStyle = headerCellStyle;
            dgvResults.ColumnHeadersHeight = 35;
            dgvResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvResults.Columns.AddRange(new DataGridViewColumn[] { colFileName, colLine, colText, colPath });
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("Consolas", 10F);
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(226, 240, 255);
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvResults.DefaultCellStyle = defaultCellStyle;
            dgvResults.Dock = DockStyle.Fill;
            dgvResults.EnableHeadersVisualStyles = false;
            dgvResults.GridColor = Color.FromArgb(230, 230, 230);
            dgvResults.Location = new Point(0, 0);
            dgvResults.Name = "dgvResults";
            dgvResults.ReadOnly = true;
            dgvResults.RowHeadersVisible = false;
            dgvResults.RowTemplate.Height = 30;
            dgvResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvResults.Size = new Size(500, 503);
            dgvResults.TabIndex = 1;
            dgvResults.CellDoubleClick += new DataGridViewCellEventHandler(dgvResults_CellDoubleClick);
            dgvResults.SelectionChanged += new EventHandler(dgvResults_SelectionChanged);
            // 
            // pnlRightPreview
            // 
            pnlRightPreview.Controls.Add(monacoPreview);
            pnlRightPreview.Controls.Add(pnlPreviewHeader);
            pnlRightPreview.Dock = DockStyle.Fill;
            pnlRightPreview.Location = new Point(500, 0);
            pnlRightPreview.Name = "pnlRightPreview";
            pnlRightPreview.Size = new Size(458, 503);
            pnlRightPreview.TabIndex = 3;
            // 
            // monacoPreview
            // 
            monacoPreview.Dock = DockStyle.Fill;
            monacoPreview.EditorText = "";
            monacoPreview.FontSize = 12;
            monacoPreview.IsReadOnly = true;
            monacoPreview.Language = MonacoLanguage.xjs;
            monacoPreview.LineNumbers = MonacoLineNumbers.off;
            monacoPreview.Location = new Point(0, 35);
            monacoPreview.MinimapEnabled = true;
            monacoPreview.MinimapMaxColumn = 50;
            monacoPreview.MinimapScale = 0.75D;
            monacoPreview.MinimapShowSlider = MonacoMinimapSlider.mouseover;
            monacoPreview.Name = "monacoPreview";
            monacoPreview.ScrollBeyondLastLine = false;
            monacoPreview.Size = new Size(458, 468);
            monacoPreview.TabIndex = 0;
            monacoPreview.Theme = MonacoTheme.vs_dark;
            monacoPreview.WordWrap = false;
            // 
            // pnlPreviewHeader
            // 
            pnlPreviewHeader.BackColor = Color.FromArgb(248, 250, 252);
            pnlPreviewHeader.Controls.Add(lblPreviewTitle);
            pnlPreviewHeader.Dock = DockStyle.Top;
            pnlPreviewHeader.Location = new Point(0, 0);
            pnlPreviewHeader.Name = "pnlPreviewHeader";
            pnlPreviewHeader.Size = new Size(458, 35);
            pnlPreviewHeader.TabIndex = 1;
            // 
            // lblPreviewTitle
            // 
            lblPreviewTitle.AutoSize = true;
            lblPreviewTitle.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            lblPreviewTitle.ForeColor = Color.FromArgb(64, 64, 64);
            lblPreviewTitle.Location = new Point(10, 8);
            lblPreviewTitle.Name = "lblPreviewTitle";
            lblPreviewTitle.Size = new Size(324, 17);
            lblPreviewTitle.TabIndex = 0;
            lblPreviewTitle.Text = "📝 해당 라인 소스 미리보기 (함수 전체 블록/±15줄)";
            // 
            // pnlStatusBar
            // 
            pnlStatusBar.BackColor = Color.FromArgb(248, 250, 252);
            pnlStatusBar.Controls.Add(lblStatus);
            pnlStatusBar.Dock = DockStyle.Bottom;
            pnlStatusBar.Location = new Point(0, 503);
            pnlStatusBar.Name = "pnlStatusBar";
            pnlStatusBar.Size = new Size(958, 30);
            pnlStatusBar.TabIndex = 0;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            lblStatus.ForeColor = Color.DimGray;
            lblStatus.Location = new Point(10, 7);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(443, 15);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "💡 위 검색창에 키워드를 입력하고 스캔을 시작해주세요. (더블클릭 시 include 구문 복사)";
            // 
            // UcSourceFinder
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(pnlGridCard);
            Controls.Add(pnlSpacer);
            Controls.Add(pnlHeaderCard);
            Name = "UcSourceFinder";
            Padding = new Padding(20);
            Size = new Size(1000, 700);
            pnlHeaderCard.ResumeLayout(false);
            pnlHeaderCard.PerformLayout();
            pnlGridCard.ResumeLayout(false);
            pnlLeftGrid.ResumeLayout(false);
            ((ISupportInitialize)dgvResults).EndInit();
            pnlRightPreview.ResumeLayout(false);
            pnlPreviewHeader.ResumeLayout(false);
            pnlPreviewHeader.PerformLayout();
            pnlStatusBar.ResumeLayout(false);
            pnlStatusBar.PerformLayout();
            ResumeLayout(false);
        }
    }
}
