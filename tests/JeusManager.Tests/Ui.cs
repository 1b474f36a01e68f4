using System.Reflection;

namespace JeusManager.Tests
{
    /// <summary>Drives WinForms from a test: pumps messages and answers message boxes.</summary>
    internal static class Ui
    {
        /// <summary>Pumps the message loop until <paramref name="done"/> holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> done, int timeoutMs = 10000)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > timeoutMs) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int ms) => WaitFor(() => false, ms);

        /// <summary>
        /// Answers every message box shown until the returned object is disposed, with the first
        /// button whose DialogResult is in <paramref name="answers"/> (in their order), and records
        /// each box's text.
        /// </summary>
        public static MessageBoxAnswerer AnswerMessageBoxes(params DialogResult[] answers) => new MessageBoxAnswerer(answers);

        public static T Find<T>(Control root, string name) where T : Control
            => (T)root.Controls.Find(name, true).Single();
    }

    internal sealed class MessageBoxAnswerer : IDisposable
    {
        private readonly DialogResult[] _answers;
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        public List<string> Texts { get; } = new List<string>();

        public MessageBoxAnswerer(DialogResult[] answers)
        {
            _answers = answers;
            _timer.Tick += (s, e) => Answer();
            _timer.Start();
        }

        private void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.GetType().FullName!.Contains("MessageBox") || !f.Visible) continue;
                var field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Texts.Add(field?.GetValue(f) as string ?? f.Text);
                var buttons = AllControls(f).OfType<Button>().ToList();
                var button = _answers.Select(a => buttons.FirstOrDefault(b => b.DialogResult == a || b.Text.Replace("&", "") == a.ToString())).FirstOrDefault(b => b != null)
                             ?? buttons.FirstOrDefault();
                if (button != null) button.PerformClick();
                else f.Close();
            }
        }

        private static IEnumerable<Control> AllControls(Control c)
            => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
