/*
 * Builds the main window: a left sidebar of navigation buttons that selects pages of a tab
 * control, plus a tray icon and three system-wide Ctrl+Shift hotkeys that toggle the JEUS server
 * and the Java and UI watchers in child pages. Child pages report their state through the three
 * Set...TabRunningState methods, which update the running flags; those flags then drive the
 * sidebar text colors, the green dot painted on buttons and the tray menu text rebuilt on each
 * menu open. The constructor must run in order: designer setup, the consent check (which may end
 * the process), hotkeys, the wakeup thread, then sidebar wrapping. A user close hides the form to
 * the tray, while any other close asks every work page whether it may close. Theme switching walks
 * the whole control tree recursively and leaves the sidebar untouched.
 */
using JeusManager.Properties;
using JeusManager.UI;
using System.Reflection;

namespace JeusManager
{
    /// <summary>
    /// JeusSever 및 프로젝트 통합 관리 메인 폼 클래스입니다.
    /// 전역 단축키(Ctrl+Shift+F5 등) 등록 및 시스템 트레이 아이콘을 통한 백그라운드 이관 실행을 총괄 지휘합니다.
    /// </summary>
    public class JeusSeverManagerForm : Form
    {
        /// <summary>
        /// Running flags, written only by the Set...TabRunningState methods on the UI thread and
        /// read when restoring a sidebar button's color, painting its green dot and building the
        /// tray menu text.
        /// </summary>
        private bool _isJeusRunning = false;
        private bool _isJavaAutoSyncRunning = false;
        private bool _isUiAutoSyncRunning = false;
        /// <summary>
        /// Named event that WaitForWakeupSignal blocks on, so another process opening the same name
        /// can bring this window forward.
        /// </summary>
        private readonly System.Threading.EventWaitHandle _wakeupEvent;
        /// <summary>
        /// Background thread that loops on _wakeupEvent for the whole life of the form.
        /// </summary>
        private readonly System.Threading.Thread _wakeupThread;
        /// <summary>
        /// Created by ApplyCustomSidebarTheme and null before that call. Its width doubles as the
        /// sidebar state: 170 means expanded and 60 means collapsed.
        /// </summary>
        private Panel? pnlSidebarWrapper;
        /// <summary>
        /// A 5-pixel-wide overlay panel that stands in for pnlSidebar's own scrollbar, which is
        /// pushed outside the wrapper and clipped. It is positioned by SyncCustomScrollbar.
        /// </summary>
        private Panel? pnlCustomScroll;
        /// <summary>
        /// The highlighted navigation button, or null before the first click. SidebarButton_Click
        /// uses it to ignore repeat clicks, and the Set...TabRunningState methods use it to keep
        /// the selected button DarkOrange.
        /// </summary>
        private Button? _activeNavButton;

        /// <summary>DWM API를 호출하여 윈도우 타이틀 바 다크 테마 스타일을 강제 적용합니다.</summary>
        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        /// <summary>
        /// [P/Invoke] Win32 RegisterHotKey 함수를 바인딩하여 운영체제 전역 단축키를 등록합니다.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool RegisterHotKey(nint hWnd, int id, int fsModifiers, int vlc);

        /// <summary>
        /// [P/Invoke] Win32 UnregisterHotKey 함수를 바인딩하여 등록된 글로벌 단축키를 해제합니다.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(nint hWnd, int id);

        /// <summary>
        /// Win32 modifier bits for RegisterHotKey, combined with bitwise OR, plus the message id
        /// that WndProc watches for.
        /// </summary>
        private const int MOD_ALT = 0x0001;
        private const int MOD_CONTROL = 0x0002;
        private const int MOD_SHIFT = 0x0004;
        private const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// Hotkey ids passed to RegisterHotKey and UnregisterHotKey and read back from WParam in
        /// WndProc. All three places must use the same values.
        /// </summary>
        private const int HOTKEY_ID_SERVER = 1;
        private const int HOTKEY_ID_UI_BUILD = 2;
        private const int HOTKEY_ID_JAVA_BUILD = 3;

        /// <summary>
        /// JeusSeverManagerForm 클래스의 생성자입니다.
        /// 윈도우 폼 컴포넌트를 초기화하고, 3개의 글로벌 단축키를 Win32 운영체제에 등록합니다.
        /// </summary>
        public JeusSeverManagerForm()
        {
            // Must run first, because every later step uses designer-created fields such as
            // pnlSidebar and notifyIconTray.
            InitializeComponent();
            // Runs before any hotkey or named event exists, so refusing consent exits the process
            // without leaving registrations behind.
            EnsureTelemetryConsent();
            string currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = this.Text + " - v" + currentVersion;

            // Reading Handle inside this call creates the window handle. That lets the hotkeys
            // bind to this form, and it also lets the later BeginInvoke in ApplyCustomSidebarTheme
            // run before the form is shown.
            RegisterGlobalHotkeys();

            // AutoReset mode means each Set releases exactly one WaitOne and then the event
            // returns to non-signaled, so one signal restores the window once.
            _wakeupEvent = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset, "Global\\JeusManager_Wakeup_Event");
            // IsBackground keeps this endless loop from holding the process open after the message
            // loop ends.
            _wakeupThread = new System.Threading.Thread(WaitForWakeupSignal) { IsBackground = true };
            _wakeupThread.Start();

            // [사이드바 레이아웃 구성] pnlSidebarWrapper 안에 pnlSidebar를 중첩 삽입하여 스크롤 및 너비를 보호합니다.
            ApplyCustomSidebarTheme();
        }

