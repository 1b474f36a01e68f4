using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

namespace JeusManager
{
    /// <summary>
    /// 웹앱 공용 스타일(css/ · xtheme/ 폴더의 default.css, core_theme.css 등)을 파싱해 보관하고,
    /// 스타일이 참조하는 이미지(theme://, PREFIX::, url 경로)를 찾아 캐시하며,
    /// 즐겨찾기/최근 사용 목록을 exe 옆 파일에 영구 저장하는 저장소입니다.
    /// </summary>
    public class StyleRepository : IDisposable
    {
        private static readonly string FavoritesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "style_favorites.ini");
        private static readonly string RecentFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "style_recent.ini");
        private static readonly string[] StyleFolders = { "css", "xtheme" };

        private readonly object _reloadLock = new object();
        private readonly HashSet<string> _favorites;
        private List<string> _mru;
        private Dictionary<string, string> _serviceUrls = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, Image?> _images = new Dictionary<string, Image?>(StringComparer.OrdinalIgnoreCase);
        // The previous generation's images are disposed one Reload later, so a paint that still
        // holds one while a background Reload swaps the cache never draws a disposed image.
        private Dictionary<string, Image?> _retiredImages = new Dictionary<string, Image?>();
        private readonly List<FileSystemWatcher> _watchers = new List<FileSystemWatcher>();
        private readonly System.Threading.Timer _debounceTimer;
        private bool _disposed;

        public string WebappsPath { get; private set; } = "";
        public IReadOnlyList<XStyleItem> AllStyles { get; private set; } = new List<XStyleItem>();
        public IReadOnlyList<string> MruKeys => _mru;

        /// <summary>감시 중인 css/xtheme 파일이 바뀌어 자동으로 다시 읽은 뒤 발생합니다. (UI 스레드가 아님)</summary>
        public event EventHandler? StylesReloaded;

        public StyleRepository()
        {
            _favorites = new HashSet<string>(ReadLines(FavoritesFile), StringComparer.OrdinalIgnoreCase);
            _mru = ReadLines(RecentFile).ToList();
            _debounceTimer = new System.Threading.Timer(_ => OnWatcherQuiet(), null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// INI 의 WEBAPPS_PATH 기준으로 공용 스타일시트와 typedef 서비스 매핑을 다시 읽습니다.
        /// 폴더가 없으면 빈 목록이 됩니다. UI 스레드 밖에서 호출됩니다.
        /// </summary>
        public void Reload()
        {
            lock (_reloadLock)
            {
                if (_disposed) return;
                string webapps = GlobalConfig.GetIniValue("WEBAPPS_PATH", @"D:\REPOSITORY\miletec\webapps").Trim();

                // css/ is parsed before xtheme/, so a theme sheet's properties merge over the
                // shared defaults for the same Component.class key.
                var map = new Dictionary<string, XStyleItem>(StringComparer.OrdinalIgnoreCase);
                foreach (string folder in StyleFolders)
                {
                    string dir = Path.Combine(webapps, folder);
                    if (!Directory.Exists(dir)) continue;
                    foreach (string file in Directory.GetFiles(dir, "*.css", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                    {
                        try
                        {
                            CssStyleParser.ParseInto(File.ReadAllText(file, GlobalConfig.GetStandardEncoding(file)), Path.GetFileName(file), map);
                        }
                        catch (IOException)
                        {
                            // 편집기가 저장 중인 파일 등 읽기 실패는 건너뜀
                        }
                    }
                }

                // The path and mappings change before the image cache is swapped, so nothing
                // resolved against the old folder lands in the new cache.
                WebappsPath = webapps;
                _serviceUrls = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var svc in GlobalConfig.ReadTypedefServices(webapps)) _serviceUrls[svc.Key] = svc.Value;
                foreach (var img in _retiredImages.Values) img?.Dispose();
                _retiredImages = _images;
                _images = new Dictionary<string, Image?>(StringComparer.OrdinalIgnoreCase);
                AllStyles = map.Values.OrderBy(s => s.ComponentType, StringComparer.OrdinalIgnoreCase).ThenBy(s => s.ClassName, StringComparer.OrdinalIgnoreCase).ToList();
                WatchStyleFolders(webapps);
            }
        }

        /// <summary>
        /// 이미지 참조를 실제 이미지로 해석합니다. theme://x 는 xtheme/x, PREFIX::x 는 typedef 의
        /// Service url 아래, 그 밖의 경로는 webapps 기준입니다. 찾지 못하면 null 입니다.
        /// 결과(미발견 포함)는 다음 Reload 까지 캐시되며 이미지는 저장소가 소유합니다.
        /// </summary>
        public Image? ResolveImage(string? imageRef)
        {
            if (string.IsNullOrWhiteSpace(imageRef)) return null;
            var cache = _images;
            lock (cache)
            {
                if (cache.TryGetValue(imageRef!, out var cached)) return cached;

                string? path;
                int sep = imageRef!.IndexOf("::", StringComparison.Ordinal);
                if (imageRef.StartsWith("theme://", StringComparison.OrdinalIgnoreCase))
                {
                    path = Path.Combine(WebappsPath, "xtheme", imageRef.Substring("theme://".Length));
                }
                else if (sep > 0)
                {
                    path = _serviceUrls.TryGetValue(imageRef.Substring(0, sep), out var url)
                        ? Path.Combine(WebappsPath, url, imageRef.Substring(sep + 2))
                        : null;
                }
                else
                {
                    path = Path.Combine(WebappsPath, imageRef.TrimStart('/'));
                }

                Image? img = null;
                if (path != null && File.Exists(path))
                {
                    try
                    {
                        // Loaded from memory so the file is not locked while the theme is edited.
                        img = new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
                    }
                    catch
                    {
                        // 손상된 이미지는 누락으로 처리
                    }
                }

                cache[imageRef] = img;
                return img;
            }
        }

        public bool IsFavorite(string key) => _favorites.Contains(key);

        /// <summary>즐겨찾기를 토글하고 새 상태를 반환합니다.</summary>
        public bool ToggleFavorite(string key)
        {
            bool isFav = _favorites.Add(key);
            if (!isFav) _favorites.Remove(key);
            WriteLines(FavoritesFile, _favorites);
            return isFav;
        }

        /// <summary>최근 사용 스타일을 20개까지 기록합니다. (중복 시 최상단 이동)</summary>
        public void RecordRecentUsage(string key)
        {
            var list = _mru.Where(k => !k.Equals(key, StringComparison.OrdinalIgnoreCase)).ToList();
            list.Insert(0, key);
            _mru = list.Take(20).ToList();
            WriteLines(RecentFile, _mru);
        }

        private static IEnumerable<string> ReadLines(string file)
        {
            try
            {
                return File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToList() : new List<string>();
            }
            catch
            {
                return new List<string>();
            }
        }

        private static void WriteLines(string file, IEnumerable<string> lines)
        {
            try
            {
                File.WriteAllLines(file, lines);
            }
            catch
            {
                // 파일 IO 오류는 무시
            }
        }

        /// <summary>
        /// Watches css/ for *.css and xtheme/ for any file. Each change restarts the debounce
        /// timer, so a burst of saves causes one reload after the folders have been quiet.
        /// </summary>
        private void WatchStyleFolders(string webapps)
        {
            foreach (var w in _watchers) w.Dispose();
            _watchers.Clear();
            foreach (string folder in StyleFolders)
            {
                string dir = Path.Combine(webapps, folder);
                if (!Directory.Exists(dir)) continue;
                var watcher = new FileSystemWatcher(dir, folder == "css" ? "*.css" : "*")
                {
                    IncludeSubdirectories = true,
                    NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.Size
                };
                watcher.Changed += StyleFile_Changed;
                watcher.Created += StyleFile_Changed;
                watcher.Deleted += StyleFile_Changed;
                watcher.Renamed += StyleFile_Changed;
                watcher.EnableRaisingEvents = true;
                _watchers.Add(watcher);
            }
        }

        private void StyleFile_Changed(object sender, FileSystemEventArgs e)
        {
            try
            {
                _debounceTimer.Change(700, Timeout.Infinite);
            }
            catch (ObjectDisposedException)
            {
                // 저장소가 이미 닫힌 뒤 도착한 변경 알림
            }
        }

        /// <summary>
        /// Runs on a pool thread, where an exception would end the program, so a failed reload
        /// (a folder removed mid-scan) is dropped and waits for the next change.
        /// </summary>
        private void OnWatcherQuiet()
        {
            try
            {
                Reload();
            }
            catch
            {
                return;
            }
            if (!_disposed) StylesReloaded?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            lock (_reloadLock)
            {
                if (_disposed) return;
                _disposed = true;
                _debounceTimer.Dispose();
                foreach (var w in _watchers) w.Dispose();
                _watchers.Clear();
                foreach (var img in _images.Values.Concat(_retiredImages.Values)) img?.Dispose();
                _images.Clear();
                _retiredImages.Clear();
            }
        }
    }
}
