/*
 * Scaffolds paired "app" and "mgr" Java project folders, business-module package folders, and
 * per-prefix Java, SQL-mapper and service-config files under a components root read from the INI
 * settings, through a three-step wizard. Typing in a step's box or changing a step's combo calls
 * TriggerPreviewUpdate, which restarts a 150 ms UI timer. When it fires, the timer reads
 * _activeWizardStep and either lists the real disk tree or builds an in-memory preview tree whose
 * nodes carry VirtualNodePayload tags. Selecting a node shows that tag's preview text, or reads
 * the real file, in the read-only editor view. Each create button checks the same inputs, writes
 * folders and template-rendered files, reloads the combos and checks the next step's tab, so step
 * 2 expects step 1's folders and step 3 expects step 2's.
 */
using System.IO;
using System.Text;
using System.Xml;

namespace JeusManager;

/// <summary>
/// Besides its controls, the class keeps three fields: the active step, whether the tree holds a
/// preview, and the search timer. Selection changes in the domain, project and module combos
/// cascade downward, because each combo's handler refills the next combo and selects its first
/// item.
/// </summary>
public class UcCreateJavaProject : UserControl
{
    // 💡 [데이터 바인딩 전용 Payload 클래스]
    private class VirtualNodePayload
    {
        /// <summary>
        /// Splits the two node kinds: true marks generated nodes whose PreviewCode is shown as is,
        /// while false marks nodes that point at real disk paths and are read from disk when
        /// selected.
        /// </summary>
        public bool IsVirtualPreview { get; set; }
        /// <summary>
        /// Directory nodes never load file text. For virtual folders the path message still
        /// appears, because tvExplorer_AfterSelect tests IsVirtualPreview before it tests this
        /// flag.
        /// </summary>
        public bool IsDirectory { get; set; }
        /// <summary>
        /// Set only on the nodes built by CreateVirtualBeanModifyNode, which stand for an insertion
        /// into an existing config file rather than a new file.
        /// </summary>
        public bool IsModification { get; set; }
        /// <summary>
        /// True when the target folder or file already exists. For bean nodes it is inverted and
        /// means the config file is missing, because in that case nothing can be inserted.
        /// </summary>
        public bool IsConflict { get; set; }
        public string FullPath { get; set; } = "";
        /// <summary>
        /// Text for the editor's title label. Disk folder nodes and the domain-list nodes leave it
        /// empty, but they never reach the code that shows it.
        /// </summary>
        public string HeaderTitle { get; set; } = "";
        /// <summary>
        /// Defaults to java, so folder nodes, whose message is written as // lines, keep java
        /// highlighting.
        /// </summary>
        public MonacoLanguage Language { get; set; } = MonacoLanguage.java;
        /// <summary>
        /// The full text shown in the editor for a virtual node: a generated comment header
        /// followed by the rendered template with its outer line breaks trimmed.
        /// </summary>
        public string PreviewCode { get; set; } = "";
    }

    // 💡 [마법사 모드 구분자 Enum]
    private enum WizardStepMode
    {
        /// <summary>
        /// Each mode maps to one radio tab, one input row panel and one preview builder in
        /// PreviewDebounceTimer_Tick. The combo handlers compare against it to decide whether a
        /// selection change should refresh the preview.
        /// </summary>
        Step1_CreateProject = 0,
        Step2_CreateBizModule = 1,
        Step3_CreateJavaFiles = 2
    }

    /// <summary>
    /// Created stopped, with an infinite due time and period. Each real search keystroke rearms it
    /// for a single firing 300 ms later, so only the last keystroke in a burst rebuilds the tree.
    /// Its callback runs on a thread-pool thread.
    /// </summary>
    private System.Threading.Timer? _searchDebounceTimer;
    /// <summary>
    /// Written only by ApplyWizardStepLayout. The preview tick and the combo handlers read it to
    /// route work to the step that is currently visible.
    /// </summary>
    private WizardStepMode _activeWizardStep = WizardStepMode.Step1_CreateProject;
    /// <summary>
    /// Set to true by the three preview builders and to false by RefreshDiskTreeView. The expand
    /// and collapse handlers save the tree state only while it is false, so ExpandAll on a preview
    /// never overwrites the saved layout of the real folders.
    /// </summary>
    private bool _isShowingVirtualTree = false;

    /// <summary>
    /// Runs on a thread-pool thread, so both touching the text box and rebuilding the tree go
    /// through Invoke onto the UI thread. The filter is trimmed and lowercased to match the
    /// lowercase Contains checks in LoadDiskDirectoryNodes. Whatever step is active, the result
    /// replaces the tree with the filtered disk listing.
    /// </summary>
    private void OnSearchDebounceTriggered(object? state)
    {
        string filter = "";
        // Invoke blocks until the delegate has run, so filter already holds the box's text when
        // the second call uses it.
        this.Invoke(new Action(() => { filter = txtSearch.Text.Trim().ToLower(); }));
        this.Invoke(new Action(() => { RefreshDiskTreeView(filter); }));
    }

    /// <summary>
    /// The order matters: the controls must exist before the combos are filled, and the code-page
    /// provider must be registered before InitializeDataSourceComboBox asks for the euc-kr
    /// encoding, which .NET does not provide without that provider.
    /// </summary>
    public UcCreateJavaProject()
    {
        InitializeComponent();
        // Registering the provider again in a later instance is harmless, because this
        // registration is process-wide.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        // Selecting index 0 inside this call raises cbDomain_SelectedIndexChanged, so the project
        // and module combos are already filled before Load runs.
        InitializeDomainComboBox();
        InitializeDataSourceComboBox();

        // 🚀 [검색 입력 최적화] 폴링 타이머 제거, 콜백 기반 불필요 스레드 낭비 원천 차단
        _searchDebounceTimer = new System.Threading.Timer(OnSearchDebounceTriggered, null, Timeout.Infinite, Timeout.Infinite);
    }

    /// <summary>
    /// The splitter's target is assigned again only at run time, outside the designer.
    /// </summary>
    private void UcCreateJavaProject_Load(object? sender, EventArgs e)
    {
        if (!DesignMode)
        {
            liveSplitterMain.TargetControl = pnlLeftTree;
        }

        // The expand and collapse handlers are attached here rather than in the designer. Each
        // saves the whole tree's expanded state under the key "CREATE_JAVA", but only while the
        // tree shows real folders.
        tvExplorer.AfterExpand += (s, ev) => { if (!_isShowingVirtualTree) GlobalConfig.SaveTreeViewExpandedState("CREATE_JAVA", tvExplorer); };
        tvExplorer.AfterCollapse += (s, ev) => { if (!_isShowingVirtualTree) GlobalConfig.SaveTreeViewExpandedState("CREATE_JAVA", tvExplorer); };

        // 초기 구동 시 1단계 화면으로 렌더링
        ApplyWizardStepLayout(WizardStepMode.Step1_CreateProject);
    }

    /// <summary>
    /// Switches only the editor's theme between dark and light. The rest of the control keeps its
    /// fixed colours.
    /// </summary>
    public void ReloadTheme(bool isDark)
    {
        monacoFileContents.Theme = isDark ? MonacoTheme.vs_dark : MonacoTheme.vs;
    }

    /// <summary>
    /// When no colour is given, the message is drawn in the default blue (0, 102, 204).
    /// </summary>
    private void SetStatus(string message, Color? color = null)
    {
        lblStatus.Text = message;
        lblStatus.ForeColor = color ?? Color.FromArgb(0, 102, 204);
    }

    // ==========================================
    // 🌟 위젯 상단 1-2-3단계 탭 토글 및 레이아웃 제어
    // ==========================================
    private void WizardTab_CheckedChanged(object? sender, EventArgs e)
    {
        // Unchecking a radio button also raises CheckedChanged. Returning on the unchecked one
        // means a tab switch applies the layout once, not twice.
        if (sender is not RadioButton rb || !rb.Checked) return;

        if (rb == rbTabStep1) ApplyWizardStepLayout(WizardStepMode.Step1_CreateProject);
        else if (rb == rbTabStep2) ApplyWizardStepLayout(WizardStepMode.Step2_CreateBizModule);
        else if (rb == rbTabStep3) ApplyWizardStepLayout(WizardStepMode.Step3_CreateJavaFiles);
    }

    /// <summary>
    /// Stores the mode first, so a preview tick that is already pending builds for the new step.
    /// The method then restyles all three tabs, shows only the row for the mode, and either
    /// previews the existing input or falls back to the step's guide text and tree.
    /// </summary>
    private void ApplyWizardStepLayout(WizardStepMode mode)
    {
        _activeWizardStep = mode;
        StyleTabButton(rbTabStep1, mode == WizardStepMode.Step1_CreateProject, Color.FromArgb(0, 120, 215));
        StyleTabButton(rbTabStep2, mode == WizardStepMode.Step2_CreateBizModule, Color.FromArgb(32, 178, 170));
        StyleTabButton(rbTabStep3, mode == WizardStepMode.Step3_CreateJavaFiles, Color.FromArgb(104, 33, 122));

        pnlStep1Row.Visible = (mode == WizardStepMode.Step1_CreateProject);
        pnlStep2Row.Visible = (mode == WizardStepMode.Step2_CreateBizModule);
        pnlStep3Row.Visible = (mode == WizardStepMode.Step3_CreateJavaFiles);

        switch (mode)
        {
            case WizardStepMode.Step1_CreateProject:
                // When the name box is empty, step 1 has nothing to preview, so it lists the
                // domain's existing project folders instead of the selected project's files.
                if (!string.IsNullOrWhiteSpace(txtNewProjectName.Text)) { TriggerPreviewUpdate(); }
                else
                {
                    tvExplorer.Nodes.Clear();
                    AppendDomainProjectsToTree(cbDomain.Text.Trim());
                    lblTitleFileList.Text = "📂 [Step 1] 생성될 프로젝트 구조";
                    lblTitleFileList.ForeColor = Color.FromArgb(0, 120, 215);
                    ShowStepGuideInEditor(mode);
                    SetStatus("💡 상단 [PROJECT NAME] 입력란에 새 프로젝트 이름을 타이핑하면 생성될 폴더/파일 구조가 즉시 미리보기됩니다.", Color.DimGray);
                }
                // Each case ends by focusing the step's main input, so the user can type straight
                // away.
                txtNewProjectName.Focus(); break;

            case WizardStepMode.Step2_CreateBizModule:
                if (!string.IsNullOrWhiteSpace(txtBizModuleName.Text)) { TriggerPreviewUpdate(); }
                else
                {
                    // Passes an empty filter, so the tree comes back unfiltered even if the search
                    // box still holds text.
                    RefreshDiskTreeView("");
                    ShowStepGuideInEditor(mode);
                    SetStatus($"💡 [{cbProject.Text}] 프로젝트가 선택되었습니다. [BUSINESS NAME]에 추가할 소문자 패키지명을 입력해 보세요.", Color.DimGray);
                }
                txtBizModuleName.Focus(); break;

            case WizardStepMode.Step3_CreateJavaFiles:
                // Class-name input that is kept from an earlier visit is previewed again straight
                // away against the current combo values.
                if (!string.IsNullOrWhiteSpace(txtClassName.Text)) TriggerPreviewUpdate();
                else
                {
                    RefreshDiskTreeView("");
                    ShowStepGuideInEditor(mode);
                    SetStatus($"💡 [{cbProject.Text} ➔ {cbBizModule.Text}] 패키지가 선택되었습니다. [CLASS NAME]에 클래스 접두사(예: Patient)를 입력해 보세요.", Color.DimGray);
                }
                txtClassName.Focus(); break;
        }
    }

    /// <summary>
    /// Gives the active tab its step colour, white text and a bold 9.5 pt font, and the inactive
    /// tabs a grey look with a regular 9 pt font. A new Font object is created on every call.
    /// </summary>
    private static void StyleTabButton(RadioButton rb, bool isActive, Color activeColor)
    {
        if (isActive)
        {
            rb.BackColor = activeColor;
            rb.ForeColor = Color.White;
            rb.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        }
        else
        {
            rb.BackColor = Color.FromArgb(226, 232, 240);
            rb.ForeColor = Color.FromArgb(80, 80, 80);
            rb.Font = new Font("맑은 고딕", 9.0f, FontStyle.Regular);
        }
    }

    /// <summary>
    /// Fills the editor with instruction text for the given step, highlighted as java. The current
    /// domain, project and module values are interpolated as they are, so the text shows empty
    /// brackets when a combo is empty.
    /// </summary>
    private void ShowStepGuideInEditor(WizardStepMode mode)
    {
        string domain = cbDomain.Text.Trim();
        string proj = cbProject.Text.Trim();
        string modu = cbBizModule.Text.Trim();

        lblTitleFileContents.Text = "📝 생성될 파일 상세 코드 미리보기 (트리에서 파일 클릭)";
        monacoFileContents.Language = MonacoLanguage.java;

        if (mode == WizardStepMode.Step1_CreateProject)
        {
            // The doubled backslash in the example path becomes a single one in the shown text.
            // With domain "h210", the example reads h210\stardfapp.
            monacoFileContents.EditorText =
                $"// ============================================================================\n" +
                $"// 📦 [Step 1. 신규 프로젝트 생성 (1+1 App/Mgr 세트) 안내]\n" +
                $"// ============================================================================\n" +
                $"// 현재 선택된 도메인: [{domain}]\n" +
                $"//\n" +
                $"// 1. 상단 [PROJECT NAME] 입력칸에 'app'이나 'mgr'을 제외한 순수 이름을 입력해 보세요.\n" +
                $"//    (예: 'stardf' 입력 시 ➔ '{domain}\\stardfapp' 및 '{domain}\\stardfmgr' 자동 구성)\n" +
                $"//\n" +
                $"// 2. 타이핑하는 즉시 좌측 트리에 생성될 폴더와 8개의 설정 파일(.project, .classpath,\n" +
                $"//    build.xml, *_config.xml)이 나타나며, 클릭하면 실제 파일 내용을 미리 볼 수 있습니다!\n" +
                $"// ============================================================================";
        }
        else if (mode == WizardStepMode.Step2_CreateBizModule)
        {
            // The project names are shown as domain_nameapp and domain_namemgr, the same pattern
            // the step 1 label uses. The doubled braces produce literal { } around the module
            // placeholder.
            monacoFileContents.EditorText =
                $"// ============================================================================\n" +
                $"// 🧩 [Step 2. 비즈니스 모듈 (업무 패키지 디렉토리) 추가 안내]\n" +
                $"// ============================================================================\n" +
                $"// 현재 대상 프로젝트: [{domain}_{proj}app] & [{domain}_{proj}mgr]\n" +
                $"//\n" +
                $"// 1. 상단 [BUSINESS NAME] 입력칸에 소문자 업무 패키지명을 입력해 보세요. (예: 'patient')\n" +
                $"//\n" +
                $"// 2. 타이핑하는 즉시 좌측 트리에 생성될 4대 표준 패키지 폴더 구조:\n" +
                $"//    - phis.nu.his.{domain}.{proj}app.{{업무명}}\n" +
                $"//    - phis.nu.his.{domain}.{proj}mgr.{{업무명}}mgt (+ dao / sqls)\n" +
                $"//    가 실시간으로 미리보기됩니다!\n" +
                $"// ============================================================================";
        }
        else if (mode == WizardStepMode.Step3_CreateJavaFiles)
        {
            // The package line uses the module combo's value, so it reflects whichever module is
            // selected when the guide is drawn.
            monacoFileContents.EditorText =
                $"// ============================================================================\n" +
                $"// 📄 [Step 3. 7-Tier Java 클래스 & SQL XML & Spring Bean 자동 생성 안내]\n" +
                $"// ============================================================================\n" +
                $"// 현재 대상 패키지: phis.nu.his.{domain}.{proj}app.{modu}\n" +
                $"//\n" +
                $"// 1. 상단 [CLASS NAME] 입력칸에 엔티티 접두사(예: 'Patient' 또는 'Order')를 입력해 보세요.\n" +
                $"//\n" +
                $"// 2. 타이핑하는 즉시 좌측 트리에 생성될 7종 파일:\n" +
                $"//    - App 계층 (Interface, Impl)\n" +
                $"//    - Mgr 계층 (Mgt, MgtImpl)\n" +
                $"//    - DAO 계층 (DAO, DAOImpl, *dao_sqls.xml)\n" +
                $"//    및 2종의 *_config.xml Bean 주입 노드가 나타나며, 클릭 시 전체 코드를 즉시 확인합니다!\n" +
                $"// ============================================================================";
        }
    }