        /// <summary>
        /// 윈도우 폼의 리사이즈 상태를 감지하여, 사용자가 창을 최소화할 경우 작업표시줄에서 숨기고 트레이에만 조용히 머물게 합니다.
        /// </summary>
        private void JeusSeverManagerForm_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window, which removes it from the taskbar. The tray icon's
            // double-click and its "open" menu item are then the ways to bring it back.
            if (WindowState == FormWindowState.Minimized)
            {
                Hide();
                notifyIconTray.ShowBalloonTip(2000, "백그라운드 실행 중", "원내 시스템 관리기가 트레이로 최소화되었습니다.\n(Auto-Sync 및 단축키는 정상 가동됩니다.)", ToolTipIcon.Info);
            }
        }

        /// <summary>
        /// 시스템 트레이 아이콘을 마우스 더블클릭 시, 숨겨져 있던 메인 폼 창의 상태를 정상 상태로(Normal) 복원하고 맨 앞면으로 불러옵니다.
        /// </summary>
        private void notifyIconTray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Show must come first because the form may be hidden. Only after that do resetting
            // WindowState and Activate take effect.
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        /// <summary>
        /// 'X(닫기)' 버튼이나 Alt+F4 입력 시 창을 트레이로 숨기고, 그 외 종료 시에는 각 작업 화면이 안전하게 닫힐 수 있는지 확인합니다.
        /// </summary>
        private void JeusSeverManagerForm_FormClosing(object sender, FormClosingEventArgs e){
            // Only CloseReason.UserClosing is turned into hide-to-tray. Application.Exit from the
            // tray menu arrives with a different reason, so it goes on to the safety checks below.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // 사용자 닫기(Alt+F4나 X 버튼) 시 닫기 취소 후 트레이로 숨김
                e.Cancel = true;
                Hide();
                notifyIconTray.ShowBalloonTip(2000, "백그라운드 실행 중", "트레이 아이콘 우클릭 메뉴 및 전역 단축키로 제어할 수 있습니다.", ToolTipIcon.Info);
                return;
            }

            // Every work page must agree before the form closes. The first page that refuses stops
            // the remaining checks, and cancelling keeps the app running whether the form is
            // visible or hidden.
            if (!ucJeusManager1.IsSafeToClose() || !ucJavaBuilder1.IsSafeToClose() || !ucUiBuilder1.IsSafeToClose() || 
                !ucJavaMethodBuilder1.IsSafeToClose() || !ucAntBuilder1.IsSafeToClose() || !ucIdeConfig1.IsSafeToClose())
            {
                e.Cancel = true;
                return;
            }

            // Cleanup runs only once every page has agreed. Disposing the tray icon removes it
            // from the notification area right away.
            UnregisterGlobalHotkeys();
            notifyIconTray.Visible = false;
            notifyIconTray.Dispose();
        }

        /// <summary>
        /// The designer sets KeyPreview to true, so the form sees F1 and F2 before the focused
        /// child control does. Setting Handled stops the child from also acting on the key.
        /// </summary>
        private void JeusSeverManagerForm_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                SidebarButton_Click(btnNavHelp, EventArgs.Empty);
                tpHelp.Focus();
            }
            else if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                // The current theme is read back from tabMain.IsDarkMode, which ToggleTheme sets,
                // so each F2 press alternates between dark and light.
                bool isDark = !tabMain.IsDarkMode;
                ToggleTheme(isDark);
            }
        }

        /// <summary>
        /// 업무 수행을 방해하지 않도록 우측 하단에 깔끔한 토스트/풍선 알림 메세지를 띄웁니다.
        /// </summary>
        public void ShowToastNotification(string title, string message, ToolTipIcon icon)
        {
            // Can be called from worker threads. Invoke marshals synchronously onto the UI thread
            // and re-enters this method, where InvokeRequired is false.
            if (InvokeRequired)
            {
                Invoke(new Action(() => ShowToastNotification(title, message, icon)));
                return;
            }

            // Skipped once the close or restart cleanup has hidden the tray icon.
            if (notifyIconTray.Visible)
            {
                notifyIconTray.ShowBalloonTip(3000, title, message, icon);
            }
        }

        /// <summary>
        /// JEUS 대시보드 가동 상태를 실시간 반영하여 메인 탭 타이틀 뱃지를 즉시 업데이트합니다.
        /// </summary>
        public void SetServerTabRunningState(bool isRunning)
        {
            // Same cross-thread marshaling as ShowToastNotification.
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetServerTabRunningState(isRunning)));
                return;
            }
            // The flag is stored before the repaint below, because the Paint handler and the tray
            // menu read it. Tab index 1 matches the btnNavJeus case in SidebarButton_Click.
            _isJeusRunning = isRunning;
            tabMain.SetTabRunningState(1, isRunning);
            ucHomeDashboard1.UpdateServerStatus(isRunning);

            // [사이드바 버튼 초록색 상태 연동] JEUS 서버 버튼 상태 실시간 동기화
            btnNavJeus.ForeColor = (_activeNavButton == btnNavJeus) ? Color.DarkOrange : (isRunning ? Color.MediumSeaGreen : Color.FromArgb(220, 220, 220));
            // Invalidate triggers SidebarButton_RunningIndicator_Paint, which draws or clears the
            // green dot. For example, if the server starts while Home is selected, btnNavJeus
            // turns MediumSeaGreen and gets the dot; if it is the active button, it stays
            // DarkOrange but still gets the dot.
            btnNavJeus.Invalidate();
        }

        /// <summary>
        /// UI 빌드 타임 AutoSync 가동 상태를 실시간 반영하여 메인 탭 타이틀 뱃지를 즉시 업데이트합니다.
        /// </summary>
        public void SetUiTabRunningState(bool isRunning)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetUiTabRunningState(isRunning)));
                return;
            }
            // Same pattern as the server state, using tab index 2 (the btnNavUiBuild case) and
            // with no dashboard update.
            _isUiAutoSyncRunning = isRunning;
            tabMain.SetTabRunningState(2, isRunning);

            // [사이드바 버튼 초록색 상태 연동] UI 빌드 버튼 상태 실시간 동기화
            btnNavUiBuild.ForeColor = (_activeNavButton == btnNavUiBuild) ? Color.DarkOrange : (isRunning ? Color.MediumSeaGreen : Color.FromArgb(220, 220, 220));
            btnNavUiBuild.Invalidate();
        }

        /// <summary>
        /// Java 빌드 타임 AutoSync 가동 상태를 실시간 반영하여 메인 탭 타이틀 뱃지를 즉시 업데이트합니다.
        /// </summary>
        public void SetJavaTabRunningState(bool isRunning)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetJavaTabRunningState(isRunning)));
                return;
            }
            // Same pattern as the server state, using tab index 3 (the btnNavJavaBuild case).
            _isJavaAutoSyncRunning = isRunning;
            tabMain.SetTabRunningState(3, isRunning);

            // [사이드바 버튼 초록색 상태 연동] Java 빌드 버튼 상태 실시간 동기화
            btnNavJavaBuild.ForeColor = (_activeNavButton == btnNavJavaBuild) ? Color.DarkOrange : (isRunning ? Color.MediumSeaGreen : Color.FromArgb(220, 220, 220));
            // Repaints so the green dot follows the Java watcher state.
            btnNavJavaBuild.Invalidate();
        }

        /// <summary>
        /// 탭 이름에 따라 Java 빌드 또는 UI 빌드 화면으로 이동합니다.
        /// </summary>
        public void NavigateToBuilderTab(string tabName)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => NavigateToBuilderTab(tabName)));
                return;
            }

            // Case-sensitive substring match, checked in this order: a name containing both "Java"
            // and "UI" goes to the Java page, and a name containing neither changes nothing.
            if (tabName.Contains("Java"))
            {
                SidebarButton_Click(btnNavJavaBuild, EventArgs.Empty);
            }
            else if (tabName.Contains("UI"))
            {
                SidebarButton_Click(btnNavUiBuild, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 메인 폼 전체의 다크/라이트 테마를 전환합니다.
        /// </summary>
        public void ToggleTheme(bool isDark)
        {
            // Layout is suspended while hundreds of properties change. The finally block resumes
            // it even if a step throws.
            this.SuspendLayout();
            try
            {

                // Set first, so later F2 presses read the new state.
                tabMain.IsDarkMode = isDark;
                this.BackColor = isDark ? Color.FromArgb(20, 20, 20) : Color.WhiteSmoke;

                // OS 윈도우 타이틀 바 다크 테마 렌더링 강제 적용
                ApplyDwmDarkMode(this, isDark);

                // 메인 폼 전역 하위 컨트롤 재귀 순회를 통해 테마 및 구분기(splitContainer) 스타일을 완벽 적용합니다.
                ApplyThemeRecursive(this, isDark);
                // These pages also get their BackColor from the recursive pass, but they restyle
                // their own inner content through ReloadTheme afterward.
                ucHelp1.ReloadTheme(isDark);
                ucIdeConfig1.ReloadTheme(isDark);
                ucStyleGallery1.ReloadTheme(isDark);
            }
            finally
            {
                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Depth-first walk over parent.Controls. Each control goes to the first type branch it
        /// matches, so branch order matters. Many colors are chosen by substrings of control Names
        /// such as Title, Header, Start or Stop, which means renaming a control can change its
        /// theme color. A continue also skips recursion into that control's children.
        /// </summary>
        private void ApplyThemeRecursive(Control parent, bool isDark)
        {
            // [다크 테마 컬러 바인딩]
            var darkPanelBg = Color.FromArgb(30, 30, 30);          // 컨텐츠 배경 다크 (#1E1E1E)
            var darkTopPanelBg = Color.FromArgb(45, 45, 48);       // 상단/좌측 안내 패널 다크
            var darkBorderC = Color.FromArgb(64, 64, 64);          // 테두리/구분선 다크 (#404040)
            var darkTextC = Color.FromArgb(220, 220, 220);         // 주요 텍스트 (#DCDCDC)
            var darkSubTextC = Color.FromArgb(160, 160, 160);      // 보조 텍스트 (#A0A0A0)

            // [라이트 테마 컬러 바인딩]
            var lightPanelBg = Color.White;                        // 컨텐츠 배경 (#FFFFFF)
            var lightTopPanelBg = Color.FromArgb(248, 250, 252);   // 쿨 그레이 배경 (#F8FAFC)
            var lightBorderC = Color.FromArgb(226, 232, 240);      // 라이트 테두리 (#E2E8F0)
            var lightSplitterBg = Color.FromArgb(240, 240, 240);   // 라이트 구분기 배경 (#F0F0F0)

            // Iterates direct children only; the recursion at the bottom reaches deeper levels.
            foreach (Control c in parent.Controls)
            {
                // 사이드바 영역은 테마 변경에서 제외하여 항상 어둡게 유지합니다.
                if (c == pnlSidebar || c == pnlSidebarWrapper) continue;

                // 탭 컨테이너는 자체 색상을 유지하고 하위 컨트롤만 재귀 처리합니다.
                if (c is ModernTabControl)
                {
                    // The tab control keeps its own colors; only its pages and their contents are
                    // restyled.
                    ApplyThemeRecursive(c, isDark);
                    continue;
                }

                // [1. Monaco 에디터 테마 업데이트]
                if (c is MonacoEditorView monaco)
                {
                    // 라이트/다크 모두 동일한 에디터 테마를 유지합니다.
                    monaco.Theme = isDark ? MonacoTheme.vs_dark : MonacoTheme.vs_dark;
                    continue;
                }

                // [2. LiveSplitterControl 동적 스킨 적용]
                if (c is LiveSplitterControl liveSplitter)
                {
                    // continue skips recursion, so children of a LiveSplitterControl are not
                    // restyled.
                    liveSplitter.BackColor = isDark ? darkTopPanelBg : lightSplitterBg;
                    liveSplitter.Invalidate();
                    continue;
                }

                // [3. 상단 폼 및 패널 렌더링]
                if (c is TabPage || c is UserControl)
                {
                    // TabPage derives from Panel, so this test must stay ahead of the Panel
                    // branch, or pages would get panel colors.
                    c.BackColor = isDark ? darkPanelBg : lightPanelBg;
                }
                else if (c is SplitContainer splitContainer)
                {
                    // The container gets the border color while both inner panels get the content
                    // color.
                    splitContainer.BackColor = isDark ? darkBorderC : lightSplitterBg;
                    splitContainer.Panel1.BackColor = isDark ? darkPanelBg : lightTopPanelBg;
                    splitContainer.Panel2.BackColor = isDark ? darkPanelBg : lightTopPanelBg;
                }
                else if (c is Panel panel)
                {
                    // 구분선(Splitter) 및 얇은 구분선 패널 투톤 대응
                    if (panel.Height <= 2 || panel.Width <= 2)
                    {
                        // The size test runs before any name test. For example, a panel 1 pixel
                        // high named "pnlHeaderLine" gets the border color, not the header color.
                        panel.BackColor = isDark ? darkBorderC : lightBorderC;
                    }
                    else if (panel.Name.Contains("Splitter"))
                    {
                        panel.BackColor = isDark ? darkTopPanelBg : lightSplitterBg;
                    }
                    else if (panel.Name.Contains("Spacer"))
                    {
                        panel.BackColor = isDark ? darkPanelBg : Color.White;
                    }
                    else if (panel.Name == "pnlTabBar" || panel.Name.Contains("Header") || panel.Name.Contains("StatusBar"))
                    {
                        // Header, tab bar and status bar panels get a third shade that sits
                        // between the content and top-panel backgrounds.
                        panel.BackColor = isDark ? Color.FromArgb(38, 38, 42) : Color.FromArgb(240, 244, 248);
                    }
                    else
                    {
                        panel.BackColor = isDark ? darkPanelBg : lightTopPanelBg;
                    }

                    // 보더라인 테두리 렌더 갱신
                    if (panel.BorderStyle == BorderStyle.FixedSingle)
                    {
                        // Setting None and then FixedSingle leaves the style unchanged but makes
                        // the border draw again with the new colors.
                        panel.BorderStyle = BorderStyle.None;
                        panel.BorderStyle = BorderStyle.FixedSingle;
                    }
                }
                // [4. 타이틀 및 라벨 색상 대응]
                else if (c is Label lbl)
                {
                    // Badge는 자체 색상 유지 (AccentColor/CloseTabColor 원칙)
                    if (lbl.Name.Contains("Badge")) continue;

                    // Name tests run in order, so "lblHeaderSub" matches Header first and turns
                    // blue rather than gray. The Badge continue also skips recursion for badge
                    // labels.
                    if (lbl.Name.Contains("Title") || lbl.Name.Contains("Header") || lbl.Name == "lblStep3ProjectValue")
                    {
                        // 제목/헤더 라벨은 파란색 계열로 강조
                        lbl.ForeColor = isDark ? Color.LightSkyBlue : Color.FromArgb(0, 102, 204);
                    }
                    else if (lbl.Name.Contains("Info") || lbl.Name.Contains("Hint") || lbl.Name.Contains("Sample") || lbl.Name.Contains("Desc") || lbl.Name.Contains("Sub") || lbl.Name == "lblStatus")
                    {
                        lbl.ForeColor = isDark ? darkSubTextC : Color.DimGray;
                    }
                    else
                    {
                        lbl.ForeColor = isDark ? darkTextC : Color.FromArgb(64, 64, 64);
                    }
                }
                // [5. RadioButton 탭 버튼 스타일 대응]
                else if (c is RadioButton radio)
                {
                    // 버튼형 라디오는 선택되지 않은 항목만 배경/글자색을 갱신
                    if (radio.Appearance == Appearance.Button)
                    {
                        // A checked button-style radio keeps whatever selection colors its owner
                        // set; only unchecked ones are restyled.
                        if (!radio.Checked)
                        {
                            radio.BackColor = isDark ? darkTopPanelBg : Color.FromArgb(226, 232, 240);
                            radio.ForeColor = isDark ? darkTextC : Color.FromArgb(80, 80, 80);
                        }
                    }
                    else
                    {
                        // Ready(MediumSeaGreen) / Running(DarkOrange) 상태값 불변 보호
                        if (radio.ForeColor != Color.MediumSeaGreen && radio.ForeColor != Color.DarkOrange)
                        {
                            radio.ForeColor = isDark ? darkTextC : Color.FromArgb(64, 64, 64);
                        }
                    }
                }
                // [6. Button 테마 및 Accent 버튼 대응]
                else if (c is Button btn)
                {
                    // Every button is forced to flat style, whatever style the designer gave it.
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderColor = isDark ? darkBorderC : Color.FromArgb(200, 200, 200);

                    // A back color counts as custom unless it is one of the three neutral colors
                    // this method assigns. Color equality in System.Drawing also compares how a
                    // color was made, so FromArgb(255,255,255) does not equal Color.White here.
                    // For example, a blue-backed button keeps its blue and gets white text, while
                    // a "btnStart" left White from an earlier pass is recolored again.
                    bool hasCustomBack = btn.BackColor != Color.White && btn.BackColor != Color.FromArgb(55, 55, 58) && btn.BackColor != Color.WhiteSmoke;

                    // 모던 다크/라이트모드 양쪽에서 가독성을 보장하는 Accent 배경 대응
                    if (hasCustomBack || btn.Name.Contains("Start") || btn.Name.Contains("Create") || btn.Name.Contains("Apply") || btn.Name.Contains("Inject") || btn.Name == "btnSave")
                    {
                        if (hasCustomBack)
                        {
                            btn.ForeColor = Color.White; // 동적 강조색 배경 위 흰색 텍스트 대비 유지
                        }
                        else
                        {
                            btn.BackColor = isDark ? Color.FromArgb(55, 55, 58) : Color.White; // 모던 다크 미디엄 그레이 & 라이트 화이트 배경
                            btn.ForeColor = isDark ? Color.LightSkyBlue : Color.FromArgb(0, 120, 215); // 미니멀 프리미엄 시안 블루 텍스트
                        }
                    }
                    else if (btn.Name.Contains("Stop") || btn.Name.Contains("Kill") || btn.Name.Contains("Remove"))
                    {
                        // Destructive actions get a red text accent on the neutral button
                        // background.
                        btn.BackColor = isDark ? Color.FromArgb(55, 55, 58) : Color.White;
                        btn.ForeColor = isDark ? Color.LightCoral : Color.OrangeRed;
                    }
                    else
                    {
                        btn.BackColor = isDark ? Color.FromArgb(55, 55, 58) : Color.White;
                        btn.ForeColor = isDark ? darkTextC : Color.FromArgb(64, 64, 64);
                    }
                }
                // [7. TextBox 테마 대응]
                else if (c is TextBox txt)
                {
                    // TextBox gets theme colors; text starting with the magnifier glyph then
                    // overrides ForeColor to the gray sub-text color in both themes.
                    txt.BorderStyle = BorderStyle.FixedSingle;
                    txt.BackColor = isDark ? darkTopPanelBg : Color.White;
                    txt.ForeColor = isDark ? darkTextC : Color.Black;

                    // 검색 안내 문구(🔍)는 보조 텍스트 색상으로 표시
                    if (txt.Text.StartsWith("🔍"))
                    {
                        txt.ForeColor = darkSubTextC;
                    }
                }
                // [8. ComboBox 테마 대응]
                else if (c is ComboBox cmb)
                {
                    // ComboBox uses the flat style only in dark mode.
                    cmb.FlatStyle = isDark ? FlatStyle.Flat : FlatStyle.Standard;
                    cmb.BackColor = isDark ? darkTopPanelBg : Color.White;
                    cmb.ForeColor = isDark ? darkTextC : Color.Black;
                }
                // [9. NumericUpDown 테마 대응]
                else if (c is NumericUpDown num)
                {
                    num.BackColor = isDark ? darkTopPanelBg : Color.White;
                    num.ForeColor = isDark ? darkTextC : Color.Black;
                    num.BorderStyle = BorderStyle.FixedSingle;
                }
                // [10. TreeView 테마 대응]
                else if (c is TreeView tree)
                {
                    tree.BackColor = isDark ? darkPanelBg : Color.White;
                    tree.ForeColor = isDark ? darkTextC : Color.Black;
                }
                // [11. DataGridView 테마 대응]
                else if (c is DataGridView dgv)
                {
                    dgv.BackgroundColor = isDark ? darkPanelBg : Color.White;
                    dgv.GridColor = isDark ? darkBorderC : lightBorderC;

                    dgv.DefaultCellStyle.BackColor = isDark ? darkTopPanelBg : Color.White;
                    dgv.DefaultCellStyle.ForeColor = isDark ? darkTextC : Color.Black;
                    dgv.AlternatingRowsDefaultCellStyle.BackColor = isDark ? Color.FromArgb(50, 50, 53) : Color.WhiteSmoke;

                    dgv.ColumnHeadersDefaultCellStyle.BackColor = isDark ? darkTopPanelBg : Color.FromArgb(240, 240, 240);
                    dgv.ColumnHeadersDefaultCellStyle.ForeColor = isDark ? darkTextC : Color.FromArgb(64, 64, 64);
                    // Without turning header visual styles off, the grid ignores the column header
                    // colors set above.
                    dgv.EnableHeadersVisualStyles = false;
                    dgv.BorderStyle = BorderStyle.None;
                }
                // [11-2. CheckBox 테마 대응]
                else if (c is CheckBox chk)
                {
                    // Button-looking check boxes are restyled like buttons. In dark mode a checked
                    // one gets white text on the blue CheckedBackColor.
                    if (chk.Appearance == Appearance.Button)
                    {
                        chk.FlatStyle = FlatStyle.Flat;
                        chk.FlatAppearance.BorderColor = isDark ? darkBorderC : Color.FromArgb(200, 200, 200);
                        chk.BackColor = isDark ? Color.FromArgb(55, 55, 58) : Color.White;
                        chk.ForeColor = isDark ? darkTextC : Color.DimGray;

                        // CheckedBackColor applies only because FlatStyle was set to Flat just
                        // above.
                        chk.FlatAppearance.CheckedBackColor = isDark ? Color.FromArgb(0, 120, 215) : Color.FromArgb(230, 240, 250);
                        if (chk.Checked && isDark)
                        {
                            chk.ForeColor = Color.White; // 다크 모드에서 체크된 상태는 흰색 글씨
                        }
                    }
                    else
                    {
                        // 기존 글자색을 테마에 맞는 대응 색상으로 매핑하고 강조색(Orange/Red/Blue) 계열은 보존
                        if (isDark)
                        {
                            // 검정/회색 계열 글씨는 다크 모드 주요 텍스트 색상으로 전환
                            if (chk.ForeColor == Color.Black || chk.ForeColor == Color.FromArgb(64, 64, 64) || chk.ForeColor == Color.DimGray)
                            {
                                // Only recognized text colors are remapped; any other color stays
                                // as it is. For example, OrangeRed becomes LightCoral in dark mode
                                // and OrangeRed again in light mode. Black, (64,64,64) and DimGray
                                // all become (220,220,220), and that comes back in light mode as
                                // (64,64,64).
                                chk.ForeColor = darkTextC;
                            }
                            else if (chk.ForeColor == Color.OrangeRed)
                            {
                                chk.ForeColor = Color.LightCoral;
                            }
                            else if (chk.ForeColor == Color.RoyalBlue || chk.ForeColor == Color.FromArgb(0, 120, 215) || chk.ForeColor == Color.FromArgb(0, 102, 204))
                            {
                                chk.ForeColor = Color.LightSkyBlue;
                            }
                        }
                        else
                        {
                            // 라이트 테마 역회귀 매핑
                            if (chk.ForeColor == darkTextC)
                            {
                                chk.ForeColor = Color.FromArgb(64, 64, 64);
                            }
                            else if (chk.ForeColor == Color.LightCoral)
                            {
                                chk.ForeColor = Color.OrangeRed;
                            }
                            else if (chk.ForeColor == Color.LightSkyBlue)
                            {
                                chk.ForeColor = Color.FromArgb(0, 102, 204);
                            }
                        }
                    }
                }
                // [12. WebView2 배경색 대응]
                else if (c.GetType().Name == "WebView2")
                {
                    // Matched by type name, so any control whose class is named WebView2 gets the
                    // panel background.
                    c.BackColor = isDark ? darkPanelBg : Color.White;
                }

                // 하위 컨트롤 재귀 호출
                if (c.HasChildren)
                {
                    // Every control not skipped by a continue is descended into, including pages,
                    // panels, split containers and user controls.
                    ApplyThemeRecursive(c, isDark);
                }
            }
        }

        /// <summary>
        /// OS 타이틀 바 테마를 렌더링합니다.
        /// </summary>
        private static void ApplyDwmDarkMode(Form form, bool isDark)
        {
            // Any failure, such as a Windows build without this attribute, is swallowed and the
            // HRESULT is ignored, so the title bar just keeps its old look. Refresh repaints the
            // frame.
            try
            {
                int attribute = 20; // DWMWA_USE_IMMERSIVE_DARK_MODE
                int value = (isDark ? 1 : 0);
                DwmSetWindowAttribute(form.Handle, attribute, ref value, sizeof(int));
                form.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// Opening fires before each display, so the texts and LED icons always match the current
        /// flags. The hotkey labels shown match the registrations: F5 for the server, F6 for UI and
        /// F7 for Java.
        /// </summary>
        private void _trayMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 트레이 메뉴 항목의 텍스트와 LED 원형 도트 아이콘을 현재 가동 상태에 맞게 갱신
            UpdateDynamicMenuItem(_menuJeus, _isJeusRunning, "🌐 JEUS 서버: 구동 중 (클릭 시 종료)   [Ctrl+Shift+F5]", "🌐 JEUS 서버: 중지됨 (클릭 시 시작)   [Ctrl+Shift+F5]", Color.MediumSeaGreen, Color.OrangeRed, Color.DarkGreen);
            UpdateDynamicMenuItem(_menuAutoSync, _isJavaAutoSyncRunning, "☕ Java 감시: 가동 중 (클릭 시 중지)   [Ctrl+Shift+F7]", "☕ Java 감시: 중지됨 (클릭 시 시작)   [Ctrl+Shift+F7]", Color.DodgerBlue, Color.OrangeRed, Color.DarkBlue);
            UpdateDynamicMenuItem(_menuUiAutoSync, _isUiAutoSyncRunning, "🎨 UI 감시: 가동 중 (클릭 시 중지)   [Ctrl+Shift+F6]", "🎨 UI 감시: 중지됨 (클릭 시 시작)   [Ctrl+Shift+F6]", Color.DodgerBlue, Color.OrangeRed, Color.DarkBlue);
        }

        private static void UpdateDynamicMenuItem(ToolStripMenuItem item, bool isRunning, string runText, string stopText, Color runIconColor, Color stopIconColor, Color runTextColor)
        {
            // Stopped items are always DimGray; runTextColor is used only while running.
            item.Text = isRunning ? runText : stopText;
            item.ForeColor = isRunning ? runTextColor : Color.DimGray;
            // A new Font, built from the current font with only the style changed, is created only
            // when the state changed since the last menu open.
            if (item.Font.Bold != isRunning) item.Font = new Font(item.Font, isRunning ? FontStyle.Bold : FontStyle.Regular);

            // 원형 LED 도트 아이콘 교체 및 이전 이미지 리소스 해제
            var oldImage = item.Image;
            // A new bitmap is made on each menu open. The old image is disposed only after it has
            // been replaced, so the item never holds a disposed image.
            item.Image = CreateStatusLedIcon(isRunning ? runIconColor : stopIconColor);
            if (oldImage != null) oldImage.Dispose();
        }

        private static Bitmap CreateStatusLedIcon(Color ledColor)
        {
            // The caller owns the returned bitmap. The Graphics and brush are disposed when the
            // method ends, and the bitmap survives. A new 16x16 Bitmap starts fully transparent,
            // so only the dot shows.
            var bitmap = new Bitmap(16, 16);
            using var g = Graphics.FromImage(bitmap);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // 16x16 사이즈 투명 배경 위 12x12 중앙 원형 도트 렌더링
            using var brush = new SolidBrush(ledColor);
            // An offset of 2 with a diameter of 12 leaves a 2-pixel transparent margin on every
            // side.
            g.FillEllipse(brush, 2, 2, 12, 12);

            return bitmap;
        }

        /// <summary>
        /// Same restore sequence as the tray double-click: show, set Normal, then activate.
        /// </summary>
        private void _menuOpen_Click(object? sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void _menuJeus_Click(object? sender, EventArgs e)
        {
            // Only forwards the toggle to the child page; the menu text is rebuilt from the flags
            // the next time the menu opens.
            ucJeusManager1.ToggleServerFromTray();
        }

        private void _menuAutoSync_Click(object? sender, EventArgs e)
        {
            ucJavaBuilder1.ToggleAutoSyncFromTray();
        }

        private void _menuUiAutoSync_Click(object? sender, EventArgs e)
        {
            ucUiBuilder1.ToggleAutoSyncFromTray();
        }

        private void _menuExit_Click(object? sender, EventArgs e)
        {
            // Application.Exit raises FormClosing with a non-user reason, so the IsSafeToClose
            // checks run and can cancel the exit.
            Application.Exit();
        }

        private void _menuRestart_Click(object? sender, EventArgs e)
        {
            // Same all-pages-agree rule as closing; if any page refuses, the click does nothing.
            if (ucJeusManager1.IsSafeToClose() && ucJavaBuilder1.IsSafeToClose() && ucUiBuilder1.IsSafeToClose() && 
                ucJavaMethodBuilder1.IsSafeToClose() && ucAntBuilder1.IsSafeToClose() && ucIdeConfig1.IsSafeToClose())
            {
                // Environment.Exit ends the process without raising FormClosing, so the hotkeys
                // and tray icon are released here by hand.
                UnregisterGlobalHotkeys();
                if (notifyIconTray != null)
                {
                    notifyIconTray.Visible = false;
                    notifyIconTray.Dispose();
                }

                // 새 인스턴스를 실행한 뒤 현재 프로세스를 종료
                Application.Restart();
                Environment.Exit(0);
            }
        }

        private void RegisterGlobalHotkeys()
        {
            try
            {
                // Return values are ignored, so if another program already owns a combination,
                // that hotkey just never fires. Each registration is bound to this form's Handle,
                // so WM_HOTKEY arrives in WndProc.
                RegisterHotKey(Handle, HOTKEY_ID_SERVER, MOD_CONTROL | MOD_SHIFT, (int)Keys.F5);
                RegisterHotKey(Handle, HOTKEY_ID_UI_BUILD, MOD_CONTROL | MOD_SHIFT, (int)Keys.F6);
                RegisterHotKey(Handle, HOTKEY_ID_JAVA_BUILD, MOD_CONTROL | MOD_SHIFT, (int)Keys.F7);
            }
            catch { }
        }

        private void UnregisterGlobalHotkeys()
        {
            try
            {
                // Uses the same ids as the registration. The try/catch keeps a failure during
                // shutdown from stopping the close.
                UnregisterHotKey(Handle, HOTKEY_ID_SERVER);
                UnregisterHotKey(Handle, HOTKEY_ID_UI_BUILD);
                UnregisterHotKey(Handle, HOTKEY_ID_JAVA_BUILD);
            }
            catch { }
        }

        /// <summary>
        /// Win32 시스템 메시지 펌핑 중 WM_HOTKEY (0x0312) 이벤트를 가로채어 단축키 작동을 식별하고 실행합니다.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
            {
                // For WM_HOTKEY, WParam carries the registered id. For example, Ctrl+Shift+F6
                // gives id 2 and toggles the UI watcher, while F7 gives id 3 and toggles Java.
                int id = m.WParam.ToInt32();
                if (id == HOTKEY_ID_SERVER)
                {
                    ucJeusManager1.ToggleServerFromTray();
                    // The toast shows only while the tray icon is visible, as
                    // ShowToastNotification requires.
                    ShowToastNotification("명령 접수 (Ctrl+Shift+F5)", "JEUS 서버 구동 상태를 변경합니다.", ToolTipIcon.Info);
                }
                else if (id == HOTKEY_ID_UI_BUILD)
                {
                    ucUiBuilder1.ToggleAutoSyncFromTray();
                    ShowToastNotification("명령 접수 (Ctrl+Shift+F6)", "UI 실시간 감시 상태를 변경합니다.", ToolTipIcon.Info);
                }
                else if (id == HOTKEY_ID_JAVA_BUILD)
                {
                    ucJavaBuilder1.ToggleAutoSyncFromTray();
                    ShowToastNotification("명령 접수 (Ctrl+Shift+F7)", "Java 실시간 감시 상태를 변경합니다.", ToolTipIcon.Info);
                }
            }
            // Every message, hotkeys included, is still passed to the base handler.
            base.WndProc(ref m);
        }

        /// <summary>
        /// pnlSidebarWrapper를 생성하고 내부에 pnlSidebar를 넣어 커스텀 스크롤바를 가진 사이드바 컨테이너를 구축합니다.
        /// </summary>
        private void ApplyCustomSidebarTheme()
        {
            // Wraps pnlSidebar in a fixed-width parent, so the sidebar's own scrollbar is clipped
            // and a thin overlay bar replaces it.
            pnlSidebar.SuspendLayout();

            // 기존 pnlSidebar의 Z-Order 위치에 래퍼 패널을 배치
            int idx = this.Controls.GetChildIndex(pnlSidebar);
            pnlSidebarWrapper = new Panel();
            // 170 is the expanded width. btnHamburger_Click compares against exactly 170 and 60.
            pnlSidebarWrapper.Width = 170; // 메인 사이드바 폭 170
            pnlSidebarWrapper.Dock = DockStyle.Left;
            pnlSidebarWrapper.BackColor = Color.FromArgb(30, 33, 40); // 모던 딥 네이비 배면
            this.Controls.Add(pnlSidebarWrapper);
            this.Controls.SetChildIndex(pnlSidebarWrapper, idx);

            // 사이드바 패널을 Dock에서 해제하여 래퍼 내부에 배치
            pnlSidebar.Dock = DockStyle.None;
            pnlSidebar.AutoScroll = true;
            pnlSidebar.Location = new Point(0, 0);
            pnlSidebar.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            pnlSidebarWrapper.Controls.Add(pnlSidebar);

            // 사이드바를 래퍼보다 30px 넓게 두어 기본 스크롤바가 래퍼 밖으로 가려지도록 함
            pnlSidebarWrapper.Resize += (s, e) =>
            {
                // Example: a wrapper 170 wide gives a sidebar 200 wide, and collapsed at 60 it
                // becomes 90. In both cases the overlay bar sits at wrapper width minus 5, so 165
                // when expanded.
                pnlSidebar.Width = pnlSidebarWrapper.Width + 30;
                pnlSidebar.Height = pnlSidebarWrapper.Height;
                if (pnlCustomScroll != null) pnlCustomScroll.Left = pnlSidebarWrapper.Width - 5;
                SyncCustomScrollbar();
            };
            // Initial sizing, since the Resize handler only runs on later size changes.
            pnlSidebar.Width = pnlSidebarWrapper.Width + 30;
            pnlSidebar.Height = pnlSidebarWrapper.Height;

            // 커스텀 스크롤바 인스턴스를 Wrapper에 배속시켜 화면에 직결시키고 맨 위 오버레이로 끌어올림 정렬
            pnlCustomScroll = new Panel
            {
                Width = 5,
                BackColor = Color.FromArgb(80, 80, 80),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                Visible = false
            };
            pnlSidebarWrapper.Controls.Add(pnlCustomScroll);
            pnlCustomScroll.Left = pnlSidebarWrapper.Width - 5;
            pnlCustomScroll.BringToFront();

            // 스크롤 동기화 트리거 이벤트 명시적 결합
            pnlSidebar.Scroll += (s, e) => SyncCustomScrollbar();
            pnlSidebar.MouseWheel += (s, e) => SyncCustomScrollbar();

            // 헤더 접기/펼치기 버튼 아이콘을 펼침 상태로 초기화
            btnHeaderBuild.Image = global::JeusManager.Properties.Resources.icon_expand;
            btnHeaderTools.Image = global::JeusManager.Properties.Resources.icon_expand;
            btnHeaderSystem.Image = global::JeusManager.Properties.Resources.icon_expand;

            // 헤더 버튼과 서브 패널의 Dock 순서 정렬
            EnforceSidebarZOrder();

            // 사이드바 패널과 버튼에 더블 버퍼링을 적용하여 깜빡임을 줄임
            typeof(Panel).InvokeMember("DoubleBuffered",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty,
                null, pnlSidebar, new object[] { true });
            foreach (Control c in pnlSidebar.Controls)
            {
                if (c is Button b)
                {
                    b.GetType().InvokeMember("DoubleBuffered",
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty,
                        null, b, new object[] { true });
                    b.Refresh();
                }
            }
            pnlSidebar.ResumeLayout();
            // Deferred through the message queue so the first sync runs after layout, once
            // VerticalScroll.Maximum reflects the final content height.
            this.BeginInvoke(new Action(SyncCustomScrollbar));
        }

        /// <summary>
        /// 앱 실행 전 최초 1회 텔레메트리 개인정보보호 동의 절차를 진행하고, 동의 거부 시 앱을 종료합니다.
        /// </summary>
        private static void EnsureTelemetryConsent()
        {
            // Only the exact string "true" skips the prompt; a missing key reads as "false".
            string consent = GlobalConfig.GetIniValue("TELEMETRY_CONSENT", "false");
            if (consent == "true") return;

            var result = MessageBox.Show("JeusManager의 품질 향상 및 사용자 지원을 위해 아래 정보를 수집합니다.\n\n" +
                                         "수집 항목 : IP, MAC 주소, PC명, OS 버전, 앱 이용 기록\n" +
                                         "이용 목적 : 요구사항 처리 식별 및 사내 사용 통계 분석\n\n" +
                                         "정보 수집에 동의하십니까? (동의하지 않으면 앱이 종료됩니다.)", 
                                         "데이터 수집 및 이용 동의", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (result == DialogResult.Yes)
            {
                // Writes just the consent key and sends the usage report without awaiting it.
                var settingsDict = new System.Collections.Generic.Dictionary<string, string>
                {
                    { "TELEMETRY_CONSENT", "true" }
                };
                GlobalConfig.SaveAllIniSettings(settingsDict);
                TelemetryTracker.ReportUsageAsync("[🤝 개인정보 수집 및 이용 동의 완료]");
            }
            else
            {
                MessageBox.Show("데이터 수집에 동의하지 않아 프로그램을 종료합니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Refusing ends the process from inside the constructor, so the form is never
                // shown.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 사이드바 버튼과 서브 패널의 Z-Order를 고정 순서로 재정렬하여 Dock.Top 배치가 위에서 아래로 유지되도록 합니다.
        /// </summary>
        private void EnforceSidebarZOrder()
        {
            // Dock.Top stacks controls from the highest child index down to index 0, and each
            // BringToFront moves a control to index 0. Calling them top-to-bottom therefore leaves
            // the hamburger at the top and pnlSubSystem at the bottom, with each header directly
            // above its own sub panel.
            pnlSidebar.SuspendLayout();

            // 햄버거 버튼과 Home 버튼을 최상단에 배치
            btnHamburger.BringToFront();
            btnNavHome.BringToFront();

            // [Dock.Top 순서 강제 제어] 헤더 버튼 다음에 해당 서브 패널이 오도록 순서대로 앞으로 가져옴
            btnHeaderBuild.BringToFront();
            pnlSubBuild.BringToFront();

            btnHeaderTools.BringToFront();
            pnlSubTools.BringToFront();

            btnHeaderSystem.BringToFront();
            pnlSubSystem.BringToFront();

            pnlSidebar.ResumeLayout();
        }

        /// <summary>
        /// [커스텀 스크롤바 동기화] 스크롤이 필요 없으면 숨기고, 필요하면 스크롤 위치와 높이를 사이드바에 맞춥니다.
        /// </summary>
        private void SyncCustomScrollbar()
        {
            // Does nothing until ApplyCustomSidebarTheme has created both panels.
            if (pnlCustomScroll == null || pnlSidebarWrapper == null) return;

            var vs = pnlSidebar.VerticalScroll;
            // When the content fits, the bar is hidden. This also ensures maxScroll below is
            // positive before it is used as a divisor.
            if (vs.Maximum <= pnlSidebar.ClientSize.Height)
            {
                pnlCustomScroll.Visible = false;
                return;
            }

            pnlCustomScroll.Visible = true;
            // Example: Maximum 900 and client height 600 give maxScroll 300 and viewRatio about
            // 0.667. With a wrapper 600 tall the bar is 400 high, never below 30. A Value of 150
            // gives scrollRatio 0.5, so the bar's Top is (600 - 400) × 0.5 = 100.
            int maxScroll = vs.Maximum - pnlSidebar.ClientSize.Height;
            float viewRatio = (float)pnlSidebar.ClientSize.Height / vs.Maximum;

            // 가시 영역 비율에 맞춰 스크롤 막대 높이 계산 (최소 30px)
            pnlCustomScroll.Height = Math.Max(30, (int)(pnlSidebarWrapper.Height * viewRatio));

            float scrollRatio = (float)vs.Value / maxScroll;
            pnlCustomScroll.Top = (int)((pnlSidebarWrapper.Height - pnlCustomScroll.Height) * scrollRatio);
        }

        /// <summary>
        /// [서브메뉴 단일 팩토리 핸들러] 헤더 버튼 접기/펼치기 토글 전용 핸들러입니다.
        /// </summary>
        private void SidebarHeader_Click(object? sender, EventArgs e)
        {
            // Header buttons carry their sub panel in Tag, set in the designer; anything else is
            // ignored.
            if (sender is not Button headerBtn || headerBtn.Tag is not Panel subPanel) return;

            pnlSidebar.SuspendLayout();
            subPanel.Visible = !subPanel.Visible;
            headerBtn.Image = subPanel.Visible ? global::JeusManager.Properties.Resources.icon_expand : global::JeusManager.Properties.Resources.icon_collapse;

            // 사이드바가 접힌 상태(60px)이면 펼침
            if (pnlSidebarWrapper?.Width == 60)
            {
                // Clicking a header while collapsed also expands the sidebar. Expanding does not
                // change sub panel visibility, so the toggle just made stays in effect.
                btnHamburger_Click(btnHamburger, EventArgs.Empty);
            }
            EnforceSidebarZOrder();
            pnlSidebar.ResumeLayout();
            // Showing or hiding a sub panel changes the content height, so the overlay bar is
            // resynced after layout resumes.
            SyncCustomScrollbar();
        }

        private void btnHamburger_Click(object? sender, EventArgs e)
        {
            if (pnlSidebarWrapper == null) return;
            pnlSidebarWrapper.SuspendLayout();
            pnlSidebar.SuspendLayout();

            // Exactly 170 means expanded, and any other width is treated as collapsed. Changing
            // the wrapper's Width fires its Resize handler, which resizes pnlSidebar and moves the
            // overlay bar.
            bool isExpanded = pnlSidebarWrapper.Width == 170;
            // 축소 시 60px, 펼침 시 170px
            pnlSidebarWrapper.Width = isExpanded ? 60 : 170;

            btnHamburger.Text = isExpanded ? " ☰" : " ☰   메뉴";
            ToggleSidebarMode(pnlSidebar, isExpanded);
            EnforceSidebarZOrder();
            pnlSidebar.ResumeLayout();
            pnlSidebarWrapper.ResumeLayout();
            SyncCustomScrollbar();
        }

        /// <summary>
        /// 사이드바 접힘/펼침 상태에 맞춰 버튼 텍스트와 여백을 전환하고 하위 패널을 재귀 처리합니다.
        /// </summary>
        private static void ToggleSidebarMode(Control parent, bool isCollapsing)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button btn)
                {
                    if (btn.Name == "btnHamburger")
                    {
                        // The hamburger button keeps its text; btnHamburger_Click sets it
                        // separately.
                        continue;
                    }
                    else if (btn.Name == "btnNavHome")
                    {
                        // 최상단 Home 버튼 텍스트 보관/복원
                        if (isCollapsing)
                        {
                            btn.Tag = btn.Text;
                            btn.Text = "";
                            btn.Padding = new Padding(15, 0, 0, 0);
                        }
                        else if (btn.Tag != null)
                        {
                            btn.Text = btn.Tag.ToString();
                            btn.Padding = new Padding(0, 0, 0, 0);
                        }
                    }
                    else if (btn.Name.StartsWith("btnHeader"))
                    {
                        // 섹션 헤더 버튼은 항상 표시
                        btn.Visible = true;
                        if (isCollapsing)
                        {
                            // 접힘 시 텍스트를 비우고 아이콘만 표시
                            btn.Text = "";
                            btn.Padding = new Padding(15, 0, 0, 0);
                        }
                        else
                        {
                            // 섹션 이름 텍스트 복원
                            if (btn.Name.Contains("Build")) btn.Text = "[빌드 및 배포]";
                            else if (btn.Name.Contains("Tools")) btn.Text = "[지원 및 도구]";
                            else if (btn.Name.Contains("System")) btn.Text = "[시스템 및 관리]";
                            btn.Padding = new Padding(0, 0, 0, 0);
                        }

                        if (btn.Tag is Panel subPanel)
                        {
                            btn.Image = subPanel.Visible ? global::JeusManager.Properties.Resources.icon_expand : global::JeusManager.Properties.Resources.icon_collapse;
                        }
                    }
                    else
                    {
                        // 서브 네비게이션 버튼
                        if (isCollapsing)
                        {
                            btn.Tag = btn.Text;
                            btn.Text = "";
                            btn.Padding = new Padding(15, 0, 0, 0);
                        }
                        else
                        {
                            // Tag에 보관한 텍스트 복원
                            if (btn.Tag != null) btn.Text = btn.Tag.ToString();
                            btn.Padding = new Padding(10, 0, 0, 0);
                        }
                    }
                }
                else if (c is Panel panel)
                {
                    // 접힘 시 서브 패널을 모두 표시
                    if (isCollapsing)
                    {
                        // Collapsing shows every sub panel, so each page has an icon in the narrow
                        // bar, and recursion then collapses the buttons inside.
                        panel.Visible = true;
                    }
                    ToggleSidebarMode(panel, isCollapsing);
                }
            }
        }

        /// <summary>
        /// 사이드바 네비게이션 버튼 클릭 시 활성 버튼 스타일을 갱신하고 ModernTabControl의 해당 탭으로 전환합니다.
        /// </summary>
        private void SidebarButton_Click(object? sender, EventArgs e)
        {
            // Also called directly with a button as sender, from F1 and NavigateToBuilderTab, so
            // sender must be a Button.
            var btn = (Button)sender!;

            // 헤더 버튼은 탭 전환 대상에서 제외
            if (btn.Name.StartsWith("btnHeader")) return;

            if (_activeNavButton == btn) return;

            pnlSidebar.SuspendLayout();

            // 이전 활성 버튼 스타일 원상 복구
            if (_activeNavButton != null)
            {
                _activeNavButton.BackColor = Color.FromArgb(40, 44, 52);
                _activeNavButton.ForeColor = Color.Gainsboro;
                _activeNavButton.Font = new Font("맑은 고딕", 10.5f, FontStyle.Regular);

                // && binds tighter than ||, so each line pairs a button name with its own running
                // flag. A running page's button goes back to green text instead of gray.
                if (_activeNavButton.Name == "btnNavJeus" && _isJeusRunning ||
                    _activeNavButton.Name == "btnNavJavaBuild" && _isJavaAutoSyncRunning ||
                    _activeNavButton.Name == "btnNavUiBuild" && _isUiAutoSyncRunning)
                {
                    _activeNavButton.ForeColor = Color.MediumSeaGreen;
                }
                else
                {
                    _activeNavButton.ForeColor = Color.FromArgb(220, 220, 220);
                }
            }

            // 새 활성 버튼 DarkOrange 하이라이트
            btn.BackColor = Color.FromArgb(60, 64, 72);
            btn.ForeColor = Color.DarkOrange;
            btn.Font = new Font("맑은 고딕", 10.5f, FontStyle.Bold);

            // The highlight moves even if the switch below has no case for the name, leaving the
            // tab unchanged.
            _activeNavButton = btn;

            // 버튼 이름에 따라 탭 전환
            switch (btn.Name)
            {
                // Each index must match the order in which InitializeComponent adds pages to
                // tabMain, from 0 for Home through 14 for the style gallery.
                case "btnNavHome": tabMain.SelectedIndex = 0; break;   // 홈대시보드 메인 인덱스 0
                case "btnNavJeus": tabMain.SelectedIndex = 1; break;        // JEUS 서버 인덱스 1
                case "btnNavUiBuild": tabMain.SelectedIndex = 2; break;     // UI 빌드 인덱스 2
                case "btnNavJavaBuild": tabMain.SelectedIndex = 3; break;    // Java 빌드 인덱스 3
                case "btnNavJavaCreate": tabMain.SelectedIndex = 4; break;   // Java 프로젝트 생성 인덱스 4
                case "btnNavMethodCreate": tabMain.SelectedIndex = 5; break;    // 메서드 생성기 인덱스 5
                case "btnNavAntBuild": tabMain.SelectedIndex = 6; break;     // Ant 빌드 인덱스 6
                case "btnNavVscode": tabMain.SelectedIndex = 7; break;   // VS Code 지원 인덱스 7
                case "btnNavSetting": tabMain.SelectedIndex = 8; break;  // 환경 설정 인덱스 8
                case "btnNavHelp": tabMain.SelectedIndex = 9; break;     // 도움말 인덱스 9
                case "btnNavFeedback":
                    tabMain.SelectedIndex = 10; // 요구사항 인덱스 10
                    // The feedback page loads only on first visit. The async void call is not
                    // awaited, so the tab switches before the browser is ready.
                    EnsureFeedbackBrowserInitialized();
                    break;
                case "btnNavSourceFinder": tabMain.SelectedIndex = 11; break; // 소스 검색 인덱스 11
                case "btnNavSqlViewer": tabMain.SelectedIndex = 12; break;    // SQL 뷰어 인덱스 12
                case "btnNavJeusConfigAnalyzer": tabMain.SelectedIndex = 13; break; // Jeus 설정 인덱스 13
                case "btnNavStyleGallery": tabMain.SelectedIndex = 14; break; // 스타일 갤러리 인덱스 14
            }

            pnlSidebar.ResumeLayout();
        }

        /// <summary>
        /// 가동 중인 서버/감시 작업의 사이드바 버튼 좌측에 녹색 원형 표시를 그립니다.
        /// </summary>
        private void SidebarButton_RunningIndicator_Paint(object? sender, PaintEventArgs e)
        {
            if (sender is not Button btn) return;
            // Drawn after the button's own paint, so the dot appears on top. It is redrawn
            // whenever Set...TabRunningState invalidates the button.
            bool isRunning = (btn.Name == "btnNavJeus" && _isJeusRunning) ||
                             (btn.Name == "btnNavJavaBuild" && _isJavaAutoSyncRunning) ||
                             (btn.Name == "btnNavUiBuild" && _isUiAutoSyncRunning);

            if (isRunning)
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using var brush = new SolidBrush(Color.MediumSeaGreen);
                // An 8×8 circle at x 6, y 12, inside the 10-pixel left padding.
                e.Graphics.FillEllipse(brush, 6, 12, 8, 8); // 좌측 8px 원형 표시
            }
        }

        /// <summary>
        /// 요구사항 탭의 WebView2를 처음 열 때 초기화하고 요구사항 페이지를 불러옵니다.
        /// </summary>
        private async void EnsureFeedbackBrowserInitialized()
        {
            // Searches the form's whole control tree by Name, so the WebView2 must keep the name
            // "wvFeedback".
            var webViewResults = this.Controls.Find("wvFeedback", true);
            if (webViewResults.Length > 0 && webViewResults[0] is Microsoft.Web.WebView2.WinForms.WebView2 feedbackWebView)
            {
                if (feedbackWebView.CoreWebView2 == null) await feedbackWebView.EnsureCoreWebView2Async();
                // The address is set only when the view is empty, so later visits keep whatever
                // page the user navigated to. The MAC address is escaped before being placed in
                // the query string.
                if (feedbackWebView.Source == null || feedbackWebView.Source.AbsoluteUri == "about:blank")
                {
                    string macEscaped = Uri.EscapeDataString(TelemetryTracker.GetMacAddress());
                    feedbackWebView.Source = new Uri($"https://feedback.example/JeusManager/request.php?mac={macEscaped}");
                }
            }
        }

        /// <summary>
        /// 다른 인스턴스의 깨우기 신호를 기다렸다가 메인 창을 복원하고 맨 앞으로 가져옵니다.
        /// </summary>
        private void WaitForWakeupSignal()
        {
            while (true)
            {
                // Blocks until some process sets the named event. Signals that arrive before the
                // handle exists are dropped by the check below.
                _wakeupEvent.WaitOne();
                if (IsHandleCreated)
                {
                    // Invoke runs the restore on the UI thread and waits for it to finish before
                    // this thread waits again.
                    Invoke(new Action(() =>
                    {
                        Show();
                        if (WindowState == FormWindowState.Minimized)
                        {
                            WindowState = FormWindowState.Normal;
                        }
                        // Briefly making the form TopMost and then clearing it pushes the window
                        // above others without leaving it always-on-top.
                        TopMost = true;
                        TopMost = false;
                        Activate();
                        BringToFront();
                    }));
                }
            }
        }

        /// <summary>
        /// Designer fields, all assigned in InitializeComponent; null! only silences nullable
        /// warnings before that call.
        /// </summary>
        private System.ComponentModel.IContainer components = null!;
        private Panel pnlSidebar = null!;
        private Button btnHamburger = null!;
        private Button btnNavHome = null!;
        private Button btnNavJeus = null!;
        private Button btnNavUiBuild = null!;
        private Button btnNavJavaBuild = null!;
        private Button btnNavJavaCreate = null!;
        private Button btnNavMethodCreate = null!;
        private Button btnNavAntBuild = null!;
        private Button btnNavVscode = null!;
        private Button btnNavSetting = null!;
        private Button btnNavHelp = null!;
        private Button btnNavFeedback = null!;
        private Button btnNavSourceFinder = null!;
        private Button btnNavSqlViewer = null!;
        private Button btnNavJeusConfigAnalyzer = null!;
        private ImageList imgTab = null!;
        private ModernTabControl tabMain = null!;
        private TabPage tpHomeDashboard = null!;
        private UcHomeDashboard ucHomeDashboard1 = null!;
        private TabPage tpJeusServer = null!;
        private UcJeusManager ucJeusManager1 = null!;
        private TabPage tpUiBuilder = null!;
        private UcUiBuilder ucUiBuilder1 = null!;
        private TabPage tpJavaBuilder = null!;
        private UcJavaBuilder ucJavaBuilder1 = null!;
        private TabPage tpCreateJavaProject = null!;
        private UcCreateJavaProject ucCreateJavaProject1 = null!;
        private TabPage tpCreateMethod = null!;
        private UcJavaMethodBuilder ucJavaMethodBuilder1 = null!;
        private TabPage tpAntBuild = null!;
        private UcAntBuilder ucAntBuilder1 = null!;
        private TabPage tpDevChange = null!;
        private UcIdeConfig ucIdeConfig1 = null!;
        private TabPage tpSetting = null!;
        private UcSettings ucSettings1 = null!;
        private TabPage tpHelp = null!;
        private UcHelp ucHelp1 = null!;
        private TabPage tpFeedback = null!;
        private Microsoft.Web.WebView2.WinForms.WebView2 wvFeedback = null!;
        private TabPage tpSourceFinder = null!;
        private UcSourceFinder ucSourceFinder1 = null!;
        private TabPage tpSqlViewer = null!;
        private UcSqlViewer ucSqlViewer1 = null!;
        private TabPage tpJeusConfigAnalyzer = null!;
        private UcJeusConfigAnalyzer ucJeusConfigAnalyzer1 = null!;
        private NotifyIcon notifyIconTray = null!;
        private ContextMenuStrip _trayMenu = null!;
        private ToolStripMenuItem _menuOpen = null!;
        private ToolStripSeparator toolStripSeparator1 = null!;
        private ToolStripMenuItem _menuJeus = null!;
        private ToolStripMenuItem _menuAutoSync = null!;
        private ToolStripMenuItem _menuUiAutoSync = null!;
        private ToolStripSeparator toolStripSeparator2 = null!;
        private ToolStripMenuItem _menuRestart = null!;
        private ToolStripMenuItem _menuExit = null!;
        private Panel pnlSubBuild = null!;
        private Panel pnlSubTools = null!;
        private Panel pnlSubSystem = null!;
        private Button btnHeaderBuild = null!;
        private Button btnHeaderTools = null!;
        private Button btnHeaderSystem = null!;
        private Button btnNavStyleGallery = null!;
        private TabPage tpStyleGallery = null!;
        private UcStyleGallery ucStyleGallery1 = null!;

        protected override void Dispose(bool disposing)
        {
            // The components container owns imgTab, notifyIconTray and _trayMenu, which were
            // created with it. Child controls are disposed by the base call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The order of tabMain.Controls.Add defines the page indices used by
        /// SidebarButton_Click and the Set...TabRunningState methods. Fixed tab size with ItemSize
        /// height 1 makes the tab headers 1 pixel high, so the sidebar serves as the page selector.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JeusSeverManagerForm));
            pnlSidebar = new Panel();
            pnlSubSystem = new Panel();
            btnNavFeedback = new Button();
            imgTab = new ImageList(components);
            btnNavHelp = new Button();
            btnNavSetting = new Button();
            btnHeaderSystem = new Button();
            pnlSubTools = new Panel();
            btnNavStyleGallery = new Button();
            btnNavVscode = new Button();
            btnNavJeusConfigAnalyzer = new Button();
            btnNavSqlViewer = new Button();
            btnNavSourceFinder = new Button();
            btnNavMethodCreate = new Button();
            btnNavJavaCreate = new Button();
            btnHeaderTools = new Button();
            pnlSubBuild = new Panel();
            btnNavAntBuild = new Button();
            btnNavJavaBuild = new Button();
            btnNavUiBuild = new Button();
            btnNavJeus = new Button();
            btnHeaderBuild = new Button();
            btnNavHome = new Button();
            btnHamburger = new Button();
            tabMain = new ModernTabControl();
            tpHomeDashboard = new TabPage();
            ucHomeDashboard1 = new UcHomeDashboard();
            tpJeusServer = new TabPage();
            ucJeusManager1 = new UcJeusManager();
            tpUiBuilder = new TabPage();
            ucUiBuilder1 = new UcUiBuilder();
            tpJavaBuilder = new TabPage();
            ucJavaBuilder1 = new UcJavaBuilder();
            tpCreateJavaProject = new TabPage();
            ucCreateJavaProject1 = new UcCreateJavaProject();
            tpCreateMethod = new TabPage();
            ucJavaMethodBuilder1 = new UcJavaMethodBuilder();
            tpAntBuild = new TabPage();
            ucAntBuilder1 = new UcAntBuilder();
            tpDevChange = new TabPage();
            ucIdeConfig1 = new UcIdeConfig();
            tpSetting = new TabPage();
            ucSettings1 = new UcSettings();
            tpHelp = new TabPage();
            ucHelp1 = new UcHelp();
            tpFeedback = new TabPage();
            wvFeedback = new Microsoft.Web.WebView2.WinForms.WebView2();
            tpSourceFinder = new TabPage();
            ucSourceFinder1 = new UcSourceFinder();
            tpSqlViewer = new TabPage();
            ucSqlViewer1 = new UcSqlViewer();
            tpJeusConfigAnalyzer = new TabPage();
            ucJeusConfigAnalyzer1 = new UcJeusConfigAnalyzer();
            tpStyleGallery = new TabPage();
            notifyIconTray = new NotifyIcon(components);
            _trayMenu = new ContextMenuStrip(components);
            _menuOpen = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            _menuJeus = new ToolStripMenuItem();
            _menuAutoSync = new ToolStripMenuItem();
            _menuUiAutoSync = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            _menuRestart = new ToolStripMenuItem();
            _menuExit = new ToolStripMenuItem();
            ucStyleGallery1 = new UcStyleGallery();
            pnlSidebar.SuspendLayout();
            pnlSubSystem.SuspendLayout();
            pnlSubTools.SuspendLayout();
            pnlSubBuild.SuspendLayout();
            tabMain.SuspendLayout();
            tpHomeDashboard.SuspendLayout();
            tpJeusServer.SuspendLayout();
            tpUiBuilder.SuspendLayout();
            tpJavaBuilder.SuspendLayout();
            tpCreateJavaProject.SuspendLayout();
            tpCreateMethod.SuspendLayout();
            tpAntBuild.SuspendLayout();
            tpDevChange.SuspendLayout();
            tpSetting.SuspendLayout();
            tpHelp.SuspendLayout();
            tpFeedback.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wvFeedback).BeginInit();
            tpSourceFinder.SuspendLayout();
            tpSqlViewer.SuspendLayout();
            tpJeusConfigAnalyzer.SuspendLayout();
            tpStyleGallery.SuspendLayout();
            _trayMenu.SuspendLayout();
            SuspendLayout();
            // 
            // pnlSidebar
            // 
            pnlSidebar.AutoScroll = true;
            pnlSidebar.BackColor = Color.FromArgb(40, 44, 52);
            pnlSidebar.Controls.Add(pnlSubSystem);
            pnlSidebar.Controls.Add(btnHeaderSystem);
            pnlSidebar.Controls.Add(pnlSubTools);
            pnlSidebar.Controls.Add(btnHeaderTools);
            pnlSidebar.Controls.Add(pnlSubBuild);
            pnlSidebar.Controls.Add(btnHeaderBuild);
            pnlSidebar.Controls.Add(btnNavHome);
            pnlSidebar.Controls.Add(btnHamburger);
            pnlSidebar.Dock = DockStyle.Left;
            pnlSidebar.Location = new Point(0, 0);
            pnlSidebar.Name = "pnlSidebar";
            pnlSidebar.Size = new Size(170, 761);
            pnlSidebar.TabIndex = 4;
            // 
            // pnlSubSystem
            // 
            pnlSubSystem.AutoSize = true;
            pnlSubSystem.Controls.Add(btnNavFeedback);
            pnlSubSystem.Controls.Add(btnNavHelp);
            pnlSubSystem.Controls.Add(btnNavSetting);
            pnlSubSystem.Dock = DockStyle.Top;
            pnlSubSystem.Location = new Point(0, 780);
            pnlSubSystem.Name = "pnlSubSystem";
            pnlSubSystem.Size = new Size(153, 150);
            pnlSubSystem.TabIndex = 15;
            // 
            // btnNavFeedback
            // 
            btnNavFeedback.Dock = DockStyle.Top;
            btnNavFeedback.FlatAppearance.BorderSize = 0;
            btnNavFeedback.FlatStyle = FlatStyle.Flat;
            btnNavFeedback.Font = new Font("맑은 고딕", 10.5F);
            btnNavFeedback.ForeColor = Color.Gainsboro;
            btnNavFeedback.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavFeedback.ImageIndex = 5;
            btnNavFeedback.ImageList = imgTab;
            btnNavFeedback.Location = new Point(0, 100);
            btnNavFeedback.Name = "btnNavFeedback";
            btnNavFeedback.Padding = new Padding(10, 0, 0, 0);
            btnNavFeedback.Size = new Size(153, 50);
            btnNavFeedback.TabIndex = 0;
            btnNavFeedback.Text = "  요구사항";
            btnNavFeedback.TextAlign = ContentAlignment.MiddleLeft;
            btnNavFeedback.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavFeedback.UseVisualStyleBackColor = true;
            btnNavFeedback.Click += SidebarButton_Click;
            // 
            // imgTab
            // 
            imgTab.ColorDepth = ColorDepth.Depth32Bit;
            imgTab.ImageStream = (ImageListStreamer)resources.GetObject("imgTab.ImageStream");
            imgTab.TransparentColor = Color.Transparent;
            imgTab.Images.SetKeyName(0, "Jeus(API).png");
            imgTab.Images.SetKeyName(1, "AntBuild(Download).png");
            imgTab.Images.SetKeyName(2, "IdeSetting(Sync Alt).png");
            imgTab.Images.SetKeyName(3, "CreateProject(Wand Stars).png");
            imgTab.Images.SetKeyName(4, "Settings(Settings).png");
            imgTab.Images.SetKeyName(5, "Help(Check Alert).png");
            imgTab.Images.SetKeyName(6, "JeusRun(API).png");
            imgTab.Images.SetKeyName(7, "NativeBuilder(Bolt).png");
            imgTab.Images.SetKeyName(8, "Home(Home).png");
            imgTab.Images.SetKeyName(9, "SourceFinder(SavedSearch).png");
            // 
            // btnNavHelp
            // 
            btnNavHelp.Dock = DockStyle.Top;
            btnNavHelp.FlatAppearance.BorderSize = 0;
            btnNavHelp.FlatStyle = FlatStyle.Flat;
            btnNavHelp.Font = new Font("맑은 고딕", 10.5F);
            btnNavHelp.ForeColor = Color.Gainsboro;
            btnNavHelp.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavHelp.ImageIndex = 5;
            btnNavHelp.ImageList = imgTab;
            btnNavHelp.Location = new Point(0, 50);
            btnNavHelp.Name = "btnNavHelp";
            btnNavHelp.Padding = new Padding(10, 0, 0, 0);
            btnNavHelp.Size = new Size(153, 50);
            btnNavHelp.TabIndex = 1;
            btnNavHelp.Text = "  도움말";
            btnNavHelp.TextAlign = ContentAlignment.MiddleLeft;
            btnNavHelp.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavHelp.UseVisualStyleBackColor = true;
            btnNavHelp.Click += SidebarButton_Click;
            // 
            // btnNavSetting
            // 
            btnNavSetting.Dock = DockStyle.Top;
            btnNavSetting.FlatAppearance.BorderSize = 0;
            btnNavSetting.FlatStyle = FlatStyle.Flat;
            btnNavSetting.Font = new Font("맑은 고딕", 10.5F);
            btnNavSetting.ForeColor = Color.Gainsboro;
            btnNavSetting.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavSetting.ImageIndex = 4;
            btnNavSetting.ImageList = imgTab;
            btnNavSetting.Location = new Point(0, 0);
            btnNavSetting.Name = "btnNavSetting";
            btnNavSetting.Padding = new Padding(10, 0, 0, 0);
            btnNavSetting.Size = new Size(153, 50);
            btnNavSetting.TabIndex = 2;
            btnNavSetting.Text = "  환경 설정";
            btnNavSetting.TextAlign = ContentAlignment.MiddleLeft;
            btnNavSetting.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavSetting.UseVisualStyleBackColor = true;
            btnNavSetting.Click += SidebarButton_Click;
            // 
            // btnHeaderSystem
            // 
            btnHeaderSystem.BackColor = Color.FromArgb(20, 22, 27);
            btnHeaderSystem.Dock = DockStyle.Top;
            btnHeaderSystem.FlatAppearance.BorderSize = 0;
            btnHeaderSystem.FlatStyle = FlatStyle.Flat;
            btnHeaderSystem.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            btnHeaderSystem.ForeColor = Color.CornflowerBlue;
            btnHeaderSystem.Image = global::JeusManager.Properties.Resources.icon_expand;
            btnHeaderSystem.ImageAlign = ContentAlignment.MiddleLeft;
            btnHeaderSystem.Location = new Point(0, 740);
            btnHeaderSystem.Name = "btnHeaderSystem";
            btnHeaderSystem.Size = new Size(153, 40);
            btnHeaderSystem.TabIndex = 16;
            btnHeaderSystem.Tag = pnlSubSystem;
            btnHeaderSystem.Text = " 시스템 및 관리";
            btnHeaderSystem.TextAlign = ContentAlignment.MiddleLeft;
            btnHeaderSystem.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnHeaderSystem.UseVisualStyleBackColor = false;
            btnHeaderSystem.Click += SidebarHeader_Click;
            // 
            // pnlSubTools
            // 
            pnlSubTools.AutoSize = true;
            pnlSubTools.Controls.Add(btnNavStyleGallery);
            pnlSubTools.Controls.Add(btnNavVscode);
            pnlSubTools.Controls.Add(btnNavJeusConfigAnalyzer);
            pnlSubTools.Controls.Add(btnNavSqlViewer);
            pnlSubTools.Controls.Add(btnNavSourceFinder);
            pnlSubTools.Controls.Add(btnNavMethodCreate);
            pnlSubTools.Controls.Add(btnNavJavaCreate);
            pnlSubTools.Dock = DockStyle.Top;
            pnlSubTools.Location = new Point(0, 390);
            pnlSubTools.Name = "pnlSubTools";
            pnlSubTools.Size = new Size(153, 350);
            pnlSubTools.TabIndex = 17;
            // 
            // btnNavStyleGallery
            // 
            btnNavStyleGallery.Dock = DockStyle.Top;
            btnNavStyleGallery.FlatAppearance.BorderSize = 0;
            btnNavStyleGallery.FlatStyle = FlatStyle.Flat;
            btnNavStyleGallery.Font = new Font("맑은 고딕", 10.5F);
            btnNavStyleGallery.ForeColor = Color.Gainsboro;
            btnNavStyleGallery.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavStyleGallery.ImageIndex = 3;
            btnNavStyleGallery.ImageList = imgTab;
            btnNavStyleGallery.Location = new Point(0, 300);
            btnNavStyleGallery.Name = "btnNavStyleGallery";
            btnNavStyleGallery.Padding = new Padding(10, 0, 0, 0);
            btnNavStyleGallery.Size = new Size(153, 50);
            btnNavStyleGallery.TabIndex = 15;
            btnNavStyleGallery.Text = "  스타일 갤러리";
            btnNavStyleGallery.TextAlign = ContentAlignment.MiddleLeft;
            btnNavStyleGallery.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavStyleGallery.UseVisualStyleBackColor = true;
            btnNavStyleGallery.Click += SidebarButton_Click;
            // 
            // btnNavVscode
            // 
            btnNavVscode.Dock = DockStyle.Top;
            btnNavVscode.FlatAppearance.BorderSize = 0;
            btnNavVscode.FlatStyle = FlatStyle.Flat;
            btnNavVscode.Font = new Font("맑은 고딕", 10.5F);
            btnNavVscode.ForeColor = Color.Gainsboro;
            btnNavVscode.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavVscode.ImageIndex = 2;
            btnNavVscode.ImageList = imgTab;
            btnNavVscode.Location = new Point(0, 250);
            btnNavVscode.Name = "btnNavVscode";
            btnNavVscode.Padding = new Padding(10, 0, 0, 0);
            btnNavVscode.Size = new Size(153, 50);
            btnNavVscode.TabIndex = 3;
            btnNavVscode.Text = "  VScode 지원";
            btnNavVscode.TextAlign = ContentAlignment.MiddleLeft;
            btnNavVscode.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavVscode.UseVisualStyleBackColor = true;
            btnNavVscode.Click += SidebarButton_Click;
            // 
            // btnNavJeusConfigAnalyzer
            // 
            btnNavJeusConfigAnalyzer.Dock = DockStyle.Top;
            btnNavJeusConfigAnalyzer.FlatAppearance.BorderSize = 0;
            btnNavJeusConfigAnalyzer.FlatStyle = FlatStyle.Flat;
            btnNavJeusConfigAnalyzer.Font = new Font("맑은 고딕", 10.5F);
            btnNavJeusConfigAnalyzer.ForeColor = Color.Gainsboro;
            btnNavJeusConfigAnalyzer.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavJeusConfigAnalyzer.ImageIndex = 4;
            btnNavJeusConfigAnalyzer.ImageList = imgTab;
            btnNavJeusConfigAnalyzer.Location = new Point(0, 200);
            btnNavJeusConfigAnalyzer.Name = "btnNavJeusConfigAnalyzer";
            btnNavJeusConfigAnalyzer.Padding = new Padding(10, 0, 0, 0);
            btnNavJeusConfigAnalyzer.Size = new Size(153, 50);
            btnNavJeusConfigAnalyzer.TabIndex = 14;
            btnNavJeusConfigAnalyzer.Text = "  Jeus 설정";
            btnNavJeusConfigAnalyzer.TextAlign = ContentAlignment.MiddleLeft;
            btnNavJeusConfigAnalyzer.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavJeusConfigAnalyzer.UseVisualStyleBackColor = true;
            btnNavJeusConfigAnalyzer.Click += SidebarButton_Click;
            // 
            // btnNavSqlViewer
            // 
            btnNavSqlViewer.Dock = DockStyle.Top;
            btnNavSqlViewer.FlatAppearance.BorderSize = 0;
            btnNavSqlViewer.FlatStyle = FlatStyle.Flat;
            btnNavSqlViewer.Font = new Font("맑은 고딕", 10.5F);
            btnNavSqlViewer.ForeColor = Color.Gainsboro;
            btnNavSqlViewer.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavSqlViewer.ImageIndex = 9;
            btnNavSqlViewer.ImageList = imgTab;
            btnNavSqlViewer.Location = new Point(0, 150);
            btnNavSqlViewer.Name = "btnNavSqlViewer";
            btnNavSqlViewer.Padding = new Padding(10, 0, 0, 0);
            btnNavSqlViewer.Size = new Size(153, 50);
            btnNavSqlViewer.TabIndex = 13;
            btnNavSqlViewer.Text = "  SQL 뷰어";
            btnNavSqlViewer.TextAlign = ContentAlignment.MiddleLeft;
            btnNavSqlViewer.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavSqlViewer.UseVisualStyleBackColor = true;
            btnNavSqlViewer.Click += SidebarButton_Click;
            // 
            // btnNavSourceFinder
            // 
            btnNavSourceFinder.Dock = DockStyle.Top;
            btnNavSourceFinder.FlatAppearance.BorderSize = 0;
            btnNavSourceFinder.FlatStyle = FlatStyle.Flat;
            btnNavSourceFinder.Font = new Font("맑은 고딕", 10.5F);
            btnNavSourceFinder.ForeColor = Color.Gainsboro;
            btnNavSourceFinder.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavSourceFinder.ImageIndex = 9;
            btnNavSourceFinder.ImageList = imgTab;
            btnNavSourceFinder.Location = new Point(0, 100);
            btnNavSourceFinder.Name = "btnNavSourceFinder";
            btnNavSourceFinder.Padding = new Padding(10, 0, 0, 0);
            btnNavSourceFinder.Size = new Size(153, 50);
            btnNavSourceFinder.TabIndex = 12;
            btnNavSourceFinder.Text = "  소스 검색";
            btnNavSourceFinder.TextAlign = ContentAlignment.MiddleLeft;
            btnNavSourceFinder.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavSourceFinder.UseVisualStyleBackColor = true;
            btnNavSourceFinder.Click += SidebarButton_Click;
            // 
            // btnNavMethodCreate
            // 
            btnNavMethodCreate.Dock = DockStyle.Top;
            btnNavMethodCreate.FlatAppearance.BorderSize = 0;
            btnNavMethodCreate.FlatStyle = FlatStyle.Flat;
            btnNavMethodCreate.Font = new Font("맑은 고딕", 10.5F);
            btnNavMethodCreate.ForeColor = Color.Gainsboro;
            btnNavMethodCreate.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavMethodCreate.ImageIndex = 3;
            btnNavMethodCreate.ImageList = imgTab;
            btnNavMethodCreate.Location = new Point(0, 50);
            btnNavMethodCreate.Name = "btnNavMethodCreate";
            btnNavMethodCreate.Padding = new Padding(10, 0, 0, 0);
            btnNavMethodCreate.Size = new Size(153, 50);
            btnNavMethodCreate.TabIndex = 5;
            btnNavMethodCreate.Text = "  Method 생성";
            btnNavMethodCreate.TextAlign = ContentAlignment.MiddleLeft;
            btnNavMethodCreate.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavMethodCreate.UseVisualStyleBackColor = true;
            btnNavMethodCreate.Click += SidebarButton_Click;
            // 
            // btnNavJavaCreate
            // 
            btnNavJavaCreate.Dock = DockStyle.Top;
            btnNavJavaCreate.FlatAppearance.BorderSize = 0;
            btnNavJavaCreate.FlatStyle = FlatStyle.Flat;
            btnNavJavaCreate.Font = new Font("맑은 고딕", 10.5F);
            btnNavJavaCreate.ForeColor = Color.Gainsboro;
            btnNavJavaCreate.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavJavaCreate.ImageIndex = 3;
            btnNavJavaCreate.ImageList = imgTab;
            btnNavJavaCreate.Location = new Point(0, 0);
            btnNavJavaCreate.Name = "btnNavJavaCreate";
            btnNavJavaCreate.Padding = new Padding(10, 0, 0, 0);
            btnNavJavaCreate.Size = new Size(153, 50);
            btnNavJavaCreate.TabIndex = 6;
            btnNavJavaCreate.Text = "  Java 생성";
            btnNavJavaCreate.TextAlign = ContentAlignment.MiddleLeft;
            btnNavJavaCreate.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavJavaCreate.UseVisualStyleBackColor = true;
            btnNavJavaCreate.Click += SidebarButton_Click;
            // 
            // btnHeaderTools
            // 
            btnHeaderTools.BackColor = Color.FromArgb(20, 22, 27);
            btnHeaderTools.Dock = DockStyle.Top;
            btnHeaderTools.FlatAppearance.BorderSize = 0;
            btnHeaderTools.FlatStyle = FlatStyle.Flat;
            btnHeaderTools.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            btnHeaderTools.ForeColor = Color.CornflowerBlue;
            btnHeaderTools.Image = global::JeusManager.Properties.Resources.icon_expand;
            btnHeaderTools.ImageAlign = ContentAlignment.MiddleLeft;
            btnHeaderTools.Location = new Point(0, 350);
            btnHeaderTools.Name = "btnHeaderTools";
            btnHeaderTools.Size = new Size(153, 40);
            btnHeaderTools.TabIndex = 18;
            btnHeaderTools.Tag = pnlSubTools;
            btnHeaderTools.Text = " 지원 및 도구";
            btnHeaderTools.TextAlign = ContentAlignment.MiddleLeft;
            btnHeaderTools.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnHeaderTools.UseVisualStyleBackColor = false;
            btnHeaderTools.Click += SidebarHeader_Click;
            // 
            // pnlSubBuild
            // 
            pnlSubBuild.AutoSize = true;
            pnlSubBuild.Controls.Add(btnNavAntBuild);
            pnlSubBuild.Controls.Add(btnNavJavaBuild);
            pnlSubBuild.Controls.Add(btnNavUiBuild);
            pnlSubBuild.Controls.Add(btnNavJeus);
            pnlSubBuild.Dock = DockStyle.Top;
            pnlSubBuild.Location = new Point(0, 150);
            pnlSubBuild.Name = "pnlSubBuild";
            pnlSubBuild.Size = new Size(153, 200);
            pnlSubBuild.TabIndex = 19;
            // 
            // btnNavAntBuild
            // 
            btnNavAntBuild.Dock = DockStyle.Top;
            btnNavAntBuild.FlatAppearance.BorderSize = 0;
            btnNavAntBuild.FlatStyle = FlatStyle.Flat;
            btnNavAntBuild.Font = new Font("맑은 고딕", 10.5F);
            btnNavAntBuild.ForeColor = Color.Gainsboro;
            btnNavAntBuild.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavAntBuild.ImageIndex = 1;
            btnNavAntBuild.ImageList = imgTab;
            btnNavAntBuild.Location = new Point(0, 150);
            btnNavAntBuild.Name = "btnNavAntBuild";
            btnNavAntBuild.Padding = new Padding(10, 0, 0, 0);
            btnNavAntBuild.Size = new Size(153, 50);
            btnNavAntBuild.TabIndex = 4;
            btnNavAntBuild.Text = "  Ant 빌드";
            btnNavAntBuild.TextAlign = ContentAlignment.MiddleLeft;
            btnNavAntBuild.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavAntBuild.UseVisualStyleBackColor = true;
            btnNavAntBuild.Click += SidebarButton_Click;
            // 
            // btnNavJavaBuild
            // 
            btnNavJavaBuild.Dock = DockStyle.Top;
            btnNavJavaBuild.FlatAppearance.BorderSize = 0;
            btnNavJavaBuild.FlatStyle = FlatStyle.Flat;
            btnNavJavaBuild.Font = new Font("맑은 고딕", 10.5F);
            btnNavJavaBuild.ForeColor = Color.Gainsboro;
            btnNavJavaBuild.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavJavaBuild.ImageIndex = 7;
            btnNavJavaBuild.ImageList = imgTab;
            btnNavJavaBuild.Location = new Point(0, 100);
            btnNavJavaBuild.Name = "btnNavJavaBuild";
            btnNavJavaBuild.Padding = new Padding(10, 0, 0, 0);
            btnNavJavaBuild.Size = new Size(153, 50);
            btnNavJavaBuild.TabIndex = 7;
            btnNavJavaBuild.Text = "  Java 빌드";
            btnNavJavaBuild.TextAlign = ContentAlignment.MiddleLeft;
            btnNavJavaBuild.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavJavaBuild.UseVisualStyleBackColor = true;
            btnNavJavaBuild.Click += SidebarButton_Click;
            btnNavJavaBuild.Paint += SidebarButton_RunningIndicator_Paint;
            // 
            // btnNavUiBuild
            // 
            btnNavUiBuild.Dock = DockStyle.Top;
            btnNavUiBuild.FlatAppearance.BorderSize = 0;
            btnNavUiBuild.FlatStyle = FlatStyle.Flat;
            btnNavUiBuild.Font = new Font("맑은 고딕", 10.5F);
            btnNavUiBuild.ForeColor = Color.Gainsboro;
            btnNavUiBuild.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavUiBuild.ImageIndex = 7;
            btnNavUiBuild.ImageList = imgTab;
            btnNavUiBuild.Location = new Point(0, 50);
            btnNavUiBuild.Name = "btnNavUiBuild";
            btnNavUiBuild.Padding = new Padding(10, 0, 0, 0);
            btnNavUiBuild.Size = new Size(153, 50);
            btnNavUiBuild.TabIndex = 8;
            btnNavUiBuild.Text = "  UI 빌드";
            btnNavUiBuild.TextAlign = ContentAlignment.MiddleLeft;
            btnNavUiBuild.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavUiBuild.UseVisualStyleBackColor = true;
            btnNavUiBuild.Click += SidebarButton_Click;
            btnNavUiBuild.Paint += SidebarButton_RunningIndicator_Paint;
            // 
            // btnNavJeus
            // 
            btnNavJeus.Dock = DockStyle.Top;
            btnNavJeus.FlatAppearance.BorderSize = 0;
            btnNavJeus.FlatStyle = FlatStyle.Flat;
            btnNavJeus.Font = new Font("맑은 고딕", 10.5F);
            btnNavJeus.ForeColor = Color.Gainsboro;
            btnNavJeus.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavJeus.ImageIndex = 0;
            btnNavJeus.ImageList = imgTab;
            btnNavJeus.Location = new Point(0, 0);
            btnNavJeus.Name = "btnNavJeus";
            btnNavJeus.Padding = new Padding(10, 0, 0, 0);
            btnNavJeus.Size = new Size(153, 50);
            btnNavJeus.TabIndex = 9;
            btnNavJeus.Text = "  Jeus 서버";
            btnNavJeus.TextAlign = ContentAlignment.MiddleLeft;
            btnNavJeus.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavJeus.UseVisualStyleBackColor = true;
            btnNavJeus.Click += SidebarButton_Click;
            btnNavJeus.Paint += SidebarButton_RunningIndicator_Paint;
            // 
            // btnHeaderBuild
            // 
            btnHeaderBuild.BackColor = Color.FromArgb(20, 22, 27);
            btnHeaderBuild.Dock = DockStyle.Top;
            btnHeaderBuild.FlatAppearance.BorderSize = 0;
            btnHeaderBuild.FlatStyle = FlatStyle.Flat;
            btnHeaderBuild.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            btnHeaderBuild.ForeColor = Color.CornflowerBlue;
            btnHeaderBuild.Image = global::JeusManager.Properties.Resources.icon_expand;
            btnHeaderBuild.ImageAlign = ContentAlignment.MiddleLeft;
            btnHeaderBuild.Location = new Point(0, 110);
            btnHeaderBuild.Name = "btnHeaderBuild";
            btnHeaderBuild.Size = new Size(153, 40);
            btnHeaderBuild.TabIndex = 20;
            btnHeaderBuild.Tag = pnlSubBuild;
            btnHeaderBuild.Text = " 빌드 및 배포";
            btnHeaderBuild.TextAlign = ContentAlignment.MiddleLeft;
            btnHeaderBuild.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnHeaderBuild.UseVisualStyleBackColor = false;
            btnHeaderBuild.Click += SidebarHeader_Click;
            // 
            // btnNavHome
            // 
            btnNavHome.Dock = DockStyle.Top;
            btnNavHome.FlatAppearance.BorderSize = 0;
            btnNavHome.FlatStyle = FlatStyle.Flat;
            btnNavHome.Font = new Font("맑은 고딕", 10.5F);
            btnNavHome.ForeColor = Color.Gainsboro;
            btnNavHome.ImageAlign = ContentAlignment.MiddleLeft;
            btnNavHome.ImageIndex = 8;
            btnNavHome.ImageList = imgTab;
            btnNavHome.Location = new Point(0, 60);
            btnNavHome.Name = "btnNavHome";
            btnNavHome.Size = new Size(153, 50);
            btnNavHome.TabIndex = 10;
            btnNavHome.Text = "  Home";
            btnNavHome.TextAlign = ContentAlignment.MiddleLeft;
            btnNavHome.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnNavHome.UseVisualStyleBackColor = true;
            btnNavHome.Click += SidebarButton_Click;
            // 
            // btnHamburger
            // 
            btnHamburger.Dock = DockStyle.Top;
            btnHamburger.FlatAppearance.BorderSize = 0;
            btnHamburger.FlatStyle = FlatStyle.Flat;
            btnHamburger.Font = new Font("맑은 고딕", 14F, FontStyle.Bold);
            btnHamburger.ForeColor = Color.White;
            btnHamburger.Location = new Point(0, 0);
            btnHamburger.Name = "btnHamburger";
            btnHamburger.Size = new Size(153, 60);
            btnHamburger.TabIndex = 11;
            btnHamburger.Text = " ☰   메뉴";
            btnHamburger.TextAlign = ContentAlignment.MiddleLeft;
            btnHamburger.UseVisualStyleBackColor = true;
            btnHamburger.Click += btnHamburger_Click;
            // 
            // tabMain
            // 
            tabMain.AccentColor = Color.FromArgb(0, 120, 215);
            tabMain.Appearance = TabAppearance.FlatButtons;
            tabMain.Controls.Add(tpHomeDashboard);
            tabMain.Controls.Add(tpJeusServer);
            tabMain.Controls.Add(tpUiBuilder);
            tabMain.Controls.Add(tpJavaBuilder);
            tabMain.Controls.Add(tpCreateJavaProject);
            tabMain.Controls.Add(tpCreateMethod);
            tabMain.Controls.Add(tpAntBuild);
            tabMain.Controls.Add(tpDevChange);
            tabMain.Controls.Add(tpSetting);
            tabMain.Controls.Add(tpHelp);
            tabMain.Controls.Add(tpFeedback);
            tabMain.Controls.Add(tpSourceFinder);
            tabMain.Controls.Add(tpSqlViewer);
            tabMain.Controls.Add(tpJeusConfigAnalyzer);
            tabMain.Controls.Add(tpStyleGallery);
            tabMain.Dock = DockStyle.Fill;
            tabMain.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabMain.ImageList = imgTab;
            tabMain.ItemSize = new Size(0, 1);
            tabMain.Location = new Point(170, 0);
            tabMain.Name = "tabMain";
            tabMain.Padding = new Point(12, 0);
            tabMain.RunningIconColor = Color.FromArgb(0, 120, 215);
            tabMain.SelectedIndex = 0;
            tabMain.SelectedTextColor = Color.FromArgb(0, 120, 215);
            tabMain.Size = new Size(1014, 761);
            tabMain.SizeMode = TabSizeMode.Fixed;
            tabMain.TabIndex = 3;
            // 
            // tpHomeDashboard
            // 
            tpHomeDashboard.BackColor = Color.White;
            tpHomeDashboard.Controls.Add(ucHomeDashboard1);
            tpHomeDashboard.ImageIndex = 8;
            tpHomeDashboard.Location = new Point(4, 5);
            tpHomeDashboard.Name = "tpHomeDashboard";
            tpHomeDashboard.Size = new Size(1006, 752);
            tpHomeDashboard.TabIndex = 8;
            tpHomeDashboard.Text = "Home";
            // 
            // ucHomeDashboard1
            // 
            ucHomeDashboard1.BackColor = Color.White;
            ucHomeDashboard1.Dock = DockStyle.Fill;
            ucHomeDashboard1.Location = new Point(0, 0);
            ucHomeDashboard1.Name = "ucHomeDashboard1";
            ucHomeDashboard1.Padding = new Padding(20);
            ucHomeDashboard1.Size = new Size(1006, 752);
            ucHomeDashboard1.TabIndex = 0;
            // 
            // tpJeusServer
            // 
            tpJeusServer.BackColor = Color.White;
            tpJeusServer.Controls.Add(ucJeusManager1);
            tpJeusServer.ImageIndex = 0;
            tpJeusServer.Location = new Point(4, 5);
            tpJeusServer.Name = "tpJeusServer";
            tpJeusServer.Size = new Size(1006, 752);
            tpJeusServer.TabIndex = 0;
            tpJeusServer.Text = "Jeus 서버";
            // 
            // ucJeusManager1
            // 
            ucJeusManager1.BackColor = Color.White;
            ucJeusManager1.Dock = DockStyle.Fill;
            ucJeusManager1.Location = new Point(0, 0);
            ucJeusManager1.Name = "ucJeusManager1";
            ucJeusManager1.Padding = new Padding(20);
            ucJeusManager1.Size = new Size(1006, 752);
            ucJeusManager1.TabIndex = 0;
            // 
            // tpUiBuilder
            // 
            tpUiBuilder.BackColor = Color.White;
            tpUiBuilder.Controls.Add(ucUiBuilder1);
            tpUiBuilder.ImageIndex = 7;
            tpUiBuilder.Location = new Point(4, 5);
            tpUiBuilder.Name = "tpUiBuilder";
            tpUiBuilder.Size = new Size(1006, 752);
            tpUiBuilder.TabIndex = 7;
            tpUiBuilder.Text = "UI 빌드";
            // 
            // ucUiBuilder1
            // 
            ucUiBuilder1.AutoScroll = true;
            ucUiBuilder1.BackColor = Color.White;
            ucUiBuilder1.Dock = DockStyle.Fill;
            ucUiBuilder1.Location = new Point(0, 0);
            ucUiBuilder1.MinimumSize = new Size(980, 500);
            ucUiBuilder1.Name = "ucUiBuilder1";
            ucUiBuilder1.Padding = new Padding(20);
            ucUiBuilder1.Size = new Size(1006, 752);
            ucUiBuilder1.TabIndex = 0;
            // 
            // tpJavaBuilder
            // 
            tpJavaBuilder.BackColor = Color.White;
            tpJavaBuilder.Controls.Add(ucJavaBuilder1);
            tpJavaBuilder.ImageIndex = 7;
            tpJavaBuilder.Location = new Point(4, 5);
            tpJavaBuilder.Name = "tpJavaBuilder";
            tpJavaBuilder.Size = new Size(1006, 752);
            tpJavaBuilder.TabIndex = 6;
            tpJavaBuilder.Text = "Java 빌드";
            // 
            // ucJavaBuilder1
            // 
            ucJavaBuilder1.AutoScroll = true;
            ucJavaBuilder1.BackColor = Color.White;
            ucJavaBuilder1.Dock = DockStyle.Fill;
            ucJavaBuilder1.Location = new Point(0, 0);
            ucJavaBuilder1.MinimumSize = new Size(980, 500);
            ucJavaBuilder1.Name = "ucJavaBuilder1";
            ucJavaBuilder1.Padding = new Padding(20);
            ucJavaBuilder1.Size = new Size(1006, 752);
            ucJavaBuilder1.TabIndex = 0;
            // 
            // tpCreateJavaProject
            // 
            tpCreateJavaProject.BackColor = Color.White;
            tpCreateJavaProject.Controls.Add(ucCreateJavaProject1);
            tpCreateJavaProject.ImageIndex = 3;
            tpCreateJavaProject.Location = new Point(4, 5);
            tpCreateJavaProject.Name = "tpCreateJavaProject";
            tpCreateJavaProject.Size = new Size(1006, 752);
            tpCreateJavaProject.TabIndex = 5;
            tpCreateJavaProject.Text = "Java 생성";
            // 
            // ucCreateJavaProject1
            // 
            ucCreateJavaProject1.BackColor = Color.White;
            ucCreateJavaProject1.Dock = DockStyle.Fill;
            ucCreateJavaProject1.Location = new Point(0, 0);
            ucCreateJavaProject1.MinimumSize = new Size(1000, 700);
            ucCreateJavaProject1.Name = "ucCreateJavaProject1";
            ucCreateJavaProject1.Padding = new Padding(20);
            ucCreateJavaProject1.Size = new Size(1006, 752);
            ucCreateJavaProject1.TabIndex = 0;
            // 
            // tpCreateMethod
            // 
            tpCreateMethod.BackColor = Color.White;
            tpCreateMethod.Controls.Add(ucJavaMethodBuilder1);
            tpCreateMethod.ImageIndex = 3;
            tpCreateMethod.Location = new Point(4, 5);
            tpCreateMethod.Name = "tpCreateMethod";
            tpCreateMethod.Size = new Size(1006, 752);
            tpCreateMethod.TabIndex = 9;
            tpCreateMethod.Text = "Method 생성";
            // 
            // ucJavaMethodBuilder1
            // 
            ucJavaMethodBuilder1.BackColor = Color.White;
            ucJavaMethodBuilder1.Dock = DockStyle.Fill;
            ucJavaMethodBuilder1.Location = new Point(0, 0);
            ucJavaMethodBuilder1.Name = "ucJavaMethodBuilder1";
            ucJavaMethodBuilder1.Size = new Size(1006, 752);
            ucJavaMethodBuilder1.TabIndex = 0;
            // 
            // tpAntBuild
            // 
            tpAntBuild.BackColor = Color.White;
            tpAntBuild.Controls.Add(ucAntBuilder1);
            tpAntBuild.ImageIndex = 1;
            tpAntBuild.Location = new Point(4, 5);
            tpAntBuild.Name = "tpAntBuild";
            tpAntBuild.Size = new Size(1006, 752);
            tpAntBuild.TabIndex = 1;
            tpAntBuild.Text = "Ant 빌드";
            // 
            // ucAntBuilder1
            // 
            ucAntBuilder1.BackColor = Color.White;
            ucAntBuilder1.Dock = DockStyle.Fill;
            ucAntBuilder1.Location = new Point(0, 0);
            ucAntBuilder1.Name = "ucAntBuilder1";
            ucAntBuilder1.Padding = new Padding(20);
            ucAntBuilder1.Size = new Size(1006, 752);
            ucAntBuilder1.TabIndex = 0;
            // 
            // tpDevChange
            // 
            tpDevChange.BackColor = Color.White;
            tpDevChange.Controls.Add(ucIdeConfig1);
            tpDevChange.ImageIndex = 2;
            tpDevChange.Location = new Point(4, 5);
            tpDevChange.Name = "tpDevChange";
            tpDevChange.Size = new Size(1006, 752);
            tpDevChange.TabIndex = 2;
            tpDevChange.Text = "VScode 지원";
            // 
            // ucIdeConfig1
            // 
            ucIdeConfig1.BackColor = Color.White;
            ucIdeConfig1.Dock = DockStyle.Fill;
            ucIdeConfig1.Location = new Point(0, 0);
            ucIdeConfig1.Name = "ucIdeConfig1";
            ucIdeConfig1.Padding = new Padding(20);
            ucIdeConfig1.Size = new Size(1006, 752);
            ucIdeConfig1.TabIndex = 0;
            // 
            // tpSetting
            // 
            tpSetting.BackColor = Color.White;
            tpSetting.Controls.Add(ucSettings1);
            tpSetting.ImageIndex = 4;
            tpSetting.Location = new Point(4, 5);
            tpSetting.Name = "tpSetting";
            tpSetting.Size = new Size(1006, 752);
            tpSetting.TabIndex = 3;
            tpSetting.Text = "환경설정";
            // 
            // ucSettings1
            // 
            ucSettings1.BackColor = Color.White;
            ucSettings1.Dock = DockStyle.Fill;
            ucSettings1.Location = new Point(0, 0);
            ucSettings1.Name = "ucSettings1";
            ucSettings1.Size = new Size(1006, 752);
            ucSettings1.TabIndex = 0;
            // 
            // tpHelp
            // 
            tpHelp.BackColor = Color.White;
            tpHelp.Controls.Add(ucHelp1);
            tpHelp.ImageIndex = 5;
            tpHelp.Location = new Point(4, 5);
            tpHelp.Name = "tpHelp";
            tpHelp.Size = new Size(1006, 752);
            tpHelp.TabIndex = 4;
            tpHelp.Text = "도움말(F1)";
            // 
            // ucHelp1
            // 
            ucHelp1.BackColor = Color.White;
            ucHelp1.Dock = DockStyle.Fill;
            ucHelp1.Location = new Point(0, 0);
            ucHelp1.Name = "ucHelp1";
            ucHelp1.Padding = new Padding(20);
            ucHelp1.Size = new Size(1006, 752);
            ucHelp1.TabIndex = 0;
            // 
            // tpFeedback
            // 
            tpFeedback.BackColor = Color.White;
            tpFeedback.Controls.Add(wvFeedback);
            tpFeedback.ImageIndex = 5;
            tpFeedback.Location = new Point(4, 5);
            tpFeedback.Name = "tpFeedback";
            tpFeedback.Size = new Size(1006, 752);
            tpFeedback.TabIndex = 10;
            tpFeedback.Text = "요구사항";
            // 
            // wvFeedback
            // 
            wvFeedback.AllowExternalDrop = true;
            wvFeedback.CreationProperties = null;
            wvFeedback.DefaultBackgroundColor = Color.White;
            wvFeedback.Dock = DockStyle.Fill;
            wvFeedback.Location = new Point(0, 0);
            wvFeedback.Name = "wvFeedback";
            wvFeedback.Size = new Size(1006, 752);
            wvFeedback.TabIndex = 0;
            wvFeedback.ZoomFactor = 1D;
            // 
            // tpSourceFinder
            // 
            tpSourceFinder.BackColor = Color.White;
            tpSourceFinder.Controls.Add(ucSourceFinder1);
            tpSourceFinder.ImageIndex = 9;
            tpSourceFinder.Location = new Point(4, 5);
            tpSourceFinder.Name = "tpSourceFinder";
            tpSourceFinder.Size = new Size(1006, 752);
            tpSourceFinder.TabIndex = 11;
            tpSourceFinder.Text = "소스 검색";
            // 
            // ucSourceFinder1
            // 
            ucSourceFinder1.BackColor = Color.White;
            ucSourceFinder1.Dock = DockStyle.Fill;
            ucSourceFinder1.Location = new Point(0, 0);
            ucSourceFinder1.Name = "ucSourceFinder1";
            ucSourceFinder1.Padding = new Padding(20);
            ucSourceFinder1.Size = new Size(1006, 752);
            ucSourceFinder1.TabIndex = 0;
            // 
            // tpSqlViewer
            // 
            tpSqlViewer.BackColor = Color.White;
            tpSqlViewer.Controls.Add(ucSqlViewer1);
            tpSqlViewer.ImageIndex = 9;
            tpSqlViewer.Location = new Point(4, 5);
            tpSqlViewer.Name = "tpSqlViewer";
            tpSqlViewer.Size = new Size(1006, 752);
            tpSqlViewer.TabIndex = 12;
            tpSqlViewer.Text = "SQL 뷰어";
            // 
            // ucSqlViewer1
            // 
            ucSqlViewer1.BackColor = Color.White;
            ucSqlViewer1.Dock = DockStyle.Fill;
            ucSqlViewer1.Location = new Point(0, 0);
            ucSqlViewer1.Name = "ucSqlViewer1";
            ucSqlViewer1.Padding = new Padding(20, 15, 20, 15);
            ucSqlViewer1.Size = new Size(1006, 752);
            ucSqlViewer1.TabIndex = 0;
            // 
            // tpJeusConfigAnalyzer
            // 
            tpJeusConfigAnalyzer.BackColor = Color.White;
            tpJeusConfigAnalyzer.Controls.Add(ucJeusConfigAnalyzer1);
            tpJeusConfigAnalyzer.ImageIndex = 4;
            tpJeusConfigAnalyzer.Location = new Point(4, 5);
            tpJeusConfigAnalyzer.Name = "tpJeusConfigAnalyzer";
            tpJeusConfigAnalyzer.Size = new Size(1006, 752);
            tpJeusConfigAnalyzer.TabIndex = 13;
            tpJeusConfigAnalyzer.Text = "Jeus 설정";
            // 
            // ucJeusConfigAnalyzer1
            // 
            ucJeusConfigAnalyzer1.BackColor = Color.White;
            ucJeusConfigAnalyzer1.Dock = DockStyle.Fill;
            ucJeusConfigAnalyzer1.Location = new Point(0, 0);
            ucJeusConfigAnalyzer1.Name = "ucJeusConfigAnalyzer1";
            ucJeusConfigAnalyzer1.Padding = new Padding(20);
            ucJeusConfigAnalyzer1.Size = new Size(1006, 752);
            ucJeusConfigAnalyzer1.TabIndex = 0;
            // 
            // tpStyleGallery
            // 
            tpStyleGallery.BackColor = Color.White;
            tpStyleGallery.Controls.Add(ucStyleGallery1);
            tpStyleGallery.ImageIndex = 3;
            tpStyleGallery.Location = new Point(4, 5);
            tpStyleGallery.Name = "tpStyleGallery";
            tpStyleGallery.Size = new Size(1006, 752);
            tpStyleGallery.TabIndex = 14;
            tpStyleGallery.Text = "스타일 갤러리";
            // 
            // notifyIconTray
            // 
            notifyIconTray.ContextMenuStrip = _trayMenu;
            notifyIconTray.Icon = (Icon)resources.GetObject("notifyIconTray.Icon");
            notifyIconTray.Text = "JeusManager - 원내 통합 시스템 관리기";
            notifyIconTray.Visible = true;
            notifyIconTray.MouseDoubleClick += notifyIconTray_MouseDoubleClick;
            // 
            // _trayMenu
            // 
            _trayMenu.BackColor = Color.White;
            _trayMenu.Font = new Font("맑은 고딕", 9.75F);
            _trayMenu.ImageScalingSize = new Size(20, 20);
            _trayMenu.Items.AddRange(new ToolStripItem[] { _menuOpen, toolStripSeparator1, _menuJeus, _menuAutoSync, _menuUiAutoSync, toolStripSeparator2, _menuRestart, _menuExit });
            _trayMenu.Name = "_trayMenu";
            _trayMenu.RenderMode = ToolStripRenderMode.System;
            _trayMenu.Size = new Size(261, 148);
            _trayMenu.Opening += _trayMenu_Opening;
            // 
            // _menuOpen
            // 
            _menuOpen.Name = "_menuOpen";
            _menuOpen.Size = new Size(260, 22);
            _menuOpen.Text = "💻 메인 화면 열기";
            _menuOpen.Click += _menuOpen_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(257, 6);
            // 
            // _menuJeus
            // 
            _menuJeus.Name = "_menuJeus";
            _menuJeus.Size = new Size(260, 22);
            _menuJeus.Text = "🌐 JEUS 서버: 상태 확인 중...";
            _menuJeus.Click += _menuJeus_Click;
            // 
            // _menuAutoSync
            // 
            _menuAutoSync.Name = "_menuAutoSync";
            _menuAutoSync.Size = new Size(260, 22);
            _menuAutoSync.Text = "☕ Java 감시: 상태 확인 중...";
            _menuAutoSync.Click += _menuAutoSync_Click;
            // 
            // _menuUiAutoSync
            // 
            _menuUiAutoSync.Name = "_menuUiAutoSync";
            _menuUiAutoSync.Size = new Size(260, 22);
            _menuUiAutoSync.Text = "🎨 UI 감시: 상태 확인 중...";
            _menuUiAutoSync.Click += _menuUiAutoSync_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(257, 6);
            // 
            // _menuRestart
            // 
            _menuRestart.Name = "_menuRestart";
            _menuRestart.Size = new Size(260, 22);
            _menuRestart.Text = "🔄 프로그램 재시작 (업데이트)";
            _menuRestart.Click += _menuRestart_Click;
            // 
            // _menuExit
            // 
            _menuExit.Name = "_menuExit";
            _menuExit.Size = new Size(260, 22);
            _menuExit.Text = "❌ 프로그램 완전히 종료";
            _menuExit.Click += _menuExit_Click;
            // 
            // ucStyleGallery1
            // 
            ucStyleGallery1.BackColor = Color.White;
            ucStyleGallery1.Dock = DockStyle.Fill;
            ucStyleGallery1.Location = new Point(0, 0);
            ucStyleGallery1.MinimumSize = new Size(960, 600);
            ucStyleGallery1.Name = "ucStyleGallery1";
            ucStyleGallery1.Padding = new Padding(20);
            ucStyleGallery1.Size = new Size(1006, 752);
            ucStyleGallery1.TabIndex = 0;
            // 
            // JeusSeverManagerForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(1184, 761);
            Controls.Add(tabMain);
            Controls.Add(pnlSidebar);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(1200, 520);
            Name = "JeusSeverManagerForm";
            Text = "원내 통합 시스템 관리기 (Jeus & Project)";
            FormClosing += JeusSeverManagerForm_FormClosing;
            KeyDown += JeusSeverManagerForm_KeyDown;
            Resize += JeusSeverManagerForm_Resize;
            pnlSidebar.ResumeLayout(false);
            pnlSidebar.PerformLayout();
            pnlSubSystem.ResumeLayout(false);
            pnlSubTools.ResumeLayout(false);
            pnlSubBuild.ResumeLayout(false);
            tabMain.ResumeLayout(false);
            tpHomeDashboard.ResumeLayout(false);
            tpJeusServer.ResumeLayout(false);
            tpUiBuilder.ResumeLayout(false);
            tpJavaBuilder.ResumeLayout(false);
            tpCreateJavaProject.ResumeLayout(false);
            tpCreateMethod.ResumeLayout(false);
            tpAntBuild.ResumeLayout(false);
            tpDevChange.ResumeLayout(false);
            tpSetting.ResumeLayout(false);
            tpHelp.ResumeLayout(false);
            tpFeedback.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)wvFeedback).EndInit();
            tpSourceFinder.ResumeLayout(false);
            tpSqlViewer.ResumeLayout(false);
            tpJeusConfigAnalyzer.ResumeLayout(false);
            tpStyleGallery.ResumeLayout(false);
            _trayMenu.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
