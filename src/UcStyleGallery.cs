/*
 * Loads style entries from a repository on a background thread, lists their component types in a
 * combo filter, narrows them by component, favorites, missing images, recent use and search
 * tokens, and hands the result to the gallery panel. A load runs on first visibility, when the
 * configured webapps path differs from the repository's, or from the refresh button, and the
 * repository's reload event rebinds on the UI thread. Selecting a card fills the right-hand
 * inspector with formatted CSS text and a three-state preview painted in pnlBigPreview. Copy and
 * favorite actions update the repository and post a status message that the toast timer resets
 * after 2.5 seconds.
 */
namespace JeusManager;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

/// <summary>
/// JEUS EMR 웹앱의 공용 CSS 스타일(default.css / core_theme.css)을
/// 프로젝트 내 실제 이미지와 결합하여 시각화 팰릿으로 보여주는 도구입니다.
/// 사내 웹앱 테마를 개발할 때 이미지와 css 묶어서 클래스명 등 확인하거나 새 스타일을 선언 또는 수정할 때 참조용 도구입니다.
/// </summary>
public partial class UcStyleGallery : UserControl
{
    /// <summary>
    /// Owned by this control: it is disposed together with the control through the Disposed handler
    /// in the constructor.
    /// </summary>
    private readonly StyleRepository _repo = new StyleRepository();
    /// <summary>
    /// Set only after a reload completes without throwing; while false, every visibility change
    /// tries to load again.
    /// </summary>
    private bool _hasLoadedOnce;
    /// <summary>
    /// Re-entrancy guard for ReloadStylesAsync, so the visibility handler and the refresh button
    /// never start two reloads at once from this control.
    /// </summary>
    private bool _isLoading;
    /// <summary>
    /// Last value passed to ReloadTheme; it is read when painting inactive state buttons, the
    /// preview labels and the restored status text.
    /// </summary>
    private bool _isDarkMode;
    // The state buttons share these two fonts, so a switch creates none.
    private readonly Font _stateFontActive = new Font("맑은 고딕", 8.5f, FontStyle.Bold);
    private readonly Font _stateFontNormal = new Font("맑은 고딕", 8.5f, FontStyle.Regular);
    /// <summary>
    /// Card shown in the inspector. It stays null until the gallery raises CardSelected, and the
    /// copy, favorite and paint code check it before use.
    /// </summary>
    private XStyleItem? _currentDetailItem;

    public UcStyleGallery()
    {
        InitializeComponent();

        // 커스텀 갤러리 패널 이벤트 핸들러 등록
        galleryPanel.CardSelected += GalleryPanel_CardSelected;
        // Copy and favorite requests from cards go through the same handlers that the inspector
        // buttons use.
        galleryPanel.CardCopied += GalleryPanel_CardCopied;
        galleryPanel.FavoriteToggled += GalleryPanel_FavoriteToggled;

        // 이미지/CSS/최근 사용 목록 변경 시 UI 자동 동기화
        _repo.StylesReloaded += Repo_StylesReloaded;

        // 대형 미리보기 깜빡임 방지 (더블버퍼링)
        typeof(Panel).InvokeMember("DoubleBuffered",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty,
            null, pnlBigPreview, new object[] { true });

        // The repository lives exactly as long as this control.
        this.Disposed += (s, e) => _repo.Dispose();
    }

    private void UcStyleGallery_Load(object? sender, EventArgs e)
    {
        // Skips runtime styling while the designer hosts the control.
        if (DesignMode)
        {
            return;
        }

        // Applies the active and inactive colors once, so the initially checked Normal button
        // matches the palette before any theme call.
        UpdateStateToggleButtons();
    }

    private async void UcStyleGallery_VisibleChanged(object? sender, EventArgs e)
    {
        // Acts only when the control becomes visible, not when it is hidden.
        if (DesignMode || !Visible)
        {
            return;
        }

        // 최초 진입 시 또는 INI 경로가 변경되었으면 로드
        string currentIniPath = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps").Trim();
        // The path is trimmed and compared ignoring case, so showing the control again with an
        // unchanged path does not reload it.
        if (!_hasLoadedOnce || !currentIniPath.Equals(_repo.WebappsPath, StringComparison.OrdinalIgnoreCase))
        {
            await ReloadStylesAsync();
        }
    }

