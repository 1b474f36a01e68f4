/*
 * Lets a user pick a target Java class from folders under a configured components root, then adds
 * one new method to seven related files: the app interface and implementation, the manager
 * interface and implementation, the DAO interface and implementation, and a SQL mapper XML. The
 * domain, project, business and class prefix combo boxes fill in a cascade, and each selection
 * lists the next folder level and fires the next handler. Input changes restart a debounce timer
 * whose tick runs the pipeline as a dry run on a worker thread and shows a markdown report in the
 * read-only editor. The inject button runs the same pipeline with writes enabled. The _isInjecting
 * flag and the _previewVersion counter stop stale or overlapping previews from replacing newer
 * output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JeusManager
{
    public class UcJavaMethodBuilder : UserControl
    {
        /// <summary>
        /// True for the whole inject run. While set, new previews are not scheduled or started,
        /// previews that are still running drop their result, and IsSafeToClose refuses to close.
        /// </summary>
        private bool _isInjecting = false;
        /// <summary>
        /// Bumped once per preview run. A run whose number is no longer the latest discards its
        /// output, so a slow older preview cannot overwrite a newer one.
        /// </summary>
        private int _previewVersion = 0;

        /// <summary>
        /// Owns both timers created in InitializeComponent, so Dispose stops and releases them
        /// together with this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTop;
        private Panel gbTargetClass;
        private Label lblTargetTitle;
        private Panel pnlLineTarget;
        private Label lblDomain;
        private ComboBox cbDomain;
        private Label lblProject;
        private ComboBox cbProject;
        private Label lblBizModule;
        private ComboBox cbBizModule;
        private Label lblClassPrefix;
        private ComboBox cbClassPrefix;
        private Panel pnlQueryType;
        private RadioButton rbSelect;
        private RadioButton rbInsert;
        private RadioButton rbUpdate;
        private RadioButton rbDelete;
        private RadioButton rbBatch;
        private Panel gbMethodOptions;
        private Label lblMethodTitle;
        private Panel pnlLineMethod;
        private Label lblMethodName;
        private TextBox txtMethodName;
        private Label lblMethodDesc;
        private TextBox txtMethodDesc;
        private Button btnInjectMethod;
        private Panel pnlLogWrapper;
        private Panel pnlLogHeader;
        private Label lblLogTitle;
        private CheckBox chkScroll;
        private MonacoEditorView monacoMethodLog;
        private System.Windows.Forms.Timer uiUpdateTimer;
        private System.Windows.Forms.Timer previewDebounceTimer;
        private LiveSplitterControl liveSplitterControl1;

        public UcJavaMethodBuilder()
        {
            InitializeComponent();
            // Registers the code-page encodings with .NET so that non-Unicode encodings returned
            // for the target files can be used by the reads and writes below.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            // This must run after InitializeComponent, because it selects index 0 and the
            // SelectedIndexChanged handler has to be wired already for the project, business and
            // prefix cascade to start.
            InitializeDomainComboBox();
            // Starts the 150 ms pump that moves queued log lines into the editor.
            uiUpdateTimer.Start();
        }

        private void UcJavaMethodBuilder_Load(object sender, EventArgs e)
        {
            // Ensures the editor shows guidance or a preview even if the cascade ended with no
            // selection at construction time.
            TriggerDebouncedPreview();
        }

        public void ReloadTheme(bool isDark)
        {
            monacoMethodLog.Theme = isDark ? MonacoTheme.vs_dark : MonacoTheme.vs;
        }

        private void UcJavaMethodBuilder_VisibleChanged(object? sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Reloads the settings on each show, so a changed components root takes effect
                // without restarting.
                GlobalConfig.LoadIni();
                if (cbDomain.Items.Count > 0)
                {
                    int currentIdx = cbDomain.SelectedIndex > -1 ? cbDomain.SelectedIndex : 0;
                    // Dropping to -1 and then restoring the index forces SelectedIndexChanged to
                    // fire even when the index is unchanged. The -1 pass clears the child lists
                    // and returns early, and the second pass rescans the folders.
                    cbDomain.SelectedIndex = -1;
                    cbDomain.SelectedIndex = currentIdx;
                }
            }
        }

        private void InitializeDomainComboBox()
        {
            // The order of this fixed list decides the initial domain, because index 0 is selected
            // below.
            string[] sites = { "h210", "al", "cr", "du", "hc", "li", "mb", "mi", "mr", "pm", "st", "sz", "ts", "zz" };
            cbDomain.Items.Clear();
            foreach (var s in sites) cbDomain.Items.Add(s);
            if (cbDomain.Items.Count > 0) cbDomain.SelectedIndex = 0;
        }

        private void cbDomain_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // Child lists are cleared first, so an older project, business or prefix can never
            // stay paired with a new domain.
            cbProject.Items.Clear(); cbProject.Text = string.Empty;
            cbBizModule.Items.Clear(); cbBizModule.Text = string.Empty;
            cbClassPrefix.Items.Clear(); cbClassPrefix.Text = string.Empty;

            if (cbDomain.SelectedIndex == -1) return;
            string domain = cbDomain.Text.Trim();
            // The components root comes from the settings value COMPONENTS_PATH, with a built-in
            // default. The domain folder sits directly under it.
            string domainPath = Path.Combine(GlobalConfig.GetIniValue("COMPONENTS_PATH", "D:\\REPOSITORY\\stc_emr\\components"), domain);

            if (Directory.Exists(domainPath))
            {
                string[] dirs = Directory.GetDirectories(domainPath);
                HashSet<string> uniqueProjects = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (string d in dirs)
                {
                    string name = Path.GetFileName(d);
                    // Only visible folders whose name ends in "app", in any case, count as
                    // projects. Dot-prefixed folders are skipped.
                    if (!name.StartsWith('.') && name.EndsWith("app", StringComparison.OrdinalIgnoreCase))
                    {
                        // The three-letter suffix is removed, so "ordapp" lists as "ord". The
                        // case-insensitive set keeps "ordApp" from adding "ord" a second time.
                        uniqueProjects.Add(name.Substring(0, name.Length - 3));
                    }
                }
                foreach (string p in uniqueProjects) cbProject.Items.Add(p);
                // Selecting index 0 fires cbProject_SelectedIndexChanged and continues the
                // cascade. When nothing is listed, the preview is triggered directly so the
                // guidance text still updates.
                if (cbProject.Items.Count > 0) cbProject.SelectedIndex = 0;
                else TriggerDebouncedPreview();
            }
            else
            {
                TriggerDebouncedPreview();
            }
        }

        private void cbProject_SelectedIndexChanged(object? sender, EventArgs e)
        {
            cbBizModule.Items.Clear(); cbBizModule.Text = string.Empty;
            cbClassPrefix.Items.Clear(); cbClassPrefix.Text = string.Empty;

            string domain = cbDomain.Text.Trim();
            string project = cbProject.Text.Trim();
            if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(project))
            {
                TriggerDebouncedPreview();
                return;
            }

            string componentsPath = GlobalConfig.GetIniValue("COMPONENTS_PATH", "D:\\REPOSITORY\\stc_emr\\components");
            // Business modules are the subfolders of
            // components/{domain}/{project}app/src/java/phis/nu/his/{domain}/{project}app, the
            // same package path that ProcessSevenTierPipeline uses for the app tier.
            string bizPath = Path.Combine(componentsPath, domain, project + "app", "src", "java", "phis", "nu", "his", domain, project + "app");

            if (Directory.Exists(bizPath))
            {
                string[] dirs = Directory.GetDirectories(bizPath);
                foreach (string d in dirs)
                {
                    string name = Path.GetFileName(d);
                    if (!name.StartsWith('.')) cbBizModule.Items.Add(name);
                }
                if (cbBizModule.Items.Count > 0) cbBizModule.SelectedIndex = 0;
                else TriggerDebouncedPreview();
            }
            else
            {
                TriggerDebouncedPreview();
            }
        }

        private void cbBizModule_SelectedIndexChanged(object? sender, EventArgs e)
        {
            cbClassPrefix.Items.Clear(); cbClassPrefix.Text = string.Empty;

            string domain = cbDomain.Text.Trim();
            string project = cbProject.Text.Trim();
            string biz = cbBizModule.Text.Trim();
            if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(project) || string.IsNullOrEmpty(biz))
            {
                TriggerDebouncedPreview();
                return;
            }

            string componentsPath = GlobalConfig.GetIniValue("COMPONENTS_PATH", "D:\\REPOSITORY\\stc_emr\\components");
            string targetPath = Path.Combine(componentsPath, domain, project + "app", "src", "java", "phis", "nu", "his", domain, project + "app", biz);

            if (Directory.Exists(targetPath))
            {
                // Class prefixes are taken from the app implementation files. "PatientImpl.java"
                // gives the prefix "Patient", and the other six file names are built from that
                // prefix later.
                string[] files = Directory.GetFiles(targetPath, "*Impl.java");
                foreach (string f in files)
                {
                    string fileName = Path.GetFileNameWithoutExtension(f);
                    // The name is checked again without its extension before the four-character
                    // "Impl" suffix is cut, so the Substring below always has at least those four
                    // characters to remove.
                    if (fileName.EndsWith("Impl", StringComparison.OrdinalIgnoreCase))
                    {
                        string prefix = fileName.Substring(0, fileName.Length - 4);
                        cbClassPrefix.Items.Add(prefix);
                    }
                }
                if (cbClassPrefix.Items.Count > 0) cbClassPrefix.SelectedIndex = 0;
                else TriggerDebouncedPreview();
            }
            else
            {
                TriggerDebouncedPreview();
            }
        }

        private void cbClassPrefix_SelectedIndexChanged(object? sender, EventArgs e)
        {
            TriggerDebouncedPreview();
        }

        /// <summary>
        /// A thread-safe queue, so messages can be queued from any thread. Only UiUpdateTimer_Tick
        /// touches the editor, on the UI thread.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentQueue<string> _logQueue = new System.Collections.Concurrent.ConcurrentQueue<string>();

        private void EnqueueLog(string text)
        {
            // Null or empty messages are dropped, so no blank lines reach the log.
            if (!string.IsNullOrEmpty(text)) _logQueue.Enqueue(text);
        }

        private void UiUpdateTimer_Tick(object sender, EventArgs e)
        {
            if (!_logQueue.IsEmpty)
            {
                StringBuilder sb = new StringBuilder();
                // Drains everything queued since the last tick into one AppendText call, instead
                // of one editor update per message.
                while (_logQueue.TryDequeue(out string? res))
                {
                    sb.AppendLine(res);
                }
                // The trailing line break added by the last AppendLine is trimmed. The check box
                // decides whether the editor scrolls to the new text.
                monacoMethodLog.AppendText(sb.ToString().TrimEnd('\r', '\n'), chkScroll.Checked);
            }
        }

        private void InputSpec_TextChanged(object? sender, EventArgs e)
        {
            TriggerDebouncedPreview();
        }

        private void TriggerDebouncedPreview()
        {
            if (_isInjecting) return;
            // Stopping and then starting restarts the 200 ms countdown. A burst of keystrokes
            // therefore produces a single preview, 200 ms after the last one.
            previewDebounceTimer.Stop();
            previewDebounceTimer.Start();
        }

        private async void PreviewDebounceTimer_Tick(object? sender, EventArgs e)
        {
            // The timer is stopped on its first tick, so each debounce produces exactly one
            // preview run.
            previewDebounceTimer.Stop();
            await UpdateLivePreviewAsync();
        }

        public bool IsSafeToClose()
        {
            if (_isInjecting)
            {
                // The host is expected to call this before closing. It returns false while files
                // may be partly written.
                MessageBox.Show("자바 소스 코드에 메소드를 주입하는 중입니다.\n종료할 수 없습니다.", "종료 불가", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void QueryType_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked. Acting only on the checked button keeps the rename from running twice.
            if (sender is RadioButton rb && rb.Checked)
            {
                string currentName = txtMethodName.Text.Trim();
                string bizName = currentName;
                // Only an exact, case-sensitive leading match is removed, and the first match
                // wins. "reqGetPatientList" becomes "PatientList", while a name such as "fooList"
                // is kept whole and gets the new prefix added in front.
                string[] prefixes = { "reqGet", "reqIns", "reqUpd", "reqDel", "reqExe" };
                foreach (string pfx in prefixes)
                {
                    if (currentName.StartsWith(pfx, StringComparison.Ordinal))
                    {
                        bizName = currentName.Substring(pfx.Length);
                        break;
                    }
                }

                string targetPrefix = "reqGet";
                if (rb == rbInsert) targetPrefix = "reqIns";
                else if (rb == rbUpdate) targetPrefix = "reqUpd";
                else if (rb == rbDelete) targetPrefix = "reqDel";
                else if (rb == rbBatch) targetPrefix = "reqExe";

                // Switching to UPDATE turns "reqGetPatientList" into "reqUpdPatientList". Setting
                // Text also fires TextChanged, which schedules a preview through the same
                // debounce.
                txtMethodName.Text = targetPrefix + bizName;
                // Places the caret at the end, so typing continues after the generated prefix.
                txtMethodName.SelectionStart = txtMethodName.Text.Length;
                TriggerDebouncedPreview();
            }
        }

        private async Task UpdateLivePreviewAsync()
        {
            if (_isInjecting) return;
            // Interlocked is used because the counter is read again after an await. This is also
            // the moment this run becomes the latest.
            int myVersion = Interlocked.Increment(ref _previewVersion);

            // All control values are read here on the UI thread, before the worker starts. The
            // pipeline itself never touches controls.
            string domain = cbDomain.Text.Trim();
            string project = cbProject.Text.Trim();
            string biz = cbBizModule.Text.Trim();
            string prefix = cbClassPrefix.Text.Trim();
            string methodName = txtMethodName.Text.Trim();
            string methodDesc = txtMethodDesc.Text.Trim();

            // With any of the four target levels empty, step-1 guidance is shown instead of
            // running the pipeline.
            if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(project) || string.IsNullOrEmpty(biz) || string.IsNullOrEmpty(prefix))
            {
                monacoMethodLog.EditorText = "# 💡 1단계: 좌측 카드에서 주입 대상 클래스를 선택해 주세요.\n\n" +
                                            "- **DOMAIN** ➔ **PROJECT** ➔ **BUSINESS** ➔ **CLASS PREFIX**가 선택되면,\n" +
                                            "  변경될 7종 파일 목록과 추가될 Java/XML 소스 코드가 이 화면에 실시간으로 표시됩니다.";
                return;
            }

            // A name that is empty or only a bare prefix, such as "reqGet", counts as not entered
            // yet. Step-2 guidance then shows the chosen class path and example names.
            if (string.IsNullOrEmpty(methodName) || methodName == "reqGet" || methodName == "reqIns" || methodName == "reqUpd" || methodName == "reqDel" || methodName == "reqExe")
            {
                monacoMethodLog.EditorText = "# ✍️ 2단계: 우측 [METHOD NAME] 입력란에 생성할 메소드명을 입력해 보세요!\n\n" +
                                            $"- **현재 선택된 타겟 클래스:** `phis.nu.his.{domain}.{project}app.{biz}.{prefix}`\n" +
                                            $"- **입력 예시:** `{(string.IsNullOrEmpty(methodName) ? "reqGet" : methodName)}PatientList`, `{(string.IsNullOrEmpty(methodName) ? "reqGet" : methodName)}OrderDetail` 등\n\n" +
                                            "> 💡 **타이핑을 시작하는 즉시**, 버튼을 누르기 전에 **어떤 파일 7종이 변경되는지**, **중복된 메서드가 이미 존재하는지**, 그리고 **실제 들어갈 Java/XML 코드 원문**이 이곳에 실시간으로 미리보기됩니다!";
                return;
            }

            string queryType = GetSelectedQueryType();

            try
            {
                // File reads and template rendering run on the thread pool with executeWrite
                // false, so typing does not block the UI and no file is changed.
                string previewText = await Task.Run(() =>
                {
                    return ProcessSevenTierPipeline(domain, project, biz, prefix, queryType, methodName, methodDesc, executeWrite: false);
                });

                // After the await, execution is back on the UI thread. The result is dropped if a
                // newer preview has started or an injection began while this one ran.
                if (myVersion != _previewVersion || _isInjecting) return;

                monacoMethodLog.EditorText = previewText;
            }
            catch (Exception ex)
            {
                // Errors are shown only by the latest run, so an older failure cannot replace a
                // newer preview.
                if (myVersion == _previewVersion)
                {
                    monacoMethodLog.EditorText = "# ⚠️ 실시간 프리뷰 생성 중 오류 발생\n\n" +
                                                "```\n" + ex.Message + "\n```";
                }
            }
        }

        private async void btnInjectMethod_Click(object sender, EventArgs e)
        {
            string domain = cbDomain.Text.Trim();
            string project = cbProject.Text.Trim();
            string biz = cbBizModule.Text.Trim();
            string prefix = cbClassPrefix.Text.Trim();
            string methodName = txtMethodName.Text.Trim();
            string methodDesc = txtMethodDesc.Text.Trim();

            // Only the prefix and the method name are checked here. The prefix list is filled only
            // after domain, project and business are all set, and it is cleared whenever one of
            // them changes.
            if (string.IsNullOrEmpty(prefix) || string.IsNullOrEmpty(methodName) || methodName == "reqGet" || methodName == "reqIns" || methodName == "reqUpd" || methodName == "reqDel" || methodName == "reqExe")
            {
                MessageBox.Show("CLASS PREFIX를 선택하고, 구체적인 METHOD NAME(예: reqGetPatientList)을 입력해 주세요.", "입력 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMethodName.Focus();
                return;
            }

            // The flag is set before the await, so debounce ticks or typing during the run do not
            // start previews that could race with the writes. The pending timer is stopped and the
            // button disabled to prevent a second run.
            _isInjecting = true;
            previewDebounceTimer.Stop();
            btnInjectMethod.Enabled = false;

            string queryType = GetSelectedQueryType();

            try
            {
                string resultReport = await Task.Run(() =>
                {
                    // The same pipeline as the preview, with writes enabled. Each tier checks its
                    // file for duplicates again at this point instead of trusting the earlier
                    // preview.
                    return ProcessSevenTierPipeline(domain, project, biz, prefix, queryType, methodName, methodDesc, executeWrite: true);
                });

                // The report replaces the editor text and stays there until a later input change
                // schedules a new preview.
                monacoMethodLog.EditorText = resultReport;
            }
            catch (Exception ex)
            {
                // A crash outside the per-file handling is appended through the log queue, which
                // keeps the current editor text visible.
                EnqueueLog("\n❌ [치명적 오류] 주입 중 시스템 에러 발생: " + ex.Message);
            }
            finally
            {
                // The finally block re-enables previews and the button even when the run throws.
                _isInjecting = false;
                btnInjectMethod.Enabled = true;
            }
        }

        private string GetSelectedQueryType()
        {
            // Checked in a fixed order, with SELECT as the fallback when none of the other four
            // buttons is checked.
            if (rbInsert.Checked) return "INSERT";
            if (rbUpdate.Checked) return "UPDATE";
            if (rbDelete.Checked) return "DELETE";
            if (rbBatch.Checked) return "BATCH";
            return "SELECT";
        }

        /// <summary>
        /// Derives every tier's identifiers and paths from the inputs, renders seven snippets, then
        /// inspects or injects each file on its own. It returns the markdown report and runs on a
        /// worker thread. Because each file is handled separately, one run can leave some tiers
        /// written and others skipped, missing or failed, and the report lists each outcome.
        /// </summary>
        private string ProcessSevenTierPipeline(string domain, string project, string biz, string prefix, string queryType, string methodName, string methodDesc, bool executeWrite)
        {
            // 🏷️ 표준 명명 규칙(Naming Convention) 자동 변환 로직
            string sqlNodeType = queryType == "SELECT" ? "SELECT" : "CUD"; // DB XML 노드 타입 (SELECT or CUD)
            // BATCH has no statement type of its own and is tagged "update". The other types are
            // used in lower case, so INSERT becomes "insert".
            string mgrSqlTag = queryType == "BATCH" ? "update" : queryType.ToLower(); // <statement type="insert/update/..."> 태그

            // 1️⃣ Controller 계층(App): 프론트엔드 규약 준수 reqGet/reqIns 유지
            // (methodName 그대로 사용)

            // 2️⃣ Service/DAO 계층(Mgr): req 접두어 제거 후 순수 카멜케이스 변환 (예: reqGetPatientList -> getPatientList)
            string pureMgrName = methodName.StartsWith("req") ? methodName.Substring(3) : methodName;
            // Example: "reqGetPatientList" loses "req" and becomes "GetPatientList", then
            // "getPatientList" after lowering the first character. A name without "req" only has
            // its first letter lowered.
            string mgrMethodNameCamel = pureMgrName;
            if (!string.IsNullOrEmpty(mgrMethodNameCamel))
                mgrMethodNameCamel = char.ToLower(mgrMethodNameCamel[0]) + mgrMethodNameCamel.Substring(1);

            string daoMethodName = mgrMethodNameCamel; // DAO 메서드명도 실제 비즈니스 메서드명과 동일하게 사용

            // 3️⃣ SQL Mapper XML 명세: <statement id="..."> 속성은 DAO 메서드명과 1:1 일치
            string sqlStatementId = daoMethodName;

            // Only the first character is lowered, so "PatientInfo" becomes "patientInfo". The
            // PrefixVar value below lowers the whole prefix to "patientinfo".
            string lowerPrefix = string.IsNullOrEmpty(prefix) ? "" : char.ToLower(prefix[0]) + prefix.Substring(1);

            string componentsPath = GlobalConfig.GetIniValue("COMPONENTS_PATH", "D:\\REPOSITORY\\stc_emr\\components");

            // 🏢 App 계층 및 Mgr 계층 경로: {사이트}\{프로젝트}mgr\src\java\phis\nu\his\{사이트}\{프로젝트}mgr\{업무모듈}mgt
            string appDir = Path.Combine(componentsPath, domain, project + "app", "src", "java", "phis", "nu", "his", domain, project + "app", biz);
            // The manager tier mirrors the app path with "mgr" in place of "app" and a "mgt"
            // suffix on the business folder. For project "ord" and business "pat", the paths end
            // in ordapp/pat and ordmgr/patmgt.
            string mgrDir = Path.Combine(componentsPath, domain, project + "mgr", "src", "java", "phis", "nu", "his", domain, project + "mgr", biz + "mgt");
            string daoDir = Path.Combine(mgrDir, "dao");
            string sqlsDir = Path.Combine(daoDir, "sqls");

            string f1AppIntf = Path.Combine(appDir, prefix + ".java");
            string f2AppImpl = Path.Combine(appDir, prefix + "Impl.java");
            string f3MgrIntf = Path.Combine(mgrDir, prefix + "Mgt.java");
            string f4MgrImpl = Path.Combine(mgrDir, prefix + "MgtImpl.java");
            string f5DaoIntf = Path.Combine(daoDir, prefix + "DAO.java");
            string f6DaoImpl = Path.Combine(daoDir, prefix + "DAOImpl.java");

            // 🗄️ DAO SQL XML은 프리픽스 기반으로 파일명 생성
            string f7SqlXml = Path.Combine(sqlsDir, prefix.ToLower() + "dao_sqls.xml");

            // Template placeholders resolve from these keys. App templates get the original "req"
            // name, while manager, DAO and SQL templates get the derived names.
            var vars = new Dictionary<string, string>
            {
                { "Domain", domain }, { "ProjectName", project }, { "Prefix", prefix },
                { "PrefixVar", prefix.ToLower() }, // XML 스니펫 쿼리문의 {{PrefixVar}} 치환을 위한 소문자 접두사 바인딩
                { "LowerPrefix", lowerPrefix },
                { "MethodName", methodName }, // Tier 1, 2용 원본 ID (req 포함)
                { "MgrMethodName", pureMgrName }, // req 접두어만 제거한 ID
                { "MgrMethodNameCamel", mgrMethodNameCamel },
                { "DaoMethodName", daoMethodName },
                { "MethodDesc", methodDesc },
                { "SqlType", mgrSqlTag } // 👈 XML에는 <statement type="...">에 단어 단위 태그로 주입
            };

            // The app templates are the same for every query type. Only the manager, DAO and SQL
            // snippets vary.
            string intfAppJava = SmartTemplateEngine.GetRenderedText("Method_AppIntf.txt", vars);
            string implAppJava = SmartTemplateEngine.GetRenderedText("Method_AppImpl.txt", vars);

            // The interface and DAO templates are chosen by SELECT or CUD, so BATCH uses the CUD
            // variants here. Only the manager implementation has a separate BATCH template.
            string mgrIntfSnippet = SmartTemplateEngine.GetRenderedText("Method_MgrIntf_" + sqlNodeType + ".txt", vars);
            string mgrImplSnippet = SmartTemplateEngine.GetRenderedText(queryType == "BATCH" ? "Method_MgrImpl_BATCH.txt" : "Method_MgrImpl_" + sqlNodeType + ".txt", vars);

            string daoIntfSnippet = SmartTemplateEngine.GetRenderedText("Method_DAOIntf_" + sqlNodeType + ".txt", vars);

            string daoImplSnippet = SmartTemplateEngine.GetRenderedText("Method_DAOImpl_" + sqlNodeType + ".txt", vars);

            string daoSqlXmlSnippet = SmartTemplateEngine.GetRenderedText("Method_SqlNode.txt", vars);

            // SELECT methods are described as returning a result set, and every other type as
            // returning a count of rows processed.
            string bizOutCountDesc = (queryType == "SELECT") ? "ValueObject (조회 결과 셋)" : "int (처리된 레코드 건수)";

            string f4MgrImplSummary = queryType == "BATCH"
                ? "입력 테이블(`ValueObject`)의 Row 수만큼 루프를 돌며 상태(INSERT/UPDATE/DELETE)별 DAO의 `" + daoMethodName + "()`를 배치 호출"
                : $"비즈니스 검증 수행 후 DAO 계층의 `{lowerPrefix}DAO.{daoMethodName}()`를 위임 호출 (반환형: `{bizOutCountDesc}`)";

            // The order of this list is the order of the report. Each call catches its own I/O
            // errors, so a failure in one tier does not stop the others from being checked or
            // written.
            var results = new List<InjectionItemResult>
            {
                InspectOrInjectJavaFile("1. App Interface (프론트엔드 통신 규약)", f1AppIntf, methodName, intfAppJava, $"클라이언트(XPLATFORM) 요청을 수신하는 `{methodName}(ValueObjectAssembler)` 인터페이스 추상 메서드 선언", executeWrite),
                InspectOrInjectJavaFile("2. App Impl (프론트엔드 컨트롤러 구현체)", f2AppImpl, methodName, implAppJava, $"입력 `ValueObjectAssembler`를 추출하여 Mgr 계층의 `{lowerPrefix}Mgt.{mgrMethodNameCamel}()`를 호출하고 결과를 응답 VO에 바인딩", executeWrite),
                InspectOrInjectJavaFile("3. Mgr Interface (비즈니스 서비스 규약)", f3MgrIntf, mgrMethodNameCamel, mgrIntfSnippet, $"비즈니스 트랜잭션 경계를 정의하는 `{mgrMethodNameCamel}()` 메서드 선언 (반환형: `{bizOutCountDesc}`)", executeWrite),
                InspectOrInjectJavaFile("4. Mgr Impl (비즈니스 로직 및 트랜잭션 구현체)", f4MgrImpl, mgrMethodNameCamel, mgrImplSnippet, f4MgrImplSummary, executeWrite),
                InspectOrInjectJavaFile("5. DAO Interface (데이터 접근 규약)", f5DaoIntf, daoMethodName, daoIntfSnippet, $"영속성 계층(Persistence Layer) 데이터 접근을 위한 `{daoMethodName}()` 추상 메서드 선언", executeWrite),
                InspectOrInjectJavaFile("6. DAO Impl (SQL 매퍼 호출 구현체)", f6DaoImpl, daoMethodName, daoImplSnippet, $"SQL 매퍼 XML의 쿼리 식별자(`{daoMethodName}`)를 바인딩하여 DB 쿼리 실행 (`{(queryType == "SELECT" ? "executeQuery" : "executeUpdate")}`)", executeWrite),
                InspectOrInjectXmlFile("7. SQL Mapper XML (데이터베이스 쿼리 노드)", f7SqlXml, sqlStatementId, daoSqlXmlSnippet, $"`<statement id=\"{sqlStatementId}\" type=\"{mgrSqlTag}\">` 노드 및 `<![CDATA[ ... ]]>` SQL 작성 템플릿 블록 추가", executeWrite)
            };

            return BuildInjectionMarkdownReport(domain, project, biz, prefix, queryType, methodName, mgrMethodNameCamel, methodDesc, results, executeWrite);
        }

        private static string BuildInjectionMarkdownReport(string domain, string project, string biz, string prefix, string queryType, string appMethodName, string camelMethodName, string methodDesc, List<InjectionItemResult> results, bool isExecuted)
        {
            // Ready and Success share one counter, because a single run yields only one of them:
            // dry runs give Ready and executed runs give Success.
            int readyCount = results.Count(r => r.Status == InjectionStatus.ReadyToInject || r.Status == InjectionStatus.Success);
            int skipCount = results.Count(r => r.Status == InjectionStatus.SkippedDuplicate);
            int notFoundCount = results.Count(r => r.Status == InjectionStatus.FileNotFound);
            int failCount = results.Count(r => r.Status == InjectionStatus.Failed);

            StringBuilder sb = new StringBuilder();

            if (!isExecuted)
            {
                sb.AppendLine($"# 🔍 [{appMethodName}] 실시간 주입 미리보기 (Dry-Run Preview)");
                sb.AppendLine("> 💡 **아직 파일에 반영되지 않았습니다!** 아래 변경 예정 파일과 추가될 코드를 확인한 후 우측 상단의 **[⚡ 메소드 일괄 주입]** 버튼을 클릭하세요.");
                sb.AppendLine($"> **사전 진단 결과:** 주입 가능 **{readyCount}**건 / 중복 스킵 예정 **{skipCount}**건 / 파일 없음 **{notFoundCount}**건 / 구문 오류 **{failCount}**건\n");
            }
            else
            {
                sb.AppendLine($"# ✅ [{appMethodName}] 7-Tier 메소드 실제 주입 완료 리포트");
                sb.AppendLine($"> **실행 완료 시각:** `{DateTime.Now:yyyy-MM-dd HH:mm:ss}`  |  **최종 처리 결과:** 주입 성공 **{readyCount}**건 / 중복 스킵 **{skipCount}**건 / 파일 없음 **{notFoundCount}**건 / 오류 **{failCount}**건");
                sb.AppendLine("> 👉 **IDE(Eclipse / VS Code)로 돌아가서 F5(새로고침) 후 상세 비즈니스 로직과 SQL을 구현하세요.**\n");
            }

            sb.AppendLine("## 1. 📌 주입 대상 및 명명 규칙(Naming Convention) 자동 변환 요약");
            sb.AppendLine($"- **대상 패키지:** `phis.nu.his.{domain}.{project}app.{biz}` ➔ `phis.nu.his.{domain}.{project}mgr.{biz}mgt`");
            sb.AppendLine($"- **대상 엔티티(Prefix):** `{prefix}`  |  **쿼리 유형:** `{queryType}`  |  **기능 설명:** {(string.IsNullOrEmpty(methodDesc) ? "(미입력 - DESCRIPTION 입력 시 주석에 즉시 반영됨)" : methodDesc)}");
            sb.AppendLine("- **계층별 식별자 자동 매핑:**");
            sb.AppendLine($"  - **App 계층 (`{prefix}.java`, `{prefix}Impl.java`):** `{appMethodName}` *(프론트엔드 요청 수신)*");
            sb.AppendLine($"  - **Mgr / DAO 계층 (`{prefix}Mgt*`, `{prefix}DAO*`):** `{camelMethodName}` *(`req` 접두어 제거 및 카멜케이스 자동 치환)*");
            sb.AppendLine($"  - **SQL Mapper (`{prefix.ToLower()}dao_sqls.xml`):** `<statement id=\"{camelMethodName}\">` *(DAO 호출 ID와 1:1 매핑)*\n");

            sb.AppendLine(isExecuted ? "## 2. 📂 변경된 파일 목록 및 추가 내용 요약 (7-Tier)" : "## 2. 📂 변경 예정 파일 목록 및 사전 충돌 진단 (7-Tier)");

            foreach (var res in results)
            {
                // The default arm covers Failed, which is the only value not listed explicitly.
                string statusEmoji = res.Status switch
                {
                    InjectionStatus.ReadyToInject => "🟢 **[주입 예정]**",
                    InjectionStatus.Success => "✔️ **[주입 완료]**",
                    InjectionStatus.SkippedDuplicate => "⚠️ **[중복 스킵]**",
                    InjectionStatus.FileNotFound => "➖ **[파일 없음]**",
                    _ => "❌ **[구문 오류]**"
                };
                sb.AppendLine($"- {statusEmoji} **{res.TierName}** ➔ `{res.FileName}` ({res.StatusMessage})");
                sb.AppendLine($"  - **추가 내용:** {res.RoleSummary}");
            }
            sb.AppendLine("\n---\n");

            sb.AppendLine(isExecuted ? "## 3. 🔍 파일별 실제 주입된 코드 원문 (Injected Code)" : "## 3. 🔍 파일별 추가될 코드 미리보기 (Live Code Preview)");

            foreach (var res in results)
            {
                // Here Failed and FileNotFound both show the same marker. The statement text on
                // the next lines still tells them apart.
                string statusEmoji = res.Status switch
                {
                    InjectionStatus.ReadyToInject => "🟢",
                    InjectionStatus.Success => "✔️",
                    InjectionStatus.SkippedDuplicate => "⚠️",
                    _ => "➖"
                };
                sb.AppendLine($"### {statusEmoji} [{res.TierName}] `{res.FileName}`");
                sb.AppendLine($"- **물리 경로:** `{res.FullPath}`");
                sb.AppendLine($"- **진단/처리 상태:** {res.StatusMessage}");
                sb.AppendLine($"- **역할 요약:** {res.RoleSummary}\n");
                // LanguageCode ("java" or "xml") becomes the fence tag, so the editor highlights
                // each snippet. The snippet is shown whatever the status, including for skipped or
                // missing files.
                sb.AppendLine($"```{res.LanguageCode}");
                sb.AppendLine(res.InjectedSnippet.Trim('\r', '\n'));
                sb.AppendLine("```\n");
            }

            return sb.ToString();
        }

        // 자바 파일 주입 진단 및 주입
        private InjectionItemResult InspectOrInjectJavaFile(string tierName, string filePath, string methodName, string snippetCode, string roleSummary, bool executeWrite)
        {
            // Used for both dry runs and real runs. Everything up to the write decision is
            // identical, so a preview reports the same status a click would give, unless the file
            // changes in between. Results are returned, never thrown.
            var res = new InjectionItemResult
            {
                TierName = tierName,
                FullPath = filePath,
                TargetIdentifier = methodName,
                RoleSummary = roleSummary,
                LanguageCode = "java",
                InjectedSnippet = snippetCode
            };

            // A missing file is reported instead of being created.
            if (!File.Exists(filePath))
            {
                res.Status = InjectionStatus.FileNotFound;
                res.StatusMessage = "대상 파일이 디스크에 존재하지 않음";
                return res;
            }

            try
            {
                // The same encoding is used for the read and the write, so the file keeps its
                // original byte encoding after the insert.
                var encoding = GlobalConfig.GetStandardEncoding(filePath);
                string content = File.ReadAllText(filePath, encoding);

                // 만약 이미 동일한 메서드명이 존재한다면 스킵
                if (content.Contains(" " + methodName + "(") || content.Contains(" " + methodName + " ("))
                {
                    // The match is on the method name preceded by a space and followed by "(" or "
                    // (". The app tier is checked with its "req" name, and the manager and DAO
                    // tiers with the camel name.
                    res.Status = InjectionStatus.SkippedDuplicate;
                    res.StatusMessage = (executeWrite ? "이미 '" + methodName + "()' 메소드가 존재하여 건너뜀" : "이미 '" + methodName + "()' 메소드가 존재함 (버튼 클릭 시 안전 스킵됨)");
                    return res;
                }

                // The snippet goes in just before the last closing brace in the file, which places
                // it inside the class body as its final member.
                int lastBraceIdx = content.LastIndexOf('}');
                if (lastBraceIdx >= 0)
                {
                    // Counts the pieces split at '\n', so a three-line snippet without a trailing
                    // line break reports +3.
                    int lineCount = snippetCode.Split('\n').Length;
                    if (executeWrite)
                    {
                        // Newlines are added on both sides, so the snippet never shares a line
                        // with the previous member or with the closing brace.
                        string newContent = content.Insert(lastBraceIdx, "\n" + snippetCode + "\n");
                        File.WriteAllText(filePath, newContent, encoding);
                        res.Status = InjectionStatus.Success;
                        res.StatusMessage = $"정상 주입 완료 (+{lineCount}줄 추가됨, 인코딩: {encoding.WebName.ToUpper()})";
                    }
                    else
                    {
                        res.Status = InjectionStatus.ReadyToInject;
                        res.StatusMessage = $"주입 가능 (+{lineCount}줄 추가 예정, 인코딩: {encoding.WebName.ToUpper()})";
                    }
                }
                else
                {
                    res.Status = InjectionStatus.Failed;
                    res.StatusMessage = "클래스 닫는 중괄호('}')를 찾을 수 없음";
                }
            }
            catch (Exception ex)
            {
                res.Status = InjectionStatus.Failed;
                res.StatusMessage = "파일 I/O 예외: " + ex.Message;
            }
            return res;
        }

        // XML SQL 파일 주입 진단 및 주입
        private InjectionItemResult InspectOrInjectXmlFile(string tierName, string filePath, string methodName, string snippetCode, string roleSummary, bool executeWrite)
        {
            // Same flow as InspectOrInjectJavaFile, but it detects duplicates by an exact
            // id="name" attribute and inserts before the root closing tag.
            var res = new InjectionItemResult
            {
                TierName = tierName,
                FullPath = filePath,
                TargetIdentifier = methodName,
                RoleSummary = roleSummary,
                LanguageCode = "xml",
                InjectedSnippet = snippetCode
            };

            // A missing mapper file is reported as FileNotFound and is not created.
            if (!File.Exists(filePath))
            {
                res.Status = InjectionStatus.FileNotFound;
                res.StatusMessage = "대상 XML 파일이 디스크에 존재하지 않음";
                return res;
            }

            try
            {
                var encoding = GlobalConfig.GetStandardEncoding(filePath);
                string content = File.ReadAllText(filePath, encoding);

                // 동일 ID 쿼리가 이미 존재하면 스킵
                if (content.Contains($"id=\"{methodName}\""))
                {
                    res.Status = InjectionStatus.SkippedDuplicate;
                    res.StatusMessage = (executeWrite ? $"이미 id=\"{methodName}\" 쿼리가 존재하여 건너뜀" : $"이미 id=\"{methodName}\" 쿼리가 존재함 (버튼 클릭 시 안전 스킵됨)");
                    return res;
                }

                // The last "</sqls>" is located, in any letter case, and the statement node is
                // inserted just before it as the root's final child.
                int sqlsCloseTagIdx = content.LastIndexOf("</sqls>", StringComparison.OrdinalIgnoreCase);
                if (sqlsCloseTagIdx >= 0)
                {
                    int lineCount = snippetCode.Split('\n').Length;
                    if (executeWrite)
                    {
                        string insertText = "\n" + snippetCode + "\n";
                        string newContent = content.Insert(sqlsCloseTagIdx, insertText);
                        // The file is written back with the encoding detected on read, as in the
                        // Java tier.
                        File.WriteAllText(filePath, newContent, encoding);
                        res.Status = InjectionStatus.Success;
                        res.StatusMessage = $"정상 주입 완료 (+{lineCount}줄 추가됨, 인코딩: {encoding.WebName.ToUpper()})";
                    }
                    else
                    {
                        res.Status = InjectionStatus.ReadyToInject;
                        res.StatusMessage = $"주입 가능 (+{lineCount}줄 추가 예정, 인코딩: {encoding.WebName.ToUpper()})";
                    }
                }
                else
                {
                    res.Status = InjectionStatus.Failed;
                    res.StatusMessage = "루트 닫는 태그('</sqls>')를 찾을 수 없음";
                }
            }
            catch (Exception ex)
            {
                res.Status = InjectionStatus.Failed;
                res.StatusMessage = "XML I/O 예외: " + ex.Message;
            }
            return res;
        }

        /// <summary>
        /// Disposing the container also disposes both timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Event handlers are attached here after each control's initial value is set. rbSelect
        /// starts checked and txtMethodName starts as "reqGet" without firing their handlers. The
        /// cbDomain handler is attached before the constructor selects a domain.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new Panel();
            this.gbTargetClass = new Panel();
            this.lblTargetTitle = new Label();
            this.pnlLineTarget = new Panel();
            this.lblDomain = new Label();
            this.cbDomain = new ComboBox();
            this.lblProject = new Label();
            this.cbProject = new ComboBox();
            this.lblBizModule = new Label();
            this.cbBizModule = new ComboBox();
            this.lblClassPrefix = new Label();
            this.cbClassPrefix = new ComboBox();
            this.gbMethodOptions = new Panel();
            this.lblMethodTitle = new Label();
            this.pnlLineMethod = new Panel();
            this.pnlQueryType = new Panel();
            this.rbSelect = new RadioButton();
            this.rbInsert = new RadioButton();
            this.rbUpdate = new RadioButton();
            this.rbDelete = new RadioButton();
            this.rbBatch = new RadioButton();
            this.lblMethodName = new Label();
            this.txtMethodName = new TextBox();
            this.lblMethodDesc = new Label();
            this.txtMethodDesc = new TextBox();
            this.btnInjectMethod = new Button();
            this.pnlLogWrapper = new Panel();
            this.monacoMethodLog = new MonacoEditorView();
            this.pnlLogHeader = new Panel();
            this.chkScroll = new CheckBox();
            this.lblLogTitle = new Label();
            this.uiUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.previewDebounceTimer = new System.Windows.Forms.Timer(this.components);
            this.liveSplitterControl1 = new LiveSplitterControl();
            this.pnlTop.SuspendLayout();
            this.gbTargetClass.SuspendLayout();
            this.gbMethodOptions.SuspendLayout();
            this.pnlQueryType.SuspendLayout();
            this.pnlLogWrapper.SuspendLayout();
            this.pnlLogHeader.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlTop
            //
            this.pnlTop.Controls.Add(this.gbTargetClass);
            this.pnlTop.Controls.Add(this.gbMethodOptions);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new Padding(0, 0, 0, 15);
            this.pnlTop.Size = new System.Drawing.Size(1000, 272);
            this.pnlTop.TabIndex = 0;
            //
            // gbTargetClass
            //
            this.gbTargetClass.BackColor = System.Drawing.Color.White;
            this.gbTargetClass.BorderStyle = BorderStyle.FixedSingle;
            this.gbTargetClass.Controls.Add(this.lblTargetTitle);
            this.gbTargetClass.Controls.Add(this.pnlLineTarget);
            this.gbTargetClass.Controls.Add(this.lblDomain);
            this.gbTargetClass.Controls.Add(this.cbDomain);
            this.gbTargetClass.Controls.Add(this.lblProject);
            this.gbTargetClass.Controls.Add(this.cbProject);
            this.gbTargetClass.Controls.Add(this.lblBizModule);
            this.gbTargetClass.Controls.Add(this.cbBizModule);
            this.gbTargetClass.Controls.Add(this.lblClassPrefix);
            this.gbTargetClass.Controls.Add(this.cbClassPrefix);
            this.gbTargetClass.Location = new System.Drawing.Point(20, 15);
            this.gbTargetClass.Name = "gbTargetClass";
            this.gbTargetClass.Size = new System.Drawing.Size(380, 245);
            this.gbTargetClass.TabIndex = 0;
            //
            // lblTargetTitle
            //
            this.lblTargetTitle.AutoSize = true;
            this.lblTargetTitle.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTargetTitle.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.lblTargetTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTargetTitle.Name = "lblTargetTitle";
            this.lblTargetTitle.Size = new System.Drawing.Size(192, 19);
            this.lblTargetTitle.TabIndex = 0;
            this.lblTargetTitle.Text = "🎯 1. 주입 대상 클래스 선택";
            //
            // pnlLineTarget
            //
            this.pnlLineTarget.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
            this.pnlLineTarget.Location = new System.Drawing.Point(10, 35);
            this.pnlLineTarget.Name = "pnlLineTarget";
            this.pnlLineTarget.Size = new System.Drawing.Size(358, 1);
            this.pnlLineTarget.TabIndex = 1;
            //
            // lblDomain
            //
            this.lblDomain.AutoSize = true;
            this.lblDomain.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblDomain.Location = new System.Drawing.Point(12, 53);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(64, 17);
            this.lblDomain.TabIndex = 2;
            this.lblDomain.Text = "DOMAIN";
            //
            // cbDomain
            //
            this.cbDomain.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDomain.Font = new System.Drawing.Font("맑은 고딕", 9.5F);
            this.cbDomain.Location = new System.Drawing.Point(110, 50);
            this.cbDomain.Name = "cbDomain";
            this.cbDomain.Size = new System.Drawing.Size(120, 25);
            this.cbDomain.TabIndex = 3;
            this.cbDomain.SelectedIndexChanged += new EventHandler(this.cbDomain_SelectedIndexChanged);
            //
            // lblProject
            //
            this.lblProject.AutoSize = true;
            this.lblProject.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblProject.Location = new System.Drawing.Point(12, 88);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(63, 17);
            this.lblProject.TabIndex = 4;
            this.lblProject.Text = "PROJECT";
            //
            // cbProject
            //
            this.cbProject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProject.Font = new System.Drawing.Font("맑은 고딕", 9.5F);
            this.cbProject.Location = new System.Drawing.Point(110, 85);
            this.cbProject.Name = "cbProject";
            this.cbProject.Size = new System.Drawing.Size(250, 25);
            this.cbProject.TabIndex = 5;
            this.cbProject.SelectedIndexChanged += new EventHandler(this.cbProject_SelectedIndexChanged);
            //
            // lblBizModule
            //
            this.lblBizModule.AutoSize = true;
            this.lblBizModule.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblBizModule.Location = new System.Drawing.Point(12, 123);
            this.lblBizModule.Name = "lblBizModule";
            this.lblBizModule.Size = new System.Drawing.Size(68, 17);
            this.lblBizModule.TabIndex = 6;
            this.lblBizModule.Text = "BUSINESS";
            //
            // cbBizModule
            //
            this.cbBizModule.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBizModule.Font = new System.Drawing.Font("맑은 고딕", 9.5F);
            this.cbBizModule.Location = new System.Drawing.Point(110, 120);
            this.cbBizModule.Name = "cbBizModule";
            this.cbBizModule.Size = new System.Drawing.Size(250, 25);
            this.cbBizModule.TabIndex = 7;
            this.cbBizModule.SelectedIndexChanged += new EventHandler(this.cbBizModule_SelectedIndexChanged);
            //
            // lblClassPrefix
            //
            this.lblClassPrefix.AutoSize = true;
            this.lblClassPrefix.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblClassPrefix.Location = new System.Drawing.Point(12, 158);
            this.lblClassPrefix.Name = "lblClassPrefix";
            this.lblClassPrefix.Size = new System.Drawing.Size(93, 17);
            this.lblClassPrefix.TabIndex = 8;
            this.lblClassPrefix.Text = "CLASS PREFIX";
            //
            // cbClassPrefix
            //
            this.cbClassPrefix.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbClassPrefix.Font = new System.Drawing.Font("맑은 고딕", 9.5F);
            this.cbClassPrefix.Location = new System.Drawing.Point(110, 155);
            this.cbClassPrefix.Name = "cbClassPrefix";
            this.cbClassPrefix.Size = new System.Drawing.Size(250, 25);
            this.cbClassPrefix.TabIndex = 9;
            this.cbClassPrefix.SelectedIndexChanged += new EventHandler(this.cbClassPrefix_SelectedIndexChanged);
            //
            // gbMethodOptions
            //
            this.gbMethodOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbMethodOptions.BackColor = System.Drawing.Color.White;
            this.gbMethodOptions.BorderStyle = BorderStyle.FixedSingle;
            this.gbMethodOptions.Controls.Add(this.lblMethodTitle);
            this.gbMethodOptions.Controls.Add(this.pnlLineMethod);
            this.gbMethodOptions.Controls.Add(this.pnlQueryType);
            this.gbMethodOptions.Controls.Add(this.lblMethodName);
            this.gbMethodOptions.Controls.Add(this.txtMethodName);
            this.gbMethodOptions.Controls.Add(this.lblMethodDesc);
            this.gbMethodOptions.Controls.Add(this.txtMethodDesc);
            this.gbMethodOptions.Controls.Add(this.btnInjectMethod);
            this.gbMethodOptions.Location = new System.Drawing.Point(420, 15);
            this.gbMethodOptions.Name = "gbMethodOptions";
            this.gbMethodOptions.Size = new System.Drawing.Size(560, 245);
            this.gbMethodOptions.TabIndex = 1;
            //
            // lblMethodTitle
            //
            this.lblMethodTitle.AutoSize = true;
            this.lblMethodTitle.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblMethodTitle.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.lblMethodTitle.Location = new System.Drawing.Point(10, 10);
            this.lblMethodTitle.Name = "lblMethodTitle";
            this.lblMethodTitle.Size = new System.Drawing.Size(244, 19);
            this.lblMethodTitle.TabIndex = 0;
            this.lblMethodTitle.Text = "🛠️ 2. 신규 메소드 명세 작성 및 실행";
            //
            // pnlLineMethod
            //
            this.pnlLineMethod.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlLineMethod.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
            this.pnlLineMethod.Location = new System.Drawing.Point(10, 35);
            this.pnlLineMethod.Name = "pnlLineMethod";
            this.pnlLineMethod.Size = new System.Drawing.Size(538, 1);
            this.pnlLineMethod.TabIndex = 1;
            //
            // pnlQueryType
            //
            this.pnlQueryType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlQueryType.Controls.Add(this.rbSelect);
            this.pnlQueryType.Controls.Add(this.rbInsert);
            this.pnlQueryType.Controls.Add(this.rbUpdate);
            this.pnlQueryType.Controls.Add(this.rbDelete);
            this.pnlQueryType.Controls.Add(this.rbBatch);
            this.pnlQueryType.Location = new System.Drawing.Point(15, 45);
            this.pnlQueryType.Name = "pnlQueryType";
            this.pnlQueryType.Size = new System.Drawing.Size(535, 60);
            this.pnlQueryType.TabIndex = 2;
            //
            // rbSelect
            //
            this.rbSelect.AutoSize = true;
            this.rbSelect.Checked = true;
            this.rbSelect.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.rbSelect.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.rbSelect.Location = new System.Drawing.Point(5, 5);
            this.rbSelect.Name = "rbSelect";
            this.rbSelect.Size = new System.Drawing.Size(111, 21);
            this.rbSelect.TabIndex = 0;
            this.rbSelect.TabStop = true;
            this.rbSelect.Text = "조회 (SELECT)";
            this.rbSelect.CheckedChanged += new EventHandler(this.QueryType_CheckedChanged);
            //
            // rbInsert
            //
            this.rbInsert.AutoSize = true;
            this.rbInsert.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.rbInsert.Location = new System.Drawing.Point(135, 5);
            this.rbInsert.Name = "rbInsert";
            this.rbInsert.Size = new System.Drawing.Size(111, 21);
            this.rbInsert.TabIndex = 1;
            this.rbInsert.Text = "등록 (INSERT)";
            this.rbInsert.CheckedChanged += new EventHandler(this.QueryType_CheckedChanged);
            //
            // rbUpdate
            //
            this.rbUpdate.AutoSize = true;
            this.rbUpdate.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.rbUpdate.Location = new System.Drawing.Point(265, 5);
            this.rbUpdate.Name = "rbUpdate";
            this.rbUpdate.Size = new System.Drawing.Size(119, 21);
            this.rbUpdate.TabIndex = 2;
            this.rbUpdate.Text = "수정 (UPDATE)";
            this.rbUpdate.CheckedChanged += new EventHandler(this.QueryType_CheckedChanged);
            //
            // rbDelete
            //
            this.rbDelete.AutoSize = true;
            this.rbDelete.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.rbDelete.Location = new System.Drawing.Point(5, 32);
            this.rbDelete.Name = "rbDelete";
            this.rbDelete.Size = new System.Drawing.Size(113, 21);
            this.rbDelete.TabIndex = 3;
            this.rbDelete.Text = "삭제 (DELETE)";
            this.rbDelete.CheckedChanged += new EventHandler(this.QueryType_CheckedChanged);
            //
            // rbBatch
            //
            this.rbBatch.AutoSize = true;
            this.rbBatch.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.rbBatch.ForeColor = System.Drawing.Color.DarkOrange;
            this.rbBatch.Location = new System.Drawing.Point(135, 32);
            this.rbBatch.Name = "rbBatch";
            this.rbBatch.Size = new System.Drawing.Size(122, 21);
            this.rbBatch.TabIndex = 4;
            this.rbBatch.Text = "복합 (EXECUTE)";
            this.rbBatch.CheckedChanged += new EventHandler(this.QueryType_CheckedChanged);
            //
            // lblMethodName
            //
            this.lblMethodName.AutoSize = true;
            this.lblMethodName.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblMethodName.Location = new System.Drawing.Point(15, 115);
            this.lblMethodName.Name = "lblMethodName";
            this.lblMethodName.Size = new System.Drawing.Size(110, 17);
            this.lblMethodName.TabIndex = 3;
            this.lblMethodName.Text = "METHOD NAME";
            //
            // txtMethodName
            //
            this.txtMethodName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMethodName.BorderStyle = BorderStyle.FixedSingle;
            this.txtMethodName.Font = new System.Drawing.Font("맑은 고딕", 9.5F);
            this.txtMethodName.Location = new System.Drawing.Point(135, 112);
            this.txtMethodName.Name = "txtMethodName";
            this.txtMethodName.Size = new System.Drawing.Size(400, 24);
            this.txtMethodName.TabIndex = 4;
            this.txtMethodName.Text = "reqGet";
            this.txtMethodName.TextChanged += new EventHandler(this.InputSpec_TextChanged);
            //
            // lblMethodDesc
            //
            this.lblMethodDesc.AutoSize = true;
            this.lblMethodDesc.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblMethodDesc.Location = new System.Drawing.Point(15, 150);
            this.lblMethodDesc.Name = "lblMethodDesc";
            this.lblMethodDesc.Size = new System.Drawing.Size(92, 17);
            this.lblMethodDesc.TabIndex = 5;
            this.lblMethodDesc.Text = "DESCRIPTION";
            //
            // txtMethodDesc
            //
            this.txtMethodDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMethodDesc.BorderStyle = BorderStyle.FixedSingle;
            this.txtMethodDesc.Font = new System.Drawing.Font("맑은 고딕", 9.5F);
            this.txtMethodDesc.Location = new System.Drawing.Point(135, 147);
            this.txtMethodDesc.Name = "txtMethodDesc";
            this.txtMethodDesc.Size = new System.Drawing.Size(400, 24);
            this.txtMethodDesc.TabIndex = 6;
            this.txtMethodDesc.TextChanged += new EventHandler(this.InputSpec_TextChanged);
            //
            // btnInjectMethod
            //
            this.btnInjectMethod.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnInjectMethod.BackColor = System.Drawing.Color.FromArgb(220, 53, 69);
            this.btnInjectMethod.Cursor = Cursors.Hand;
            this.btnInjectMethod.FlatAppearance.BorderSize = 0;
            this.btnInjectMethod.FlatStyle = FlatStyle.Flat;
            this.btnInjectMethod.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.btnInjectMethod.ForeColor = System.Drawing.Color.White;
            this.btnInjectMethod.Location = new System.Drawing.Point(375, 185);
            this.btnInjectMethod.Name = "btnInjectMethod";
            this.btnInjectMethod.Size = new System.Drawing.Size(160, 45);
            this.btnInjectMethod.TabIndex = 7;
            this.btnInjectMethod.Text = "⚡ 메소드 일괄 주입";
            this.btnInjectMethod.UseVisualStyleBackColor = false;
            this.btnInjectMethod.Click += new EventHandler(this.btnInjectMethod_Click);
            //
            // pnlLogWrapper
            //
            this.pnlLogWrapper.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.pnlLogWrapper.Controls.Add(this.monacoMethodLog);
            this.pnlLogWrapper.Controls.Add(this.pnlLogHeader);
            this.pnlLogWrapper.Dock = DockStyle.Fill;
            this.pnlLogWrapper.Location = new System.Drawing.Point(0, 280);
            this.pnlLogWrapper.Name = "pnlLogWrapper";
            this.pnlLogWrapper.Padding = new Padding(20, 5, 20, 20);
            this.pnlLogWrapper.Size = new System.Drawing.Size(1000, 420);
            this.pnlLogWrapper.TabIndex = 0;
            //
            // monacoMethodLog
            //
            this.monacoMethodLog.Dock = DockStyle.Fill;
            this.monacoMethodLog.EditorText = "";
            this.monacoMethodLog.FontSize = 12;
            this.monacoMethodLog.IsReadOnly = true;
            this.monacoMethodLog.Language = MonacoLanguage.markdown;
            this.monacoMethodLog.LineNumbers = MonacoLineNumbers.off;
            this.monacoMethodLog.Location = new System.Drawing.Point(20, 35);
            this.monacoMethodLog.MinimapEnabled = true;
            this.monacoMethodLog.MinimapMaxColumn = 50;
            this.monacoMethodLog.MinimapScale = 0.75;
            this.monacoMethodLog.MinimapShowSlider = MonacoMinimapSlider.mouseover;
            this.monacoMethodLog.Name = "monacoMethodLog";
            this.monacoMethodLog.ScrollBeyondLastLine = false;
            this.monacoMethodLog.Size = new System.Drawing.Size(960, 365);
            this.monacoMethodLog.TabIndex = 0;
            this.monacoMethodLog.Theme = MonacoTheme.vs_dark;
            this.monacoMethodLog.WordWrap = false;
            //
            // pnlLogHeader
            //
            this.pnlLogHeader.Controls.Add(this.chkScroll);
            this.pnlLogHeader.Controls.Add(this.lblLogTitle);
            this.pnlLogHeader.Dock = DockStyle.Top;
            this.pnlLogHeader.Location = new System.Drawing.Point(20, 5);
            this.pnlLogHeader.Name = "pnlLogHeader";
            this.pnlLogHeader.Size = new System.Drawing.Size(960, 30);
            this.pnlLogHeader.TabIndex = 1;
            //
            // chkScroll
            //
            this.chkScroll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkScroll.AutoSize = true;
            this.chkScroll.Checked = true;
            this.chkScroll.CheckState = CheckState.Checked;
            this.chkScroll.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.chkScroll.ForeColor = System.Drawing.Color.DimGray;
            this.chkScroll.Location = new System.Drawing.Point(879, 5);
            this.chkScroll.Name = "chkScroll";
            this.chkScroll.Size = new System.Drawing.Size(90, 19);
            this.chkScroll.TabIndex = 0;
            this.chkScroll.Text = "자동 스크롤";
            //
            // lblLogTitle
            //
            this.lblLogTitle.AutoSize = true;
            this.lblLogTitle.Font = new System.Drawing.Font("맑은 고딕", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblLogTitle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblLogTitle.Location = new System.Drawing.Point(0, 5);
            this.lblLogTitle.Name = "lblLogTitle";
            this.lblLogTitle.Size = new System.Drawing.Size(412, 17);
            this.lblLogTitle.TabIndex = 1;
            this.lblLogTitle.Text = "🔍 7-Tier 실시간 주입 미리보기 (Dry-Run) & 추가 코드 상세 프리뷰";
            //
            // uiUpdateTimer
            //
            this.uiUpdateTimer.Interval = 150;
            this.uiUpdateTimer.Tick += new EventHandler(this.UiUpdateTimer_Tick);
            //
            // previewDebounceTimer
            //
            this.previewDebounceTimer.Interval = 200;
            this.previewDebounceTimer.Tick += new EventHandler(this.PreviewDebounceTimer_Tick);
            //
            // liveSplitterControl1
            //
            this.liveSplitterControl1.BackColor = System.Drawing.Color.White;
            this.liveSplitterControl1.Dock = DockStyle.Top;
            this.liveSplitterControl1.Location = new System.Drawing.Point(0, 272);
            this.liveSplitterControl1.Name = "liveSplitterControl1";
            this.liveSplitterControl1.Orientation = SplitterOrientation.Horizontal;
            this.liveSplitterControl1.Size = new System.Drawing.Size(1000, 8);
            this.liveSplitterControl1.TabIndex = 0;
            this.liveSplitterControl1.TargetControl = this.pnlTop;
            this.liveSplitterControl1.Text = "liveSplitterControl1";
            //
            // UcJavaMethodBuilder
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlLogWrapper);
            this.Controls.Add(this.liveSplitterControl1);
            this.Controls.Add(this.pnlTop);
            this.Name = "UcJavaMethodBuilder";
            this.Size = new System.Drawing.Size(1000, 700);
            this.Load += new EventHandler(this.UcJavaMethodBuilder_Load);
            this.VisibleChanged += new EventHandler(this.UcJavaMethodBuilder_VisibleChanged);
            this.pnlTop.ResumeLayout(false);
            this.gbTargetClass.ResumeLayout(false);
            this.gbTargetClass.PerformLayout();
            this.gbMethodOptions.ResumeLayout(false);
            this.gbMethodOptions.PerformLayout();
            this.pnlQueryType.ResumeLayout(false);
            this.pnlQueryType.PerformLayout();
            this.pnlLogWrapper.ResumeLayout(false);
            this.pnlLogHeader.ResumeLayout(false);
            this.pnlLogHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The outcome for each tier. Dry runs produce ReadyToInject where executed runs produce
        /// Success. The other three values can appear in either mode.
        /// </summary>
        private enum InjectionStatus
        {
            ReadyToInject, // 주입 가능 (Dry-Run 모드 진단 통과 및 주입 예정)
            Success,       // 정상 주입 성공 (실행 버튼 클릭 후)
            SkippedDuplicate, // 중복으로 인한 스킵
            FileNotFound,  // 파일 없음
            Failed         // 기타 구문 오류 발생
        }

        /// <summary>
        /// Holds one tier's outcome for the report. It is filled in by the inspect methods and only
        /// read by BuildInjectionMarkdownReport.
        /// </summary>
        private class InjectionItemResult
        {
            public string TierName { get; set; } = "";
            public string FullPath { get; set; } = "";
            /// <summary>
            /// Derived from FullPath on every read, so it always matches the path that was
            /// inspected.
            /// </summary>
            public string FileName => Path.GetFileName(FullPath);
            public string TargetIdentifier { get; set; } = "";
            public string RoleSummary { get; set; } = "";
            /// <summary>
            /// Used as the markdown fence language in the report's code sections.
            /// </summary>
            public string LanguageCode { get; set; } = "java";
            public string InjectedSnippet { get; set; } = "";
            public InjectionStatus Status { get; set; }
            public string StatusMessage { get; set; } = "";
        }
    }
}
