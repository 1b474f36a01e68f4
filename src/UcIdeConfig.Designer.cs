using System;
using System.Windows.Forms;

namespace JeusManager
{
    partial class UcIdeConfig
    {
        private System.ComponentModel.IContainer? components = null;

        private System.Windows.Forms.Panel pnlChangeDev;
        private System.Windows.Forms.Panel grpConfig;
        private System.Windows.Forms.Label lblConfigTitle;
        private System.Windows.Forms.Panel pnlLineConfig;
        private System.Windows.Forms.Label lblDevComponents;
        private System.Windows.Forms.TextBox txtDevComponents;
        private System.Windows.Forms.Button btnBrowseDevComponents;
        private System.Windows.Forms.Label lblDevComponentsExample;
        private System.Windows.Forms.Label lblLibraryPath;
        private System.Windows.Forms.TextBox txtLibraryPath;
        private System.Windows.Forms.Button btnBrowseLibraryPath;
        private System.Windows.Forms.Label lblLibraryPathExample;

        private System.Windows.Forms.Panel pnlSpacer1;

        private System.Windows.Forms.Panel grpChangeDev;
        private System.Windows.Forms.Label lblActionTitle;
        private System.Windows.Forms.Panel pnlLineChangeDev;
        private System.Windows.Forms.Label lblIdeStatusBadge;
        private System.Windows.Forms.Label lblSub;
        private System.Windows.Forms.ComboBox cmbSubPath;
        private System.Windows.Forms.Button btnApplyVSCode;
        private System.Windows.Forms.Button btnApplyEclipse;
        private System.Windows.Forms.Button btnInjectJavaNature;
        private System.Windows.Forms.Button btnInsertClassPath;
        private System.Windows.Forms.Button btnRemoveClassPath;
        private System.Windows.Forms.Label lblHelpDesc;

        private System.Windows.Forms.Panel pnlLogWrapper;
        private System.Windows.Forms.Panel pnlLogHeader;
        private System.Windows.Forms.Label lblLogTitle;
        private System.Windows.Forms.CheckBox chkScroll;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.Button btnCopyLog;
        private MonacoEditorView monacoChangeDevLog;
        private System.Windows.Forms.Timer uiUpdateTimer;
        private LiveSplitterControl liveSplitterControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.pnlChangeDev = new System.Windows.Forms.Panel();
            this.grpChangeDev = new System.Windows.Forms.Panel();
            this.lblActionTitle = new System.Windows.Forms.Label();
            this.pnlLineChangeDev = new System.Windows.Forms.Panel();
            this.lblIdeStatusBadge = new System.Windows.Forms.Label();
            this.lblSub = new System.Windows.Forms.Label();
            this.cmbSubPath = new System.Windows.Forms.ComboBox();
            this.btnApplyVSCode = new System.Windows.Forms.Button();
            this.btnApplyEclipse = new System.Windows.Forms.Button();
            this.btnInjectJavaNature = new System.Windows.Forms.Button();
            this.btnInsertClassPath = new System.Windows.Forms.Button();
            this.btnRemoveClassPath = new System.Windows.Forms.Button();
            this.lblHelpDesc = new System.Windows.Forms.Label();
            this.pnlSpacer1 = new System.Windows.Forms.Panel();
            this.grpConfig = new System.Windows.Forms.Panel();
            this.lblConfigTitle = new System.Windows.Forms.Label();
            this.pnlLineConfig = new System.Windows.Forms.Panel();
            this.lblDevComponents = new System.Windows.Forms.Label();
            this.txtDevComponents = new System.Windows.Forms.TextBox();
            this.btnBrowseDevComponents = new System.Windows.Forms.Button();
            this.lblDevComponentsExample = new System.Windows.Forms.Label();
            this.lblLibraryPath = new System.Windows.Forms.Label();
            this.txtLibraryPath = new System.Windows.Forms.TextBox();
            this.btnBrowseLibraryPath = new System.Windows.Forms.Button();
            this.lblLibraryPathExample = new System.Windows.Forms.Label();