    /// <summary>
    /// [스킨 동기화] 응용 프로그램의 다크/클린 테마 토글 시 호출되어 색상 팰릿 및 컨트롤 테마를 재설정합니다.
    /// </summary>
    public void ReloadTheme(bool isDark)
    {
        _isDarkMode = isDark;
        // The gallery keeps its own copy of the flag for drawing its cards.
        galleryPanel.IsDarkMode = isDark;

        // 대형 미리보기 및 CSS 검사기 상자 색상
        pnlBigPreview.BackColor = isDark ? Color.FromArgb(30, 32, 38) : Color.White;
        pnlBigPreview.Invalidate();

        rtbCssDetail.BackColor = Color.FromArgb(30, 30, 30); // 검사기 창은 코드 뷰에 적합한 다크 톤 유지
        rtbCssDetail.ForeColor = Color.FromArgb(220, 220, 220);

        // Inactive state-button colors depend on _isDarkMode, so the buttons are restyled after it
        // changes.
        UpdateStateToggleButtons();
    }

    // =================================================================================================
    // [데이터 로딩 및 필터링 로직]
    // =================================================================================================

    private async Task ReloadStylesAsync()
    {
        // A second call during a load returns at once and does not wait for the first load.
        if (_isLoading)
        {
            return;
        }

        _isLoading = true;
        btnRefresh.Enabled = false;
        lblSummary.Text = "스타일 및 테마 리소스 로딩 중...";

        try
        {
            // Reload runs on the thread pool; the await resumes on the UI thread, so the filter
            // and bind steps below can touch controls.
            await Task.Run(() => _repo.Reload());

            // If Reload throws, these lines are skipped, and the finally block still clears the
            // flag and re-enables the button.
            _hasLoadedOnce = true;
            PopulateComponentFilter();
            ApplyFilterAndBind();
        }
        finally
        {
            _isLoading = false;
            btnRefresh.Enabled = true;
        }
    }

    /// <summary>
    /// BeginInvoke queues the rebind onto the control's UI thread, whichever thread raises the
    /// event, and it needs a created handle, hence the check.
    /// </summary>
    private void Repo_StylesReloaded(object? sender, EventArgs e)
    {
        if (IsDisposed || !IsHandleCreated)
        {
            return;
        }

        BeginInvoke(() =>
        {
            PopulateComponentFilter();
            ApplyFilterAndBind();
            ShowToast("CSS/XTHEME 파일 변경이 감지되어 스타일 목록을 자동 갱신했습니다.", Color.FromArgb(0, 120, 215));
        });
    }

    /// <summary>
    /// Items read "Type (count)", ordered by descending count, after a first "전체 (total)" item that
    /// means all types.
    /// </summary>
    private void PopulateComponentFilter()
    {
        string prevSelected = cbComponent.SelectedItem?.ToString() ?? "전체";

        var groups = _repo.AllStyles
            .GroupBy(s => s.ComponentType, StringComparer.OrdinalIgnoreCase)
            .OrderByDescending(g => g.Count())
            .Select(g => $"{g.Key} ({g.Count()})")
            .ToList();

        // Unhooked so that Clear and the index change below do not each trigger a filter pass;
        // callers run ApplyFilterAndBind themselves afterwards.
        cbComponent.SelectedIndexChanged -= FilterOption_Changed;
        cbComponent.Items.Clear();
        cbComponent.Items.Add($"전체 ({_repo.AllStyles.Count})");
        foreach (var g in groups)
        {
            cbComponent.Items.Add(g);
        }

        // 이전 선택 복구
        string guessPrev = prevSelected.Split(' ')[0];
        // Stays 0, the all item, when the previous type no longer exists. For example, "Button
        // (12)" gives "Button", which selects "Button (15)" after the reload.
        int idx = 0;
        for (int i = 0; i < cbComponent.Items.Count; i++)
        {
            // The trailing space in the prefix keeps "Button" from matching an item such as
            // "ButtonGroup (3)".
            if (cbComponent.Items[i].ToString()!.StartsWith(guessPrev + " ", StringComparison.OrdinalIgnoreCase))
            {
                idx = i;
                break;
            }
        }

        cbComponent.SelectedIndex = idx;
        cbComponent.SelectedIndexChanged += FilterOption_Changed;
    }

