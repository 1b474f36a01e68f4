/*
 * Appends log text to a RichTextBox line by line and colours each line by its content. Errors are
 * bold red tones, stack frames from the application's own package are highlighted, library frames
 * are greyed, and everything else is soft. The palette is picked from the box's background, and
 * two shared fonts derived from the box's font are reused across calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JeusManager
{
    public static class SmartLogAnalyzer
    {
        // The bold and regular fonts are made once per base font and shared by every line. The
        // appended text goes on using them, so they are not disposed.
        private static Font? _baseFont, _boldFont, _regularFont;

        /// <summary>
        /// Runs on the UI thread. From another thread it uses Invoke, which blocks the caller until
        /// the text is appended.
        /// </summary>
        public static void AppendSmartLog(this RichTextBox rtb, string text)
        {
            if (string.IsNullOrEmpty(text)) return;

            if (rtb.InvokeRequired)
            {
                rtb.Invoke(new Action(() => AppendSmartLog(rtb, text)));
                return;
            }

            // Dark means a red channel below 100, so a background of RGB(30,30,30) is dark and
            // white is not.
            bool isDarkTheme = rtb.BackColor.R < 100;
            Color softColor = isDarkTheme ? Color.FromArgb(212, 212, 212) : Color.FromArgb(64, 64, 64);
            Color grayColor = isDarkTheme ? Color.FromArgb(100, 100, 100) : Color.Gray;
            Color classColor = isDarkTheme ? Color.LightSkyBlue : Color.Blue;
            Color errorColor = isDarkTheme ? Color.LightCoral : Color.Red;
            Color referenceBg = isDarkTheme ? Color.FromArgb(40, 50, 70) : Color.LightYellow;

            rtb.SuspendLayout();
            // The fonts are rebuilt only when the box's Font object differs from the last one
            // seen, so boxes with different fonts used in turn rebuild them each time.
            if (!ReferenceEquals(_baseFont, rtb.Font))
            {
                _baseFont = rtb.Font;
                _boldFont = new Font(rtb.Font, FontStyle.Bold);
                _regularFont = new Font(rtb.Font, FontStyle.Regular);
            }

            string[] lines = text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            foreach (string rawLine in lines)
            {
                if (string.IsNullOrEmpty(rawLine)) continue;
                string line = rawLine.Trim();

                rtb.SelectionStart = rtb.TextLength;
                rtb.SelectionLength = 0;

                // The first matching rule wins, so an "at ..." frame that mentions Exception or
                // Error is styled as an error.
                if (line.Contains("Exception") || line.Contains("Error"))
                {
                    rtb.SelectionColor = errorColor;
                    rtb.SelectionFont = _boldFont;
                }
                else if (line.StartsWith("at ") && line.Contains("calvomex.nu.his"))
                {
                    rtb.SelectionColor = classColor;
                    rtb.SelectionBackColor = referenceBg;
                    rtb.SelectionFont = _boldFont;
                }
                else if (line.StartsWith("at java.") || line.StartsWith("at javax.") || line.StartsWith("at org.") || line.StartsWith("at sun.") || line.StartsWith("at jeus."))
                {
                    rtb.SelectionColor = grayColor;
                    rtb.SelectionFont = _regularFont;
                }
                else
                {
                    rtb.SelectionColor = softColor;
                    rtb.SelectionFont = _regularFont;
                }

                rtb.AppendText(rawLine + Environment.NewLine);
                // Reset so the highlight background does not carry on to later text.
                rtb.SelectionBackColor = rtb.BackColor;
            }

            rtb.ResumeLayout();
        }
    }
}
