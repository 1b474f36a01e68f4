using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JeusManager
{
    /// <summary>
    /// Compares the server copy of the executable with the running one by modification time. With
    /// the user's consent it replaces the executable and restarts it.
    /// </summary>
    public static class AutoUpdater
    {
        private const string UPDATE_URL = "https://updates.example/JeusManager/exe/JeusManager.exe";

        /// <summary>
        /// Returns false whenever nothing is installed: a failed request, no Last-Modified header,
        /// a server file that is not newer, a declined prompt or any exception. After a successful
        /// update the process exits instead of returning.
        /// </summary>
        public static async Task<bool> CheckAndUpdateAsync()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // 전체 파일 다운로드 없이 서버 메타데이터(HEAD 요청)만 조회하여 리소스 보호
                    var request = new HttpRequestMessage(HttpMethod.Head, UPDATE_URL);
                    var response = await client.SendAsync(request);

                    if (!response.IsSuccessStatusCode) return false;

                    // 서버 파일의 Last-Modified(UTC) 정보 추출
                    var serverLastModified = response.Content.Headers.LastModified;

                    // 현재 실행 중인 EXE의 수정 시각(UTC) 획득
                    string currentExePath = Application.ExecutablePath;
                    DateTime localUtcTime = File.GetLastWriteTimeUtc(currentExePath);

                    // Without a Last-Modified header there is nothing to compare, so no update is
                    // offered. The server time must exceed the local time by more than a minute.
                    // With local 10:00:00, a server time of 10:00:50 gives no update and 10:01:05
                    // does.
                    if (serverLastModified.HasValue)
                    {
                        // 서버 시간이 로컬 파일 시간보다 1분 이상 최신일 경우 업데이트 판정
                        if (serverLastModified.Value.UtcDateTime > localUtcTime.AddMinutes(1))
                        {
                            if (MessageBox.Show("새로운 버전의 통합 시스템 관리기가 발견되었습니다.\n지금 업데이트 하시겠습니까?",
                                                "업데이트 알림",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                // The same client is reused for the download, and it stays
                                // undisposed until this await completes.
                                return await PerformUpdateAsync(client, serverLastModified.Value.UtcDateTime);
                            }
                        }
                    }
                }
            }
            catch
            {
                // 네트워크 단절 또는 연결 실패 시 사용자 경험을 위해 조용히 폐기
            }
            return false;
        }

        /// <summary>
        /// Writes the new executable beside the current one and leaves the swap to a batch file,
        /// because the running executable is locked while this process lives.
        /// </summary>
        private static async Task<bool> PerformUpdateAsync(HttpClient client, DateTime serverUtcTime)
        {
            string currentExePath = Application.ExecutablePath;
            // The download goes to a side file, so the running executable is untouched until the
            // batch moves the download over it.
            string newExePath = currentExePath + ".update";
            // GetDirectoryName gives null only for a root path, and the fallback then puts the
            // batch file in the current directory.
            string batPath = Path.Combine(Path.GetDirectoryName(currentExePath) ?? "", "update_jeus.bat");

            try
            {
                // 1. 실제 바이너리 데이터 다운로드 수행
                byte[] data = await client.GetByteArrayAsync(UPDATE_URL);
                // The whole file is held in memory before it is written. Its write time is then
                // set to the server's Last-Modified, so after the move the next check finds equal
                // times and does not offer the same update again.
                await File.WriteAllBytesAsync(newExePath, data);

                // 2. 다운로드된 파일의 수정 시각을 서버 원본 시각에 동기화 (저장소 날짜 일치화)
                File.SetLastWriteTimeUtc(newExePath, serverUtcTime);

                // 3. 교체 및 자동 재시동 수행을 위한 소형 배치 파일(.bat) 생성
                // 한글 경로 처리를 위해 EUC-KR(949) 인코딩 적용
                string batContent = $@"
@echo off
echo 통합 시스템 관리기를 업데이트 중입니다... 잠시만 기다려주세요.
timeout /t 2 /nobreak > nul
move /y ""{newExePath}"" ""{currentExePath}""
start """" ""{currentExePath}""
del ""%~f0""
";
                // The script waits two seconds for this process to exit and release its lock. It
                // then moves the download over the executable, starts it, and deletes itself
                // through %~f0. Every path is quoted so spaces survive.
                File.WriteAllText(batPath, batContent, Encoding.GetEncoding("euc-kr"));

                // 4. 원본 EXE 가 닫힘(Lock)을 해제할 수 있도록 배치 파일 백그라운드 비동기 실행
                Process.Start(new ProcessStartInfo
                {
                    FileName = batPath,
                    UseShellExecute = true,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                });

                // 현재 프로세스 종료
                Environment.Exit(0);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure before the exit lands here, and in that case the running executable
                // is never replaced.
                MessageBox.Show("업데이트 파일 다운로드 중 오류가 발생했습니다.\n" + ex.Message, "업데이트 실패", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // 실패 시 찌꺼기 임시 파일 정리
                if (File.Exists(newExePath)) File.Delete(newExePath);
                return false;
            }
        }
    }
}