    /// <summary>
    /// Runs on both show and hide, but acts only when the control becomes visible. It reloads the
    /// INI file from disk and rebuilds the data-source list, because the work directory or the
    /// components path may have changed while this control was hidden.
    /// </summary>
    private void UcCreateJavaProject_VisibleChanged(object? sender, EventArgs e)
    {
        if (this.Visible)
        {
            // 🚀 [실시간 경로 동기화] 다른 탭에서 D:\Project\NUSDK\jeus6.0\bin 등을 변경했을 수 있으므로, 
            // 이 화면이 전면에 나타날 때마다 INI 설정을 디스크에서 다시 로드하고 DataSource 콤보박스를 즉각 재생성합니다!
            GlobalConfig.LoadIni();
            InitializeDataSourceComboBox();

            // 도메인 갱신 반영
            if (cbDomain.Items.Count > 0)
            {
                // Keeps the current domain, or falls back to the first one. Setting the index to
                // -1 and then back, for example 3 to -1 to 3, raises SelectedIndexChanged twice.
                // The first call clears the project and module combos and returns, and the second
                // rescans them under the possibly new components path.
                int idx = cbDomain.SelectedIndex > -1 ? cbDomain.SelectedIndex : 0;
                cbDomain.SelectedIndex = -1;
                cbDomain.SelectedIndex = idx;
            }
        }
    }

    /// <summary>
    /// Replaces the items the designer added with the same list; clearing first avoids duplicates.
    /// Selecting index 0 raises the domain handler, which scans the projects.
    /// </summary>
    private void InitializeDomainComboBox()
    {
        string[] standardDomains = { "h210", "al", "cr", "du", "hc", "li", "mb", "mi", "mr", "pm", "st", "sz", "ts", "zz" };
        cbDomain.Items.Clear();
        cbDomain.Items.AddRange(standardDomains);
        if (cbDomain.Items.Count > 0) cbDomain.SelectedIndex = 0;
    }