    /// <summary>
    /// Filters are chained lazily and evaluated once by ToList, so favorite, missing-image and MRU
    /// lookups reflect the repository state at bind time.
    /// </summary>
    private void ApplyFilterAndBind()
    {
        string searchText = txtSearch.Text.Trim();
        string selectedComp = cbComponent.SelectedItem?.ToString() ?? "전체";
        // Strips the " (count)" suffix to get the bare type name.
        string selectedCompName = selectedComp.Split(' ')[0];
        bool filterByComp = !selectedCompName.Equals("전체", StringComparison.OrdinalIgnoreCase);

        IEnumerable<XStyleItem> query = _repo.AllStyles;

        // 컴포넌트 필터
        if (filterByComp)
        {
            query = query.Where(s => s.ComponentType.Equals(selectedCompName, StringComparison.OrdinalIgnoreCase));
        }

        // 즐겨찾기 필터
        if (chkFavOnly.Checked)
        {
            query = query.Where(s => _repo.IsFavorite(s.UniqueKey));
        }

        // 이미지 누락 숨김 필터 — 현재 미리보기 상태(normal/hover/disabled) 기준으로
        // 실제 해석된 이미지 파일이 없는 스타일만 숨긴다.
        if (chkHideMissing.Checked)
        {
            // Captures the current preview state, so missing images are judged for that state
            // only.
            string hidePreviewState = galleryPanel.PreviewState;
            // A null result means the renderer found no missing image reference for this style in
            // that state.
            query = query.Where(s => StylePreviewRenderer.GetMissingImageRef(s, _repo, hidePreviewState) == null);
        }

        // 최근 사용 필터
        if (chkMruOnly.Checked)
        {
            // Maps each key to its MRU position, with the first key getting 0; ToDictionary
            // requires the keys to be distinct ignoring case.
            var mruOrder = _repo.MruKeys
                .Select((key, idx) => new { key, idx })
                .ToDictionary(x => x.key, x => x.idx, StringComparer.OrdinalIgnoreCase);

            // Replaces the repository order with MRU order: keys [b, a] list b before a. The later
            // search filter keeps this order.
            query = query.Where(s => mruOrder.ContainsKey(s.UniqueKey))
                         .OrderBy(s => mruOrder[s.UniqueKey]);
        }

        // 텍스트 검색 (다중 키워드 AND 조건 지원)
        if (!string.IsNullOrEmpty(searchText))
        {
            // Each space-separated token must match the class name, the component type or the
            // normal-state primary image reference. For example, "btn blue" keeps a class named
            // "btnBlue".
            string[] tokens = searchText.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            query = query.Where(s =>
            {
                string imgRef = s.GetPrimaryImageRef("normal");
                return tokens.All(t =>
                    s.ClassName.Contains(t, StringComparison.OrdinalIgnoreCase) ||
                    s.ComponentType.Contains(t, StringComparison.OrdinalIgnoreCase) ||
                    (imgRef != null && imgRef.Contains(t, StringComparison.OrdinalIgnoreCase)));
            });
        }

        var results = query.ToList();
        galleryPanel.SetData(results, _repo);
        // N0 adds group separators, so 1234 shows as "1,234".
        lblSummary.Text = $"표시 {results.Count:N0} / 전체 {_repo.AllStyles.Count:N0}개";
    }

    private void txtSearch_TextChanged(object? sender, EventArgs e)
    {
        // Restarting on every keystroke makes the filter run once, 200 ms after the last
        // keystroke.
        searchDebounceTimer.Stop();
        searchDebounceTimer.Start();
    }

    private void SearchDebounceTimer_Tick(object? sender, EventArgs e)
    {
        // Stopping the timer makes each debounce fire only once.
        searchDebounceTimer.Stop();
        ApplyFilterAndBind();
    }

    /// <summary>
    /// Shared by the component combo and the three option checkboxes.
    /// </summary>
    private void FilterOption_Changed(object? sender, EventArgs e)
    {
        ApplyFilterAndBind();
    }

    private void PreviewState_CheckedChanged(object? sender, EventArgs e)
    {
        // CheckedChanged fires for both the button that loses its check and the one that gains it;
        // only the newly checked button continues, so the work runs once per switch.
        if (sender is not RadioButton rb || !rb.Checked)
        {
            return;
        }

        if (rb == rbStateNormal)
        {
            // These state keys match the ones used when painting the big preview.
            galleryPanel.PreviewState = "normal";
        }
        else if (rb == rbStateHover)
        {
            galleryPanel.PreviewState = "mouseover";
        }
        else if (rb == rbStateDisabled)
        {
            galleryPanel.PreviewState = "disabled";
        }

        UpdateStateToggleButtons();
    }

    private void UpdateStateToggleButtons()
    {
        StyleStateButton(rbStateNormal, rbStateNormal.Checked, Color.FromArgb(0, 120, 215));
        StyleStateButton(rbStateHover, rbStateHover.Checked, Color.FromArgb(13, 148, 136));
        StyleStateButton(rbStateDisabled, rbStateDisabled.Checked, Color.FromArgb(100, 116, 139));
    }

