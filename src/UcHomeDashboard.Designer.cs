namespace JeusManager
{
    partial class UcHomeDashboard
    {
        private System.ComponentModel.IContainer? components = null;

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblGreeting;
        private System.Windows.Forms.Label lblTime;
        
        private System.Windows.Forms.Panel pnlTopCards;
        
        private System.Windows.Forms.Panel pnlServerCard;
        private System.Windows.Forms.Label lblServerCardTitle;
        private System.Windows.Forms.Label lblServerStatus;
        private System.Windows.Forms.Label lblUptime;
        private System.Windows.Forms.PictureBox pbServerIcon;

        private System.Windows.Forms.Panel pnlSpacerCard;

        private System.Windows.Forms.Panel pnlStatsCard;
        private System.Windows.Forms.Label lblStatsTitle;
        private System.Windows.Forms.Panel pnlChart;

        private System.Windows.Forms.Panel pnlBottomCard;
        private System.Windows.Forms.Label lblRecentTitle;
        private System.Windows.Forms.DataGridView dgvRecent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProject;

        private System.Windows.Forms.Timer tmrClock;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblGreeting = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            
            this.pnlTopCards = new System.Windows.Forms.Panel();
            
            // 좌측 카드
            this.pnlServerCard = new System.Windows.Forms.Panel();
            this.lblServerCardTitle = new System.Windows.Forms.Label();
            this.pbServerIcon = new System.Windows.Forms.PictureBox();
            this.lblServerStatus = new System.Windows.Forms.Label();
            this.lblUptime = new System.Windows.Forms.Label();
            
            // 중앙 여백 카드
            this.pnlSpacerCard = new System.Windows.Forms.Panel();
            
            // 우측 카드
            this.pnlStatsCard = new System.Windows.Forms.Panel();
            this.lblStatsTitle = new System.Windows.Forms.Label();
            this.pnlChart = new System.Windows.Forms.Panel();
            
            // 하단 카드
            this.pnlBottomCard = new System.Windows.Forms.Panel();
            this.lblRecentTitle = new System.Windows.Forms.Label();
            this.dgvRecent = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            
            this.tmrClock = new System.Windows.Forms.Timer(this.components);

            this.pnlHeader.SuspendLayout();
            this.pnlTopCards.SuspendLayout();
            this.pnlServerCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIcon)).BeginInit();
            this.pnlStatsCard.SuspendLayout();
            this.pnlBottomCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecent)).BeginInit();
            this.SuspendLayout();

            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTime);
            this.pnlHeader.Controls.Add(this.lblGreeting);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(20, 20);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(960, 60);
            this.pnlHeader.TabIndex = 0;

            // 
            // lblGreeting
            // 
            this.lblGreeting.AutoSize = true;
            this.lblGreeting.Font = new System.Drawing.Font("맑은 고딕", 16F, System.Drawing.FontStyle.Bold);
            this.lblGreeting.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.lblGreeting.Location = new System.Drawing.Point(0, 10);
            this.lblGreeting.Name = "lblGreeting";
            this.lblGreeting.Size = new System.Drawing.Size(370, 30);
            this.lblGreeting.TabIndex = 0;
            this.lblGreeting.Text = "👋 환영합니다! 오늘의 개발 현황입니다.";

            // 
            // lblTime
            // 
            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblTime.Font = new System.Drawing.Font("Consolas", 14F, System.Drawing.FontStyle.Bold);
            this.lblTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblTime.Location = new System.Drawing.Point(650, 15);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(310, 30);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "2026-09-29 14:30:00";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // pnlTopCards
            // 
            this.pnlTopCards.Controls.Add(this.pnlStatsCard);
            this.pnlTopCards.Controls.Add(this.pnlSpacerCard);
            this.pnlTopCards.Controls.Add(this.pnlServerCard);
            this.pnlTopCards.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopCards.Location = new System.Drawing.Point(20, 80);
            this.pnlTopCards.Name = "pnlTopCards";
            this.pnlTopCards.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.pnlTopCards.Size = new System.Drawing.Size(960, 220);
            this.pnlTopCards.TabIndex = 1;

            // 
            // pnlServerCard
            // 
            this.pnlServerCard.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.pnlServerCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlServerCard.Controls.Add(this.lblServerStatus);
            this.pnlServerCard.Controls.Add(this.lblUptime);
            this.pnlServerCard.Controls.Add(this.pbServerIcon);
            this.pnlServerCard.Controls.Add(this.lblServerCardTitle);
            this.pnlServerCard.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlServerCard.Location = new System.Drawing.Point(0, 10);
            this.pnlServerCard.Name = "pnlServerCard";
            this.pnlServerCard.Size = new System.Drawing.Size(350, 200);
            this.pnlServerCard.TabIndex = 0;

            // 
            // lblServerCardTitle
            // 
            this.lblServerCardTitle.AutoSize = true;
            this.lblServerCardTitle.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.lblServerCardTitle.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblServerCardTitle.Location = new System.Drawing.Point(15, 15);
            this.lblServerCardTitle.Name = "lblServerCardTitle";
            this.lblServerCardTitle.Text = "🚀 JEUS 서버 가동 상태";

            // 
            // pbServerIcon
            // 
            this.pbServerIcon.Location = new System.Drawing.Point(20, 60);
            this.pbServerIcon.Size = new System.Drawing.Size(80, 80);
            this.pbServerIcon.Paint += new System.Windows.Forms.PaintEventHandler(this.pbServerIcon_Paint);

            // 
            // lblServerStatus
            // 
            this.lblServerStatus.AutoSize = true;
            this.lblServerStatus.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold);
            this.lblServerStatus.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblServerStatus.Location = new System.Drawing.Point(115, 70);
            this.lblServerStatus.Text = "OFFLINE";

            // 
            // lblUptime
            // 
            this.lblUptime.AutoSize = true;
            this.lblUptime.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Regular);
            this.lblUptime.ForeColor = System.Drawing.Color.DimGray;
            this.lblUptime.Location = new System.Drawing.Point(115, 105);
            this.lblUptime.Text = "누적 가동 시간: 00:00:00";

            // 
            // pnlSpacerCard
            // 
            this.pnlSpacerCard.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpacerCard.Location = new System.Drawing.Point(350, 10);
            this.pnlSpacerCard.Size = new System.Drawing.Size(20, 200);

            // 
            // pnlStatsCard
            // 
            this.pnlStatsCard.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.pnlStatsCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStatsCard.Controls.Add(this.pnlChart);
            this.pnlStatsCard.Controls.Add(this.lblStatsTitle);
            this.pnlStatsCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStatsCard.Location = new System.Drawing.Point(370, 10);
            this.pnlStatsCard.Name = "pnlStatsCard";
            this.pnlStatsCard.Size = new System.Drawing.Size(590, 200);
            this.pnlStatsCard.TabIndex = 2;

            // 
            // lblStatsTitle
            // 
            this.lblStatsTitle.AutoSize = true;
            this.lblStatsTitle.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.lblStatsTitle.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblStatsTitle.Location = new System.Drawing.Point(15, 15);
            this.lblStatsTitle.Name = "lblStatsTitle";
            this.lblStatsTitle.Text = "📊 최근 7일 빌드 통계 (성공/실패)";

            // 
            // pnlChart
            // 
            this.pnlChart.Location = new System.Drawing.Point(20, 50);
            this.pnlChart.Size = new System.Drawing.Size(550, 130);
            this.pnlChart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlChart.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlChart_Paint);

            // 
            // pnlBottomCard
            // 
            this.pnlBottomCard.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.pnlBottomCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottomCard.Controls.Add(this.dgvRecent);
            this.pnlBottomCard.Controls.Add(this.lblRecentTitle);
            this.pnlBottomCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottomCard.Location = new System.Drawing.Point(20, 300);
            this.pnlBottomCard.Name = "pnlBottomCard";
            this.pnlBottomCard.Padding = new System.Windows.Forms.Padding(15);
            this.pnlBottomCard.Size = new System.Drawing.Size(960, 380);
            this.pnlBottomCard.TabIndex = 2;

            // 
            // lblRecentTitle
            // 
            this.lblRecentTitle.AutoSize = true;
            this.lblRecentTitle.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.lblRecentTitle.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblRecentTitle.Location = new System.Drawing.Point(15, 15);
            this.lblRecentTitle.Name = "lblRecentTitle";
            this.lblRecentTitle.Text = "🕒 최근 작업한 프로젝트 (더블클릭 시 빌드 탭으로 즉각 이동)";

            // 
            // dgvRecent
            // 
            this.dgvRecent.AllowUserToAddRows = false;
            this.dgvRecent.AllowUserToDeleteRows = false;
            this.dgvRecent.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { BackColor = System.Drawing.Color.WhiteSmoke };
            this.dgvRecent.BackgroundColor = System.Drawing.Color.White;
            this.dgvRecent.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.SystemColors.Control,
                Font = new System.Drawing.Font("맑은 고딕", 9.5F),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText
            };
            this.dgvRecent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDate, this.colType, this.colProject });
            this.dgvRecent.Location = new System.Drawing.Point(15, 45);
            this.dgvRecent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvRecent.Name = "dgvRecent";
            this.dgvRecent.ReadOnly = true;
            this.dgvRecent.RowHeadersVisible = false;
            this.dgvRecent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecent.Size = new System.Drawing.Size(928, 318);
            this.dgvRecent.TabIndex = 1;

            // 
            // colDate, colType, colProject
            // 
            this.colDate.HeaderText = "작업 일시";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 150;
            // 
            this.colType.HeaderText = "모듈 분류";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.Width = 120;
            // 
            this.colProject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProject.HeaderText = "프로젝트 물리 경로";
            this.colProject.Name = "colProject";
            this.colProject.ReadOnly = true;

            // 
            // tmrClock
            // 
            this.tmrClock.Enabled = true;
            this.tmrClock.Interval = 1000;
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);

            // 
            // UcHomeDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBottomCard);
            this.Controls.Add(this.pnlTopCards);
            this.Controls.Add(this.pnlHeader);
            this.Name = "UcHomeDashboard";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.Size = new System.Drawing.Size(1000, 700);
            this.Load += new System.EventHandler(this.UcHomeDashboard_Load);
            
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlTopCards.ResumeLayout(false);
            this.pnlServerCard.ResumeLayout(false);
            this.pnlServerCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerIcon)).EndInit();
            this.pnlStatsCard.ResumeLayout(false);
            this.pnlStatsCard.PerformLayout();
            this.pnlBottomCard.ResumeLayout(false);
            this.pnlBottomCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecent)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
