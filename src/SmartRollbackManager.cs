using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace JeusManager
{
    public static class SmartRollbackManager
    {
        private static string GetBackupRootPath()
        {
            string baseWorkDir = GlobalConfig.GetIniValue("WORK_DIR", @"D:\Project\NUSDK\jeus6.0\bin");
            string rootBackupDir = Path.Combine(baseWorkDir, ".backup");
            if (!Directory.Exists(rootBackupDir)) Directory.CreateDirectory(rootBackupDir);
            return rootBackupDir;
        }

        public static void BackupBeforeOverwrite(string targetServerFilePath, string moduleName)
        {
            if (!File.Exists(targetServerFilePath)) return;
            try
            {
                string rootDir = GetBackupRootPath();
                // Timestamps have minute resolution, so backups of the same module within one
                // minute share a folder; the first copy of a file is kept, so a rollback returns it
                // to its state before that minute's first deploy.
                string timeStamp = DateTime.Now.ToString("yyyyMMdd_HHmm");
                string uniqueBackupFolder = Path.Combine(rootDir, timeStamp + "_" + moduleName.ToUpper());
                // The drive colon is encoded as "_DRIVE" so the full absolute path can sit under
                // the session folder. For example "D:\a\b.jsp" becomes "D_DRIVE\a\b.jsp", and
                // "/a/b.jsp" (no drive) becomes "a/b.jsp".
                string structureKeepPath = targetServerFilePath.Replace(":", "_DRIVE").TrimStart('/');
                string backupFilePath = Path.Combine(uniqueBackupFolder, structureKeepPath);

                Directory.CreateDirectory(Path.GetDirectoryName(backupFilePath));
                if (!File.Exists(backupFilePath)) File.Copy(targetServerFilePath, backupFilePath, true);
            }
            // A failed backup stops the caller before it overwrites the file.
            catch (Exception ex) { throw new IOException("백업 실패: " + ex.Message, ex); }
        }

        public static string ExecuteRollback(RollbackTarget target)
        {
            string rootBackupDir = GetBackupRootPath();
            if (!Directory.Exists(rootBackupDir)) return "[롤백 실패] 백업 폴더가 존재하지 않습니다.";

            DirectoryInfo dirInfo = new DirectoryInfo(rootBackupDir);
            // Sessions are ordered newest first by creation time, so FirstOrDefault below picks
            // the latest session of each kind.
            List<DirectoryInfo> backupSessions = dirInfo.GetDirectories().OrderByDescending(d => d.CreationTime).ToList();

            if (backupSessions.Count == 0) return "[롤백 실패] 복구할 백업 데이터가 없습니다.";

            int totalRestored = 0;
            List<string> successfulTargets = new List<string>();

            if (target == RollbackTarget.Java || target == RollbackTarget.All)
            {
                var javaSession = backupSessions.FirstOrDefault(d => d.Name.EndsWith("_JAVA"));
                if (javaSession != null)
                {
                    int restored = RestoreDirectory(javaSession.FullName, javaSession.FullName);
                    totalRestored += restored;
                    successfulTargets.Add($"☕ Java ({restored}건)");
                    // The session is deleted after restoring, so repeated rollbacks step back to
                    // older sessions. A file that could not be restored keeps its session.
                    if (restored == javaSession.GetFiles("*", SearchOption.AllDirectories).Length) try { javaSession.Delete(true); } catch { }
                }
                else if (target == RollbackTarget.Java) return "[롤백 실패] 최근 백업된 Java 파일이 없습니다.";
            }

            if (target == RollbackTarget.UI || target == RollbackTarget.All)
            {
                var uiSession = backupSessions.FirstOrDefault(d => d.Name.EndsWith("_UI"));
                if (uiSession != null)
                {
                    int restored = RestoreDirectory(uiSession.FullName, uiSession.FullName);
                    totalRestored += restored;
                    successfulTargets.Add($"🖥️ UI ({restored}건)");
                    if (restored == uiSession.GetFiles("*", SearchOption.AllDirectories).Length) try { uiSession.Delete(true); } catch { }
                }
                else if (target == RollbackTarget.UI) return "[롤백 실패] 최근 백업된 UI 파일이 없습니다.";
            }

            if (totalRestored == 0) return "[롤백 실패] 지정한 대상의 백업본을 찾지 못했거나 파일이 비어 있습니다.";
            return $"[롤백 성공] 총 {totalRestored}개의 파일이 이전 상태로 복구되었습니다.\n복구 대상: { string.Join(", ", successfulTargets)}";
        }

        private static int RestoreDirectory(string currentDir, string baseBackupDir)
        {
            int restoredCount = 0;
            foreach (string file in Directory.GetFiles(currentDir))
            {
                // Strips the session root plus its separator to recover the encoded path, which is
                // then decoded by turning "_DRIVE" back into ":" (or, where paths have no drive,
                // by putting the root '/' back in front).
                string relativePath = file.Substring(baseBackupDir.Length + 1);
                // Every "_DRIVE" in the path is replaced, not just the drive prefix.
                string originalPath = (Path.DirectorySeparatorChar == '/' ? "/" : "") + relativePath.Replace("_DRIVE", ":");
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(originalPath));
                    File.Copy(file, originalPath, true);
                    restoredCount++;
                }
                catch { }
            }
            foreach (string dir in Directory.GetDirectories(currentDir)) restoredCount += RestoreDirectory(dir, baseBackupDir);
            return restoredCount;
        }
    }
}