    private void StyleStateButton(RadioButton rb, bool active, Color activeColor)
    {
        if (active)
        {
            rb.BackColor = activeColor;
            rb.ForeColor = Color.White;
            rb.Font = _stateFontActive;
        }
        else
        {
            // Inactive colors follow the dark or light palette; active colors are fixed per state.
            rb.BackColor = _isDarkMode ? Color.FromArgb(45, 48, 56) : Color.FromArgb(226, 232, 240);
            rb.ForeColor = _isDarkMode ? Color.FromArgb(210, 215, 225) : Color.FromArgb(64, 64, 64);
            rb.Font = _stateFontNormal;
        }
    }

    private async void btnRefresh_Click(object? sender, EventArgs e)
    {
        await ReloadStylesAsync();
        ShowToast("스타일과 테마 이미지를 디스크에서 다시 불러왔습니다.", Color.FromArgb(0, 120, 215));
    }

    // =================================================================================================
    // [갤러리 이벤트 + 우측 인스펙터 상세 폼]
    // =================================================================================================

    private void GalleryPanel_CardSelected(object? sender, XStyleItem item)
    {
        _currentDetailItem = item;
        UpdateDetailInspector();
    }

    private void GalleryPanel_CardCopied(object? sender, XStyleItem item)
    {
        CopyClassNameToClipboard(item);
    }

    private void GalleryPanel_FavoriteToggled(object? sender, XStyleItem item)
    {
        // ToggleFavorite returns the new state, which chooses the message and its color.
        bool isFav = _repo.ToggleFavorite(item.UniqueKey);
        ShowToast(isFav ? $"[{item.ClassName}] 즐겨찾기에 추가했습니다." : $"[{item.ClassName}] 즐겨찾기에서 해제했습니다.",
                  isFav ? Color.FromArgb(217, 119, 6) : Color.DimGray);

        if (chkFavOnly.Checked)
        {
            // Rebinding drops an unfavorited card from the favorites-only list, while the
            // inspector keeps showing it.
            ApplyFilterAndBind(); // 즐겨찾기 필터 시 리스트 실시간 리프레시
            UpdateDetailInspector();
        }
        else
        {
            UpdateDetailInspector(); // 별표 상태만 실시간 갱신
        }
    }

    private void btnDetailCopy_Click(object? sender, EventArgs e)
    {
        if (_currentDetailItem != null)
        {
            CopyClassNameToClipboard(_currentDetailItem);
        }
    }

    private void btnDetailFav_Click(object? sender, EventArgs e)
    {
        if (_currentDetailItem == null)
        {
            return;
        }

        // Reuses the gallery handler, then invalidates the gallery so the card's star is redrawn.
        GalleryPanel_FavoriteToggled(this, _currentDetailItem);
        galleryPanel.Invalidate();
    }

    private void CopyClassNameToClipboard(XStyleItem item)
    {
        try
        {
            // Clipboard.SetText throws on empty text or a busy clipboard, and the catch below
            // reports that in the status bar.
            Clipboard.SetText(item.ClassName);
            // Usage is recorded only after the copy succeeds.
            _repo.RecordRecentUsage(item.UniqueKey);
            ShowToast($"[{item.ClassName}] 클립보드에 복사되었습니다! (UX STUDIO class 속성에 바로 붙여넣기 하세요)",
                      Color.FromArgb(16, 124, 16));
        }
        catch (Exception ex)
        {
            ShowToast("클립보드 복사 실패: " + ex.Message, Color.Crimson);
        }
    }

