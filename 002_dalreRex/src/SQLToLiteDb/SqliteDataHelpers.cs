/*
 * Connects the static events of SqliteDataConverter to a LoaderForm's BackgroundWorker, turning
 * status text, per-table row progress, table completion and overall completion into ReportProgress
 * calls. Setup first detaches any earlier subscriptions, then keeps each lambda in a static field
 * so that exact delegate instance can be removed later. Because the fields are static, only one
 * form's handlers stay attached at a time, and calling Setup for a new form drops the old ones.
 * Each handler does nothing when the form or its Worker is null, or when cancellation is pending.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Linq;

namespace SQLToLiteDb
{
    /// <summary>
    /// SqliteDataConverter sınıfı ile ilgili ek yardımcı metotlar
    /// </summary>
    public static class SqliteDataHelpers
    {
        // SqliteDataConverter olaylarını eşleme metotları için referanslar (event handler'lar)
        private static SqliteDataConverter.StatusUpdateHandler _statusHandler;
        private static SqliteDataConverter.ProgressUpdateHandler _progressHandler;
        private static SqliteDataConverter.TableCompleteHandler _tableCompleteHandler;
        private static SqliteDataConverter.OperationCompleteHandler _operationCompleteHandler;

        /// <summary>
        /// SqliteDataConverter sınıfına olay yöneticileri ekler
        /// </summary>
        /// <param name="loaderForm">İlerleme durumunu gösterecek form</param>
        public static void SetupSqliteDataConverterEvents(LoaderForm loaderForm)
        {
            // Eventleri önce temizle (önceki işlem için kalmış olabilirler)
            CleanupSqliteDataConverterEvents();

            // Durum bilgisi olayı
            _statusHandler = (message) => {
                // BackgroundWorker mevcutsa ve iptal edilmediyse progress raporla
                if (loaderForm?.Worker != null && !loaderForm.Worker.CancellationPending)
                {
                    // Status text is sent with percent 0, so the receiver must read the message
                    // from UserState rather than rely on the percentage.
                    loaderForm.Worker.ReportProgress(0, message);
                }
            };
            SqliteDataConverter.OnStatusUpdate += _statusHandler;

            // Tablo bilgisi olayı (veri aktarılıyor)
            _progressHandler = (tableName, current, total) => {
                if (loaderForm?.Worker != null && !loaderForm.Worker.CancellationPending)
                {
                    // Multiplying by 100.0 works in double, so a large row count cannot overflow
                    // before the division, and the cast truncates: 333 of 1000 gives 33. A total
                    // of 0 yields 0 instead of dividing by zero.
                    int percent = total > 0 ? (int)((current * 100.0) / total) : 0;
                    loaderForm.Worker.ReportProgress(
                        percent,
                        $"{tableName}: {current}/{total} satır ({percent}%)");
                }
            };
            SqliteDataConverter.OnProgressUpdate += _progressHandler;

            // Tablo tamamlandı olayı
            _tableCompleteHandler = (tableName, rowCount, success, message) => {
                if (loaderForm?.Worker != null && !loaderForm.Worker.CancellationPending)
                {
                    // A ProgressInfo object is sent as UserState. CompletedTables is read from
                    // ProcessedTables at the moment the event fires, and TableCount -1 tells the
                    // receiver the total is unknown here.
                    loaderForm.Worker.ReportProgress(
                        0,
                        new ProgressInfo
                        {
                            TableName = tableName,
                            Success = success,
                            ErrorMessage = success ? null : message,
                            CompletedTables = SqliteDataConverter.ProcessedTables.Count,
                            TableCount = -1 // Toplam tablo sayısını bilmiyoruz burada
                        });
                }
            };
            SqliteDataConverter.OnTableComplete += _tableCompleteHandler;

            // İşlem tamamlandı olayı
            _operationCompleteHandler = (totalTableCount, successCount, errorCount, elapsedTime) => {
                if (loaderForm?.Worker != null && !loaderForm.Worker.CancellationPending)
                {
                    // Time parts are not zero-padded, so 1 h 5 min 3 s prints as 1:5:3. Hours
                    // ignores whole days.
                    string message = $"İşlem tamamlandı! Toplam: {totalTableCount} tablo, " +
                                  $"Başarılı: {successCount}, Hata: {errorCount}, " +
                                  $"Süre: {elapsedTime.Hours}:{elapsedTime.Minutes}:{elapsedTime.Seconds}";
                    loaderForm.Worker.ReportProgress(100, message);
                }
            };
            SqliteDataConverter.OnOperationComplete += _operationCompleteHandler;
        }

        /// <summary>
        /// SQLite ile olan olay bağlantılarını temizler
        /// </summary>
        public static void CleanupSqliteDataConverterEvents()
        {
            // Tüm olaylardan abonelikleri kaldır
            if (_statusHandler != null)
            {
                // Removal only works with the stored delegate instance, because a new lambda would
                // not match. Nulling the field afterwards makes a repeated Cleanup call do
                // nothing.
                SqliteDataConverter.OnStatusUpdate -= _statusHandler;
                _statusHandler = null;
            }

            if (_progressHandler != null)
            {
                SqliteDataConverter.OnProgressUpdate -= _progressHandler;
                _progressHandler = null;
            }

            if (_tableCompleteHandler != null)
            {
                SqliteDataConverter.OnTableComplete -= _tableCompleteHandler;
                _tableCompleteHandler = null;
            }

            if (_operationCompleteHandler != null)
            {
                SqliteDataConverter.OnOperationComplete -= _operationCompleteHandler;
                _operationCompleteHandler = null;
            }
        }
    }
}
