/*
 * Builds a help screen as a user control with two read-only markdown viewers side by side: a usage
 * guide on the left and release notes on the right. The constructor lays out the child controls
 * and then fills both viewers once from text assembled in LoadHelpContent, so the content stays
 * fixed for the control's lifetime. ReloadTheme is the only public method after construction, and
 * it switches both viewers between a dark and a light editor theme together. The Load handler is
 * attached but empty, so no work waits until the control is first shown.
 */
using System;
using System.Windows.Forms;

namespace JeusManager
{
    public partial class UcHelp : UserControl
    {
        /// <summary>
        /// Creates the control with both viewers already filled, so a caller can show it without
        /// any further setup call.
        /// </summary>
        public UcHelp()
        {
            // Must run before LoadHelpContent, because monacoHelp and monacoHistory are only
            // created inside InitializeComponent; swapping the two calls would dereference null
            // fields and throw a NullReferenceException.
            InitializeComponent();
            // The help text is built and assigned exactly once here; nothing else in the class
            // changes it afterwards.
            this.LoadHelpContent();
        }

        /// <summary>
        /// Attached to Load in the designer layout but empty, so all setup has already happened in
        /// the constructor by the time this event fires.
        /// </summary>
        private void UcHelp_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps both panes on one theme: isDark true gives vs_dark to both viewers, and false
        /// gives vs to both. Only the Theme property is set, so the loaded text is left as it is.
        /// </summary>
        public void ReloadTheme(bool isDark)
        {
            var theme = isDark ? MonacoTheme.vs_dark : MonacoTheme.vs;
            // Both assignments are needed; dropping either one would leave the two panes in
            // mismatched themes after a switch.
            this.monacoHelp.Theme = theme;
            this.monacoHistory.Theme = theme;
        }

