/*
 * Writes tracker log records to disk, one file per record, under a DesktopTracker folder in the
 * user's Documents. Files go into a subfolder named Screenshots_ followed by the current UTC date.
 * Each record is serialized to indented JSON with nulls dropped, passed through
 * ElbetoCryptography.Encrypt and written as text. A static semaphore lets only one write run at a
 * time across all instances.
 */
using Newtonsoft.Json;
using System.IO;
using Elbeto.Admin.TrackerApplication.Dtos;
using BellaLia.Service;

namespace BellaLia.Helper
{
    public class TrackerlogDataGenerator
    {
        /// <summary>
        /// Static, so it is shared by all instances; a count of 1 makes it a mutual-exclusion lock.
        /// </summary>
        private static readonly SemaphoreSlim _semaphore = new(1, 1);
        string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DesktopTracker");
        string ScreenShotFolderName = "Screenshots";

        public TrackerlogDataGenerator() => EnsureDirectoryExists();

        public async Task<bool> AddTrackerDataAsync(TrackerLogDTO data)
        {
            if (data == null)
                return false;
            try
            {
                await _semaphore.WaitAsync();
                try
                {
                    string dateFolder = Path.Combine(folderPath, ScreenShotFolderName + "_" + DateTime.UtcNow.ToString("yyyy-MM-dd"));
                    // Creates the root folder and today's folder if they are missing; if creation
                    // fails, the method returns false without writing.
                    if (EnsureDirectoryExists())
                    {
                        // A millisecond timestamp plus a new GUID keeps each file name unique,
                        // giving tracker_<date>_<time>_<guid>.trkd.
                        string fileName = $"tracker_{DateTime.UtcNow:yyyy-MM-dd_HH-mm-ss-fff}_{Guid.NewGuid()}.trkd";
                        string filePath = Path.Combine(dateFolder, fileName);
                        await SaveDataAsync(filePath, data);
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    // Any exception while writing is swallowed and reported only as false.
                    return false;
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }

        private async Task SaveDataAsync(string filePath, TrackerLogDTO logData)
        {
            var json = JsonConvert.SerializeObject(logData, new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                NullValueHandling = NullValueHandling.Ignore
            });


            // FileMode.Create overwrites a file with the same name, and FileShare.None blocks
            // other opens during the write.
            using var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
            using var writer = new StreamWriter(fileStream);
            var encryptedData = ElbetoCryptography.Encrypt(json);

            await writer.WriteAsync(encryptedData);
        }

        private bool EnsureDirectoryExists()
        {
            try
            {
                var dateFolder = Path.Combine(folderPath, ScreenShotFolderName + "_" + DateTime.UtcNow.ToString("yyyy-MM-dd"));
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                if(!Directory.Exists(dateFolder))
                {
                    Directory.CreateDirectory(dateFolder);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
