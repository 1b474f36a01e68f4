/*
 * Hosts a Monaco code editor inside a WinForms user control by way of a WebView2 browser. On load,
 * the editor files are unpacked from an embedded zip into a temp folder and served under the
 * virtual host monaco.local. An HTML page built from the current property values is then shown.
 * Until NavigationCompleted sets _isReady, setters and AppendText only update C# fields or the
 * pending buffer; after that they run script in the page. Text crosses in both directions as UTF-8
 * Base64: updateContent and appendContent carry it into the page, and postMessage carries the full
 * text back into _editorText. Calls made off the UI thread are re-posted with BeginInvoke.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace JeusManager
{
    /// <summary>
    /// Makes EditorText the property the designer's property grid selects first for this control.
    /// </summary>
    [DefaultProperty("EditorText")]
    public class MonacoEditorView : UserControl
    {
        /// <summary>
        /// The only child control, docked to fill. Its CoreWebView2 stays null until
        /// InitializeWebViewAsync finishes, so every script call checks it first.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 _webView;
        /// <summary>
        /// Holds the last known text. It is set by the EditorText setter and overwritten by
        /// WebView_WebMessageReceived whenever the page reports an edit or an append.
        /// </summary>
        private string _editorText = "";
        /// <summary>
        /// Collects appended lines while there is no handle or no ready page.
        /// WebView_NavigationCompleted sends it once and then empties it.
        /// </summary>
        private StringBuilder _pendingLogBuffer = new StringBuilder();
        /// <summary>
        /// Becomes true only in WebView_NavigationCompleted. Until then, every setter and
        /// UpdateOption skips script calls.
        /// </summary>
        private bool _isReady = false;
        /// <summary>
        /// Stops InitializeWebViewAsync from starting twice for one control. It is reset to false
        /// when a start fails.
        /// </summary>
        private bool _isInitialized = false;

        /// <summary>
        /// BuildHtmlTemplate reads these option fields for the first editor creation. The setters
        /// send later changes to the live editor.
        /// </summary>
        private MonacoLanguage _language = MonacoLanguage.sql;
        private MonacoTheme _theme = MonacoTheme.vs_dark;
        private bool _isReadOnly = false;
        private int _fontSize = 12;
        private bool _wordWrap = false;
        private MonacoLineNumbers _lineNumbers = MonacoLineNumbers.on;
        private bool _scrollBeyondLastLine = false;

        // 미니맵 관련 속성
        private bool _minimapEnabled = true;
        private int _minimapMaxColumn = 50;
        /// <summary>
        /// MinimapConfig writes this scale with the invariant culture, so 0.75 stays 0.75 in script
        /// and never becomes 0,75.
        /// </summary>
        private double _minimapScale = 0.75;
        private MonacoMinimapSlider _minimapShowSlider = MonacoMinimapSlider.mouseover;

        /// <summary>
        /// Raised by WebView_KeyDown when Ctrl+S is pressed inside the browser, after the key has
        /// been marked handled.
        /// </summary>
        public event EventHandler CtrlSPressed;

        #region [디자이너 속성 지원]

        [Category("Monaco Editor - Core")]
        [Description("에디터에 표시될 텍스트를 가져오거나 설정합니다.")]
        [Browsable(true)] // 보조적으로 명시
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue("")]
        public string EditorText
        {
            get { return _editorText; }
            set
            {
                // Without a handle, the value is only stored, and WebView_NavigationCompleted
                // later pushes it. From another thread, the setter re-enters itself on the UI
                // thread.
                if (!IsHandleCreated || InvokeRequired)
                {
                    if (!IsHandleCreated)
                    {
                        _editorText = value ?? "";
                        return;
                    }
                    // BeginInvoke only posts the call, so a read right after this returns may
                    // still see the old text.
                    BeginInvoke(new Action(() => EditorText = value));
                    return;
                }

                // Null is stored as an empty string, so the getter and the Base64 step never meet
                // null.
                _editorText = value ?? "";
                if (_isReady && !IsInDesignMode && _webView.CoreWebView2 != null)
                {
                    // Base64 of the UTF-8 bytes keeps quotes, backslashes, newlines and non-ASCII
                    // text from breaking the single-quoted script literal. For example, "é" gives
                    // bytes C3 A9, which becomes w6k=.
                    var base64String = Convert.ToBase64String(Encoding.UTF8.GetBytes(_editorText));
                    // In the page, updateContent replaces the whole model and scrolls to the top
                    // left. If the editor object does not exist yet, the page keeps only this
                    // latest payload.
                    _webView.CoreWebView2.ExecuteScriptAsync($"updateContent('{base64String}');");
                }
            }
        }

        [Category("Monaco Editor - Core")]
        [Description("구문 강조(Syntax Highlighting)를 적용할 언어를 선택합니다.")]
        [DefaultValue(MonacoLanguage.sql)]
        public MonacoLanguage Language
        {
            get { return _language; }
            set
            {
                _language = value;
                if (_isReady && !IsInDesignMode && _webView.CoreWebView2 != null)
                {
                    // The mapped name goes into the script as is. For example, xjs becomes
                    // 'javascript'.
                    string monacoLang = GetMonacoLanguageCode(_language);
                    _webView.CoreWebView2.ExecuteScriptAsync($"monaco.editor.setModelLanguage(editor.getModel(), '{monacoLang}');");
                }
            }
        }

        [Category("Monaco Editor - Core")]
        [Description("에디터의 컬러 테마를 선택합니다.")]
        [DefaultValue(MonacoTheme.vs_dark)]
        public MonacoTheme Theme
        {
            get { return _theme; }
            set
            {
                _theme = value;
                if (_isReady && !IsInDesignMode && _webView.CoreWebView2 != null)
                {
                    // Enum names use underscores where theme names use hyphens, so vs_dark is sent
                    // as 'vs-dark'.
                    _webView.CoreWebView2.ExecuteScriptAsync($"monaco.editor.setTheme('{_theme.ToString().Replace("_", "-")}');");
                }
            }
        }

        [Category("Monaco Editor - Core")]
        [Description("읽기 전용 모드를 활성화합니다.")]
        [DefaultValue(false)]
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            // bool.ToString gives "True", which is lowered to the script literal true.
            set { _isReadOnly = value; UpdateOption("readOnly", value.ToString().ToLower()); }
        }

        [Category("Monaco Editor - Core")]
        [Description("에디터 폰트 크기를 설정합니다.")]
        [DefaultValue(12)]
        public int FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; UpdateOption("fontSize", value.ToString()); }
        }

        [Category("Monaco Editor - Layout")]
        [Description("가로 스크롤 없이 창 너비에 맞춰 자동 줄바꿈할지 설정합니다.")]
        [DefaultValue(false)]
        public bool WordWrap
        {
            get { return _wordWrap; }
            // Monaco's wordWrap takes a string, so the value is passed with its quotes included.
            set { _wordWrap = value; UpdateOption("wordWrap", value ? "'on'" : "'off'"); }
        }

        [Category("Monaco Editor - Layout")]
        [Description("줄 번호 표시 방식을 설정합니다.")]
        [DefaultValue(MonacoLineNumbers.on)]
        public MonacoLineNumbers LineNumbers
        {
            get { return _lineNumbers; }
            // The enum name is sent as a quoted string, for example 'on'.
            set { _lineNumbers = value; UpdateOption("lineNumbers", $"'{value.ToString()}'"); }
        }

        [Category("Monaco Editor - Layout")]
        [Description("마지막 줄 너머로 여백을 두고 스크롤할 수 있도록 허용할지 여부입니다.")]
        [DefaultValue(false)]
        public bool ScrollBeyondLastLine
        {
            get { return _scrollBeyondLastLine; }
            set { _scrollBeyondLastLine = value; UpdateOption("scrollBeyondLastLine", value.ToString().ToLower()); }
        }

        // 미니맵 사용 여부
        [Category("Monaco Editor - Minimap")]
        [Description("우측 코드 미니맵 표시 여부를 설정합니다.")]
        [DefaultValue(true)]
        public bool MinimapEnabled
        {
            get { return _minimapEnabled; }
            set { _minimapEnabled = value; UpdateMinimapOptions(); }
        }

        // 미니맵 최대 표시 열 수 (슬림하게 만들려면 낮추세요)
        [Category("Monaco Editor - Minimap")]
        [Description("미니맵이 그리는 최대 가로 글자 수를 제한하여 두께를 얇게 조절합니다. (기본: 120, 슬림: 50)")]
        [DefaultValue(50)]
        public int MinimapMaxColumn
        {
            get { return _minimapMaxColumn; }
            set { _minimapMaxColumn = value; UpdateMinimapOptions(); }
        }

        // 미니맵 렌더링 크기 배율 (슬림하게 만들려면 0.75나 0.5로 설정)
        [Category("Monaco Editor - Minimap")]
        [Description("미니맵에 렌더링되는 글자의 축소 비율입니다. (기본: 1.0, 축소: 0.75)")]
        [DefaultValue(0.75)]
        public double MinimapScale
        {
            get { return _minimapScale; }
            set { _minimapScale = value; UpdateMinimapOptions(); }
        }

        // 스크롤바 슬라이더 표시 방식
        [Category("Monaco Editor - Minimap")]
        [Description("미니맵 스크롤러(회색 박스)를 항상 표시할지, 마우스 오버 시에만 표시할지 설정합니다.")]
        [DefaultValue(MonacoMinimapSlider.mouseover)]
        public MonacoMinimapSlider MinimapShowSlider
        {
            get { return _minimapShowSlider; }
            set { _minimapShowSlider = value; UpdateMinimapOptions(); }
        }

        /// <summary>
        /// C# 미니맵 프로퍼티 변경 시 브라우저의 Monaco 엔진에 실시간 옵션 주입
        /// </summary>
        private void UpdateMinimapOptions()
        {
            // The whole minimap object is sent each time, so all four minimap settings change
            // together.
            UpdateOption("minimap", MinimapConfig);
        }

        /// <summary>
        /// The minimap options as a script object, for the editor page and for live updates. The
        /// scale is written with a decimal point whatever the culture.
        /// </summary>
        private string MinimapConfig => $"{{ enabled: {_minimapEnabled.ToString().ToLower()}, maxColumn: {_minimapMaxColumn}, scale: {_minimapScale.ToString(System.Globalization.CultureInfo.InvariantCulture)}, showSlider: '{_minimapShowSlider.ToString()}' }}";
        #endregion

        #region [추천 편의성 함수]

        /// <summary>
        /// Text reaches the page by one of three routes: a buffer while there is no handle or ready
        /// page, a re-post onto the UI thread, or a direct appendContent call.
        /// </summary>
        public void AppendText(string text, bool autoScroll = true)
        {
            // 1. UI 컨트롤이 핸들을 생성하지 않은 시점의 보호
            if (!IsHandleCreated || InvokeRequired)
            {
                // Once the buffer is past 300000 characters, its oldest 60000 characters are
                // dropped before the next line is added. For example, 300010 characters shrink to
                // 240010.
                if (!IsHandleCreated)
                {
                    // 핸들이 없을 때 버퍼가 너무 커지는 것 방지
                    if (_pendingLogBuffer.Length > 300000) _pendingLogBuffer.Remove(0, 60000);
                    // AppendLine adds a newline, which matches the text plus Environment.NewLine
                    // sent on the direct route.
                    _pendingLogBuffer.AppendLine(text);
                    return;
                }
                BeginInvoke(new Action(() => AppendText(text, autoScroll)));
                return;
            }

            // 2. WebView2/브라우저가 준비되지 않은 상태라면 로그 유실 방지를 위해 버퍼에 안전하게 적재
            if (!_isReady || _webView.CoreWebView2 == null)
            {
                // 버퍼 사이즈 관리 (메모리 보호)
                if (_pendingLogBuffer.Length > 300000) _pendingLogBuffer.Remove(0, 60000);
                // Buffered lines are later sent in one call with autoScroll true, so the
                // autoScroll argument given here is not kept for them.
                _pendingLogBuffer.AppendLine(text);
                return;
            }

            // 3. DOM 전체 갈아엎기 방식(InnerText) 대신 Monaco 엔진의 텍스트 스트리밍(appendContent)을 호출합니다.
            var base64String = Convert.ToBase64String(Encoding.UTF8.GetBytes(text + Environment.NewLine));
            // In the page, doAppend inserts at the end of the last line, briefly lifts read-only
            // if it is set, and scrolls to the last line when autoScroll is true.
            _webView.CoreWebView2.ExecuteScriptAsync($"appendContent('{base64String}', {autoScroll.ToString().ToLower()});");
        }

        /// <summary>
        /// Before a handle exists, this resets the field and the buffer directly. Otherwise it
        /// clears the buffer first, so no waiting lines reappear after the editor is emptied.
        /// </summary>
        public void Clear()
        {
            if (!IsHandleCreated || InvokeRequired)
            {
                if (!IsHandleCreated) { _editorText = ""; _pendingLogBuffer.Clear(); return; }
                BeginInvoke(new Action(Clear));
                return;
            }

            // 백그라운드 대기 로그 버퍼 초기화 (지우기 버튼 오동작 방지)
            _pendingLogBuffer.Clear();
            // Goes through the setter so the page model is emptied too.
            EditorText = "";
        }

        /// <summary>
        /// 여러 옵션을 동시에 업데이트할 수 있는 통합 주입 메서드
        /// </summary>
        private void UpdateOption(string key, string value)
        {
            // Without a handle the call is dropped. The setter has already stored the field, which
            // BuildHtmlTemplate reads later.
            if (!IsHandleCreated || InvokeRequired)
            {
                if (IsHandleCreated) BeginInvoke(new Action(() => UpdateOption(key, value)));
                return;
            }

            if (_isReady && !IsInDesignMode && _webView.CoreWebView2 != null)
            {
                // The value is pasted in as a raw script literal, so callers pass quoted strings
                // and lower-case booleans. For example, fontSize 14 produces
                // editor.updateOptions({ fontSize: 14 });.
                _webView.CoreWebView2.ExecuteScriptAsync($"editor.updateOptions({{ {key}: {value} }});");
            }
        }
        #endregion
        /// <summary>
        /// Used to keep the browser from starting while the control is being designed. Beyond
        /// DesignMode, it also checks the license usage mode and whether the process name starts
        /// with devenv or DesignToolsServer.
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
        /// Only creates and docks the browser control. Starting the browser is left to OnLoad.
        /// </summary>
        public MonacoEditorView()
        {
            _webView = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };
            this.Controls.Add(_webView);
            _webView.KeyDown += WebView_KeyDown;
            // Disposes the browser together with this control and ignores any error from that
            // step.
            this.Disposed += (s, e) => { try { _webView?.Dispose(); } catch { } };
        }

        private void WebView_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key handled and suppressed keeps Ctrl+S from going on to the browser
            // after the event is raised.
            if (e.Control && e.KeyCode == Keys.S)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                CtrlSPressed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The async void override returns to WinForms at the first await. InitializeWebViewAsync
        /// catches its own exceptions.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (IsInDesignMode) return;
            await InitializeWebViewAsync();
        }

        #region [원자적 폐쇄 및 경합 통합 방어 초기화]
        /// <summary>
        /// Shared by all instances in the process and read or written only under _zipLock, so the
        /// zip is unpacked at most once per process.
        /// </summary>
        private static bool _isZipExtracted = false;
        private static readonly object _zipLock = new object();

        /// <summary>
        /// Pushes the stored text before the buffered appends. Sending them the other way round
        /// would let updateContent's setValue wipe out the appended lines.
        /// </summary>
        private void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (IsDisposed || _webView?.CoreWebView2 == null) return;

            _isReady = true;

            // An empty stored text is skipped, leaving the new page's empty model as it is.
            if (!string.IsNullOrEmpty(_editorText))
            {
                string base64String = Convert.ToBase64String(Encoding.UTF8.GetBytes(_editorText));
                _webView.CoreWebView2.ExecuteScriptAsync($"updateContent('{base64String}');");
            }

            if (_pendingLogBuffer.Length > 0)
            {
                string base64Pending = Convert.ToBase64String(Encoding.UTF8.GetBytes(_pendingLogBuffer.ToString()));
                _webView.CoreWebView2.ExecuteScriptAsync($"appendContent('{base64Pending}', true);");
                // Clearing after sending stops the same lines from being replayed on a later
                // navigation.
                _pendingLogBuffer.Clear();
            }
        }
        #endregion

        private void WebView_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                // The page posts the full text after every change. If decoding fails, the
                // exception is swallowed and _editorText keeps its previous value.
                var base64String = e.TryGetWebMessageAsString();
                _editorText = Encoding.UTF8.GetString(Convert.FromBase64String(base64String));
            }
            catch { }
        }

        /// <summary>
        /// The target folder has no process id in its path, so files left by an earlier run are
        /// reused when vs/loader.js is already there.
        /// </summary>
        private static void ExtractEmbeddedMonacoZip(string targetDirectory)
        {
            lock (_zipLock)
            {
                if (_isZipExtracted) return;

                if (Directory.Exists(targetDirectory) && File.Exists(Path.Combine(targetDirectory, "vs", "loader.js")))
                {
                    _isZipExtracted = true;
                    return;
                }

                Directory.CreateDirectory(targetDirectory);

                string resourceName = "JeusManager.monaco.vs.zip";
                var assembly = Assembly.GetExecutingAssembly();
                // If the resource stream is null, nothing is extracted, but the flag below is
                // still set, so later controls do not try again.
                using (Stream archiveStream = assembly.GetManifestResourceStream(resourceName))
                {
                    if (archiveStream != null)
                    {
                        using (ZipArchive archive = new ZipArchive(archiveStream))
                        {
                            // overwriteFiles replaces any files already present from a partial
                            // earlier extraction.
                            archive.ExtractToDirectory(targetDirectory, overwriteFiles: true);
                        }
                    }
                }
                _isZipExtracted = true;
            }
        }

        /// <summary>
        /// One browser environment is shared by every control in the process. Its data folder is
        /// the tempDir of whichever instance creates it first.
        /// </summary>
        private static CoreWebView2Environment _sharedEnvironment = null;
        /// <summary>
        /// SemaphoreSlim is used because a lock statement cannot contain an await.
        /// </summary>
        private static readonly System.Threading.SemaphoreSlim _envLock = new System.Threading.SemaphoreSlim(1, 1);
        private async Task InitializeWebViewAsync()
        {
            if (this.IsDisposed || _isInitialized || _webView == null || _webView.IsDisposed) return;
            _isInitialized = true;

            try
            {
                // 현재 프로세스 고유의 임시 폴더 생성 (자식 프로세스와 하위 DevTools 캐시 충돌 방지)
                string processId = Process.GetCurrentProcess().Id.ToString();
                // The object hash code sets one instance's folder name apart from another's. Only
                // the first creator's folder is used, since the environment is shared.
                string instanceId = this.GetHashCode().ToString();
                string tempDir = Path.Combine(Path.GetTempPath(), "JeusWebView2_" + processId + "_" + instanceId);

                string monacoLocalDir = Path.Combine(Path.GetTempPath(), "JeusWebView2", "monaco_dist");
                ExtractEmbeddedMonacoZip(monacoLocalDir);

                // Environment 생성 및 EnsureCoreWebView2Async는 매우 빠른 자원 경합 충돌이 발생할 수 있으므로 세마포어 원자성 보장
                if (_sharedEnvironment == null)
                {
                    // Second check under the semaphore, so two controls that both saw null create
                    // only one environment.
                    await _envLock.WaitAsync();
                    try
                    {
                        if (_sharedEnvironment == null)
                        {
                            // These browser arguments turn off GPU use and GPU compositing.
                            var options = new CoreWebView2EnvironmentOptions("--disable-gpu --disable-gpu-compositing");
                            _sharedEnvironment = await CoreWebView2Environment.CreateAsync(null, tempDir, options);
                        }
                    }
                    finally
                    {
                        _envLock.Release();
                    }
                }

                // Rechecked because the control can be disposed while the awaits above are
                // pending.
                if (this.IsDisposed || _webView == null || _webView.IsDisposed) return;

                // CoreWebView2 인스턴스가 이미 생성되어 있지 않을 때만 단 한 번 조화롭게 시작합니다.
                if (_webView.CoreWebView2 == null)
                {
                    await _webView.EnsureCoreWebView2Async(_sharedEnvironment);
                }

                if (this.IsDisposed || _webView.CoreWebView2 == null) return;

                _webView.CoreWebView2.SetVirtualHostNameToFolderMapping(
                    "monaco.local", monacoLocalDir, CoreWebView2HostResourceAccessKind.Allow);

                // Turns off the browser's built-in right-click menu.
                _webView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;

                // 이벤트 핸들러 중복 등록 원천 방어
                _webView.WebMessageReceived -= WebView_WebMessageReceived;
                _webView.WebMessageReceived += WebView_WebMessageReceived;

                _webView.NavigationCompleted -= WebView_NavigationCompleted;
                _webView.NavigationCompleted += WebView_NavigationCompleted;

                // Loading the page raises NavigationCompleted, which sets _isReady and flushes the
                // stored text and buffer.
                _webView.NavigateToString(BuildHtmlTemplate());
            }
            catch (Exception)
            {
                // A failed start leaves the editor blank and not initialized, so a later call can try again.
                _isInitialized = false;
            }
        }

        /// <summary>
        /// Takes a snapshot of the current option fields into the page. Doubled braces in the
        /// interpolated string become single braces in the script. Until the editor exists, the
        /// page queues calls: updateContent keeps only its last payload, and appendContent keeps
        /// every call in order. Once the editor exists, the queued payload is applied first and the
        /// appends follow.
        /// </summary>
        private string BuildHtmlTemplate()
        {
            string themeName = _theme.ToString().Replace("_", "-");
            string monacoLang = GetMonacoLanguageCode(_language);
            string wordWrapOption = _wordWrap ? "on" : "off";

            // btoa(unescape(encodeURIComponent(text))) on the page side yields the same UTF-8
            // Base64 that WebView_WebMessageReceived decodes, and the reverse chain decodes what
            // C# sends.
            return $@"
            <!DOCTYPE html>
            <html>
            <head>
                <meta charset='utf-8'>
                <base href='http://monaco.local/' />
                <style> html, body {{ margin: 0; padding: 0; width: 100%; height: 100%; overflow: hidden; background-color: #1e1e1e; }} #container {{ width: 100%; height: 100%; }} </style>
            </head>
            <body>
                <div id='container'></div>
                <script src='http://monaco.local/vs/loader.js'></script>
                <script>
                    require.config({{ paths: {{ 'vs': 'http://monaco.local/vs' }} }});
                    var editor = null;
                    
                    // 에디터 인스턴스(editor)가 생성되기 전 도착한 C# 명령을 보관하는 2차 JS 지연 큐
                    var pendingPayload = null;
                    var pendingAppends = [];

                    require(['vs/editor/editor.main'], function() {{
                        editor = monaco.editor.create(document.getElementById('container'), {{
                            value: '', 
                            language: '{monacoLang}',
                            theme: '{themeName}',
                            automaticLayout: true,
                            minimap: {MinimapConfig},
                            scrollBeyondLastLine: {_scrollBeyondLastLine.ToString().ToLower()},
                            wordWrap: '{wordWrapOption}',
                            readOnly: {_isReadOnly.ToString().ToLower()},
                            fontSize: {_fontSize},
                            lineNumbers: '{_lineNumbers.ToString()}',
                            fontFamily: 'Consolas, D2Coding, monospace'
                        }});

                        // 텍스트 변경 시 C#의 _editorText 필드로 실시간 역동기화
                        editor.onDidChangeModelContent(function(e) {{
                            var currentText = editor.getValue();
                            var b64 = btoa(unescape(encodeURIComponent(currentText)));
                            window.chrome.webview.postMessage(b64);
                        }});
                        
                        // 1. 대기 중이던 전체 덮어쓰기(updateContent) 페이로드 처리
                        if (pendingPayload) {{
                            applyToEditor(pendingPayload.b64);
                            pendingPayload = null;
                        }}
                        
                        // 2. 대기 중이던 스트리밍 로그(appendContent) 배열 순차 처리
                        for(var i=0; i<pendingAppends.length; i++) {{
                            doAppend(pendingAppends[i].b64, pendingAppends[i].autoScroll);
                        }}
                        pendingAppends = [];
                    }});

                    function applyToEditor(base64Str) {{
                        var str = decodeURIComponent(escape(atob(base64Str)));
                        editor.setValue(str);
                        editor.setScrollTop(0);
                        editor.setScrollLeft(0);
                    }}

                    function updateContent(base64Str) {{
                        if (!editor) {{
                            pendingPayload = {{ b64: base64Str }};
                            return;
                        }}
                        applyToEditor(base64Str);
                    }}

                    function doAppend(base64Str, autoScroll) {{
                        var str = decodeURIComponent(escape(atob(base64Str)));
                        var lineCount = editor.getModel().getLineCount();
                        var lastLineLength = editor.getModel().getLineMaxColumn(lineCount);
                        var range = new monaco.Range(lineCount, lastLineLength, lineCount, lastLineLength);
                        
                        var op = {{ range: range, text: str, forceMoveMarkers: true }};
                        
                        // ReadOnly 상태일 경우 executeEdits가 차단되므로 찰나의 순간에만 잠금 해제
                        var readOnlyState = editor.getOption(monaco.editor.EditorOption.readOnly);
                        if (readOnlyState) editor.updateOptions({{ readOnly: false }});
                        
                        editor.executeEdits('logger', [op]);
                        
                        // 텍스트 삽입 후 다시 ReadOnly 원래 상태로 즉시 복구
                        if (readOnlyState) editor.updateOptions({{ readOnly: true }});
                        
                        if (autoScroll) {{
                            editor.revealLine(editor.getModel().getLineCount());
                        }}
                    }}

                    function appendContent(base64Str, autoScroll) {{
                        if (!editor) {{
                            pendingAppends.push({{ b64: base64Str, autoScroll: autoScroll }});
                            return;
                        }}
                        doAppend(base64Str, autoScroll);
                    }}
                </script>
            </body>
            </html>";
        }

        /// <summary>
        /// xfdl and xadl are shown as xml, xjs as javascript and log as plaintext. Any other name
        /// has its underscores turned into hyphens.
        /// </summary>
        private string GetMonacoLanguageCode(MonacoLanguage lang)
        {
            switch (lang)
            {
                case MonacoLanguage.xfdl:
                case MonacoLanguage.xadl: return "xml";
                case MonacoLanguage.xjs: return "javascript";
                case MonacoLanguage.log: return "plaintext";
                default: return lang.ToString().Replace("_", "-");
            }
        }
    }
}
