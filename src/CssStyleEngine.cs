using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace JeusManager
{
    /// <summary>
    /// CSS 선언 데이터(속성-값 쌍 키-값)를 효율적으로 관리하는 개별 값 저장소
    /// </summary>
    public sealed class CssPropertyBag
    {
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string? Get(string key)
        {
            return Properties.TryGetValue(key, out string? val) ? val : null;
        }

        public void Set(string key, string value)
        {
            if (string.IsNullOrWhiteSpace(key)) return;
            // Keys are trimmed before storing; the dictionary ignores case, so "Color" and "color"
            // share one entry.
            Properties[key.Trim()] = value.Trim();
        }

        /// <summary>
        /// Values from other overwrite existing keys, so a later merge wins.
        /// </summary>
        public void MergeFrom(CssPropertyBag other)
        {
            foreach (var kv in other.Properties)
            {
                Properties[kv.Key] = kv.Value;
            }
        }
    }

    /// <summary>
    /// 개별 Designer 컴포넌트 클래스 타입(예: .EtcComboBox)에 대한 정적 스타일 정의 묶음 (Static Definition)
    /// </summary>
    public sealed class XStyleItem
    {
        /// <summary>컴포넌트 타입 + 클래스명 결합 키 (예: "EtcComboBox.ETC")</summary>
        public string UniqueKey => $"{ComponentType}.{ClassName}";

        /// <summary>원본 컴포넌트 타입 문자열 (예: "EtcComboBox")</summary>
        public string ComponentType { get; init; } = "";

        /// <summary>원본 클래스명 (예: "ETC")</summary>
        public string ClassName { get; init; } = "";

        /// <summary>원본 CSS 파일의 상대 경로 (예: "default.css" 또는 "myTheme.css")</summary>
        public string SourceFile { get; set; } = "default.css";

        /// <summary>
        /// 상태별 상세 속성 사전 (예: "normal", "mouseover", "disabled", "pushed", "focus", "attr:horizontal" 등)
        /// </summary>
        public Dictionary<string, CssPropertyBag> States { get; } = new Dictionary<string, CssPropertyBag>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 하위 구조 컴포넌트(Button, Left, Thumb, Hilight 등) 및 하위 패턴 스타일 (예: "Button", "Left")
        /// </summary>
        public Dictionary<string, Dictionary<string, CssPropertyBag>> SubControls { get; } = new Dictionary<string, Dictionary<string, CssPropertyBag>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 해당 스타일에 적용된 CSS 선언문 원본 텍스트들 (예: "EtcListBox.ETC > Left:normal { border: 1px solid #ccc; }")
        /// </summary>
        public List<string> RawCssRules { get; } = new List<string>();

        /// <summary>
        /// 상태 이름으로 스타일 속성 취득하되, 미등록 상태일 경우 'normal'로 안전하게 Fallback 처리합니다.
        /// </summary>
        public CssPropertyBag GetEffectiveProperties(string state = "normal", string subControl = null)
        {
            var result = new CssPropertyBag();

            if (string.IsNullOrEmpty(subControl))
            {
                // The normal bag is merged first and the requested state on top, so a state only
                // has to declare what differs from normal.
                if (States.TryGetValue("normal", out var normalBag))
                {
                    result.MergeFrom(normalBag);
                }

                if (!state.Equals("normal", StringComparison.OrdinalIgnoreCase) && States.TryGetValue(state, out var stateBag))
                {
                    result.MergeFrom(stateBag);
                }
            }
            else
            {
                // A sub-control looks only in its own states and never falls back to the parent's
                // normal properties; an unknown sub-control returns an empty bag.
                if (SubControls.TryGetValue(subControl, out var subStates))
                {
                    if (subStates.TryGetValue("normal", out var subNormalBag))
                    {
                        result.MergeFrom(subNormalBag);
                    }
                    if (!state.Equals("normal", StringComparison.OrdinalIgnoreCase) && subStates.TryGetValue(state, out var subStateBag))
                    {
                        result.MergeFrom(subStateBag);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 컴포넌트에 부여된 배경 이미지 원본 참조 경로를 조회합니다.
        /// </summary>
        public string? GetPrimaryImageRef(string state = "normal")
        {
            var props = GetEffectiveProperties(state);
            
            string? bgRaw = props.Get("background");
            string? imgAlt = props.Get("image") ?? props.Get("buttonimage") ?? props.Get("backgroundimage");

            // The background value is tried before the image-like properties, and among those
            // "image" comes before "buttonimage" and "backgroundimage".
            return CssStyleParser.ExtractImageRef(bgRaw) ?? CssStyleParser.ExtractImageRef(imgAlt);
        }
    }

    /// <summary>
    /// 테마 CSS 선언을 정적 분석하여 XStyle 객체 모델로 변환하는 파서 (Pure Parser)
    /// </summary>
    public static class CssStyleParser
    {
        private static readonly Regex RxUrlFunc = new Regex(@"url\s*\(\s*['""]?(?<path>[^'""\)]+)['""]?\s*\)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        // theme://xxx.gif 또는 IMG::xxx.png 형태의 순수 리소스 스키마 참조 매치
        private static readonly Regex RxDirectImgRef = new Regex(@"(?<path>(?:theme://|IMG(?:_SESSION)?::)[^\s;,'""\)]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        
        // 줄바꿈이 없는 단일 /* ... */ 주석 및 다중 라인 /* ... */ 주석 제거용 정규식
        private static readonly Regex RxBrokenSingleLineComment = new Regex(@"/\*([^\r\n\*]|(\*(?!/)))*/(?=\s*[\r\n])", RegexOptions.Compiled);
        private static readonly Regex RxBlockComment = new Regex(@"/\*[\s\S]*?\*/", RegexOptions.Compiled);

        private static readonly Regex RxClassToken = new Regex(@"\.(?<cls>[A-Za-z0-9_\-]+)", RegexOptions.Compiled);
        private static readonly Regex RxPseudoToken = new Regex(@":(?<pseudo>[A-Za-z0-9_\-]+)", RegexOptions.Compiled);
        private static readonly Regex RxAttrToken = new Regex(@"\[(?<attr>[^\]]+)\]", RegexOptions.Compiled);

        /// <summary>
        /// CSS 텍스트를 선언 단위(Rule Block)로 파싱합니다.
        /// </summary>
        public static void ParseInto(string cssText, string sourceFile, Dictionary<string, XStyleItem> targetMap)
        {
            if (string.IsNullOrWhiteSpace(cssText)) return;

            // 주석 제거 먼저 수행 (한 줄 주석 후 모든 /* ... */ 제거) -> 선언문 블록 괄호 오파싱 방지
            string cleanedCss = RxBrokenSingleLineComment.Replace(cssText, "");
            cleanedCss = RxBlockComment.Replace(cleanedCss, "");

            int current = 0;
            int length = cleanedCss.Length;

            while (current < length)
            {
                int openBrace = cleanedCss.IndexOf('{', current);
                if (openBrace < 0) break;

                // Braces are not nested: a block ends at the first '}' after its '{', so a nested
                // block would cut the rule short.
                int closeBrace = cleanedCss.IndexOf('}', openBrace + 1);
                if (closeBrace < 0) break;

                // The selector text is everything from the end of the previous block to this '{'.
                string rawSelectors = cleanedCss.Substring(current, openBrace - current).Trim();
                string rawBody = cleanedCss.Substring(openBrace + 1, closeBrace - openBrace - 1).Trim();

                current = closeBrace + 1;

                if (string.IsNullOrWhiteSpace(rawSelectors) || string.IsNullOrWhiteSpace(rawBody)) continue;

                var declarations = ParseDeclarationBlock(rawBody);
                if (declarations.Properties.Count == 0) continue;

                // 원본 CSS 선언문 텍스트 보존
                string formattedRaw = $"{rawSelectors}\r\n{{\r\n    {rawBody.Replace("\n", "\n    ")}\r\n}}";

                // A comma list applies the same declarations to each selector in turn.
                var selectors = rawSelectors.Split(',', StringSplitOptions.RemoveEmptyEntries);
                foreach (var sel in selectors)
                {
                    string cleanSel = sel.Trim();
                    if (string.IsNullOrEmpty(cleanSel)) continue;

                    if (TryParseSelector(cleanSel, out string componentType, out string className, out string subControl, out string state))
                    {
                        // Selectors without a class name are skipped, so every stored item has a
                        // non-empty ClassName.
                        if (string.IsNullOrEmpty(className)) continue;

                        string uniqueKey = $"{componentType}.{className}";
                        if (!targetMap.TryGetValue(uniqueKey, out var styleItem))
                        {
                            styleItem = new XStyleItem { ComponentType = componentType, ClassName = className, SourceFile = sourceFile };
                            targetMap[uniqueKey] = styleItem;
                        }
                        else
                        {
                            // When several files define the same key, the last file parsed is
                            // recorded as the source, and its properties merge over the earlier
                            // ones.
                            styleItem.SourceFile = sourceFile;
                        }

                        if (string.IsNullOrEmpty(subControl))
                        {
                            if (!styleItem.States.TryGetValue(state, out var bag))
                            {
                                bag = new CssPropertyBag();
                                styleItem.States[state] = bag;
                            }
                            bag.MergeFrom(declarations);
                        }
                        else
                        {
                            if (!styleItem.SubControls.TryGetValue(subControl, out var subStates))
                            {
                                subStates = new Dictionary<string, CssPropertyBag>(StringComparer.OrdinalIgnoreCase);
                                styleItem.SubControls[subControl] = subStates;
                            }
                            if (!subStates.TryGetValue(state, out var subBag))
                            {
                                subBag = new CssPropertyBag();
                                subStates[state] = subBag;
                            }
                            subBag.MergeFrom(declarations);
                        }

                        // At most 20 raw rules are kept per item, and the same formatted text is
                        // stored only once.
                        if (styleItem.RawCssRules.Count < 20 && !styleItem.RawCssRules.Contains(formattedRaw))
                        {
                            styleItem.RawCssRules.Add(formattedRaw);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 선택자 (예: "EtcComboBox.ETC > Left:disabled") 를 컴포넌트명, 클래스명, 하위 제어, 상태 쌍으로 파싱합니다.
        /// </summary>
        private static bool TryParseSelector(string selector, out string componentType, out string className, out string subControl, out string state)
        {
            componentType = "";
            className = "";
            subControl = null;
            state = "normal";

            // 선언자(Selector) 분리
            var parts = selector.Split('>', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToArray();
            if (parts.Length == 0) return false;

            string lastPart = parts[^1];
            var pseudoMatch = RxPseudoToken.Match(lastPart);
            if (pseudoMatch.Success)
            {
                state = NormalizePseudoState(pseudoMatch.Groups["pseudo"].Value);
            }

            // The readonly attribute and other attributes set the state only if no pseudo-class
            // already set it; the pseudo-class wins.
            if (selector.Contains("readonly=\"true\"", StringComparison.OrdinalIgnoreCase) && state == "normal")
            {
                state = "readonly";
            }
            else if (RxAttrToken.IsMatch(selector) && state == "normal")
            {
                string attrContent = RxAttrToken.Match(selector).Groups["attr"].Value;
                // Orientation attributes get their own state, "attr:vertical" or "attr:horizontal",
                // so neither overwrites the other or the normal style.
                if (attrContent.Contains("vertical", StringComparison.OrdinalIgnoreCase)) state = "attr:vertical";
                else if (attrContent.Contains("horizontal", StringComparison.OrdinalIgnoreCase)) state = "attr:horizontal";
                else state = "attr:" + attrContent;
            }

            // 자식 선택자 처리: "ListBox.ETC > Left" 등을 하위 제어로 매핑
            if (parts.Length >= 2)
            {
                // 첫 토큰에 .클래스명이 포함되어 있지 않은 경우
                // 하위 제어 파싱을 건너뛰고 첫 토큰과 마지막 토큰의 컴포넌트명을 결합한 단일 컴포넌트로 처리합니다.
                if (!RxClassToken.IsMatch(parts[0]))
                {
                    var lastClassSearch = RxClassToken.Match(lastPart);
                    if (!lastClassSearch.Success) return false; // 클래스 식별자조차 없는 선언문은 파싱 건너뜀

                    string firstComp = ExtractComponentName(parts[0]);
                    string lastComp = ExtractComponentName(lastPart);
                    componentType = string.IsNullOrEmpty(lastComp) ? firstComp : firstComp + lastComp;

                    className = lastClassSearch.Groups["cls"].Value;
                    subControl = null;
                    return !string.IsNullOrEmpty(componentType) && !string.IsNullOrEmpty(className);
                }

                // 첫 토큰은 반드시 .클래스명이 포함된 부모 선언 컨테이너여야 함
                string parentPart = parts[0];
                var classSearch = RxClassToken.Match(parentPart);
                if (!classSearch.Success) return false;
                
                componentType = ExtractComponentName(parentPart);
                className = classSearch.Groups["cls"].Value;

                // Attribute and pseudo tokens are removed from the sub-control path, so "A.X >
                // Left:disabled" stores the disabled state under "Left".
                var subParts = parts.Skip(1).Select(p => RxPseudoToken.Replace(RxAttrToken.Replace(p, ""), "").Trim());
                // A deeper chain is joined with '>', for example "Left>Thumb", and is used as a
                // single sub-control key.
                subControl = string.Join(">", subParts);
            }
            else
            {
                // 부모 뼈대 없이 자체 선언
                var classSearch = RxClassToken.Match(lastPart);
                if (!classSearch.Success) return false;

                componentType = ExtractComponentName(lastPart);
                className = classSearch.Groups["cls"].Value;
                subControl = null;
            }

            return !string.IsNullOrEmpty(componentType) && !string.IsNullOrEmpty(className);
        }

        private static string ExtractComponentName(string token)
        {
            string core = RxAttrToken.Replace(token, "");
            core = RxClassToken.Replace(core, "");
            core = RxPseudoToken.Replace(core, "");
            return core.Trim();
        }

        /// <summary>
        /// pseudo 토큰 명칭을 프로그램 표준 상태 키 문자열로 정규화합니다.
        /// </summary>
        private static string NormalizePseudoState(string rawPseudo)
        {
            string p = rawPseudo.Trim().ToLowerInvariant();
            // Unlisted pseudo names are passed through lowercased, for example "Disabled" becomes
            // "disabled".
            return p switch
            {
                "push" => "pushed",        // Spin/ScrollBar Pushed 류
                "over" => "mouseover",     // EtcTextBox 속성 마우스 오버 블록: :over
                "hover" => "mouseover",    // 일반 CSS 선언류 대비 하위 호환성 확보
                _ => p
            };
        }

        /// <summary>
        /// CSS의 {} 블록 내부 선언 텍스트를 분할 파싱합니다.
        /// </summary>
        private static CssPropertyBag ParseDeclarationBlock(string body)
        {
            var bag = new CssPropertyBag();
            // Splitting on line breaks as well as ';' lets a declaration with no trailing
            // semicolon still end at its line.
            var lines = body.Split(new[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var rawLine in lines)
            {
                string line = rawLine.Trim();
                if (string.IsNullOrEmpty(line)) continue;

                int colon = line.IndexOf(':');
                // A colon at index 0, or no colon at all, means there is no key, and the line is
                // dropped.
                if (colon > 0)
                {
                    string key = line.Substring(0, colon).Trim();
                    string val = line.Substring(colon + 1).Trim();
                    if (!string.IsNullOrEmpty(val))
                    {
                        val = SanitizePropertyValue(val);
                        bag.Set(key, val);
                    }
                }
            }

            return bag;
        }

        private static string SanitizePropertyValue(string val)
        {
            if (val.Contains("##"))
                val = val.Replace("##", "#");
            if (val.Contains("trasnparent", StringComparison.OrdinalIgnoreCase))
                val = Regex.Replace(val, "trasnparent", "transparent", RegexOptions.IgnoreCase);
            if (val.StartsWith("liner ", StringComparison.OrdinalIgnoreCase))
                val = "linear " + val.Substring(6);
            return val.Trim();
        }

        /// <summary>
        /// CSS background 및 image 속성에서 리소스 경로 식별자(theme://xxx, url('xxx'))를 파싱 추출합니다.
        /// </summary>
        public static string? ExtractImageRef(string? cssValue)
        {
            if (string.IsNullOrWhiteSpace(cssValue)) return null;
            var m = RxUrlFunc.Match(cssValue);
            if (m.Success) return m.Groups["path"].Value.Trim();

            // URL 함수 없이 직접 theme:// 또는 IMG:: 로 선언된 경우 매칭
            var direct = RxDirectImgRef.Match(cssValue);
            if (direct.Success) return direct.Groups["path"].Value.Trim();

            return null;
        }
    }
}