    /// <summary>
    /// Clears the list first, because this runs again every time the control is shown. If the XML
    /// file is missing, the combo stays empty, the tooltip is left unchanged and no status is set.
    /// </summary>
    private void InitializeDataSourceComboBox()
    {
        cbDataSource.Items.Clear();
        // 🚀 [절대 경로 및 동적 경로 참조] INI 설정의 실제 구동 경로를 기반으로 상대 경로를 배합합니다.
        string actualBinBase = GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\NUSDK\jeus6.0\bin");
        string relativeXmlPath = @"..\webhome\app_home\cmcnu\WEB-INF\classes\svcdefs\synevel_datasource_config.xml";
        // GetFullPath folds in the ".." segment. With WORK_DIR set to C:\srv\bin, for example, the
        // result is
        // C:\srv\webhome\app_home\cmcnu\WEB-INF\classes\svcdefs\synevel_datasource_config.xml.
        string fullXmlPath = Path.GetFullPath(Path.Combine(actualBinBase, relativeXmlPath));

        if (File.Exists(fullXmlPath))
        {
            try
            {
                // 🚀 콤보박스에 마우스를 올리면 연동된 XML 설정 파일의 절대 경로(C드라이브 포함)를 보여줍니다!
                _uiToolTip.SetToolTip(cbDataSource, $"[연동된 설정 파일 절대 경로]\n{fullXmlPath}");

                // 🚀 DTD 유효성 검사 시비를 원천 차단하여 Invalid XML 에러를 완벽하게 방어합니다.
                XmlReaderSettings xmlReaderSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore };
                // The StreamReader decodes the bytes as EUC-KR, so the XmlReader receives
                // characters and does no byte decoding of its own.
                using (StreamReader reader = new StreamReader(fullXmlPath, Encoding.GetEncoding("euc-kr")))
                using (XmlReader xmlReader = XmlReader.Create(reader, xmlReaderSettings))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(xmlReader); // 💡 DTD가 무시된 안전 스트림으로 XML 물리 로드!
                    // The XPath finds every service element, at any depth, whose interface
                    // attribute is exactly javax.sql.DataSource. Each match's name attribute
                    // becomes one combo item, and matches without a name are skipped.
                    XmlNodeList? nodes = doc.SelectNodes("//service[@interface='javax.sql.DataSource']");
                    if (nodes != null)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            XmlAttribute? nameAttr = node.Attributes?["name"];
                            if (nameAttr != null) cbDataSource.Items.Add(nameAttr.Value);
                        }
                    }
                    // Selecting the first source raises Step3Option_SelectedIndexChanged, which
                    // redraws the preview only while step 3 is active.
                    if (cbDataSource.Items.Count > 0) cbDataSource.SelectedIndex = 0;
                }
            }
            catch (Exception ex) { SetStatus("⚠️ [경고] DataSource XML 파싱 실패: " + ex.Message, Color.DarkOrange); }
        }
    }

    /// <summary>
    /// Clears the dependent combos before any early return, so an unselected domain or a missing
    /// domain folder leaves them empty. The scan is one level deep under COMPONENTS_PATH\domain.
    /// </summary>
    private void cbDomain_SelectedIndexChanged(object? sender, EventArgs e)
    {
        cbProject.Items.Clear();
        cbProject.Text = string.Empty;

        cbBizModule.Items.Clear();
        cbBizModule.Text = string.Empty;

        if (cbDomain.SelectedIndex == -1) return;

        string selectedDomain = cbDomain.Text.Trim();
        string componentsBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        string domainPath = Path.Combine(componentsBase, selectedDomain);

        if (Directory.Exists(domainPath))
        {
            string[] dirs = Directory.GetDirectories(domainPath);
            HashSet<string> foundProjectBases = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string dir in dirs)
            {
                string fName = Path.GetFileName(dir);
                // Folders whose names start with a dot are never offered as projects.
                if (fName.StartsWith(".")) continue;

                // 🚀 [mgr도 선택 가능] mgr 끝 폴더를 제외하지 않고 app/mgr 어느 쪽이든 존재하기만 하면 베이스 코드를 콤보박스에 추가함!
                if (fName.EndsWith("app", StringComparison.OrdinalIgnoreCase) || fName.EndsWith("mgr", StringComparison.OrdinalIgnoreCase))
                {
                    // Drops the three-letter suffix, and the case-insensitive set merges a pair.
                    // "stardfapp" and "stardfMgr" both yield "stardf". A lone "xmgr" still adds
                    // "x", so a project is offered even when only one half exists.
                    foundProjectBases.Add(fName[..^3]);
                }
            }
            foreach (var baseName in foundProjectBases) cbProject.Items.Add(baseName);
            // Selecting the first base raises cbProject_SelectedIndexChanged, which fills the
            // module combo for it.
            if (cbProject.Items.Count > 0) cbProject.SelectedIndex = 0;
        }
        lblStep3ProjectValue.Text = string.IsNullOrEmpty(cbProject.Text) ? "(미선택)" : cbProject.Text;
        // The domain list feeds every step, so the preview is refreshed whichever step is active.
        TriggerPreviewUpdate();
    }

    /// <summary>
    /// Runs for every selection change, including the ones made by code. The module list is always
    /// reloaded, but the preview is skipped in step 1, because step 1 previews the typed new name
    /// rather than the selected project.
    /// </summary>
    private void cbProject_SelectedIndexChanged(object? sender, EventArgs e)
    {
        lblStep3ProjectValue.Text = string.IsNullOrEmpty(cbProject.Text) ? "(미선택)" : cbProject.Text;
        RefreshBizModuleComboBox();
        if (_activeWizardStep != WizardStepMode.Step1_CreateProject) TriggerPreviewUpdate();
    }

    /// <summary>
    /// Shared by the module and data-source combos. Only step 3's output depends on them, so other
    /// steps ignore the change.
    /// </summary>
    private void Step3Option_SelectedIndexChanged(object? sender, EventArgs e)
    {
        if (_activeWizardStep == WizardStepMode.Step3_CreateJavaFiles) TriggerPreviewUpdate();
    }

    /// <summary>
    /// Modules are read only from the app project's package root, for example
    /// components\h210\stardfapp\src\java\phis\nu\his\h210\stardfapp. A module folder that exists
    /// only under mgr, as xxxmgt, is not listed.
    /// </summary>
    private void RefreshBizModuleComboBox()
    {
        cbBizModule.Items.Clear();
        cbBizModule.Text = string.Empty;
        cbBizModule.SelectedIndex = -1;

        string domain = cbDomain.Text.Trim();
        string proj = cbProject.Text.Trim();
        // Without both a domain and a project, there is no path to scan, so the module combo is
        // left empty.
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(proj)) return;

        string componentsBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        // 🚀 비즈니스 모듈 목록은 "app" 프로젝트의 패키지 폴더를 기준으로 읽습니다.
        string appJavaBizRootPath = Path.Combine(componentsBase, domain, $"{proj}app", "src", "java", "phis", "nu", "his", domain, $"{proj}app");

        if (Directory.Exists(appJavaBizRootPath))
        {
            string[] bizDirs = Directory.GetDirectories(appJavaBizRootPath);
            foreach (string dir in bizDirs)
            {
                string bName = Path.GetFileName(dir);
                if (!bName.StartsWith(".")) cbBizModule.Items.Add(bName);
            }
            // Selecting the first module raises Step3Option_SelectedIndexChanged, which refreshes
            // a step 3 preview.
            if (cbBizModule.Items.Count > 0) cbBizModule.SelectedIndex = 0;
        }
    }

    // ==========================================
    // 📂 [STATE MODEL] 영구 포인터 무결성(Pointer Semantics) 기반 트리 나열
    // ==========================================
    private void RefreshDiskTreeView(string filter = "")
    {
        // Lists the selected project's real app and mgr folders, optionally filtered by a
        // lowercase substring. The flag is cleared first, so the expansions made at the end of
        // this method are saved as the tree's state.
        _isShowingVirtualTree = false;
        tvExplorer.Nodes.Clear();
        string domain = cbDomain.Text.Trim();
        string proj = cbProject.Text.Trim();

        lblTitleFileList.Text = string.IsNullOrEmpty(proj) ? "📂 프로젝트 실제 파일 구조" : $"📂 [{proj}] 실제 파일 구조";
        lblTitleFileList.ForeColor = Color.FromArgb(0, 102, 204);

        // With no domain or project, the tree stays cleared. The title has already been updated
        // above.
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(proj)) return;

        string compBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        string appDir = Path.Combine(compBase, domain, proj + "app");
        string mgrDir = Path.Combine(compBase, domain, proj + "mgr");

        // BeginUpdate and EndUpdate wrap the recursive loads, so the tree repaints once rather
        // than once per node.
        tvExplorer.BeginUpdate();

        // 1. App 디렉토리 조립
        if (Directory.Exists(appDir))
        {
            TreeNode appRoot = new TreeNode("📦 " + proj + "app")
            {
                Tag = new VirtualNodePayload { IsVirtualPreview = false, IsDirectory = true, FullPath = appDir }
            };
            LoadDiskDirectoryNodes(appDir, appRoot, filter);
            // When a filter is set, a root with no matching descendants is dropped. Without a
            // filter, the root is shown even if its folder is empty.
            if (appRoot.Nodes.Count > 0 || string.IsNullOrEmpty(filter)) tvExplorer.Nodes.Add(appRoot);
        }

        // 2. Mgr 디렉토리 조립
        if (Directory.Exists(mgrDir))
        {
            TreeNode mgrRoot = new TreeNode("📦 " + proj + "mgr")
            {
                Tag = new VirtualNodePayload { IsVirtualPreview = false, IsDirectory = true, FullPath = mgrDir }
            };
            LoadDiskDirectoryNodes(mgrDir, mgrRoot, filter);
            if (mgrRoot.Nodes.Count > 0 || string.IsNullOrEmpty(filter)) tvExplorer.Nodes.Add(mgrRoot);
        }
        tvExplorer.EndUpdate();

        // Without a filter, only the two roots are opened. With a filter, every level is expanded
        // so the matches are visible.
        if (string.IsNullOrEmpty(filter))
        {
            if (tvExplorer.Nodes.Count > 0)
            {
                tvExplorer.Nodes[0].Expand();
                if (tvExplorer.Nodes.Count > 1) tvExplorer.Nodes[1].Expand();
                tvExplorer.Nodes[0].EnsureVisible();
            }
        }
        else { tvExplorer.ExpandAll(); }
    }

    /// <summary>
    /// Works depth-first: subfolders are listed first, each filled recursively, and then the files.
    /// A folder is kept if it has kept children, if there is no filter, or if its own name contains
    /// the filter. An exception while listing a folder ends that folder's listing and keeps the
    /// nodes already added.
    /// </summary>
    private static void LoadDiskDirectoryNodes(string dirPath, TreeNode parentNode, string filter = "")
    {
        try
        {
            // 1. 하위 폴더들 처리 (재귀적으로)
            string[] subDirs = Directory.GetDirectories(dirPath);
            foreach (string subDirPath in subDirs)
            {
                DirectoryInfo folderInfo = new DirectoryInfo(subDirPath);

                // 🚀 빌드 찌꺼기인 build 폴더와 모든 은닉 폴더(.metadata 등)를 1차 원천 스킵합니다!
                if (folderInfo.Name.Equals("build", StringComparison.OrdinalIgnoreCase) || folderInfo.Name.StartsWith("."))
                    continue;

                TreeNode folderNode = new TreeNode("📁 " + folderInfo.Name)
                {
                    Tag = new VirtualNodePayload { IsVirtualPreview = false, IsDirectory = true, FullPath = folderInfo.FullName }
                };

                LoadDiskDirectoryNodes(subDirPath, folderNode, filter);
                // The filter is already lowercase, and names are lowercased here, so "dao" matches
                // both a "dao" folder and "PatientDAO.java".
                if (folderNode.Nodes.Count > 0 || string.IsNullOrEmpty(filter) || folderInfo.Name.ToLower().Contains(filter))
                {
                    parentNode.Nodes.Add(folderNode);
                }
            }

            // 2. 하위 파일들 처리
            string[] files = Directory.GetFiles(dirPath);
            foreach (string diskFilePath in files)
            {
                FileInfo fileInfo = new FileInfo(diskFilePath);

                // 🚀 마침표(.)로 시작하는 은닉 파일은 스킵하되, .project와 .classpath는 표시합니다!
                if (fileInfo.Name.StartsWith(".") && fileInfo.Name != ".project" && fileInfo.Name != ".classpath")
                    continue;

                if (string.IsNullOrEmpty(filter) || fileInfo.Name.ToLower().Contains(filter))
                {
                    // The extension test is case-sensitive, so ".JAVA" gets the note icon. A dot
                    // file such as ".classpath" has its own extension, which is not .xml, so it
                    // gets the gear icon.
                    string fileIcon = fileInfo.Extension.Equals(".java") ? "☕" : (fileInfo.Extension.Equals(".xml") ? "📄" : (fileInfo.Name.StartsWith(".") ? "⚙️" : "📝"));
                    TreeNode fileNode = new TreeNode(fileIcon + " " + fileInfo.Name)
                    {
                        Tag = new VirtualNodePayload { IsVirtualPreview = false, IsDirectory = false, FullPath = fileInfo.FullName, HeaderTitle = $"📝 실제 파일 내용: {fileInfo.Name} ({fileInfo.FullName})" }
                    };
                    parentNode.Nodes.Add(fileNode);
                }
            }
        }
        catch { }
    }

    // ==========================================
    // 👁️ [STATE MODEL] 입력 시 생성될 7종 Java 파일 및 Bean 실시간 파스(Parse)
    // ==========================================
    private void TriggerPreviewUpdate()
    {
        // Stop followed by Start restarts the 150 ms interval. A burst of keystrokes or combo
        // changes produces one tick, on the UI thread, after the last of them.
        previewDebounceTimer.Stop();
        previewDebounceTimer.Start();
    }

    /// <summary>
    /// Stops the timer first, so each restart produces exactly one rebuild. The step decides which
    /// builder runs, and an empty step input falls back to that step's guide and real-folder view.
    /// </summary>
    private void PreviewDebounceTimer_Tick(object? sender, EventArgs e)
    {
        previewDebounceTimer.Stop();

        switch (_activeWizardStep)
        {
            case WizardStepMode.Step1_CreateProject:
                if (string.IsNullOrWhiteSpace(txtNewProjectName.Text))
                {
                    // Clears the tree first, because AppendDomainProjectsToTree only adds a root
                    // and does not replace the existing nodes.
                    tvExplorer.Nodes.Clear();
                    AppendDomainProjectsToTree(cbDomain.Text.Trim());
                    lblTitleFileList.Text = $"📂 [{cbDomain.Text.Trim()}] 도메인 기존 프로젝트 목록";
                    lblTitleFileList.ForeColor = Color.FromArgb(0, 120, 215);
                    ShowStepGuideInEditor(WizardStepMode.Step1_CreateProject);
                }
                else BuildStep1ProjectVirtualTree();
                break;

            case WizardStepMode.Step2_CreateBizModule:
                if (string.IsNullOrWhiteSpace(txtBizModuleName.Text))
                {
                    RefreshDiskTreeView();
                    ShowStepGuideInEditor(WizardStepMode.Step2_CreateBizModule);
                }
                else BuildStep2BizModuleVirtualTree();
                break;

            case WizardStepMode.Step3_CreateJavaFiles:
                if (string.IsNullOrWhiteSpace(txtClassName.Text))
                {
                    RefreshDiskTreeView();
                    ShowStepGuideInEditor(WizardStepMode.Step3_CreateJavaFiles);
                }
                else BuildStep3JavaFilesVirtualTree();
                break;
        }
    }

    // 🌟 [Step 1 프리뷰] 신규 프로젝트 px 트리 파싱
    private void BuildStep1ProjectVirtualTree()
    {
        // Builds the preview of both new projects while reading only existence checks from disk.
        // The SHARED_LIB_PATH value has its backslashes turned into forward slashes for the
        // classpath entries. If the domain or the name is blank, the method returns and leaves the
        // previous tree in place.
        string domain = cbDomain.Text.Trim();
        string baseProjName = txtNewProjectName.Text.Trim();
        if ((string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(baseProjName))) return;

        // Set before ExpandAll, so expanding the preview nodes is not saved as the real tree's
        // state.
        _isShowingVirtualTree = true;
        string componentsBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        string sharedLibPathBase = GlobalConfig.GetIniValue("SHARED_LIB_PATH", @"D:/REPOSITORY/miletec/shared").Replace("\\", "/");

        string targetAppProjectName = baseProjName + "app";
        string targetMgrProjectName = baseProjName + "mgr";

        string targetAppDir = Path.Combine(componentsBase, domain, targetAppProjectName);
        string targetMgrDir = Path.Combine(componentsBase, domain, targetMgrProjectName);

        // With domain "h210" and name "stardf", this is "h210_stardfmgr". Only the app project's
        // classpath gets a reference to it, because the mgr call passes null.
        string referencedEclipseProjectName = domain + "_" + targetMgrProjectName;

        lblTitleFileList.Text = $"🔍 [생성 예정 구조] {targetAppProjectName} & {targetMgrProjectName}";
        lblTitleFileList.ForeColor = Color.FromArgb(0, 120, 215);

        tvExplorer.BeginUpdate();
        tvExplorer.Nodes.Clear();

        TreeNode? firstFileNode = null;

        // 🚀 [재귀 파생 통합] 팩토리 메서드를 호출하여 1+1 트리 노드를 단 1줄로 쾌속 생성!
        TreeNode appVirtualRoot = CreateProjectVirtualSubTree(domain, targetAppProjectName, targetAppDir, sharedLibPathBase, referencedEclipseProjectName, ref firstFileNode);
        TreeNode mgrVirtualRoot = CreateProjectVirtualSubTree(domain, targetMgrProjectName, targetMgrDir, sharedLibPathBase, null, ref firstFileNode);

        tvExplorer.Nodes.Add(appVirtualRoot);
        tvExplorer.Nodes.Add(mgrVirtualRoot);

        // The domain's existing project folders are added under the two previews as a third root,
        // so name clashes are easy to spot.
        AppendDomainProjectsToTree(domain);
        tvExplorer.ExpandAll();
        tvExplorer.EndUpdate();

        // Selecting the node raises AfterSelect, which puts the app build.xml preview into the
        // editor.
        if (firstFileNode != null) { tvExplorer.SelectedNode = firstFileNode; firstFileNode.EnsureVisible(); }

        // The status warns if either folder exists, while each root is marked on its own by
        // CreateProjectVirtualSubTree.
        bool isConflict = Directory.Exists(targetAppDir) || Directory.Exists(targetMgrDir);
        if (isConflict)
            SetStatus($"⚠️ [충돌 경고] 디스크에 이미 '{targetAppProjectName}' 또는 '{targetMgrProjectName}' 폴더가 존재합니다!", Color.Crimson);
        else
            SetStatus("🟢 [프리뷰 완료] 좌측 트리의 파일을 클릭하면 생성될 설정 코드(.classpath, build.xml 등)를 미리 볼 수 있습니다.", Color.MediumSeaGreen);
    }

    // 🧬 1+1 프로젝트 가상 트리 자동 조립 팩토리 엔진!
    // App/Mgr 8종 파일, build 폴더, svcdefs 브랜치를 전부 재귀적으로 위임 조립하여 줄어든 코드를 극대화합니다!
    private TreeNode CreateProjectVirtualSubTree(string domain, string projName, string targetDir, string libPathBase, string? refEclipseProj, ref TreeNode? firstFileNode)
    {
        // Mirrors what btnCreateJavaProject writes through the Create* helpers, using the same
        // template files. The conflict flag of the project folder is passed to every child, so all
        // of them show as existing when the folder exists, whether or not each file does.
        bool conflict = Directory.Exists(targetDir);
        TreeNode root = CreateVirtualFolderNode((conflict ? "⚠️ [이미 존재]" : "✨ [신규 프로젝트]") + " 📦 " + projName, targetDir, conflict);

        // 1. src/java 패키지 루트 폴더
        string srcJavaDisplayText = "📁 src/java/phis/nu/his/" + domain + "/" + projName;
        TreeNode srcJavaFolder = CreateVirtualFolderNode(srcJavaDisplayText, Path.Combine(targetDir, "src", "java", "phis", "nu", "his", domain, projName), conflict);
        root.Nodes.Add(srcJavaFolder);

        // 2. src/conf/svcdefs 브랜치
        string svcdefsDir = Path.Combine(targetDir, "src", "conf", "svcdefs");
        TreeNode svcdefsFolder = CreateVirtualFolderNode(@"📁 src/conf/svcdefs", svcdefsDir, conflict);
        string svcdefsFileName = domain + "_" + projName + "_config.xml";
        // For domain "h210" and projName "stardfapp", PackageName becomes
        // phis.nu.his.h210.stardfapp, and the config file becomes h210_stardfapp_config.xml.
        Dictionary<string, string> tokens = new Dictionary<string, string> { { "Domain", domain }, { "ProjectName", projName }, { "PackageName", "phis.nu.his." + domain + "." + projName } };
        TreeNode svcdefsFileNode = CreateVirtualFileNode(svcdefsFileName, Path.Combine(svcdefsDir, svcdefsFileName), MonacoLanguage.xml, SmartTemplateEngine.GetRenderedText("SvcDefsConfig.txt", tokens), conflict);
        svcdefsFolder.Nodes.Add(svcdefsFileNode);
        root.Nodes.Add(svcdefsFolder);

        // 3. build/classes 폴더 구조
        root.Nodes.Add(CreateVirtualFolderNode(@"📁 build/classes", Path.Combine(targetDir, "build", "classes"), conflict));

        // 4. 최상단 생성 파일 리스트 (.project, .classpath, build.xml)
        TreeNode projNode = CreateVirtualFileNode(".project", Path.Combine(targetDir, ".project"), MonacoLanguage.xml, SmartTemplateEngine.GetRenderedText("ProjectFile.txt", tokens), conflict);
        // The .classpath preview uses the instance helper, because its library entries depend on
        // the chkSupportVScode check box.
        TreeNode cpNode = CreateVirtualFileNode(".classpath", Path.Combine(targetDir, ".classpath"), MonacoLanguage.xml, RenderClasspathTemplate(libPathBase, refEclipseProj), conflict);
        TreeNode buildNode = CreateVirtualFileNode("build.xml", Path.Combine(targetDir, "build.xml"), MonacoLanguage.xml, SmartTemplateEngine.GetRenderedText("BuildXml.txt", tokens), conflict);

        root.Nodes.Add(projNode); root.Nodes.Add(cpNode); root.Nodes.Add(buildNode);

        // Only the first call's build.xml is kept as the node to select.
        if (firstFileNode == null) firstFileNode = buildNode;
        return root;
    }

    // 🌟 [Step 2 프리뷰] 비즈니스 모듈(mgmt 포함) 4종 폴더 트리 파싱
    private void BuildStep2BizModuleVirtualTree()
    {
        // The module name is lowercased here as it is in btnCreateBizModule_Click, so the preview
        // paths match the folders that will be created. For "Patient", the app gets
        // ...\stardfapp\patient and the mgr gets ...\stardfmgr\patientmgt\dao\sqls.
        string domain = cbDomain.Text.Trim();
        string proj = cbProject.Text.Trim();
        string modu = txtBizModuleName.Text.Trim().ToLower();
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(proj) || string.IsNullOrEmpty(modu)) return;

        _isShowingVirtualTree = true;
        string compBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        string appBizDir = Path.Combine(compBase, domain, proj + "app", "src", "java", "phis", "nu", "his", domain, proj + "app", modu);
        string mgrBizDir = Path.Combine(compBase, domain, proj + "mgr", "src", "java", "phis", "nu", "his", domain, proj + "mgr", modu + "mgt");
        string daoDir = Path.Combine(mgrBizDir, "dao");
        string sqlsDir = Path.Combine(daoDir, "sqls");

        lblTitleFileList.Text = $"🔍 [모듈 생성 예정] {proj} ➔ {modu}";
        lblTitleFileList.ForeColor = Color.FromArgb(32, 178, 170);

        tvExplorer.BeginUpdate();
        tvExplorer.Nodes.Clear();

        // The project and package-root nodes are plain untagged TreeNodes, so AfterSelect ignores
        // clicks on them.
        TreeNode appVirtualRoot = new TreeNode("📦 " + proj + "app");
        TreeNode appBizVirtualNode = new TreeNode($"📁 src/java/phis/nu/his/{domain}/{proj}app");
        bool appBizExists = Directory.Exists(appBizDir);
        TreeNode appBizFolder = CreateVirtualFolderNode((appBizExists ? "⚠️ [이미 존재]" : "✨ [신규 폴더]") + " 📁 " + modu, appBizDir, appBizExists);
        appBizVirtualNode.Nodes.Add(appBizFolder); appVirtualRoot.Nodes.Add(appBizVirtualNode);

        TreeNode mgrVirtualRoot = new TreeNode("📦 " + proj + "mgr");
        TreeNode mgrBizVirtualNode = new TreeNode($"📁 src/java/phis/nu/his/{domain}/{proj}mgr");

        // Each of the three mgr folders is checked on its own, so an existing patientmgt with a
        // missing sqls shows mixed markers.
        bool mgrBizExists = Directory.Exists(mgrBizDir);
        bool daoExists = Directory.Exists(daoDir);
        bool sqlsExists = Directory.Exists(sqlsDir);

        TreeNode mgrBizFolder = CreateVirtualFolderNode((mgrBizExists ? "⚠️ [이미 존재]" : "✨ [신규 폴더]") + " 📁 " + modu + "mgt", mgrBizDir, mgrBizExists);
        TreeNode mgrDaoFolder = CreateVirtualFolderNode((daoExists ? "⚠️ [이미 존재]" : "✨ [신규 폴더]") + " 📁 dao", daoDir, daoExists);
        TreeNode mgrSqlsFolder = CreateVirtualFolderNode((sqlsExists ? "⚠️ [이미 존재]" : "✨ [신규 폴더]") + " 📁 sqls", sqlsDir, sqlsExists);
        mgrDaoFolder.Nodes.Add(mgrSqlsFolder); mgrBizFolder.Nodes.Add(mgrDaoFolder); mgrBizVirtualNode.Nodes.Add(mgrBizFolder); mgrVirtualRoot.Nodes.Add(mgrBizVirtualNode);

        tvExplorer.Nodes.Add(appVirtualRoot); tvExplorer.Nodes.Add(mgrVirtualRoot);
        tvExplorer.ExpandAll();
        tvExplorer.EndUpdate();

        // Selecting the app module folder raises AfterSelect, which shows that folder's target
        // path in the editor.
        tvExplorer.SelectedNode = appBizFolder;
        SetStatus($"🟢 [패키지 프리뷰] '{proj}app/{modu}' 및 '{proj}mgr/{modu}mgt/dao/sqls' 4개 폴더가 생성됩니다.", Color.MediumSeaGreen);
    }

    // 🌟 [Step 3 프리뷰] 실제 7-Tier Java 파일 및 Bean 연동 트리 미리보기 파스
    private void BuildStep3JavaFilesVirtualTree()
    {
        // Builds the seven file nodes and the two bean-insert nodes exactly where
        // btnCreateJavaFiles_Click would write them. The method returns quietly while any of
        // domain, project, module or class name is blank.
        string domain = cbDomain.Text.Trim();
        string proj = cbProject.Text.Trim();
        string modu = cbBizModule.Text.Trim().ToLower();
        string rawClassName = txtClassName.Text.Trim();
        string selectedDataSource = cbDataSource.Text.Trim();

        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(proj) || string.IsNullOrEmpty(modu) || string.IsNullOrEmpty(rawClassName)) return;

        _isShowingVirtualTree = true;
        // Only the first letter changes case. "patient" gives prefix "Patient" and lowerPrefix
        // "patient", while "PATIENT" gives prefix "PATIENT" and lowerPrefix "pATIENT".
        string prefix = char.ToUpper(rawClassName[0]) + rawClassName.Substring(1);
        string lowerPrefix = char.ToLower(prefix[0]) + prefix.Substring(1);
        string compBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        string appDir = Path.Combine(compBase, domain, proj + "app");
        string mgrDir = Path.Combine(compBase, domain, proj + "mgr");
        string appBizFolder = modu, mgrBizFolder = modu + "mgt";

        string appJavaDir = Path.Combine(appDir, "src", "java", "phis", "nu", "his", domain, proj + "app", appBizFolder);
        string mgrJavaDir = Path.Combine(mgrDir, "src", "java", "phis", "nu", "his", domain, proj + "mgr", mgrBizFolder);
        string mgrDaoDir = Path.Combine(mgrJavaDir, "dao");
        string mgrSqlsDir = Path.Combine(mgrDaoDir, "sqls");

        string appSvcConfigPath = Path.Combine(appDir, "src", "conf", "svcdefs", domain + "_" + proj + "app_config.xml");
        string mgrSvcConfigPath = Path.Combine(mgrDir, "src", "conf", "svcdefs", domain + "_" + proj + "mgr_config.xml");

        string packageName = $"phis.nu.his.{domain}.{proj}app.{appBizFolder}";
        string packageMgrName = $"phis.nu.his.{domain}.{proj}mgr.{mgrBizFolder}";

        // DataSource falls back to "szdb" only for this preview, because the create button refuses
        // an empty data source. Date is today's date in yyyy.MM.dd form, so the preview and the
        // generated files match only when both are made on the same day.
        Dictionary<string, string> appTokens = new Dictionary<string, string>
        {
            { "PackageName", packageName }, { "PackageMgrName", packageMgrName }, { "Prefix", prefix },
            { "LowerPrefix", lowerPrefix }, { "Date", DateTime.Now.ToString("yyyy.MM.dd") },
            { "AppBizFolder", appBizFolder }, { "MgrBizFolder", mgrBizFolder },
            { "DataSource", string.IsNullOrEmpty(selectedDataSource) ? "szdb" : selectedDataSource },
            { "Domain", domain }, { "BaseProjectName", proj }
        };

        // The copy constructor keeps appTokens unchanged, and only PackageName is switched to the
        // mgr package for every mgr-side template.
        Dictionary<string, string> mgrTokensWithMgrPkg = new Dictionary<string, string>(appTokens) { ["PackageName"] = packageMgrName };

        lblTitleFileList.Text = $"🔍 [{prefix}] 생성될 7종 파일 & Bean 구조";
        lblTitleFileList.ForeColor = Color.FromArgb(104, 33, 122);

        tvExplorer.BeginUpdate();
        tvExplorer.Nodes.Clear();

        // 📦 [App 계층]
        TreeNode appVirtualRoot = new TreeNode("📦 " + proj + "app");
        TreeNode appBizPkg = new TreeNode("📁 " + packageName);
        string appInterfacePath = Path.Combine(appJavaDir, prefix + ".java");
        // Each file node is flagged from the file's own existence, unlike step 1's folder-wide
        // flag.
        TreeNode appIntNode = CreateVirtualFileNode(prefix + ".java", appInterfacePath, MonacoLanguage.java, SmartTemplateEngine.GetRenderedText("AppInterface.txt", appTokens), File.Exists(appInterfacePath));
        string appImplPath = Path.Combine(appJavaDir, prefix + "Impl.java");
        TreeNode appImplNode = CreateVirtualFileNode(prefix + "Impl.java", appImplPath, MonacoLanguage.java, SmartTemplateEngine.GetRenderedText("AppImpl.txt", appTokens), File.Exists(appImplPath));
        appBizPkg.Nodes.Add(appIntNode); appBizPkg.Nodes.Add(appImplNode);

        TreeNode appConfigRoot = new TreeNode("📁 src/conf/svcdefs");
        // Both service nodes are rendered with the mgr token set, the same way the create button
        // renders them.
        TreeNode appConfigNode = CreateVirtualBeanModifyNode(domain + "_" + proj + "app_config.xml", appSvcConfigPath, SmartTemplateEngine.GetRenderedText("AppServiceNode.txt", mgrTokensWithMgrPkg));
        appConfigRoot.Nodes.Add(appConfigNode);
        appVirtualRoot.Nodes.Add(appBizPkg); appVirtualRoot.Nodes.Add(appConfigRoot);

        // 📦 [Mgr 계층]
        TreeNode mgrVirtualRoot = new TreeNode("📦 " + proj + "mgr");
        TreeNode mgrBizPkg = new TreeNode("📁 " + packageMgrName);
        string mgrIntPath = Path.Combine(mgrJavaDir, prefix + "Mgt.java");
        TreeNode mgrIntNode = CreateVirtualFileNode(prefix + "Mgt.java", mgrIntPath, MonacoLanguage.java, SmartTemplateEngine.GetRenderedText("MgrInterface.txt", mgrTokensWithMgrPkg), File.Exists(mgrIntPath));
        string mgrImplPath = Path.Combine(mgrJavaDir, prefix + "MgtImpl.java");
        TreeNode mgrImplNode = CreateVirtualFileNode(prefix + "MgtImpl.java", mgrImplPath, MonacoLanguage.java, SmartTemplateEngine.GetRenderedText("MgrImpl.txt", mgrTokensWithMgrPkg), File.Exists(mgrImplPath));

        TreeNode mgrDaoPkg = new TreeNode("📁 dao");
        string daoIntPath = Path.Combine(mgrDaoDir, prefix + "DAO.java");
        TreeNode daoIntNode = CreateVirtualFileNode(prefix + "DAO.java", daoIntPath, MonacoLanguage.java, SmartTemplateEngine.GetRenderedText("DAOInterface.txt", mgrTokensWithMgrPkg), File.Exists(daoIntPath));
        string daoImplPath = Path.Combine(mgrDaoDir, prefix + "DAOImpl.java");
        TreeNode daoImplNode = CreateVirtualFileNode(prefix + "DAOImpl.java", daoImplPath, MonacoLanguage.java, SmartTemplateEngine.GetRenderedText("DAOImpl.txt", mgrTokensWithMgrPkg), File.Exists(daoImplPath));
        mgrDaoPkg.Nodes.Add(daoIntNode); mgrDaoPkg.Nodes.Add(daoImplNode);

        TreeNode mgrSqlPkg = new TreeNode("📁 sqls");
        // The whole name is lowercased, so "Patient" gives "patientdao_sqls.xml", in both this
        // preview and CreateMgrJavaFiles.
        string sqlFileName = (prefix + "Dao_SQLS.xml").ToLower();
        string sqlXmlPath = Path.Combine(mgrSqlsDir, sqlFileName);
        TreeNode sqlNode = CreateVirtualFileNode(sqlFileName, sqlXmlPath, MonacoLanguage.xml, SmartTemplateEngine.GetRenderedText("SqlMapper.xml", mgrTokensWithMgrPkg), File.Exists(sqlXmlPath));
        mgrSqlPkg.Nodes.Add(sqlNode);
        mgrDaoPkg.Nodes.Add(mgrSqlPkg);

        mgrBizPkg.Nodes.Add(mgrIntNode); mgrBizPkg.Nodes.Add(mgrImplNode); mgrBizPkg.Nodes.Add(mgrDaoPkg);
        TreeNode mgrConfigRoot = new TreeNode("📁 src/conf/svcdefs");
        TreeNode mgrConfigNode = CreateVirtualBeanModifyNode(domain + "_" + proj + "mgr_config.xml", mgrSvcConfigPath, SmartTemplateEngine.GetRenderedText("MgrServiceNode.txt", mgrTokensWithMgrPkg));
        mgrConfigRoot.Nodes.Add(mgrConfigNode);
        mgrVirtualRoot.Nodes.Add(mgrBizPkg); mgrVirtualRoot.Nodes.Add(mgrConfigRoot);

        tvExplorer.Nodes.Add(appVirtualRoot); tvExplorer.Nodes.Add(mgrVirtualRoot);
        tvExplorer.ExpandAll();
        tvExplorer.EndUpdate();

        // Opens on the app implementation, so its generated code is the first thing shown.
        tvExplorer.SelectedNode = appImplNode;
        appImplNode.EnsureVisible();

        SetStatus($"🟢 [7-Tier 코드 프리뷰] 좌측 트리에서 7종 파일 및 2종 Bean 설정을 클릭하여 생성될 코드를 미리 확인하세요!", Color.MediumSeaGreen);
    }

    // ==========================================
    // 🧱 [STATE MODEL] 가상 파일 & 폴더 & XML 수정 대상 노드 생성 엔진
    // ==========================================
    private static TreeNode CreateVirtualFolderNode(string displayText, string fullPath, bool isConflict)
    {
        // Folder nodes show a path message written as // lines, so their Language stays java. The
        // title uses only the last path segment, such as "sqls".
        string statusMsg = isConflict
            ? "// ⚠️ [충돌 알림] 해당 폴더가 디스크에 이미 존재합니다."
            : "// ✨ [신규 폴더 생성 예정] 버튼을 클릭하면 아래 물리 경로에 디렉토리가 생성됩니다.";

        TreeNode node = new TreeNode(displayText)
        {
            ForeColor = isConflict ? Color.Crimson : Color.FromArgb(0, 102, 204),
            Tag = new VirtualNodePayload
            {
                IsVirtualPreview = true,
                IsDirectory = true,
                IsConflict = isConflict,
                FullPath = fullPath,
                HeaderTitle = "📁 폴더 경로 정보: " + Path.GetFileName(fullPath),
                Language = MonacoLanguage.java,
                PreviewCode = $"{statusMsg}\n//\n// [대상 물리 경로]\n// {fullPath}"
            }
        };
        return node;
    }

    private static TreeNode CreateVirtualFileNode(string fileName, string fullPath, MonacoLanguage lang, string rawRenderedCode, bool alreadyExists)
    {
        // A ".java" name gets the coffee icon, a dot file gets the gear icon, and anything else
        // gets the page icon. The node's colour and label prefix come from alreadyExists.
        string typeIcon = fileName.EndsWith(".java", StringComparison.OrdinalIgnoreCase) ? "☕" : (fileName.StartsWith(".") ? "⚙️" : "📄");
        string statusPrefix = alreadyExists ? "⚠️ [중복주의]" : "✨ [신규]";

        // 🎨 [XML 스킴 보호] XML 파일 렌더링 시 속성 문자열에서도 완벽한 1:1 하이라이팅이 가능하도록 // 주석을 <!-- --> 로 격리!
        string contextStatusComment = alreadyExists ? "⚠️ [경고: 동일 파일이 이미 존재합니다!]" : "✨ [생성 예정 파일 미리보기]";
        // XML previews get an <!-- --> header, so the highlighter still reads the whole text as
        // valid XML. Java previews get // lines.
        string commentHeaderBlock = lang == MonacoLanguage.xml
            ? $"<!-- =====================================================================\n" +
              $"     {contextStatusComment} {fileName}\n" +
              $"     경로: {fullPath}\n" +
              $"     ===================================================================== -->\n\n"
            : $"// ============================================================================\n" +
              $"// {contextStatusComment} {fileName}\n" +
              $"// 경로: {fullPath}\n" +
              $"// ============================================================================\n\n";

        // The rendered code is trimmed only of leading and trailing CR and LF characters, so the
        // template's indentation and inner blank lines are kept.
        TreeNode node = new TreeNode($"{statusPrefix} {typeIcon} {fileName}")
        {
            ForeColor = alreadyExists ? Color.Crimson : Color.FromArgb(0, 128, 70),
            Tag = new VirtualNodePayload
            {
                IsVirtualPreview = true,
                IsDirectory = false,
                IsConflict = alreadyExists,
                FullPath = fullPath,
                HeaderTitle = $"🔍 [생성될 파일 미리보기] {fileName}  ({fullPath})",
                Language = lang,
                PreviewCode = commentHeaderBlock + rawRenderedCode.Trim(['\r', '\n'])
            }
        };
        return node;
    }

    private static TreeNode CreateVirtualBeanModifyNode(string fileName, string fullPath, string injectedXmlNode)
    {
        // A missing config file is the warning case here, because AppendServiceToConfig returns
        // without writing when the file is absent.
        bool fileExists = File.Exists(fullPath);
        string statusPrefix = fileExists ? "🔧 [Bean 추가]" : "⚠️ [원본없음]";

        string commentHeaderBlock =
            $"<!-- =====================================================================\n" +
            $"     🔧 [Spring/nU 서비스 Bean 자동 등록 미리보기] {fileName}\n" +
            $"     대상 파일: {fullPath}\n" +
            $"     동작 설명: 기존 XML 파일 최하단 </services> 닫는 태그 바로 위에 아래 노드가 삽입됩니다.\n" +
            $"     ===================================================================== -->\n\n";

        TreeNode node = new TreeNode($"{statusPrefix} ⚙️ {fileName}")
        {
            ForeColor = fileExists ? Color.FromArgb(180, 90, 0) : Color.Crimson,
            Tag = new VirtualNodePayload
            {
                IsVirtualPreview = true,
                IsDirectory = false,
                IsModification = true,
                IsConflict = !fileExists,
                FullPath = fullPath,
                HeaderTitle = $"🔧 [Bean 주입 미리보기] {fileName}  ({fullPath})",
                Language = MonacoLanguage.xml,
                PreviewCode = commentHeaderBlock + injectedXmlNode.Trim(['\r', '\n'])
            }
        };
        return node;
    }

    // 🌟 [도메인 하단 프로젝트 뷰어] 선택한 도메인 폴더 하위에 기존 존재하는 프로젝트들을 스캔하여 하단 트리에 가상 보조 렌더링
    private void AppendDomainProjectsToTree(string domain)
    {
        // Adds one root listing every non-dot folder directly under the domain, one level deep,
        // with no recursion. The root is added only when at least one folder is found. Its
        // children are tagged as real directories, so selecting one leaves the editor unchanged.
        string componentsBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        string domainPath = Path.Combine(componentsBase, domain);
        if (!Directory.Exists(domainPath)) return;

        TreeNode domainFolderRoot = new TreeNode($"🗄️ [{domain}] 도메인 기존 프로젝트 목록");
        domainFolderRoot.ForeColor = Color.DimGray;
        domainFolderRoot.NodeFont = new Font("맑은 고딕", 9f, FontStyle.Italic);

        string[] subDirs = Directory.GetDirectories(domainPath);
        foreach (string subDirPath in subDirs)
        {
            string dirName = Path.GetFileName(subDirPath);
            if (dirName.StartsWith(".")) continue;

            TreeNode projectNode = new TreeNode("📁 " + dirName)
            {
                Tag = new VirtualNodePayload
                {
                    IsVirtualPreview = false,
                    IsDirectory = true,
                    FullPath = subDirPath
                },
                ForeColor = Color.Gray
            };

            domainFolderRoot.Nodes.Add(projectNode);
        }

        if (domainFolderRoot.Nodes.Count > 0)
        {
            tvExplorer.Nodes.Add(domainFolderRoot);
        }
    }

    // ✅ 프리뷰 트리 선택 시 Monaco 에디터 렌더링 파스 핸들러!
    private void tvExplorer_AfterSelect(object? sender, TreeViewEventArgs e)
    {
        // Untagged nodes are ignored. Virtual nodes show their prepared text before the directory
        // check, so virtual folders still display their path message.
        if (e.Node?.Tag is not VirtualNodePayload payload) return;

        if (payload.IsVirtualPreview)
        {
            lblTitleFileContents.Text = payload.HeaderTitle;
            monacoFileContents.Language = payload.Language;
            monacoFileContents.EditorText = payload.PreviewCode;
            return;
        }

        if (payload.IsDirectory) return; // 💡 [가상 폴더] 또는 [실제 폴더]는 편집창 렌더링 스킵!

        // 💡 실제 폴더 하위 디스크 물리 파일 소스 읽기 렌더링 파트
        string realPath = payload.FullPath;
        // If the file no longer exists, the editor and title keep their previous content.
        if (File.Exists(realPath))
        {
            try
            {
                lblTitleFileContents.Text = payload.HeaderTitle;

                // 💡 [최강 방어벽] Jar, Class 등의 바이너리 파일은 텍스트 엔진에 넣지 않고 차단!
                if (realPath.EndsWith(".jar", StringComparison.OrdinalIgnoreCase) ||
                    realPath.EndsWith(".class", StringComparison.OrdinalIgnoreCase))
                {
                    monacoFileContents.Language = MonacoLanguage.plaintext;
                    monacoFileContents.EditorText = "※ 바이너리(Binary) 산출물 파일(.class / .jar)은 소스 프리뷰 렌더링을 지원하지 않습니다.";
                    return;
                }

                // Binary outputs are turned away before this point. The remaining files are read
                // with whatever encoding GlobalConfig picks for the path, and .project and
                // .classpath are highlighted as XML.
                Encoding enc = GlobalConfig.GetStandardEncoding(realPath);

                if (realPath.EndsWith(".java", StringComparison.OrdinalIgnoreCase))
                    monacoFileContents.Language = MonacoLanguage.java;
                else if (realPath.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ||
                         realPath.EndsWith(".project", StringComparison.OrdinalIgnoreCase) ||
                         realPath.EndsWith(".classpath", StringComparison.OrdinalIgnoreCase))
                    monacoFileContents.Language = MonacoLanguage.xml;
                else
                    monacoFileContents.Language = MonacoLanguage.plaintext;

                monacoFileContents.EditorText = File.ReadAllText(realPath, enc);
            }
            catch (Exception ex)
            {
                // Any read failure, for example a locked file, is shown in the editor as plain
                // text instead of being thrown.
                monacoFileContents.Language = MonacoLanguage.plaintext;
                monacoFileContents.EditorText = $"[시스템 I/O 파일 읽기 예외 발생]\n{ex.Message}";
            }
        }
    }

    /// <summary>
    /// With domain "h210" and input "stardf", the hint reads "h210_stardfapp / mgr". The preview is
    /// triggered whatever step is active, and the tick then builds only the active step.
    /// </summary>
    private void txtNewProjectName_TextChanged(object? sender, EventArgs e)
    {
        string inputName = txtNewProjectName.Text.Trim();
        string domain = cbDomain.Text.Trim();
        if (string.IsNullOrEmpty(inputName))
        {
            lblNewJavaProjectInfo.Text = "※ app, mgr 제외 순수 이름 입력";
            lblNewJavaProjectInfo.ForeColor = Color.DimGray;
        }
        else
        {
            lblNewJavaProjectInfo.Text = $"👉 생성 예정: 📁 {domain}_{inputName}app / mgr";
            lblNewJavaProjectInfo.ForeColor = Color.FromArgb(0, 120, 215);
        }
        TriggerPreviewUpdate();
    }

    /// <summary>
    /// The hint lowercases the input the same way the builder and the create button do, so
    /// "Patient" is shown as patient and patientmgt.
    /// </summary>
    private void txtBizModuleName_TextChanged(object? sender, EventArgs e)
    {
        string inputModule = txtBizModuleName.Text.Trim().ToLower();
        if (string.IsNullOrEmpty(inputModule))
        {
            lblBizModuleInfo.Text = "※ 소문자 패키지명 입력";
            lblBizModuleInfo.ForeColor = Color.DimGray;
        }
        else
        {
            lblBizModuleInfo.Text = $"👉 생성 예정: 📁 {inputModule} / 📁 {inputModule}mgt";
            lblBizModuleInfo.ForeColor = Color.FromArgb(32, 178, 170);
        }
        TriggerPreviewUpdate();
    }

    /// <summary>
    /// The class name only feeds step 3, but routing every change through the debounce keeps
    /// rebuilds to one per burst.
    /// </summary>
    private void txtClassName_TextChanged(object? sender, EventArgs e) => TriggerPreviewUpdate();

    // ==========================================
    // 🔍 [STATE MODEL] 진짜 파일(.java, .xml, .project) 검색 엔진
    // ==========================================
    private void txtSearch_TextChanged(object? sender, EventArgs e)
    {
        // Text starting with the magnifier is the placeholder, which Leave sets back through this
        // same event, so it does not start a search. Clearing the placeholder on Enter does count
        // as a change, so focusing the box schedules an unfiltered disk refresh 300 ms later.
        if (!txtSearch.Text.StartsWith("🔍")) _searchDebounceTimer?.Change(300, Timeout.Infinite);
    }

    private void txtSearch_Enter(object? sender, EventArgs e)
    {
        // Clears the placeholder and switches to normal text colour only when the placeholder is
        // showing, so text the user typed survives refocusing.
        if (txtSearch.Text.StartsWith("🔍")) { txtSearch.Text = ""; txtSearch.ForeColor = Color.Black; }
    }

    private void txtSearch_Leave(object? sender, EventArgs e)
    {
        // Restores the grey placeholder only when the box is left blank or whitespace.
        if (string.IsNullOrWhiteSpace(txtSearch.Text)) { txtSearch.Text = "🔍 기존 파일 검색..."; txtSearch.ForeColor = Color.Gray; }
    }
    // ==========================================
    // 🚀 [Step 1 창시자] 물리 폴더 및 Eclipse 설정 파일 8종 OS 커널 동기화 생성
    // ==========================================
    private void btnCreateJavaProject_Click(object? sender, EventArgs e)
    {
        // 💡 [도메인 유효성 검차] 콤보박스 표준 영역을 벗어나 직접 입력한 텍스트의 실재 여부 타진
        string inputDomain = cbDomain.Text.Trim();
        // FindStringExact ignores case, so "H210" finds "h210". Selecting that index then takes
        // the item's own spelling for the folder names.
        int exactMatchIndex = cbDomain.FindStringExact(inputDomain);

        if (exactMatchIndex == -1)
        {
            MessageBox.Show($"'{inputDomain}'은(는) 존재하지 않는 도메인입니다.", "도메인 오류", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            cbDomain.Focus();
            return;
        }

        // 리스트 내 자동 정규화 선택 후 최신 이름 재취득
        cbDomain.SelectedIndex = exactMatchIndex;
        // When the index is already selected, this assignment raises no event. Otherwise it
        // rescans the projects for the normalized domain.
        string domain = cbDomain.SelectedItem.ToString()!;

        string baseProjName = txtNewProjectName.Text.Trim();

        // Rejects an empty name or any character that is not allowed in a file name, because the
        // name becomes two folder names.
        if (string.IsNullOrEmpty(baseProjName) || baseProjName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
        {
            MessageBox.Show("생성할 베이스 프로젝트명을 올바르게 입력해주세요.", "입력 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtNewProjectName.Focus();
            return;
        }

        string componentsBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        string sharedLibPathBase = GlobalConfig.GetIniValue("SHARED_LIB_PATH", @"D:/REPOSITORY/miletec/shared").Replace("\\", "/");

        // The root must already exist. Only the project folders below it are created.
        if (string.IsNullOrEmpty(componentsBase) || !Directory.Exists(componentsBase))
        {
            MessageBox.Show($"컴포넌트 루트 폴더를 찾을 수 없습니다:\n{componentsBase}", "경로 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // 🚀 [1+1 메커니즘] app과 mgr 프로젝트 디렉토리 명칭 조립
        string targetAppProjectName = baseProjName + "app";
        string targetMgrProjectName = baseProjName + "mgr";

        string targetAppDir = Path.Combine(componentsBase, domain, targetAppProjectName);
        string targetMgrDir = Path.Combine(componentsBase, domain, targetMgrProjectName);

        try
        {
            // The check runs before anything is written, so an existing app or mgr folder stops
            // the whole set.
            if (Directory.Exists(targetAppDir) || Directory.Exists(targetMgrDir))
            {
                MessageBox.Show($"'{targetAppProjectName}' 또는 '{targetMgrProjectName}' 폴더가 디스크에 이미 존재합니다.", "중복 생성 방지", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 💡 [Eclipse IDE의 참조(Reference) 자동 결선 법칙] 
            // App 프로젝트는 Mgr 프로젝트를 참조해야 하므로 Mgr 프로젝트 명을 인자로 사전 계산
            string referencedEclipseProjectName = domain + "_" + targetMgrProjectName;

            // ── [Step 1] App 프로젝트 물리 폴더 및 4종 설정 파일 생성 ──
            CreateProjectDirectories(targetAppDir, domain, targetAppProjectName);
            CreateProjectFile(targetAppDir, domain, targetAppProjectName);
            CreateClasspathFile(targetAppDir, sharedLibPathBase, referencedEclipseProjectName);
            CreateBuildXmlFile(targetAppDir, domain, targetAppProjectName);
            CreateSvcDefsConfig(targetAppDir, domain, targetAppProjectName);

            // ── [Step 2] Mgr 프로젝트 물리 폴더 및 4종 설정 파일 생성 ──
            CreateProjectDirectories(targetMgrDir, domain, targetMgrProjectName);
            CreateProjectFile(targetMgrDir, domain, targetMgrProjectName);
            CreateClasspathFile(targetMgrDir, sharedLibPathBase, null);
            CreateBuildXmlFile(targetMgrDir, domain, targetMgrProjectName);
            CreateSvcDefsConfig(targetMgrDir, domain, targetMgrProjectName);

            // Clearing the box raises TextChanged, which schedules a preview. By then the active
            // step has moved to step 2.
            txtNewProjectName.Clear();
            // Calls the domain handler directly to rescan the folders, so the new base name
            // appears in the project combo before it is selected.
            cbDomain_SelectedIndexChanged(sender, e);
            cbProject.SelectedIndex = cbProject.FindStringExact(baseProjName);

            // Checking the tab raises WizardTab_CheckedChanged, which applies the step 2 layout
            // for the newly selected project.
            rbTabStep2.Checked = true; // 다음 단계인 2단계 비즈니스 모듈 창으로 고단 스위칭!

            SetStatus($"✅ [생성 완료] '{targetAppProjectName}' & '{targetMgrProjectName}' 프로젝트가 생성되었습니다! 이어서 추가할 비즈니스 모듈명을 입력하세요.", Color.FromArgb(0, 120, 215));
        }
        catch (Exception ex)
        {
            SetStatus($"❌ [실패] 프로젝트 생성 중 오류 발생: {ex.Message}", Color.Crimson);
            MessageBox.Show($"프로젝트 생성 중 오류가 발생했습니다.\n{ex.Message}", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    // ==========================================
    // 🚀 [Step 2] 도메인 > 프로젝트 하단 비즈니스 모듈(mgmt 포함) 2단계 트리 생성
    // ==========================================
    private void btnCreateBizModule_Click(object? sender, EventArgs e)
    {
        string domain = cbDomain.Text.Trim();
        string proj = cbProject.Text.Trim();
        string modu = txtBizModuleName.Text.Trim().ToLower();

        // The domain and project must match combo items exactly, ignoring case, so text that does
        // not match a listed item is refused before any path is built.
        if (cbDomain.FindStringExact(domain) == -1 || cbProject.FindStringExact(proj) == -1)
        {
            MessageBox.Show("도메인 또는 대상 프로젝트를 먼저 선택해주세요.", "선택 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        // The module is lowercased before the check, and it becomes a single folder name, so
        // characters that are not allowed in file names are refused.
        if (string.IsNullOrEmpty(modu) || modu.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
        {
            MessageBox.Show("추가할 소문자 비즈니스 모듈(패키지)명을 올바르게 입력해주세요.", "입력 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtBizModuleName.Focus();
            return;
        }

        string componentsBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        string appDir = Path.Combine(componentsBase, domain, proj + "app");
        string mgrDir = Path.Combine(componentsBase, domain, proj + "mgr");

        // Both halves of the project must exist, because the module is split across them.
        if (!Directory.Exists(appDir) || !Directory.Exists(mgrDir))
        {
            MessageBox.Show($"프로젝트 물리 폴더를 찾을 수 없습니다: {proj}", "경로 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        try
        {
            string appBizFolder = modu;
            string mgrBizFolder = modu + "mgt";

            string appBizDir = Path.Combine(appDir, "src", "java", "phis", "nu", "his", domain, proj + "app", appBizFolder);
            string mgrBizDir = Path.Combine(mgrDir, "src", "java", "phis", "nu", "his", domain, proj + "mgr", mgrBizFolder);
            string mgrDaoDir = Path.Combine(mgrBizDir, "dao");
            string mgrSqlsDir = Path.Combine(mgrDaoDir, "sqls");

            // CreateDirectory also makes missing parents and does nothing when the folder exists.
            // Running it again for an existing module still succeeds and moves on to step 3.
            Directory.CreateDirectory(appBizDir);
            Directory.CreateDirectory(mgrBizDir);
            Directory.CreateDirectory(mgrDaoDir);
            Directory.CreateDirectory(mgrSqlsDir);

            txtBizModuleName.Clear();
            RefreshBizModuleComboBox();
            // RefreshBizModuleComboBox selected the first module. This line switches the selection
            // to the one just created, which lists it because the app folder now exists.
            cbBizModule.SelectedIndex = cbBizModule.FindStringExact(modu);

            // Checking the tab raises WizardTab_CheckedChanged, which applies the step 3 layout
            // with the new module selected.
            rbTabStep3.Checked = true; // 최관문인 3단계로 즉시 고단 스위칭!

            SetStatus($"✅ [생성 완료] '{modu}' 패키지 폴더가 생성되었습니다! 이제 생성할 클래스 접두사(예: Patient)를 입력하세요.", Color.FromArgb(32, 178, 170));
        }
        catch (Exception ex)
        {
            SetStatus($"❌ [실패] 모듈 생성 중 오류 발생: {ex.Message}", Color.Crimson);
            MessageBox.Show($"모듈 생성 중 오류가 발생했습니다.\n{ex.Message}", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    // ==========================================
    // 🚀 [Step 3] 7-Tier Java 전체 아키텍처 파일 일괄 생성 (복제 판매 최강 코어!)
    // ==========================================
    private void btnCreateJavaFiles_Click(object? sender, EventArgs e)
    {
        string domain = cbDomain.Text.Trim();
        string proj = cbProject.Text.Trim();
        string modu = cbBizModule.Text.Trim().ToLower();
        string rawClassName = txtClassName.Text.Trim();
        string selectedDataSource = cbDataSource.Text.Trim();

        if (cbDomain.FindStringExact(domain) == -1 || cbProject.FindStringExact(proj) == -1)
        {
            MessageBox.Show("대상 도메인 또는 프로젝트가 선택되지 않았습니다.", "선택 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        // The module comes from the combo and the class name from the text box, and both must be
        // non-empty before the prefix can index its first character.
        if (string.IsNullOrEmpty(modu) || string.IsNullOrEmpty(rawClassName))
        {
            MessageBox.Show("비즈니스 모듈(BUSINESS)을 선택하고 클래스 접두사(CLASS NAME)를 입력해주세요.", "입력 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtClassName.Focus();
            return;
        }

        // The case rules match the step 3 preview, so "order" writes Order.java, OrderImpl.java
        // and the other files with the same prefix.
        string prefix = char.ToUpper(rawClassName[0]) + rawClassName.Substring(1);
        string lowerPrefix = char.ToLower(prefix[0]) + prefix.Substring(1);

        // The prefix becomes part of seven file names, so any character that is not allowed in
        // file names stops the run.
        if (prefix.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
        {
            MessageBox.Show("클래스 이름에 사용할 수 없는 특수문자가 포함되어 있습니다.", "입력 오류", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        // Unlike the preview, which falls back to a default data source, generation requires a
        // real selection from the XML list.
        if (string.IsNullOrEmpty(selectedDataSource))
        {
            MessageBox.Show("데이터소스(DATA SOURCE)를 선택해주세요.", "입력 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        string componentsBase = GlobalConfig.GetIniValue("COMPONENTS_PATH", @"D:\REPOSITORY\miletec\components");
        string appDir = Path.Combine(componentsBase, domain, proj + "app");
        string mgrDir = Path.Combine(componentsBase, domain, proj + "mgr");

        string appBizFolder = modu;
        string mgrBizFolder = modu + "mgt";

        string appJavaDir = Path.Combine(appDir, "src", "java", "phis", "nu", "his", domain, proj + "app", appBizFolder);
        string mgrJavaDir = Path.Combine(mgrDir, "src", "java", "phis", "nu", "his", domain, proj + "mgr", mgrBizFolder);
        string mgrDaoDir = Path.Combine(mgrJavaDir, "dao");
        string mgrSqlsDir = Path.Combine(mgrDaoDir, "sqls");

        // svcdefs 서비스 설정 XML 타겟 경로 (App/Mgr)
        string appSvcConfigPath = Path.Combine(appDir, "src", "conf", "svcdefs", domain + "_" + proj + "app_config.xml");
        string mgrSvcConfigPath = Path.Combine(mgrDir, "src", "conf", "svcdefs", domain + "_" + proj + "mgr_config.xml");

        // Step 3 writes into the module folders but only creates them implicitly through file
        // writes. Missing folders would make the writes fail, so they must exist from step 2,
        // down to the DAO's sqls folder.
        if (!Directory.Exists(appJavaDir) || !Directory.Exists(mgrJavaDir) || !Directory.Exists(mgrSqlsDir))
        {
            MessageBox.Show("대상 비즈니스 모듈 폴더가 존재하지 않습니다. [2. 비즈니스 모듈 추가]를 먼저 수행하세요.", "경로 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // Only the app interface file is checked. Answering yes, or having no interface file, lets
        // all seven files be overwritten without further prompts.
        string appInterfacePath = Path.Combine(appJavaDir, prefix + ".java");
        if (File.Exists(appInterfacePath) && MessageBox.Show($"이미 '{prefix}.java' 계열 파일이 존재합니다. 덮어쓰시겠습니까?", "파일 중복 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

        try
        {
            string packageName = $"phis.nu.his.{domain}.{proj}app.{appBizFolder}";
            string packageMgrName = $"phis.nu.his.{domain}.{proj}mgr.{mgrBizFolder}";

            // The same keys as the step 3 preview tokens, with the data source taken as selected.
            Dictionary<string, string> tokens = new Dictionary<string, string>
            {
                { "PackageName", packageName },
                { "PackageMgrName", packageMgrName },
                { "Prefix", prefix },
                { "LowerPrefix", lowerPrefix },
                { "Date", DateTime.Now.ToString("yyyy.MM.dd") },
                { "AppBizFolder", appBizFolder },
                { "MgrBizFolder", mgrBizFolder },
                { "DataSource", selectedDataSource },
                { "Domain", domain },
                { "BaseProjectName", proj }
            };

            // ① App 계층 파일 (Interface, Impl .java) 물리 파일 파스 쓰기
            CreateAppJavaFiles(appJavaDir, tokens);

            // ② Mgr 계층 디자인 파일 (Mgt, MgtImpl, DAO, DAOImpl, sqls/*.xml) 물리 파일 파스 쓰기
            Dictionary<string, string> mgrTokens = new Dictionary<string, string>(tokens);
            // The copy keeps the app package in tokens. Only the mgr-side templates see the mgr
            // package under PackageName.
            mgrTokens["PackageName"] = packageMgrName;
            CreateMgrJavaFiles(mgrJavaDir, mgrTokens);

            // ③ 💡 [Spring Bean 참조 자동 결선] App/Mgr 설정 XML 파일의 </services> 닫기 태그 직전에 Bean 서비스 자동 등록!
            string appServiceNodeXml = SmartTemplateEngine.GetRenderedText("AppServiceNode.txt", mgrTokens);
            string mgrServiceNodeXml = SmartTemplateEngine.GetRenderedText("MgrServiceNode.txt", mgrTokens);

            // A service already registered by an earlier run for the same prefix is not added again.
            AppendServiceToConfig(appSvcConfigPath, appServiceNodeXml);
            AppendServiceToConfig(mgrSvcConfigPath, mgrServiceNodeXml);

            // Clearing the class name schedules a preview, and with an empty name that preview
            // shows the disk tree again. The direct refresh shows the new files right away.
            txtClassName.Clear();
            RefreshDiskTreeView();
            SetStatus($"✅ [생성 완료] '{prefix}' 7-Tier 클래스 파일 생성 및 config.xml 서비스 Bean 등록이 완료되었습니다!", Color.FromArgb(104, 33, 122));
        }
        catch (Exception ex)
        {
            SetStatus($"❌ [실패] 파일 생성 중 오류 발생: {ex.Message}", Color.Crimson);
            MessageBox.Show($"파일 생성 중 오류가 발생했습니다.\n{ex.Message}", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    #region [원격 스타터킷의 물리 파일 빌더 유틸리티 모음]
    /// <summary>
    /// Creates the package root and build\classes, with every missing parent. The svcdefs folder is
    /// created later by CreateSvcDefsConfig.
    /// </summary>
    private static void CreateProjectDirectories(string targetProjectDir, string domain, string projectName)
    {
        Directory.CreateDirectory(Path.Combine(targetProjectDir, "src", "java", "phis", "nu", "his", domain, projectName));
        Directory.CreateDirectory(Path.Combine(targetProjectDir, "build", "classes"));
    }

    /// <summary>
    /// Only Domain and ProjectName are supplied to the .project template.
    /// </summary>
    private static void CreateProjectFile(string targetProjectDir, string domain, string projectName)
    {
        Dictionary<string, string> tokens = new Dictionary<string, string> { { "Domain", domain }, { "ProjectName", projectName } };
        string content = SmartTemplateEngine.GetRenderedText("ProjectFile.txt", tokens);
        // The encoding comes from GlobalConfig for the target path, and WriteAllText replaces any
        // existing file.
        File.WriteAllText(Path.Combine(targetProjectDir, ".project"), content, GlobalConfig.GetStandardEncoding(Path.Combine(targetProjectDir, ".project")));
    }

    /// <summary>
    /// The same rendering is used for the preview, so the written .classpath matches what the
    /// preview node shows.
    /// </summary>
    private void CreateClasspathFile(string targetProjectDir, string libPathBase, string? referencedEclipseProjectName)
    {
        string content = RenderClasspathTemplate(libPathBase, referencedEclipseProjectName);
        File.WriteAllText(Path.Combine(targetProjectDir, ".classpath"), content, GlobalConfig.GetStandardEncoding(Path.Combine(targetProjectDir, ".classpath")));
    }

    // 🚀 [Classpath 템플릿 렌더링 통합] ClasspathFile.txt 템플릿을 렌더링!
    private string RenderClasspathTemplate(string libPathBase, string? referencedEclipseProjectName)
    {
        // Adds one lib entry per required framework jar, but only while chkSupportVScode is
        // checked. The designer makes that box checked and hidden. libPathBase is joined to each
        // jar name by plain concatenation, so any separator has to come from one of the two
        // values.
        StringBuilder libEntriesBuilder = new StringBuilder();
        if (chkSupportVScode.Checked)
        {
            foreach (var jarFile in GlobalConfig.RequiredNuFrameworkJars)
            {
                string fullLibPath = libPathBase + jarFile;
                libEntriesBuilder.AppendLine($"    <classpathentry kind=\"lib\" path=\"{fullLibPath}\"/>");
            }
        }

        string referencedProjectEntry = "";
        // With a reference name such as "h210_stardfmgr", the line reads path="/h210_stardfmgr".
        // With null, the placeholder renders as an empty string.
        if (!string.IsNullOrEmpty(referencedEclipseProjectName))
        {
            referencedProjectEntry = "    <classpathentry combineaccessrules=\"false\" kind=\"src\" path=\"/" + referencedEclipseProjectName + "\"/>";
        }

        // TrimEnd drops the last line break, so the template alone decides the spacing around the
        // inserted entries.
        Dictionary<string, string> tokens = new Dictionary<string, string>
        {
            { "LibEntries", libEntriesBuilder.ToString().TrimEnd(['\r', '\n']) },
            { "ReferencedProjectEntry", referencedProjectEntry }
        };

        return SmartTemplateEngine.GetRenderedText("ClasspathFile.txt", tokens);
    }

    private static void CreateBuildXmlFile(string targetProjectDir, string domain, string projectName)
    {
        Dictionary<string, string> tokens = new Dictionary<string, string> { { "Domain", domain }, { "ProjectName", projectName } };
        string content = SmartTemplateEngine.GetRenderedText("BuildXml.txt", tokens);
        File.WriteAllText(Path.Combine(targetProjectDir, "build.xml"), content, GlobalConfig.GetStandardEncoding(Path.Combine(targetProjectDir, "build.xml")));
    }

    /// <summary>
    /// Creates src\conf\svcdefs first, then writes domain_project_config.xml, for example
    /// h210_stardfmgr_config.xml, with PackageName phis.nu.his.h210.stardfmgr.
    /// </summary>
    private static void CreateSvcDefsConfig(string targetProjectDir, string domain, string projectName)
    {
        string svcdefsDir = Path.Combine(targetProjectDir, "src", "conf", "svcdefs");
        Directory.CreateDirectory(svcdefsDir);

        string configFileName = domain + "_" + projectName + "_config.xml";
        string packageName = "phis.nu.his." + domain + "." + projectName;

        Dictionary<string, string> tokens = new Dictionary<string, string>
        {
            { "Domain", domain }, { "ProjectName", projectName }, { "PackageName", packageName }
        };

        string content = SmartTemplateEngine.GetRenderedText("SvcDefsConfig.txt", tokens);
        File.WriteAllText(Path.Combine(svcdefsDir, configFileName), content, GlobalConfig.GetStandardEncoding(Path.Combine(svcdefsDir, configFileName)));
    }

    /// <summary>
    /// Does nothing when the file is missing or has no closing services tag. The file is always
    /// read as EUC-KR and written back with the encoding GlobalConfig picks for the path.
    /// </summary>
    private static void AppendServiceToConfig(string configPath, string newServiceXml)
    {
        if (!File.Exists(configPath)) return;

        Encoding euckrEnc = Encoding.GetEncoding("euc-kr");
        string xmlContent = File.ReadAllText(configPath, euckrEnc);

        // LastIndexOf ignores case and targets the last closing tag. With
        // "...</service>\n</services>", the new node and its newline are inserted just before
        // "</services>", which moves to the next line.
        int insertPos = xmlContent.LastIndexOf("</services>", StringComparison.OrdinalIgnoreCase);
        // The node's opening tag names the service, so a file that holds it already keeps its one node.
        if (insertPos >= 0 && !xmlContent.Contains(newServiceXml.Trim().Split('>')[0]))
        {
            xmlContent = xmlContent.Insert(insertPos, newServiceXml + "\n");
            File.WriteAllText(configPath, xmlContent, GlobalConfig.GetStandardEncoding(configPath));
        }
    }

    /// <summary>
    /// Writes the app interface and implementation into targetDir and overwrites files of the same
    /// name. The caller must make sure the folder exists.
    /// </summary>
    private static void CreateAppJavaFiles(string targetDir, Dictionary<string, string> tokens)
    {
        string prefix = tokens["Prefix"];

        // 1. Interface 파일 생성
        string intContent = SmartTemplateEngine.GetRenderedText("AppInterface.txt", tokens);
        File.WriteAllText(Path.Combine(targetDir, prefix + ".java"), intContent, GlobalConfig.GetStandardEncoding(Path.Combine(targetDir, prefix + ".java")));

        // 2. Impl 파일 생성
        string implContent = SmartTemplateEngine.GetRenderedText("AppImpl.txt", tokens);
        File.WriteAllText(Path.Combine(targetDir, prefix + "Impl.java"), implContent, GlobalConfig.GetStandardEncoding(Path.Combine(targetDir, prefix + "Impl.java")));
    }

    /// <summary>
    /// Writes four Java files and one mapper. The dao and sqls subfolders must already exist, which
    /// btnCreateJavaFiles_Click checks before it calls this.
    /// </summary>
    private static void CreateMgrJavaFiles(string targetDir, Dictionary<string, string> tokens)
    {
        string prefix = tokens["Prefix"];

        string daoDir = Path.Combine(targetDir, "dao");
        string sqlsDir = Path.Combine(daoDir, "sqls");

        // 1. Mgt 파일
        string mgtIntContent = SmartTemplateEngine.GetRenderedText("MgrInterface.txt", tokens);
        File.WriteAllText(Path.Combine(targetDir, prefix + "Mgt.java"), mgtIntContent, GlobalConfig.GetStandardEncoding(Path.Combine(targetDir, prefix + "Mgt.java")));

        string mgtImplContent = SmartTemplateEngine.GetRenderedText("MgrImpl.txt", tokens);
        File.WriteAllText(Path.Combine(targetDir, prefix + "MgtImpl.java"), mgtImplContent, GlobalConfig.GetStandardEncoding(Path.Combine(targetDir, prefix + "MgtImpl.java")));

        // 2. dao 파일
        string daoIntContent = SmartTemplateEngine.GetRenderedText("DAOInterface.txt", tokens);
        File.WriteAllText(Path.Combine(daoDir, prefix + "DAO.java"), daoIntContent, GlobalConfig.GetStandardEncoding(Path.Combine(daoDir, prefix + "DAO.java")));

        string daoImplContent = SmartTemplateEngine.GetRenderedText("DAOImpl.txt", tokens);
        File.WriteAllText(Path.Combine(daoDir, prefix + "DAOImpl.java"), daoImplContent, GlobalConfig.GetStandardEncoding(Path.Combine(daoDir, prefix + "DAOImpl.java")));

        // 3. sqls XML 매퍼 파일
        string sqlFileName = (prefix + "Dao_SQLS.xml").ToLower();
        string sqlContent = SmartTemplateEngine.GetRenderedText("SqlMapper.xml", tokens);
        File.WriteAllText(Path.Combine(sqlsDir, sqlFileName), sqlContent, GlobalConfig.GetStandardEncoding(Path.Combine(sqlsDir, sqlFileName)));
    }
    #endregion

    // 복사 버튼 핸들러
    private void btnCopyCode_Click(object? sender, EventArgs e)
    {
        // Copies exactly what the editor shows, so a generated preview is copied with its comment
        // header.
        if (!string.IsNullOrWhiteSpace(monacoFileContents.EditorText))
        {
            Clipboard.SetText(monacoFileContents.EditorText);
            SetStatus("📋 우측 뷰어에 표시된 소스 코드가 클립보드에 복사되었습니다!", Color.MediumSeaGreen);
        }
    }

    #region [화면 구성 요소]
    /// <summary>
    /// Owns the preview timer and the tooltip, both created with it in InitializeComponent.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;
    private Panel pnlWizardCard;
    private Panel pnlTabBar;
    private RadioButton rbTabStep1;
    private RadioButton rbTabStep2;
    private RadioButton rbTabStep3;
    private Label lblDomain;
    private ComboBox cbDomain;
    private CheckBox chkSupportVScode;
    private Panel pnlStepContainer;
    private Panel pnlStep1Row;
    private Label lblNewProjectName;
    private TextBox txtNewProjectName;
    private Button btnCreateJavaProject;
    private Label lblNewJavaProjectInfo;
    private Panel pnlStep2Row;
    private Label lblProject;
    private ComboBox cbProject;
    private Label lblBizModuleName;
    private TextBox txtBizModuleName;
    private Button btnCreateBizModule;
    private Label lblBizModuleInfo;
    private Panel pnlStep3Row;
    private Label lblStep3ProjTitle;
    private Label lblStep3ProjectValue;
    private Label lblBizModule;
    private ComboBox cbBizModule;
    private Label lblDataSource;
    private ComboBox cbDataSource;
    private Label lblClassName;
    private TextBox txtClassName;
    private Button btnCreateJavaFiles;
    private Panel pnlSpacer;
    private Panel pnlMainWorkspace;
    private LiveSplitterControl liveSplitterMain;
    private Panel pnlLeftTree;
    private Panel pnlTreeHeader;
    private Label lblTitleFileList;
    private TextBox txtSearch;
    private TreeView tvExplorer;
    private Panel pnlRightCode;
    private Panel pnlFileContentsHeader;
    private Label lblTitleFileContents;
    private Button btnCopyCode;
    private MonacoEditorView monacoFileContents;
    private Panel pnlStatusBar;
    private Label lblStatus;
    /// <summary>
    /// Runs on the UI thread with a 150 ms interval. Its Tick handler is PreviewDebounceTimer_Tick,
    /// and TriggerPreviewUpdate restarts it.
    /// </summary>
    private System.Windows.Forms.Timer previewDebounceTimer;
    /// <summary>
    /// Its only use is the data-source combo's tooltip, which shows the resolved XML path.
    /// </summary>
    private ToolTip _uiToolTip;

    /// <summary>
    /// The preview timer and the tooltip are owned by components and are disposed with it; the
    /// search timer is disposed here.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        if (disposing) _searchDebounceTimer?.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires every event handler. Step 1's tab starts checked and the step 2
    /// and 3 rows start hidden. The tab's Checked value is set before its CheckedChanged handler is
    /// attached, so no layout runs during construction, and Load applies the first layout.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        pnlWizardCard = new Panel();
        pnlStepContainer = new Panel();
        pnlStep1Row = new Panel();
        lblNewProjectName = new Label();
        txtNewProjectName = new TextBox();
        btnCreateJavaProject = new Button();
        lblNewJavaProjectInfo = new Label();
        pnlStep2Row = new Panel();
        lblProject = new Label();
        cbProject = new ComboBox();
        lblBizModuleName = new Label();
        txtBizModuleName = new TextBox();
        btnCreateBizModule = new Button();
        lblBizModuleInfo = new Label();
        pnlStep3Row = new Panel();
        lblStep3ProjTitle = new Label();
        lblStep3ProjectValue = new Label();
        lblBizModule = new Label();
        cbBizModule = new ComboBox();
        lblDataSource = new Label();
        cbDataSource = new ComboBox();
        lblClassName = new Label();
        txtClassName = new TextBox();
        btnCreateJavaFiles = new Button();
        pnlTabBar = new Panel();
        chkSupportVScode = new CheckBox();
        cbDomain = new ComboBox();
        lblDomain = new Label();
        rbTabStep3 = new RadioButton();
        rbTabStep2 = new RadioButton();
        rbTabStep1 = new RadioButton();
        pnlSpacer = new Panel();
        pnlMainWorkspace = new Panel();
        liveSplitterMain = new LiveSplitterControl();
        pnlLeftTree = new Panel();
        tvExplorer = new TreeView();
        txtSearch = new TextBox();
        pnlTreeHeader = new Panel();
        lblTitleFileList = new Label();
        pnlRightCode = new Panel();
        monacoFileContents = new MonacoEditorView();
        pnlFileContentsHeader = new Panel();
        btnCopyCode = new Button();
        lblTitleFileContents = new Label();
        pnlStatusBar = new Panel();
        lblStatus = new Label();
        previewDebounceTimer = new System.Windows.Forms.Timer(components);
        _uiToolTip = new ToolTip(components);
        pnlWizardCard.SuspendLayout();
        pnlStepContainer.SuspendLayout();
        pnlStep1Row.SuspendLayout();
        pnlStep2Row.SuspendLayout();
        pnlStep3Row.SuspendLayout();
        pnlTabBar.SuspendLayout();
        pnlMainWorkspace.SuspendLayout();
        pnlLeftTree.SuspendLayout();
        pnlTreeHeader.SuspendLayout();
        pnlRightCode.SuspendLayout();
        pnlFileContentsHeader.SuspendLayout();
        pnlStatusBar.SuspendLayout();
        SuspendLayout();
        // 
        // pnlWizardCard
        // 
        pnlWizardCard.BackColor = Color.FromArgb(248, 250, 252);
        pnlWizardCard.BorderStyle = BorderStyle.FixedSingle;
        pnlWizardCard.Controls.Add(pnlStepContainer);
        pnlWizardCard.Controls.Add(pnlTabBar);
        pnlWizardCard.Dock = DockStyle.Top;
        pnlWizardCard.Location = new Point(20, 20);
        pnlWizardCard.Name = "pnlWizardCard";
        pnlWizardCard.Size = new Size(960, 115);
        pnlWizardCard.TabIndex = 0;
        // 
        // pnlStepContainer
        // 
        pnlStepContainer.Controls.Add(pnlStep1Row);
        pnlStepContainer.Controls.Add(pnlStep2Row);
        pnlStepContainer.Controls.Add(pnlStep3Row);
        pnlStepContainer.Dock = DockStyle.Fill;
        pnlStepContainer.Location = new Point(0, 46);
        pnlStepContainer.Name = "pnlStepContainer";
        pnlStepContainer.Size = new Size(958, 67);
        pnlStepContainer.TabIndex = 1;
        // 
        // pnlStep1Row
        // 
        pnlStep1Row.Controls.Add(lblNewProjectName);
        pnlStep1Row.Controls.Add(txtNewProjectName);
        pnlStep1Row.Controls.Add(btnCreateJavaProject);
        pnlStep1Row.Controls.Add(lblNewJavaProjectInfo);
        pnlStep1Row.Dock = DockStyle.Fill;
        pnlStep1Row.Location = new Point(0, 0);
        pnlStep1Row.Name = "pnlStep1Row";
        pnlStep1Row.Size = new Size(958, 67);
        pnlStep1Row.TabIndex = 0;
        // 
        // lblNewProjectName
        // 
        lblNewProjectName.AutoSize = true;
        lblNewProjectName.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        lblNewProjectName.ForeColor = Color.FromArgb(64, 64, 64);
        lblNewProjectName.Location = new Point(15, 24);
        lblNewProjectName.Name = "lblNewProjectName";
        lblNewProjectName.Size = new Size(115, 17);
        lblNewProjectName.TabIndex = 0;
        lblNewProjectName.Text = "PROJECT NAME :";
        // 
        // txtNewProjectName
        // 
        txtNewProjectName.BorderStyle = BorderStyle.FixedSingle;
        txtNewProjectName.Font = new Font("맑은 고딕", 10.5f);
        txtNewProjectName.Location = new Point(138, 20);
        txtNewProjectName.Name = "txtNewProjectName";
        txtNewProjectName.Size = new Size(220, 26);
        txtNewProjectName.TabIndex = 1;
        txtNewProjectName.TextChanged += txtNewProjectName_TextChanged;
        // 
        // btnCreateJavaProject
        // 
        btnCreateJavaProject.BackColor = Color.FromArgb(0, 120, 215);
        btnCreateJavaProject.Cursor = Cursors.Hand;
        btnCreateJavaProject.FlatAppearance.BorderSize = 0;
        btnCreateJavaProject.FlatStyle = FlatStyle.Flat;
        btnCreateJavaProject.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        btnCreateJavaProject.ForeColor = Color.White;
        btnCreateJavaProject.Location = new Point(370, 17);
        btnCreateJavaProject.Name = "btnCreateJavaProject";
        btnCreateJavaProject.Size = new Size(155, 32);
        btnCreateJavaProject.TabIndex = 2;
        btnCreateJavaProject.Text = "🚀 Project 세트 생성";
        btnCreateJavaProject.UseVisualStyleBackColor = false;
        btnCreateJavaProject.Click += btnCreateJavaProject_Click;
        // 
        // lblNewJavaProjectInfo
        // 
        lblNewJavaProjectInfo.AutoSize = true;
        lblNewJavaProjectInfo.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblNewJavaProjectInfo.ForeColor = Color.DimGray;
        lblNewJavaProjectInfo.Location = new Point(540, 25);
        lblNewJavaProjectInfo.Name = "lblNewJavaProjectInfo";
        lblNewJavaProjectInfo.Size = new Size(187, 15);
        lblNewJavaProjectInfo.TabIndex = 3;
        lblNewJavaProjectInfo.Text = "※ app, mgr 제외 순수 이름 입력";
        // 
        // pnlStep2Row
        // 
        pnlStep2Row.Controls.Add(lblProject);
        pnlStep2Row.Controls.Add(cbProject);
        pnlStep2Row.Controls.Add(lblBizModuleName);
        pnlStep2Row.Controls.Add(txtBizModuleName);
        pnlStep2Row.Controls.Add(btnCreateBizModule);
        pnlStep2Row.Controls.Add(lblBizModuleInfo);
        pnlStep2Row.Dock = DockStyle.Fill;
        pnlStep2Row.Location = new Point(0, 0);
        pnlStep2Row.Name = "pnlStep2Row";
        pnlStep2Row.Size = new Size(958, 67);
        pnlStep2Row.TabIndex = 1;
        pnlStep2Row.Visible = false;
        // 
        // lblProject
        // 
        lblProject.AutoSize = true;
        lblProject.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        lblProject.ForeColor = Color.FromArgb(64, 64, 64);
        lblProject.Location = new Point(15, 24);
        lblProject.Name = "lblProject";
        lblProject.Size = new Size(71, 17);
        lblProject.TabIndex = 0;
        lblProject.Text = "PROJECT :";
        // 
        // cbProject
        // 
        cbProject.DropDownStyle = ComboBoxStyle.DropDownList;
        cbProject.Font = new Font("맑은 고딕", 10f);
        cbProject.Location = new Point(92, 20);
        cbProject.Name = "cbProject";
        cbProject.Size = new Size(175, 25);
        cbProject.TabIndex = 1;
        cbProject.SelectedIndexChanged += cbProject_SelectedIndexChanged;
        // 
        // lblBizModuleName
        // 
        lblBizModuleName.AutoSize = true;
        lblBizModuleName.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        lblBizModuleName.ForeColor = Color.FromArgb(64, 64, 64);
        lblBizModuleName.Location = new Point(282, 24);
        lblBizModuleName.Name = "lblBizModuleName";
        lblBizModuleName.Size = new Size(120, 17);
        lblBizModuleName.TabIndex = 2;
        lblBizModuleName.Text = "BUSINESS NAME :";
        // 
        // txtBizModuleName
        // 
        txtBizModuleName.BorderStyle = BorderStyle.FixedSingle;
        txtBizModuleName.Font = new Font("맑은 고딕", 10.5f);
        txtBizModuleName.Location = new Point(408, 20);
        txtBizModuleName.Name = "txtBizModuleName";
        txtBizModuleName.Size = new Size(175, 26);
        txtBizModuleName.TabIndex = 3;
        txtBizModuleName.TextChanged += txtBizModuleName_TextChanged;
        // 
        // btnCreateBizModule
        // 
        btnCreateBizModule.BackColor = Color.FromArgb(32, 178, 170);
        btnCreateBizModule.Cursor = Cursors.Hand;
        btnCreateBizModule.FlatAppearance.BorderSize = 0;
        btnCreateBizModule.FlatStyle = FlatStyle.Flat;
        btnCreateBizModule.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        btnCreateBizModule.ForeColor = Color.White;
        btnCreateBizModule.Location = new Point(595, 17);
        btnCreateBizModule.Name = "btnCreateBizModule";
        btnCreateBizModule.Size = new Size(145, 32);
        btnCreateBizModule.TabIndex = 4;
        btnCreateBizModule.Text = "🧩 Biz 모듈 생성";
        btnCreateBizModule.UseVisualStyleBackColor = false;
        btnCreateBizModule.Click += btnCreateBizModule_Click;
        // 
        // lblBizModuleInfo
        // 
        lblBizModuleInfo.AutoSize = true;
        lblBizModuleInfo.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblBizModuleInfo.ForeColor = Color.DimGray;
        lblBizModuleInfo.Location = new Point(750, 25);
        lblBizModuleInfo.Name = "lblBizModuleInfo";
        lblBizModuleInfo.Size = new Size(137, 15);
        lblBizModuleInfo.TabIndex = 5;
        lblBizModuleInfo.Text = "※ 소문자 패키지명 입력";
        // 
        // pnlStep3Row
        // 
        pnlStep3Row.Controls.Add(lblStep3ProjTitle);
        pnlStep3Row.Controls.Add(lblStep3ProjectValue);
        pnlStep3Row.Controls.Add(lblBizModule);
        pnlStep3Row.Controls.Add(cbBizModule);
        pnlStep3Row.Controls.Add(lblDataSource);
        pnlStep3Row.Controls.Add(cbDataSource);
        pnlStep3Row.Controls.Add(lblClassName);
        pnlStep3Row.Controls.Add(txtClassName);
        pnlStep3Row.Controls.Add(btnCreateJavaFiles);
        pnlStep3Row.Dock = DockStyle.Fill;
        pnlStep3Row.Location = new Point(0, 0);
        pnlStep3Row.Name = "pnlStep3Row";
        pnlStep3Row.Size = new Size(958, 67);
        pnlStep3Row.TabIndex = 2;
        pnlStep3Row.Visible = false;
        // 
        // lblStep3ProjTitle
        // 
        lblStep3ProjTitle.AutoSize = true;
        lblStep3ProjTitle.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblStep3ProjTitle.ForeColor = Color.DimGray;
        lblStep3ProjTitle.Location = new Point(12, 25);
        lblStep3ProjTitle.Name = "lblStep3ProjTitle";
        lblStep3ProjTitle.Size = new Size(34, 15);
        lblStep3ProjTitle.TabIndex = 0;
        lblStep3ProjTitle.Text = "PRJ :";
        // 
        // lblStep3ProjectValue
        // 
        lblStep3ProjectValue.AutoSize = true;
        lblStep3ProjectValue.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        lblStep3ProjectValue.ForeColor = Color.FromArgb(0, 102, 204);
        lblStep3ProjectValue.Location = new Point(50, 24);
        lblStep3ProjectValue.Name = "lblStep3ProjectValue";
        lblStep3ProjectValue.Size = new Size(57, 17);
        lblStep3ProjectValue.TabIndex = 1;
        lblStep3ProjectValue.Text = "(미선택)";
        // 
        // lblBizModule
        // 
        lblBizModule.AutoSize = true;
        lblBizModule.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblBizModule.ForeColor = Color.FromArgb(64, 64, 64);
        lblBizModule.Location = new Point(155, 25);
        lblBizModule.Name = "lblBizModule";
        lblBizModule.Size = new Size(72, 15);
        lblBizModule.TabIndex = 2;
        lblBizModule.Text = "BUSINESS :";
        // 
        // cbBizModule
        // 
        cbBizModule.DropDownStyle = ComboBoxStyle.DropDownList;
        cbBizModule.Font = new Font("맑은 고딕", 9.5f);
        cbBizModule.Location = new Point(230, 20);
        cbBizModule.Name = "cbBizModule";
        cbBizModule.Size = new Size(145, 25);
        cbBizModule.TabIndex = 3;
        cbBizModule.SelectedIndexChanged += Step3Option_SelectedIndexChanged;
        // 
        // lblDataSource
        // 
        lblDataSource.AutoSize = true;
        lblDataSource.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblDataSource.ForeColor = Color.FromArgb(64, 64, 64);
        lblDataSource.Location = new Point(388, 25);
        lblDataSource.Name = "lblDataSource";
        lblDataSource.Size = new Size(31, 15);
        lblDataSource.TabIndex = 4;
        lblDataSource.Text = "DB :";
        // 
        // cbDataSource
        // 
        cbDataSource.DropDownStyle = ComboBoxStyle.DropDownList;
        cbDataSource.Font = new Font("맑은 고딕", 9.5f);
        cbDataSource.Location = new Point(424, 20);
        cbDataSource.Name = "cbDataSource";
        cbDataSource.Size = new Size(105, 25);
        cbDataSource.TabIndex = 5;
        cbDataSource.SelectedIndexChanged += Step3Option_SelectedIndexChanged;
        // 
        // lblClassName
        // 
        lblClassName.AutoSize = true;
        lblClassName.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblClassName.ForeColor = Color.FromArgb(64, 64, 64);
        lblClassName.Location = new Point(542, 25);
        lblClassName.Name = "lblClassName";
        lblClassName.Size = new Size(90, 15);
        lblClassName.TabIndex = 6;
        lblClassName.Text = "CLASS NAME :";
        // 
        // txtClassName
        // 
        txtClassName.BorderStyle = BorderStyle.FixedSingle;
        txtClassName.Font = new Font("맑은 고딕", 10.5f);
        txtClassName.Location = new Point(636, 20);
        txtClassName.Name = "txtClassName";
        txtClassName.Size = new Size(155, 26);
        txtClassName.TabIndex = 7;
        txtClassName.TextChanged += txtClassName_TextChanged;
        // 
        // btnCreateJavaFiles
        // 
        btnCreateJavaFiles.BackColor = Color.FromArgb(104, 33, 122);
        btnCreateJavaFiles.Cursor = Cursors.Hand;
        btnCreateJavaFiles.FlatAppearance.BorderSize = 0;
        btnCreateJavaFiles.FlatStyle = FlatStyle.Flat;
        btnCreateJavaFiles.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        btnCreateJavaFiles.ForeColor = Color.White;
        btnCreateJavaFiles.Location = new Point(802, 17);
        btnCreateJavaFiles.Name = "btnCreateJavaFiles";
        btnCreateJavaFiles.Size = new Size(145, 32);
        btnCreateJavaFiles.TabIndex = 8;
        btnCreateJavaFiles.Text = "⚡ Java 파일 생성";
        btnCreateJavaFiles.UseVisualStyleBackColor = false;
        btnCreateJavaFiles.Click += btnCreateJavaFiles_Click;
        // 
        // pnlTabBar
        // 
        pnlTabBar.BackColor = Color.FromArgb(238, 242, 246);
        pnlTabBar.Controls.Add(chkSupportVScode);
        pnlTabBar.Controls.Add(cbDomain);
        pnlTabBar.Controls.Add(lblDomain);
        pnlTabBar.Controls.Add(rbTabStep3);
        pnlTabBar.Controls.Add(rbTabStep2);
        pnlTabBar.Controls.Add(rbTabStep1);
        pnlTabBar.Dock = DockStyle.Top;
        pnlTabBar.Location = new Point(0, 0);
        pnlTabBar.Name = "pnlTabBar";
        pnlTabBar.Size = new Size(958, 46);
        pnlTabBar.TabIndex = 0;
        // 
        // chkSupportVScode
        // 
        chkSupportVScode.AutoSize = true;
        chkSupportVScode.Checked = true;
        chkSupportVScode.CheckState = CheckState.Checked;
        chkSupportVScode.Location = new Point(685, 14);
        chkSupportVScode.Name = "chkSupportVScode";
        chkSupportVScode.Size = new Size(15, 14);
        chkSupportVScode.TabIndex = 5;
        chkSupportVScode.Visible = false;
        // 
        // cbDomain
        // 
        cbDomain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        cbDomain.DropDownStyle = ComboBoxStyle.DropDownList;
        cbDomain.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        cbDomain.Items.AddRange(new object[] { "h210", "al", "cr", "du", "hc", "li", "mb", "mi", "mr", "pm", "st", "sz", "ts", "zz" });
        cbDomain.Location = new Point(843, 10);
        cbDomain.Name = "cbDomain";
        cbDomain.Size = new Size(100, 25);
        cbDomain.TabIndex = 4;
        cbDomain.SelectedIndexChanged += cbDomain_SelectedIndexChanged;
        // 
        // lblDomain
        // 
        lblDomain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        lblDomain.AutoSize = true;
        lblDomain.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        lblDomain.ForeColor = Color.FromArgb(0, 102, 204);
        lblDomain.Location = new Point(745, 14);
        lblDomain.Name = "lblDomain";
        lblDomain.Size = new Size(96, 17);
        lblDomain.TabIndex = 3;
        lblDomain.Text = "🌐 DOMAIN :";
        // 
        // rbTabStep3
        // 
        rbTabStep3.Appearance = Appearance.Button;
        rbTabStep3.BackColor = Color.FromArgb(226, 232, 240);
        rbTabStep3.Cursor = Cursors.Hand;
        rbTabStep3.FlatAppearance.BorderSize = 0;
        rbTabStep3.FlatStyle = FlatStyle.Flat;
        rbTabStep3.Font = new Font("맑은 고딕", 9f);
        rbTabStep3.ForeColor = Color.FromArgb(80, 80, 80);
        rbTabStep3.Location = new Point(442, 7);
        rbTabStep3.Name = "rbTabStep3";
        rbTabStep3.Size = new Size(235, 32);
        rbTabStep3.TabIndex = 2;
        rbTabStep3.Text = "📄 3. Java 클래스(7-Tier) 생성";
        rbTabStep3.TextAlign = ContentAlignment.MiddleCenter;
        rbTabStep3.UseVisualStyleBackColor = false;
        rbTabStep3.CheckedChanged += WizardTab_CheckedChanged;
        // 
        // rbTabStep2
        // 
        rbTabStep2.Appearance = Appearance.Button;
        rbTabStep2.BackColor = Color.FromArgb(226, 232, 240);
        rbTabStep2.Cursor = Cursors.Hand;
        rbTabStep2.FlatAppearance.BorderSize = 0;
        rbTabStep2.FlatStyle = FlatStyle.Flat;
        rbTabStep2.Font = new Font("맑은 고딕", 9f);
        rbTabStep2.ForeColor = Color.FromArgb(80, 80, 80);
        rbTabStep2.Location = new Point(226, 7);
        rbTabStep2.Name = "rbTabStep2";
        rbTabStep2.Size = new Size(210, 32);
        rbTabStep2.TabIndex = 1;
        rbTabStep2.Text = "🧩 2. 비즈니스 모듈 추가";
        rbTabStep2.TextAlign = ContentAlignment.MiddleCenter;
        rbTabStep2.UseVisualStyleBackColor = false;
        rbTabStep2.CheckedChanged += WizardTab_CheckedChanged;
        // 
        // rbTabStep1
        // 
        rbTabStep1.Appearance = Appearance.Button;
        rbTabStep1.BackColor = Color.FromArgb(0, 120, 215);
        rbTabStep1.Checked = true;
        rbTabStep1.Cursor = Cursors.Hand;
        rbTabStep1.FlatAppearance.BorderSize = 0;
        rbTabStep1.FlatStyle = FlatStyle.Flat;
        rbTabStep1.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        rbTabStep1.ForeColor = Color.White;
        rbTabStep1.Location = new Point(10, 7);
        rbTabStep1.Name = "rbTabStep1";
        rbTabStep1.Size = new Size(210, 32);
        rbTabStep1.TabIndex = 0;
        rbTabStep1.TabStop = true;
        rbTabStep1.Text = "📦 1. 신규 프로젝트 생성";
        rbTabStep1.TextAlign = ContentAlignment.MiddleCenter;
        rbTabStep1.UseVisualStyleBackColor = false;
        rbTabStep1.CheckedChanged += WizardTab_CheckedChanged;
        // 
        // pnlSpacer
        // 
        pnlSpacer.Dock = DockStyle.Top;
        pnlSpacer.Location = new Point(20, 135);
        pnlSpacer.Name = "pnlSpacer";
        pnlSpacer.Size = new Size(960, 12);
        pnlSpacer.TabIndex = 1;
        // 
        // pnlMainWorkspace
        // 
        pnlMainWorkspace.BorderStyle = BorderStyle.FixedSingle;
        pnlMainWorkspace.Controls.Add(liveSplitterMain);
        pnlMainWorkspace.Controls.Add(pnlRightCode);
        pnlMainWorkspace.Controls.Add(pnlLeftTree);
        pnlMainWorkspace.Controls.Add(pnlStatusBar);
        pnlMainWorkspace.Dock = DockStyle.Fill;
        pnlMainWorkspace.Location = new Point(20, 147);
        pnlMainWorkspace.Name = "pnlMainWorkspace";
        pnlMainWorkspace.Size = new Size(960, 533);
        pnlMainWorkspace.TabIndex = 2;
        // 
        // liveSplitterMain
        // 
        liveSplitterMain.BackColor = Color.FromArgb(240, 240, 240);
        liveSplitterMain.Dock = DockStyle.Left;
        liveSplitterMain.Location = new Point(290, 0);
        liveSplitterMain.Name = "liveSplitterMain";
        liveSplitterMain.Size = new Size(12, 501);
        liveSplitterMain.TabIndex = 0;
        liveSplitterMain.TargetControl = pnlLeftTree;
        liveSplitterMain.Text = "liveSplitterMain";
        // 
        // pnlLeftTree
        // 
        pnlLeftTree.BackColor = Color.FromArgb(248, 250, 252);
        pnlLeftTree.Controls.Add(tvExplorer);
        pnlLeftTree.Controls.Add(txtSearch);
        pnlLeftTree.Controls.Add(pnlTreeHeader);
        pnlLeftTree.Dock = DockStyle.Left;
        pnlLeftTree.Location = new Point(0, 0);
        pnlLeftTree.Name = "pnlLeftTree";
        pnlLeftTree.Padding = new Padding(8);
        pnlLeftTree.Size = new Size(290, 501);
        pnlLeftTree.TabIndex = 1;
        // 
        // tvExplorer
        // 
        tvExplorer.BorderStyle = BorderStyle.FixedSingle;
        tvExplorer.Dock = DockStyle.Fill;
        tvExplorer.Font = new Font("맑은 고딕", 9.5f);
        tvExplorer.HideSelection = false;
        tvExplorer.Location = new Point(8, 61);
        tvExplorer.Name = "tvExplorer";
        tvExplorer.Size = new Size(274, 432);
        tvExplorer.TabIndex = 0;
        tvExplorer.AfterSelect += tvExplorer_AfterSelect;
        // 
        // txtSearch
        // 
        txtSearch.BorderStyle = BorderStyle.FixedSingle;
        txtSearch.Dock = DockStyle.Top;
        txtSearch.Font = new Font("맑은 고딕", 9.5f);
        txtSearch.ForeColor = Color.Gray;
        txtSearch.Location = new Point(8, 37);
        txtSearch.Name = "txtSearch";
        txtSearch.Size = new Size(274, 24);
        txtSearch.TabIndex = 1;
        txtSearch.Text = "🔍 기존 파일 검색...";
        txtSearch.TextChanged += txtSearch_TextChanged;
        txtSearch.Enter += txtSearch_Enter;
        txtSearch.Leave += txtSearch_Leave;
        // 
        // pnlTreeHeader
        // 
        pnlTreeHeader.Controls.Add(lblTitleFileList);
        pnlTreeHeader.Dock = DockStyle.Top;
        pnlTreeHeader.Location = new Point(8, 8);
        pnlTreeHeader.Name = "pnlTreeHeader";
        pnlTreeHeader.Size = new Size(274, 29);
        pnlTreeHeader.TabIndex = 2;
        // 
        // lblTitleFileList
        // 
        lblTitleFileList.AutoSize = true;
        lblTitleFileList.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        lblTitleFileList.ForeColor = Color.FromArgb(0, 102, 204);
        lblTitleFileList.Location = new Point(2, 4);
        lblTitleFileList.Name = "lblTitleFileList";
        lblTitleFileList.Size = new Size(193, 17);
        lblTitleFileList.TabIndex = 0;
        lblTitleFileList.Text = "📂 생성 예정 / 실제 파일 구조";
        // 
        // pnlRightCode
        // 
        pnlRightCode.BackColor = Color.FromArgb(248, 250, 252);
        pnlRightCode.Controls.Add(monacoFileContents);
        pnlRightCode.Controls.Add(pnlFileContentsHeader);
        pnlRightCode.Dock = DockStyle.Fill;
        pnlRightCode.Location = new Point(290, 0);
        pnlRightCode.Name = "pnlRightCode";
        pnlRightCode.Size = new Size(668, 501);
        pnlRightCode.TabIndex = 2;
        // 
        // monacoFileContents
        // 
        monacoFileContents.Dock = DockStyle.Fill;
        monacoFileContents.IsReadOnly = true;
        monacoFileContents.Language = MonacoLanguage.java;
        monacoFileContents.Location = new Point(0, 35);
        monacoFileContents.Name = "monacoFileContents";
        monacoFileContents.Size = new Size(668, 466);
        monacoFileContents.TabIndex = 0;
        // 
        // pnlFileContentsHeader
        // 
        pnlFileContentsHeader.BackColor = Color.FromArgb(248, 250, 252);
        pnlFileContentsHeader.Controls.Add(btnCopyCode);
        pnlFileContentsHeader.Controls.Add(lblTitleFileContents);
        pnlFileContentsHeader.Dock = DockStyle.Top;
        pnlFileContentsHeader.Location = new Point(0, 0);
        pnlFileContentsHeader.Name = "pnlFileContentsHeader";
        pnlFileContentsHeader.Padding = new Padding(10, 5, 10, 5);
        pnlFileContentsHeader.Size = new Size(668, 35);
        pnlFileContentsHeader.TabIndex = 1;
        // 
        // btnCopyCode
        // 
        btnCopyCode.BackColor = Color.White;
        btnCopyCode.Cursor = Cursors.Hand;
        btnCopyCode.Dock = DockStyle.Right;
        btnCopyCode.FlatAppearance.BorderColor = Color.Silver;
        btnCopyCode.FlatStyle = FlatStyle.Flat;
        btnCopyCode.Font = new Font("맑은 고딕", 8.5f, FontStyle.Bold);
        btnCopyCode.ForeColor = Color.FromArgb(64, 64, 64);
        btnCopyCode.Location = new Point(573, 5);
        btnCopyCode.Name = "btnCopyCode";
        btnCopyCode.Size = new Size(85, 25);
        btnCopyCode.TabIndex = 1;
        btnCopyCode.Text = "📋 코드 복사";
        btnCopyCode.UseVisualStyleBackColor = false;
        btnCopyCode.Click += btnCopyCode_Click;
        // 
        // lblTitleFileContents
        // 
        lblTitleFileContents.AutoSize = true;
        lblTitleFileContents.Dock = DockStyle.Left;
        lblTitleFileContents.Font = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
        lblTitleFileContents.ForeColor = Color.FromArgb(64, 64, 64);
        lblTitleFileContents.Location = new Point(10, 5);
        lblTitleFileContents.Name = "lblTitleFileContents";
        lblTitleFileContents.Padding = new Padding(0, 3, 0, 0);
        lblTitleFileContents.Size = new Size(221, 20);
        lblTitleFileContents.TabIndex = 0;
        lblTitleFileContents.Text = "📝 생성될 파일 상세 코드 미리보기";
        // 
        // pnlStatusBar
        // 
        pnlStatusBar.BackColor = Color.FromArgb(248, 250, 252);
        pnlStatusBar.Controls.Add(lblStatus);
        pnlStatusBar.Dock = DockStyle.Bottom;
        pnlStatusBar.Location = new Point(0, 501);
        pnlStatusBar.Name = "pnlStatusBar";
        pnlStatusBar.Size = new Size(958, 30);
        pnlStatusBar.TabIndex = 3;
        // 
        // lblStatus
        // 
        lblStatus.AutoSize = true;
        lblStatus.Font = new Font("맑은 고딕", 9f, FontStyle.Bold);
        lblStatus.ForeColor = Color.DimGray;
        lblStatus.Location = new Point(10, 7);
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new Size(464, 15);
        lblStatus.TabIndex = 0;
        lblStatus.Text = "💡 상단 탭을 선택하고 이름을 입력하면 생성될 폴더/파일과 코드가 미리 표시됩니다.";
        // 
        // previewDebounceTimer
        // 
        previewDebounceTimer.Interval = 150;
        previewDebounceTimer.Tick += PreviewDebounceTimer_Tick;
        // 
        // UcCreateJavaProject
        // 
        AutoScaleMode = AutoScaleMode.None;
        BackColor = Color.White;
        Controls.Add(pnlMainWorkspace);
        Controls.Add(pnlSpacer);
        Controls.Add(pnlWizardCard);
        DoubleBuffered = true;
        MinimumSize = new Size(1000, 700);
        Name = "UcCreateJavaProject";
        Padding = new Padding(20);
        Size = new Size(1000, 700);
        Load += UcCreateJavaProject_Load;
        VisibleChanged += UcCreateJavaProject_VisibleChanged;
        pnlWizardCard.ResumeLayout(false);
        pnlStepContainer.ResumeLayout(false);
        pnlStep1Row.ResumeLayout(false);
        pnlStep1Row.PerformLayout();
        pnlStep2Row.ResumeLayout(false);
        pnlStep2Row.PerformLayout();
        pnlStep3Row.ResumeLayout(false);
        pnlStep3Row.PerformLayout();
        pnlTabBar.ResumeLayout(false);
        pnlTabBar.PerformLayout();
        pnlMainWorkspace.ResumeLayout(false);
        pnlLeftTree.ResumeLayout(false);
        pnlLeftTree.PerformLayout();
        pnlTreeHeader.ResumeLayout(false);
        pnlTreeHeader.PerformLayout();
        pnlRightCode.ResumeLayout(false);
        pnlFileContentsHeader.ResumeLayout(false);
        pnlFileContentsHeader.PerformLayout();
        pnlStatusBar.ResumeLayout(false);
        pnlStatusBar.PerformLayout();
        ResumeLayout(false);
    }
    #endregion
}