        /// <summary>
        /// 모나코 뷰어에 최신 이력 및 가이드 내용을 로드합니다.
        /// </summary>
        private void LoadHelpContent()
        {
            // =========================================================
            // [좌측 컨텐츠: 주요 기능 상세 가이드]
            // =========================================================
            System.Text.StringBuilder sbGuide = new System.Text.StringBuilder();
            // AppendLine already adds a line break after its text, so an embedded \n at the end
            // produces a blank line; here it separates the level-one title from the intro
            // paragraph.
            sbGuide.AppendLine("# 📖 원내 통합 시스템 관리기 (JeusManager) 사용 가이드\n");

            // The trailing \n matters. Under markdown rules, a --- written directly under a line
            // of text turns that line into a setext heading, and the blank line keeps the intro as
            // a plain paragraph.
            sbGuide.AppendLine("본 시스템은 원내 N-Tier 프레임워크 환경에 최적화된 백엔드/프론트엔드 통합 제어 플랫폼입니다. 개발 생산성을 저해하던 기존의 무거운 Ant 프레임워크 의존성을 제거하고, C# 네이티브 병렬 스레드와 SVN/Git 형상관리 추적 엔진을 결합하여 초고속 무중단 배포를 지원합니다.\n");
            // A markdown thematic break between the introduction and the numbered feature
            // sections.
            sbGuide.AppendLine("---");

            // Feature sections use level-three headings so they sit below the single level-one
            // title. The lines beneath each heading are - bullets with ** bold labels.
            sbGuide.AppendLine("### 1. 📊 홈 대시보드 (Home)");
            sbGuide.AppendLine("시스템 실행 시 가장 먼저 마주하는 뷰포트로, 개발자의 오늘 하루 작업 현황을 한눈에 브리핑합니다.");
            sbGuide.AppendLine("- **실시간 서버 모니터링:** JEUS 서버의 현재 가동 상태와 누적 Uptime, JVM(CPU/Heap) 리소스 현황을 실시간 시각화합니다.");
            sbGuide.AppendLine("- **7일 통계 차트:** 최근 7일간 수행된 빌드 및 배포의 성공/실패 현황을 막대그래프로 제공합니다.");
            // Ending a section's last bullet with \n leaves a blank line before the next heading,
            // keeping spacing consistent between sections.
            sbGuide.AppendLine("- **빠른 작업 복귀:** 하단의 '최근 작업한 프로젝트' 그리드 행을 더블클릭하면, 해당 모듈(Java/UI)의 빌드 탭으로 즉시 전환됩니다.\n");

            sbGuide.AppendLine("### 2. 🚀 JEUS 서버 제어 (Jeus Server)");
            sbGuide.AppendLine("JEUS 데몬의 라이프사이클(기동, 정상 종료, 재시작, 강제 종료)과 XPLATFORM 클라이언트를 통제합니다.");
            sbGuide.AppendLine("- **비동기 스트림 로깅:** jeus.cmd와 jdown.cmd의 백그라운드 콘솔 출력을 렉 없이 실시간 렌더링합니다.");
            sbGuide.AppendLine("- **무결점 원클릭 재시작 (Restart):** 종료 대기부터 재기동, 완료 후 시스템 트레이 토스트 알림까지 전자동으로 수행합니다.");
            sbGuide.AppendLine("- **스마트 리소스 감시 & OOM 방어:** JRE 프로세스를 역추적하여 1GB 초과 시 토스트 알림으로 재시작을 권고합니다.");
            sbGuide.AppendLine("- **트리 킬(Tree Kill):** 서버 데드락 시 파생된 하위 프로세스까지 완벽하게 찾아내어 강제 사살합니다.\n");

            sbGuide.AppendLine("### 3. 🎨 UI 프론트엔드 배포 (UI Build)");
            sbGuide.AppendLine("XPLATFORM 기반의 화면 리소스를 JEUS 웹 컨테이너로 초고속 다이렉트 동기화합니다.");
            sbGuide.AppendLine("- **스마트 변경분 배포 (SVN/Git):** 커밋 대기 파일(Modified)만 스캔하여 핀포인트 타격 배포를 수행합니다.");
            sbGuide.AppendLine("- **Auto-Sync (실시간 감시):** UX Studio에서 파일을 저장하는 순간을 감지하여 백그라운드에서 자동 전송합니다.");
            sbGuide.AppendLine("- **원클릭 롤백:** 덮어쓰기 직전의 원본을 백업하며, 문제 발생 시 버튼 한 번으로 이전 세션 상태로 즉각 복구합니다.\n");

            sbGuide.AppendLine("### 4. ☕ Java 백엔드 빌드 (Java Build)");
            sbGuide.AppendLine("무거운 Ant 없이 JDK 컴파일러를 C# 멀티 스레드로 직접 타격하여 컴파일 속도를 극대화했습니다.");
            sbGuide.AppendLine("- **의존성 자동 극복 (Retry Loop):** 컴포넌트 간 참조 순서 에러를 무한 재시도로 스스로 뚫어냅니다.");
            sbGuide.AppendLine("- **다단 인코딩 폴백:** MS949 ➔ UTF-8 ➔ EUC-KR 순으로 자동 전환하며 레거시 한글 인코딩 문제를 극복합니다.");
            sbGuide.AppendLine("- **인메모리 JAR 패키징:** jar.exe 병목을 없애고 C# 내부 메모리 스트림을 활용해 0.05초 만에 압축합니다.\n");

            sbGuide.AppendLine("### 5. 📦 Java 프로젝트 생성 (Scaffolding)");
            sbGuide.AppendLine("- **모드 전환형 1줄 액션 바:** 입력 폼을 상단에 1줄로 배치하여 시각적 혼선(실수)을 완벽 차단했습니다.");
            sbGuide.AppendLine("- **실시간 가상 트리 (Dry-Run):** 텍스트를 타이핑하는 순간, 생성 버튼을 누르기 전에 생성될 트리 구조와 충돌 여부가 즉시 표시됩니다.");
            sbGuide.AppendLine("- **1:1 순수 코드 뷰어:** 가상 트리의 파일을 클릭하면, 실제 해당 파일에 삽입될 소스 코드가 모나코 뷰어에 구문 강조되어 보여집니다.\n");

            sbGuide.AppendLine("### 6. ⚡ 비즈니스 메소드 일괄 주입 (Method Injection)");
            sbGuide.AppendLine("- **명명 규칙 자동화:** 쿼리 타입에 맞춰 카멜 케이스(CamelCase)로 계층별 메소드명을 일괄 치환합니다.");
            sbGuide.AppendLine("- **실시간 Dry-Run 리포트:** 텍스트 타이핑 즉시 하단 모나코 뷰어에 7-Tier 변경 예정 브리핑과 실제 추가될 코드가 실시간 렌더링됩니다.\n");

            sbGuide.AppendLine("### 7. 🔍 실시간 SQL 뷰어 (SQL Viewer)");
            sbGuide.AppendLine("- **듀얼 Monaco Editor 내장:** 상/하단 독립형 듀얼 모나코 뷰어를 탑재하여 방대한 Raw 쿼리 및 데이터셋도 렉 없이 60fps 스크롤 및 완벽한 구문 강조를 제공합니다.");
            sbGuide.AppendLine("- **4단계 상관관계 파싱:** 입력 VO, 바인딩 완료 SQL, 배치 파라미터를 단일 트랜잭션으로 제공합니다.");
            // The <Dataset> tag is wrapped in backticks so markdown treats it as an inline code
            // span rather than raw HTML.
            sbGuide.AppendLine("- **Dataset 자동 생성:** 파싱된 쿼리를 분석하여 XPLATFORM `<Dataset>` XML 템플릿을 즉시 추출합니다.\n");

            sbGuide.AppendLine("### 8. 💡 JEUS 설정 스마트 분석기 (Config Analyzer)");
            sbGuide.AppendLine("- **지식 사전 내장화 (Embedded JSON):** 오프라인 환경에서도 즉시 동작하는 JEUS 환경설정 파일(XML/Properties) 해설 사전을 탑재했습니다.");
            sbGuide.AppendLine("- **실시간 에디터 연동:** 좌측 파일 트리 클릭 시 우측 듀얼 에디터에 원본 소스와 마크다운 해설이 즉각 렌더링됩니다.");
            sbGuide.AppendLine("- **작성자 모드 (Author Mode):** 관리자가 직접 해설 내용을 수정하고 저장할 수 있으며, 이모지 및 마크다운 태그를 원형 100% 보존합니다.\n");

            sbGuide.AppendLine("### 9. 🔎 통합 소스 검색 (Source Finder)");
            sbGuide.AppendLine("- **정의 및 참조 추적:** XPLATFORM `.xjs` 스크립트 내의 공통/업무 함수 정의 및 호출부를 정밀하게 찾아냅니다.");
            sbGuide.AppendLine("- **다이렉트 점프:** 검색된 결과 더블클릭 시 해당 소스의 라인 번호로 IDE가 즉시 열립니다.\n");

            sbGuide.AppendLine("### 🛠\uFE0F VS Code 및 레거시 Ant 연동");
            sbGuide.AppendLine("- **IDE 스위칭:** `.classpath` 메타데이터를 전환하여 이클립스와 VS Code를 넘나듭니다.");
            sbGuide.AppendLine("- **병렬 스로틀링:** PC 코어 수에 맞춘 스레드 제어로 대량의 빌드도 PC 다운 없이 안전하게 처리합니다.\n");

            sbGuide.AppendLine("### 🎯 OS 전역 단축키 (Global Hotkeys)");
            // The leading > makes this note a markdown blockquote under the shortcut heading.
            sbGuide.AppendLine("> 다른 프로그램 창을 활성화 중이어도 즉시 동작합니다.");
            // Each key is a separate backtick code span, so the combination reads as individual
            // keys joined by +.
            sbGuide.AppendLine("- `Ctrl` + `Shift` + `F5` : JEUS 서버 시작/종료");
            sbGuide.AppendLine("- `Ctrl` + `Shift` + `F6` : UI 리소스 실시간 감시(Auto-Sync) 토글");
            sbGuide.AppendLine("- `Ctrl` + `Shift` + `F7` : Java 실시간 감시(Auto-Sync) 토글");
            // Last line of the guide; nothing follows in that builder, so no trailing blank line
            // is added.
            sbGuide.AppendLine("- `F2` : 다크 모드 / 라이트 모드 테마 스위칭");

            // =========================================================
            // [우측 컨텐츠: 버전별 업데이트 히스토리]
            // =========================================================
            System.Text.StringBuilder sbHistory = new System.Text.StringBuilder();

            // Release notes run newest first. Each version is a level-two heading, with either
            // level-four numbered subsections or plain bullets underneath.
            sbHistory.AppendLine("## 🚀 [2026.11.02] Version 2.9 (현재 버전)");
            sbHistory.AppendLine("#### 1. JEUS 환경설정 지식 사전(Config Analyzer) 신설 및 100% 오프라인 렌더링 도입");
            sbHistory.AppendLine("- 마크다운 기반 해설 사전(JSON)을 **포함 리소스(Embedded Resource)**로 내장하여 배포 환경의 외부 파일 의존성(유실 위험) 0% 달성");
            sbHistory.AppendLine("- C# JSON 파서(`JavaScriptEncoder.UnsafeRelaxedJsonEscaping`)와 물리적 **순수 텍스트(Raw Text) 강제 치환 엔진**을 결합하여 파일 저장 시 마크다운 기호 및 이모지(`📁`, `📌`, `💡`) 깨짐 현상 영구 박멸\n");
            sbHistory.AppendLine("#### 2. 메인 UI 아키텍처 재배치 및 메뉴 충돌(Airspace) 방어벽 구축");
            sbHistory.AppendLine("- **WebView2 Airspace 렌더링 렉 해결:** 기존 폼 전체 하드웨어 가속(`CreateParams`)을 제거하고, 좌측 사이드 메뉴 영역에만 특화된 `DoubleBuffering` 래퍼 패널(`pnlSidebarWrapper`) 도입");
            sbHistory.AppendLine("- **상태 기억 방식 고도화:** 버튼 호버 시 발생하는 CPU 렉을 차단하기 위해, 색상 리셋 루프를 버리고 이전 활성 메뉴를 `O(1)`로 추적/방어하는 주황색 하이라이트 유지 로직 적용");
            sbHistory.AppendLine("- 탭 헤더/하위 메뉴의 패딩과 Z-Order 정렬을 표준화하여 UI 전환 시의 시각적 안정성 대폭 상향\n");
            // Appending "---\n" adds a rule and then a blank line, so the next version heading
            // stands apart from the previous entry.
            sbHistory.AppendLine("---\n");

            sbHistory.AppendLine("## 🚀 [2026.10.28] Version 2.8");
            sbHistory.AppendLine("#### 1. 전 모듈 Monaco Editor 100% 통합 및 렌더링 픽서 제거");
            sbHistory.AppendLine("- **SQL 뷰어(상/하단 듀얼 모나코)**, UI 빌드, Java 빌드, Ant 빌드, IDE 전환 등 모든 화면의 `TextBox` 및 `RichTextBox` 콘솔을 Monaco Editor로 전면 교체");
            sbHistory.AppendLine("- 대량 빌드 및 쿼리 파싱 시 발생하는 WinForms 텍스트 렌더링 프리징 방지 및 `RtbSmoothScrollFixer` 의존성 완전 제거\n");
            sbHistory.AppendLine("#### 2. 생성기(Scaffolding) 실시간 가상 트리 (Dry-Run Preview) 엔진 도입");
            sbHistory.AppendLine("- [Java 생성] 탭: 버튼을 누르기 전, 타이핑하는 즉시 가상 트리뷰와 1:1 순수 소스 코드 원문 실시간 시뮬레이션 지원");
            sbHistory.AppendLine("- [Method 생성] 탭: 타이핑 즉시 7-Tier 충돌/변경 예정 상태 및 렌더링된 코드 원문을 실시간 마크다운 리포트로 자동 조립\n");
            sbHistory.AppendLine("#### 3. IDE 디자인 철학이 반영된 레이아웃 혁신");
            sbHistory.AppendLine("- 화면별 불필요한 시각적 요소를 1줄 슬림 바(Wizard Tab) 구조로 압축하여 오해 및 조작 실수 원천 차단");
            sbHistory.AppendLine("- 거대한 하단 로그 창을 상태바로 교체하고, `LiveSplitterControl`을 장착해 코드 뷰어 가독 면적 300% 확장\n");
            sbHistory.AppendLine("---\n");

            sbHistory.AppendLine("## 🚀 [2026.10.22] Version 2.7");
            sbHistory.AppendLine("#### 1. 코어 렌더링 엔진 전면 교체 (압도적 성능 향상)");
            sbHistory.AppendLine("- 구형 RichTextBox를 걷어내고 **WebView2 기반 Monaco Editor(VS Code 엔진)** 전면 도입");
            sbHistory.AppendLine("- GPU 하드웨어 가속 및 가상화 렌더링으로 대용량 데이터 스크롤 렉(Lag) 100% 제거");
            sbHistory.AppendLine("- 비동기 Web Worker를 통한 UI 멈춤 없는 초고속 구문 강조(Syntax Highlighting) 적용\n");
            sbHistory.AppendLine("#### 2. 완전 오프라인(폐쇄망) 100% 지원 아키텍처");
            sbHistory.AppendLine("- 에디터 리소스를 **포함 리소스(Embedded Resource)**로 내장하여 외부 CDN 의존성 완벽 탈피");
            sbHistory.AppendLine("- 런타임 가상 호스트(`http://monaco.local`) 매핑으로 폰트/아이콘 깨짐 현상 영구 해결");
            sbHistory.AppendLine("- 네트워크 차단망에서도 단일 실행 파일(`.exe`) 하나만으로 모든 기능 완벽 작동\n");
            sbHistory.AppendLine("#### 3. 아키텍처 캡슐화 및 UI/UX 대규모 개편");
            sbHistory.AppendLine("- `MonacoEditorView` 커스텀 컨트롤 캡슐화 및 디자이너 속성창 양방향 연동");
            sbHistory.AppendLine("- JEUS 서버 원클릭 무결점 **재시작(Restart)** 시퀀스 및 트레이 완료 알림 탑재");
            sbHistory.AppendLine("- 캡처된 쿼리 최신순(LIFO) 정렬, 최신행 자동 포커스 및 우측 슬림 미니맵(Minimap) 도입\n");
            sbHistory.AppendLine("#### 4. 초고속 통합 소스 검색(Source Finder) 모듈 신설");
            sbHistory.AppendLine("- 방대한 원내 소스코드(`.java`, `.xml`, `.xjs` 등) 대상 정규식 풀텍스트 스캔 엔진 추가");
            sbHistory.AppendLine("- XPLATFORM `.xjs` 파일 내 함수 정의(Definition) 및 참조(Reference) 양방향 추적");
            sbHistory.AppendLine("- 검색 결과 더블클릭 시 해당 소스 파일의 정확한 라인으로 IDE 다이렉트 점프 연동\n");
            sbHistory.AppendLine("---\n");

            // Uses the same emoji variation selector as the guide heading, here on the gear
            // symbol.
            sbHistory.AppendLine("## ⚙\uFE0F [2026.10.08] Version 2.6");
            sbHistory.AppendLine("- 텔레메트리(사용자 통계) 백그라운드 엔진 연동 (PHP/SQLite3 기반 익명 통계 발송)");
            sbHistory.AppendLine("- XPLATFORM 라이선스 전용 라우팅 모듈화 및 갱신 API 엔드포인트 분리");
            sbHistory.AppendLine("- 도메인 변경 시 하위 콤보박스의 Stale Text 버그 수정 및 형상관리 폴더(`.svn`, `.git`) 스캔 필터링 적용\n");
            sbHistory.AppendLine("---\n");

            sbHistory.AppendLine("## ⚙\uFE0F [2026.10.06] Version 2.5");
            sbHistory.AppendLine("- 트레이 아이콘 상시 노출 및 백그라운드 데몬화 기능 추가 (스마트 종료 / 완전 종료 분리)");
            sbHistory.AppendLine("- 7-Tier 스캐폴딩 지능형 인코딩 리졸버 탑재 및 자바 카멜 케이스(CamelCase) 일괄 치환\n");
            sbHistory.AppendLine("---\n");

            sbHistory.AppendLine("## ⚙\uFE0F [2026.10.01] Version 2.4");
            sbHistory.AppendLine("- 서버 누적 가동 시간 실시간 시각화, 최근 7일 통계 차트 제공하는 홈 대시보드 신설");
            // The oldest entry closes the history with no separator or blank line after it.
            sbHistory.AppendLine("- 서버 크러시 대비 원클릭 롤백(Rollback) 시스템 및 JRE 역추적(OOM 방어) 모듈 탑재");

            // Each builder is turned into a string only after all its lines are appended.
            // Assigning EditorText replaces the empty text set in the designer layout, and the
            // viewers are read-only, so users cannot edit it.
            this.monacoHelp.EditorText = sbGuide.ToString();
            this.monacoHistory.EditorText = sbHistory.ToString();
        }
    }
}