    /// <summary>
    /// [상세 인스펙터 화면 갱신] 우측 상세 창 대형 미리보기 샘플 및 원본 CSS 속성 텍스트 표시
    /// </summary>
    private void UpdateDetailInspector()
    {
        if (_currentDetailItem == null)
        {
            // Resets the inspector to its placeholder and disables both action buttons.
            lblDetailClass.Text = "(스타일을 선택하세요)";
            btnDetailCopy.Enabled = false;
            btnDetailFav.Enabled = false;
            rtbCssDetail.Text = "";
            pnlBigPreview.Invalidate();
            return;
        }

        var item = _currentDetailItem;
        lblDetailClass.Text = $"{item.ComponentType}.{item.ClassName}";
        btnDetailCopy.Enabled = true;
        btnDetailFav.Enabled = true;
        btnDetailFav.Text = _repo.IsFavorite(item.UniqueKey) ? "즐겨찾기 해제" : "즐겨찾기";

        // CSS 가독성 텍스트 가공 (속성 줄바꿈 및 들여쓰기)
        IEnumerable<string> formatedRules = item.RawCssRules.Select(rule =>
        {
            // Lines between a "{" line and a "}" line that contain a colon are rewritten with the
            // name padded to 14 characters. For example, "color:red;" becomes "  color          :
            // red;".
            var lines = rule.Replace("\r\n", "\n").Split('\n');
            bool inBrace = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string t = lines[i].Trim();
                if (t.Contains('{'))
                {
                    inBrace = true;
                }
                else if (t.Contains('}'))
                {
                    inBrace = false;
                }
                else if (inBrace)
                {
                    // Uses the untrimmed line; colon > 0 skips lines that begin with a colon.
                    int colon = lines[i].IndexOf(':');
                    if (colon > 0 && !lines[i].Contains('{') && !lines[i].Contains('}'))
                    {
                        string propName = lines[i][..colon].Trim();
                        string propVal = lines[i][(colon + 1)..].Trim();
                        lines[i] = $"  {propName,-14} : {propVal}";
                    }
                }
            }
            return string.Join("\r\n", lines);
        });

        // A blank line separates consecutive rules.
        rtbCssDetail.Text = string.Join("\r\n\r\n", formatedRules);
        pnlBigPreview.Invalidate();
    }

    /// <summary>
    /// 대형 미리보기 패널 Paint: Normal/Hover/Disabled 3개 상태 이미지를 세로로 쌓아 통합 비교 렌더링
    /// </summary>
    private void pnlBigPreview_Paint(object? sender, PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        if (_currentDetailItem == null)
        {
            return;
        }

        string[] states = { "normal", "mouseover", "disabled" };
        string[] labels = { "Normal", "Hover", "Disabled" };

        int margin = 8;
        // Subtracts four margins (top, two gaps, bottom) before splitting into three rows; a
        // client height of 172 gives (172 − 32) / 3 = 46.
        int cardH = (pnlBigPreview.ClientSize.Height - margin * 4) / 3; // 3단 배열
        int labelW = 58;

        // i = 0 (Normal), 1 (Hover), 2 (Disabled) 세로로 차곡차곡 쌓임
        using var titleFont = new Font("맑은 고딕", 8.0f, FontStyle.Bold);
        using var titleBrush = new SolidBrush(_isDarkMode ? Color.FromArgb(170, 178, 190) : Color.DimGray);

        using var titleSf = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
        for (int i = 0; i < 3; i++)
        {
            // With a card height of 46, rows start at y = 8, 62 and 116.
            int cardY = margin + i * (cardH + margin);
            var labelRect = new Rectangle(margin, cardY, labelW, cardH);
            // The preview width is the client width minus both margins, the label column and a
            // 4-pixel gap.
            var previewRect = new Rectangle(margin + labelW + 4, cardY, pnlBigPreview.ClientSize.Width - (margin * 2 + labelW + 4), cardH);

            // 상태명 라벨
            g.DrawString(labels[i], titleFont, titleBrush, labelRect, titleSf);

            // 렌더링 보드 배경 박스
            using (var bg = new SolidBrush(StylePreviewRenderer.NeedsDarkStage(_currentDetailItem, states[i])
                ? Color.FromArgb(30, 41, 59)
                : Color.FromArgb(248, 250, 252)))
            {
                g.FillRectangle(bg, previewRect);
            }
            using (var border = new Pen(Color.FromArgb(220, 226, 234)))
            {
                g.DrawRectangle(border, previewRect);
            }

            // The renderer draws over the stage background and border filled just above.
            StylePreviewRenderer.DrawPreview(g, previewRect, _currentDetailItem, _repo, states[i]);
        }
    }

    // =================================================================================================
    // [토스트 상태 메시지 타이머]
    // =================================================================================================

    private void ShowToast(string message, Color color)
    {
        lblStatus.Text = message;
        lblStatus.ForeColor = color;
        toastTimer.Stop();
        // Restarting the timer gives each new message the full 2.5 seconds before it is replaced.
        toastTimer.Start();
    }

    private void ToastTimer_Tick(object? sender, EventArgs e)
    {
        toastTimer.Stop();
        lblStatus.Text = "카드를 더블클릭하면 클래스명이 클립보드에 자동 복사됩니다.";
        // Restores the default hint in a gray that depends on the current theme.
        lblStatus.ForeColor = _isDarkMode ? Color.FromArgb(160, 160, 160) : Color.DimGray;
    }
}
