using System;
using System.Text;
using log4net;
using log4net.Config;
using log4net.Repository.Hierarchy;
using log4net.Core;
using log4net.Appender;
using log4net.Layout;
public static class LorvilioLogger
{
    private static string _header = "";
    private static bool _isSetupOk = false;
    private static ILog _log4netLogger;
    public static void Setup(string header)
    {
        _header = header;
        // The header is stored before this check, but GetLogger names its logger at first use, so
        // later headers don't rename it.
        if (_isSetupOk) return;
        // Only the first call adds the appender; repeated calls would otherwise add duplicates and
        // write every line twice.
        _isSetupOk = true;
        Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
        // LAYOUT
        log4net.Layout.PatternLayout patternLayout = new PatternLayout();
        // The trexdate property is filled in just before each write by
        // SetLorvilioLogDateCustomProperty.
        patternLayout.ConversionPattern = "%property{trexdate} [%thread] %-5level %logger - %message%newline";
        patternLayout.ActivateOptions();
        // APPLICATION LOGGER
        log4net.Appender.RollingFileAppender tracer = new RollingFileAppender();
        tracer.LockingModel = new FileAppender.MinimalLock();
        tracer.AppendToFile = true; // keep appending to the existing log file on every start
        tracer.File = "Logs//YKEventLog.txt";
        tracer.Layout = patternLayout;
        // Rolling by size keeps at most ten 10MB backups plus the current file, about 110MB in
        // total.
        tracer.MaxSizeRollBackups = 10;
        tracer.MaximumFileSize = "10MB";
        tracer.RollingStyle = RollingFileAppender.RollingMode.Size;
        tracer.StaticLogFileName = true;
        tracer.LockingModel = new log4net.Appender.FileAppender.MinimalLock(); // fix for Log error: Unable to acquire lock on file EventLog.txt. The process cannot access the file because it is being used by another process.
        tracer.ActivateOptions();
        tracer.Encoding = Encoding.UTF8;
        hierarchy.Root.AddAppender(tracer);
        // Info level drops Debug messages.
        hierarchy.Root.Level = Level.Info;
        hierarchy.Configured = true;
    }
    public static ILog GetLogger()
    {
        if (_log4netLogger == null)
        {
            XmlConfigurator.Configure();
            _log4netLogger = LogManager.GetLogger(_header);
        }
        return _log4netLogger;
    }
    
    /// <summary>
    /// <para>This function returns the current date/time as a 'DateTime' object with zero in the milisecond place.</para>
    /// <para>Exp: '14.05.2015 09:50:56,057' is converted to '14.05.2015 09:50:56,000'.</para>
    /// </summary>
    /// <returns>Returns the current DateTime with zero value in the millisecond place</returns>
    public static DateTime GetDateTime()
    {
        DateTime time_stamp = DateTime.Now; //eg:2015-05-14 09:50:56,057
        return time_stamp.AddMilliseconds(time_stamp.Millisecond * -1);
    }
    private static void SetLorvilioLogDateCustomProperty()
    {
        // The property is process-wide, so it is set again right before every log call.
        log4net.GlobalContext.Properties["trexdate"] = LorvilioLogger.GetDateTime().ToString("dd-MM-yyyy HH:mm:ss");
    }
    public static void Info(object msg)
    {
        SetLorvilioLogDateCustomProperty();
        GetLogger().Info(msg);
    }
    public static void Warn(object msg)
    {
        SetLorvilioLogDateCustomProperty();
        GetLogger().Warn(msg);
    }
    public static void Error(object msg)
    {
        SetLorvilioLogDateCustomProperty();
        GetLogger().Error(msg);
    }
    public static void Error(object msg, Exception ex)
    {
        SetLorvilioLogDateCustomProperty();
        GetLogger().Error(msg, ex);
    }
    public static void Error(Exception ex)
    {
        SetLorvilioLogDateCustomProperty();
        // The empty message leaves only the exception in the entry.
        GetLogger().Error("", ex);
    }
}
