/*
 * Keeps daily build success and failure counts and a list of recently built projects as
 * pipe-delimited text lines in two files in the application's base directory. Each record method
 * reads the whole file into a line list, edits it in memory and rewrites the file, ignoring any
 * exception. The two query methods parse the same line formats to feed a seven-day chart and a
 * recent-projects list. No state is held in memory between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JeusManager
{
    /// <summary>
    /// 빌드 성공/실패 및 최근 프로젝트 내역을 로컬 파일로 영구 저장/관리하는 정적 유틸리티
    /// </summary>
    public static class BuildHistoryManager
    {
        private static readonly string StatsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "build_stats.ini");
        private static readonly string RecentFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recent_projects.ini");

        /// <summary>
        /// 오늘 날짜의 빌드 성공/실패 횟수를 누적합니다. (최대 30일치 유지)
        /// </summary>
        public static void RecordBuildStat(bool isSuccess)
        {
            try
            {
                var lines = File.Exists(StatsFile) ? File.ReadAllLines(StatsFile).ToList() : new List<string>();
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                
                int successCount = 0;
                int failCount = 0;
                
                // Today's line is found by its "yyyy-MM-dd" prefix, and the first match wins.
                int todayIndex = lines.FindIndex(l => l.StartsWith(today));
                if (todayIndex >= 0)
                {
                    var parts = lines[todayIndex].Split('|');
                    successCount = int.Parse(parts[1]);
                    failCount = int.Parse(parts[2]);
                }
                else
                {
                    // A new day is appended at the end, so the oldest day sits at index 0, and
                    // that line is the one the 30-line trim removes.
                    lines.Add($"{today}|0|0");
                    todayIndex = lines.Count - 1;
                }

                if (isSuccess) successCount++;
                else failCount++;

                // If today's line was "…|3|1", a failed build rewrites it as "…|3|2".
                lines[todayIndex] = $"{today}|{successCount}|{failCount}";

                // 최대 30일치 이력 유지
                if (lines.Count > 30) lines.RemoveAt(0);

                File.WriteAllLines(StatsFile, lines);
            }
            catch
            {
                // 파일 IO 오류는 무시
            }
        }

        /// <summary>
        /// 최근 컴파일/패키징된 프로젝트 경로를 20개까지 기록합니다. (중복 시 최상단 이동)
        /// </summary>
        public static void AddRecentProject(string type, string projectPath)
        {
            try
            {
                var lines = File.Exists(RecentFile) ? File.ReadAllLines(RecentFile).ToList() : new List<string>();
                // Each entry has the form "yyyy-MM-dd HH:mm|type|path", and GetRecentProjects
                // splits on the same pipes.
                string dateStr = $"{DateTime.Now:yyyy-MM-dd HH:mm}";
                string entry = $"{dateStr}|{type}|{projectPath}";

                // 중복 경로 제거
                lines.RemoveAll(l => l.EndsWith(projectPath));

                // The newest entry goes first, and Take(20) then keeps the 20 newest.
                lines.Insert(0, entry);
                if (lines.Count > 20) lines = lines.Take(20).ToList();

                File.WriteAllLines(RecentFile, lines);
            }
            catch
            {
                // 파일 IO 오류는 무시
            }
        }

        /// <summary>
        /// 차트 렌더링용 최근 7일간 빌드 통계 데이터를 조회합니다.
        /// </summary>
        public static (int[] Success, int[] Fail, string[] Labels) GetLast7DaysStats()
        {
            int[] success = new int[7];
            int[] fail = new int[7];
            string[] labels = new string[7];

            var lines = File.Exists(StatsFile) ? File.ReadAllLines(StatsFile).ToList() : new List<string>();

            // Index 6-i runs from 0 for six days ago to 6 for today. The labels read "D-6" through
            // "D-2", then the words for yesterday and today.
            for (int i = 6; i >= 0; i--)
            {
                var date = DateTime.Now.AddDays(-i);
                labels[6 - i] = i == 0 ? "오늘" : (i == 1 ? "어제" : $"D-{i}");

                string dateStr = date.ToString("yyyy-MM-dd");
                // A day with no stored line keeps its zero counts.
                var match = lines.FirstOrDefault(l => l.StartsWith(dateStr));
                if (match != null)
                {
                    var parts = match.Split('|');
                    success[6 - i] = int.Parse(parts[1]);
                    fail[6 - i] = int.Parse(parts[2]);
                }
            }

            return (success, fail, labels);
        }

        /// <summary>
        /// 화면에 노출할 최신 프로젝트 이력 목록을 구조체로 조회합니다.
        /// </summary>
        public static List<string[]> GetRecentProjects()
        {
            // Each returned array holds the date and time, the type and the path, in that order.
            if (!File.Exists(RecentFile)) return new List<string[]>();
            return File.ReadAllLines(RecentFile)
                .Select(l => l.Split('|'))
                .ToList();
        }
    }
}