            this.pnlLogWrapper = new System.Windows.Forms.Panel();
            this.monacoChangeDevLog = new JeusManager.MonacoEditorView();
            this.pnlLogHeader = new System.Windows.Forms.Panel();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.btnCopyLog = new System.Windows.Forms.Button();
            this.chkScroll = new System.Windows.Forms.CheckBox();
            this.lblLogTitle = new System.Windows.Forms.Label();

            this.uiUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.liveSplitterControl1 = new JeusManager.LiveSplitterControl();

            this.pnlChangeDev.SuspendLayout();
            this.grpChangeDev.SuspendLayout();
            this.grpConfig.SuspendLayout();
            this.pnlLogWrapper.SuspendLayout();
            this.pnlLogHeader.SuspendLayout();
            this.SuspendLayout();

            // ==========================================
            // 📦 pnlChangeDev (최상단 잠금 3분할 컨테이너)
            // ==========================================
            this.pnlChangeDev.Controls.Add(this.grpChangeDev);  // 아래쪽 그룹
            this.pnlChangeDev.Controls.Add(this.pnlSpacer1);    // 중간 간격
            this.pnlChangeDev.Controls.Add(this.grpConfig);      // 위쪽 그룹
            this.pnlChangeDev.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChangeDev.Location = new System.Drawing.Point(20, 20);
            this.pnlChangeDev.Name = "pnlChangeDev";
            this.pnlChangeDev.Size = new System.Drawing.Size(960, 365); // 120 + 15 + 230 = 365
            this.pnlChangeDev.TabIndex = 3;

            // ==========================================
            // 📦 grpChangeDev (액션 패널 - 아래쪽)
            // ==========================================
            this.grpChangeDev.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.grpChangeDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grpChangeDev.Controls.Add(this.lblActionTitle);
            this.grpChangeDev.Controls.Add(this.pnlLineChangeDev);
            this.grpChangeDev.Controls.Add(this.lblIdeStatusBadge);
            this.grpChangeDev.Controls.Add(this.lblSub);
            this.grpChangeDev.Controls.Add(this.cmbSubPath);
            this.grpChangeDev.Controls.Add(this.btnApplyVSCode);
            this.grpChangeDev.Controls.Add(this.btnApplyEclipse);
            this.grpChangeDev.Controls.Add(this.btnInjectJavaNature);
            this.grpChangeDev.Controls.Add(this.btnInsertClassPath);
            this.grpChangeDev.Controls.Add(this.btnRemoveClassPath);
            this.grpChangeDev.Controls.Add(this.lblHelpDesc);
            this.grpChangeDev.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpChangeDev.Location = new System.Drawing.Point(0, 135);
            this.grpChangeDev.Name = "grpChangeDev";
            this.grpChangeDev.Size = new System.Drawing.Size(960, 230);
            this.grpChangeDev.TabIndex = 1;

            this.lblActionTitle.AutoSize = true;
            this.lblActionTitle.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblActionTitle.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.lblActionTitle.Location = new System.Drawing.Point(10, 10);
            this.lblActionTitle.Name = "lblActionTitle";
            this.lblActionTitle.Size = new System.Drawing.Size(216, 19);
            this.lblActionTitle.TabIndex = 9;
            this.lblActionTitle.Text = "🚀 IDE 전환 및 메타데이터 제어";

            this.pnlLineChangeDev.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
            this.pnlLineChangeDev.Location = new System.Drawing.Point(12, 34);
            this.pnlLineChangeDev.Name = "pnlLineChangeDev";
            this.pnlLineChangeDev.Size = new System.Drawing.Size(934, 1);
            this.pnlLineChangeDev.TabIndex = 10;

