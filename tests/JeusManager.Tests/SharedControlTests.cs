/*
 * Drives the live splitter and the Monaco editor view inside real shown forms. The splitter tests
 * call the protected mouse handlers by reflection and check the target's height after each step.
 * The editor tests check the text kept across appends, replacement and clearing, and the minimap
 * scale written into the page under a comma-decimal culture.
 */
using System.Reflection;

namespace JeusManager.Tests
{
    public class LiveSplitterTests
    {
        /// <summary>
        /// Calls a non-public instance handler by name with a single left-button event at (x, y);
        /// if the name is wrong, the lookup yields null and the invoke throws.
        /// </summary>
        private static void Mouse(Control c, string method, int x, int y)
            => c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });

        /// <summary>
        /// Puts the target and an 8-pixel splitter with a 40-pixel floor on the same docked edge,
        /// starting the target at 100 pixels; the form is shown so layout is real, and the caller
        /// must dispose it.
        /// </summary>
        private static (Form form, Panel target, LiveSplitterControl splitter) Layout(DockStyle dock, bool reverse)
        {
            var form = new Form { Size = new Size(400, 400) };
            var target = new Panel { Dock = dock, Height = 100 };
            var splitter = new LiveSplitterControl
            {
                Dock = dock, Height = 8, Orientation = SplitterOrientation.Horizontal,
                ReverseDirection = reverse, MinSize = 40, TargetControl = target
            };
            form.Controls.Add(splitter);
            form.Controls.Add(target);
            form.Show();
            return (form, target, splitter);
        }

        [Fact]
        public void DraggingAHorizontalSplitterResizesItsTargetLive()
        {
            var (form, target, splitter) = Layout(DockStyle.Top, reverse: false);
            using (form)
            {
                // Pressing at y=2 and moving to y=32 is a 30-pixel drag, so 100 becomes 130 while
                // the button is held.
                Mouse(splitter, "OnMouseDown", 5, 2);
                Mouse(splitter, "OnMouseMove", 5, 32);
                Assert.Equal(130, target.Height);
                Mouse(splitter, "OnMouseUp", 5, 32);
                // Once the button is released, further moves no longer resize.
                Mouse(splitter, "OnMouseMove", 5, 80);
                Assert.Equal(130, target.Height);
            }
        }

        [Fact]
        public void ReverseDirectionGrowsWhenDraggedUp_AndMinSizeHolds()
        {
            var (form, target, splitter) = Layout(DockStyle.Bottom, reverse: true);
            using (form)
            {
                Mouse(splitter, "OnMouseDown", 5, 2);
                // With reverse set, a 22-pixel upward drag (2 to -20) adds 22: 100 becomes 122.
                Mouse(splitter, "OnMouseMove", 5, -20);
                Assert.Equal(122, target.Height);
                // A 198-pixel downward drag would go below zero, so the height stops at MinSize
                // 40.
                Mouse(splitter, "OnMouseMove", 5, 200);
                Assert.Equal(40, target.Height);
                Mouse(splitter, "OnMouseUp", 5, 200);
            }
        }
    }

    public class MonacoEditorViewTests
    {
        [Fact]
        public void AppendedLinesAndReplacedTextShowInEditorText()
        {
            var editor = new MonacoEditorView { Dock = DockStyle.Fill };
            using var form = new Form();
            form.Controls.Add(editor);
            // Text appended before the form is shown must survive until the editor is ready, which
            // WaitFor polls for.
            editor.AppendText("before ready");
            form.Show();

            Assert.True(Ui.WaitFor(() => editor.EditorText.Contains("before ready")));
            editor.AppendText("second");
            // Every appended line ends with Environment.NewLine.
            Assert.Equal("before ready" + Environment.NewLine + "second" + Environment.NewLine, editor.EditorText);

            editor.EditorText = "SELECT 1";
            // Setting EditorText replaces everything, and the next append joins on with no newline
            // before it.
            editor.AppendText("-- log");
            Assert.Equal("SELECT 1-- log" + Environment.NewLine, editor.EditorText);
            editor.Clear();
            Assert.Equal("", editor.EditorText);
        }

        [Fact]
        public void TheEditorPageWritesTheMinimapScaleWithADecimalPoint_UnderACommaCulture()
        {
            var prior = Thread.CurrentThread.CurrentCulture;
            // German culture writes 0.5 as 0,5, yet the page must still contain a decimal point;
            // finally restores the prior culture.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var editor = new MonacoEditorView { MinimapScale = 0.5 };
                string page = (string)typeof(MonacoEditorView).GetMethod("BuildHtmlTemplate", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(editor, null)!;
                Assert.Contains("scale: 0.5,", page);
            }
            finally { Thread.CurrentThread.CurrentCulture = prior; }
        }
    }
}
