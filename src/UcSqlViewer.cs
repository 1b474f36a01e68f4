/*
 * Follows per-user log files as they grow, rebuilds each logged SQL statement with its parameters,
 * and shows it in a filterable history grid next to two embedded code editors. A 250 ms timer
 * reads new bytes from a saved offset per file, groups lines into records that begin with a header
 * line, and routes each record. Row dumps, debug-bound SQL and batch parameters are parked in
 * pending maps. A later execute record consumes them, builds a SqlLogEntry and puts it on a queue.
 * The timer then moves queued entries into a capped in-memory list and the grid. Selecting a row
 * pushes Base64 text into the editors once InitializeWebViewAsync has set _isWebViewReady.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace JeusManager;

/// <summary>
/// IBatis/MyBatis 실시간 SQL 모니터링 디버거 뷰어 컨트롤
/// 로그 파일 Tailing + ThreadID 기반 SQL-파라미터 매칭 + SQL Injection 방지 바인딩(표준 리터럴 검증 적용)
/// </summary>
public class UcSqlViewer : UserControl
{
    /// <summary>
    /// One parsed statement execution. It is built once by ParseExecuteQueryBlock or
    /// ParseExecuteBatchBlock and then only read by the grid, the filters and the editor views.
    /// </summary>
    public class SqlLogEntry
    {
        public int Seq { get; set; }
        public string Timestamp { get; set; } = "";
        public string UserId { get; set; } = "";
        public string ThreadId { get; set; } = "";
        /// <summary>
        /// Holds the id taken from "(id=...)" for query records, and the fixed text "BATCH" for
        /// batch records.
        /// </summary>
        public string SqlLogId { get; set; } = "";
        public string XmlPath { get; set; } = "";
        public string QueryId { get; set; } = "";
        public string SqlType { get; set; } = "SELECT";
        public string ElapsedTime { get; set; } = "";
        /// <summary>
        /// Numeric form of ElapsedTime used for row colouring. It stays 0 when the text does not
        /// parse as an integer, so such rows never get the slow colours.
        /// </summary>
        public int ElapsedMs { get; set; }
        public string RecordCount { get; set; } = "";
        /// <summary>
        /// Parameter list as logged, without the surrounding "param=[" and "]", with values
        /// separated by ", ".
        /// </summary>
        public string RawParams { get; set; } = "";
        /// <summary>
        /// Readable "NAME = 'value', ..." text made by ParseVoRowDumpToReadableText, or empty when
        /// no row dump came before the execute record on the same thread.
        /// </summary>
        public string VoRowDump { get; set; } = "";
        /// <summary>
        /// Formatted SQL with the values filled in, taken either from a matching debug record or
        /// from BindParametersToSql. Search and Dataset generation work on this text.
        /// </summary>
        public string BoundSql { get; set; } = "";
        /// <summary>
        /// Formatted SQL exactly as it ran, with its ? placeholders still in place. It is shown in
        /// the lower editor.
        /// </summary>
        public string RawSql { get; set; } = "";
    }

    /// <summary>
    /// Read by the timer tick. While this is false, no file is read, so the offsets stay where they
    /// are until capture resumes.
    /// </summary>
    private bool _isCapturing = true;
    /// <summary>
    /// Next byte position to read in each log file, keyed by full path without regard to case. A
    /// missing key makes PollAllTargetLogFiles start 51,200 bytes before the end of that file.
    /// </summary>
    private readonly Dictionary<string, long> _fileOffsets = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Lines of the record that is still being built for each file. The lines are flushed when the
    /// next header line arrives and again at the end of every read.
    /// </summary>
    private readonly Dictionary<string, List<string>> _fileLineBuffers = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Bound SQL from "log sql (id=...)" records, keyed by that id. ParseExecuteQueryBlock removes
    /// an entry when it finds a matching id, so each value is used at most once.
    /// </summary>
    private readonly Dictionary<string, string> _pendingDebugBoundSqlMap = new();
    /// <summary>
    /// Parameters from "execute batch param[...]" records, keyed by thread id. The next batch
    /// record on the same thread takes them, and a newer record on that thread overwrites an unused
    /// value.
    /// </summary>
    private readonly Dictionary<string, string> _pendingBatchParamMap = new();
    /// <summary>
    /// Readable row-dump text keyed by thread id. The next query or batch record on that thread
    /// takes it.
    /// </summary>
    private readonly Dictionary<string, string> _pendingVoDumpMap = new();
    
    /// <summary>
    /// Parsers add finished entries here, and only tmrLogTailer_Tick and btnClearList_Click take
    /// them out.
    /// </summary>
    private readonly System.Collections.Concurrent.ConcurrentQueue<SqlLogEntry> _entryQueue = new();
    /// <summary>
    /// Every captured entry from oldest to newest, capped at 1000 by the tick handler. Filter
    /// changes rebuild the grid from this list without reading the logs again.
    /// </summary>
    private readonly List<SqlLogEntry> _allCapturedEntries = new();

    /// <summary>
    /// Placeholder item at index 0 of the user combo box. GetTargetLogFiles and ShouldDisplayEntry
    /// treat it, like empty text, as all users.
    /// </summary>
    private const string ALL_USERS_OPTION = "🌟 전체 통합 감시 (ALL)";
    /// <summary>
    /// Source of SqlLogEntry.Seq. It rises by one per parsed execute record and goes back to 0 only
    /// when the list is cleared.
    /// </summary>
    private int _sequenceCounter = 0;

    /// <summary>
    /// Matches the first line of a log record: a numeric thread id, a user and ip block, a dotted
    /// date and a time, then bracketed level and logger, then the message. Only lines that match
    /// start a new record.
    /// </summary>
    private static readonly Regex RxLogHeader = new(
        @"^(?<thread>\d+)\[node=\s*user=(?<user>[^\s\]]+)\s+ip=[^\]]+\]\[(?<date>\d{4}\.\d{2}\.\d{2})\s+(?<time>\d{2}:\d{2}:\d{2})\]\s*\[(?<level>[^\]]+)\]\s*\[(?<logger>[^\]]+)\]\s*(?<msg>.*)$",
        RegexOptions.Compiled);

    /// <summary>
    /// Finds a block comment inside the SQL that carries a marker word, a path ending in ".xml" and
    /// a statement id. ExtractXmlAndQueryId reads the XmlPath and QueryId from it.
    /// </summary>
    private static readonly Regex RxSqlComment = new(@"/\*\s*CMCnU\s+(?<xml>[^\s\*]+\.xml)\s+(?<qid>[^\s\*]+)\s*\*/",
        RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>
    /// Set only after both editors have loaded successfully. Every method that calls into the
    /// editors returns early while it is false.
    /// </summary>
    private bool _isWebViewReady = false;
    // One bold font serves every slow-query row.
    private Font? _slowRowFont;

    private IContainer? components;
    private Panel pnlTopBar;
    private Label lblUserFolder;
    private ComboBox cbUserFolder;
    private Button btnRefreshUsers;
    private Label lblSearch;
    private TextBox txtSearchFilter;
    private CheckBox chkHideSystemNoise;
    private CheckBox chkAutoSelectLatest;
    private Button btnToggleCapture;
    private Button btnClearList;
    private Label lblLogPathInfo;
    private Label lblCaptureStatus;
    private Panel pnlBody;
    private Panel pnlLeftHistory;
    private Panel pnlLeftHeader;
    private Label lblHistoryTitle;
    private Label lblTotalCountBadge;
    private DataGridView dgvSqlHistory;
    private DataGridViewTextBoxColumn colSeq;
    private DataGridViewTextBoxColumn colTime;
    private DataGridViewTextBoxColumn colUser;
    private DataGridViewTextBoxColumn colQueryId;
    private DataGridViewTextBoxColumn colElapsed;
    private DataGridViewTextBoxColumn colRecords;
    private LiveSplitterControl splitterVertical;
    private Panel pnlRightContainer;
    private Panel pnlRightTopBound;
    private Panel pnlBoundHeader;
    private Label lblBoundSqlTitle;
    private CheckBox chkStripComments;
    private Button btnCopyBoundSql;
    private Button btnGenerateDataset;
    private Button btnOpenMapperXml;
    private WebView2 wvBoundSql;
    private LiveSplitterControl splitterHorizontal;
    private Panel pnlRightBottomRaw;
    private Panel pnlRawHeader;
    private RadioButton rbViewRawSql;
    private RadioButton rbViewDatasetXml;
    private Button btnCopyBottomView;
    private WebView2 wvRawAndDataset;
    private System.Windows.Forms.Timer tmrLogTailer;
    private ToolTip _uiToolTip;

    /// <summary>
    /// Returns true under the designer, so Load, VisibleChanged and the timer skip file and browser
    /// work. The process-name test also covers nested controls, where DesignMode is still false.
    /// </summary>
    private bool IsInDesignMode
    {
        get
        {
            if (DesignMode) return true;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return true;
            string processName = Process.GetCurrentProcess().ProcessName;
            return processName.StartsWith("devenv", StringComparison.OrdinalIgnoreCase) ||
                   processName.StartsWith("DesignToolsServer", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Monaco Editor SQL Viewer HTML Template
    /// PostMessage 데이터 동적 갱신 뷰어 (내부리소스에서 로드)
    /// </summary>
    private const string MONACO_HTML_TEMPLATE = @"
        <!DOCTYPE html>
        <html>
        <head>
            <meta charset='utf-8'>
            <base href='http://monaco.local/' />
            <style> html, body { margin: 0; padding: 0; width: 100%; height: 100%; overflow: hidden; background-color: #1e1e1e; } #container { width: 100%; height: 100%; } </style>
        </head>
        <body>
            <div id='container'></div>
            <script src='http://monaco.local/vs/loader.js'></script>
            <script>
                require.config({ paths: { 'vs': 'http://monaco.local/vs' }});
                var editor = null;
                var pendingPayload = null;

                require(['vs/editor/editor.main'], function() {
                    editor = monaco.editor.create(document.getElementById('container'), {
                        value: '-- SQL Viewer Ready\n',
                        language: 'sql',
                        theme: 'vs-dark',
                        automaticLayout: true,
                        minimap: { enabled: true, maxColumn: 50, scale: 0.75, showSlider: 'mouseover' },
                        scrollBeyondLastLine: false,
                        wordWrap: 'off',
                        readOnly: {READ_ONLY},
                        fontSize: 12,
                        fontFamily: 'Consolas, D2Coding, monospace'
                    });

                    // 에디터 비동기 로드 완료 전에 C#에서 먼저 도착한 초기 쿼리 페이로드가 있다면 유실 없이 즉시 렌더링
                    if (pendingPayload) {
                        applyToEditor(pendingPayload.b64, pendingPayload.lang);
                        pendingPayload = null;
                    }
                });

                // UTF-8 Base64 문자열을 디코딩하여 에디터 모델 값과 구문 강조 언어(sql/xml)를 변경하고 스크롤을 최상단으로 리셋
                function applyToEditor(base64Str, lang) {
                    var str = decodeURIComponent(escape(atob(base64Str)));
                    editor.setValue(str);
                    if (lang) monaco.editor.setModelLanguage(editor.getModel(), lang);
                    editor.setScrollTop(0);
                    editor.setScrollLeft(0);
                }
                
                // C# ExecuteScriptAsync에서 호출하는 공개 브릿지 함수 (특수문자, 따옴표, 개행 충돌 100% 방어)
                function updateContent(base64Str, lang) {
                    if (!editor) {
                        pendingPayload = { b64: base64Str, lang: lang };
                        return;
                    }
                    applyToEditor(base64Str, lang);
                }
            </script>
        </body>
        </html>";

    /// <summary>
    /// Builds the controls and sets the tooltips. File access and the browser are set up later in
    /// UcSqlViewer_Load.
    /// </summary>
    public UcSqlViewer()
    {
        InitializeComponent();
        // This registration must come before PollAllTargetLogFiles. That method asks for code page
        // 949, which .NET only provides after the code-pages provider is registered.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        // 디자인 및 디버깅 도구 팁
        _uiToolTip.SetToolTip(cbUserFolder, "감시할 사용자 ID를 선택하세요.\n'🌟 전체 통합 감시 (ALL)'를 선택하면 모든 계정의 SQL을 동시에 캡처합니다.");
        _uiToolTip.SetToolTip(chkHideSystemNoise, "체크 시 프레임워크가 주기적으로 날리는 시스템 쿼리를 숨깁니다.");
        _uiToolTip.SetToolTip(btnCopyBoundSql, "완성형 SQL을 클립보드에 복사합니다.");
        _uiToolTip.SetToolTip(btnGenerateDataset, "SELECT 출력 컬럼을 분석하여 <Dataset> XML을 생성합니다.");
    }

    /// <summary>
    /// The steps run in this order: editors first, then an initial read of the recent end of each
    /// log, then the timer. Entries found by the initial read sit in the queue until the first tick
    /// shows them.
    /// </summary>
    private async void UcSqlViewer_Load(object sender, EventArgs e)
    {
        if (IsInDesignMode) return;

        // async void: an exception thrown here would escape to the UI thread.
        // InitializeWebViewAsync catches its own errors and shows them in a message box.
        await InitializeWebViewAsync();
        RefreshUserFolderList(loadRecentTail: true);
        tmrLogTailer.Start();
    }

    /// <summary>
    /// WebView2 Monaco 환경 초기화 및 리소스 로드 (HostResourceAccessKind.Allow 권한 부여)
    /// </summary>
    private async Task InitializeWebViewAsync()
    {
        try
        {
            // Both editors share this browser data folder under the temp directory, and the Monaco
            // files are extracted into a subfolder of it.
            string userDataFolder = Path.Combine(Path.GetTempPath(), "JeusWebView2");
            string monacoLocalDir = Path.Combine(userDataFolder, "monaco_dist");
            
            // EXE 내부에 정적 임베디드된 모나코 에디터 압축 파일을 임시 폴더에 파일로 복원
            ExtractEmbeddedMonacoZip(monacoLocalDir);

            // Both WebView2 controls are created on this one environment, so they share a user
            // data folder.
            var env = await CoreWebView2Environment.CreateAsync(null, userDataFolder);
            
            // Each control's CoreWebView2 exists only after its own Ensure call finishes. The
            // mapping and settings calls below need it.
            await wvBoundSql.EnsureCoreWebView2Async(env);
            await wvRawAndDataset.EnsureCoreWebView2Async(env);

            // Monaco 로컬 파일 가상 호스트 매핑
            wvBoundSql.CoreWebView2.SetVirtualHostNameToFolderMapping(
                "monaco.local", monacoLocalDir, CoreWebView2HostResourceAccessKind.Allow);
            wvRawAndDataset.CoreWebView2.SetVirtualHostNameToFolderMapping(
                "monaco.local", monacoLocalDir, CoreWebView2HostResourceAccessKind.Allow);

            // Turns off the browser's right-click menu in both views.
            wvBoundSql.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            wvRawAndDataset.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;

            // The top editor is editable, so a user can change the bound SQL before copying it or
            // generating a Dataset. The lower view is read-only.
            wvBoundSql.NavigateToString(MONACO_HTML_TEMPLATE.Replace("{READ_ONLY}", "false"));
            wvRawAndDataset.NavigateToString(MONACO_HTML_TEMPLATE.Replace("{READ_ONLY}", "true"));

            // Reached only when every step above succeeded. After a failure the flag stays false
            // and the editor views are never updated.
            _isWebViewReady = true;
        }
        catch (Exception ex)
        {
            MessageBox.Show("WebView2 초기화 실패: " + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// EXE 내부 리소스로 임베디드된 Monaco Editor 정적 리소스를 로컬 압축 해제
    /// </summary>
    private void ExtractEmbeddedMonacoZip(string targetDirectory)
    {
        // The files are extracted only when the folder is missing or has no vs/loader.js, so later
        // starts reuse the files from the first run.
        if (Directory.Exists(targetDirectory) && File.Exists(Path.Combine(targetDirectory, "vs", "loader.js")))
            return;

        // If the resource is missing, this folder stays empty, the loader script fails to load and
        // the editors stay blank.
        Directory.CreateDirectory(targetDirectory);
        string resourceName = "JeusManager.monaco.zip";

        using var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        if (stream != null)
        {
            using var archive = new ZipArchive(stream);
            // overwriteFiles lets extraction finish over a folder that a partial earlier run left
            // behind.
            archive.ExtractToDirectory(targetDirectory, overwriteFiles: true);
        }
    }

    /// <summary>
    /// Each time the control is shown, the settings are read again and the user list is scanned
    /// again. Read offsets and captured entries are kept, because loadRecentTail is false.
    /// </summary>
    private void UcSqlViewer_VisibleChanged(object sender, EventArgs e)
    {
        if (IsInDesignMode) return;
        if (Visible)
        {
            // WORK_DIR is read fresh from settings, so a changed log root takes effect the next
            // time the control is shown.
            GlobalConfig.LoadIni();
            RefreshUserFolderList(loadRecentTail: false);
        }
    }

    /// <summary>
    /// Sends a theme call to both pages. The window.monaco guard skips pages whose editor script
    /// has not finished loading.
    /// </summary>
    public void ReloadTheme(bool isDark)
    {
        if (!_isWebViewReady) return;
        string theme = isDark ? "vs-dark" : "vs";
        wvBoundSql.CoreWebView2.ExecuteScriptAsync($"if(window.monaco) monaco.editor.setTheme('{theme}');");
        wvRawAndDataset.CoreWebView2.ExecuteScriptAsync($"if(window.monaco) monaco.editor.setTheme('{theme}');");
    }

    #region Log Tailing & User Management

    /// <summary>
    /// Fills the combo box with the ALL option followed by each user folder, most recently written
    /// first. When asked, it also resets the read offsets to the recent end of each file.
    /// </summary>
    private void RefreshUserFolderList(bool loadRecentTail)
    {
        // The log root is WORK_DIR/logs/nu.logs/users, with a built-in default when the setting is
        // missing. GetTargetLogFiles and lblLogPathInfo_DoubleClick build the same path.
        string logsRoot = Path.Combine(GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\NUSDK\jeus6.0\bin"), "logs", "nu.logs", "users");
        lblLogPathInfo.Text = $"📂 감시 루트: {logsRoot}";

        if (!Directory.Exists(logsRoot))
        {
            lblCaptureStatus.Text = "⚪ 로그 폴더 없음 (JEUS 구동 후 거래를 발생시키세요)";
            lblCaptureStatus.ForeColor = Color.Gray;
            return;
        }

        // The previous choice is saved before the list is cleared, so the same user stays selected
        // after the list is rebuilt.
        string current = cbUserFolder.SelectedItem?.ToString() ?? "";
        // Folders are ordered by the write time of their user.log, or by the folder's own time
        // when the file is missing, so active users appear first.
        var folders = new DirectoryInfo(logsRoot).GetDirectories()
            .OrderByDescending(d =>
            {
                string ulog = Path.Combine(d.FullName, "user.log");
                return File.Exists(ulog) ? File.GetLastWriteTime(ulog) : d.LastWriteTime;
            })
            .ToList();

        cbUserFolder.BeginUpdate();
        cbUserFolder.Items.Clear();
        cbUserFolder.Items.Add(ALL_USERS_OPTION);
        foreach (var folder in folders)
        {
            cbUserFolder.Items.Add(folder.Name);
        }
        cbUserFolder.EndUpdate();

        // An empty previous choice, or one that no longer exists (FindStringExact gives -1), falls
        // back to index 0, the ALL option. Setting the index raises SelectedIndexChanged, which
        // rebuilds the grid.
        int idx = !string.IsNullOrEmpty(current) ? cbUserFolder.FindStringExact(current) : 0;
        cbUserFolder.SelectedIndex = idx >= 0 ? idx : 0;

        // Only the first load asks for the recent history. A manual rescan keeps the current
        // offsets, so already captured records are not parsed again.
        if (loadRecentTail) InitializeFileOffsets(readRecentHistory: true);
    }

    /// <summary>
    /// Clears every offset, partial record and pending map, then sets each target file's start
    /// point. With readRecentHistory it starts 153,600 bytes before the end and reads at once,
    /// otherwise it starts at the end so only new lines are captured.
    /// </summary>
    private void InitializeFileOffsets(bool readRecentHistory)
    {
        // Pending maps are cleared with the offsets, so a record that was parked can never pair
        // with an execute record from another read position.
        _fileOffsets.Clear();
        _fileLineBuffers.Clear();
        _pendingDebugBoundSqlMap.Clear();
        _pendingBatchParamMap.Clear();
        _pendingVoDumpMap.Clear();

        foreach (string logFile in GetTargetLogFiles())
        {
            if (!File.Exists(logFile)) continue;
            try
            {
                var fi = new FileInfo(logFile);
                // Example: a 1,000,000-byte file starts at 846,400. A 100,000-byte file starts at
                // 0, because Math.Max keeps the offset from going negative.
                _fileOffsets[logFile] = readRecentHistory ? Math.Max(0, fi.Length - 153_600) : fi.Length;
                _fileLineBuffers[logFile] = new List<string>();
            }
            catch
            {
                // When the size cannot be read, the file is read from the start.
                _fileOffsets[logFile] = 0;
                _fileLineBuffers[logFile] = new List<string>();
            }
        }

        // This reads straight away instead of waiting for the timer tick, so the recent history is
        // queued before the timer starts.
        if (readRecentHistory) PollAllTargetLogFiles();
    }

    /// <summary>
    /// Lists the user.log paths to poll. Empty text or the ALL option selects the file in every
    /// user folder, otherwise only the selected user's file is used, and missing files are left
    /// out.
    /// </summary>
    private List<string> GetTargetLogFiles()
    {
        var files = new List<string>();
        string rootPath = Path.Combine(GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\NUSDK\jeus6.0\bin"), "logs", "nu.logs", "users");
        if (!Directory.Exists(rootPath)) return files;

        // Uses the combo box text, so the files polled change as soon as the selection changes.
        // Files skipped while one user is selected keep their old offsets, and choosing ALL again
        // reads everything written to them in the meantime.
        string selectedUser = cbUserFolder.Text.Trim();
        if (string.IsNullOrEmpty(selectedUser) || selectedUser == ALL_USERS_OPTION)
        {
            foreach (string dir in Directory.GetDirectories(rootPath))
            {
                string f = Path.Combine(dir, "user.log");
                if (File.Exists(f)) files.Add(f);
            }
        }
        else
        {
            string f = Path.Combine(rootPath, selectedUser, "user.log");
            if (File.Exists(f)) files.Add(f);
        }

        return files;
    }

    /// <summary>
    /// Only filters the entries already in memory again. Offsets and captured entries are kept, so
    /// changing the user does not lose earlier captures.
    /// </summary>
    private void cbUserFolder_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedIndex becomes -1 while Items.Clear runs in RefreshUserFolderList. That passing
        // state is ignored here.
        if (cbUserFolder.SelectedIndex < 0) return;
        // 캡처 내용 완전 소실 방지: 버퍼 초기화나 재랜덤 로드 없이 현재 그리드에만 적용
        RebuildGridFromMemory(null, EventArgs.Empty);
    }

    private void btnRefreshUsers_Click(object sender, EventArgs e) => RefreshUserFolderList(loadRecentTail: false);

    /// <summary>
    /// Opens the log root folder in the shell, but only when it exists.
    /// </summary>
    private void lblLogPathInfo_DoubleClick(object sender, EventArgs e)
    {
        string path = Path.Combine(GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\NUSDK\jeus6.0\bin"), "logs", "nu.logs", "users");
        if (Directory.Exists(path)) Process.Start(new ProcessStartInfo { FileName = path, UseShellExecute = true, Verb = "open" });
    }

    /// <summary>
    /// Runs every 250 ms on the UI thread. It reads the files, moves queued entries into memory and
    /// the grid, and then, if new rows were shown and auto-select is on, selects the newest row.
    /// </summary>
    private void tmrLogTailer_Tick(object sender, EventArgs e)
    {
        // When capture is paused, the files are not read and the offsets stay where they are, so
        // resuming reads everything written during the pause.
        if (IsInDesignMode || !_isCapturing) return;

        PollAllTargetLogFiles();

        if (_entryQueue.IsEmpty) return;

        // Layout is suspended while a batch of rows is inserted and resumed once after the loop.
        dgvSqlHistory.SuspendLayout();
        bool hasNewEntries = false;

        // Entries leave the queue in arrival order, and AddEntryToGrid inserts each one at row 0,
        // so the newest row ends up on top.
        while (_entryQueue.TryDequeue(out var entry))
        {
            _allCapturedEntries.Add(entry);

            // The user id from the header can name an account that the folder scan did not list,
            // so it is added to the combo box here and can then be chosen as a filter.
            if (!string.IsNullOrEmpty(entry.UserId) && cbUserFolder.FindStringExact(entry.UserId) < 0)
            {
                cbUserFolder.Items.Add(entry.UserId);
            }

            // Each entry past 1000 removes the oldest from memory. Rows already in the grid stay
            // until the next rebuild.
            if (_allCapturedEntries.Count > 1000) _allCapturedEntries.RemoveAt(0);
            if (ShouldDisplayEntry(entry))
            {
                AddEntryToGrid(entry);
                hasNewEntries = true;
            }
        }

        dgvSqlHistory.ResumeLayout();

        // The badge shows the number of visible rows and the number of entries held in memory.
        if (hasNewEntries)
        {
            lblTotalCountBadge.Text = $"총 {dgvSqlHistory.Rows.Count}건 (전체 {_allCapturedEntries.Count}건)";
            // Selecting row 0 and calling DisplaySelectedSqlEntry directly keeps the editors on
            // the newest match even when row 0 was already the selected row.
            if (chkAutoSelectLatest.Checked && dgvSqlHistory.Rows.Count > 0)
            {
                dgvSqlHistory.ClearSelection();
                dgvSqlHistory.Rows[0].Selected = true;
                dgvSqlHistory.FirstDisplayedScrollingRowIndex = 0;
                DisplaySelectedSqlEntry();
            }
        }
    }

    /// <summary>
    /// For each target file, reads the bytes after the saved offset, splits them into lines and
    /// groups them into records that begin with a header line. Errors for a file are swallowed, so
    /// one unreadable file does not stop the others.
    /// </summary>
    private void PollAllTargetLogFiles()
    {
        foreach (string logFile in GetTargetLogFiles())
        {
            if (!File.Exists(logFile)) continue;

            try
            {
                // Opening with ReadWrite and Delete sharing lets the logging process keep writing
                // to, renaming or deleting the file while it is being read.
                using var fs = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                
                // A file first seen after the offsets were set, for example a new user's log in
                // ALL mode, starts 51,200 bytes before its end.
                if (!_fileOffsets.TryGetValue(logFile, out long lastOffset))
                {
                    // Example: a 30,000-byte file starts at 0, and an 80,000-byte file starts at
                    // 28,800.
                    lastOffset = Math.Max(0, fs.Length - 51_200);
                    _fileOffsets[logFile] = lastOffset;
                    _fileLineBuffers[logFile] = new List<string>();
                }

                // A file now shorter than the saved offset has been truncated or replaced, so
                // reading starts again from the beginning and any partial record is dropped.
                if (fs.Length < lastOffset)
                {
                    lastOffset = 0;
                    _fileOffsets[logFile] = 0;
                    _fileLineBuffers[logFile].Clear();
                }

                // Nothing new was written, so the file is skipped.
                if (fs.Length == lastOffset) continue;

                fs.Seek(lastOffset, SeekOrigin.Begin);
                // The bytes are decoded as code page 949 unless a byte order mark says otherwise.
                // An offset that lands inside a multi-byte character only damages text before the
                // first header, and that text is dropped.
                using var reader = new StreamReader(fs, Encoding.GetEncoding(949), detectEncodingFromByteOrderMarks: true);
                string newText = reader.ReadToEnd();
                // Stores the stream position after ReadToEnd, so the next tick continues where
                // this read stopped.
                _fileOffsets[logFile] = fs.Position;

                if (string.IsNullOrEmpty(newText)) continue;

                if (!_fileLineBuffers.TryGetValue(logFile, out var buffer))
                {
                    buffer = new List<string>();
                    _fileLineBuffers[logFile] = buffer;
                }

                // Splits on both CRLF and LF. Empty lines are kept, so a multi-line message keeps
                // its line breaks.
                string[] lines = newText.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                foreach (string line in lines)
                {
                    // A header line closes the record being built and starts a new one.
                    bool isNewHeader = RxLogHeader.IsMatch(line);
                    if (isNewHeader)
                    {
                        FlushBufferedLogRecord(buffer);
                        buffer.Clear();
                    }
                    // Lines that arrive before any header are dropped. This throws away the
                    // partial line that a mid-file start offset usually begins with.
                    if (buffer.Count > 0 || isNewHeader)
                    {
                        buffer.Add(line);
                    }
                }

                // The last record is flushed as soon as the read ends, so it is handled now rather
                // than when the next header arrives. Lines written later for that record have no
                // header before them and are dropped.
                FlushBufferedLogRecord(buffer);
                buffer.Clear();
            }
            catch { }
        }
    }

    /// <summary>
    /// Turns one record into either a pending value or a finished entry. The message is the
    /// header's msg part plus all following lines, and its opening words decide the route: row
    /// dump, "log sql (id=", "execute batch param[", "execute query", or "execute batch" with a
    /// pipe. Anything else is ignored.
    /// </summary>
    private void FlushBufferedLogRecord(List<string> recordLines)
    {
        if (recordLines.Count == 0) return;

        Match headerMatch = RxLogHeader.Match(recordLines[0]);
        if (!headerMatch.Success) return;

        string threadId = headerMatch.Groups["thread"].Value;
        string userId = headerMatch.Groups["user"].Value;
        string logDate = headerMatch.Groups["date"].Value;
        string logTime = headerMatch.Groups["time"].Value;
        // Removes the four-digit year and its dot from the date and changes the remaining dot to a
        // dash, so the grid shows "MM-dd HH:mm:ss".
        string displayTime = $"{logDate.Substring(5).Replace(".", "-")} {logTime}";

        string firstMsg = headerMatch.Groups["msg"].Value;
        var sb = new StringBuilder();
        sb.AppendLine(firstMsg);
        for (int i = 1; i < recordLines.Count; i++) sb.AppendLine(recordLines[i]);

        // Trimming removes the newline that AppendLine leaves at the end, so the EndsWith("]")
        // test further down can match.
        string fullMsg = sb.ToString().Trim();

        // A row dump is stored against its thread so that the next execute record on that thread
        // picks it up. This test runs first, so a dump is never read as an execute record.
        if (fullMsg.IndexOf("Row dump", StringComparison.OrdinalIgnoreCase) >= 0 && fullMsg.Contains("key :"))
        {
            _pendingVoDumpMap[threadId] = ParseVoRowDumpToReadableText(fullMsg);
            return;
        }

        // The text "log sql (id=" is 12 characters long, so the id starts at index 12. Example:
        // "log sql (id=42) SELECT ..." stores "SELECT ..." under the key "42".
        if (fullMsg.StartsWith("log sql (id=", StringComparison.OrdinalIgnoreCase))
        {
            int closeIdx = fullMsg.IndexOf(')');
            // When the close parenthesis comes right after "id=", the id would be empty, so
            // nothing is stored.
            if (closeIdx > 12)
            {
                string sqlLogId = fullMsg.Substring(12, closeIdx - 12).Trim();
                string finalSql = fullMsg.Substring(closeIdx + 1).Trim();
                _pendingDebugBoundSqlMap[sqlLogId] = finalSql;
            }
            return;
        }

        if (fullMsg.StartsWith("execute batch param[", StringComparison.OrdinalIgnoreCase))
        {
            // The values sit between "]=[" and the final "]". Example: "execute batch param[0]=[A,
            // B]" gives "A, B".
            int closeIdx = fullMsg.IndexOf("]=[", StringComparison.Ordinal);
            if (closeIdx > 0 && fullMsg.EndsWith("]"))
            {
                string batchParams = fullMsg.Substring(closeIdx + 3, fullMsg.Length - (closeIdx + 3) - 1);
                _pendingBatchParamMap[threadId] = batchParams;
            }
            return;
        }

        // This test comes before the "execute batch" test. A record starting with "execute query"
        // never reaches the batch branch.
        if (fullMsg.StartsWith("execute query", StringComparison.OrdinalIgnoreCase))
        {
            ParseExecuteQueryBlock(threadId, userId, displayTime, fullMsg);
            return;
        }

        // A batch record without a pipe has no timing or SQL columns, so it is ignored.
        if (fullMsg.StartsWith("execute batch", StringComparison.OrdinalIgnoreCase) && fullMsg.Contains('|'))
        {
            ParseExecuteBatchBlock(threadId, userId, displayTime, fullMsg);
            return;
        }
    }

    /// <summary>
    /// IBatis/iBATIS 전자의무기록 시스템 VO Row Dump 객체([key], [val])를 리플렉션 없이 읽기 쉬운 속성 나열 텍스트로 파싱
    /// key에 별칭 컬럼명({0:key})이, val에 실제 데이터 값({0:val})이 교차로 위치함
    /// </summary>
    private static string ParseVoRowDumpToReadableText(string rawDump)
    {
        // Pairs each {n:name} found on lines starting with "key" with the {n:value} that has the
        // same n on lines starting with "val". Example: key "{0:PT_ID}{1:NM}" and val "{0:7}{1:A}"
        // give "PT_ID = '7', NM = 'A'".
        try
        {
            // The indices are string keys, so a later line with the same index overwrites the
            // earlier one. The output follows the order in which names were first added.
            var keys = new Dictionary<string, string>();
            var vals = new Dictionary<string, string>();

            string[] lines = rawDump.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                string txt = line.Trim();
                if (txt.StartsWith("key", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (Match m in Regex.Matches(txt, @"\{(?<idx>\d+):(?<val>[^}]*)\}"))
                        keys[m.Groups["idx"].Value] = m.Groups["val"].Value;
                }
                else if (txt.StartsWith("val", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (Match m in Regex.Matches(txt, @"\{(?<idx>\d+):(?<val>[^}]*)\}"))
                        vals[m.Groups["idx"].Value] = m.Groups["val"].Value;
                }
            }

            // When no key lines are found, or parsing throws, the raw dump text is returned
            // unchanged.
            if (keys.Count > 0)
            {
                var formattedList = new List<string>();
                foreach (var kv in keys)
                {
                    // A name with no matching value is shown as an empty pair of quotes.
                    vals.TryGetValue(kv.Key, out string? actualVal);
                    formattedList.Add($"{kv.Value} = '{actualVal}'");
                }
                return string.Join(", ", formattedList);
            }
        }
        catch { }

        return rawDump;
    }

    /// <summary>
    /// Reads a pipe-separated query record. Segment 1 holds the time, segment 2 the "param=[...]"
    /// list, segment 3 the row count, and everything between the fourth and last pipes is the SQL.
    /// Bound SQL from a debug record with the same id is used first, and the parameters are filled
    /// in only when there is none.
    /// </summary>
    private void ParseExecuteQueryBlock(string threadId, string userId, string displayTime, string body)
    {
        string sqlLogId = "";
        int idIdx = body.IndexOf("(id=", StringComparison.OrdinalIgnoreCase);
        int firstPipe = body.IndexOf('|');

        // The id is taken only when "(id=" comes before the first pipe, so "(id=" text inside the
        // SQL is not read as the log id.
        if (firstPipe < 0) return;
        if (idIdx >= 0 && idIdx < firstPipe)
        {
            int closeIdx = body.IndexOf(')', idIdx);
            if (closeIdx > idIdx + 4) sqlLogId = body.Substring(idIdx + 4, closeIdx - (idIdx + 4)).Trim();
        }

        // Split is used only for the fixed leading columns. The SQL itself is cut by pipe position
        // below, so pipes inside it are kept.
        string[] segments = body.Split('|');
        if (segments.Length < 5) return;

        // Example: " 12 ms" becomes "12". "msec" is removed before "ms", so "12 msec" does not
        // become "12 ec".
        string elapsedTime = segments[1].Replace("msec", "").Replace("ms", "").Trim();
        string paramRaw = segments[2].Trim();
        // Takes the first run of digits, so "3 rows" gives "3". With no digits, the count is
        // empty.
        string countStr = Regex.Match(segments[3], @"\d+").Value;

        int secondPipe = body.IndexOf('|', firstPipe + 1);
        int thirdPipe = secondPipe >= 0 ? body.IndexOf('|', secondPipe + 1) : -1;
        int fourthPipe = thirdPipe >= 0 ? body.IndexOf('|', thirdPipe + 1) : -1;
        int lastPipe = body.LastIndexOf('|');

        // Example: "execute query (id=7)| 5 ms| param=[1]| 1 rows| SELECT A||B FROM T |" gives
        // "SELECT A||B FROM T". When there is no pipe after the fourth, segment 4 is used.
        string innerSql = (fourthPipe >= 0 && lastPipe > fourthPipe) ? body.Substring(fourthPipe + 1, lastPipe - fourthPipe - 1).Trim() : segments[4].Trim();

        string rawParams = "";
        // The text "param=[" is 7 characters long, and 8 also removes the closing bracket.
        // Example: "param=[a, b]" gives "a, b".
        if (paramRaw.StartsWith("param=[", StringComparison.OrdinalIgnoreCase) && paramRaw.EndsWith("]"))
            rawParams = paramRaw.Substring(7, paramRaw.Length - 8);

        var (xmlPath, queryId) = ExtractXmlAndQueryId(innerSql);

        string rawBoundSql;
        // A matching debug record is used once and then removed. Debug records that never match
        // stay in the map until the offsets are reset.
        if (!string.IsNullOrEmpty(sqlLogId) && _pendingDebugBoundSqlMap.TryGetValue(sqlLogId, out var debugSql))
        {
            rawBoundSql = debugSql;
            _pendingDebugBoundSqlMap.Remove(sqlLogId);
        }
        else
        {
            rawBoundSql = BindParametersToSql(innerSql, rawParams);
        }

        string voRowDump = "";
        // The row dump is taken only when one was parked for this thread, and it is removed so
        // that it is not attached to a later statement as well.
        if (_pendingVoDumpMap.TryGetValue(threadId, out var vo))
        {
            voRowDump = vo;
            _pendingVoDumpMap.Remove(threadId);
        }

        // A failed parse leaves elapsedMs at 0, and ElapsedTime keeps the original text for the
        // grid.
        int.TryParse(elapsedTime, out int elapsedMs);

        var entry = new SqlLogEntry
        {
            Seq = ++_sequenceCounter,
            Timestamp = displayTime,
            UserId = userId,
            ThreadId = threadId,
            SqlLogId = sqlLogId,
            XmlPath = xmlPath,
            QueryId = queryId,
            SqlType = DetectSqlType(rawBoundSql),
            ElapsedTime = elapsedTime,
            ElapsedMs = elapsedMs,
            RecordCount = countStr,
            RawParams = rawParams,
            VoRowDump = voRowDump,
            BoundSql = CleanAndFormatSql(rawBoundSql),
            RawSql = CleanAndFormatSql(innerSql)
        };

        _entryQueue.Enqueue(entry);
    }

    /// <summary>
    /// Same layout as the query record but with no param column: segment 1 holds the time, segment
    /// 2 the count, and the SQL sits between the third and last pipes. Parameters come only from a
    /// parked "execute batch param" record on the same thread.
    /// </summary>
    private void ParseExecuteBatchBlock(string threadId, string userId, string displayTime, string body)
    {
        string[] segments = body.Split('|');
        if (segments.Length < 4) return;

        string elapsedTime = segments[1].Replace("msec", "").Replace("ms", "").Trim();
        string countStr = Regex.Match(segments[2], @"\d+").Value;

        int firstPipe = body.IndexOf('|');
        int secondPipe = firstPipe >= 0 ? body.IndexOf('|', firstPipe + 1) : -1;
        int thirdPipe = secondPipe >= 0 ? body.IndexOf('|', secondPipe + 1) : -1;
        int lastPipe = body.LastIndexOf('|');

        // Example: "execute batch| 8 ms| 3 rows| INSERT ... |" gives "INSERT ...". When there is
        // no later pipe, segment 3 is used.
        string innerSql = (thirdPipe >= 0 && lastPipe > thirdPipe) ? body.Substring(thirdPipe + 1, lastPipe - thirdPipe - 1).Trim() : segments[3].Trim();

        string rawParams = "";
        // Without parked parameters the text stays empty, and BindParametersToSql returns the SQL
        // unchanged.
        if (_pendingBatchParamMap.TryGetValue(threadId, out var pb))
        {
            rawParams = pb;
            _pendingBatchParamMap.Remove(threadId);
        }

        string voRowDump = "";
        if (_pendingVoDumpMap.TryGetValue(threadId, out var vo))
        {
            voRowDump = vo;
            _pendingVoDumpMap.Remove(threadId);
        }

        var (xmlPath, queryId) = ExtractXmlAndQueryId(innerSql);
        string rawBoundSql = BindParametersToSql(innerSql, rawParams);
        int.TryParse(elapsedTime, out int elapsedMs);

        var entry = new SqlLogEntry
        {
            Seq = ++_sequenceCounter,
            Timestamp = displayTime,
            UserId = userId,
            ThreadId = threadId,
            SqlLogId = "BATCH",
            XmlPath = xmlPath,
            QueryId = queryId,
            SqlType = DetectSqlType(rawBoundSql),
            ElapsedTime = elapsedTime,
            ElapsedMs = elapsedMs,
            RecordCount = countStr,
            RawParams = rawParams,
            VoRowDump = voRowDump,
            BoundSql = CleanAndFormatSql(rawBoundSql),
            RawSql = CleanAndFormatSql(innerSql)
        };

        _entryQueue.Enqueue(entry);
    }

    /// <summary>
    /// Reads the mapper path and statement id from the first marker comment. Without one, fixed
    /// placeholder texts are returned, and they are what the grid and the Dataset id show.
    /// </summary>
    private static (string xmlPath, string queryId) ExtractXmlAndQueryId(string sql)
    {
        var match = RxSqlComment.Match(sql);
        if (match.Success) return (match.Groups["xml"].Value.Trim(), match.Groups["qid"].Value.Trim());
        return ("(직접 쿼리)", "UnknownQuery");
    }

    /// <summary>
    /// Block comments are removed before the first word is checked, because a marker comment
    /// usually comes first. Anything that is not INSERT, UPDATE or DELETE counts as SELECT.
    /// </summary>
    private static string DetectSqlType(string sql)
    {
        string normalized = Regex.Replace(sql, @"/\*[\s\S]*?\*/", " ").TrimStart();
        if (normalized.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase)) return "INSERT";
        if (normalized.StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase)) return "UPDATE";
        if (normalized.StartsWith("DELETE", StringComparison.OrdinalIgnoreCase)) return "DELETE";
        return "SELECT";
    }

    /// <summary>
    /// Goes through the SQL one character at a time and replaces each ? outside quotes and comments
    /// with the next value. Values are quoted as strings with inner quotes doubled, and "null"
    /// stays unquoted. Example: "A=? AND B='?' AND C=?" with "1, null" gives "A='1' AND B='?' AND
    /// C=null".
    /// </summary>
    private static string BindParametersToSql(string rawSql, string rawParams)
    {
        // With no parameters the SQL is returned unchanged, including its ? placeholders.
        if (string.IsNullOrWhiteSpace(rawSql) || string.IsNullOrEmpty(rawParams)) return rawSql;

        // Values are split on comma plus space, matching how the log lists them. Placeholders
        // beyond the number of values are left as ?.
        string[] paramValues = rawParams.Split(new[] { ", " }, StringSplitOptions.None);
        int pIndex = 0;
        var sb = new StringBuilder(rawSql.Length + 128);
        
        // These flags decide whether the current character can be a placeholder. A quote only
        // toggles the string state outside comments.
        bool inSingleQuote = false, inSqlLineComment = false, inSqlBlockComment = false;

        for (int i = 0; i < rawSql.Length; i++)
        {
            char curr = rawSql[i];
            char next = (i + 1 < rawSql.Length) ? rawSql[i + 1] : '\0';

            if (!inSingleQuote && !inSqlBlockComment && curr == '-' && next == '-') inSqlLineComment = true;
            else if (inSqlLineComment && (curr == '\r' || curr == '\n')) inSqlLineComment = false;

            if (!inSingleQuote && !inSqlLineComment && curr == '/' && next == '*') inSqlBlockComment = true;
            else if (inSqlBlockComment && curr == '*' && next == '/') { inSqlBlockComment = false; sb.Append("*/"); i++; continue; }

            if (!inSqlLineComment && !inSqlBlockComment && curr == '\'') inSingleQuote = !inSingleQuote;

            if (!inSingleQuote && !inSqlLineComment && !inSqlBlockComment && curr == '?' && pIndex < paramValues.Length)
            {
                // Values are trimmed, so leading or trailing spaces in the logged value are lost.
                string val = paramValues[pIndex++].Trim();
                // The test ignores case, so NULL and Null also stay as bare null.
                if (val.Equals("null", StringComparison.OrdinalIgnoreCase)) sb.Append("null");
                else sb.Append('\'').Append(val.Replace("'", "''")).Append('\'');
            }
            else sb.Append(curr);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Changes tabs to four spaces, removes trailing spaces and blank lines at both ends, and turns
    /// each run of blank lines into one. Example: "\n\tA  \n\n\n B\n" gives "    A", "", " B"
    /// joined by newlines. Empty or whitespace-only input gives an empty string.
    /// </summary>
    private static string CleanAndFormatSql(string sql)
    {
        if (string.IsNullOrWhiteSpace(sql)) return "";

        var lines = sql.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).Select(l => l.Replace("\t", "    ").TrimEnd()).ToList();
        while (lines.Count > 0 && string.IsNullOrWhiteSpace(lines[0])) lines.RemoveAt(0);
        while (lines.Count > 0 && string.IsNullOrWhiteSpace(lines[^1])) lines.RemoveAt(lines.Count - 1);

        var result = new List<string>();
        bool prevEmpty = false;
        foreach (var line in lines)
        {
            bool isEmpty = string.IsNullOrWhiteSpace(line);
            // prevEmpty changes only when a line is kept, so the second and later blank lines of a
            // run are skipped.
            if (!(isEmpty && prevEmpty)) { result.Add(line); prevEmpty = isEmpty; }
        }
        return string.Join(Environment.NewLine, result);
    }

    /// <summary>
    /// 바인딩된 SQL의 출력 컬럼명(SELECT ... FROM 사이 리스트)을 파싱하여 GauceDataSet 형태의 Dataset XML 생성
    /// 별칭(AS alias) 및 테이블명 참조(t.COL) 완벽 지원, 단일행 리터럴 쿼리는 VO Row Dump 기반 Dataset 생성
    /// </summary>
    private static string GenerateXplatformDatasetXml(string sql, string voRowDump, string queryId, out string errorMessage)
    {
        // Builds up to two Dataset blocks: one whose columns are the top-level SELECT list, and
        // one from the names in the row dump. It returns an empty string with errorMessage set
        // when the SQL is empty, when the list contains a star, or when neither block could be
        // built.
        errorMessage = "";
        if (string.IsNullOrWhiteSpace(sql))
        {
            errorMessage = "변환할 SQL 쿼리가 비어 있습니다.";
            return "";
        }

        // 블록/라인 주석은 제거하여 매칭 충돌 방어 (문자열 리터럴은 보존)
        string cleanedSql = Regex.Replace(sql, @"/\*[\s\S]*?\*/", " ");
        // Comments are removed first, so a FROM or a comma inside a comment cannot end the select
        // list.
        cleanedSql = Regex.Replace(cleanedSql, @"--.*$", " ", RegexOptions.Multiline);

        // selectIdx points just past the first top-level SELECT, and fromIdx at the first
        // top-level FROM after it. Both stay -1 when not found.
        int selectIdx = -1, fromIdx = -1;
        int depth = 0;
        bool inSingleQuote = false;

        for (int i = 0; i < cleanedSql.Length; i++)
        {
            char c = cleanedSql[i];
            // Characters inside quotes are skipped, so keywords or parentheses inside literals do
            // not change depth or matching.
            if (c == '\'') inSingleQuote = !inSingleQuote;
            if (inSingleQuote) continue;

            if (c == '(')
            {
                depth++;
            }
            else if (c == ')')
            {
                // The depth never goes below zero, so an unbalanced closing parenthesis does not
                // hide later keywords.
                depth = Math.Max(0, depth - 1);
            }
            else if (depth == 0)
            {
                // Keywords count only at depth 0, so the SELECT and FROM of a subquery in the
                // column list are skipped.
                if (selectIdx < 0 && MatchKeywordAt(cleanedSql, i, "SELECT"))
                {
                    // Moves past the rest of the six-letter keyword so the loop does not test
                    // "ELECT" again.
                    selectIdx = i + 6;
                    i += 5;
                }
                else if (selectIdx >= 0 && MatchKeywordAt(cleanedSql, i, "FROM"))
                {
                    fromIdx = i;
                    break;
                }
            }
        }

        var sb = new StringBuilder();

        if (selectIdx >= 0 && fromIdx > selectIdx)
        {
            string selectClause = cleanedSql.Substring(selectIdx, fromIdx - selectIdx).Trim();
            // "DISTINCT " is nine characters long. Removing it keeps the first column name from
            // including the keyword.
            if (selectClause.StartsWith("DISTINCT ", StringComparison.OrdinalIgnoreCase))
                selectClause = selectClause.Substring(9).Trim();

            var expressions = SplitTopLevelColumns(selectClause);
            var columns = new List<string>();
            var uniqueNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (var expr in expressions)
            {
                string colName = ExtractColumnAliasOrName(expr);
                // One star column makes the whole Dataset impossible, even when a row dump could
                // have produced the second block.
                if (colName == "*")
                {
                    errorMessage = "'SELECT *' 형태의 쿼리는 실제 컬럼명을 알 수 없으므로 Dataset으로 변환할 수 없습니다.\n컬럼명이 명시된 쿼리를 선택해 주세요.";
                    return "";
                }

                // Names that could not be read are dropped, and repeats are compared without
                // regard to case, so only the first of A and a is kept.
                if (!string.IsNullOrEmpty(colName) && uniqueNames.Add(colName))
                {
                    columns.Add(colName);
                }
            }

            if (columns.Count > 0)
            {
                sb.AppendLine($"<!-- 1. [출력 결과용 Dataset] 쿼리 ID: {queryId} (총 {columns.Count}개 컬럼) -->");
                // Both the Dataset id and the column ids are lowercased. Example: query id GetList
                // gives ds_getlist.
                sb.AppendLine($"<Dataset id=\"ds_{queryId.ToLower()}\" firefirstcount=\"0\" firenextcount=\"0\" useclientlayout=\"false\" updatecontrol=\"true\" enableevent=\"true\" loadkeymode=\"keep\" loadfiltermode=\"keep\" reversesubsum=\"false\">");
                sb.AppendLine("  <ColumnInfo>");
                foreach (string col in columns)
                {
                    sb.AppendLine($"    <Column id=\"{col.ToLower()}\" type=\"STRING\" size=\"256\"/>");
                }
                sb.AppendLine("  </ColumnInfo>\n</Dataset>");
            }
        }

        // 단일행 리터럴 등 SELECT 컬럼화 불가한 쿼리는 VO 파라미터(voRowDump) 덤프에서 조회용 Dataset 생성
        if (!string.IsNullOrWhiteSpace(voRowDump))
        {
            var voKeys = new List<string>();
            // Reads the names from the "NAME = '" pairs that ParseVoRowDumpToReadableText writes,
            // lowercased and in first-seen order.
            var keyMatches = Regex.Matches(voRowDump, @"(?<key>[A-Za-z_][A-Za-z0-9_]*)\s*=\s*'");
            foreach (Match m in keyMatches)
            {
                string k = m.Groups["key"].Value.ToLower();
                if (!voKeys.Contains(k)) voKeys.Add(k);
            }

            if (voKeys.Count > 0)
            {
                // A blank line separates the second block from the first when both are present.
                if (sb.Length > 0) sb.AppendLine();
                sb.AppendLine($"<!-- 2. [입력 파라미터(VO)용 Dataset] 자동 추출 (총 {voKeys.Count}개 컬럼) -->");
                sb.AppendLine("<Dataset id=\"ds_req\" firefirstcount=\"0\" firenextcount=\"0\" useclientlayout=\"false\" updatecontrol=\"true\" enableevent=\"true\" loadkeymode=\"keep\" loadfiltermode=\"keep\" reversesubsum=\"false\">");
                sb.AppendLine("  <ColumnInfo>");
                foreach (string vk in voKeys)
                {
                    sb.AppendLine($"    <Column id=\"{vk}\" type=\"STRING\" size=\"256\"/>");
                }
                sb.AppendLine("  </ColumnInfo>\n</Dataset>");
            }
        }

        // Reached when neither the select list nor the row dump gave a column.
        if (sb.Length == 0)
        {
            errorMessage = "SELECT 컬럼 또는 입력 VO 덤프를 추출할 수 없는 쿼리입니다.";
            return "";
        }

        return sb.ToString().TrimEnd();
    }

    /// <summary>문자열 토큰 경계를 체크하며 지정된 위치에서 키워드 매칭 검사</summary>
    private static bool MatchKeywordAt(string text, int index, string keyword)
    {
        // The keyword matches only as a whole word: the characters before and after it must not be
        // letters, digits or underscores. Example: "FROM_DT" and "SELECTED" do not match, but
        // "(SELECT" and " FROM " do.
        if (index + keyword.Length > text.Length) return false;
        if (index > 0 && (char.IsLetterOrDigit(text[index - 1]) || text[index - 1] == '_')) return false;
        if (!text.AsSpan(index, keyword.Length).Equals(keyword.AsSpan(), StringComparison.OrdinalIgnoreCase)) return false;
        int next = index + keyword.Length;
        if (next < text.Length && (char.IsLetterOrDigit(text[next]) || text[next] == '_')) return false;
        return true;
    }

    /// <summary>괄호 깊이가 0인 위치에서만 콤마(,)를 분할하여 컬럼 리스트 추출 (서브쿼리 보호)</summary>
    private static List<string> SplitTopLevelColumns(string selectClause)
    {
        // Cuts the list at commas that are outside parentheses and quotes. Example: "A,
        // NVL(B,'x,y') C, (SELECT 1 FROM T) D" gives three items.
        var result = new List<string>();
        int depth = 0;
        bool inSingleQuote = false;
        int start = 0;

        for (int i = 0; i < selectClause.Length; i++)
        {
            char c = selectClause[i];
            // A quote toggles the string state before anything else, so commas and parentheses
            // inside literals are ignored.
            if (c == '\'') inSingleQuote = !inSingleQuote;
            if (inSingleQuote) continue;

            if (c == '(') depth++;
            else if (c == ')') depth = Math.Max(0, depth - 1);
            else if (c == ',' && depth == 0)
            {
                result.Add(selectClause.Substring(start, i - start).Trim());
                start = i + 1;
            }
        }
        // Adds the text after the last comma. A list that ends with a comma adds nothing more.
        if (start < selectClause.Length) result.Add(selectClause.Substring(start).Trim());
        return result;
    }

    /// <summary>
    /// 컬럼 표현식에서 출력 별칭(Alias) 및 최종 컬럼명 추출
    /// 알리아스 우선순위 보장: AS 별칭 > 닫는 괄호([)) 뒤 별칭 > 테이블 순서 접두사(t.) 또는 순수 COL 명칭
    /// </summary>
    private static string ExtractColumnAliasOrName(string expr)
    {
        // Returns the output name of one select item: an alias after AS, then an identifier after
        // a ')' or a space, then the part after the last dot when it is a plain identifier.
        // Otherwise it returns an empty string, or "*" for star items.
        if (string.IsNullOrWhiteSpace(expr)) return "";
        string trimmed = expr.Trim();
        
        // Both "*" and "t.*" return "*", and the caller stops at that value.
        if (trimmed == "*" || trimmed.EndsWith(".*")) return "*";

        // 1. 함수 호출 내부의 점(.) 기호나 괄호가 오탐되지 않도록 영역 벡터 마스킹
        char[] maskArr = trimmed.ToCharArray();
        int parenDepth = 0;
        bool inSingleQuote = false;

        for (int i = 0; i < maskArr.Length; i++)
        {
            if (maskArr[i] == '\'') inSingleQuote = !inSingleQuote;
            // Quoted and parenthesised text becomes spaces, and the length stays the same, so an
            // AS inside CAST(x AS CHAR) is not matched. Match positions in the masked text still
            // point at the same characters in the original.
            if (inSingleQuote) { maskArr[i] = ' '; continue; }

            if (maskArr[i] == '(')
            {
                parenDepth++;
                maskArr[i] = ' ';
            }
            else if (maskArr[i] == ')')
            {
                parenDepth = Math.Max(0, parenDepth - 1);
                maskArr[i] = ' ';
            }
            else if (parenDepth > 0)
            {
                maskArr[i] = ' ';
            }
        }
        // The masked copy is used only to find AS. The alias itself is cut from the original text.
        string maskedExpr = new string(maskArr);

        // 2. [최우선] AS 키워드 뒤의 식별자 별칭 검출 (예: ... AS DT)
        var asMatch = Regex.Match(maskedExpr, @"\bAS\s+(?<alias>[A-Za-z0-9_]+)\s*$", RegexOptions.IgnoreCase);
        if (asMatch.Success)
        {
            // Example: "TO_CHAR(D, 'YYYY') AS DT" gives "DT".
            return trimmed.Substring(asMatch.Groups["alias"].Index, asMatch.Groups["alias"].Length);
        }

        // 3. [차순위] 함수 닫는 괄호 ')' 또는 공백 뒤에 붙은 순수 식별자 별칭 검출 (예: NVL(PT_DSCH_YN, 'N') PT_DSCH_YN)
        var spacedAliasMatch = Regex.Match(trimmed, @"[\)\s](?<alias>[A-Za-z_][A-Za-z0-9_]*)\s*$");
        // This runs on the original text, so "NVL(PT_DSCH_YN, 'N') PT_DSCH_YN" gives PT_DSCH_YN,
        // while "t.PT_ID" fails here because no space or ')' comes before the name.
        if (spacedAliasMatch.Success)
        {
            string alias = spacedAliasMatch.Groups["alias"].Value;
            // SQL 예약어 보호 (END, NULL 등)
            if (!alias.Equals("END", StringComparison.OrdinalIgnoreCase) && 
                !alias.Equals("NULL", StringComparison.OrdinalIgnoreCase))
            {
                return alias;
            }
        }

        // 4. [차순위] 별칭 없이 테이블명.컬럼명 또는 순수 함수 호출 (t.PT_ID, PT_ID, MAX(...))
        int lastDotIdx = trimmed.LastIndexOf('.');
        // Example: "t.PT_ID" gives "PT_ID". An item with no dot is kept whole, so "MAX(A)" is
        // tested as it is.
        string colName = (lastDotIdx >= 0 && lastDotIdx + 1 < trimmed.Length) 
            ? trimmed.Substring(lastDotIdx + 1).Trim() 
            : trimmed;

        // Anything that is not a single identifier, such as "MAX(A)" or "1", gives an empty string
        // and is left out by the caller.
        if (!Regex.Match(colName, @"^[A-Za-z_][A-Za-z0-9_]*$").Success)
        {
            return "";
        }

        return colName;
    }

    /// <summary>
    /// Applies three filters in turn: the selected user, the fixed list of framework query ids and
    /// mapper files when noise hiding is on, and the search text. Text comparisons ignore case, and
    /// the search matches the query id, user, mapper path or bound SQL.
    /// </summary>
    private bool ShouldDisplayEntry(SqlLogEntry entry)
    {
        string filter = cbUserFolder.Text.Trim();
        // The user is compared with the combo box text, so the grid filter and the set of polled
        // files always follow the same choice.
        if (!string.IsNullOrEmpty(filter) && filter != ALL_USERS_OPTION && !entry.UserId.Equals(filter, StringComparison.OrdinalIgnoreCase)) return false;

        if (chkHideSystemNoise.Checked)
        {
            string qid = entry.QueryId.ToLower();
            string xmlPath = entry.XmlPath.ToLower();
            // QueryId and XmlPath are lowercased here, so these fixed names match whatever case
            // appears in the log.
            if (qid == "getsubmitinfo" || qid == "getsessiontimeout" || qid == "getordsessiontimeout" || qid == "insuserlogintime" ||
                xmlPath.Contains("submitinfo_sqls.xml") || xmlPath.Contains("timeoutcheckdao_sqls.xml"))
                return false;
        }

        string search = txtSearchFilter.Text.Trim();
        if (!string.IsNullOrEmpty(search))
        {
            bool match = entry.QueryId.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                         entry.UserId.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                         entry.XmlPath.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                         entry.BoundSql.Contains(search, StringComparison.OrdinalIgnoreCase);
            if (!match) return false;
        }

        return true;
    }

    /// <summary>
    /// Inserts the row at the top and keeps the entry in Tag for later display and actions. At 300
    /// ms or more the row is crimson and bold, from 100 ms it is orange, and other non-SELECT rows
    /// are blue.
    /// </summary>
    private void AddEntryToGrid(SqlLogEntry entry)
    {
        // The values follow the column order: sequence, time, user, query id, elapsed text, record
        // count.
        dgvSqlHistory.Rows.Insert(0, entry.Seq, entry.Timestamp, entry.UserId, entry.QueryId, entry.ElapsedTime, entry.RecordCount);
        var row = dgvSqlHistory.Rows[0];
        row.Tag = entry;

        if (entry.ElapsedMs >= 300)
        {
            row.DefaultCellStyle.ForeColor = Color.Crimson;
            // The bold font is created once, on the first slow row, and every later slow row uses
            // that same object.
            row.DefaultCellStyle.Font = _slowRowFont ??= new Font(dgvSqlHistory.Font, FontStyle.Bold);
        }
        else if (entry.ElapsedMs >= 100) row.DefaultCellStyle.ForeColor = Color.DarkOrange;
        else if (entry.SqlType != "SELECT") row.DefaultCellStyle.ForeColor = Color.FromArgb(0, 102, 204);
    }

    /// <summary>
    /// Clears the grid and adds every entry that passes the filters, oldest first, so the newest
    /// ends up on top. It then selects row 0. The search box and the noise checkbox are wired
    /// directly to this handler.
    /// </summary>
    private void RebuildGridFromMemory(object? sender, EventArgs e)
    {
        dgvSqlHistory.SuspendLayout();
        dgvSqlHistory.Rows.Clear();

        // Both this loop and the timer tick go through the same filters and row setup, so a
        // rebuilt grid looks the same as one filled a row at a time.
        foreach (var entry in _allCapturedEntries)
        {
            if (ShouldDisplayEntry(entry)) AddEntryToGrid(entry);
        }

        dgvSqlHistory.ResumeLayout();
        lblTotalCountBadge.Text = $"총 {dgvSqlHistory.Rows.Count}건 (전체 {_allCapturedEntries.Count}건)";

        if (dgvSqlHistory.Rows.Count > 0)
        {
            dgvSqlHistory.ClearSelection();
            dgvSqlHistory.Rows[0].Selected = true;
            dgvSqlHistory.FirstDisplayedScrollingRowIndex = 0;
            DisplaySelectedSqlEntry();
        }
    }
    #endregion

    #region Bottom-Right Multi Diff, View & Highlighting

    /// <summary>
    /// The grid uses single full-row selection, so only the first selected row is ever used.
    /// </summary>
    private void dgvSqlHistory_SelectionChanged(object sender, EventArgs e) => DisplaySelectedSqlEntry();

    /// <summary>
    /// Shows the selected entry: the bound SQL in the top editor, and below it either the raw SQL
    /// with a context header or Dataset XML, depending on the radio buttons. Nothing happens
    /// without a selection or before the editors are ready.
    /// </summary>
    private void DisplaySelectedSqlEntry()
    {
        // Rows added by AddEntryToGrid always carry their entry in Tag. Any other row is ignored.
        if (dgvSqlHistory.SelectedRows.Count == 0 || dgvSqlHistory.SelectedRows[0].Tag is not SqlLogEntry entry) return;
        if (!_isWebViewReady) return;

        lblBoundSqlTitle.Text = $"⚡ 1. 바인딩 완료 SQL [{entry.UserId}]  |  ID: {entry.QueryId} ({entry.ElapsedMs}ms, {entry.RecordCount}건)";
        string displaySql = entry.BoundSql;
        if (chkStripComments.Checked) displaySql = StripSqlComments(displaySql);

        // Base64 uses only letters, digits, +, / and =, so the text fits inside the single-quoted
        // script argument without escaping. updateContent decodes it back to UTF-8 text.
        string b64Top = Convert.ToBase64String(Encoding.UTF8.GetBytes(displaySql));
        wvBoundSql.CoreWebView2.ExecuteScriptAsync($"updateContent('{b64Top}', 'sql');");

        // The header lines start with "--" so they read as SQL comments in the sql-highlighted
        // view.
        if (rbViewRawSql.Checked)
        {
            var sb = new StringBuilder();
            sb.AppendLine($"-- [실행 계정] {entry.UserId} (Thread: {entry.ThreadId}, LogID: {entry.SqlLogId})");
            sb.AppendLine($"-- [매퍼 경로] {entry.XmlPath}");
            sb.AppendLine($"-- [파라미터] param=[{entry.RawParams}]");
            if (!string.IsNullOrEmpty(entry.VoRowDump)) sb.AppendLine($"-- [입력 VO ] {entry.VoRowDump}");
            sb.AppendLine("--------------------------------------------------------------------------------");
            sb.AppendLine(entry.RawSql);
            string b64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(sb.ToString()));
            wvRawAndDataset.CoreWebView2.ExecuteScriptAsync($"updateContent('{b64}', 'sql');");
        }
        else
        {
            // When no XML is produced, the reason is shown as an XML comment instead of an empty
            // pane.
            string xml = GenerateXplatformDatasetXml(entry.BoundSql, entry.VoRowDump, entry.QueryId, out string errorMsg);
            string viewText = string.IsNullOrEmpty(xml) ? $"<!-- [Dataset 변환 안내] {errorMsg} -->" : xml;
            string b64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(viewText));
            wvRawAndDataset.CoreWebView2.ExecuteScriptAsync($"updateContent('{b64}', 'xml');");
        }
    }

    /// <summary>
    /// Removes block and line comments and then tidies the blank lines that are left. This applies
    /// only to the displayed text, so entry.BoundSql keeps its comments.
    /// </summary>
    private static string StripSqlComments(string sql)
    {
        string removed = Regex.Replace(sql, @"/\*[\s\S]*?\*/", "");
        removed = Regex.Replace(removed, @"--.*$", "", RegexOptions.Multiline);
        return CleanAndFormatSql(removed);
    }

    private void chkStripComments_CheckedChanged(object sender, EventArgs e) => DisplaySelectedSqlEntry();

    /// <summary>
    /// Copies the top editor's current text, including the user's edits, and adds a closing
    /// semicolon when it is missing. Empty text copies nothing.
    /// </summary>
    private async void btnCopyBoundSql_Click(object sender, EventArgs e)
    {
        if (!_isWebViewReady) return;
        
        // ExecuteScriptAsync returns the script's result as JSON, so the string is decoded below
        // to remove the quotes and escapes.
        string result = await wvBoundSql.CoreWebView2.ExecuteScriptAsync("editor.getValue()");
        string currentText = System.Text.Json.JsonSerializer.Deserialize<string>(result) ?? "";
        
        if (string.IsNullOrWhiteSpace(currentText)) return;

        currentText = currentText.TrimEnd();
        // Trailing whitespace is removed first, so "SELECT 1 \n" becomes "SELECT 1;".
        if (!currentText.EndsWith(';')) currentText += ";";
        Clipboard.SetText(currentText);
        
        lblCaptureStatus.Text = "✅ 바인딩 완료 SQL이 클립보드에 복사되었습니다!";
        lblCaptureStatus.ForeColor = Color.MediumSeaGreen;
    }

    /// <summary>[📊 Dataset XML 생성 및 뷰어 출력 버튼]</summary>
    private async void btnGenerateDataset_Click(object sender, EventArgs e)
    {
        // Builds Dataset XML from the top editor's current text, so edits made there are used. It
        // then shows the XML in the lower view and copies it to the clipboard.
        if (!_isWebViewReady) return;

        // The returned JSON string is decoded the same way as in btnCopyBoundSql_Click.
        string result = await wvBoundSql.CoreWebView2.ExecuteScriptAsync("editor.getValue()");
        string currentText = System.Text.Json.JsonSerializer.Deserialize<string>(result) ?? "";
        if (string.IsNullOrWhiteSpace(currentText))
        {
            MessageBox.Show("변환할 SQL 쿼리가 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // With no selected row, the id defaults to "sample" and there is no row dump, so only the
        // select-list block can be built.
        string queryId = "sample";
        string voRowDump = "";
        
        // DGV 조회 리스트에서 현재 선택된 트랜잭션의 VO 바인딩 덤프와 쿼리 ID 획득
        if (dgvSqlHistory.SelectedRows.Count > 0 && dgvSqlHistory.SelectedRows[0].Tag is SqlLogEntry selected)
        {
            queryId = selected.QueryId;
            voRowDump = selected.VoRowDump;
        }

        // Unlike DisplaySelectedSqlEntry, this uses the editor text instead of entry.BoundSql.
        string xml = GenerateXplatformDatasetXml(currentText, voRowDump, queryId, out string errorMsg);
        
        if (string.IsNullOrEmpty(xml))
        {
            MessageBox.Show(errorMsg, "Dataset 변환 불가", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // Checking the radio button first raises its handler, which redraws the lower view from
        // the selected entry. The next call then replaces that with the XML just built.
        rbViewDatasetXml.Checked = true;
        string b64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(xml));
        wvRawAndDataset.CoreWebView2.ExecuteScriptAsync($"updateContent('{b64}', 'xml');");
        Clipboard.SetText(xml);

        lblCaptureStatus.Text = $"✅ [ds_{queryId.ToLower()}] XPLATFORM Dataset XML이 생성되어 복사되었습니다!";
        lblCaptureStatus.ForeColor = Color.DodgerBlue;
    }

    /// <summary>
    /// Looks for the mapper file under the components root taken from settings. It needs a path of
    /// at least six segments whose first segment matches the fixed prefix. Example:
    /// "phis/a/b/c/d/X.xml" becomes root\c\d\src\java\phis\a\b\c\d\X.xml.
    /// </summary>
    private void btnOpenMapperXml_Click(object sender, EventArgs e)
    {
        if (dgvSqlHistory.SelectedRows.Count == 0 || dgvSqlHistory.SelectedRows[0].Tag is not SqlLogEntry entry) return;

        string xmlRelPath = entry.XmlPath.Replace("/", "\\");
        string[] parts = xmlRelPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

        // Segments 3 and 4 of the path choose the component folders, and the whole path is then
        // added again under src\java.
        if (parts.Length >= 6 && parts[0].Equals("phis", StringComparison.OrdinalIgnoreCase))
        {
            string sysTypeDir = parts[3];
            string svcDir = parts[4];
            string componentsRoot = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\stc_emr\components");
            
            // The same message box is shown when the path is too short, has another prefix, or
            // points to a file that does not exist.
            string localPath = Path.Combine(componentsRoot, sysTypeDir, svcDir, "src", "java", xmlRelPath);
            if (File.Exists(localPath))
            {
                Process.Start(new ProcessStartInfo { FileName = localPath, UseShellExecute = true });
                return;
            }
        }

        MessageBox.Show($"로컬 컴포넌트 경로에서 해당 SQL XML 파일을 찾을 수 없습니다.\n주석 경로: {entry.XmlPath}", "파일 없음", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Switches the flag that the timer reads and updates the button and status text. Offsets are
    /// not changed, so resuming continues from the last read position.
    /// </summary>
    private void btnToggleCapture_Click(object sender, EventArgs e)
    {
        _isCapturing = !_isCapturing;
        if (_isCapturing)
        {
            btnToggleCapture.Text = "⏸️ 감시 중";
            btnToggleCapture.BackColor = Color.FromArgb(0, 120, 215);
            lblCaptureStatus.Text = "🟢 실시간 SQL 스나이퍼 가동 중...";
            lblCaptureStatus.ForeColor = Color.MediumSeaGreen;
        }
        else
        {
            btnToggleCapture.Text = "▶️ 감시 재개";
            btnToggleCapture.BackColor = Color.DimGray;
            lblCaptureStatus.Text = "⏸️ 실시간 감시가 일시 정지되었습니다.";
            lblCaptureStatus.ForeColor = Color.DarkOrange;
        }
    }

    /// <summary>
    /// Empties the queue, the in-memory list and the grid, and restarts the sequence at 1. Offsets
    /// and pending maps are kept, so capture continues from the current file positions.
    /// </summary>
    private void btnClearList_Click(object sender, EventArgs e)
    {
        // Entries parsed but not yet shown are dropped here too, so the next tick does not bring
        // them back.
        while (_entryQueue.TryDequeue(out _))
        {
        }
        _allCapturedEntries.Clear();
        // The next parsed entry gets Seq 1.
        _sequenceCounter = 0;
        dgvSqlHistory.Rows.Clear();
        
        if (_isWebViewReady)
        {
            string b64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("-- 비어 있음"));
            wvBoundSql.CoreWebView2.ExecuteScriptAsync($"updateContent('{b64}', 'sql');");
            wvRawAndDataset.CoreWebView2.ExecuteScriptAsync($"updateContent('{b64}', 'sql');");
        }
        lblTotalCountBadge.Text = "총 0건";
    }

    /// <summary>
    /// Both radio buttons use this handler. Only the one being checked redraws, so one switch
    /// causes a single update instead of two.
    /// </summary>
    private void rbBottomViewMode_CheckedChanged(object sender, EventArgs e)
    {
        if (sender is RadioButton rb && rb.Checked) DisplaySelectedSqlEntry();
    }

    /// <summary>
    /// Copies the lower view's text, whether raw SQL or XML, after decoding the JSON string result.
    /// An empty view copies nothing.
    /// </summary>
    private async void btnCopyBottomView_Click(object sender, EventArgs e)
    {
        if (!_isWebViewReady) return;
        
        string result = await wvRawAndDataset.CoreWebView2.ExecuteScriptAsync("editor.getValue()");
        string decodedContent = System.Text.Json.JsonSerializer.Deserialize<string>(result) ?? "";
        
        if (!string.IsNullOrWhiteSpace(decodedContent))
        {
            Clipboard.SetText(decodedContent);
            lblCaptureStatus.Text = "✅ 하단 뷰어 내용이 클립보드에 복사되었습니다!";
            lblCaptureStatus.ForeColor = Color.MediumSeaGreen;
        }
    }
    #endregion

    #region Designer

    /// <summary>
    /// Disposes the timer and tooltip through components. The child controls are disposed by the
    /// base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. Docking order puts the list on the left and the two editors stacked
    /// on the right, each split by a draggable splitter. The timer is set to 250 ms, and the search
    /// box and noise checkbox both trigger a grid rebuild.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var alternatingRowStyle = new DataGridViewCellStyle();
        var columnHeaderStyle = new DataGridViewCellStyle();
        var rightAlignedCellStyle = new DataGridViewCellStyle();
        pnlTopBar = new Panel();
        lblUserFolder = new Label();
        cbUserFolder = new ComboBox();
        btnRefreshUsers = new Button();
        lblCaptureStatus = new Label();
        btnToggleCapture = new Button();
        lblSearch = new Label();
        txtSearchFilter = new TextBox();
        chkHideSystemNoise = new CheckBox();
        chkAutoSelectLatest = new CheckBox();
        btnClearList = new Button();
        lblLogPathInfo = new Label();
        pnlBody = new Panel();
        pnlRightContainer = new Panel();
        pnlRightBottomRaw = new Panel();
        wvRawAndDataset = new WebView2();
        pnlRawHeader = new Panel();
        btnCopyBottomView = new Button();
        rbViewDatasetXml = new RadioButton();
        rbViewRawSql = new RadioButton();
        splitterHorizontal = new LiveSplitterControl();
        pnlRightTopBound = new Panel();
        wvBoundSql = new WebView2();
        pnlBoundHeader = new Panel();
        btnOpenMapperXml = new Button();
        btnGenerateDataset = new Button();
        btnCopyBoundSql = new Button();
        chkStripComments = new CheckBox();
        lblBoundSqlTitle = new Label();
        splitterVertical = new LiveSplitterControl();
        pnlLeftHistory = new Panel();
        dgvSqlHistory = new DataGridView();
        colSeq = new DataGridViewTextBoxColumn();
        colTime = new DataGridViewTextBoxColumn();
        colUser = new DataGridViewTextBoxColumn();
        colQueryId = new DataGridViewTextBoxColumn();
        colElapsed = new DataGridViewTextBoxColumn();
        colRecords = new DataGridViewTextBoxColumn();
        pnlLeftHeader = new Panel();
        lblTotalCountBadge = new Label();
        lblHistoryTitle = new Label();
        tmrLogTailer = new System.Windows.Forms.Timer(components);
        _uiToolTip = new ToolTip(components);
        pnlTopBar.SuspendLayout();
        pnlBody.SuspendLayout();
        pnlRightContainer.SuspendLayout();
        pnlRightBottomRaw.SuspendLayout();
        ((ISupportInitialize)wvRawAndDataset).BeginInit();
        pnlRawHeader.SuspendLayout();
        pnlRightTopBound.SuspendLayout();
        ((ISupportInitialize)wvBoundSql).BeginInit();
        pnlBoundHeader.SuspendLayout();
        pnlLeftHistory.SuspendLayout();
        ((ISupportInitialize)dgvSqlHistory).BeginInit();
        pnlLeftHeader.SuspendLayout();
        SuspendLayout();
        // 
        // pnlTopBar
        // 
        pnlTopBar.BackColor = Color.FromArgb(248, 250, 252);
        pnlTopBar.BorderStyle = BorderStyle.FixedSingle;
        pnlTopBar.Controls.Add(lblUserFolder);
        pnlTopBar.Controls.Add(cbUserFolder);
        pnlTopBar.Controls.Add(btnRefreshUsers);
        pnlTopBar.Controls.Add(lblCaptureStatus);
        pnlTopBar.Controls.Add(btnToggleCapture);
        pnlTopBar.Controls.Add(lblSearch);
        pnlTopBar.Controls.Add(txtSearchFilter);
        pnlTopBar.Controls.Add(chkHideSystemNoise);
        pnlTopBar.Controls.Add(chkAutoSelectLatest);
        pnlTopBar.Controls.Add(btnClearList);
        pnlTopBar.Controls.Add(lblLogPathInfo);
        pnlTopBar.Dock = DockStyle.Top;
        pnlTopBar.Location = new Point(20, 15);
        pnlTopBar.Name = "pnlTopBar";
        pnlTopBar.Size = new Size(960, 105);
        pnlTopBar.TabIndex = 0;
        // 
        // lblUserFolder
        // 
        lblUserFolder.AutoSize = true;
        lblUserFolder.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        lblUserFolder.ForeColor = Color.FromArgb(0, 102, 204);
        lblUserFolder.Location = new Point(12, 14);
        lblUserFolder.Name = "lblUserFolder";
        lblUserFolder.Size = new Size(84, 17);
        lblUserFolder.TabIndex = 0;
        lblUserFolder.Text = "👤 감시대상";
        // 
        // cbUserFolder
        // 
        cbUserFolder.DropDownStyle = ComboBoxStyle.DropDownList;
        cbUserFolder.Font = new Font("맑은 고딕", 9.5f);
        cbUserFolder.Location = new Point(102, 10);
        cbUserFolder.Name = "cbUserFolder";
        cbUserFolder.Size = new Size(185, 25);
        cbUserFolder.TabIndex = 1;
        cbUserFolder.SelectedIndexChanged += cbUserFolder_SelectedIndexChanged;
        // 
        // btnRefreshUsers
        // 
        btnRefreshUsers.BackColor = Color.White;
        btnRefreshUsers.Cursor = Cursors.Hand;
        btnRefreshUsers.FlatAppearance.BorderColor = Color.Silver;
        btnRefreshUsers.FlatStyle = FlatStyle.Flat;
        btnRefreshUsers.Font = new Font("맑은 고딕", 8.5f);
        btnRefreshUsers.Location = new Point(297, 10);
        btnRefreshUsers.Name = "btnRefreshUsers";
        btnRefreshUsers.Size = new Size(62, 25);
        btnRefreshUsers.TabIndex = 2;
        btnRefreshUsers.Text = "🔄 스캔";
        btnRefreshUsers.UseVisualStyleBackColor = false;
        btnRefreshUsers.Click += btnRefreshUsers_Click;
        // 
        // lblCaptureStatus
        // 
        lblCaptureStatus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lblCaptureStatus.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblCaptureStatus.ForeColor = Color.MediumSeaGreen;
        lblCaptureStatus.Location = new Point(400, 14);
        lblCaptureStatus.Name = "lblCaptureStatus";
        lblCaptureStatus.Size = new Size(430, 18);
        lblCaptureStatus.TabIndex = 3;
        lblCaptureStatus.Text = "🟢 실시간 SQL 스나이퍼 가동 중...";
        lblCaptureStatus.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnToggleCapture
        // 
        btnToggleCapture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnToggleCapture.BackColor = Color.FromArgb(0, 120, 215);
        btnToggleCapture.Cursor = Cursors.Hand;
        btnToggleCapture.FlatAppearance.BorderSize = 0;
        btnToggleCapture.FlatStyle = FlatStyle.Flat;
        btnToggleCapture.Font = new Font("맑은 고딕", 8.5f, FontStyle.Bold);
        btnToggleCapture.ForeColor = Color.White;
        btnToggleCapture.Location = new Point(840, 9);
        btnToggleCapture.Name = "btnToggleCapture";
        btnToggleCapture.Size = new Size(100, 27);
        btnToggleCapture.TabIndex = 4;
        btnToggleCapture.Text = "⏸️ 감시 중";
        btnToggleCapture.UseVisualStyleBackColor = false;
        btnToggleCapture.Click += btnToggleCapture_Click;
        // 
        // lblSearch
        // 
        lblSearch.AutoSize = true;
        lblSearch.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblSearch.ForeColor = Color.FromArgb(64, 64, 64);
        lblSearch.Location = new Point(12, 47);
        lblSearch.Name = "lblSearch";
        lblSearch.Size = new Size(72, 15);
        lblSearch.TabIndex = 5;
        lblSearch.Text = "🔍 쿼리필터";
        // 
        // txtSearchFilter
        // 
        txtSearchFilter.BorderStyle = BorderStyle.FixedSingle;
        txtSearchFilter.Font = new Font("맑은 고딕", 9.5f);
        txtSearchFilter.Location = new Point(102, 43);
        txtSearchFilter.Name = "txtSearchFilter";
        txtSearchFilter.Size = new Size(200, 24);
        txtSearchFilter.TabIndex = 6;
        txtSearchFilter.TextChanged += RebuildGridFromMemory;
        // 
        // chkHideSystemNoise
        // 
        chkHideSystemNoise.AutoSize = true;
        chkHideSystemNoise.Checked = true;
        chkHideSystemNoise.CheckState = CheckState.Checked;
        chkHideSystemNoise.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        chkHideSystemNoise.ForeColor = Color.DarkSlateGray;
        chkHideSystemNoise.Location = new Point(322, 46);
        chkHideSystemNoise.Name = "chkHideSystemNoise";
        chkHideSystemNoise.Size = new Size(142, 19);
        chkHideSystemNoise.TabIndex = 7;
        chkHideSystemNoise.Text = "프레임워크 쿼리 숨김";
        chkHideSystemNoise.CheckedChanged += RebuildGridFromMemory;
        // 
        // chkAutoSelectLatest
        // 
        chkAutoSelectLatest.AutoSize = true;
        chkAutoSelectLatest.Checked = true;
        chkAutoSelectLatest.CheckState = CheckState.Checked;
        chkAutoSelectLatest.Font = new Font("맑은 고딕", 9f);
        chkAutoSelectLatest.ForeColor = Color.DimGray;
        chkAutoSelectLatest.Location = new Point(492, 46);
        chkAutoSelectLatest.Name = "chkAutoSelectLatest";
        chkAutoSelectLatest.Size = new Size(102, 19);
        chkAutoSelectLatest.TabIndex = 8;
        chkAutoSelectLatest.Text = "최신 자동선택";
        // 
        // btnClearList
        // 
        btnClearList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnClearList.BackColor = Color.White;
        btnClearList.Cursor = Cursors.Hand;
        btnClearList.FlatAppearance.BorderColor = Color.Silver;
        btnClearList.FlatStyle = FlatStyle.Flat;
        btnClearList.Font = new Font("맑은 고딕", 8.5f);
        btnClearList.ForeColor = Color.DimGray;
        btnClearList.Location = new Point(840, 42);
        btnClearList.Name = "btnClearList";
        btnClearList.Size = new Size(100, 27);
        btnClearList.TabIndex = 9;
        btnClearList.Text = "🗑️ 목록 비우기";
        btnClearList.UseVisualStyleBackColor = false;
        btnClearList.Click += btnClearList_Click;
        // 
        // lblLogPathInfo
        // 
        lblLogPathInfo.AutoSize = true;
        lblLogPathInfo.Cursor = Cursors.Hand;
        lblLogPathInfo.Font = new Font("맑은 고딕", 8.5f);
        lblLogPathInfo.ForeColor = Color.Gray;
        lblLogPathInfo.Location = new Point(12, 78);
        lblLogPathInfo.Name = "lblLogPathInfo";
        lblLogPathInfo.Size = new Size(377, 15);
        lblLogPathInfo.TabIndex = 10;
        lblLogPathInfo.Text = @"📂 감시 루트: D:\Project\NUSDK\jeus6.0\bin\logs\nu.logs\users";
        lblLogPathInfo.DoubleClick += lblLogPathInfo_DoubleClick;
        // 
        // pnlBody
        // 
        pnlBody.Controls.Add(pnlRightContainer);
        pnlBody.Controls.Add(splitterVertical);
        pnlBody.Controls.Add(pnlLeftHistory);
        pnlBody.Dock = DockStyle.Fill;
        pnlBody.Location = new Point(20, 120);
        pnlBody.Name = "pnlBody";
        pnlBody.Padding = new Padding(0, 10, 0, 0);
        pnlBody.Size = new Size(960, 565);
        pnlBody.TabIndex = 1;
        // 
        // pnlRightContainer
        // 
        pnlRightContainer.Controls.Add(pnlRightBottomRaw);
        pnlRightContainer.Controls.Add(splitterHorizontal);
        pnlRightContainer.Controls.Add(pnlRightTopBound);
        pnlRightContainer.Dock = DockStyle.Fill;
        pnlRightContainer.Location = new Point(418, 10);
        pnlRightContainer.Name = "pnlRightContainer";
        pnlRightContainer.Size = new Size(542, 555);
        pnlRightContainer.TabIndex = 0;
        // 
        // pnlRightBottomRaw
        // 
        pnlRightBottomRaw.BackColor = Color.FromArgb(248, 250, 252);
        pnlRightBottomRaw.BorderStyle = BorderStyle.FixedSingle;
        pnlRightBottomRaw.Controls.Add(wvRawAndDataset);
        pnlRightBottomRaw.Controls.Add(pnlRawHeader);
        pnlRightBottomRaw.Dock = DockStyle.Fill;
        pnlRightBottomRaw.Location = new Point(0, 348);
        pnlRightBottomRaw.Name = "pnlRightBottomRaw";
        pnlRightBottomRaw.Size = new Size(542, 207);
        pnlRightBottomRaw.TabIndex = 0;
        // 
        // wvRawAndDataset
        // 
        wvRawAndDataset.AllowExternalDrop = true;
        wvRawAndDataset.CreationProperties = null;
        wvRawAndDataset.DefaultBackgroundColor = Color.White;
        wvRawAndDataset.Dock = DockStyle.Fill;
        wvRawAndDataset.Location = new Point(0, 65);
        wvRawAndDataset.Name = "wvRawAndDataset";
        wvRawAndDataset.Size = new Size(540, 140);
        wvRawAndDataset.TabIndex = 0;
        wvRawAndDataset.ZoomFactor = 1d;
        // 
        // pnlRawHeader
        // 
        pnlRawHeader.BackColor = Color.FromArgb(240, 244, 248);
        pnlRawHeader.Controls.Add(btnCopyBottomView);
        pnlRawHeader.Controls.Add(rbViewDatasetXml);
        pnlRawHeader.Controls.Add(rbViewRawSql);
        pnlRawHeader.Dock = DockStyle.Top;
        pnlRawHeader.Location = new Point(0, 0);
        pnlRawHeader.Name = "pnlRawHeader";
        pnlRawHeader.Size = new Size(540, 65);
        pnlRawHeader.TabIndex = 1;
        // 
        // btnCopyBottomView
        // 
        btnCopyBottomView.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnCopyBottomView.BackColor = Color.White;
        btnCopyBottomView.Cursor = Cursors.Hand;
        btnCopyBottomView.FlatAppearance.BorderColor = Color.Silver;
        btnCopyBottomView.FlatStyle = FlatStyle.Flat;
        btnCopyBottomView.Font = new Font("맑은 고딕", 8.5f);
        btnCopyBottomView.ForeColor = Color.DimGray;
        btnCopyBottomView.Location = new Point(440, 33);
        btnCopyBottomView.Name = "btnCopyBottomView";
        btnCopyBottomView.Size = new Size(90, 27);
        btnCopyBottomView.TabIndex = 0;
        btnCopyBottomView.Text = "📋 하단 복사";
        btnCopyBottomView.UseVisualStyleBackColor = false;
        btnCopyBottomView.Click += btnCopyBottomView_Click;
        // 
        // rbViewDatasetXml
        // 
        rbViewDatasetXml.AutoSize = true;
        rbViewDatasetXml.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        rbViewDatasetXml.ForeColor = Color.FromArgb(0, 102, 204);
        rbViewDatasetXml.Location = new Point(255, 8);
        rbViewDatasetXml.Name = "rbViewDatasetXml";
        rbViewDatasetXml.Size = new Size(233, 19);
        rbViewDatasetXml.TabIndex = 1;
        rbViewDatasetXml.Text = "📊 XPLATFORM <Dataset> 미리보기";
        rbViewDatasetXml.CheckedChanged += rbBottomViewMode_CheckedChanged;
        // 
        // rbViewRawSql
        // 
        rbViewRawSql.AutoSize = true;
        rbViewRawSql.Checked = true;
        rbViewRawSql.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        rbViewRawSql.ForeColor = Color.DarkSlateGray;
        rbViewRawSql.Location = new Point(10, 8);
        rbViewRawSql.Name = "rbViewRawSql";
        rbViewRawSql.Size = new Size(215, 19);
        rbViewRawSql.TabIndex = 2;
        rbViewRawSql.TabStop = true;
        rbViewRawSql.Text = "📝 2. 바인딩 전 원본 SQL & 입력 VO";
        rbViewRawSql.CheckedChanged += rbBottomViewMode_CheckedChanged;
        // 
        // splitterHorizontal
        // 
        splitterHorizontal.BackColor = Color.White;
        splitterHorizontal.Dock = DockStyle.Top;
        splitterHorizontal.Location = new Point(0, 340);
        splitterHorizontal.MinSize = 120;
        splitterHorizontal.Name = "splitterHorizontal";
        splitterHorizontal.Orientation = SplitterOrientation.Horizontal;
        splitterHorizontal.Size = new Size(542, 8);
        splitterHorizontal.TabIndex = 1;
        splitterHorizontal.TargetControl = pnlRightTopBound;
        // 
        // pnlRightTopBound
        // 
        pnlRightTopBound.BackColor = Color.FromArgb(248, 250, 252);
        pnlRightTopBound.BorderStyle = BorderStyle.FixedSingle;
        pnlRightTopBound.Controls.Add(wvBoundSql);
        pnlRightTopBound.Controls.Add(pnlBoundHeader);
        pnlRightTopBound.Dock = DockStyle.Top;
        pnlRightTopBound.Location = new Point(0, 0);
        pnlRightTopBound.Name = "pnlRightTopBound";
        pnlRightTopBound.Size = new Size(542, 340);
        pnlRightTopBound.TabIndex = 2;
        // 
        // wvBoundSql
        // 
        wvBoundSql.AllowExternalDrop = true;
        wvBoundSql.CreationProperties = null;
        wvBoundSql.DefaultBackgroundColor = Color.White;
        wvBoundSql.Dock = DockStyle.Fill;
        wvBoundSql.Location = new Point(0, 65);
        wvBoundSql.Name = "wvBoundSql";
        wvBoundSql.Size = new Size(540, 273);
        wvBoundSql.TabIndex = 0;
        wvBoundSql.ZoomFactor = 1d;
        // 
        // pnlBoundHeader
        // 
        pnlBoundHeader.BackColor = Color.FromArgb(240, 244, 248);
        pnlBoundHeader.Controls.Add(btnOpenMapperXml);
        pnlBoundHeader.Controls.Add(btnGenerateDataset);
        pnlBoundHeader.Controls.Add(btnCopyBoundSql);
        pnlBoundHeader.Controls.Add(chkStripComments);
        pnlBoundHeader.Controls.Add(lblBoundSqlTitle);
        pnlBoundHeader.Dock = DockStyle.Top;
        pnlBoundHeader.Location = new Point(0, 0);
        pnlBoundHeader.Name = "pnlBoundHeader";
        pnlBoundHeader.Size = new Size(540, 65);
        pnlBoundHeader.TabIndex = 1;
        // 
        // btnOpenMapperXml
        // 
        btnOpenMapperXml.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnOpenMapperXml.BackColor = Color.White;
        btnOpenMapperXml.Cursor = Cursors.Hand;
        btnOpenMapperXml.FlatAppearance.BorderColor = Color.Silver;
        btnOpenMapperXml.FlatStyle = FlatStyle.Flat;
        btnOpenMapperXml.Font = new Font("맑은 고딕", 8.5f);
        btnOpenMapperXml.ForeColor = Color.DimGray;
        btnOpenMapperXml.Location = new Point(485, 33);
        btnOpenMapperXml.Name = "btnOpenMapperXml";
        btnOpenMapperXml.Size = new Size(45, 27);
        btnOpenMapperXml.TabIndex = 0;
        btnOpenMapperXml.Text = "📂";
        btnOpenMapperXml.UseVisualStyleBackColor = false;
        btnOpenMapperXml.Click += btnOpenMapperXml_Click;
        // 
        // btnGenerateDataset
        // 
        btnGenerateDataset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnGenerateDataset.BackColor = Color.FromArgb(32, 178, 170);
        btnGenerateDataset.Cursor = Cursors.Hand;
        btnGenerateDataset.FlatAppearance.BorderSize = 0;
        btnGenerateDataset.FlatStyle = FlatStyle.Flat;
        btnGenerateDataset.Font = new Font("맑은 고딕", 8.5f, FontStyle.Bold);
        btnGenerateDataset.ForeColor = Color.White;
        btnGenerateDataset.Location = new Point(335, 33);
        btnGenerateDataset.Name = "btnGenerateDataset";
        btnGenerateDataset.Size = new Size(140, 27);
        btnGenerateDataset.TabIndex = 1;
        btnGenerateDataset.Text = "📊 Dataset XML 복사";
        btnGenerateDataset.UseVisualStyleBackColor = false;
        btnGenerateDataset.Click += btnGenerateDataset_Click;
        // 
        // btnCopyBoundSql
        // 
        btnCopyBoundSql.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnCopyBoundSql.BackColor = Color.FromArgb(0, 120, 215);
        btnCopyBoundSql.Cursor = Cursors.Hand;
        btnCopyBoundSql.FlatAppearance.BorderSize = 0;
        btnCopyBoundSql.FlatStyle = FlatStyle.Flat;
        btnCopyBoundSql.Font = new Font("맑은 고딕", 8.5f, FontStyle.Bold);
        btnCopyBoundSql.ForeColor = Color.White;
        btnCopyBoundSql.Location = new Point(200, 33);
        btnCopyBoundSql.Name = "btnCopyBoundSql";
        btnCopyBoundSql.Size = new Size(125, 27);
        btnCopyBoundSql.TabIndex = 2;
        btnCopyBoundSql.Text = "📋 실행 SQL 복사";
        btnCopyBoundSql.UseVisualStyleBackColor = false;
        btnCopyBoundSql.Click += btnCopyBoundSql_Click;
        // 
        // chkStripComments
        // 
        chkStripComments.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        chkStripComments.AutoSize = true;
        chkStripComments.Font = new Font("맑은 고딕", 8.5f);
        chkStripComments.ForeColor = Color.DimGray;
        chkStripComments.Location = new Point(463, 8);
        chkStripComments.Name = "chkStripComments";
        chkStripComments.Size = new Size(74, 19);
        chkStripComments.TabIndex = 3;
        chkStripComments.Text = "주석제거";
        chkStripComments.CheckedChanged += chkStripComments_CheckedChanged;
        // 
        // lblBoundSqlTitle
        // 
        lblBoundSqlTitle.AutoSize = true;
        lblBoundSqlTitle.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblBoundSqlTitle.ForeColor = Color.FromArgb(0, 102, 204);
        lblBoundSqlTitle.Location = new Point(8, 9);
        lblBoundSqlTitle.Name = "lblBoundSqlTitle";
        lblBoundSqlTitle.Size = new Size(128, 15);
        lblBoundSqlTitle.TabIndex = 4;
        lblBoundSqlTitle.Text = "⚡ 1. 바인딩 완료 SQL";
        // 
        // splitterVertical
        // 
        splitterVertical.BackColor = Color.White;
        splitterVertical.Dock = DockStyle.Left;
        splitterVertical.Location = new Point(410, 10);
        splitterVertical.MinSize = 260;
        splitterVertical.Name = "splitterVertical";
        splitterVertical.Size = new Size(8, 555);
        splitterVertical.TabIndex = 1;
        splitterVertical.TargetControl = pnlLeftHistory;
        // 
        // pnlLeftHistory
        // 
        pnlLeftHistory.BackColor = Color.FromArgb(248, 250, 252);
        pnlLeftHistory.BorderStyle = BorderStyle.FixedSingle;
        pnlLeftHistory.Controls.Add(dgvSqlHistory);
        pnlLeftHistory.Controls.Add(pnlLeftHeader);
        pnlLeftHistory.Dock = DockStyle.Left;
        pnlLeftHistory.Location = new Point(0, 10);
        pnlLeftHistory.Name = "pnlLeftHistory";
        pnlLeftHistory.Size = new Size(410, 555);
        pnlLeftHistory.TabIndex = 2;
        // 
        // dgvSqlHistory
        // 
        dgvSqlHistory.AllowUserToAddRows = false;
        dgvSqlHistory.AllowUserToDeleteRows = false;
        dgvSqlHistory.AllowUserToResizeRows = false;
        alternatingRowStyle.BackColor = Color.FromArgb(248, 250, 252);
        dgvSqlHistory.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
        dgvSqlHistory.BackgroundColor = Color.White;
        dgvSqlHistory.BorderStyle = BorderStyle.None;
        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        columnHeaderStyle.BackColor = SystemColors.Control;
        columnHeaderStyle.Font = new Font("맑은 고딕", 8.5f, FontStyle.Bold);
        dgvSqlHistory.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
        dgvSqlHistory.ColumnHeadersHeight = 28;
        dgvSqlHistory.Columns.AddRange(new DataGridViewColumn[] { colSeq, colTime, colUser, colQueryId, colElapsed, colRecords });
        dgvSqlHistory.Dock = DockStyle.Fill;
        dgvSqlHistory.Location = new Point(0, 32);
        dgvSqlHistory.MultiSelect = false;
        dgvSqlHistory.Name = "dgvSqlHistory";
        dgvSqlHistory.ReadOnly = true;
        dgvSqlHistory.RowHeadersVisible = false;
        dgvSqlHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvSqlHistory.Size = new Size(408, 521);
        dgvSqlHistory.TabIndex = 0;
        dgvSqlHistory.SelectionChanged += dgvSqlHistory_SelectionChanged;
        // 
        // colSeq
        // 
        colSeq.HeaderText = "#";
        colSeq.Name = "colSeq";
        colSeq.ReadOnly = true;
        colSeq.Width = 36;
        // 
        // colTime
        // 
        colTime.HeaderText = "시간";
        colTime.Name = "colTime";
        colTime.ReadOnly = true;
        colTime.Width = 85;
        // 
        // colUser
        // 
        colUser.HeaderText = "계정";
        colUser.Name = "colUser";
        colUser.ReadOnly = true;
        colUser.Width = 58;
        // 
        // colQueryId
        // 
        colQueryId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colQueryId.HeaderText = "쿼리 ID (Statement)";
        colQueryId.Name = "colQueryId";
        colQueryId.ReadOnly = true;
        // 
        // colElapsed
        // 
        rightAlignedCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        colElapsed.DefaultCellStyle = rightAlignedCellStyle;
        colElapsed.HeaderText = "소요(ms)";
        colElapsed.Name = "colElapsed";
        colElapsed.ReadOnly = true;
        colElapsed.Width = 65;
        // 
        // colRecords
        // 
        colRecords.DefaultCellStyle = rightAlignedCellStyle;
        colRecords.HeaderText = "건수";
        colRecords.Name = "colRecords";
        colRecords.ReadOnly = true;
        colRecords.Width = 50;
        // 
        // pnlLeftHeader
        // 
        pnlLeftHeader.BackColor = Color.FromArgb(240, 244, 248);
        pnlLeftHeader.Controls.Add(lblTotalCountBadge);
        pnlLeftHeader.Controls.Add(lblHistoryTitle);
        pnlLeftHeader.Dock = DockStyle.Top;
        pnlLeftHeader.Location = new Point(0, 0);
        pnlLeftHeader.Name = "pnlLeftHeader";
        pnlLeftHeader.Size = new Size(408, 32);
        pnlLeftHeader.TabIndex = 1;
        // 
        // lblTotalCountBadge
        // 
        lblTotalCountBadge.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lblTotalCountBadge.Font = new Font("맑은 고딕", 8.5f, FontStyle.Bold);
        lblTotalCountBadge.ForeColor = Color.DimGray;
        lblTotalCountBadge.Location = new Point(260, 8);
        lblTotalCountBadge.Name = "lblTotalCountBadge";
        lblTotalCountBadge.Size = new Size(140, 16);
        lblTotalCountBadge.TabIndex = 0;
        lblTotalCountBadge.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblHistoryTitle
        // 
        lblHistoryTitle.AutoSize = true;
        lblHistoryTitle.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        lblHistoryTitle.ForeColor = Color.FromArgb(0, 102, 204);
        lblHistoryTitle.Location = new Point(10, 7);
        lblHistoryTitle.Name = "lblHistoryTitle";
        lblHistoryTitle.Size = new Size(188, 17);
        lblHistoryTitle.TabIndex = 1;
        lblHistoryTitle.Text = "📡 캡처된 SQL 트랜잭션 목록";
        // 
        // tmrLogTailer
        // 
        tmrLogTailer.Interval = 250;
        tmrLogTailer.Tick += tmrLogTailer_Tick;
        // 
        // UcSqlViewer
        // 
        AutoScaleDimensions = new SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.None;
        BackColor = Color.White;
        Controls.Add(pnlBody);
        Controls.Add(pnlTopBar);
        Name = "UcSqlViewer";
        Padding = new Padding(20, 15, 20, 15);
        Size = new Size(1000, 700);
        Load += UcSqlViewer_Load;
        VisibleChanged += UcSqlViewer_VisibleChanged;
        pnlTopBar.ResumeLayout(false);
        pnlTopBar.PerformLayout();
        pnlBody.ResumeLayout(false);
        pnlRightContainer.ResumeLayout(false);
        pnlRightBottomRaw.ResumeLayout(false);
        ((ISupportInitialize)wvRawAndDataset).EndInit();
        pnlRawHeader.ResumeLayout(false);
        pnlRawHeader.PerformLayout();
        pnlRightTopBound.ResumeLayout(false);
        ((ISupportInitialize)wvBoundSql).EndInit();
        pnlBoundHeader.ResumeLayout(false);
        pnlBoundHeader.PerformLayout();
        pnlLeftHistory.ResumeLayout(false);
        ((ISupportInitialize)dgvSqlHistory).EndInit();
        pnlLeftHeader.ResumeLayout(false);
        pnlLeftHeader.PerformLayout();
        ResumeLayout(false);
    }
    #endregion
}