            this.lblIdeStatusBadge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblIdeStatusBadge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIdeStatusBadge.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.lblIdeStatusBadge.ForeColor = System.Drawing.Color.Gray;
            this.lblIdeStatusBadge.Location = new System.Drawing.Point(235, 5);
            this.lblIdeStatusBadge.Name = "lblIdeStatusBadge";
            this.lblIdeStatusBadge.Size = new System.Drawing.Size(150, 26);
            this.lblIdeStatusBadge.TabIndex = 8;
            this.lblIdeStatusBadge.Text = "⚪ 상태 확인 중...";
            this.lblIdeStatusBadge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblSub.AutoSize = true;
            this.lblSub.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblSub.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblSub.Location = new System.Drawing.Point(12, 58);
            this.lblSub.Name = "lblSub";
            this.lblSub.Size = new System.Drawing.Size(132, 17);
            this.lblSub.TabIndex = 7;
            this.lblSub.Text = "대상 하위폴더 (선택)";

            this.cmbSubPath.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.cmbSubPath.Location = new System.Drawing.Point(160, 54);
            this.cmbSubPath.Name = "cmbSubPath";
            this.cmbSubPath.Size = new System.Drawing.Size(250, 25);
            this.cmbSubPath.TabIndex = 6;
            this.cmbSubPath.TextChanged += new System.EventHandler(this.cmbSubPath_TextChanged);

            this.btnApplyVSCode.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnApplyVSCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApplyVSCode.FlatAppearance.BorderSize = 0;
            this.btnApplyVSCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApplyVSCode.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnApplyVSCode.ForeColor = System.Drawing.Color.White;
            this.btnApplyVSCode.Location = new System.Drawing.Point(14, 100);
            this.btnApplyVSCode.Name = "btnApplyVSCode";
            this.btnApplyVSCode.Size = new System.Drawing.Size(180, 35);
            this.btnApplyVSCode.TabIndex = 5;
            this.btnApplyVSCode.Text = "VS Code 모드로 전환";
            this.btnApplyVSCode.UseVisualStyleBackColor = false;
            this.btnApplyVSCode.Click += new System.EventHandler(this.btnApplyVSCode_Click);
            this.btnApplyVSCode.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.btnApplyVSCode.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);

