/*
 * Shows the application's INI settings as an editable form, filling it through GlobalConfig when
 * the control is built and on reset, and writing it back on save. LoadSettings reads each key with
 * a fallback value and clamps the stored thread count into the up-down control's 1 to 64 range.
 * btnSave_Click validates the required paths and normalizes the values into one dictionary for
 * GlobalConfig.SaveAllIniSettings. It then adds or removes the per-user Run registry entry. Browse
 * buttons hand a text box to GlobalConfig helpers, so an edit reaches the INI only when it is
 * saved.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JeusManager
{
    public class UcSettings : UserControl
    {
        /// <summary>
        /// Holds designer components. Nothing here assigns it, so Dispose checks it for null before
        /// releasing it.
        /// </summary>
        private IContainer components = null;
        private Panel pnlMain;

        // ========================================================
        // 🟦 설정 화면 UI 제어 변수
        // ========================================================
        private Panel pnlSystem;
        private Label lblTitleSystem;
        private Panel pnlLineSystem;
        private CheckBox chkAutoStartWindows;
        private Label lblMaxThreads;
        private NumericUpDown numMaxThreads;
        private Label lblMaxThreadsInfo;
        private Button btnAutoCalcThreads;

        private Panel pnlJeusServer;
        private Label lblTitleJeusServer;
        private Panel pnlLineJeusServer;
        private CheckBox chkAutoStartJeus;
        private Label lblWorkDir;
        private TextBox txtWorkDir;
        private Button btnBrowseWorkDir;
        private Label lblWorkDirHint;
        private Label lblXplatformExe;
        private TextBox txtXplatformExe;
        private Button btnBrowseXplatformExe;
        private Label lblXplatformExeHint;
        private Label lblXplatformArgs;
        private TextBox txtXplatformArgs;
        private Label lblXplatformArgsHint;

        private Panel pnlJavaBuild;
        private Label lblTitleJavaBuild;
        private Panel pnlLineJavaBuild;
        private Label lblComponentsPath;
        private TextBox txtComponentsPath;
        private Button btnBrowseComponentsPath;
        private Label lblComponentsPathHint;

        private Panel pnlUiBuild;
        private Label lblTitleUiBuild;
        private Panel pnlLineUiBuild;
        private Label lblWebappsPath;
        private TextBox txtWebappsPath;
        private Button btnBrowseWebappsPath;
        private Label lblWebappsPathHint;

        private Panel pnlAntBuild;
        private Label lblTitleAntBuild;
        private Panel pnlLineAntBuild;
        private Label lblAntHome;
        private TextBox txtAntHome;
        private Button btnBrowseAntHome;
        private Label lblAntHomeHint;

        private Panel pnlIdeConfig;
        private Label lblTitleIdeConfig;
        private Panel pnlLineIdeConfig;
        private Label lblSharedLibPath;
        private TextBox txtSharedLibPath;
        private Button btnBrowseSharedLibPath;
        private Label lblSharedLibPathHint;

        private Panel pnlActionLine;
        private Panel pnlActions;
        private Button btnReset;
        private Button btnSave;

        public UcSettings()
        {
            // InitializeComponent must run first, because LoadSettings and the bindings below
            // write into controls that it creates.
            InitializeComponent();
            LoadSettings();

            // 💡 모든 경로 텍스트박스 라벨 더블클릭 시 탐색기 창 오픈 바인딩
            GlobalConfig.BindExplorerDoubleClickHandler(this.lblComponentsPath, this.txtComponentsPath);
            GlobalConfig.BindExplorerDoubleClickHandler(this.lblWebappsPath, this.txtWebappsPath);
            GlobalConfig.BindExplorerDoubleClickHandler(this.lblSharedLibPath, this.txtSharedLibPath);
            GlobalConfig.BindExplorerDoubleClickHandler(this.lblWorkDir, this.txtWorkDir);
            GlobalConfig.BindExplorerDoubleClickHandler(this.lblAntHome, this.txtAntHome);
            GlobalConfig.BindExplorerDoubleClickHandler(this.lblXplatformExe, this.txtXplatformExe);
        }

        // ========================================================
        // 💡 폼 로드 시 최신 INI 환경설정 파라미터 동적 동기화 연산
        // ========================================================
        private void LoadSettings()
        {
            // Each key is read with a fallback supplied as the second argument, so every field
            // gets a value.
            txtWorkDir.Text = GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\GALLEVEX\jeus6.0\bin");

            txtComponentsPath.Text = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
            txtWebappsPath.Text = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps");
            txtAntHome.Text = GlobalConfig.GetIniValue("ANT_HOME", @"D:\Project\GALLEVEX\ant-1.8.2");
            txtSharedLibPath.Text = GlobalConfig.GetIniValue("SHARED_LIB_PATH", @"D:/REPOSITORY/miletec/shared");
            txtXplatformExe.Text = GlobalConfig.GetIniValue("XPLATFORM_EXE", @"C:\Program Files (x86)\TOBESOFT\XPLATFORM\nU2_NEW\XPlatform.exe");
            txtXplatformArgs.Text = GlobalConfig.GetIniValue("XPLATFORM_ARGS", "-K \"HIS299LCL\" -X \"http://dev999.example:8080/draletra/webapps/webapps.xadl\"");

            // Booleans are stored as text. Only a case-insensitive "true" checks the box, so
            // "TRUE" counts but "1" or "yes" leave it unchecked.
            chkAutoStartJeus.Checked = GlobalConfig.GetIniValue("AUTO_START_JEUS", "false").Equals("true", StringComparison.OrdinalIgnoreCase);
            chkAutoStartWindows.Checked = GlobalConfig.GetIniValue("AUTO_START_WINDOWS", "false").Equals("true", StringComparison.OrdinalIgnoreCase);

            int totalCores = Environment.ProcessorCount;
            // The suggestion is 60% of logical cores, rounded to nearest and kept at least 1: 6
            // cores give 3.6, which becomes 4, and 1 core gives 0.6, which becomes 1.
            int suggestedThreads = Math.Max(1, (int)Math.Round(totalCores * 0.6));

            // A stored value that does not parse as an integer takes the else branch and gets the
            // suggestion.
            if (int.TryParse(GlobalConfig.GetIniValue("MAX_PARALLEL_THREADS", suggestedThreads.ToString()), out int parsedMaxThreads))
            {
                // Clamping comes before the assignment because NumericUpDown.Value throws outside
                // Minimum..Maximum. A stored 100 becomes 64, and a stored 0 or a negative number
                // becomes 1.
                if (parsedMaxThreads < numMaxThreads.Minimum) parsedMaxThreads = (int)numMaxThreads.Minimum;
                if (parsedMaxThreads > numMaxThreads.Maximum) parsedMaxThreads = (int)numMaxThreads.Maximum;
                numMaxThreads.Value = parsedMaxThreads;
            }
            else
            {
                numMaxThreads.Value = suggestedThreads;
            }
        }

        /// <summary>
        /// Reset reloads from the INI, so it discards every unsaved edit in the form.
        /// </summary>
        private void btnReset_Click(object? sender, EventArgs e)
        {
            LoadSettings();
        }

        /// <summary>
        /// 💡 ⚡ 서버 하드웨어 논리 코어의 60% 최적 연산 추출 및 텍스트 브리핑
        /// </summary>
        private void btnAutoCalcThreads_Click(object? sender, EventArgs e)
        {
            int totalCores = Environment.ProcessorCount;
            // This truncates instead of rounding: 6 cores give 3.6, which becomes 3, whereas
            // LoadSettings suggests 4 for the same machine. Math.Max keeps a single-core result at
            // 1.
            int optimalThreads = Math.Max(1, (int)(totalCores * 0.6));

            this.numMaxThreads.Text = optimalThreads.ToString();

            string resultMessage = $"현재 PC의 총 논리 코어 수는 {totalCores}개입니다.\n" +
                                   $"안정적인 백그라운드 처리를 위한 최적의 스레드 수({optimalThreads}개)가 적용되었습니다.";

            MessageBox.Show(resultMessage, "자동 계산 완료",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnBrowseWorkDir_Click(object? sender, EventArgs e)
        {
            GlobalConfig.BrowseFolder(this.txtWorkDir, "JEUS Work Directory(컴파일 배포 폴더) 경로를 선택하세요.");
        }

        private void btnBrowseAntHome_Click(object? sender, EventArgs e)
        {
            GlobalConfig.BrowseFolder(this.txtAntHome, "Apache Ant 홈 디렉토리를 선택하세요.");
        }

        private void btnBrowseComponentsPath_Click(object? sender, EventArgs e)
        {
            GlobalConfig.BrowseFolder(this.txtComponentsPath, "Java 프로젝트(components)가 위치할 루트 경로를 선택하세요.");
        }

        private void btnBrowseWebappsPath_Click(object? sender, EventArgs e)
        {
            GlobalConfig.BrowseFolder(this.txtWebappsPath, "UI 프로젝트(webapps) 루트 경로를 선택하세요.");
        }

        private void btnBrowseSharedLibPath_Click(object? sender, EventArgs e)
        {
            GlobalConfig.BrowseFolder(this.txtSharedLibPath, "공통 라이브러리(Shared Lib) 모음 경로를 선택하세요.");
        }

        // 💡 XPLATFORM.exe 선택 버튼 핸들러
        private void btnBrowseXplatformExe_Click(object? sender, EventArgs e)
        {
            // The filter uses the standard "description|pattern" form, so only .exe files are
            // listed.
            GlobalConfig.BrowseFile(this.txtXplatformExe, "Executable Files (*.exe)|*.exe", "XPLATFORM 실행 파일(.exe)을 선택하세요");
        }

        private void btnSave_Click(object? sender, EventArgs e)
        {
            // The INI write and the registry update share one try, so an exception from either
            // shows the error dialog. If the INI write succeeds and the registry step then fails,
            // the INI stays written.
            try
            {
                // 💡 핵심 환경변수 필수 입력 검증
                if (string.IsNullOrWhiteSpace(this.txtWorkDir.Text) ||
                    string.IsNullOrWhiteSpace(this.txtComponentsPath.Text) ||
                    string.IsNullOrWhiteSpace(this.txtWebappsPath.Text) ||
                    string.IsNullOrWhiteSpace(this.txtSharedLibPath.Text))
                {
                    MessageBox.Show("WORK_DIR, COMPONENTS_PATH, WEBAPPS_PATH 등 핵심 디렉토리 경로는 절대로 비워둘 수 없습니다.",
                                    "저장 실패: 무결성 위배", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning here leaves both the INI and the registry untouched. Only these
                    // four paths are required, so ANT_HOME and both XPLATFORM fields may be saved
                    // blank.
                    return;
                }

                // Text values are trimmed before they are stored. BUILDPATHFILE_PATH has no field
                // of its own and takes the components path. SHARED_LIB_PATH has its backslashes
                // turned into forward slashes, so D:\a\b is stored as D:/a/b. Checkbox states are
                // lowercased because bool.ToString gives "True" or "False".
                var newSettings = new Dictionary<string, string>
                {
                    { "MAX_PARALLEL_THREADS", numMaxThreads.Value.ToString() },
                    { "AUTO_START_WINDOWS", chkAutoStartWindows.Checked.ToString().ToLower() },
                    { "WORK_DIR", this.txtWorkDir.Text.Trim() },
                    { "AUTO_START_JEUS", chkAutoStartJeus.Checked.ToString().ToLower() },
                    { "XPLATFORM_EXE", this.txtXplatformExe.Text.Trim() },
                    { "XPLATFORM_ARGS", this.txtXplatformArgs.Text.Trim() },
                    { "COMPONENTS_PATH", this.txtComponentsPath.Text.Trim() },
                    { "WEBAPPS_PATH", this.txtWebappsPath.Text.Trim() },
                    { "ANT_HOME", this.txtAntHome.Text.Trim() },
                    { "BUILDPATHFILE_PATH", this.txtComponentsPath.Text.Trim() },
                    { "SHARED_LIB_PATH", this.txtSharedLibPath.Text.Trim().Replace("\\", "/") }
                };

                GlobalConfig.SaveAllIniSettings(newSettings);

                // The HKCU Run key makes Windows launch this executable at logon for the current
                // user. The key is created where it is missing (Mono's registry has none), so
                // the autostart choice is always applied.
                using (RegistryKey? rk = Registry.CurrentUser.CreateSubKey(
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                {
                    // With a null key, this step is skipped and the success message still follows.
                    if (rk != null)
                    {
                        // The entry stores the current executable path. If the executable moves
                        // after saving, the entry still points at the old location until the form
                        // is saved again. Passing false to DeleteValue makes removing an absent
                        // entry a no-op instead of throwing.
                        if (chkAutoStartWindows.Checked)
                            rk.SetValue("JeusManagerV2", Application.ExecutablePath);
                        else
                            rk.DeleteValue("JeusManagerV2", false);
                    }
                }

                MessageBox.Show("시스템 환경설정이 성공적으로 저장되었습니다.\n(변경된 설정은 다른 메뉴 탭을 클릭할 때 앱 재시작 없이 즉각 동기화 반영됩니다.)",
                                "저장 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("설정 저장 및 레지스트리 갱신 중 시스템 오류가 발생했습니다.\n\n" + ex.Message,
                                "권한/I/O 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases the components container only when disposing managed resources, then lets the
        /// base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed layout: a scrolling fill panel holds six bordered sections in two
        /// 465-pixel columns, above a one-pixel divider and a bottom action bar. pnlMain is added
        /// to Controls before the two bottom-docked panels, so pnlActions docks at the very bottom,
        /// the divider docks above it, and pnlMain fills the rest. BeginInit and EndInit around
        /// numMaxThreads let its Minimum, Maximum and starting 12 apply together, and LoadSettings
        /// overwrites that 12. AutoScaleMode.None keeps every coordinate in raw pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new Panel();

            this.pnlSystem = new Panel();
            this.lblTitleSystem = new Label();
            this.pnlLineSystem = new Panel();
            this.chkAutoStartWindows = new CheckBox();
            this.lblMaxThreads = new Label();
            this.numMaxThreads = new NumericUpDown();
            this.lblMaxThreadsInfo = new Label();

            this.pnlJavaBuild = new Panel();
            this.lblTitleJavaBuild = new Label();
            this.pnlLineJavaBuild = new Panel();
            this.lblComponentsPath = new Label();
            this.txtComponentsPath = new TextBox();
            this.btnBrowseComponentsPath = new Button();
            this.lblComponentsPathHint = new Label();

            this.pnlUiBuild = new Panel();
            this.lblTitleUiBuild = new Label();
            this.pnlLineUiBuild = new Panel();
            this.lblWebappsPath = new Label();
            this.txtWebappsPath = new TextBox();
            this.btnBrowseWebappsPath = new Button();
            this.lblWebappsPathHint = new Label();

            this.pnlAntBuild = new Panel();
            this.lblTitleAntBuild = new Label();
            this.pnlLineAntBuild = new Panel();
            this.lblAntHome = new Label();
            this.txtAntHome = new TextBox();
            this.btnBrowseAntHome = new Button();
            this.lblAntHomeHint = new Label();

            this.pnlJeusServer = new Panel();
            this.lblTitleJeusServer = new Label();
            this.pnlLineJeusServer = new Panel();
            this.chkAutoStartJeus = new CheckBox();
            this.lblWorkDir = new Label();
            this.txtWorkDir = new TextBox();
            this.btnBrowseWorkDir = new Button();
            this.lblWorkDirHint = new Label();
            this.lblXplatformExe = new Label();
            this.txtXplatformExe = new TextBox();
            this.btnBrowseXplatformExe = new Button();
            this.lblXplatformExeHint = new Label();
            this.lblXplatformArgs = new Label();
            this.txtXplatformArgs = new TextBox();
            this.lblXplatformArgsHint = new Label();

            this.pnlIdeConfig = new Panel();
            this.lblTitleIdeConfig = new Label();
            this.pnlLineIdeConfig = new Panel();
            this.lblSharedLibPath = new Label();
            this.txtSharedLibPath = new TextBox();
            this.btnBrowseSharedLibPath = new Button();
            this.lblSharedLibPathHint = new Label();

            this.pnlActionLine = new Panel();
            this.pnlActions = new Panel();
            this.btnReset = new Button();
            this.btnSave = new Button();
            this.btnAutoCalcThreads = new Button();

            this.pnlMain.SuspendLayout();
            this.pnlSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxThreads)).BeginInit();
            this.pnlJavaBuild.SuspendLayout();
            this.pnlUiBuild.SuspendLayout();
            this.pnlAntBuild.SuspendLayout();
            this.pnlJeusServer.SuspendLayout();
            this.pnlIdeConfig.SuspendLayout();
            this.pnlActions.SuspendLayout();
            this.SuspendLayout();

            // --- pnlMain (메인 스크롤바 컨테이너) ---
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.pnlSystem);
            this.pnlMain.Controls.Add(this.pnlJavaBuild);
            this.pnlMain.Controls.Add(this.pnlUiBuild);
            this.pnlMain.Controls.Add(this.pnlAntBuild);
            this.pnlMain.Controls.Add(this.pnlJeusServer);
            this.pnlMain.Controls.Add(this.pnlIdeConfig);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(10);
            this.pnlMain.Size = new Size(1000, 629);
            this.pnlMain.TabIndex = 0;

            // --------------------------------------------------------
            // 블록 1. [SYSTEM] 시스템 공통 (2열 - 좌)
            // --------------------------------------------------------
            this.pnlSystem.BackColor = Color.FromArgb(248, 250, 252);
            this.pnlSystem.BorderStyle = BorderStyle.FixedSingle;
            this.pnlSystem.Controls.Add(this.btnAutoCalcThreads);
            this.pnlSystem.Controls.Add(this.lblTitleSystem);
            this.pnlSystem.Controls.Add(this.pnlLineSystem);
            this.pnlSystem.Controls.Add(this.chkAutoStartWindows);
            this.pnlSystem.Controls.Add(this.lblMaxThreads);
            this.pnlSystem.Controls.Add(this.numMaxThreads);
            this.pnlSystem.Controls.Add(this.lblMaxThreadsInfo);
            this.pnlSystem.Location = new Point(20, 15);
            this.pnlSystem.Name = "pnlSystem";
            this.pnlSystem.Padding = new Padding(12);
            this.pnlSystem.Size = new Size(465, 115);
            this.pnlSystem.TabIndex = 1;

            this.lblTitleSystem.AutoSize = true;
            this.lblTitleSystem.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.lblTitleSystem.ForeColor = Color.FromArgb(0, 102, 204);
            this.lblTitleSystem.Location = new Point(10, 10);
            this.lblTitleSystem.Name = "lblTitleSystem";
            this.lblTitleSystem.Size = new Size(178, 19);
            this.lblTitleSystem.TabIndex = 0;
            this.lblTitleSystem.Text = "🖥\uFE0F [SYSTEM] 시스템 공통";

            this.pnlLineSystem.BackColor = Color.FromArgb(226, 232, 240);
            this.pnlLineSystem.Location = new Point(12, 34);
            this.pnlLineSystem.Name = "pnlLineSystem";
            this.pnlLineSystem.Size = new Size(438, 1);
            this.pnlLineSystem.TabIndex = 1;

            this.chkAutoStartWindows.AutoSize = true;
            this.chkAutoStartWindows.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            this.chkAutoStartWindows.ForeColor = Color.FromArgb(64, 64, 64);
            this.chkAutoStartWindows.Location = new Point(14, 46);
            this.chkAutoStartWindows.Name = "chkAutoStartWindows";
            this.chkAutoStartWindows.Size = new Size(283, 21);
            this.chkAutoStartWindows.TabIndex = 2;
            this.chkAutoStartWindows.Text = "Windows 부팅 시 시스템 관리기 자동 실행";
            this.chkAutoStartWindows.UseVisualStyleBackColor = true;

            this.lblMaxThreads.AutoSize = true;
            this.lblMaxThreads.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            this.lblMaxThreads.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblMaxThreads.Location = new Point(14, 78);
            this.lblMaxThreads.Name = "lblMaxThreads";
            this.lblMaxThreads.Size = new Size(127, 17);
            this.lblMaxThreads.TabIndex = 3;
            this.lblMaxThreads.Text = "병렬 처리 스레드 수";

            this.numMaxThreads.Font = new Font("맑은 고딕", 9.5F);
            this.numMaxThreads.Location = new Point(148, 75);
            this.numMaxThreads.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numMaxThreads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxThreads.Name = "numMaxThreads";
            this.numMaxThreads.Size = new Size(65, 24);
            this.numMaxThreads.TabIndex = 4;
            this.numMaxThreads.Value = new decimal(new int[] { 12, 0, 0, 0 });

            this.lblMaxThreadsInfo.AutoSize = true;
            this.lblMaxThreadsInfo.Font = new Font("맑은 고딕", 9F);
            this.lblMaxThreadsInfo.ForeColor = Color.DimGray;
            this.lblMaxThreadsInfo.Location = new Point(220, 79);
            this.lblMaxThreadsInfo.Name = "lblMaxThreadsInfo";
            this.lblMaxThreadsInfo.Size = new Size(171, 15);
            this.lblMaxThreadsInfo.TabIndex = 5;
            this.lblMaxThreadsInfo.Text = "※ (권장: PC 논리 코어의 60%)";

            // --------------------------------------------------------
            // 블록 2. [JAVA_BUILD] 컴포넌트 개발 환경 (2열 - 좌)
            // --------------------------------------------------------
            this.pnlJavaBuild.BackColor = Color.FromArgb(248, 250, 252);
            this.pnlJavaBuild.BorderStyle = BorderStyle.FixedSingle;
            this.pnlJavaBuild.Controls.Add(this.lblTitleJavaBuild);
            this.pnlJavaBuild.Controls.Add(this.pnlLineJavaBuild);
            this.pnlJavaBuild.Controls.Add(this.lblComponentsPath);
            this.pnlJavaBuild.Controls.Add(this.txtComponentsPath);
            this.pnlJavaBuild.Controls.Add(this.btnBrowseComponentsPath);
            this.pnlJavaBuild.Controls.Add(this.lblComponentsPathHint);
            this.pnlJavaBuild.Location = new Point(20, 145);
            this.pnlJavaBuild.Name = "pnlJavaBuild";
            this.pnlJavaBuild.Padding = new Padding(12);
            this.pnlJavaBuild.Size = new Size(465, 140);
            this.pnlJavaBuild.TabIndex = 3;

            this.lblTitleJavaBuild.AutoSize = true;
            this.lblTitleJavaBuild.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.lblTitleJavaBuild.ForeColor = Color.FromArgb(0, 102, 204);
            this.lblTitleJavaBuild.Location = new Point(10, 10);
            this.lblTitleJavaBuild.Name = "lblTitleJavaBuild";
            this.lblTitleJavaBuild.Size = new Size(252, 19);
            this.lblTitleJavaBuild.TabIndex = 0;
            this.lblTitleJavaBuild.Text = "☕ [JAVA_BUILD] 컴포넌트 개발 환경";

            this.pnlLineJavaBuild.BackColor = Color.FromArgb(226, 232, 240);
            this.pnlLineJavaBuild.Location = new Point(12, 34);
            this.pnlLineJavaBuild.Name = "pnlLineJavaBuild";
            this.pnlLineJavaBuild.Size = new Size(438, 1);
            this.pnlLineJavaBuild.TabIndex = 1;

            this.lblComponentsPath.AutoSize = true;
            this.lblComponentsPath.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            this.lblComponentsPath.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblComponentsPath.Location = new Point(12, 44);
            this.lblComponentsPath.Name = "lblComponentsPath";
            this.lblComponentsPath.Size = new Size(128, 15);
            this.lblComponentsPath.TabIndex = 2;
            this.lblComponentsPath.Text = "COMPONENTS_PATH";

            this.txtComponentsPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtComponentsPath.Font = new Font("맑은 고딕", 9.5F);
            this.txtComponentsPath.Location = new Point(14, 63);
            this.txtComponentsPath.Name = "txtComponentsPath";
            this.txtComponentsPath.Size = new Size(350, 24);
            this.txtComponentsPath.TabIndex = 3;

            this.btnBrowseComponentsPath.BackColor = Color.White;
            this.btnBrowseComponentsPath.FlatAppearance.BorderColor = Color.Silver;
            this.btnBrowseComponentsPath.FlatStyle = FlatStyle.Flat;
            this.btnBrowseComponentsPath.Font = new Font("맑은 고딕", 9F);
            this.btnBrowseComponentsPath.ForeColor = Color.DimGray;
            this.btnBrowseComponentsPath.Location = new Point(372, 62);
            this.btnBrowseComponentsPath.Name = "btnBrowseComponentsPath";
            this.btnBrowseComponentsPath.Size = new Size(78, 26);
            this.btnBrowseComponentsPath.TabIndex = 4;
            this.btnBrowseComponentsPath.Text = "찾아보기";
            this.btnBrowseComponentsPath.UseVisualStyleBackColor = false;
            this.btnBrowseComponentsPath.Click += new EventHandler(this.btnBrowseComponentsPath_Click);

            this.lblComponentsPathHint.AutoSize = true;
            this.lblComponentsPathHint.Font = new Font("맑은 고딕", 8.5F);
            this.lblComponentsPathHint.ForeColor = Color.DimGray;
            this.lblComponentsPathHint.Location = new Point(12, 93);
            this.lblComponentsPathHint.MaximumSize = new Size(435, 0);
            this.lblComponentsPathHint.Name = "lblComponentsPathHint";
            this.lblComponentsPathHint.Size = new Size(405, 30);
            this.lblComponentsPathHint.TabIndex = 5;
            this.lblComponentsPathHint.Text = "※ 자바 백엔드 프로젝트(App/Mgr)가 생성되고 관리되는 루트 경로입니다.\n   (기본값: D:\\REPOSITORY\\miletec\\components)";

            // --------------------------------------------------------
            // 블록 3. [UI_BUILD] 프론트엔드 배포 환경 (2열 - 좌)
            // --------------------------------------------------------
            this.pnlUiBuild.BackColor = Color.FromArgb(248, 250, 252);
            this.pnlUiBuild.BorderStyle = BorderStyle.FixedSingle;
            this.pnlUiBuild.Controls.Add(this.lblTitleUiBuild);
            this.pnlUiBuild.Controls.Add(this.pnlLineUiBuild);
            this.pnlUiBuild.Controls.Add(this.lblWebappsPath);
            this.pnlUiBuild.Controls.Add(this.txtWebappsPath);
            this.pnlUiBuild.Controls.Add(this.btnBrowseWebappsPath);
            this.pnlUiBuild.Controls.Add(this.lblWebappsPathHint);
            this.pnlUiBuild.Location = new Point(20, 300);
            this.pnlUiBuild.Name = "pnlUiBuild";
            this.pnlUiBuild.Padding = new Padding(12);
            this.pnlUiBuild.Size = new Size(465, 140);
            this.pnlUiBuild.TabIndex = 4;

            this.lblTitleUiBuild.AutoSize = true;
            this.lblTitleUiBuild.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.lblTitleUiBuild.ForeColor = Color.FromArgb(0, 102, 204);
            this.lblTitleUiBuild.Location = new Point(10, 10);
            this.lblTitleUiBuild.Name = "lblTitleUiBuild";
            this.lblTitleUiBuild.Size = new Size(245, 19);
            this.lblTitleUiBuild.TabIndex = 0;
            this.lblTitleUiBuild.Text = "🎨 [UI_BUILD] 프론트엔드 배포 환경";

            this.pnlLineUiBuild.BackColor = Color.FromArgb(226, 232, 240);
            this.pnlLineUiBuild.Location = new Point(12, 34);
            this.pnlLineUiBuild.Name = "pnlLineUiBuild";
            this.pnlLineUiBuild.Size = new Size(438, 1);
            this.pnlLineUiBuild.TabIndex = 1;

            this.lblWebappsPath.AutoSize = true;
            this.lblWebappsPath.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            this.lblWebappsPath.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblWebappsPath.Location = new Point(12, 44);
            this.lblWebappsPath.Name = "lblWebappsPath";
            this.lblWebappsPath.Size = new Size(98, 15);
            this.lblWebappsPath.TabIndex = 2;
            this.lblWebappsPath.Text = "WEBAPPS_PATH";

            this.txtWebappsPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtWebappsPath.Font = new Font("맑은 고딕", 9.5F);
            this.txtWebappsPath.Location = new Point(14, 63);
            this.txtWebappsPath.Name = "txtWebappsPath";
            this.txtWebappsPath.Size = new Size(350, 24);
            this.txtWebappsPath.TabIndex = 3;

            this.btnBrowseWebappsPath.BackColor = Color.White;
            this.btnBrowseWebappsPath.FlatAppearance.BorderColor = Color.Silver;
            this.btnBrowseWebappsPath.FlatStyle = FlatStyle.Flat;
            this.btnBrowseWebappsPath.Font = new Font("맑은 고딕", 9F);
            this.btnBrowseWebappsPath.ForeColor = Color.DimGray;
            this.btnBrowseWebappsPath.Location = new Point(372, 62);
            this.btnBrowseWebappsPath.Name = "btnBrowseWebappsPath";
            this.btnBrowseWebappsPath.Size = new Size(78, 26);
            this.btnBrowseWebappsPath.TabIndex = 4;
            this.btnBrowseWebappsPath.Text = "찾아보기";
            this.btnBrowseWebappsPath.UseVisualStyleBackColor = false;
            this.btnBrowseWebappsPath.Click += new EventHandler(this.btnBrowseWebappsPath_Click);

            this.lblWebappsPathHint.AutoSize = true;
            this.lblWebappsPathHint.Font = new Font("맑은 고딕", 8.5F);
            this.lblWebappsPathHint.ForeColor = Color.DimGray;
            this.lblWebappsPathHint.Location = new Point(12, 93);
            this.lblWebappsPathHint.MaximumSize = new Size(435, 0);
            this.lblWebappsPathHint.Name = "lblWebappsPathHint";
            this.lblWebappsPathHint.Size = new Size(402, 30);
            this.lblWebappsPathHint.TabIndex = 5;
            this.lblWebappsPathHint.Text = "※ XPLATFORM UI 프로젝트가 생성되고 관리되는 프론트엔드 루트입니다.\n   (기본값: D:\\REPOSITORY\\miletec\\webapps)";

            // --------------------------------------------------------
            // 블록 4. [ANT_BUILD] 레거시 빌드 환경 (2열 - 좌)
            // --------------------------------------------------------
            this.pnlAntBuild.BackColor = Color.FromArgb(248, 250, 252);
            this.pnlAntBuild.BorderStyle = BorderStyle.FixedSingle;
            this.pnlAntBuild.Controls.Add(this.lblTitleAntBuild);
            this.pnlAntBuild.Controls.Add(this.pnlLineAntBuild);
            this.pnlAntBuild.Controls.Add(this.lblAntHome);
            this.pnlAntBuild.Controls.Add(this.txtAntHome);
            this.pnlAntBuild.Controls.Add(this.btnBrowseAntHome);
            this.pnlAntBuild.Controls.Add(this.lblAntHomeHint);
            this.pnlAntBuild.Location = new Point(20, 455);
            this.pnlAntBuild.Name = "pnlAntBuild";
            this.pnlAntBuild.Padding = new Padding(12);
            this.pnlAntBuild.Size = new Size(465, 140);
            this.pnlAntBuild.TabIndex = 5;

            this.lblTitleAntBuild.AutoSize = true;
            this.lblTitleAntBuild.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.lblTitleAntBuild.ForeColor = Color.FromArgb(0, 102, 204);
            this.lblTitleAntBuild.Location = new Point(10, 10);
            this.lblTitleAntBuild.Name = "lblTitleAntBuild";
            this.lblTitleAntBuild.Size = new Size(232, 19);
            this.lblTitleAntBuild.TabIndex = 0;
            this.lblTitleAntBuild.Text = "🐜 [ANT_BUILD] 레거시 빌드 환경";

            this.pnlLineAntBuild.BackColor = Color.FromArgb(226, 232, 240);
            this.pnlLineAntBuild.Location = new Point(12, 34);
            this.pnlLineAntBuild.Name = "pnlLineAntBuild";
            this.pnlLineAntBuild.Size = new Size(438, 1);
            this.pnlLineAntBuild.TabIndex = 1;

            this.lblAntHome.AutoSize = true;
            this.lblAntHome.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            this.lblAntHome.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblAntHome.Location = new Point(12, 44);
            this.lblAntHome.Name = "lblAntHome";
            this.lblAntHome.Size = new Size(73, 15);
            this.lblAntHome.TabIndex = 2;
            this.lblAntHome.Text = "ANT_HOME";

            this.txtAntHome.BorderStyle = BorderStyle.FixedSingle;
            this.txtAntHome.Font = new Font("맑은 고딕", 9.5F);
            this.txtAntHome.Location = new Point(14, 63);
            this.txtAntHome.Name = "txtAntHome";
            this.txtAntHome.Size = new Size(350, 24);
            this.txtAntHome.TabIndex = 3;

            this.btnBrowseAntHome.BackColor = Color.White;
            this.btnBrowseAntHome.FlatAppearance.BorderColor = Color.Silver;
            this.btnBrowseAntHome.FlatStyle = FlatStyle.Flat;
            this.btnBrowseAntHome.Font = new Font("맑은 고딕", 9F);
            this.btnBrowseAntHome.ForeColor = Color.DimGray;
            this.btnBrowseAntHome.Location = new Point(372, 62);
            this.btnBrowseAntHome.Name = "btnBrowseAntHome";
            this.btnBrowseAntHome.Size = new Size(78, 26);
            this.btnBrowseAntHome.TabIndex = 4;
            this.btnBrowseAntHome.Text = "찾아보기";
            this.btnBrowseAntHome.UseVisualStyleBackColor = false;
            this.btnBrowseAntHome.Click += new EventHandler(this.btnBrowseAntHome_Click);

            this.lblAntHomeHint.AutoSize = true;
            this.lblAntHomeHint.Font = new Font("맑은 고딕", 8.5F);
            this.lblAntHomeHint.ForeColor = Color.DimGray;
            this.lblAntHomeHint.Location = new Point(12, 93);
            this.lblAntHomeHint.MaximumSize = new Size(435, 0);
            this.lblAntHomeHint.Name = "lblAntHomeHint";
            this.lblAntHomeHint.Size = new Size(259, 30);
            this.lblAntHomeHint.TabIndex = 5;
            this.lblAntHomeHint.Text = "※ Apache Ant 빌드 도구의 홈 디렉토리입니다.\n   (기본값: D:\\Project\\GALLEVEX\\ant-1.8.2)";

            // --------------------------------------------------------
            // 블록 5. [JEUS_SERVER] 서버 및 클라이언트 구동 (1열 - 우)
            // --------------------------------------------------------
            this.pnlJeusServer.BackColor = Color.FromArgb(248, 250, 252);
            this.pnlJeusServer.BorderStyle = BorderStyle.FixedSingle;
            this.pnlJeusServer.Controls.Add(this.lblTitleJeusServer);
            this.pnlJeusServer.Controls.Add(this.pnlLineJeusServer);
            this.pnlJeusServer.Controls.Add(this.chkAutoStartJeus);
            this.pnlJeusServer.Controls.Add(this.lblWorkDir);
            this.pnlJeusServer.Controls.Add(this.txtWorkDir);
            this.pnlJeusServer.Controls.Add(this.btnBrowseWorkDir);
            this.pnlJeusServer.Controls.Add(this.lblWorkDirHint);
            this.pnlJeusServer.Controls.Add(this.lblXplatformExe);
            this.pnlJeusServer.Controls.Add(this.txtXplatformExe);
            this.pnlJeusServer.Controls.Add(this.btnBrowseXplatformExe);
            this.pnlJeusServer.Controls.Add(this.lblXplatformExeHint);
            this.pnlJeusServer.Controls.Add(this.lblXplatformArgs);
            this.pnlJeusServer.Controls.Add(this.txtXplatformArgs);
            this.pnlJeusServer.Controls.Add(this.lblXplatformArgsHint);
            this.pnlJeusServer.Location = new Point(505, 15);
            this.pnlJeusServer.Name = "pnlJeusServer";
            this.pnlJeusServer.Padding = new Padding(12);
            this.pnlJeusServer.Size = new Size(465, 425);
            this.pnlJeusServer.TabIndex = 2;

            this.lblTitleJeusServer.AutoSize = true;
            this.lblTitleJeusServer.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.lblTitleJeusServer.ForeColor = Color.FromArgb(0, 102, 204);
            this.lblTitleJeusServer.Location = new Point(10, 10);
            this.lblTitleJeusServer.Name = "lblTitleJeusServer";
            this.lblTitleJeusServer.Size = new Size(260, 19);
            this.lblTitleJeusServer.TabIndex = 0;
            this.lblTitleJeusServer.Text = "🚀 [JEUS_SERVER] 서버 및 클라이언트";

            this.pnlLineJeusServer.BackColor = Color.FromArgb(226, 232, 240);
            this.pnlLineJeusServer.Location = new Point(12, 34);
            this.pnlLineJeusServer.Name = "pnlLineJeusServer";
            this.pnlLineJeusServer.Size = new Size(438, 1);
            this.pnlLineJeusServer.TabIndex = 1;

            this.chkAutoStartJeus.AutoSize = true;
            this.chkAutoStartJeus.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            this.chkAutoStartJeus.ForeColor = Color.FromArgb(64, 64, 64);
            this.chkAutoStartJeus.Location = new Point(14, 46);
            this.chkAutoStartJeus.Name = "chkAutoStartJeus";
            this.chkAutoStartJeus.Size = new Size(256, 21);
            this.chkAutoStartJeus.TabIndex = 2;
            this.chkAutoStartJeus.Text = "프로그램 시작 시 JEUS 서버 자동 구동";
            this.chkAutoStartJeus.UseVisualStyleBackColor = true;

            this.lblWorkDir.AutoSize = true;
            this.lblWorkDir.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            this.lblWorkDir.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblWorkDir.Location = new Point(12, 78);
            this.lblWorkDir.Name = "lblWorkDir";
            this.lblWorkDir.Size = new Size(70, 15);
            this.lblWorkDir.TabIndex = 3;
            this.lblWorkDir.Text = "WORK_DIR";

            this.txtWorkDir.BorderStyle = BorderStyle.FixedSingle;
            this.txtWorkDir.Font = new Font("맑은 고딕", 9.5F);
            this.txtWorkDir.Location = new Point(14, 97);
            this.txtWorkDir.Name = "txtWorkDir";
            this.txtWorkDir.Size = new Size(350, 24);
            this.txtWorkDir.TabIndex = 4;

            this.btnBrowseWorkDir.BackColor = Color.White;
            this.btnBrowseWorkDir.FlatAppearance.BorderColor = Color.Silver;
            this.btnBrowseWorkDir.FlatStyle = FlatStyle.Flat;
            this.btnBrowseWorkDir.Font = new Font("맑은 고딕", 9F);
            this.btnBrowseWorkDir.ForeColor = Color.DimGray;
            this.btnBrowseWorkDir.Location = new Point(372, 96);
            this.btnBrowseWorkDir.Name = "btnBrowseWorkDir";
            this.btnBrowseWorkDir.Size = new Size(78, 26);
            this.btnBrowseWorkDir.TabIndex = 5;
            this.btnBrowseWorkDir.Text = "찾아보기";
            this.btnBrowseWorkDir.UseVisualStyleBackColor = false;
            this.btnBrowseWorkDir.Click += new EventHandler(this.btnBrowseWorkDir_Click);

            this.lblWorkDirHint.AutoSize = true;
            this.lblWorkDirHint.Font = new Font("맑은 고딕", 8.5F);
            this.lblWorkDirHint.ForeColor = Color.DimGray;
            this.lblWorkDirHint.Location = new Point(12, 127);
            this.lblWorkDirHint.MaximumSize = new Size(435, 0);
            this.lblWorkDirHint.Name = "lblWorkDirHint";
            this.lblWorkDirHint.Size = new Size(372, 30);
            this.lblWorkDirHint.TabIndex = 6;
            this.lblWorkDirHint.Text = "※ JEUS 컴파일 및 스크립트(.cmd)가 런칭되는 작업 디렉토리입니다.\n   (기본값: D:\\Project\\GALLEVEX\\jeus6.0\\bin)";

            this.lblXplatformExe.AutoSize = true;
            this.lblXplatformExe.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            this.lblXplatformExe.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblXplatformExe.Location = new Point(12, 170);
            this.lblXplatformExe.Name = "lblXplatformExe";
            this.lblXplatformExe.Size = new Size(103, 15);
            this.lblXplatformExe.TabIndex = 7;
            this.lblXplatformExe.Text = "XPLATFORM_EXE";

            this.txtXplatformExe.BorderStyle = BorderStyle.FixedSingle;
            this.txtXplatformExe.Font = new Font("맑은 고딕", 9.5F);
            this.txtXplatformExe.Location = new Point(14, 189);
            this.txtXplatformExe.Name = "txtXplatformExe";
            this.txtXplatformExe.Size = new Size(350, 24);
            this.txtXplatformExe.TabIndex = 8;

            this.btnBrowseXplatformExe.BackColor = Color.White;
            this.btnBrowseXplatformExe.FlatAppearance.BorderColor = Color.Silver;
            this.btnBrowseXplatformExe.FlatStyle = FlatStyle.Flat;
            this.btnBrowseXplatformExe.Font = new Font("맑은 고딕", 9F);
            this.btnBrowseXplatformExe.ForeColor = Color.DimGray;
            this.btnBrowseXplatformExe.Location = new Point(372, 188);
            this.btnBrowseXplatformExe.Name = "btnBrowseXplatformExe";
            this.btnBrowseXplatformExe.Size = new Size(78, 26);
            this.btnBrowseXplatformExe.TabIndex = 9;
            this.btnBrowseXplatformExe.Text = "찾아보기";
            this.btnBrowseXplatformExe.UseVisualStyleBackColor = false;
            this.btnBrowseXplatformExe.Click += new EventHandler(this.btnBrowseXplatformExe_Click);

            this.lblXplatformExeHint.AutoSize = true;
            this.lblXplatformExeHint.Font = new Font("맑은 고딕", 8.5F);
            this.lblXplatformExeHint.ForeColor = Color.DimGray;
            this.lblXplatformExeHint.Location = new Point(12, 219);
            this.lblXplatformExeHint.MaximumSize = new Size(435, 0);
            this.lblXplatformExeHint.Name = "lblXplatformExeHint";
            this.lblXplatformExeHint.Size = new Size(407, 45);
            this.lblXplatformExeHint.TabIndex = 10;
            this.lblXplatformExeHint.Text = "※ 외부 프론트엔드 XPLATFORM 클라이언트 구동을 위한 실행 파일입니다.\n   (기본값: C:\\Program Files (x86)\\TOBESOFT\\XPLATFORM\\nU2_NEW\\XPlatform.exe)";

            this.lblXplatformArgs.AutoSize = true;
            this.lblXplatformArgs.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            this.lblXplatformArgs.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblXplatformArgs.Location = new Point(12, 262);
            this.lblXplatformArgs.Name = "lblXplatformArgs";
            this.lblXplatformArgs.Size = new Size(115, 15);
            this.lblXplatformArgs.TabIndex = 11;
            this.lblXplatformArgs.Text = "XPLATFORM_ARGS";

            this.txtXplatformArgs.BorderStyle = BorderStyle.FixedSingle;
            this.txtXplatformArgs.Font = new Font("맑은 고딕", 9.5F);
            this.txtXplatformArgs.Location = new Point(14, 281);
            this.txtXplatformArgs.Name = "txtXplatformArgs";
            this.txtXplatformArgs.Size = new Size(436, 24);
            this.txtXplatformArgs.TabIndex = 12;

            this.lblXplatformArgsHint.AutoSize = true;
            this.lblXplatformArgsHint.Font = new Font("맑은 고딕", 8.5F);
            this.lblXplatformArgsHint.ForeColor = Color.DimGray;
            this.lblXplatformArgsHint.Location = new Point(12, 311);
            this.lblXplatformArgsHint.MaximumSize = new Size(435, 0);
            this.lblXplatformArgsHint.Name = "lblXplatformArgsHint";
            this.lblXplatformArgsHint.Size = new Size(400, 30);
            this.lblXplatformArgsHint.TabIndex = 13;
            this.lblXplatformArgsHint.Text = "※ 클라이언트 구동 프로세스 런칭에 필요한 인라인 접속 파라미터입니다.\n   (기본값: -K \"HIS299LCL\" -X \"http://.../webapps.xadl\")";

            // --------------------------------------------------------
            // 블록 6. [IDE_CONFIG] VSCode 지원 환경 (2열 - 우)
            // --------------------------------------------------------
            this.pnlIdeConfig.BackColor = Color.FromArgb(248, 250, 252);
            this.pnlIdeConfig.BorderStyle = BorderStyle.FixedSingle;
            this.pnlIdeConfig.Controls.Add(this.lblTitleIdeConfig);
            this.pnlIdeConfig.Controls.Add(this.pnlLineIdeConfig);
            this.pnlIdeConfig.Controls.Add(this.lblSharedLibPath);
            this.pnlIdeConfig.Controls.Add(this.txtSharedLibPath);
            this.pnlIdeConfig.Controls.Add(this.btnBrowseSharedLibPath);
            this.pnlIdeConfig.Controls.Add(this.lblSharedLibPathHint);
            this.pnlIdeConfig.Location = new Point(505, 455);
            this.pnlIdeConfig.Name = "pnlIdeConfig";
            this.pnlIdeConfig.Padding = new Padding(12);
            this.pnlIdeConfig.Size = new Size(465, 140);
            this.pnlIdeConfig.TabIndex = 6;

            this.lblTitleIdeConfig.AutoSize = true;
            this.lblTitleIdeConfig.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.lblTitleIdeConfig.ForeColor = Color.FromArgb(0, 102, 204);
            this.lblTitleIdeConfig.Location = new Point(10, 10);
            this.lblTitleIdeConfig.Name = "lblTitleIdeConfig";
            this.lblTitleIdeConfig.Size = new Size(247, 19);
            this.lblTitleIdeConfig.TabIndex = 0;
            this.lblTitleIdeConfig.Text = "🛠\uFE0F [IDE_CONFIG] VSCode 지원 환경";

            this.pnlLineIdeConfig.BackColor = Color.FromArgb(226, 232, 240);
            this.pnlLineIdeConfig.Location = new Point(12, 34);
            this.pnlLineIdeConfig.Name = "pnlLineIdeConfig";
            this.pnlLineIdeConfig.Size = new Size(438, 1);
            this.pnlLineIdeConfig.TabIndex = 1;

            this.lblSharedLibPath.AutoSize = true;
            this.lblSharedLibPath.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            this.lblSharedLibPath.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblSharedLibPath.Location = new Point(12, 44);
            this.lblSharedLibPath.Name = "lblSharedLibPath";
            this.lblSharedLibPath.Size = new Size(113, 15);
            this.lblSharedLibPath.TabIndex = 2;
            this.lblSharedLibPath.Text = "SHARED_LIB_PATH";

            this.txtSharedLibPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtSharedLibPath.Font = new Font("맑은 고딕", 9.5F);
            this.txtSharedLibPath.Location = new Point(14, 63);
            this.txtSharedLibPath.Name = "txtSharedLibPath";
            this.txtSharedLibPath.Size = new Size(350, 24);
            this.txtSharedLibPath.TabIndex = 3;

            this.btnBrowseSharedLibPath.BackColor = Color.White;
            this.btnBrowseSharedLibPath.Cursor = Cursors.Hand;
            this.btnBrowseSharedLibPath.FlatAppearance.BorderColor = Color.FromArgb(200, 200, 200);
            this.btnBrowseSharedLibPath.FlatStyle = FlatStyle.Flat;
            this.btnBrowseSharedLibPath.ForeColor = Color.DimGray;
            this.btnBrowseSharedLibPath.Location = new Point(372, 62);
            this.btnBrowseSharedLibPath.Name = "btnBrowseSharedLibPath";
            this.btnBrowseSharedLibPath.Size = new Size(78, 26);
            this.btnBrowseSharedLibPath.TabIndex = 4;
            this.btnBrowseSharedLibPath.Text = "찾아보기";
            this.btnBrowseSharedLibPath.UseVisualStyleBackColor = false;
            this.btnBrowseSharedLibPath.Click += new EventHandler(this.btnBrowseSharedLibPath_Click);

            this.lblSharedLibPathHint.AutoSize = true;
            this.lblSharedLibPathHint.Font = new Font("맑은 고딕", 8.5F);
            this.lblSharedLibPathHint.ForeColor = Color.DimGray;
            this.lblSharedLibPathHint.Location = new Point(12, 93);
            this.lblSharedLibPathHint.MaximumSize = new Size(435, 0);
            this.lblSharedLibPathHint.Name = "lblSharedLibPathHint";
            this.lblSharedLibPathHint.Size = new Size(410, 30);
            this.lblSharedLibPathHint.TabIndex = 5;
            this.lblSharedLibPathHint.Text = "※ VS Code 연동 시 참조할 공통 원내 프레임워크 라이브러리(Jar) 디렉토리\r\n   (기본값: D:\\REPOSITORY\\miletec\\shared)";

            // 하단 실행 버튼 바
            this.pnlActionLine.BackColor = Color.FromArgb(226, 232, 240);
            this.pnlActionLine.Dock = DockStyle.Bottom;
            this.pnlActionLine.Location = new Point(0, 629);
            this.pnlActionLine.Name = "pnlActionLine";
            this.pnlActionLine.Size = new Size(1000, 1);
            this.pnlActionLine.TabIndex = 8;

            this.pnlActions.BackColor = Color.White;
            this.pnlActions.Controls.Add(this.btnReset);
            this.pnlActions.Controls.Add(this.btnSave);
            this.pnlActions.Dock = DockStyle.Bottom;
            this.pnlActions.Location = new Point(0, 630);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Padding = new Padding(0, 0, 25, 0);
            this.pnlActions.Size = new Size(1000, 70);
            this.pnlActions.TabIndex = 7;

            this.btnReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnReset.BackColor = Color.WhiteSmoke;
            this.btnReset.FlatAppearance.BorderColor = Color.LightGray;
            this.btnReset.FlatStyle = FlatStyle.Flat;
            this.btnReset.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            this.btnReset.ForeColor = Color.FromArgb(64, 64, 64);
            this.btnReset.Location = new Point(715, 17);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(115, 36);
            this.btnReset.TabIndex = 0;
            this.btnReset.Text = "설정 초기화";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);

            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.BackColor = Color.FromArgb(0, 120, 215);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(845, 17);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(130, 36);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "INI 저장 및 적용";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.btnAutoCalcThreads.Cursor = Cursors.Hand;
            this.btnAutoCalcThreads.Location = new Point(393, 66);
            this.btnAutoCalcThreads.Name = "btnAutoCalcThreads";
            this.btnAutoCalcThreads.Size = new Size(64, 40);
            this.btnAutoCalcThreads.TabIndex = 6;
            this.btnAutoCalcThreads.Text = "최적값 자동계산";
            this.btnAutoCalcThreads.UseVisualStyleBackColor = true;
            this.btnAutoCalcThreads.Click += new System.EventHandler(this.btnAutoCalcThreads_Click);

            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlActionLine);
            this.Controls.Add(this.pnlActions);
            this.Name = "UcSettings";
            this.Size = new Size(1000, 700);

            this.pnlMain.ResumeLayout(false);
            this.pnlSystem.ResumeLayout(false);
            this.pnlSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxThreads)).EndInit();
            this.pnlJavaBuild.ResumeLayout(false);
            this.pnlJavaBuild.PerformLayout();
            this.pnlUiBuild.ResumeLayout(false);
            this.pnlUiBuild.PerformLayout();
            this.pnlAntBuild.ResumeLayout(false);
            this.pnlAntBuild.PerformLayout();
            this.pnlJeusServer.ResumeLayout(false);
            this.pnlJeusServer.PerformLayout();
            this.pnlIdeConfig.ResumeLayout(false);
            this.pnlIdeConfig.PerformLayout();
            this.pnlActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
