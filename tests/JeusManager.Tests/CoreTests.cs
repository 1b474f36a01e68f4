using JeusManager;

namespace JeusManager.Tests
{
    public class GlobalConfigTests
    {
        [Fact]
        public void SavedSettingsAreReadBackAfterReload_AndUnlistedKeysKeepTheirFileValue()
        {
            // The file is deleted so EnsureDefaultIni writes fresh defaults. The TELEMETRY_CONSENT
            // check below relies on its default "false".
            File.Delete(GlobalConfig.INI_FILE_NAME);
            GlobalConfig.EnsureDefaultIni();
            GlobalConfig.LoadIni();

            GlobalConfig.SaveAllIniSettings(new Dictionary<string, string>
            {
                { "WORK_DIR", "/srv/jeus/bin" },
                { "XPLATFORM_ARGS", "-K key=value" }
            });
            GlobalConfig.LoadIni();

            Assert.Equal("/srv/jeus/bin", GlobalConfig.GetIniValue("WORK_DIR", ""));
            // Only the first '=' splits key from value.
            Assert.Equal("-K key=value", GlobalConfig.GetIniValue("XPLATFORM_ARGS", ""));
            // A key not passed keeps what the file had.
            Assert.Equal("false", GlobalConfig.GetIniValue("TELEMETRY_CONSENT", "missing"));
            Assert.Equal("fallback", GlobalConfig.GetIniValue("NO_SUCH_KEY", "fallback"));

            // A value set while nothing is cached yet leaves the file's other settings readable.
            File.Delete(GlobalConfig.INI_FILE_NAME);
            // Loading with no file leaves nothing cached. EnsureDefaultIni then writes the
            // defaults, and SetIniValue runs against the empty cache.
            GlobalConfig.LoadIni();
            GlobalConfig.EnsureDefaultIni();
            GlobalConfig.SetIniValue("XPLATFORM_ARGS", "-K KEY2");
            Assert.Equal(GlobalConfig.DEF_JEUS_WORK_DIR, GlobalConfig.GetIniValue("WORK_DIR", ""));
            Assert.Equal("-K KEY2", GlobalConfig.GetIniValue("XPLATFORM_ARGS", ""));
        }
    }

    public class BuildHistoryTests
    {
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void TodaysBuildsCountInTheLastSlot_AndRecentProjectsAreNewestFirstWithoutDuplicates()
        {
            File.Delete(Path.Combine(Dir, "build_stats.ini"));
            File.Delete(Path.Combine(Dir, "recent_projects.ini"));
            // Lines are date|successes|failures. This line seeds D-2 with 4 successes and 1
            // failure.
            File.WriteAllLines(Path.Combine(Dir, "build_stats.ini"), new[] { $"{DateTime.Now.AddDays(-2):yyyy-MM-dd}|4|1" });

            BuildHistoryManager.RecordBuildStat(true);
            BuildHistoryManager.RecordBuildStat(true);
            BuildHistoryManager.RecordBuildStat(false);
            BuildHistoryManager.AddRecentProject("⚡ Java", "/c/a");
            BuildHistoryManager.AddRecentProject("🎨 UI", "/c/b");
            // Adding "/c/a" again moves it to the front without a second entry.
            BuildHistoryManager.AddRecentProject("⚡ Java", "/c/a");

            var (success, fail, labels) = BuildHistoryManager.GetLast7DaysStats();
            // Slot 6 is today, with the two successes and one failure recorded above. Slot 4 is
            // the seeded D-2 line. Days with no line count 0.
            Assert.Equal(new[] { 0, 0, 0, 0, 4, 0, 2 }, success);
            Assert.Equal(new[] { 0, 0, 0, 0, 1, 0, 1 }, fail);
            Assert.Equal("오늘", labels[6]);
            Assert.Equal("D-2", labels[4]);

            var recent = BuildHistoryManager.GetRecentProjects();
            Assert.Equal(2, recent.Count);
            // The first field of an entry is skipped. Fields 1 and 2 are the type and the path.
            Assert.Equal(new[] { "⚡ Java", "/c/a" }, recent[0].Skip(1));
            Assert.Equal("/c/b", recent[1][2]);
        }
    }

    public class CssStyleParserTests
    {
        [Fact]
        public void ParseInto_SplitsComponentClassStateAndSubControl()
        {
            string css = @"/* shared */
Button.btn_main { color: #112233; background: url('theme://images/btn.png'); }
Button.btn_main:mouseover { color: red; }
Button.btn_main[orientation=""vertical""] { color: green; }
Button.btn_main[orientation=""horizontal""] { color: navy; }
Combo.cmb_a > Dropbutton { border: 1px solid black; }
Button { color: blue; }";
            var map = new Dictionary<string, XStyleItem>();

            CssStyleParser.ParseInto(css, "default.css", map);

            // Keys are Component.class only. The bare "Button" rule and the comment add no key.
            Assert.Equal(new[] { "Button.btn_main", "Combo.cmb_a" }, map.Keys.OrderBy(k => k));
            var btn = map["Button.btn_main"];
            Assert.Equal("#112233", btn.States["normal"].Get("color"));
            Assert.Equal("red", btn.States["mouseover"].Get("color"));
            // Each orientation keeps its own style beside the normal one.
            Assert.Equal("green", btn.States["attr:vertical"].Get("color"));
            Assert.Equal("navy", btn.States["attr:horizontal"].Get("color"));
            // The quotes around the url() argument are stripped.
            Assert.Equal("theme://images/btn.png", btn.GetPrimaryImageRef());
            Assert.True(map["Combo.cmb_a"].SubControls.ContainsKey("Dropbutton"));
        }
    }
}
