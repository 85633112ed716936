// Stand-in for the JBConsole in-game debug console (one for the run, kept across scene loads): it keeps its menu entries
// and visibility and records the engine's log lines; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class JBConsole : MonoBehaviour
{
	static JBConsole _instance;

	public static JBConsole instance { get { return _instance; } }

	public static bool Exists { get { return _instance != null; } }

	/// <summary>Menu entries by their slash-separated path.</summary>
	readonly Dictionary<string, Action> menu = new Dictionary<string, Action>();

	public bool Visible { get; set; }

	/// <summary>The paths of the menu entries added.</summary>
	public ICollection<string> Menus { get { return menu.Keys; } }

	// One console for the whole run, kept across scene loads; a later scene's copy removes itself.
	void Awake()
	{
		if (_instance != null)
		{
			Destroy(gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(gameObject);
		JBLogger.instance.Start();
	}

	void OnDestroy()
	{
		if (_instance == this) _instance = null;
	}

	/// <summary>Adds (or replaces) a menu entry; without a console there is no menu and nothing is added.</summary>
	public static void AddMenu(string name, Action callback)
	{
		if (_instance == null || string.IsNullOrEmpty(name)) return;
		_instance.menu[name] = callback;
	}

	public T RegisterPlugin<T>() where T : Component
	{
		T comp = GetComponent<T>();
		if (comp == null) comp = gameObject.AddComponent<T>();
		return comp;
	}
}

/// <summary>One recorded log line.</summary>
public class ConsoleLog
{
	public DateTime Time;
	public ConsoleLevel level;
	public string channel;
	public string message;
}

/// <summary>Keeps the latest log lines the engine reports, for the console and for error reports.</summary>
public class JBLogger
{
	const int MaxLogs = 500;

	static JBLogger _instance;

	public static JBLogger instance
	{
		get
		{
			if (_instance == null) _instance = new JBLogger();
			return _instance;
		}
	}

	readonly List<ConsoleLog> logs = new List<ConsoleLog>();
	bool started;

	public List<ConsoleLog> Logs { get { return logs; } }

	internal void Start()
	{
		if (started) return;
		started = true;
		Application.logMessageReceived += OnLog;
	}

	void OnLog(string condition, string stackTrace, LogType type)
	{
		ConsoleLevel level = type == LogType.Log ? ConsoleLevel.Info
			: type == LogType.Warning ? ConsoleLevel.Warn
			: type == LogType.Exception ? ConsoleLevel.Fatal
			: ConsoleLevel.Error;
		lock (logs)
		{
			logs.Add(new ConsoleLog { Time = DateTime.Now, level = level, channel = null, message = condition });
			if (logs.Count > MaxLogs) logs.RemoveRange(0, logs.Count - MaxLogs);
		}
		if (level >= ConsoleLevel.Error && JBConsoleLogger.ShowConsoleOnError && JBConsole.Exists)
			JBConsole.instance.Visible = true;
	}
}

public static class JBConsoleLogger
{
	/// <summary>Opens the console when an error is logged.</summary>
	public static bool ShowConsoleOnError = true;
}

/// <summary>Guards the console behind a password; with no way to type one, it is never accepted.</summary>
public class JBPasswordEntry : MonoBehaviour
{
	public bool Accepted { get; private set; }
}
