// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2: a plain control, not a browser. It holds
// the page's one text (see CoreWebView2) and draws it in monospace so a person sees what the editor holds;
// while it holds none, it draws the address it was navigated to.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties { }

    public class WebView2 : Control, ISupportInitialize
    {
        private Uri? _source;

        public WebView2()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Font = new Font(FontFamily.GenericMonospace, 9f);
        }

        /// <summary>Null until EnsureCoreWebView2Async completes.</summary>
        [Browsable(false)]
        public CoreWebView2? CoreWebView2 { get; private set; }

        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties? CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; } = Color.White;
        public double ZoomFactor { get; set; } = 1d;

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs>? NavigationCompleted;
        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs>? WebMessageReceived;

        public Uri? Source
        {
            get => _source;
            set
            {
                _source = value;
                NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
                Invalidate();
            }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment? environment = null)
        {
            CoreWebView2 ??= new CoreWebView2(OnTextChanged);
            return Task.CompletedTask;
        }

        /// <summary>
        /// htmlContent is ignored here and the text is only cleared; the WebView2 control loads
        /// htmlContent and shows it as a page.
        /// </summary>
        public void NavigateToString(string htmlContent)
        {
            if (CoreWebView2 != null) CoreWebView2.Text = "";
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
            Invalidate();
        }

        private void OnTextChanged(string base64Text)
        {
            WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(base64Text));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            string text = string.IsNullOrEmpty(CoreWebView2?.Text) ? _source?.ToString() ?? "" : CoreWebView2!.Text;
            TextRenderer.DrawText(e.Graphics, text, Font, Rectangle.Inflate(ClientRectangle, -4, -2), ForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
