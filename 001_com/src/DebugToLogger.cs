/*
 * Routes only debug output to the Unity console; every other level and channel method does
 * nothing. DebugCh joins the arguments with spaces and passes the last Unity object among them as
 * the log context. It clears Logger.UnityLogsToLogger for the duration of the Unity call and
 * restores the earlier value afterwards.
 */
using System;
using System.Linq;
using UnityEngine;

public class DebugToLogger : Loggable {

	public void Init() {
	}
  
  public void Log(params object[] objects) {}
  
  public void Debug(params object[] objects)
  {
    DebugCh(null, objects);
  }
  
  public void Warn(params object[] objects) {}
  public void Info(params object[] objects) {}
  public void Error(int errorCode, params object[] objects) {}
  
  public void LogCh(string channel, params object[] objects) {}

  public void DebugCh(string channel, params object[] objects)
  {
    if (Session.IsHeadless)
    {
      // This breaks, and causes an exception, due to not being on the main thread. It also breaks our own logger
      // so exclude it here.
      return;
    }
    
    // With arguments ("hit", unitA, unitB) where both are Unity objects, unitB becomes the
    // context; with none, the plain overload is used.
    var lastUnityObj = System.Linq.Enumerable.LastOrDefault(objects, o => o is UnityEngine.Object);
    var message = string.Join(" ", Array.ConvertAll(objects, o => string.Empty + o));
    var prevUnityLogsToLogger = Logger.UnityLogsToLogger;
    Logger.UnityLogsToLogger = false;
    if (lastUnityObj != null)
    {
      UnityEngine.Debug.Log(message, (UnityEngine.Object)lastUnityObj);
    }
    else
    {
      UnityEngine.Debug.Log(message);
    }
    Logger.UnityLogsToLogger = prevUnityLogsToLogger;
  }
  
  public void InfoCh(string channel, params object[] objects) {}
  public void WarnCh(string channel, params object[] objects) {}
  public void ErrorCh(string channel, int errorCode, params object[] objects) {}

}