            this.btnApplyEclipse.BackColor = System.Drawing.Color.FromArgb(104, 33, 122);
            this.btnApplyEclipse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApplyEclipse.FlatAppearance.BorderSize = 0;
            this.btnApplyEclipse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApplyEclipse.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnApplyEclipse.ForeColor = System.Drawing.Color.White;
            this.btnApplyEclipse.Location = new System.Drawing.Point(205, 100);
            this.btnApplyEclipse.Name = "btnApplyEclipse";
            this.btnApplyEclipse.Size = new System.Drawing.Size(180, 35);
            this.btnApplyEclipse.TabIndex = 4;
            this.btnApplyEclipse.Text = "Eclipse 모드로 전환";
            this.btnApplyEclipse.UseVisualStyleBackColor = false;
            this.btnApplyEclipse.Click += new System.EventHandler(this.btnApplyEclipse_Click);
            this.btnApplyEclipse.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.btnApplyEclipse.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);

            this.btnInjectJavaNature.BackColor = System.Drawing.Color.White;
            this.btnInjectJavaNature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInjectJavaNature.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnInjectJavaNature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInjectJavaNature.Font = new System.Drawing.Font("맑은 고딕", 9.5F);
            this.btnInjectJavaNature.ForeColor = System.Drawing.Color.DimGray;
            this.btnInjectJavaNature.Location = new System.Drawing.Point(396, 100);
            this.btnInjectJavaNature.Name = "btnInjectJavaNature";
            this.btnInjectJavaNature.Size = new System.Drawing.Size(180, 35);
            this.btnInjectJavaNature.TabIndex = 3;
            this.btnInjectJavaNature.Text = ".project Java Nature 복구";
            this.btnInjectJavaNature.UseVisualStyleBackColor = false;
            this.btnInjectJavaNature.Click += new System.EventHandler(this.btnInjectJavaNature_Click);
            this.btnInjectJavaNature.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.btnInjectJavaNature.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);

            this.btnInsertClassPath.BackColor = System.Drawing.Color.White;
            this.btnInsertClassPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertClassPath.FlatAppearance.BorderColor = System.Drawing.Color.MediumSeaGreen;
            this.btnInsertClassPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertClassPath.Font = new System.Drawing.Font("맑은 고딕", 9.5F);
            this.btnInsertClassPath.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.btnInsertClassPath.Location = new System.Drawing.Point(14, 145);
            this.btnInsertClassPath.Name = "btnInsertClassPath";
            this.btnInsertClassPath.Size = new System.Drawing.Size(180, 35);
            this.btnInsertClassPath.TabIndex = 2;
            this.btnInsertClassPath.Text = "+ Library Classpath 추가";
            this.btnInsertClassPath.UseVisualStyleBackColor = false;
            this.btnInsertClassPath.Click += new System.EventHandler(this.btnInsertClassPath_Click);
            this.btnInsertClassPath.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.btnInsertClassPath.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);

            this.btnRemoveClassPath.BackColor = System.Drawing.Color.White;
            this.btnRemoveClassPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveClassPath.FlatAppearance.BorderColor = System.Drawing.Color.OrangeRed;
            this.btnRemoveClassPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveClassPath.Font = new System.Drawing.Font("맑은 고딕", 9.5F);
            this.btnRemoveClassPath.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnRemoveClassPath.Location = new System.Drawing.Point(205, 145);
            this.btnRemoveClassPath.Name = "btnRemoveClassPath";
            this.btnRemoveClassPath.Size = new System.Drawing.Size(180, 35);
            this.btnRemoveClassPath.TabIndex = 1;
            this.btnRemoveClassPath.Text = "- Library Classpath 제거";
            this.btnRemoveClassPath.UseVisualStyleBackColor = false;
            this.btnRemoveClassPath.Click += new System.EventHandler(this.btnRemoveClassPath_Click);
            this.btnRemoveClassPath.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.btnRemoveClassPath.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);

            this.lblHelpDesc.AutoSize = true;
            this.lblHelpDesc.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.lblHelpDesc.ForeColor = System.Drawing.Color.DimGray;
            this.lblHelpDesc.Location = new System.Drawing.Point(14, 195);
            this.lblHelpDesc.Name = "lblHelpDesc";
            this.lblHelpDesc.Size = new System.Drawing.Size(342, 15);
            this.lblHelpDesc.TabIndex = 0;
            this.lblHelpDesc.Text = "💡 작업할 버튼 위에 마우스를 올리면 상세 설명이 표시됩니다.";

            // ==========================================
            // 📏 pnlSpacer1 (간격 패널)
            // ==========================================
            this.pnlSpacer1.BackColor = System.Drawing.Color.White;
            this.pnlSpacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer1.Location = new System.Drawing.Point(0, 120);
            this.pnlSpacer1.Name = "pnlSpacer1";
            this.pnlSpacer1.Size = new System.Drawing.Size(960, 15);
            this.pnlSpacer1.TabIndex = 2;

            // ==========================================
            // 📦 grpConfig (설정 패널 - 위쪽)
            // ==========================================
            this.grpConfig.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.grpConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grpConfig.Controls.Add(this.lblConfigTitle);
            this.grpConfig.Controls.Add(this.pnlLineConfig);
            this.grpConfig.Controls.Add(this.lblDevComponents);
            this.grpConfig.Controls.Add(this.txtDevComponents);
            this.grpConfig.Controls.Add(this.btnBrowseDevComponents);
            this.grpConfig.Controls.Add(this.lblDevComponentsExample);
            this.grpConfig.Controls.Add(this.lblLibraryPath);
            this.grpConfig.Controls.Add(this.txtLibraryPath);
            this.grpConfig.Controls.Add(this.btnBrowseLibraryPath);
            this.grpConfig.Controls.Add(this.lblLibraryPathExample);
            this.grpConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpConfig.Location = new System.Drawing.Point(0, 0);
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.Size = new System.Drawing.Size(960, 120);
            this.grpConfig.TabIndex = 0;

            this.lblConfigTitle.AutoSize = true;
            this.lblConfigTitle.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblConfigTitle.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.lblConfigTitle.Location = new System.Drawing.Point(10, 10);
            this.lblConfigTitle.Name = "lblConfigTitle";
            this.lblConfigTitle.Size = new System.Drawing.Size(155, 19);
            this.lblConfigTitle.TabIndex = 8;
            this.lblConfigTitle.Text = "⚙️ IDE 환경 경로 설정";

            this.pnlLineConfig.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
            this.pnlLineConfig.Location = new System.Drawing.Point(12, 34);
            this.pnlLineConfig.Name = "pnlLineConfig";
            this.pnlLineConfig.Size = new System.Drawing.Size(934, 1);
            this.pnlLineConfig.TabIndex = 9;

            this.lblDevComponents.AutoSize = true;
            this.lblDevComponents.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblDevComponents.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDevComponents.Location = new System.Drawing.Point(12, 48);
            this.lblDevComponents.Name = "lblDevComponents";
            this.lblDevComponents.Size = new System.Drawing.Size(140, 17);
            this.lblDevComponents.TabIndex = 7;
            this.lblDevComponents.Text = "COMPONENTS_PATH";

            this.txtDevComponents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevComponents.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.txtDevComponents.Location = new System.Drawing.Point(160, 44);
            this.txtDevComponents.Name = "txtDevComponents";
            this.txtDevComponents.Size = new System.Drawing.Size(320, 25);
            this.txtDevComponents.TabIndex = 6;

            this.btnBrowseDevComponents.BackColor = System.Drawing.Color.White;
            this.btnBrowseDevComponents.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowseDevComponents.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnBrowseDevComponents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseDevComponents.ForeColor = System.Drawing.Color.DimGray;
            this.btnBrowseDevComponents.Location = new System.Drawing.Point(490, 43);
            this.btnBrowseDevComponents.Name = "btnBrowseDevComponents";
            this.btnBrowseDevComponents.Size = new System.Drawing.Size(80, 27);
            this.btnBrowseDevComponents.TabIndex = 5;
            this.btnBrowseDevComponents.Text = "찾아보기";
            this.btnBrowseDevComponents.UseVisualStyleBackColor = false;
            this.btnBrowseDevComponents.Click += new System.EventHandler(this.btnBrowseDevComponents_Click);

            this.lblDevComponentsExample.AutoSize = true;
            this.lblDevComponentsExample.ForeColor = System.Drawing.Color.Gray;
            this.lblDevComponentsExample.Location = new System.Drawing.Point(580, 48);
            this.lblDevComponentsExample.Name = "lblDevComponentsExample";
            this.lblDevComponentsExample.Size = new System.Drawing.Size(242, 15);
            this.lblDevComponentsExample.TabIndex = 4;
            this.lblDevComponentsExample.Text = "예) D:\\REPOSITORY\\stc_emr\\components";

            this.lblLibraryPath.AutoSize = true;
            this.lblLibraryPath.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblLibraryPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblLibraryPath.Location = new System.Drawing.Point(12, 83);
            this.lblLibraryPath.Name = "lblLibraryPath";
            this.lblLibraryPath.Size = new System.Drawing.Size(101, 17);
            this.lblLibraryPath.TabIndex = 3;
            this.lblLibraryPath.Text = "LIBRARY_PATH";

            this.txtLibraryPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLibraryPath.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.txtLibraryPath.Location = new System.Drawing.Point(160, 79);
            this.txtLibraryPath.Name = "txtLibraryPath";
            this.txtLibraryPath.Size = new System.Drawing.Size(320, 25);
            this.txtLibraryPath.TabIndex = 2;

            this.btnBrowseLibraryPath.BackColor = System.Drawing.Color.White;
            this.btnBrowseLibraryPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowseLibraryPath.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnBrowseLibraryPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseLibraryPath.ForeColor = System.Drawing.Color.DimGray;
            this.btnBrowseLibraryPath.Location = new System.Drawing.Point(490, 78);
            this.btnBrowseLibraryPath.Name = "btnBrowseLibraryPath";
            this.btnBrowseLibraryPath.Size = new System.Drawing.Size(80, 27);
            this.btnBrowseLibraryPath.TabIndex = 1;
            this.btnBrowseLibraryPath.Text = "찾아보기";
            this.btnBrowseLibraryPath.UseVisualStyleBackColor = false;
            this.btnBrowseLibraryPath.Click += new System.EventHandler(this.btnBrowseLibraryPath_Click);

            this.lblLibraryPathExample.AutoSize = true;
            this.lblLibraryPathExample.ForeColor = System.Drawing.Color.Gray;
            this.lblLibraryPathExample.Location = new System.Drawing.Point(580, 83);
            this.lblLibraryPathExample.Name = "lblLibraryPathExample";
            this.lblLibraryPathExample.Size = new System.Drawing.Size(210, 15);
            this.lblLibraryPathExample.TabIndex = 0;
            this.lblLibraryPathExample.Text = "예) D:\\REPOSITORY\\stc_emr\\shared";

            // ==========================================
            // 📦 pnlLogWrapper 로그 뷰어 제어기
            // ==========================================
            this.pnlLogWrapper.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.pnlLogWrapper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLogWrapper.Controls.Add(this.monacoChangeDevLog);
            this.pnlLogWrapper.Controls.Add(this.pnlLogHeader);
            this.pnlLogWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogWrapper.Location = new System.Drawing.Point(20, 400);
            this.pnlLogWrapper.Name = "pnlLogWrapper";
            this.pnlLogWrapper.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLogWrapper.Size = new System.Drawing.Size(960, 280);
            this.pnlLogWrapper.TabIndex = 0;

            // monacoChangeDevLog
            this.monacoChangeDevLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monacoChangeDevLog.EditorText = "";
            this.monacoChangeDevLog.FontSize = 12;
            this.monacoChangeDevLog.IsReadOnly = true;
            this.monacoChangeDevLog.Language = JeusManager.MonacoLanguage.log;
            this.monacoChangeDevLog.LineNumbers = JeusManager.MonacoLineNumbers.off;
            this.monacoChangeDevLog.Location = new System.Drawing.Point(10, 40);
            this.monacoChangeDevLog.MinimapEnabled = false;
            this.monacoChangeDevLog.Name = "monacoChangeDevLog";
            this.monacoChangeDevLog.ScrollBeyondLastLine = false;
            this.monacoChangeDevLog.Size = new System.Drawing.Size(938, 228);
            this.monacoChangeDevLog.TabIndex = 0;
            this.monacoChangeDevLog.Theme = JeusManager.MonacoTheme.vs_dark;
            this.monacoChangeDevLog.WordWrap = false;

            // pnlLogHeader
            this.pnlLogHeader.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.pnlLogHeader.Controls.Add(this.btnClearLog);
            this.pnlLogHeader.Controls.Add(this.btnCopyLog);
            this.pnlLogHeader.Controls.Add(this.chkScroll);
            this.pnlLogHeader.Controls.Add(this.lblLogTitle);
            this.pnlLogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogHeader.Location = new System.Drawing.Point(10, 10);
            this.pnlLogHeader.Name = "pnlLogHeader";
            this.pnlLogHeader.Size = new System.Drawing.Size(938, 30);
            this.pnlLogHeader.TabIndex = 1;

            // btnClearLog
            this.btnClearLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearLog.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClearLog.FlatAppearance.BorderSize = 0;
            this.btnClearLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearLog.Font = new System.Drawing.Font("맑은 고딕", 8.5F);
            this.btnClearLog.ForeColor = System.Drawing.Color.DimGray;
            this.btnClearLog.Location = new System.Drawing.Point(718, 0);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(70, 30);
            this.btnClearLog.TabIndex = 0;
            this.btnClearLog.Text = "비우기";
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);

            // btnCopyLog
            this.btnCopyLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopyLog.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCopyLog.FlatAppearance.BorderSize = 0;
            this.btnCopyLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyLog.Font = new System.Drawing.Font("맑은 고딕", 8.5F);
            this.btnCopyLog.ForeColor = System.Drawing.Color.DimGray;
            this.btnCopyLog.Location = new System.Drawing.Point(788, 0);
            this.btnCopyLog.Name = "btnCopyLog";
            this.btnCopyLog.Size = new System.Drawing.Size(70, 30);
            this.btnCopyLog.TabIndex = 1;
            this.btnCopyLog.Text = "복사";
            this.btnCopyLog.Click += new System.EventHandler(this.btnCopyLog_Click);

            // chkScroll
            this.chkScroll.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkScroll.Checked = true;
            this.chkScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScroll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkScroll.FlatAppearance.BorderSize = 0;
            this.chkScroll.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            this.chkScroll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkScroll.Font = new System.Drawing.Font("맑은 고딕", 8.5F);
            this.chkScroll.ForeColor = System.Drawing.Color.DimGray;
            this.chkScroll.Location = new System.Drawing.Point(858, 0);
            this.chkScroll.Name = "chkScroll";
            this.chkScroll.Size = new System.Drawing.Size(80, 30);
            this.chkScroll.TabIndex = 2;
            this.chkScroll.Text = "자동 스크롤";
            this.chkScroll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lblLogTitle
            this.lblLogTitle.AutoSize = true;
            this.lblLogTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLogTitle.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.lblLogTitle.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblLogTitle.Location = new System.Drawing.Point(0, 0);
            this.lblLogTitle.Name = "lblLogTitle";
            this.lblLogTitle.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblLogTitle.Size = new System.Drawing.Size(180, 24);
            this.lblLogTitle.TabIndex = 3;
            this.lblLogTitle.Text = "📝 환경 전환 및 처리 로그";

            // others
            this.uiUpdateTimer.Interval = 150;
            this.uiUpdateTimer.Tick += new System.EventHandler(this.UiUpdateTimer_Tick);

            // liveSplitterControl1
            this.liveSplitterControl1.BackColor = System.Drawing.Color.White;
            this.liveSplitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.liveSplitterControl1.Location = new System.Drawing.Point(20, 385);
            this.liveSplitterControl1.Name = "liveSplitterControl1";
            this.liveSplitterControl1.Orientation = JeusManager.SplitterOrientation.Horizontal;
            this.liveSplitterControl1.Size = new System.Drawing.Size(960, 15);
            this.liveSplitterControl1.TabIndex = 0;
            this.liveSplitterControl1.TargetControl = this.pnlChangeDev;
            this.liveSplitterControl1.Text = "liveSplitterControl1";

            // Window Setup
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;

            // 최상위 컨트롤 층 구조 설정 (Order: Bottom -> Top)
            this.Controls.Add(this.pnlLogWrapper);      // 맨 아래 Fill 영역
            this.Controls.Add(this.liveSplitterControl1);
            this.Controls.Add(this.pnlChangeDev);       // 윗부분 잠금 영역
            this.Name = "UcIdeConfig";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.Size = new System.Drawing.Size(1000, 700);
            this.VisibleChanged += new System.EventHandler(this.UcIdeConfig_VisibleChanged);

            this.pnlChangeDev.ResumeLayout(false);
            this.grpChangeDev.ResumeLayout(false);
            this.grpChangeDev.PerformLayout();
            this.grpConfig.ResumeLayout(false);
            this.grpConfig.PerformLayout();
            this.pnlLogWrapper.ResumeLayout(false);
            this.pnlLogHeader.ResumeLayout(false);
            this.pnlLogHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
