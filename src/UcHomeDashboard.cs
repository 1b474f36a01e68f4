/*
 * Shows a home dashboard with server status, a seven-day build chart and a list of recent
 * projects. RefreshDashboardData loads stats and recent rows from BuildHistoryManager into cached
 * arrays and the grid, then invalidates the chart so pnlChart_Paint redraws from those arrays.
 * UpdateServerStatus sets the running flag and start time. The one-second timer reads them to show
 * uptime, and the icon painter reads the flag to pick its colours. Data is refreshed on load and
 * again whenever the control becomes visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace JeusManager
{
    public partial class UcHomeDashboard : UserControl
    {
        /// <summary>
        /// Read by the timer tick and the icon painter; only UpdateServerStatus changes it.
        /// </summary>
        private bool _isServerRunning = false;
        
        // 통계 데이터 캐싱
        private int[] _successStats = new int[7];
        /// <summary>
        /// The chart painter reads indices 0 to 6 of these three arrays, so any replacement must
        /// hold at least seven entries.
        /// </summary>
        private int[] _failStats = new int[7];
        private string[] _days = new string[7];
        /// <summary>
        /// MinValue means no start time is recorded; uptime is shown only when this is set and the
        /// server is running.
        /// </summary>
        private DateTime _serverStartTime = DateTime.MinValue;

        public UcHomeDashboard()
        {
            // InitializeComponent creates dgvRecent, so it must run before the handler is attached
            // below.
            this.InitializeComponent();

            // 최근 내역 더블 클릭 시 즉각 해당 프로젝트 빌드 탭으로 일타쌍피 이동
            dgvRecent.CellDoubleClick += DgvRecent_CellDoubleClick;
        }

        private void UcHomeDashboard_Load(object? sender, EventArgs e)
        {
            this.RefreshDashboardData();
            // Runs one tick at once so the clock label replaces its designer text without waiting
            // a full second.
            this.tmrClock_Tick(null, EventArgs.Empty);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Reloads each time the control is shown, so returning to the dashboard picks up new
            // build history.
            if (this.Visible) RefreshDashboardData();
        }

        public void RefreshDashboardData()
        {
            // 1. 7일간 통계 수치 취득 및 그래픽 차트 화면 갱신
            var stats = BuildHistoryManager.GetLast7DaysStats();
            _successStats = stats.Item1;
            _failStats = stats.Item2;
            _days = stats.Item3;
            pnlChart.Invalidate(); // 화면 다시 그리기 신호 요청

            // 2. 최근 작업 프로젝트 내역 구성 및 표 로딩
            dgvRecent.Rows.Clear();
            // Entries with fewer than three fields are skipped; each kept entry fills the date,
            // type and project columns in that order.
            var recents = BuildHistoryManager.GetRecentProjects();
            foreach (var item in recents)
            {
                if (item.Length >= 3)
                {
                    int idx = dgvRecent.Rows.Add(item[0], item[1], item[2]);
                    dgvRecent.Rows[idx].DefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
                }
            }
        }

        private void DgvRecent_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks report RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            
            // Reads column 1 of the clicked row; an empty cell gives an empty string rather than
            // null.
            string projectPath = dgvRecent.Rows[e.RowIndex].Cells[1].Value?.ToString() ?? "";
            
            // 💡 부모 폼을 JeusSeverManagerForm으로 캐스팅하여 확실한 빌더 탭 자동 전환
            if (this.ParentForm is JeusSeverManagerForm mainForm)
            {
                // Nothing happens if the control is not hosted in that form.
                mainForm.NavigateToBuilderTab(projectPath);
            }
        }

        // ====================================================================
        // 서버 상태 및 실시간 가동 시간(Uptime) 타이머 갱신
        // ====================================================================
        private void tmrClock_Tick(object? sender, EventArgs e)
        {
            lblTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            if (_isServerRunning && _serverStartTime != DateTime.MinValue)
            {
                TimeSpan span = DateTime.Now - _serverStartTime;
                // Hours come from TotalHours so they run past 24: 26 h 5 min 3 s shows as
                // 26:05:03.
                lblUptime.Text = $"현재 가동 시간: {(int)span.TotalHours:D2}:{span.Minutes:D2}:{span.Seconds:D2}";
            }
        }

        public void UpdateServerStatus(bool isRunning)
        {
            // Calls from background threads are re-run on the UI thread before any label is
            // touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateServerStatus(isRunning)));
                return;
            }

            _isServerRunning = isRunning;
            if (isRunning)
            {
                // Repeated true calls keep the first start time so uptime keeps counting; a false
                // call clears it, and the next start counts from zero.
                if (_serverStartTime == DateTime.MinValue) _serverStartTime = DateTime.Now;
                lblServerStatus.Text = "ONLINE";
                lblServerStatus.ForeColor = Color.MediumSeaGreen;
            }
            else
            {
                _serverStartTime = DateTime.MinValue;
                lblServerStatus.Text = "OFFLINE";
                lblServerStatus.ForeColor = Color.OrangeRed;
                lblUptime.Text = "서버가 중지되어 있습니다.";
            }
            // Repaints the icon so its colour follows the new state.
            pbServerIcon.Invalidate();
        }

        // ====================================================================
        // 서버 동그라미 아이콘 그래픽 페인팅 (초록불/빨간불)
        // ====================================================================
        private void pbServerIcon_Paint(object? sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Color circleColor = _isServerRunning ? Color.MediumSeaGreen : Color.LightCoral;
            
            // Draws three circles inside the 80 by 80 box: a translucent halo, a solid core, and a
            // small white highlight.
            using (SolidBrush glowBrush = new SolidBrush(_isServerRunning ? Color.FromArgb(60, Color.MediumSeaGreen) : Color.FromArgb(60, Color.LightCoral)))
            {
                g.FillEllipse(glowBrush, 5, 5, 70, 70);
            }
            using (SolidBrush coreBrush = new SolidBrush(circleColor))
            {
                g.FillEllipse(coreBrush, 15, 15, 50, 50);
            }
            using (SolidBrush reflectBrush = new SolidBrush(Color.FromArgb(100, Color.White)))
            {
                g.FillEllipse(reflectBrush, 25, 20, 15, 10);
            }
        }

        // ====================================================================
        // 빌드 통계 차트 막대 그래프 페인팅 (성공/실패 스택 차트)
        // ====================================================================
        private void pnlChart_Paint(object? sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int w = pnlChart.Width;
            int h = pnlChart.Height;
            int barW = 30;
            // Seven 30-pixel bars share the width with eight equal gaps; at 550 pixels the gap is
            // (550-210)/8 = 42, so bars start at x 42, 114, 186 and so on.
            int gap = (w - (barW * 7)) / 8;

            // Starts at 1 so a week with no builds does not divide by zero.
            int maxStack = 1;
            for (int i = 0; i < 7; i++)
            {
                if ((_successStats[i] + _failStats[i]) > maxStack)
                    maxStack = _successStats[i] + _failStats[i];
            }

            using (Pen axisPen = new Pen(Color.LightGray, 2))
            {
                // The baseline sits 20 pixels above the bottom to leave room for the day labels.
                g.DrawLine(axisPen, 0, h - 20, w, h - 20);
            }

            for (int i = 0; i < 7; i++)
            {
                int x = gap + i * (barW + gap);
                // Bars scale to h-40 pixels; at height 130 with 3 successes, 1 failure and a
                // maximum of 4, the heights are 67 and 22 after truncation.
                int sSuccessH = (int)((double)_successStats[i] / maxStack * (h - 40));
                int sFailH = (int)((double)_failStats[i] / maxStack * (h - 40));

                if (sSuccessH > 0)
                {
                    Rectangle r = new Rectangle(x, h - 20 - sSuccessH, barW, sSuccessH);
                    using (LinearGradientBrush grad = new LinearGradientBrush(r, Color.LightSkyBlue, Color.DodgerBlue, 90f))
                    {
                        g.FillRectangle(grad, r);
                    }
                }

                if (sFailH > 0)
                {
                    // The failure segment is stacked directly on top of the success segment.
                    Rectangle r = new Rectangle(x, h - 20 - sSuccessH - sFailH, barW, sFailH);
                    using (LinearGradientBrush grad = new LinearGradientBrush(r, Color.LightCoral, Color.OrangeRed, 90f))
                    {
                        g.FillRectangle(grad, r);
                    }
                }

                using (Font labelFont = new Font("맑은 고딕", 8.5f))
                using (SolidBrush textBrush = new SolidBrush(Color.DimGray))
                {
                    SizeF size = g.MeasureString(_days[i], labelFont);
                    // Centres the day label under its bar.
                    g.DrawString(_days[i], labelFont, textBrush, x + (barW / 2) - (size.Width / 2), h - 15);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the clock timer, so disposing it stops the ticks.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
