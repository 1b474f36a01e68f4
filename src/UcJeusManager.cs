/*
 * Hosts a Windows Forms control that starts the server by running jeus.cmd in a hidden cmd.exe
 * shell, stops it with jdown.cmd, and can restart it or kill its process tree. Output from both
 * scripts is streamed into log views. The field serverProcess is the shared state: btnStart_Click
 * sets it, a failed start or the Exited handler on the UI thread clears it, and the running
 * checks, tray toggles, IsSafeToClose and the monitor timer all read it. While the server runs, a
 * two-second timer finds the java.exe below the shell with a Toolhelp snapshot and shows its CPU
 * and working set on a small dashboard. Start-log lines that match SQL or error patterns are
 * copied into a tracer view. Other handlers empty the transaction log folder and replace two
 * license XML files, from a download or a chosen folder, only when the new file has a different
 * key and a later activation date.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace JeusManager
{
    /// <summary>
    /// The parent form is used for tray-menu state and toast notifications when it is a
    /// JeusSeverManagerForm. IsSafeToClose, ToggleServerFromTray, RestartServerFromTray and
    /// RestartServerAsync are public so callers outside the control can use them.
    /// </summary>
    public class UcJeusManager : UserControl
    {
        /// <summary>
        /// The cmd.exe shell that runs jeus.cmd, not the JVM it launches. A non-null value whose
        /// HasExited is false is what the class treats as running.
        /// </summary>
        private Process serverProcess = null;
        /// <summary>
        /// Makes the high-memory toast appear once per run. UpdateServerUIState(true) resets it,
        /// and the monitor sets it after warning.
        /// </summary>
        private bool _oomWarned = false;

        #region 라이선스 상수 및 권한 Windows P/Invoke

        /// <summary>
        /// File name used for the download, for the file looked up in a manually chosen folder, and
        /// for the target under WEB-INF\classes.
        /// </summary>
        private const string L_SERVER_FILE = "XPLATFORM_Server_License.xml";
        private const string L_CLIENT_FILE = "XPLATFORM_Client_License.xml";
        /// <summary>
        /// The file names are appended to this string directly, so it has to end with a slash.
        /// </summary>
        private const string L_BASE_URL = "https://www.license-host.example/JeusManager/License/";

        // P/Invoke Kernel32 선언
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateToolhelp32Snapshot(uint dwFlags, uint th32ProcessID);

        /// <summary>
        /// With CharSet.Auto, Process32First and Process32Next bind to the Unicode entry points on
        /// current Windows, which matches the ByValTStr field in PROCESSENTRY32.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool Process32First(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool Process32Next(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);

        /// <summary>
        /// Closes the snapshot handle. FindJeusJavaProcess calls it once it has finished walking
        /// the snapshot.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hHandle);

        /// <summary>
        /// Managed layout of the Toolhelp process entry. The field order and types must stay
        /// exactly as they are, because the marshaller copies the struct field by field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct PROCESSENTRY32
        {
            /// <summary>
            /// Has to be set to the marshalled struct size before Process32First, or the call
            /// fails. FindJeusJavaProcess sets it.
            /// </summary>
            public uint dwSize;
            public uint cntUsage;
            public uint th32ProcessID;
            public IntPtr th32DefaultHeapID;
            public uint th32ModuleID;
            public uint cntThreads;
            public uint th32ParentProcessID;
            public int pcPriClassBase;
            public uint dwFlags;
            /// <summary>
            /// 260 is the Win32 MAX_PATH length, so szExeFile holds the executable's file name
            /// only, for example java.exe, without a folder.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szExeFile;
        }

        #endregion

        /// <summary>
        /// InitializeComponent has to run first, because LoadIniSettings writes into txtWorkDir and
        /// the explorer handler binds lblPath and txtWorkDir.
        /// </summary>
        public UcJeusManager()
        {
            InitializeComponent();
            LoadIniSettings(); // 초기 설정 복원
            GlobalConfig.BindExplorerDoubleClickHandler(lblPath, txtWorkDir);
        }
        /// <summary>
        /// async void so the one-second delay does not block the Load event. Auto start runs only
        /// when AUTO_START_JEUS equals true, ignoring case. Any other value, or a missing key,
        /// leaves the server stopped.
        /// </summary>
        private async void UcJeusManager_Load(object sender, EventArgs e)
        {
            GlobalConfig.LoadIni();

            // 설정값에 따라 폼이 로드됨과 동시에 자동 Start 실행
            if (GlobalConfig.GetIniValue("AUTO_START_JEUS", "false").Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                await System.Threading.Tasks.Task.Delay(1000); // 다른 탭이 완전히 그려질 때까지 1초의 유예 시간을 줌
                btnStart_Click(null, EventArgs.Empty);
            }
        }
        #region 설정 방출, 저장 로직

        /// <summary>
        /// Restores the script folder. If the saved path no longer exists, the text box falls back
        /// to the application's base directory, and the default path is used only when the key is
        /// missing.
        /// </summary>
        private void LoadIniSettings()
        {
            string savedPath = GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\NUSDK\jeus6.0\bin");

            if (Directory.Exists(savedPath))
            {
                txtWorkDir.Text = savedPath;
            }
            else
            {
                txtWorkDir.Text = AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <summary>
        /// Only WORK_DIR is written here. The license and TM-log handlers later read this stored
        /// value, not the text box, so it has to be saved before those run.
        /// </summary>
        private void SaveIniSettings()
        {
            GlobalConfig.SaveAllIniSettings(new Dictionary<string, string>
            {
                { "WORK_DIR", txtWorkDir.Text.Trim() }
            });
        }

        #endregion

        #region 폴더 찾기 및 UI 상태

        /// <summary>
        /// Saves whatever the text box holds after the dialog returns, so an unchanged path is
        /// saved again.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            GlobalConfig.BrowseFolder(txtWorkDir, "jeus.cmd와 jdown.cmd가 위치한 폴더를 선택하세요.");
            SaveIniSettings();
        }

        /// <summary>
        /// Runs on the UI thread. Calls from a worker are re-sent through a blocking Invoke. Apart
        /// from the status badge, it is the only place that switches the controls between the
        /// running and stopped layouts and starts or stops the monitor timer.
        /// </summary>
        private void UpdateServerUIState(bool isRunning)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateServerUIState(isRunning)));
                return;
            }

            // The folder, browse, license and TM-log controls are locked while running, so the
            // working directory and files in use cannot change under a live server.
            btnUpdateLicense.Enabled = btnClearTmLog.Enabled = btnStart.Enabled = !isRunning;
            txtWorkDir.Enabled = btnBrowse.Enabled = !isRunning;

            btnStop.Enabled = btnRestart.Enabled = btnForceKill.Enabled = btnRunXplatform.Enabled = isRunning;
            if (isRunning)
            {
                btnUpdateLicense.BackColor = btnClearTmLog.BackColor = Color.Gray;
                btnClearTmLog.Cursor = btnUpdateLicense.Cursor = Cursors.No;
                lblStatusBadge.Text = "🟢 Running";
                lblStatusBadge.ForeColor = Color.MediumSeaGreen;
                // A background red channel below 100 is treated as a dark theme, and a dark tint
                // is picked for the badge. Otherwise a pale tint is used.
                lblStatusBadge.BackColor = (this.BackColor.R < 100) ? Color.FromArgb(40, 60, 45) : Color.FromArgb(235, 250, 240);
                pnlDashboard.Visible = true;
                // Clears the cached JVM PID, the OOM flag and the CPU baseline, so the first
                // monitor tick of a new run searches again and shows 0% CPU instead of a delta
                // taken from the previous run.
                _jeusJavaPid = -1;
                _oomWarned = false;
                _lastMonitorTime = DateTime.MinValue;
                tmrMonitor.Start();
            }
            else
            {
                btnUpdateLicense.BackColor = Color.Green;
                btnClearTmLog.BackColor = Color.FromArgb(220, 53, 69);
                btnClearTmLog.Cursor = btnUpdateLicense.Cursor = Cursors.Hand;
                lblStatusBadge.Text = "🔴 Stopped";
                lblStatusBadge.ForeColor = Color.OrangeRed;
                lblStatusBadge.BackColor = (this.BackColor.R < 100) ? Color.FromArgb(60, 35, 35) : Color.FromArgb(255, 240, 240);
                tmrMonitor.Stop();
                pnlDashboard.Visible = false;
                // Resets the labels to 0.0% and 0 MB and empties both bars, so the next run does
                // not briefly show stale values.
                UpdateDashboardUI(0, 0);
            }

            // 트레이 아이콘 메뉴 실시간 동기화
            if (this.ParentForm is JeusSeverManagerForm mainForm)
            {
                // Keeps the tray menu's start and stop entries matching the buttons on every state
                // change.
                mainForm.SetServerTabRunningState(isRunning);
            }
        }

        #endregion

        #region jeus 시작/종료 로직
        /// <summary>
        /// Returns true when nothing is running or the user agrees to a forced kill. Returns false
        /// when the user declines, so the caller should cancel closing. No prompt appears unless
        /// the tracked shell is still alive.
        /// </summary>
        public bool IsSafeToClose()
        {
            if (serverProcess != null && !serverProcess.HasExited)
            {
                var res = MessageBox.Show("실행 중인 서버를 강제 종료하고 닫으시겠습니까?", "종료 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (res == DialogResult.Yes)
                {
                    ForceKillJeusProcess();
                    return true;
                }
                return false; // 사용자가 No를 누르면 닫지 않음
            }
            return true; // 실행 중이 아니면 바로 닫아도 됨
        }
        // ==========================================
        // 시작 (Start Button)
        // ==========================================
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Checks that both the folder and jeus.cmd exist before anything is logged or saved,
            // so a bad path leaves the logs and the ini unchanged.
            string workDir = txtWorkDir.Text.Trim();
            string scriptPath = Path.Combine(workDir, "jeus.cmd");

            if (!Directory.Exists(workDir) || !File.Exists(scriptPath))
            {
                MessageBox.Show($"작업 폴더 또는 파일이 존재하지 않습니다:\n{scriptPath}", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SaveIniSettings();
            monacoStart.Clear();
            monacoStart.AppendText($"=== 작업 디렉토리: {workDir} ===", chkScrollStart.Checked);
            monacoStart.AppendText("=== jeus.cmd 프로세스 구동 시작 ===", chkScrollStart.Checked);

            // 새로운 로그 세션 시작 전 트레이서 로그 초기화 및 타임스탬프 마킹
            monacoTracer.Clear();
            // The tracer is cleared and stamped for each start, so it only holds lines from this
            // session.
            AppendTracerLog($"=== 스마트 트레이서 필터링 개시 ({DateTime.Now:HH:mm:ss}) ===");

            // Switches to the running layout before the process exists, which disables Start so a
            // second click or an auto-start cannot launch a second shell.
            UpdateServerUIState(true);

            // The script runs through cmd.exe /c with output redirected and no window. Both
            // streams are decoded with code page 949, so the script's console output has to use
            // that encoding to appear correctly.
            serverProcess = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = $"/c \"{scriptPath}\"",
                    WorkingDirectory = workDir,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    StandardOutputEncoding = Encoding.GetEncoding(949),
                    StandardErrorEncoding = Encoding.GetEncoding(949)
                }
            };

            // Output events arrive on thread-pool threads. BeginInvoke queues each line to the UI
            // thread without blocking the reader. Lines are shown in the start log and then
            // filtered into the tracer.
            serverProcess.OutputDataReceived += (s, ev) =>
            {
                if (ev.Data != null)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        monacoStart.AppendText(ev.Data, chkScrollStart.Checked);
                        ProcessSmartTracerLog(ev.Data, false); // 스마트 필터링
                    }));
                }
            };

            // Standard error lines get an [ERR] prefix, and isErrorStream true sends each of them
            // to the tracer whatever its text.
            serverProcess.ErrorDataReceived += (s, ev) =>
            {
                if (ev.Data != null)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        string errLine = "[ERR] " + ev.Data;
                        monacoStart.AppendText(errLine, chkScrollStart.Checked);
                        ProcessSmartTracerLog(errLine, true); // STDERR는 무조건 트레이서에 전송
                    }));
                }
            };

            // Without EnableRaisingEvents the Exited event never fires, and serverProcess would
            // stay set after the server stops.
            serverProcess.EnableRaisingEvents = true;
            serverProcess.Exited += (s, ev) =>
            {
                // The Exited handler is the only place that nulls serverProcess on a normal exit.
                // Every "is it running" check in this class relies on that. A shell that exits
                // after a restart already started the next one leaves the new server tracked.
                this.BeginInvoke(new Action(() =>
                {
                    if (s != serverProcess) { (s as Process)?.Dispose(); return; }
                    monacoStart.AppendText("\n=== jeus.cmd 프로세스가 종료되었습니다 ===", chkScrollStart.Checked);
                    AppendTracerLog($"\n=== 스마트 트레이서 모니터링 종료 ({DateTime.Now:HH:mm:ss}) ===");
                    serverProcess?.Dispose();
                    serverProcess = null;
                    UpdateServerUIState(false);
                }));
            };

            try
            {
                // BeginOutputReadLine and BeginErrorReadLine are only valid after Start. They are
                // needed because, with redirection on, an unread pipe can fill up and stall the
                // script.
                serverProcess.Start();
                serverProcess.BeginOutputReadLine();
                serverProcess.BeginErrorReadLine();
                monacoStart.AppendText($"[PID: {serverProcess.Id}] JEUS 서버 기동 성공 (백그라운드 제어권 획득)", chkScrollStart.Checked);
                // Applies the running state a second time now that the PID is known. This is
                // harmless when the layout is already in that state.
                UpdateServerUIState(true);
            }
            catch (Exception ex)
            {
                monacoStart.AppendText($"[실행 실패]: {ex.Message}", chkScrollStart.Checked);
                // A process that never started is not tracked, so no later check asks it HasExited.
                serverProcess.Dispose();
                serverProcess = null;
                UpdateServerUIState(false);
            }
        }

        // ==========================================
        // 종료 (Stop Button) - jdown.cmd 동기화
        // ==========================================
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stop only runs jdown.cmd. It does not clear serverProcess, which waits for the
            // shell's Exited event, so the controls stay in the running state until then.
            string workDirectory = txtWorkDir.Text.Trim();
            string scriptPath = Path.Combine(workDirectory, "jdown.cmd");

            if (!File.Exists(scriptPath))
            {
                MessageBox.Show($"jdown.cmd 파일을 찾을 수 없습니다:\n{scriptPath}", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Stop and Restart are disabled right away so a repeated click cannot start a second
            // jdown.cmd while the first one runs.
            btnStop.Enabled = false;
            btnRestart.Enabled = false;
            // Records which shell this stop is for. The check after the grace period compares it
            // with serverProcess, so a server started meanwhile by Restart is not killed.
            Process stoppingProcess = serverProcess;

            monacoStop.Clear();
            monacoStop.AppendText("=== 작업 디렉토리: " + workDirectory + " ===", chkScrollStop.Checked);
            monacoStop.AppendText("=== jdown.cmd 종료 스크립트 실행 시작 ===", chkScrollStop.Checked);

            // Runs on a worker because WaitForExit blocks until jdown.cmd ends. Every UI update
            // from inside goes through BeginInvoke.
            System.Threading.Tasks.Task.Run(async () =>
            {
                Process endProcess = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = "cmd.exe",
                        Arguments = $"/c \"{scriptPath}\"",
                        WorkingDirectory = workDirectory,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        CreateNoWindow = true,
                        StandardOutputEncoding = Encoding.GetEncoding(949),
                        StandardErrorEncoding = Encoding.GetEncoding(949)
                    }
                };

                endProcess.OutputDataReceived += (s, ev) =>
                {
                    if (ev.Data != null)
                        this.BeginInvoke(new Action(() => monacoStop.AppendText(ev.Data, chkScrollStop.Checked)));
                };

                endProcess.ErrorDataReceived += (s, ev) =>
                {
                    if (ev.Data != null)
                        this.BeginInvoke(new Action(() => monacoStop.AppendText("[ERR] " + ev.Data, chkScrollStop.Checked)));
                };

                try
                {
                    endProcess.Start();
                    endProcess.BeginOutputReadLine();
                    endProcess.BeginErrorReadLine();
                    // Waits for jdown.cmd itself, not for the server. The server shell may keep
                    // running after the stop script returns.
                    endProcess.WaitForExit();

                    this.BeginInvoke(new Action(() => monacoStop.AppendText("=== jdown.cmd 실행 완료 ===", chkScrollStop.Checked)));

                    // A three-second grace period lets the server shell exit by itself, so its
                    // Exited handler can clear serverProcess before the leftover check.
                    await System.Threading.Tasks.Task.Delay(3000);

                    this.BeginInvoke(new Action(() =>
                    {
                        // The check runs on the UI thread, because the Exited handler also clears
                        // serverProcess there. Both sides see a consistent value. A server started
                        // since (by Restart) is not the one this stop waits for.
                        if (serverProcess != null && serverProcess == stoppingProcess && !serverProcess.HasExited)
                        {
                            monacoStop.AppendText("[안내] 서버 프로세스 잔류(데드락 의심) 시 강제 종료 트리거를 가동합니다.", chkScrollStop.Checked);
                            ForceKillJeusProcess();
                        }
                    }));
                }
                catch (Exception ex)
                {
                    // Failures to launch or wait on jdown.cmd are only logged. No forced kill
                    // follows, so the server keeps running in that case.
                    this.BeginInvoke(new Action(() => monacoStop.AppendText($"[jdown.cmd 호출 시스템 오류]: {ex.Message}", chkScrollStop.Checked)));
                }
                finally
                {
                    // Disposes only the jdown.cmd process object. The server's process object
                    // belongs to the Exited handler.
                    endProcess?.Dispose();
                }
            });
        }

        // ==========================================
        // 재시작 (Restart Button)
        // ==========================================
        private async void btnRestart_Click(object sender, EventArgs e)
        {
            // async void handler, so exceptions from RestartServerAsync are not observed here.
            await RestartServerAsync();
        }
        public async System.Threading.Tasks.Task RestartServerAsync()
        {
            // The stop part runs only when a live shell is tracked. Otherwise the method goes
            // straight to a start.
            if (serverProcess != null && !serverProcess.HasExited)
            {
                btnStop_Click(null, EventArgs.Empty);

                int waitCount = 0;
                // Polls once a second for up to 15 seconds until the Exited handler clears
                // serverProcess. With jdown.cmd's three-second grace, a clean stop usually ends
                // the loop within a few seconds. After 15 tries the start goes ahead anyway.
                while (serverProcess != null && waitCount < 15)
                {
                    await System.Threading.Tasks.Task.Delay(1000);
                    waitCount++;
                }
            }

            // btnStart_Click checks the path and can refuse to start, but the toast below is still
            // shown.
            btnStart_Click(null, EventArgs.Empty);

            if (this.ParentForm is JeusSeverManagerForm mainForm)
            {
                mainForm.ShowToastNotification("🔄 재시작 완료", "JEUS 서버 재시작 시퀀스가 성공적으로 수행되었습니다.", ToolTipIcon.Info);
            }
        }

        // ==========================================
        // 강제 종료 (Force Kill Button)
        // ==========================================
        private void btnForceKill_Click(object sender, EventArgs e)
        {
            // Goes straight to the tree kill, without jdown.cmd and without a confirmation prompt.
            ForceKillJeusProcess();
        }

        private void ForceKillJeusProcess()
        {
            // Needs serverProcess only for its PID. The field is left for the Exited handler to
            // clear and dispose.
            if (serverProcess == null) return;

            try
            {
                // Reading Id can throw once the process object is no longer usable. The empty
                // catch then skips the tree kill, and the finally still runs.
                int parentPid = serverProcess.Id;
                monacoStop.AppendText($"\n[정리] 부모 PID {parentPid} 및 하위 자식 프로세스 강제 사살 시퀀스 개시", chkScrollStop.Checked);
                // Uses the shell's PID as the root, so the kill can reach the java.exe that
                // jeus.cmd launched and not only cmd.exe.
                GlobalConfig.KillProcessTree(parentPid);
            }
            catch { }
            finally
            {
                // Kills the shell directly as a fallback if it is still alive after the tree kill.
                // Errors are ignored because the process may end between the check and Kill.
                try { if (serverProcess != null && !serverProcess.HasExited) serverProcess.Kill(); } catch { }
                // The controls switch to stopped immediately, while serverProcess is only cleared
                // when Exited fires.
                UpdateServerUIState(false);
            }
        }

        #endregion

        #region 라이선스 및 로그 유틸리티

        private void btnClearTmLog_Click(object sender, EventArgs e)
        {
            // Refuses while a tracked shell is alive. A JVM left over from an earlier session is
            // not detected here, and the IOException branch below covers that case.
            if (serverProcess != null && !serverProcess.HasExited)
            {
                MessageBox.Show("Jeus 서버가 현재 실행 중입니다.\n반드시 서버를 완전히 중지한 후 TM 로그를 초기화해주세요.", "초기화 불가", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // Uses the stored WORK_DIR, not the text box. An unsaved edit to the path
                // therefore has no effect on which folder is emptied.
                string configPath = GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\NUSDK\jeus6.0\bin");

                DirectoryInfo? parentDir = Directory.GetParent(configPath);

                if (parentDir == null)
                {
                    MessageBox.Show("WORK_DIR의 상위 경로를 추적할 수 없습니다.\n환경설정의 경로를 확인해주세요.", "경로 오류", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var jeusRoot = parentDir.FullName;
                // The TM folder sits under the parent of the script folder. For example, a
                // WORK_DIR of ...\server\bin gives ...\server\logs\TM.
                string tmLogPath = Path.Combine(jeusRoot, "logs", "TM");

                if (!Directory.Exists(tmLogPath))
                {
                    MessageBox.Show("TM 로그 폴더가 비어 있거나 존재하지 않습니다.\n(정상 상태)", "정리 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // cnt counts top-level entries only. A subfolder removed recursively counts as
                // one, so two files and one folder give 3.
                int cnt = 0;
                foreach (var f in Directory.GetFiles(tmLogPath))
                {
                    File.Delete(f);
                    cnt++;
                }
                foreach (var d in Directory.GetDirectories(tmLogPath))
                {
                    Directory.Delete(d, true);
                    cnt++;
                }

                MessageBox.Show($"Jeus TM 트랜잭션 로그 {cnt}개를 성공적으로 삭제했습니다.\n이제 Jeus를 안전하게 재시작할 수 있습니다.", "초기화 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (IOException)
            {
                // An IOException can stop the loop partway through, so some entries may already be
                // deleted when this message appears.
                MessageBox.Show("로그 파일을 지울 수 없습니다. (접근 거부)\n\nJeus 서버 프로세스(java.exe)가 아직 실행 중인지 확인하고, 완전히 종료한 뒤 다시 시도해주세요.", "삭제 실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"TM 로그 초기화 중 에러가 발생했습니다:\n{ex.Message}", "시스템 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region 스마트 트레이서 로그 처리
        /// <summary>
        /// Matches the four SQL verbs as whole words, ignoring case, or a "==&gt; Preparing:"
        /// marker. Both "select id from t" and "==&gt; Preparing: update t set x=1" match.
        /// </summary>
        private static readonly Regex _regexSql = new Regex(@"\b(SELECT|UPDATE|INSERT|DELETE)\b|==>\s*Preparing:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Exception and NullPointer match anywhere in a word, so "MyCustomException" matches.
        /// Error needs a word boundary after it: "Error:" matches and "Errors" does not. ORA- needs
        /// at least one digit after it.
        /// </summary>
        private static readonly Regex _regexError = new Regex(@"Exception|Error\b|ORA-\d+|NullPointer", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        // ==========================================
        // 트레이서 로그 처리 로직
        // ==========================================
        private void ProcessSmartTracerLog(string logLine, bool isErrorStream)
        {
            // Blank or whitespace-only lines never reach the tracer, not even from standard error.
            if (string.IsNullOrWhiteSpace(logLine)) return;

            // Standard error wins first. Other lines are copied only when one of the two patterns
            // matches.
            if (isErrorStream || _regexError.IsMatch(logLine) || _regexSql.IsMatch(logLine))
            {
                AppendTracerLog(logLine);
            }
        }

        /// <summary>
        /// Can be called from any thread. A BeginInvoke failure, such as when the control's handle
        /// is gone during shutdown, is swallowed and that line is dropped.
        /// </summary>
        private void AppendTracerLog(string text)
        {
            if (this.InvokeRequired)
            {
                try { this.BeginInvoke(new Action(() => AppendTracerLog(text))); } catch { }
                return;
            }
            monacoTracer.AppendText(text, chkScrollTracer.Checked);
        }

        // ==========================================
        // UI 버튼 이벤트
        // ==========================================
        private void btnCopyTracer_Click(object sender, EventArgs e)
        {
            // An empty editor leaves the clipboard untouched and shows no message.
            if (!string.IsNullOrEmpty(monacoTracer.EditorText))
            {
                Clipboard.SetText(monacoTracer.EditorText);
                MessageBox.Show("트레이서 로그가 클립보드에 복사되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Clears only the view. Filtering continues, and the next matching line appears in an
        /// empty tracer.
        /// </summary>
        private void btnClearTracer_Click(object sender, EventArgs e) => monacoTracer.Clear();
        #endregion
        #region 셧다운, 초기화, 강제실행, 재실행 로그 핸들러
        private void btnCopyStart_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(monacoStart.EditorText))
            {
                Clipboard.SetText(monacoStart.EditorText);
                MessageBox.Show("Start 로그가 클립보드에 복사되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnClearStart_Click(object sender, EventArgs e) => monacoStart.Clear();

        // --- Stop Log (복사, 비우기) ---
        private void btnCopyStop_Click(object sender, EventArgs e)
        {
            // Same pattern as the start-log copy: nothing happens when the stop log is empty.
            if (!string.IsNullOrEmpty(monacoStop.EditorText))
            {
                Clipboard.SetText(monacoStop.EditorText);
                MessageBox.Show("Stop 로그가 클립보드에 복사되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnClearStop_Click(object sender, EventArgs e) => monacoStop.Clear();
        #endregion
        #region 글로벌 단축키 핸들러 (트레이/Ctrl+Shift+J)
        /// <summary>
        /// Tray and hotkey entry point. Stops when a live shell is tracked and starts otherwise, so
        /// the current state of serverProcess decides the action.
        /// </summary>
        public void ToggleServerFromTray()
        {
            if (this.InvokeRequired)
            {
                // A synchronous Invoke, so a calling thread waits until the toggle handler has
                // returned on the UI thread.
                this.Invoke(new Action(ToggleServerFromTray));
                return;
            }

            // 현재 서버가 실행 중인 상태라면 종료(Stop)를 트리거
            if (serverProcess != null && !serverProcess.HasExited)
            {
                btnStop_Click(null, EventArgs.Empty);
            }
            // 구동 중이 아니라면 시작(Start)를 트리거
            else
            {
                btnStart_Click(null, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Re-enters itself on the UI thread because RestartServerAsync reads serverProcess and
        /// clicks buttons. The caller's Invoke returns once the first await yields, not when the
        /// restart finishes.
        /// </summary>
        public async void RestartServerFromTray()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(RestartServerFromTray));
                return;
            }
            await RestartServerAsync();
        }
        #endregion
        #region 환경 UI 클라이언트 실행 핸들러
        private void btnRunXplatform_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads the ini on every click, so a path or arguments edited in another tab
                // take effect without a restart.
                GlobalConfig.LoadIni();
                string xplatformExePath = GlobalConfig.GetIniValue("XPLATFORM_EXE", @"C:\Program Files (x86)\TOBESOFT\XPLATFORM\nU2_NEW\XPlatform.exe");
                string xplatformArgs = GlobalConfig.GetIniValue("XPLATFORM_ARGS", @"-K ""HIS299LCL"" -X ""http://dev.app-server.example:8080/draletra/webapps/webapps.xadl""");

                if (!File.Exists(xplatformExePath))
                {
                    MessageBox.Show($"XPLATFORM 실행 파일을 찾을 수 없습니다.\n환경 설정 탭에서 경로를 확인해주세요:\n{xplatformExePath}", "실행 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = xplatformExePath,
                    Arguments = xplatformArgs,
                    UseShellExecute = true, // 독립된 Windows GUI 프로세스로 기동 허용
                    WorkingDirectory = Path.GetDirectoryName(xplatformExePath)
                };

                // Starts the client detached through the shell. Its output is not captured, and it
                // is not tracked or killed along with the server.
                Process.Start(psi);
                monacoStart.AppendText("[SYSTEM] 🚀 XPLATFORM 클라이언트를 성공적으로 호출했습니다.", true);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"클라이언트 실행 중 오류가 발생했습니다.\n\n{ex.Message}", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region WinAPI Process 라이브 리소스 모니터 타임아웃 감시(서버동작상태체크-메모리)
        /// <summary>
        /// PID of the java.exe found under the shell. A value of zero or less means it still has to
        /// be searched for. It is reset on each start and after any monitoring error.
        /// </summary>
        private int _jeusJavaPid = -1;
        /// <summary>
        /// Processor time at the previous sample. Together with _lastMonitorTime it forms the
        /// baseline for the next CPU delta.
        /// </summary>
        private TimeSpan _lastCpuTime = TimeSpan.Zero;
        /// <summary>
        /// MinValue marks that there is no baseline, so the next sample only records one and
        /// reports 0% CPU.
        /// </summary>
        private DateTime _lastMonitorTime = DateTime.MinValue;

        /// <summary>
        /// Fires every 2000 ms on the UI thread. When the shell is gone it stops the timer itself,
        /// and the snapshot walk and process queries are moved to a worker.
        /// </summary>
        private void tmrMonitor_Tick(object sender, EventArgs e)
        {
            if (serverProcess == null || serverProcess.HasExited)
            {
                tmrMonitor.Stop();
                return;
            }

            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    // The snapshot search runs only until a JVM is found. After that the cached
                    // PID is reused on each tick.
                    if (_jeusJavaPid <= 0)
                    {
                        _jeusJavaPid = FindJeusJavaProcess(serverProcess.Id);
                    }

                    if (_jeusJavaPid > 0)
                    {
                        using Process javaProc = Process.GetProcessById(_jeusJavaPid);
                        javaProc.Refresh();

                        // Working set in whole MiB with integer division. For example,
                        // 1,610,612,736 bytes gives 1536.
                        long memSize = javaProc.WorkingSet64 / (1024 * 1024);

                        double cpuUsage = 0;
                        TimeSpan currCpuTime = javaProc.TotalProcessorTime;
                        DateTime currTime = DateTime.UtcNow;

                        if (_lastMonitorTime != DateTime.MinValue)
                        {
                            double timeDiff = (currTime - _lastMonitorTime).TotalMilliseconds;
                            double cpuDiff = (currCpuTime - _lastCpuTime).TotalMilliseconds;
                            if (timeDiff > 0)
                            {
                                // Processor time used divided by wall time, spread over all
                                // logical cores. For example, 1000 ms of CPU over a 2000 ms
                                // interval on 4 cores gives 1000/2000/4*100 = 12.5%.
                                cpuUsage = (cpuDiff / timeDiff) / Environment.ProcessorCount * 100.0;
                            }
                        }

                        _lastCpuTime = currCpuTime;
                        _lastMonitorTime = currTime;

                        // A blocking Invoke, so the worker waits for the labels to update before
                        // it checks the memory threshold.
                        this.Invoke(new Action(() =>
                        {
                            UpdateDashboardUI(cpuUsage, memSize);
                        }));

                        // The threshold is 1024 MiB of working set. The flag keeps later samples
                        // above it from showing the toast again until the next start.
                        if (memSize > 1024 && !_oomWarned)
                        {
                            _oomWarned = true;
                            if (this.ParentForm is JeusSeverManagerForm mainForm)
                            {
                                mainForm.ShowToastNotification("⚠️ 메모리 부족 경고", $"JEUS Heap이 {memSize}MB를 초과했습니다.\nOOM 방지를 위해 툴 단축키(Ctrl+Shift+F5)로 서버 재시작을 권장합니다.", ToolTipIcon.Warning);
                            }
                        }
                    }
                }
                catch
                {
                    // The JVM found next gets a fresh CPU baseline.
                    _jeusJavaPid = -1;
                    // Resetting the PID starts a fresh snapshot search on the next tick.
                    _lastMonitorTime = DateTime.MinValue;
                }
            });
        }
        /// <summary>
        /// Runs on the UI thread. Both bars scale to the current width of their background panel,
        /// so resizing the panels changes the fill widths on the next sample.
        /// </summary>
        private void UpdateDashboardUI(double cpuPercent, long memoryMB)
        {
            lblCpuValue.Text = $"{cpuPercent:F1}%";
            lblMemValue.Text = $"{memoryMB} MB";

            int cpuBarMaxWidth = pnlCpuBarBg.Width;
            // The percentage is capped at 100 and truncated before scaling. For example, 45.7% on
            // a 100-pixel bar gives 45 * 100 / 100 = 45 pixels.
            int cpuFillWidth = (int)Math.Min(100.0, cpuPercent) * cpuBarMaxWidth / 100;
            pnlCpuBarFill.Width = cpuFillWidth;
            pnlCpuBarFill.BackColor = cpuPercent > 80 ? Color.OrangeRed : Color.MediumSeaGreen;

            int memBarMaxWidth = pnlMemBarBg.Width;
            // Memory is scaled against 1500 MiB. For example, 750 MiB gives 50%, which is 50 * 150
            // / 100 = 75 pixels on the 150-pixel bar. Anything from 1500 MiB up fills the bar.
            int memFillWidth = (int)Math.Min(100.0, (memoryMB / 1500.0) * 100.0) * memBarMaxWidth / 100;
            pnlMemBarFill.Width = memFillWidth;

            // Three bands: above 1024 MiB (the same level as the toast), above 800 MiB, and
            // everything else.
            if (memoryMB > 1024)
                pnlMemBarFill.BackColor = Color.LightCoral;
            else if (memoryMB > 800)
                pnlMemBarFill.BackColor = Color.Orange;
            else
                pnlMemBarFill.BackColor = Color.DodgerBlue;
        }

        /// <summary>
        /// Walks a process snapshot once, collecting descendants of rootPid. It returns the first
        /// java.exe whose parent is in the collected set, or -1 if there is none or the snapshot
        /// cannot be taken.
        /// </summary>
        private int FindJeusJavaProcess(int rootPid)
        {
            var childPids = new List<int> { rootPid };
            int javaPid = -1;

            // 0x00000002 is the Toolhelp flag for a snapshot of all processes. The PID argument is
            // ignored for that kind of snapshot.
            IntPtr hSnap = CreateToolhelp32Snapshot(0x00000002, 0);
            if (hSnap == IntPtr.Zero) return -1;

            PROCESSENTRY32 pe32 = new PROCESSENTRY32();
            pe32.dwSize = (uint)Marshal.SizeOf(typeof(PROCESSENTRY32));

            if (Process32First(hSnap, ref pe32))
            {
                do
                {
                    // Every non-java child, such as a nested cmd.exe, is added as a parent. A
                    // descendant is recognised only when its own parent was added earlier in this
                    // same pass.
                    if (childPids.Contains((int)pe32.th32ParentProcessID))
                    {
                        if (pe32.szExeFile.Equals("java.exe", StringComparison.OrdinalIgnoreCase))
                        {
                            javaPid = (int)pe32.th32ProcessID;
                            break;
                        }
                        else
                        {
                            childPids.Add((int)pe32.th32ProcessID);
                        }
                    }
                } while (Process32Next(hSnap, ref pe32));
            }

            // Runs whether or not a JVM was found, since the loop only breaks out and never
            // returns early.
            CloseHandle(hSnap);
            return javaPid;
        }
        #endregion
        #region  라이선스 갱신 버튼을 클릭시 서버 및 클라이언트 파일 업데이트 자동버전, 수동버전
        /// <summary>
        /// Opens the menu just below the button, so a left click offers both the download and the
        /// folder choice.
        /// </summary>
        private void btnUpdateLicense_Click(object sender, EventArgs e)
        {
            menuLicense.Show(btnUpdateLicense, new Point(0, btnUpdateLicense.Height));
        }

        /// <summary>
        /// async void handler. Errors are handled inside AutoUpdateLicensesAsync.
        /// </summary>
        private async void mnuLicenseAuto_Click(object sender, EventArgs e)
        {
            await AutoUpdateLicensesAsync();
        }

        private void mnuLicenseManual_Click(object sender, EventArgs e)
        {
            ManualUpdateLicenses();
        }

        // ==========================================
        // 자동 업데이트 로직 (웹 다운로드)
        // ==========================================
        private async Task AutoUpdateLicensesAsync()
        {
            // Resolves and creates the target folders first, so the download only starts when
            // WORK_DIR gives a usable root.
            if (!TryGetTargetPaths(out string targetServerPath, out string targetClientPath)) return;

            btnUpdateLicense.Enabled = false;
            btnUpdateLicense.Text = "다운로드 중...";
            StringBuilder resultLog = new StringBuilder();

            try
            {
                // GetByteArrayAsync throws on a non-success HTTP status. A failure on the server
                // file skips the client file as well, and the finally block restores the button.
                using (var client = new HttpClient())
                {
                    byte[] serverData = await client.GetByteArrayAsync(L_BASE_URL + L_SERVER_FILE);
                    // A null result does not block the write when there is no current file,
                    // because CheckLicenseUpdateCondition accepts any new file in that case.
                    var newServerLic = ParseLicenseInfo(serverData);

                    if (CheckLicenseUpdateCondition(targetServerPath, newServerLic, out string serverSkipReason))
                    {
                        BackupExistingLicense(targetServerPath);
                        // The downloaded bytes are written unchanged after the current file has
                        // been moved aside as a backup.
                        File.WriteAllBytes(targetServerPath, serverData);
                        resultLog.AppendLine("✔️ [서버] 갱신 완료");
                    }
                    else
                    {
                        resultLog.AppendLine($"➖ [서버] 스킵 ({serverSkipReason})");
                    }

                    byte[] clientData = await client.GetByteArrayAsync(L_BASE_URL + L_CLIENT_FILE);
                    var newClientLic = ParseLicenseInfo(clientData);

                    if (CheckLicenseUpdateCondition(targetClientPath, newClientLic, out string clientSkipReason))
                    {
                        BackupExistingLicense(targetClientPath);
                        File.WriteAllBytes(targetClientPath, clientData);
                        resultLog.AppendLine("✔️ [클라이언트] 갱신 완료");
                    }
                    else
                    {
                        resultLog.AppendLine($"➖ [클라이언트] 스킵 ({clientSkipReason})");
                    }

                    // Shown only when both downloads and checks finished. Any exception goes to
                    // the error box instead.
                    ShowResultDialog(resultLog.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"라이선스 통신 중 오류가 발생했습니다.\n{ex.Message}", "통신 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restores the button whatever happened. The text set here differs in spelling
                // from the designer's initial text.
                btnUpdateLicense.Enabled = true;
                btnUpdateLicense.Text = "라이선스 갱신";
            }
        }

        // ==========================================
        // 수동 업데이트 로직 (로컬 폴더 검사 및 복사)
        // ==========================================
        private void ManualUpdateLicenses()
        {
            // Same order as the automatic path: resolve targets, then ask for a source folder,
            // then check and copy each file on its own.
            if (!TryGetTargetPaths(out string targetServerPath, out string targetClientPath)) return;

            using (var folderDlg = new FolderBrowserDialog())
            {
                folderDlg.Description = "새로운 XPLATFORM 라이선스 파일 2개가 들어있는 폴더를 선택해주세요.";
                folderDlg.ShowNewFolderButton = false;

                // Cancelling the dialog ends the method without any message.
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    string sourceDir = folderDlg.SelectedPath;
                    string srcServerPath = Path.Combine(sourceDir, L_SERVER_FILE);
                    string srcClientPath = Path.Combine(sourceDir, L_CLIENT_FILE);

                    StringBuilder resultLog = new StringBuilder();
                    int foundCount = 0;

                    // Each file is optional. One found file is enough to show a result, and the
                    // other one is simply not mentioned in the result.
                    if (File.Exists(srcServerPath))
                    {
                        foundCount++;
                        var newServerLic = ParseLicenseInfo(srcServerPath);
                        if (CheckLicenseUpdateCondition(targetServerPath, newServerLic, out string serverSkipReason))
                        {
                            BackupExistingLicense(targetServerPath);
                            // Overwrite is allowed because the backup move can fail silently and
                            // leave the current file in place.
                            File.Copy(srcServerPath, targetServerPath, true);
                            resultLog.AppendLine("✔️ [서버] 갱신 완료");
                        }
                        else
                        {
                            resultLog.AppendLine($"➖ [서버] 스킵 ({serverSkipReason})");
                        }
                    }

                    if (File.Exists(srcClientPath))
                    {
                        foundCount++;
                        var newClientLic = ParseLicenseInfo(srcClientPath);
                        if (CheckLicenseUpdateCondition(targetClientPath, newClientLic, out string clientSkipReason))
                        {
                            BackupExistingLicense(targetClientPath);
                            File.Copy(srcClientPath, targetClientPath, true);
                            resultLog.AppendLine("✔️ [클라이언트] 갱신 완료");
                        }
                        else
                        {
                            resultLog.AppendLine($"➖ [클라이언트] 스킵 ({clientSkipReason})");
                        }
                    }

                    // foundCount counts files that exist, not files that were replaced. Two files
                    // that were both skipped still show the result dialog.
                    if (foundCount > 0)
                    {
                        ShowResultDialog(resultLog.ToString());
                    }
                    else
                    {
                        MessageBox.Show("선택한 폴더에서 라이선스 파일을 찾을 수 없습니다.\n(XPLATFORM_Server_License.xml 또는 XPLATFORM_Client_License.xml)", "파일 없음", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        // ==========================================
        // 공용 헬퍼 메서드들 (검증 로직 재사용성 극대화)
        // ==========================================
        private (string Key, DateTime Date)? ParseLicenseInfo(byte[] fileData)
        {
            // Any read or XML error becomes null, the same as a document without a usable
            // activation date.
            try
            {
                using (var ms = new MemoryStream(fileData))
                {
                    var doc = XDocument.Load(ms);
                    return ExtractLicenseData(doc);
                }
            }
            catch { return null; }
        }

        /// <summary>
        /// Same as the byte overload, but loads from disk. A missing or locked file also gives
        /// null.
        /// </summary>
        private (string Key, DateTime Date)? ParseLicenseInfo(string filePath)
        {
            try
            {
                var doc = XDocument.Load(filePath);
                return ExtractLicenseData(doc);
            }
            catch { return null; }
        }

        /// <summary>
        /// Expects a root license element with a key child and a date/activation child. A missing
        /// key becomes an empty string, but a missing or unparseable activation date makes the
        /// whole result null.
        /// </summary>
        private (string Key, DateTime Date)? ExtractLicenseData(XDocument doc)
        {
            var rootNode = doc.Element("license");
            if (rootNode == null) return null;

            string key = rootNode.Element("key")?.Value?.Trim() ?? "";
            string dateStr = rootNode.Element("date")?.Element("activation")?.Value?.Trim() ?? "";

            // TryParse uses the current culture, so the same date text can parse differently, or
            // fail, depending on the machine's regional settings.
            if (DateTime.TryParse(dateStr, out DateTime actDate))
            {
                return (key, actDate);
            }
            return null;
        }

        /// <summary>
        /// Returns true when the new file should replace the current one. The current file is
        /// checked first: when it is missing or unreadable, the new file is accepted without being
        /// checked, even if it did not parse.
        /// </summary>
        private bool CheckLicenseUpdateCondition(string currentFilePath, (string Key, DateTime Date)? newLic, out string skipReason)
        {
            skipReason = "";
            if (!File.Exists(currentFilePath)) return true;

            var currentLic = ParseLicenseInfo(currentFilePath);
            if (currentLic == null) return true;

            if (newLic == null)
            {
                skipReason = "새 파일 XML 파싱 실패";
                return false;
            }

            // An equal key blocks the update even if the date is newer.
            if (currentLic.Value.Key == newLic.Value.Key)
            {
                skipReason = "동일한 Key 값";
                return false;
            }

            // The new date must be strictly later. For example, current 2 March and new 2 March is
            // skipped, and new 3 March passes.
            if (newLic.Value.Date <= currentLic.Value.Date)
            {
                skipReason = $"과거 버전 (현재: {currentLic.Value.Date:yyyy-MM-dd})";
                return false;
            }

            return true;
        }
        /// <summary>
        /// Builds both target paths from the parent of the stored WORK_DIR and makes sure their
        /// folders exist. It returns false, after a warning, only when that parent is missing.
        /// </summary>
        private bool TryGetTargetPaths(out string serverPath, out string clientPath)
        {
            serverPath = clientPath = "";
            string configPath = GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\NUSDK\jeus6.0\bin");

            var parentDir = Directory.GetParent(configPath);

            if (parentDir == null || !parentDir.Exists)
            {
                MessageBox.Show("WORK_DIR 설정이 올바르지 않아 JEUS 루트 경로를 찾을 수 없습니다.", "경로 오류", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            var jeusRoot = parentDir.FullName;
            serverPath = Path.Combine(jeusRoot, "webhome", "app_home", "draletra", "WEB-INF", "classes", L_SERVER_FILE);
            clientPath = Path.Combine(jeusRoot, "webhome", "app_home", "draletra", "webapps", L_CLIENT_FILE);

            // Creating the folders here means the later File.WriteAllBytes or File.Copy does not
            // fail on a missing directory under a fresh root.
            Directory.CreateDirectory(Path.GetDirectoryName(serverPath));
            Directory.CreateDirectory(Path.GetDirectoryName(clientPath));

            return true;
        }

        /// <summary>
        /// Keeps exactly one backup per license file. All older ones are deleted, then the current
        /// file is moved to name_yyyyMMdd.ext beside it.
        /// </summary>
        private void BackupExistingLicense(string targetFilePath)
        {
            if (!File.Exists(targetFilePath)) return;

            // The name and extension are split so the glob and the backup name can place a suffix
            // before the extension.
            string dir = Path.GetDirectoryName(targetFilePath);
            string filenameWithoutExt = Path.GetFileNameWithoutExtension(targetFilePath);
            string ext = Path.GetExtension(targetFilePath);

            // 1. 기존에 백업된 구버전 파일 찾아서 완전 삭제 (최신 1세대만 유지)
            foreach (var oldBackup in Directory.GetFiles(dir, $"{filenameWithoutExt}_*{ext}"))
            {
                // Each delete is on its own so one locked backup does not stop the others. Backups
                // from an earlier run on the same day are removed first, so the move below does
                // not collide with them.
                try { File.Delete(oldBackup); } catch { }
            }

            // 2. 알파벳순 첫 번째 위치를 차지하도록 날짜 형식 갱신 (_yyyyMMdd.xml)
            string dateTag = DateTime.Now.ToString("yyyyMMdd");
            // For XPLATFORM_Server_License.xml this gives XPLATFORM_Server_License_yyyyMMdd.xml,
            // which is also matched by the cleanup pattern on the next update.
            string backupPath = Path.Combine(dir, $"{filenameWithoutExt}_{dateTag}{ext}");

            try
            {
                // A failed move is ignored. The caller then overwrites the file in place, and that
                // run keeps no backup.
                File.Move(targetFilePath, backupPath);
            }
            catch { }
        }

        /// <summary>
        /// The note about restarting is always appended, even when both files were skipped.
        /// </summary>
        private void ShowResultDialog(string logResult)
        {
            MessageBox.Show($"[라이선스 갱신 결과]\n{logResult}\n※ 서버 라이선스가 갱신된 경우 반드시 JEUS를 '재시작'해야 합니다.", "검증 및 처리 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region 디자이너 구성 요소

        private System.ComponentModel.IContainer components;
        private Panel pnlPath;
        private Label lblConfigTitle;
        private Panel pnlLinePath;
        private Label lblPath;
        private TextBox txtWorkDir;
        private Button btnBrowse;
        private Label lblSample;
        private Panel pnlSpacer1;
        private Panel pnlButtons;
        private Label lblActionTitle;
        private Panel pnlLineButtons;
        private Label lblStatusBadge;
        private Button btnStart;
        private Button btnStop;
        private Button btnRestart;
        private Button btnForceKill;
        private Button btnRunXplatform;
        private Panel pnlDashboard;
        private Label lblDashboardTitle;
        private Label lblCpuTitle;
        private Panel pnlCpuBarBg;
        private Panel pnlCpuBarFill;
        private Label lblCpuValue;
        private Label lblMemTitle;
        private Panel pnlMemBarBg;
        private Panel pnlMemBarFill;
        private Label lblMemValue;
        private System.Windows.Forms.Timer tmrMonitor;
        private Panel pnlMainLogs;
        private TabControl tabLogs;
        private TabPage tpConsole;
        private TabPage tpTracer;
        private Panel pnlTracerLog;
        private Panel pnlTracerHeader;
        private CheckBox chkScrollTracer;
        private Button btnClearTracer;
        private Button btnCopyTracer;
        private Label lblTracer;
        private Panel pnlStartLog;
        private Panel pnlStartHeader;
        private Label lblStart;
        private CheckBox chkScrollStart;
        private Button btnClearStart;
        private Button btnCopyStart;
        private Panel pnlStopLog;
        private Panel pnlStopHeader;
        private CheckBox chkScrollStop;
        private Button btnClearStop;
        private Button btnCopyStop;
        private Label lblStop;
        private MonacoEditorView monacoStart;
        private MonacoEditorView monacoStop;
        private MonacoEditorView monacoTracer;
        private Button btnClearTmLog;
        private Button btnUpdateLicense;
        private ContextMenuStrip menuLicense;
        private ToolStripMenuItem mnuLicenseAuto;
        private ToolStripMenuItem mnuLicenseManual;
        private Panel pnlTop;
        private LiveSplitterControl liveSplitterControl1;
        private LiveSplitterControl liveSplitterControl2;

        /// <summary>
        /// Disposes the designer container, which owns the timer and the license menu, then the
        /// base control's child controls.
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
        /// Sets the starting layout: Stop, Restart, Tree Kill and the client button are disabled
        /// and the dashboard is hidden until UpdateServerUIState(true) runs. The monitor interval
        /// is 2000 ms, which is the CPU sampling window. Each splitter resizes the panel named in
        /// its TargetControl. Load is wired to UcJeusManager_Load here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlPath = new Panel();
            btnUpdateLicense = new Button();
            menuLicense = new ContextMenuStrip(components);
            mnuLicenseAuto = new ToolStripMenuItem();
            mnuLicenseManual = new ToolStripMenuItem();
            btnClearTmLog = new Button();
            lblConfigTitle = new Label();
            pnlLinePath = new Panel();
            lblPath = new Label();
            txtWorkDir = new TextBox();
            btnBrowse = new Button();
            lblSample = new Label();
            pnlSpacer1 = new Panel();
            pnlButtons = new Panel();
            pnlDashboard = new Panel();
            lblDashboardTitle = new Label();
            lblCpuTitle = new Label();
            pnlCpuBarBg = new Panel();
            pnlCpuBarFill = new Panel();
            lblCpuValue = new Label();
            lblMemTitle = new Label();
            pnlMemBarBg = new Panel();
            pnlMemBarFill = new Panel();
            lblMemValue = new Label();
            lblActionTitle = new Label();
            pnlLineButtons = new Panel();
            lblStatusBadge = new Label();
            btnStart = new Button();
            btnStop = new Button();
            btnRestart = new Button();
            btnForceKill = new Button();
            btnRunXplatform = new Button();
            tmrMonitor = new System.Windows.Forms.Timer(components);
            pnlMainLogs = new Panel();
            tabLogs = new TabControl();
            tpConsole = new TabPage();
            pnlStartLog = new Panel();
            monacoStart = new MonacoEditorView();
            pnlStartHeader = new Panel();
            chkScrollStart = new CheckBox();
            btnClearStart = new Button();
            btnCopyStart = new Button();
            lblStart = new Label();
            liveSplitterControl2 = new LiveSplitterControl();
            pnlStopLog = new Panel();
            monacoStop = new MonacoEditorView();
            pnlStopHeader = new Panel();
            chkScrollStop = new CheckBox();
            btnClearStop = new Button();
            btnCopyStop = new Button();
            lblStop = new Label();
            tpTracer = new TabPage();
            pnlTracerLog = new Panel();
            monacoTracer = new MonacoEditorView();
            pnlTracerHeader = new Panel();
            chkScrollTracer = new CheckBox();
            btnClearTracer = new Button();
            btnCopyTracer = new Button();
            lblTracer = new Label();
            pnlTop = new Panel();
            liveSplitterControl1 = new LiveSplitterControl();
            pnlPath.SuspendLayout();
            menuLicense.SuspendLayout();
            pnlButtons.SuspendLayout();
            pnlDashboard.SuspendLayout();
            pnlCpuBarBg.SuspendLayout();
            pnlMemBarBg.SuspendLayout();
            pnlMainLogs.SuspendLayout();
            tabLogs.SuspendLayout();
            tpConsole.SuspendLayout();
            pnlStartLog.SuspendLayout();
            pnlStartHeader.SuspendLayout();
            pnlStopLog.SuspendLayout();
            pnlStopHeader.SuspendLayout();
            tpTracer.SuspendLayout();
            pnlTracerLog.SuspendLayout();
            pnlTracerHeader.SuspendLayout();
            pnlTop.SuspendLayout();
            SuspendLayout();
            // 
            // pnlPath
            // 
            pnlPath.BackColor = Color.FromArgb(248, 250, 252);
            pnlPath.BorderStyle = BorderStyle.FixedSingle;
            pnlPath.Controls.Add(btnUpdateLicense);
            pnlPath.Controls.Add(btnClearTmLog);
            pnlPath.Controls.Add(lblConfigTitle);
            pnlPath.Controls.Add(pnlLinePath);
            pnlPath.Controls.Add(lblPath);
            pnlPath.Controls.Add(txtWorkDir);
            pnlPath.Controls.Add(btnBrowse);
            pnlPath.Controls.Add(lblSample);
            pnlPath.Dock = DockStyle.Top;
            pnlPath.Location = new Point(0, 0);
            pnlPath.Name = "pnlPath";
            pnlPath.Size = new Size(960, 100);
            pnlPath.TabIndex = 0;
            // 
            // btnUpdateLicense
            // 
            btnUpdateLicense.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnUpdateLicense.BackColor = Color.Green;
            btnUpdateLicense.ContextMenuStrip = menuLicense;
            btnUpdateLicense.ForeColor = Color.White;
            btnUpdateLicense.Location = new Point(505, 3);
            btnUpdateLicense.Name = "btnUpdateLicense";
            btnUpdateLicense.Size = new Size(164, 33);
            btnUpdateLicense.TabIndex = 6;
            btnUpdateLicense.Text = "라이센스 갱신";
            btnUpdateLicense.UseVisualStyleBackColor = false;
            btnUpdateLicense.Click += btnUpdateLicense_Click;
            // 
            // menuLicense
            // 
            menuLicense.Items.AddRange(new ToolStripItem[] { mnuLicenseAuto, mnuLicenseManual });
            menuLicense.Name = "menuLicense";
            menuLicense.Size = new Size(305, 48);
            // 
            // mnuLicenseAuto
            // 
            mnuLicenseAuto.Name = "mnuLicenseAuto";
            mnuLicenseAuto.Size = new Size(304, 22);
            mnuLicenseAuto.Text = "🌐 서버 자동 갱신 (https://www.license-host.example)";
            mnuLicenseAuto.Click += mnuLicenseAuto_Click;
            // 
            // mnuLicenseManual
            // 
            mnuLicenseManual.Name = "mnuLicenseManual";
            mnuLicenseManual.Size = new Size(304, 22);
            mnuLicenseManual.Text = "📁 직접 선택 (로컬 폴더에서 찾기)";
            mnuLicenseManual.Click += mnuLicenseManual_Click;
            // 
            // btnClearTmLog
            // 
            btnClearTmLog.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClearTmLog.BackColor = Color.FromArgb(220, 53, 69);
            btnClearTmLog.ForeColor = Color.White;
            btnClearTmLog.Location = new Point(675, 3);
            btnClearTmLog.Name = "btnClearTmLog";
            btnClearTmLog.Size = new Size(280, 33);
            btnClearTmLog.TabIndex = 5;
            btnClearTmLog.Text = "🗑️ Jeus TM 로그 초기화 (트랜잭션 꼬임 해결)";
            btnClearTmLog.UseVisualStyleBackColor = false;
            btnClearTmLog.Click += btnClearTmLog_Click;
            // 
            // lblConfigTitle
            // 
            lblConfigTitle.AutoSize = true;
            lblConfigTitle.Font = new Font("맑은 고딕", 11F, FontStyle.Bold);
            lblConfigTitle.ForeColor = Color.FromArgb(0, 102, 204);
            lblConfigTitle.Location = new Point(10, 12);
            lblConfigTitle.Name = "lblConfigTitle";
            lblConfigTitle.Size = new Size(213, 20);
            lblConfigTitle.TabIndex = 0;
            lblConfigTitle.Text = "⚙️ 서버 환경 설정 (jeus.cmd)";
            // 
            // pnlLinePath
            // 
            pnlLinePath.BackColor = Color.FromArgb(226, 232, 240);
            pnlLinePath.Location = new Point(12, 38);
            pnlLinePath.Name = "pnlLinePath";
            pnlLinePath.Size = new Size(934, 1);
            pnlLinePath.TabIndex = 4;
            // 
            // lblPath
            // 
            lblPath.AutoSize = true;
            lblPath.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            lblPath.ForeColor = Color.FromArgb(64, 64, 64);
            lblPath.Location = new Point(12, 56);
            lblPath.Name = "lblPath";
            lblPath.Size = new Size(122, 17);
            lblPath.TabIndex = 1;
            lblPath.Text = "스크립트 폴더 경로";
            // 
            // txtWorkDir
            // 
            txtWorkDir.BorderStyle = BorderStyle.FixedSingle;
            txtWorkDir.Font = new Font("맑은 고딕", 10F);
            txtWorkDir.Location = new Point(145, 52);
            txtWorkDir.Name = "txtWorkDir";
            txtWorkDir.Size = new Size(350, 25);
            txtWorkDir.TabIndex = 1;
            // 
            // btnBrowse
            // 
            btnBrowse.BackColor = Color.White;
            btnBrowse.Cursor = Cursors.Hand;
            btnBrowse.FlatAppearance.BorderColor = Color.Silver;
            btnBrowse.FlatStyle = FlatStyle.Flat;
            btnBrowse.Font = new Font("맑은 고딕", 9F);
            btnBrowse.ForeColor = Color.DimGray;
            btnBrowse.Location = new Point(505, 51);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(80, 27);
            btnBrowse.TabIndex = 2;
            btnBrowse.Text = "찾아보기";
            btnBrowse.UseVisualStyleBackColor = false;
            btnBrowse.Click += btnBrowse_Click;
            // 
            // lblSample
            // 
            lblSample.AutoSize = true;
            lblSample.Font = new Font("맑은 고딕", 8.5F);
            lblSample.ForeColor = Color.Gray;
            lblSample.Location = new Point(595, 57);
            lblSample.Name = "lblSample";
            lblSample.Size = new Size(207, 15);
            lblSample.TabIndex = 3;
            lblSample.Text = @"예) D:\Project\NUSDK\jeus6.0\bin";
            // 
            // pnlSpacer1
            // 
            pnlSpacer1.BackColor = Color.White;
            pnlSpacer1.Dock = DockStyle.Top;
            pnlSpacer1.Location = new Point(0, 100);
            pnlSpacer1.Name = "pnlSpacer1";
            pnlSpacer1.Size = new Size(960, 15);
            pnlSpacer1.TabIndex = 1;
            // 
            // pnlButtons
            // 
            pnlButtons.BackColor = Color.FromArgb(248, 250, 252);
            pnlButtons.BorderStyle = BorderStyle.FixedSingle;
            pnlButtons.Controls.Add(pnlDashboard);
            pnlButtons.Controls.Add(lblActionTitle);
            pnlButtons.Controls.Add(pnlLineButtons);
            pnlButtons.Controls.Add(lblStatusBadge);
            pnlButtons.Controls.Add(btnStart);
            pnlButtons.Controls.Add(btnStop);
            pnlButtons.Controls.Add(btnRestart);
            pnlButtons.Controls.Add(btnForceKill);
            pnlButtons.Controls.Add(btnRunXplatform);
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.Location = new Point(0, 115);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(960, 100);
            pnlButtons.TabIndex = 2;
            // 
            // pnlDashboard
            // 
            pnlDashboard.BackColor = Color.Transparent;
            pnlDashboard.Controls.Add(lblDashboardTitle);
            pnlDashboard.Controls.Add(lblCpuTitle);
            pnlDashboard.Controls.Add(pnlCpuBarBg);
            pnlDashboard.Controls.Add(lblCpuValue);
            pnlDashboard.Controls.Add(lblMemTitle);
            pnlDashboard.Controls.Add(pnlMemBarBg);
            pnlDashboard.Controls.Add(lblMemValue);
            pnlDashboard.Location = new Point(230, 8);
            pnlDashboard.Name = "pnlDashboard";
            pnlDashboard.Size = new Size(650, 25);
            pnlDashboard.TabIndex = 7;
            pnlDashboard.Visible = false;
            // 
            // lblDashboardTitle
            // 
            lblDashboardTitle.AutoSize = true;
            lblDashboardTitle.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            lblDashboardTitle.ForeColor = Color.DimGray;
            lblDashboardTitle.Location = new Point(0, 4);
            lblDashboardTitle.Name = "lblDashboardTitle";
            lblDashboardTitle.Size = new Size(92, 15);
            lblDashboardTitle.TabIndex = 0;
            lblDashboardTitle.Text = "📊 JVM 리소스:";
            // 
            // lblCpuTitle
            // 
            lblCpuTitle.AutoSize = true;
            lblCpuTitle.Font = new Font("맑은 고딕", 8.5F);
            lblCpuTitle.Location = new Point(100, 4);
            lblCpuTitle.Name = "lblCpuTitle";
            lblCpuTitle.Size = new Size(30, 15);
            lblCpuTitle.TabIndex = 1;
            lblCpuTitle.Text = "CPU";
            // 
            // pnlCpuBarBg
            // 
            pnlCpuBarBg.BackColor = Color.FromArgb(226, 232, 240);
            pnlCpuBarBg.Controls.Add(pnlCpuBarFill);
            pnlCpuBarBg.Location = new Point(135, 7);
            pnlCpuBarBg.Name = "pnlCpuBarBg";
            pnlCpuBarBg.Size = new Size(100, 10);
            pnlCpuBarBg.TabIndex = 2;
            // 
            // pnlCpuBarFill
            // 
            pnlCpuBarFill.BackColor = Color.MediumSeaGreen;
            pnlCpuBarFill.Location = new Point(0, 0);
            pnlCpuBarFill.Name = "pnlCpuBarFill";
            pnlCpuBarFill.Size = new Size(0, 10);
            pnlCpuBarFill.TabIndex = 0;
            // 
            // lblCpuValue
            // 
            lblCpuValue.AutoSize = true;
            lblCpuValue.Font = new Font("Consolas", 9F);
            lblCpuValue.Location = new Point(245, 4);
            lblCpuValue.Name = "lblCpuValue";
            lblCpuValue.Size = new Size(35, 14);
            lblCpuValue.TabIndex = 3;
            lblCpuValue.Text = "0.0%";
            // 
            // lblMemTitle
            // 
            lblMemTitle.AutoSize = true;
            lblMemTitle.Font = new Font("맑은 고딕", 8.5F);
            lblMemTitle.Location = new Point(310, 4);
            lblMemTitle.Name = "lblMemTitle";
            lblMemTitle.Size = new Size(71, 15);
            lblMemTitle.TabIndex = 4;
            lblMemTitle.Text = "Heap(Mem)";
            // 
            // pnlMemBarBg
            // 
            pnlMemBarBg.BackColor = Color.FromArgb(226, 232, 240);
            pnlMemBarBg.Controls.Add(pnlMemBarFill);
            pnlMemBarBg.Location = new Point(390, 7);
            pnlMemBarBg.Name = "pnlMemBarBg";
            pnlMemBarBg.Size = new Size(150, 10);
            pnlMemBarBg.TabIndex = 5;
            // 
            // pnlMemBarFill
            // 
            pnlMemBarFill.BackColor = Color.DodgerBlue;
            pnlMemBarFill.Location = new Point(0, 0);
            pnlMemBarFill.Name = "pnlMemBarFill";
            pnlMemBarFill.Size = new Size(0, 10);
            pnlMemBarFill.TabIndex = 0;
            // 
            // lblMemValue
            // 
            lblMemValue.AutoSize = true;
            lblMemValue.Font = new Font("Consolas", 9F);
            lblMemValue.Location = new Point(550, 4);
            lblMemValue.Name = "lblMemValue";
            lblMemValue.Size = new Size(35, 14);
            lblMemValue.TabIndex = 6;
            lblMemValue.Text = "0 MB";
            // 
            // lblActionTitle
            // 
            lblActionTitle.AutoSize = true;
            lblActionTitle.Font = new Font("맑은 고딕", 11F, FontStyle.Bold);
            lblActionTitle.ForeColor = Color.FromArgb(0, 102, 204);
            lblActionTitle.Location = new Point(10, 12);
            lblActionTitle.Name = "lblActionTitle";
            lblActionTitle.Size = new Size(191, 20);
            lblActionTitle.TabIndex = 0;
            lblActionTitle.Text = "🚀 서버 제어 및 구동 상태";
            // 
            // pnlLineButtons
            // 
            pnlLineButtons.BackColor = Color.FromArgb(226, 232, 240);
            pnlLineButtons.Location = new Point(12, 38);
            pnlLineButtons.Name = "pnlLineButtons";
            pnlLineButtons.Size = new Size(934, 1);
            pnlLineButtons.TabIndex = 6;
            // 
            // lblStatusBadge
            // 
            lblStatusBadge.BackColor = Color.FromArgb(255, 240, 240);
            lblStatusBadge.BorderStyle = BorderStyle.FixedSingle;
            lblStatusBadge.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            lblStatusBadge.ForeColor = Color.OrangeRed;
            lblStatusBadge.Location = new Point(12, 50);
            lblStatusBadge.Name = "lblStatusBadge";
            lblStatusBadge.Size = new Size(100, 31);
            lblStatusBadge.TabIndex = 4;
            lblStatusBadge.Text = "🔴 Stopped";
            lblStatusBadge.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnStart
            // 
            btnStart.BackColor = Color.FromArgb(0, 120, 215);
            btnStart.Cursor = Cursors.Hand;
            btnStart.FlatAppearance.BorderSize = 0;
            btnStart.FlatStyle = FlatStyle.Flat;
            btnStart.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            btnStart.ForeColor = Color.White;
            btnStart.Location = new Point(122, 49);
            btnStart.Name = "btnStart";
            btnStart.Size = new Size(120, 33);
            btnStart.TabIndex = 0;
            btnStart.Text = "▶ Start";
            btnStart.UseVisualStyleBackColor = false;
            btnStart.Click += btnStart_Click;
            // 
            // btnStop
            // 
            btnStop.BackColor = Color.White;
            btnStop.Cursor = Cursors.Hand;
            btnStop.Enabled = false;
            btnStop.FlatAppearance.BorderColor = Color.FromArgb(180, 180, 180);
            btnStop.FlatStyle = FlatStyle.Flat;
            btnStop.Font = new Font("맑은 고딕", 9.5F);
            btnStop.ForeColor = Color.FromArgb(64, 64, 64);
            btnStop.Location = new Point(252, 49);
            btnStop.Name = "btnStop";
            btnStop.Size = new Size(100, 33);
            btnStop.TabIndex = 1;
            btnStop.Text = "■ Stop";
            btnStop.UseVisualStyleBackColor = false;
            btnStop.Click += btnStop_Click;
            // 
            // btnRestart
            // 
            btnRestart.BackColor = Color.White;
            btnRestart.Cursor = Cursors.Hand;
            btnRestart.Enabled = false;
            btnRestart.FlatAppearance.BorderColor = Color.FromArgb(180, 180, 180);
            btnRestart.FlatStyle = FlatStyle.Flat;
            btnRestart.Font = new Font("맑은 고딕", 9.5F);
            btnRestart.ForeColor = Color.FromArgb(64, 64, 64);
            btnRestart.Location = new Point(362, 49);
            btnRestart.Name = "btnRestart";
            btnRestart.Size = new Size(100, 33);
            btnRestart.TabIndex = 2;
            btnRestart.Text = "🔄 Restart";
            btnRestart.UseVisualStyleBackColor = false;
            btnRestart.Click += btnRestart_Click;
            // 
            // btnForceKill
            // 
            btnForceKill.BackColor = Color.White;
            btnForceKill.Cursor = Cursors.Hand;
            btnForceKill.Enabled = false;
            btnForceKill.FlatAppearance.BorderColor = Color.OrangeRed;
            btnForceKill.FlatStyle = FlatStyle.Flat;
            btnForceKill.Font = new Font("맑은 고딕", 9.5F);
            btnForceKill.ForeColor = Color.OrangeRed;
            btnForceKill.Location = new Point(472, 49);
            btnForceKill.Name = "btnForceKill";
            btnForceKill.Size = new Size(100, 33);
            btnForceKill.TabIndex = 3;
            btnForceKill.Text = "Tree Kill";
            btnForceKill.UseVisualStyleBackColor = false;
            btnForceKill.Click += btnForceKill_Click;
            // 
            // btnRunXplatform
            // 
            btnRunXplatform.BackColor = Color.White;
            btnRunXplatform.Cursor = Cursors.Hand;
            btnRunXplatform.Enabled = false;
            btnRunXplatform.FlatAppearance.BorderColor = Color.Silver;
            btnRunXplatform.FlatStyle = FlatStyle.Flat;
            btnRunXplatform.Font = new Font("맑은 고딕", 9.5F);
            btnRunXplatform.ForeColor = Color.FromArgb(64, 64, 64);
            btnRunXplatform.Location = new Point(582, 49);
            btnRunXplatform.Name = "btnRunXplatform";
            btnRunXplatform.Size = new Size(218, 33);
            btnRunXplatform.TabIndex = 5;
            btnRunXplatform.Text = "🖥️ 화면(UI) 클라이언트 실행";
            btnRunXplatform.UseVisualStyleBackColor = false;
            btnRunXplatform.Click += btnRunXplatform_Click;
            // 
            // tmrMonitor
            // 
            tmrMonitor.Interval = 2000;
            tmrMonitor.Tick += tmrMonitor_Tick;
            // 
            // pnlMainLogs
            // 
            pnlMainLogs.BackColor = Color.FromArgb(248, 250, 252);
            pnlMainLogs.BorderStyle = BorderStyle.FixedSingle;
            pnlMainLogs.Controls.Add(tabLogs);
            pnlMainLogs.Dock = DockStyle.Fill;
            pnlMainLogs.Location = new Point(20, 251);
            pnlMainLogs.Name = "pnlMainLogs";
            pnlMainLogs.Padding = new Padding(10);
            pnlMainLogs.Size = new Size(960, 429);
            pnlMainLogs.TabIndex = 4;
            // 
            // tabLogs
            // 
            tabLogs.Controls.Add(tpConsole);
            tabLogs.Controls.Add(tpTracer);
            tabLogs.Dock = DockStyle.Fill;
            tabLogs.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            tabLogs.ItemSize = new Size(220, 32);
            tabLogs.Location = new Point(10, 10);
            tabLogs.Name = "tabLogs";
            tabLogs.SelectedIndex = 0;
            tabLogs.Size = new Size(938, 407);
            tabLogs.TabIndex = 0;
            // 
            // tpConsole
            // 
            tpConsole.Controls.Add(pnlStartLog);
            tpConsole.Controls.Add(liveSplitterControl2);
            tpConsole.Controls.Add(pnlStopLog);
            tpConsole.Location = new Point(4, 36);
            tpConsole.Name = "tpConsole";
            tpConsole.Padding = new Padding(3);
            tpConsole.Size = new Size(930, 367);
            tpConsole.TabIndex = 0;
            tpConsole.Text = "🖥️ 기본 콘솔 (Start / Stop) ";
            tpConsole.UseVisualStyleBackColor = true;
            // 
            // pnlStartLog
            // 
            pnlStartLog.Controls.Add(monacoStart);
            pnlStartLog.Controls.Add(pnlStartHeader);
            pnlStartLog.Dock = DockStyle.Fill;
            pnlStartLog.Location = new Point(3, 3);
            pnlStartLog.Name = "pnlStartLog";
            pnlStartLog.Size = new Size(924, 220);
            pnlStartLog.TabIndex = 2;
            // 
            // monacoStart
            // 
            monacoStart.Dock = DockStyle.Fill;
            monacoStart.IsReadOnly = true;
            monacoStart.Language = MonacoLanguage.log;
            monacoStart.LineNumbers = MonacoLineNumbers.off;
            monacoStart.Location = new Point(0, 30);
            monacoStart.MinimapEnabled = false;
            monacoStart.Name = "monacoStart";
            monacoStart.Size = new Size(924, 190);
            monacoStart.TabIndex = 0;
            // 
            // pnlStartHeader
            // 
            pnlStartHeader.BackColor = Color.FromArgb(240, 240, 240);
            pnlStartHeader.Controls.Add(chkScrollStart);
            pnlStartHeader.Controls.Add(btnClearStart);
            pnlStartHeader.Controls.Add(btnCopyStart);
            pnlStartHeader.Controls.Add(lblStart);
            pnlStartHeader.Dock = DockStyle.Top;
            pnlStartHeader.Location = new Point(0, 0);
            pnlStartHeader.Name = "pnlStartHeader";
            pnlStartHeader.Size = new Size(924, 30);
            pnlStartHeader.TabIndex = 0;
            // 
            // chkScrollStart
            // 
            chkScrollStart.Appearance = Appearance.Button;
            chkScrollStart.Checked = true;
            chkScrollStart.CheckState = CheckState.Checked;
            chkScrollStart.Cursor = Cursors.Hand;
            chkScrollStart.Dock = DockStyle.Right;
            chkScrollStart.FlatAppearance.BorderSize = 0;
            chkScrollStart.FlatAppearance.CheckedBackColor = Color.FromArgb(230, 240, 250);
            chkScrollStart.FlatStyle = FlatStyle.Flat;
            chkScrollStart.Font = new Font("맑은 고딕", 8.5F);
            chkScrollStart.ForeColor = Color.DimGray;
            chkScrollStart.Location = new Point(704, 0);
            chkScrollStart.Name = "chkScrollStart";
            chkScrollStart.Size = new Size(80, 30);
            chkScrollStart.TabIndex = 2;
            chkScrollStart.Text = "자동 스크롤";
            chkScrollStart.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClearStart
            // 
            btnClearStart.Cursor = Cursors.Hand;
            btnClearStart.Dock = DockStyle.Right;
            btnClearStart.FlatAppearance.BorderSize = 0;
            btnClearStart.FlatStyle = FlatStyle.Flat;
            btnClearStart.Font = new Font("맑은 고딕", 8.5F);
            btnClearStart.ForeColor = Color.DimGray;
            btnClearStart.Location = new Point(784, 0);
            btnClearStart.Name = "btnClearStart";
            btnClearStart.Size = new Size(70, 30);
            btnClearStart.TabIndex = 0;
            btnClearStart.Text = "비우기";
            btnClearStart.Click += btnClearStart_Click;
            // 
            // btnCopyStart
            // 
            btnCopyStart.Cursor = Cursors.Hand;
            btnCopyStart.Dock = DockStyle.Right;
            btnCopyStart.FlatAppearance.BorderSize = 0;
            btnCopyStart.FlatStyle = FlatStyle.Flat;
            btnCopyStart.Font = new Font("맑은 고딕", 8.5F);
            btnCopyStart.ForeColor = Color.DimGray;
            btnCopyStart.Location = new Point(854, 0);
            btnCopyStart.Name = "btnCopyStart";
            btnCopyStart.Size = new Size(70, 30);
            btnCopyStart.TabIndex = 1;
            btnCopyStart.Text = "복사";
            btnCopyStart.Click += btnCopyStart_Click;
            // 
            // lblStart
            // 
            lblStart.AutoSize = true;
            lblStart.Dock = DockStyle.Left;
            lblStart.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            lblStart.ForeColor = Color.FromArgb(0, 120, 215);
            lblStart.Location = new Point(0, 0);
            lblStart.Name = "lblStart";
            lblStart.Padding = new Padding(0, 5, 0, 0);
            lblStart.Size = new Size(207, 24);
            lblStart.TabIndex = 3;
            lblStart.Text = "🖥️ jeus.cmd 실시간 서버 로그";
            // 
            // liveSplitterControl2
            // 
            liveSplitterControl2.BackColor = Color.FromArgb(240, 240, 240);
            liveSplitterControl2.Dock = DockStyle.Bottom;
            liveSplitterControl2.Location = new Point(3, 223);
            liveSplitterControl2.Name = "liveSplitterControl2";
            liveSplitterControl2.Orientation = SplitterOrientation.Horizontal;
            liveSplitterControl2.ReverseDirection = true;
            liveSplitterControl2.Size = new Size(924, 8);
            liveSplitterControl2.TabIndex = 0;
            liveSplitterControl2.TargetControl = pnlStopLog;
            liveSplitterControl2.Text = "liveSplitterControl2";
            // 
            // pnlStopLog
            // 
            pnlStopLog.Controls.Add(monacoStop);
            pnlStopLog.Controls.Add(pnlStopHeader);
            pnlStopLog.Dock = DockStyle.Bottom;
            pnlStopLog.Location = new Point(3, 231);
            pnlStopLog.Name = "pnlStopLog";
            pnlStopLog.Size = new Size(924, 133);
            pnlStopLog.TabIndex = 0;
            // 
            // monacoStop
            // 
            monacoStop.Dock = DockStyle.Fill;
            monacoStop.IsReadOnly = true;
            monacoStop.Language = MonacoLanguage.log;
            monacoStop.LineNumbers = MonacoLineNumbers.off;
            monacoStop.Location = new Point(0, 30);
            monacoStop.MinimapEnabled = false;
            monacoStop.Name = "monacoStop";
            monacoStop.Size = new Size(924, 103);
            monacoStop.TabIndex = 0;
            // 
            // pnlStopHeader
            // 
            pnlStopHeader.BackColor = Color.FromArgb(240, 240, 240);
            pnlStopHeader.Controls.Add(chkScrollStop);
            pnlStopHeader.Controls.Add(btnClearStop);
            pnlStopHeader.Controls.Add(btnCopyStop);
            pnlStopHeader.Controls.Add(lblStop);
            pnlStopHeader.Dock = DockStyle.Top;
            pnlStopHeader.Location = new Point(0, 0);
            pnlStopHeader.Name = "pnlStopHeader";
            pnlStopHeader.Size = new Size(924, 30);
            pnlStopHeader.TabIndex = 0;
            // 
            // chkScrollStop
            // 
            chkScrollStop.Appearance = Appearance.Button;
            chkScrollStop.Checked = true;
            chkScrollStop.CheckState = CheckState.Checked;
            chkScrollStop.Cursor = Cursors.Hand;
            chkScrollStop.Dock = DockStyle.Right;
            chkScrollStop.FlatAppearance.BorderSize = 0;
            chkScrollStop.FlatAppearance.CheckedBackColor = Color.FromArgb(230, 240, 250);
            chkScrollStop.FlatStyle = FlatStyle.Flat;
            chkScrollStop.Font = new Font("맑은 고딕", 8.5F);
            chkScrollStop.ForeColor = Color.DimGray;
            chkScrollStop.Location = new Point(704, 0);
            chkScrollStop.Name = "chkScrollStop";
            chkScrollStop.Size = new Size(80, 30);
            chkScrollStop.TabIndex = 2;
            chkScrollStop.Text = "자동 스크롤";
            chkScrollStop.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClearStop
            // 
            btnClearStop.Cursor = Cursors.Hand;
            btnClearStop.Dock = DockStyle.Right;
            btnClearStop.FlatAppearance.BorderSize = 0;
            btnClearStop.FlatStyle = FlatStyle.Flat;
            btnClearStop.Font = new Font("맑은 고딕", 8.5F);
            btnClearStop.ForeColor = Color.DimGray;
            btnClearStop.Location = new Point(784, 0);
            btnClearStop.Name = "btnClearStop";
            btnClearStop.Size = new Size(70, 30);
            btnClearStop.TabIndex = 0;
            btnClearStop.Text = "비우기";
            btnClearStop.Click += btnClearStop_Click;
            // 
            // btnCopyStop
            // 
            btnCopyStop.Cursor = Cursors.Hand;
            btnCopyStop.Dock = DockStyle.Right;
            btnCopyStop.FlatAppearance.BorderSize = 0;
            btnCopyStop.FlatStyle = FlatStyle.Flat;
            btnCopyStop.Font = new Font("맑은 고딕", 8.5F);
            btnCopyStop.ForeColor = Color.DimGray;
            btnCopyStop.Location = new Point(854, 0);
            btnCopyStop.Name = "btnCopyStop";
            btnCopyStop.Size = new Size(70, 30);
            btnCopyStop.TabIndex = 1;
            btnCopyStop.Text = "복사";
            btnCopyStop.Click += btnCopyStop_Click;
            // 
            // lblStop
            // 
            lblStop.AutoSize = true;
            lblStop.Dock = DockStyle.Left;
            lblStop.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            lblStop.ForeColor = Color.DimGray;
            lblStop.Location = new Point(0, 0);
            lblStop.Name = "lblStop";
            lblStop.Padding = new Padding(0, 5, 0, 0);
            lblStop.Size = new Size(255, 24);
            lblStop.TabIndex = 3;
            lblStop.Text = "🧹 jdown.cmd 및 프로세스 정리 로그";
            // 
            // tpTracer
            // 
            tpTracer.Controls.Add(pnlTracerLog);
            tpTracer.Location = new Point(4, 36);
            tpTracer.Name = "tpTracer";
            tpTracer.Padding = new Padding(3);
            tpTracer.Size = new Size(930, 367);
            tpTracer.TabIndex = 1;
            tpTracer.Text = "🔍 스마트 트레이서 (SQL / 에러) ";
            tpTracer.UseVisualStyleBackColor = true;
            // 
            // pnlTracerLog
            // 
            pnlTracerLog.Controls.Add(monacoTracer);
            pnlTracerLog.Controls.Add(pnlTracerHeader);
            pnlTracerLog.Dock = DockStyle.Fill;
            pnlTracerLog.Location = new Point(3, 3);
            pnlTracerLog.Name = "pnlTracerLog";
            pnlTracerLog.Size = new Size(924, 361);
            pnlTracerLog.TabIndex = 0;
            // 
            // monacoTracer
            // 
            monacoTracer.Dock = DockStyle.Fill;
            monacoTracer.IsReadOnly = true;
            monacoTracer.Location = new Point(0, 30);
            monacoTracer.Name = "monacoTracer";
            monacoTracer.Size = new Size(924, 331);
            monacoTracer.TabIndex = 1;
            // 
            // pnlTracerHeader
            // 
            pnlTracerHeader.BackColor = Color.FromArgb(240, 240, 240);
            pnlTracerHeader.Controls.Add(chkScrollTracer);
            pnlTracerHeader.Controls.Add(btnClearTracer);
            pnlTracerHeader.Controls.Add(btnCopyTracer);
            pnlTracerHeader.Controls.Add(lblTracer);
            pnlTracerHeader.Dock = DockStyle.Top;
            pnlTracerHeader.Location = new Point(0, 0);
            pnlTracerHeader.Name = "pnlTracerHeader";
            pnlTracerHeader.Size = new Size(924, 30);
            pnlTracerHeader.TabIndex = 0;
            // 
            // chkScrollTracer
            // 
            chkScrollTracer.Appearance = Appearance.Button;
            chkScrollTracer.Checked = true;
            chkScrollTracer.CheckState = CheckState.Checked;
            chkScrollTracer.Cursor = Cursors.Hand;
            chkScrollTracer.Dock = DockStyle.Right;
            chkScrollTracer.FlatAppearance.BorderSize = 0;
            chkScrollTracer.FlatAppearance.CheckedBackColor = Color.FromArgb(230, 240, 250);
            chkScrollTracer.FlatStyle = FlatStyle.Flat;
            chkScrollTracer.Font = new Font("맑은 고딕", 8.5F);
            chkScrollTracer.ForeColor = Color.DimGray;
            chkScrollTracer.Location = new Point(704, 0);
            chkScrollTracer.Name = "chkScrollTracer";
            chkScrollTracer.Size = new Size(80, 30);
            chkScrollTracer.TabIndex = 2;
            chkScrollTracer.Text = "자동 스크롤";
            chkScrollTracer.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClearTracer
            // 
            btnClearTracer.Cursor = Cursors.Hand;
            btnClearTracer.Dock = DockStyle.Right;
            btnClearTracer.FlatAppearance.BorderSize = 0;
            btnClearTracer.FlatStyle = FlatStyle.Flat;
            btnClearTracer.Font = new Font("맑은 고딕", 8.5F);
            btnClearTracer.ForeColor = Color.DimGray;
            btnClearTracer.Location = new Point(784, 0);
            btnClearTracer.Name = "btnClearTracer";
            btnClearTracer.Size = new Size(70, 30);
            btnClearTracer.TabIndex = 0;
            btnClearTracer.Text = "비우기";
            btnClearTracer.Click += btnClearTracer_Click;
            // 
            // btnCopyTracer
            // 
            btnCopyTracer.Cursor = Cursors.Hand;
            btnCopyTracer.Dock = DockStyle.Right;
            btnCopyTracer.FlatAppearance.BorderSize = 0;
            btnCopyTracer.FlatStyle = FlatStyle.Flat;
            btnCopyTracer.Font = new Font("맑은 고딕", 8.5F);
            btnCopyTracer.ForeColor = Color.DimGray;
            btnCopyTracer.Location = new Point(854, 0);
            btnCopyTracer.Name = "btnCopyTracer";
            btnCopyTracer.Size = new Size(70, 30);
            btnCopyTracer.TabIndex = 1;
            btnCopyTracer.Text = "복사";
            btnCopyTracer.Click += btnCopyTracer_Click;
            // 
            // lblTracer
            // 
            lblTracer.AutoSize = true;
            lblTracer.Dock = DockStyle.Left;
            lblTracer.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            lblTracer.ForeColor = Color.FromArgb(0, 120, 215);
            lblTracer.Location = new Point(0, 0);
            lblTracer.Name = "lblTracer";
            lblTracer.Padding = new Padding(0, 5, 0, 0);
            lblTracer.Size = new Size(250, 24);
            lblTracer.TabIndex = 3;
            lblTracer.Text = "🔍 순수 SQL 쿼리 및 Exception 추출";
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(pnlButtons);
            pnlTop.Controls.Add(pnlSpacer1);
            pnlTop.Controls.Add(pnlPath);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new Point(20, 20);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(960, 216);
            pnlTop.TabIndex = 8;
            // 
            // liveSplitterControl1
            // 
            liveSplitterControl1.BackColor = Color.White;
            liveSplitterControl1.Dock = DockStyle.Top;
            liveSplitterControl1.Location = new Point(20, 236);
            liveSplitterControl1.Name = "liveSplitterControl1";
            liveSplitterControl1.Orientation = SplitterOrientation.Horizontal;
            liveSplitterControl1.Size = new Size(960, 15);
            liveSplitterControl1.TabIndex = 0;
            liveSplitterControl1.TargetControl = pnlTop;
            liveSplitterControl1.Text = "liveSplitterControl1";
            // 
            // UcJeusManager
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(pnlMainLogs);
            Controls.Add(liveSplitterControl1);
            Controls.Add(pnlTop);
            Name = "UcJeusManager";
            Padding = new Padding(20);
            Size = new Size(1000, 700);
            Load += UcJeusManager_Load;
            pnlPath.ResumeLayout(false);
            pnlPath.PerformLayout();
            menuLicense.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            pnlButtons.PerformLayout();
            pnlDashboard.ResumeLayout(false);
            pnlDashboard.PerformLayout();
            pnlCpuBarBg.ResumeLayout(false);
            pnlMemBarBg.ResumeLayout(false);
            pnlMainLogs.ResumeLayout(false);
            tabLogs.ResumeLayout(false);
            tpConsole.ResumeLayout(false);
            pnlStartLog.ResumeLayout(false);
            pnlStartHeader.ResumeLayout(false);
            pnlStartHeader.PerformLayout();
            pnlStopLog.ResumeLayout(false);
            pnlStopHeader.ResumeLayout(false);
            pnlStopHeader.PerformLayout();
            tpTracer.ResumeLayout(false);
            pnlTracerLog.ResumeLayout(false);
            pnlTracerHeader.ResumeLayout(false);
            pnlTracerHeader.PerformLayout();
            pnlTop.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
