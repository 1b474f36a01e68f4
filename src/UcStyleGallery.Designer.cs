namespace JeusManager
{
    partial class UcStyleGallery
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlTopCard = new Panel();
            lblSummary = new Label();
            btnRefresh = new Button();
            rbStateDisabled = new RadioButton();
            rbStateHover = new RadioButton();
            rbStateNormal = new RadioButton();
            chkMruOnly = new CheckBox();
            chkFavOnly = new CheckBox();
            cbComponent = new ComboBox();
            lblCompFilter = new Label();
            txtSearch = new TextBox();
            lblSearch = new Label();
            pnlSpacer = new Panel();
            pnlWorkspace = new Panel();
            galleryPanel = new StyleGalleryPanel();
            splitterRight = new Splitter();
            pnlDetail = new Panel();
            rtbCssDetail = new RichTextBox();
            lblCssTitle = new Label();
            pnlBigPreview = new Panel();
            pnlDetailHeader = new Panel();
            btnDetailCopy = new Button();
            btnDetailFav = new Button();
            lblDetailClass = new Label();
            pnlStatusBar = new Panel();
            lblStatus = new Label();
            searchDebounceTimer = new System.Windows.Forms.Timer(components);
            toastTimer = new System.Windows.Forms.Timer(components);
            chkHideMissing = new CheckBox();
            pnlTopCard.SuspendLayout();
            pnlWorkspace.SuspendLayout();
            pnlDetail.SuspendLayout();
            pnlDetailHeader.SuspendLayout();
            pnlStatusBar.SuspendLayout();
            SuspendLayout();
            
            // ===== pnlTopCard =====
            pnlTopCard.BackColor = Color.FromArgb(248, 250, 252);
            pnlTopCard.BorderStyle = BorderStyle.FixedSingle;
            pnlTopCard.Controls.Add(chkHideMissing);
            pnlTopCard.Controls.Add(lblSummary);
            pnlTopCard.Controls.Add(btnRefresh);
            pnlTopCard.Controls.Add(rbStateDisabled);
            pnlTopCard.Controls.Add(rbStateHover);
            pnlTopCard.Controls.Add(rbStateNormal);
            pnlTopCard.Controls.Add(chkMruOnly);
            pnlTopCard.Controls.Add(chkFavOnly);
            pnlTopCard.Controls.Add(cbComponent);
            pnlTopCard.Controls.Add(lblCompFilter);
            pnlTopCard.Controls.Add(txtSearch);
            pnlTopCard.Controls.Add(lblSearch);
            pnlTopCard.Dock = DockStyle.Top;
            pnlTopCard.Location = new Point(20, 20);
            pnlTopCard.Name = "pnlTopCard";
            pnlTopCard.Size = new Size(960, 86);
            pnlTopCard.TabIndex = 0;

            // ===== lblSummary =====
            lblSummary.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblSummary.Font = new Font("맑은 고딕", 9F);
            lblSummary.ForeColor = Color.DimGray;
            lblSummary.Location = new Point(560, 52);
            lblSummary.Name = "lblSummary";
            lblSummary.Size = new Size(386, 20);
            lblSummary.TabIndex = 10;
            lblSummary.Text = "로딩 대기 중...";
            lblSummary.TextAlign = ContentAlignment.MiddleRight;

            // ===== btnRefresh =====
            btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRefresh.BackColor = Color.White;
            btnRefresh.Cursor = Cursors.Hand;
            btnRefresh.FlatAppearance.BorderColor = Color.Silver;
            btnRefresh.FlatStyle = FlatStyle.Flat;
            btnRefresh.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            btnRefresh.ForeColor = Color.FromArgb(64, 64, 64);
            btnRefresh.Location = new Point(858, 11);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(88, 26);
            btnRefresh.TabIndex = 9;
            btnRefresh.Text = "새로고침";
            btnRefresh.UseVisualStyleBackColor = false;
            btnRefresh.Click += btnRefresh_Click;

            // ===== rbStateDisabled =====
            rbStateDisabled.Appearance = Appearance.Button;
            rbStateDisabled.BackColor = Color.FromArgb(226, 232, 240);
            rbStateDisabled.Cursor = Cursors.Hand;
            rbStateDisabled.FlatAppearance.BorderSize = 0;
            rbStateDisabled.FlatStyle = FlatStyle.Flat;
            rbStateDisabled.Font = new Font("맑은 고딕", 8.5F);
            rbStateDisabled.ForeColor = Color.FromArgb(64, 64, 64);
            rbStateDisabled.Location = new Point(174, 48);
            rbStateDisabled.Name = "rbStateDisabled";
            rbStateDisabled.Size = new Size(82, 26);
            rbStateDisabled.TabIndex = 8;
            rbStateDisabled.Text = "Disabled";
            rbStateDisabled.TextAlign = ContentAlignment.MiddleCenter;
            rbStateDisabled.UseVisualStyleBackColor = false;
            rbStateDisabled.CheckedChanged += PreviewState_CheckedChanged;

            // ===== rbStateHover =====
            rbStateHover.Appearance = Appearance.Button;
            rbStateHover.BackColor = Color.FromArgb(226, 232, 240);
            rbStateHover.Cursor = Cursors.Hand;
            rbStateHover.FlatAppearance.BorderSize = 0;
            rbStateHover.FlatStyle = FlatStyle.Flat;
            rbStateHover.Font = new Font("맑은 고딕", 8.5F);
            rbStateHover.ForeColor = Color.FromArgb(64, 64, 64);
            rbStateHover.Location = new Point(94, 48);
            rbStateHover.Name = "rbStateHover";
            rbStateHover.Size = new Size(76, 26);
            rbStateHover.TabIndex = 7;
            rbStateHover.Text = "Hover";
            rbStateHover.TextAlign = ContentAlignment.MiddleCenter;
            rbStateHover.UseVisualStyleBackColor = false;
            rbStateHover.CheckedChanged += PreviewState_CheckedChanged;

            // ===== rbStateNormal =====
            rbStateNormal.Appearance = Appearance.Button;
            rbStateNormal.BackColor = Color.FromArgb(0, 120, 215);
            rbStateNormal.Checked = true;
            rbStateNormal.Cursor = Cursors.Hand;
            rbStateNormal.FlatAppearance.BorderSize = 0;
            rbStateNormal.FlatStyle = FlatStyle.Flat;
            rbStateNormal.Font = new Font("맑은 고딕", 8.5F, FontStyle.Bold);
            rbStateNormal.ForeColor = Color.White;
            rbStateNormal.Location = new Point(14, 48);
            rbStateNormal.Name = "rbStateNormal";
            rbStateNormal.Size = new Size(76, 26);
            rbStateNormal.TabIndex = 6;
            rbStateNormal.TabStop = true;
            rbStateNormal.Text = "Normal";
            rbStateNormal.TextAlign = ContentAlignment.MiddleCenter;
            rbStateNormal.UseVisualStyleBackColor = false;
            rbStateNormal.CheckedChanged += PreviewState_CheckedChanged;

            // ===== chkMruOnly =====
            chkMruOnly.Appearance = Appearance.Button;
            chkMruOnly.BackColor = Color.White;
            chkMruOnly.Cursor = Cursors.Hand;
            chkMruOnly.FlatAppearance.BorderColor = Color.FromArgb(200, 200, 200);
            chkMruOnly.FlatAppearance.CheckedBackColor = Color.FromArgb(224, 242, 254);
            chkMruOnly.FlatStyle = FlatStyle.Flat;
            chkMruOnly.Font = new Font("맑은 고딕", 9.0F, FontStyle.Bold);
            chkMruOnly.ForeColor = Color.DimGray;
            chkMruOnly.Location = new Point(674, 11);
            chkMruOnly.Name = "chkMruOnly";
            chkMruOnly.Size = new Size(88, 26);
            chkMruOnly.TabIndex = 5;
            chkMruOnly.Text = "최근 사용";
            chkMruOnly.TextAlign = ContentAlignment.MiddleCenter;
            chkMruOnly.UseVisualStyleBackColor = false;
            chkMruOnly.CheckedChanged += FilterOption_Changed;

            // ===== chkFavOnly =====
            chkFavOnly.Appearance = Appearance.Button;
            chkFavOnly.BackColor = Color.White;
            chkFavOnly.Cursor = Cursors.Hand;
            chkFavOnly.FlatAppearance.BorderColor = Color.FromArgb(200, 200, 200);
            chkFavOnly.FlatAppearance.CheckedBackColor = Color.FromArgb(254, 243, 199);
            chkFavOnly.FlatStyle = FlatStyle.Flat;
            chkFavOnly.Font = new Font("맑은 고딕", 9.0F, FontStyle.Bold);
            chkFavOnly.ForeColor = Color.DimGray;
            chkFavOnly.Location = new Point(580, 11);
            chkFavOnly.Name = "chkFavOnly";
            chkFavOnly.Size = new Size(88, 26);
            chkFavOnly.TabIndex = 4;
            chkFavOnly.Text = "즐겨찾기";
            chkFavOnly.TextAlign = ContentAlignment.MiddleCenter;
            chkFavOnly.UseVisualStyleBackColor = false;
            chkFavOnly.CheckedChanged += FilterOption_Changed;

            // ===== cbComponent =====
            cbComponent.DropDownStyle = ComboBoxStyle.DropDownList;
            cbComponent.Font = new Font("맑은 고딕", 9.5F);
            cbComponent.Location = new Point(420, 12);
            cbComponent.Name = "cbComponent";
            cbComponent.Size = new Size(145, 25);
            cbComponent.TabIndex = 3;
            cbComponent.SelectedIndexChanged += FilterOption_Changed;

            // ===== lblCompFilter =====
            lblCompFilter.AutoSize = true;
            lblCompFilter.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            lblCompFilter.ForeColor = Color.FromArgb(64, 64, 64);
            lblCompFilter.Location = new Point(348, 16);
            lblCompFilter.Name = "lblCompFilter";
            lblCompFilter.Size = new Size(68, 17);
            lblCompFilter.TabIndex = 2;
            lblCompFilter.Text = "컴포넌트 :";

            // ===== txtSearch =====
            txtSearch.BorderStyle = BorderStyle.FixedSingle;
            txtSearch.Font = new Font("Consolas", 10F);
            txtSearch.Location = new Point(62, 12);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(270, 23);
            txtSearch.TabIndex = 1;
            txtSearch.TextChanged += txtSearch_TextChanged;

            // ===== lblSearch =====
            lblSearch.AutoSize = true;
            lblSearch.Font = new Font("맑은 고딕", 9.5F, FontStyle.Bold);
            lblSearch.ForeColor = Color.FromArgb(64, 64, 64);
            lblSearch.Location = new Point(14, 16);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new Size(42, 17);
            lblSearch.TabIndex = 0;
            lblSearch.Text = "검색 :";

            // ===== pnlSpacer =====
            pnlSpacer.Dock = DockStyle.Top;
            pnlSpacer.Location = new Point(20, 106);
            pnlSpacer.Name = "pnlSpacer";
            pnlSpacer.Size = new Size(960, 10);
            pnlSpacer.TabIndex = 1;

            // ===== pnlWorkspace =====
            pnlWorkspace.BorderStyle = BorderStyle.FixedSingle;
            pnlWorkspace.Controls.Add(galleryPanel);
            pnlWorkspace.Controls.Add(splitterRight);
            pnlWorkspace.Controls.Add(pnlDetail);
            pnlWorkspace.Controls.Add(pnlStatusBar);
            pnlWorkspace.Dock = DockStyle.Fill;
            pnlWorkspace.Location = new Point(20, 116);
            pnlWorkspace.Name = "pnlWorkspace";
            pnlWorkspace.Size = new Size(960, 564);
            pnlWorkspace.TabIndex = 2;

            // ===== galleryPanel =====
            galleryPanel.Dock = DockStyle.Fill;
            galleryPanel.Location = new Point(0, 0);
            galleryPanel.Name = "galleryPanel";
            galleryPanel.Size = new Size(632, 532);
            galleryPanel.TabIndex = 0;

            // ===== splitterRight =====
            splitterRight.BackColor = Color.FromArgb(226, 232, 240);
            splitterRight.Dock = DockStyle.Right;
            splitterRight.Location = new Point(632, 0);
            splitterRight.Name = "splitterRight";
            splitterRight.Size = new Size(6, 532);
            splitterRight.TabIndex = 1;
            splitterRight.TabStop = false;

            // ===== pnlDetail =====
            pnlDetail.BackColor = Color.FromArgb(248, 250, 252);
            pnlDetail.Controls.Add(rtbCssDetail);
            pnlDetail.Controls.Add(lblCssTitle);
            pnlDetail.Controls.Add(pnlBigPreview);
            pnlDetail.Controls.Add(pnlDetailHeader);
            pnlDetail.Dock = DockStyle.Right;
            pnlDetail.Location = new Point(638, 0);
            pnlDetail.Name = "pnlDetail";
            pnlDetail.Padding = new Padding(10);
            pnlDetail.Size = new Size(320, 532);
            pnlDetail.TabIndex = 2;

            // ===== rtbCssDetail =====
            rtbCssDetail.BackColor = Color.FromArgb(30, 30, 30);
            rtbCssDetail.BorderStyle = BorderStyle.FixedSingle;
            rtbCssDetail.Dock = DockStyle.Fill;
            rtbCssDetail.Font = new Font("Consolas", 9F);
            rtbCssDetail.ForeColor = Color.FromArgb(220, 220, 220);
            rtbCssDetail.Location = new Point(10, 278);
            rtbCssDetail.Name = "rtbCssDetail";
            rtbCssDetail.ReadOnly = true;
            rtbCssDetail.Size = new Size(300, 244);
            rtbCssDetail.TabIndex = 3;
            rtbCssDetail.Text = "";
            rtbCssDetail.WordWrap = false;

            // ===== lblCssTitle =====
            lblCssTitle.Dock = DockStyle.Top;
            lblCssTitle.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            lblCssTitle.ForeColor = Color.FromArgb(64, 64, 64);
            lblCssTitle.Location = new Point(10, 250);
            lblCssTitle.Name = "lblCssTitle";
            lblCssTitle.Padding = new Padding(0, 8, 0, 4);
            lblCssTitle.Size = new Size(300, 28);
            lblCssTitle.TabIndex = 2;
            lblCssTitle.Text = "원본 CSS 정의 (default.css / theme.css)";

            // ===== pnlBigPreview =====
            pnlBigPreview.BackColor = Color.White;
            pnlBigPreview.BorderStyle = BorderStyle.FixedSingle;
            pnlBigPreview.Dock = DockStyle.Top;
            pnlBigPreview.Location = new Point(10, 76);
            pnlBigPreview.Name = "pnlBigPreview";
            pnlBigPreview.Size = new Size(300, 174);
            pnlBigPreview.TabIndex = 1;
            pnlBigPreview.Paint += pnlBigPreview_Paint;

            // ===== pnlDetailHeader =====
            pnlDetailHeader.BackColor = Color.FromArgb(240, 244, 248);
            pnlDetailHeader.Controls.Add(btnDetailCopy);
            pnlDetailHeader.Controls.Add(btnDetailFav);
            pnlDetailHeader.Controls.Add(lblDetailClass);
            pnlDetailHeader.Dock = DockStyle.Top;
            pnlDetailHeader.Location = new Point(10, 10);
            pnlDetailHeader.Name = "pnlDetailHeader";
            pnlDetailHeader.Size = new Size(300, 66);
            pnlDetailHeader.TabIndex = 0;

            // ===== btnDetailCopy =====
            btnDetailCopy.BackColor = Color.FromArgb(0, 120, 215);
            btnDetailCopy.Cursor = Cursors.Hand;
            btnDetailCopy.FlatAppearance.BorderSize = 0;
            btnDetailCopy.FlatStyle = FlatStyle.Flat;
            btnDetailCopy.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            btnDetailCopy.ForeColor = Color.White;
            btnDetailCopy.Location = new Point(6, 32);
            btnDetailCopy.Name = "btnDetailCopy";
            btnDetailCopy.Size = new Size(184, 28);
            btnDetailCopy.TabIndex = 1;
            btnDetailCopy.Text = "클래스명 복사";
            btnDetailCopy.UseVisualStyleBackColor = false;
            btnDetailCopy.Click += btnDetailCopy_Click;

            // ===== btnDetailFav =====
            btnDetailFav.BackColor = Color.White;
            btnDetailFav.Cursor = Cursors.Hand;
            btnDetailFav.FlatAppearance.BorderColor = Color.Silver;
            btnDetailFav.FlatStyle = FlatStyle.Flat;
            btnDetailFav.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            btnDetailFav.ForeColor = Color.FromArgb(64, 64, 64);
            btnDetailFav.Location = new Point(196, 32);
            btnDetailFav.Name = "btnDetailFav";
            btnDetailFav.Size = new Size(98, 28);
            btnDetailFav.TabIndex = 2;
            btnDetailFav.Text = "즐겨찾기";
            btnDetailFav.UseVisualStyleBackColor = false;
            btnDetailFav.Click += btnDetailFav_Click;

            // ===== lblDetailClass =====
            lblDetailClass.Dock = DockStyle.Top;
            lblDetailClass.Font = new Font("Consolas", 10.5F, FontStyle.Bold);
            lblDetailClass.ForeColor = Color.FromArgb(0, 102, 204);
            lblDetailClass.Location = new Point(0, 0);
            lblDetailClass.Name = "lblDetailClass";
            lblDetailClass.Padding = new Padding(6, 6, 6, 2);
            lblDetailClass.Size = new Size(300, 28);
            lblDetailClass.TabIndex = 0;
            lblDetailClass.Text = "(스타일을 선택하세요)";

            // ===== pnlStatusBar =====
            pnlStatusBar.BackColor = Color.FromArgb(248, 250, 252);
            pnlStatusBar.Controls.Add(lblStatus);
            pnlStatusBar.Dock = DockStyle.Bottom;
            pnlStatusBar.Location = new Point(0, 532);
            pnlStatusBar.Name = "pnlStatusBar";
            pnlStatusBar.Size = new Size(958, 30);
            pnlStatusBar.TabIndex = 3;

            // ===== lblStatus =====
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Font = new Font("맑은 고딕", 9F, FontStyle.Bold);
            lblStatus.ForeColor = Color.DimGray;
            lblStatus.Location = new Point(0, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Padding = new Padding(10, 0, 10, 0);
            lblStatus.Size = new Size(958, 30);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "카드를 더블클릭하면 클래스명이 클립보드에 자동 복사됩니다.";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;

            // ===== searchDebounceTimer =====
            searchDebounceTimer.Interval = 200;
            searchDebounceTimer.Tick += SearchDebounceTimer_Tick;

            // ===== toastTimer =====
            toastTimer.Interval = 2500;
            toastTimer.Tick += ToastTimer_Tick;

            // ===== chkHideMissing =====
            chkHideMissing.Appearance = Appearance.Button;
            chkHideMissing.BackColor = Color.White;
            chkHideMissing.Cursor = Cursors.Hand;
            chkHideMissing.FlatAppearance.BorderColor = SystemColors.ScrollBar;
            chkHideMissing.FlatAppearance.CheckedBackColor = Color.FromArgb(254, 226, 226);
            chkHideMissing.FlatStyle = FlatStyle.Flat;
            chkHideMissing.Font = new Font("맑은 고딕", 9.0F, FontStyle.Bold);
            chkHideMissing.ForeColor = Color.DimGray;
            chkHideMissing.Location = new Point(768, 11);
            chkHideMissing.Name = "chkHideMissing";
            chkHideMissing.Size = new Size(84, 26);
            chkHideMissing.TabIndex = 6;
            chkHideMissing.Text = "누락 숨김";
            chkHideMissing.TextAlign = ContentAlignment.MiddleCenter;
            chkHideMissing.UseVisualStyleBackColor = false;
            chkHideMissing.CheckedChanged += FilterOption_Changed;

            // ===== UcStyleGallery =====
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(pnlWorkspace);
            Controls.Add(pnlSpacer);
            Controls.Add(pnlTopCard);
            MinimumSize = new Size(960, 600);
            Name = "UcStyleGallery";
            Padding = new Padding(20);
            Size = new Size(1000, 700);
            Load += UcStyleGallery_Load;
            VisibleChanged += UcStyleGallery_VisibleChanged;
            pnlTopCard.ResumeLayout(false);
            pnlTopCard.PerformLayout();
            pnlWorkspace.ResumeLayout(false);
            pnlDetail.ResumeLayout(false);
            pnlDetailHeader.ResumeLayout(false);
            pnlStatusBar.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private Panel pnlTopCard, pnlWorkspace, pnlSpacer, pnlStatusBar;
        private Panel pnlDetail, pnlDetailHeader, pnlBigPreview;
        private StyleGalleryPanel galleryPanel;
        private Splitter splitterRight;
        private Label lblSearch, lblCompFilter, lblDetailClass, lblSummary, lblCssTitle, lblStatus;
        private TextBox txtSearch;
        private ComboBox cbComponent;
        private CheckBox chkFavOnly, chkMruOnly, chkHideMissing;
        private RadioButton rbStateNormal, rbStateHover, rbStateDisabled;
        private Button btnDetailCopy, btnDetailFav, btnRefresh;
        private RichTextBox rtbCssDetail;
        private System.Windows.Forms.Timer searchDebounceTimer, toastTimer;
    }
}
