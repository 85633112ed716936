/*
 * Ships error reports as newline-terminated JSON over TCP to a Logstash server. ErrorCh filters
 * and de-duplicates errors, and SendMessageWithJBLog appends the buffered JBLogger history.
 * ReportLog adds session and device fields, and Enqueue serializes the event, queues it and saves
 * it to a crash log file. TrySend writes one queued buffer at a time with BeginWrite, and
 * OnLogSent deletes the crash log and calls TrySend for the next buffer. The constructor queues
 * any crash log left by an earlier run, so an unsent report is retried on the next start.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;


public class LogstashLogger : Loggable
{
  public int ServerPort = 9999;
  public string ServerHostname = "127.0.0.1";
  
  private static LogstashLogger _instance;
  /// <summary>
  /// Lazily creates the one instance; the private constructor makes this the only way to obtain a
  /// logger.
  /// </summary>
  public static LogstashLogger Instance {
    get {
      if (_instance == null) {
        _instance = new LogstashLogger();
      }
      return _instance;
    }
  }
  
  /// <summary>
  /// Null or empty ids are ignored, so the last real id keeps being reported in the lastBattleId
  /// field.
  /// </summary>
  public static void SetLastBattleId(string battleId)
  {
    if (!string.IsNullOrEmpty(battleId))
    {
      lastBattleId = battleId;
    }
  }

  private Queue<byte[]> queuedMessages = new Queue<byte[]>();
  private TcpClient sock;
  private Stream stream;
  private bool locked;
  private string crashlogFile;

  private const string CRASH_LOG_FILE = "crashlog/crashlog.bytes";

  /// <summary>
  /// The saved file holds bytes that Enqueue already serialized and ended with a newline, so it is
  /// queued as-is, ahead of any new message.
  /// </summary>
  private LogstashLogger()
  {
    try
    {
      var crashlog = GetCrashLogFilename();
      if (System.IO.File.Exists(crashlog))
      {
        byte[] buf = System.IO.File.ReadAllBytes(crashlog);
        lock(queuedMessages)
        {
          queuedMessages.Enqueue(buf);
        }
      }
    }
    catch (Exception e)
    {
      Console.WriteLine("Failed to reload old crashlog: " + e);
    }
  }
  
  /// <summary>
  /// When false, ErrorCh drops every error before formatting it.
  /// </summary>
  public static bool SendOnError = true;

  static string lastBattleId = null;

  /// <summary>
  /// Each JBLogger entry becomes a line of round-trip timestamp, optional channel and message. If
  /// reading the entries throws, the exception text is appended instead and the report is still
  /// sent.
  /// </summary>
  public void SendMessageWithJBLog(string messageStr, Dictionary<string, string> fields = null) {
    if (JBLogger.instance != null && JBLogger.instance.Logs != null) {
    var sb = new StringBuilder();
    try {
      foreach (var log in JBLogger.instance.Logs) {
        sb.Append("\n" + log.Time.ToString("O") + (string.IsNullOrEmpty(log.channel) ? " " : " " + log.channel + " ") + log.message);
      }
      messageStr = messageStr + sb.ToString();
    } catch (Exception e) {
      messageStr = messageStr + "Failed to add log messages: " + e;
    }
    }
    ReportLog(messageStr, fields);
  }
  
  public void ReportLog(string message, Dictionary<string, string> fields)
  {
    // AddStandardFields uses Dictionary.Add, so a caller field named like a standard one, such as
    // "environment", makes it throw an ArgumentException.
    if (fields == null) fields = new Dictionary<string, string>();
    AddStandardFields(fields);
    Enqueue(message, fields);
    TrySend();
  }

  private string GetCrashLogFilename()
  {
    if (crashlogFile == null) {
      crashlogFile = System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, CRASH_LOG_FILE);
      System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(crashlogFile));
    }
    return crashlogFile;
  }
  
  private void Enqueue(string messageStr, Dictionary<string, string> fields)
  {
    byte[] buf = null;
    try
    {
          // Produces one JSON object per line, {"@message": ..., "@fields": {...}}, the trailing
          // newline separating events on the stream.
          var extendedFields = new Dictionary<string, object>();
          extendedFields.Add("@message", messageStr);
          extendedFields.Add("@fields", fields);
          string jsonString = JsonFx.Json.JsonWriter.Serialize(extendedFields);
          buf = System.Text.Encoding.UTF8.GetBytes(jsonString + "\n");
      lock(queuedMessages)
      {
        queuedMessages.Enqueue(buf);
      }
    }
    catch (Exception e)
    {
      UnityEngine.Debug.LogWarning("Failed to serialize log message: " + e);
      return;
    }
    try
    {
      string crashlog = GetCrashLogFilename();
      // Overwrites the file with only this newest event, so at most one unsent message survives a
      // restart.
      System.IO.File.WriteAllBytes(crashlog, buf);
    }
    catch (Exception e)
    {
      UnityEngine.Debug.LogWarning("Failed to save crashlog: " + e);
    }
  }

  void TrySend()
  {
    // The completion callback runs on a pool thread, so the queue and the flag are read and
    // changed only under the queue's lock.
    lock(queuedMessages)
    {
      try
      {
        // locked allows only one BeginWrite in flight; OnLogSent clears it and sends the next item,
        // and a send that throws clears it below.
        if (!locked)
        {
          if (queuedMessages.Count > 0)
          {
            EnsureInited();
            locked = true;
            var buf = queuedMessages.Dequeue();
            Logger.Log("Dispatching " + buf.Length + " bytes to logstash");
            stream.BeginWrite(buf, 0, buf.Length, OnLogSent, null);
          }
          else
          {
            // An empty queue with no write in flight closes the socket; the next send reconnects
            // through EnsureInited.
            CloseConnection();
          }
        }
      }
      catch (Exception e)
      {
        UnityEngine.Debug.LogWarning("Failed to send Logstash event: " + e);
        locked = false;
        CloseConnection();
      }
    }
  }

  /// <summary>
  /// EndWrite rethrows any error from the asynchronous write, which closes the connection. Either
  /// way the flag is cleared and TrySend starts the next buffer or closes the idle socket.
  /// </summary>
  private void OnLogSent(IAsyncResult ar)
  {
    Logger.Log("Log sent. completed=" + ar.IsCompleted);
    try
    {
      stream.EndWrite(ar);
      // Deletes the saved copy after any write succeeds, even if this write was not the newest
      // message.
      var crashlog = GetCrashLogFilename();
      if (System.IO.File.Exists(crashlog))
      {
        System.IO.File.Delete(crashlog);
      }
    }
    catch (Exception e)
    {
      UnityEngine.Debug.LogWarning("Failed to send Logstash event: " + e);
      CloseConnection();
    }
    lock(queuedMessages)
    {
      locked = false;
    }
    TrySend();
  }

  private void EnsureInited()
  {
    try {
      // Reconnects when there is no socket or it has dropped. Connection errors are only logged,
      // leaving the old stream in place, so the following BeginWrite fails into TrySend's catch.
      if (sock == null || sock.Client == null || !sock.Connected)
      {
        sock = new TcpClient(ServerHostname, ServerPort);
        stream = sock.GetStream();
      }
    } catch (Exception e) {
      UnityEngine.Debug.LogWarning("Failed to init logstash: " + e);
    }
  }
  
  public void CloseConnection()
  {
    try {
      if (sock != null)
      {
        sock.Close();
      }
    } catch (Exception) {
    }
  }

  private void AddStandardFields(Dictionary<string, string> fields)
  {
    // Each getter runs at once inside try. A field whose source throws is recorded as "ERROR: "
    // plus the message, and a null value as "NULL", so one bad source never stops the report.
    Action<string, Func<string>> add = (name, get) => {
        string valueRaw;
        try {
          valueRaw = get();
          if (valueRaw == null)
          {
            valueRaw = "NULL";
          }
        } catch (Exception e) {
            valueRaw = "ERROR: " + e.Message;
        }
        fields.Add(name, valueRaw);
    };

    add("environment", () => AppConfig.Selected().logEnv);
    if (Config.GameHandle.HasData)
    {
      add("cmsVersion", () => Config.Shared.version);
    }
    if (Config.LangHandle.HasData)
    {
      add("langVersion", () => Config.LangConfig.version);
    }
    add("clientVersion", () => "1.19.0.7755");
    if (Session.Exists)
    {
      UserProfile up = Session.Instance.Profile;
      if (up != null)
      {
        fields.Add("sessionStatus", "has profile");
        add("clide", () => up.Clide);
        add("name", () => up.Name);
        add("castleLevel", () => up.CastleLevel.ToString());
        if (up.Resources != null) {
          // One field per resource type, named "resource" followed by the dictionary key.
          foreach (var resource in up.Resources.ResourcesByType) {
            add("resource" + resource.Key, () => resource.Value.ToString());
          }
        }
      } else {
        fields.Add("sessionStatus", "no profile");
      }
    } else {
      fields.Add("sessionStatus", "no session");
    }

    add("clientDate", () => System.DateTime.Now.ToString("O"));
    add("clientUtcDate", () => System.DateTime.UtcNow.ToString("O"));
    add("clientServerTime", () => ServerTime.Instance.GetCurrentTime().ToString("O"));
    add("clientServerTimeOffset", () => ServerTime.Instance.serverTimeMsOffset.ToString());

    add("deviceType", () => string.Empty + SystemInfo.deviceType);
    add("deviceModel", () => WolfDevice.Model);
    add("deviceName", () => SystemInfo.deviceName);
    add("deviceOS", () => SystemInfo.operatingSystem);
    add("graphicsDeviceID", () => string.Empty + SystemInfo.graphicsDeviceID);
    add("graphicsDeviceName", () => SystemInfo.graphicsDeviceName);
    add("graphicsDeviceVendor", () => SystemInfo.graphicsDeviceVendor);
    add("graphicsDeviceVendorID", () => string.Empty + SystemInfo.graphicsDeviceVendorID);
    add("systemMemorySize", () => string.Empty + SystemInfo.systemMemorySize);
    add("graphicsMemorySize", () => string.Empty + SystemInfo.graphicsMemorySize);
    if (lastBattleId != null)
    {
      add("lastBattleId", () => lastBattleId);
    }
    // Network fields go last; if the session or network is unavailable, the exception is stored as
    // networkStatus instead.
    try {
      Session.Instance.Network.AddLogFields(fields);
    } catch (Exception e) {
      fields.Add("networkStatus", "Error: " + e);
    }
  }

  public void Init() {
    UnityEngine.Debug.LogWarning("Initializing LogstashLogger");
  }

  public void Log(params object[] objects) {
  }

  public void Debug(params object[] objects) {
  }

  public void Warn(params object[] objects) {
  }
  public void Info(params object[] objects) {
  }
  
  public void Error(int errorCode, params object[] objects) 
  {
    ErrorCh(null, errorCode, objects);
  }

  public void LogCh(string channel, params object[] objects) {
  }

  public void DebugCh(string channel, params object[] objects) {
  }

  public void InfoCh(string channel, params object[] objects) {
  }

  public void WarnCh(string channel, params object[] objects) {
  }
  
  /// <summary>
  /// Static, so the duplicate check in ErrorCh spans all instances and holds until a different code
  /// arrives.
  /// </summary>
  public static int LastErrorCode { get; private set; }


  public void ErrorCh(string channel, int errorCode, params object[] objects)
  {
    if (!SendOnError)
    {
      return;
    }
    
    var message = string.Join(" ", Array.ConvertAll(objects, o => string.Empty + o));

    if (WolfLogging.IsIgnoredError(message))
    {
      return;
    }

    // A code of -1 means none was given, so one is derived by hashing the message text.
    errorCode = errorCode != -1 ? errorCode : Logger.CreateErrorHash(message);
    
    if (WolfLogging.IsIgnoredErrorCode(errorCode))
    {
      return;
    }
    
    // Only consecutive repeats are dropped: codes 5, 5, 7, 5 send the first 5, the 7 and the last
    // 5.
    if (LastErrorCode == errorCode)
    {
      return;
    }
    LastErrorCode = errorCode;

    var level = "error";
    // Codes of 900000000 and above, or -1, are downgraded to warn when the message is classed as
    // an app integrity, write or hardware error; codes 59 and 52 are always warn.
    if ((errorCode == -1 ||
            errorCode >= 900000000)
         && (WolfLogging.IsAppIntegrityError(message)
              || WolfLogging.IsWriteError(message)
              || WolfLogging.IsHardwareError(message)))
    {
      level = "warn";
    }
    else if (errorCode == 59 || errorCode == 52)
    {
      level = "warn";
    }

    var fields = new Dictionary<string, string> {
      { "errorCode", errorCode.ToString() },
      { "errorLevel", level }
    };

    if (channel != null)
    {
      fields["channel"] = channel;
    }

    // The blank line separates the error text from the log history appended after it.
    SendMessageWithJBLog(message + "\n\n", fields);
  }
}
