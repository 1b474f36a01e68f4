// Stand-in for Microsoft.Web.WebView2.Core: no browser runs here. CoreWebView2 keeps the one text
// that the editor pages (MonacoEditorView, UcSqlViewer) hold and answers their scripts on it.
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2HostResourceAccessKind { Deny, Allow, DenyCors }

    public class CoreWebView2EnvironmentOptions
    {
        public CoreWebView2EnvironmentOptions(string? additionalBrowserArguments = null)
        {
            AdditionalBrowserArguments = additionalBrowserArguments;
        }

        public string? AdditionalBrowserArguments { get; }
    }

    public class CoreWebView2Environment
    {
        private CoreWebView2Environment() { }

        public static Task<CoreWebView2Environment> CreateAsync(string? browserExecutableFolder = null, string? userDataFolder = null, CoreWebView2EnvironmentOptions? options = null)
            => Task.FromResult(new CoreWebView2Environment());
    }

    public class CoreWebView2Settings
    {
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Always true in this stub, unlike WebView2, where a failed navigation gives false.
        /// </summary>
        public bool IsSuccess { get; } = true;
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private readonly string _message;

        public CoreWebView2WebMessageReceivedEventArgs(string message) { _message = message; }

        public string TryGetWebMessageAsString() => _message;
    }

    public class CoreWebView2
    {
        private static readonly Regex ContentCall = new Regex(@"^\s*(updateContent|appendContent)\(\s*'([A-Za-z0-9+/=]*)'");
        private readonly Action<string> _textChanged;

        internal CoreWebView2(Action<string> textChanged) { _textChanged = textChanged; }

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        /// <summary>The text the page's editor holds.</summary>
        internal string Text { get; set; } = "";

        /// <summary>
        /// Empty here, so no host name maps to the folder, unlike WebView2, which serves the
        /// folder's files under that host.
        /// </summary>
        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind) { }

        /// <summary>
        /// Runs the page functions the C# side calls: updateContent replaces the text, appendContent
        /// appends to it (UTF-8 in base64), editor.getValue() answers the text as a JSON string.
        /// Any other script answers "null".
        /// </summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            if (javaScript.Trim() == "editor.getValue()") return Task.FromResult(ToJsonString(Text));

            Match m = ContentCall.Match(javaScript);
            if (m.Success)
            {
                string text = Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[2].Value));
                Text = m.Groups[1].Value == "updateContent" ? text : Text + text;
                _textChanged(Convert.ToBase64String(Encoding.UTF8.GetBytes(Text)));
            }
            return Task.FromResult("null");
        }

        private static string ToJsonString(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            return sb.Append('"').ToString();
        }
    }
}
