namespace JeusManager
{
    partial class UcHelp
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label lblTitleHelp;
        private System.Windows.Forms.Panel pnlLineHelp;
        private System.Windows.Forms.Panel pnlSpacerHelp;
        private MonacoEditorView monacoHelp;

        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Label lblTitleHistory;
        private System.Windows.Forms.Panel pnlLineHistory;
        private System.Windows.Forms.Panel pnlSpacerHistory;
        private MonacoEditorView monacoHistory;
        private LiveSplitterControl liveSplitterControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.monacoHelp = new JeusManager.MonacoEditorView();
            this.pnlSpacerHelp = new System.Windows.Forms.Panel();
            this.pnlLineHelp = new System.Windows.Forms.Panel();
            this.lblTitleHelp = new System.Windows.Forms.Label();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.monacoHistory = new JeusManager.MonacoEditorView();
            this.pnlSpacerHistory = new System.Windows.Forms.Panel();
            this.pnlLineHistory = new System.Windows.Forms.Panel();
            this.lblTitleHistory = new System.Windows.Forms.Label();
            this.liveSplitterControl1 = new JeusManager.LiveSplitterControl();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.pnlLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLeft.Controls.Add(this.monacoHelp);
            this.pnlLeft.Controls.Add(this.pnlSpacerHelp);
            this.pnlLeft.Controls.Add(this.pnlLineHelp);
            this.pnlLeft.Controls.Add(this.lblTitleHelp);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(20, 20);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(15);
            this.pnlLeft.Size = new System.Drawing.Size(550, 660);
            this.pnlLeft.TabIndex = 0;
            // 
            // monacoHelp
            // 
            this.monacoHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monacoHelp.EditorText = "";
            this.monacoHelp.FontSize = 13;
            this.monacoHelp.IsReadOnly = true;
            this.monacoHelp.Language = JeusManager.MonacoLanguage.markdown;
            this.monacoHelp.LineNumbers = JeusManager.MonacoLineNumbers.off;
            this.monacoHelp.Location = new System.Drawing.Point(15, 61);
            this.monacoHelp.MinimapEnabled = false;
            this.monacoHelp.Name = "monacoHelp";
            this.monacoHelp.Size = new System.Drawing.Size(518, 582);
            this.monacoHelp.TabIndex = 2;
            this.monacoHelp.WordWrap = true;
            //
            // pnlSpacerHelp
            // 
            this.pnlSpacerHelp.BackColor = System.Drawing.Color.Transparent;
            this.pnlSpacerHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacerHelp.Location = new System.Drawing.Point(15, 51);
            this.pnlSpacerHelp.Name = "pnlSpacerHelp";
            this.pnlSpacerHelp.Size = new System.Drawing.Size(518, 10);
            this.pnlSpacerHelp.TabIndex = 4;
            // 
            // pnlLineHelp
            // 
            this.pnlLineHelp.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
            this.pnlLineHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLineHelp.Location = new System.Drawing.Point(15, 50);
            this.pnlLineHelp.Name = "pnlLineHelp";
            this.pnlLineHelp.Size = new System.Drawing.Size(518, 1);
            this.pnlLineHelp.TabIndex = 3;
            // 
            // lblTitleHelp
            // 
            this.lblTitleHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleHelp.Font = new System.Drawing.Font("맑은 고딕", 11.5F, System.Drawing.FontStyle.Bold);
            this.lblTitleHelp.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.lblTitleHelp.Location = new System.Drawing.Point(15, 15);
            this.lblTitleHelp.Name = "lblTitleHelp";
            this.lblTitleHelp.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblTitleHelp.Size = new System.Drawing.Size(518, 35);
            this.lblTitleHelp.TabIndex = 1;
            this.lblTitleHelp.Text = "📖 통합 시스템 관리기 아키텍처 가이드";
            this.lblTitleHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.pnlRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRight.Controls.Add(this.monacoHistory);
            this.pnlRight.Controls.Add(this.pnlSpacerHistory);
            this.pnlRight.Controls.Add(this.pnlLineHistory);
            this.pnlRight.Controls.Add(this.lblTitleHistory);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(580, 20);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(15);
            this.pnlRight.Size = new System.Drawing.Size(400, 660);
            this.pnlRight.TabIndex = 2;
            // 
            // monacoHistory
            // 
            this.monacoHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monacoHistory.EditorText = "";
            this.monacoHistory.FontSize = 13;
            this.monacoHistory.IsReadOnly = true;
            this.monacoHistory.Language = JeusManager.MonacoLanguage.markdown;
            this.monacoHistory.LineNumbers = JeusManager.MonacoLineNumbers.off;
            this.monacoHistory.Location = new System.Drawing.Point(15, 61);
            this.monacoHistory.MinimapEnabled = false;
            this.monacoHistory.Name = "monacoHistory";
            this.monacoHistory.Size = new System.Drawing.Size(368, 582);
            this.monacoHistory.TabIndex = 3;
            this.monacoHistory.WordWrap = true;
            //
            // pnlSpacerHistory
            // 
            this.pnlSpacerHistory.BackColor = System.Drawing.Color.Transparent;
            this.pnlSpacerHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacerHistory.Location = new System.Drawing.Point(15, 51);
            this.pnlSpacerHistory.Name = "pnlSpacerHistory";
            this.pnlSpacerHistory.Size = new System.Drawing.Size(368, 10);
            this.pnlSpacerHistory.TabIndex = 5;
            // 
            // pnlLineHistory
            // 
            this.pnlLineHistory.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
            this.pnlLineHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLineHistory.Location = new System.Drawing.Point(15, 50);
            this.pnlLineHistory.Name = "pnlLineHistory";
            this.pnlLineHistory.Size = new System.Drawing.Size(368, 1);
            this.pnlLineHistory.TabIndex = 4;
            // 
            // lblTitleHistory
            // 
            this.lblTitleHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleHistory.Font = new System.Drawing.Font("맑은 고딕", 11.5F, System.Drawing.FontStyle.Bold);
            this.lblTitleHistory.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblTitleHistory.Location = new System.Drawing.Point(15, 15);
            this.lblTitleHistory.Name = "lblTitleHistory";
            this.lblTitleHistory.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblTitleHistory.Size = new System.Drawing.Size(368, 35);
            this.lblTitleHistory.TabIndex = 1;
            this.lblTitleHistory.Text = "📜 버전 릴리즈 노트";
            this.lblTitleHistory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // liveSplitterControl1
            //
            this.liveSplitterControl1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.liveSplitterControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.liveSplitterControl1.Location = new System.Drawing.Point(570, 20);
            this.liveSplitterControl1.Name = "liveSplitterControl1";
            this.liveSplitterControl1.Size = new System.Drawing.Size(10, 660);
            this.liveSplitterControl1.TabIndex = 5;
            this.liveSplitterControl1.TargetControl = this.pnlLeft;
            this.liveSplitterControl1.Text = "liveSplitterControl1";
            // 
            // UcHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.liveSplitterControl1);
            this.Controls.Add(this.pnlLeft);
            this.Name = "UcHelp";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.Size = new System.Drawing.Size(1000, 700);
            this.Load += new System.EventHandler(this.UcHelp_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
