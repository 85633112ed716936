/*
 * Replays recorded battles in a headless TileWorld and reports the simulated result next to the
 * submitted one. Run reads the options and one mode word. It then validates a single file, serves
 * a TCP protocol (one thread per client), or serves HTTP through a table of path-prefix responders
 * on the thread pool. Validate chooses the game config for a request: a cached per-URL copy or the
 * default loaded by LoadConfig. It installs that config in the global Config.GameHandle and then
 * calls RunValidation. Over HTTP, a semaphore limits validations to maxConcurrent. Every
 * simulating world is kept in runningWorlds under a reader-writer lock, so each battle can log how
 * many run alongside it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.validator;
using JsonFx.Json;
using ProtoBuf;

/// <summary>
/// ServiceRequest turns this into an HTTP reply with StatusCode and Message, and leaves out the
/// stack trace.
/// </summary>
public class ValidatorException : System.Exception {
	public ValidatorException(int statusCode, string message, System.Exception innerException) : base(message, innerException) {
		this.StatusCode = statusCode;
	}
	public int StatusCode { get; private set; }
}

public static class BattleValidator
{
	private const int DEFAULT_PORT = 6276;
	private const string DEFAULT_HTTP = "http://+:6276/";

	private static Semaphore serviceSemaphore;

	static Dictionary<string, int> configUrlLookup;
	static Dictionary<string, int> configLookup;
	/// <summary>
	/// Holds the config that LoadConfig reads from the --config file. Validate uses it when a
	/// request names no configUrl.
	/// </summary>
	static GameConfigHandle defaultConfigHandle = new GameConfigHandle(new raksha.RakshaRoot());
	/// <summary>
	/// Keyed by the exact URL string. The code here only adds entries, so each URL is fetched once
	/// for the life of the process.
	/// </summary>
	private static Dictionary<string, GameConfig> configCache = new Dictionary<string, GameConfig>();

	static Options options = new Options();
	/// <summary>
	/// Filled by ParseOptions. maxConcurrent sizes both the HTTP semaphore and the thread-pool
	/// limits. Both timeouts are in milliseconds.
	/// </summary>
	public class Options {
		public string mode;
		public string loadConfig = "gameconfig.bytes";
		public int maxConcurrent = 8;
		public int awaitExecutorTimeoutMilliseconds = 100;
		public int lockTimeout = 100;
	}

	static readonly ReaderWriterLock runningWorldsLock = new ReaderWriterLock();
	/// <summary>
	/// Each world that is currently simulating. RunValidation adds it and removes it under the
	/// writer lock, and reads the count under the reader lock.
	/// </summary>
	static readonly List<TileWorld> runningWorlds = new List<TileWorld>();

	public static void Run(string[] args) {
		Session.InitHeadless();
		Logger.Init(new Loggable[]{ new ConsoleLogger() });
		PersistenceSerializer serializer = new PersistenceSerializer();

		Queue<string> argList = new Queue<string>(args);
		// ParseOptions consumes the options and the mode word. Whatever remains in argList is the
		// mode's own arguments, such as a filename, a port or a URI prefix.
		ParseOptions(argList);

		// loadConfig defaults to a relative file name, so the working directory shows where it
		// will be looked for.
		if (options.loadConfig != null) Console.WriteLine("Currently at " + Directory.GetCurrentDirectory());

		switch (options.mode) {
		case "file":
			if (argList.Any()) {
				LoadConfig();
				FileValidation(argList.Dequeue(), serializer);
			} else {
				Usage();
			}
			break;

        case "file-request":
            if (argList.Any()) {
                LoadConfig();
                FileValidationRequest(argList.Dequeue(), serializer);
            } else {
                Usage();
            }
            break;
        case "server-local":
		case "server-any":
			var address = options.mode == "server-local" ? IPAddress.Loopback : IPAddress.Any;
			// Convert.ToInt32 throws on a non-numeric port.
			int port = argList.Any() ? Convert.ToInt32(argList.Dequeue()) : DEFAULT_PORT;
			LoadConfig();
			// The constructor starts a foreground listener thread, which keeps the process alive
			// after Run returns.
			new BattleValidatorServer(address, port);
			break;
		case "http":
			var uriPrefix = argList.Any() ? argList.Dequeue() : DEFAULT_HTTP;
			LoadConfig();
			var shutdownEvent = new ManualResetEvent(false);
			// ServiceRequest picks the first key that the request path starts with. None of these
			// keys is a prefix of another, so a path like "/status.json/x" still reaches the
			// status responder.
			var responders = new Dictionary<string, Action<HttpListenerContext>>() {
				{ "/validate.proto", BattleValidatorHttpServer.WrapProtoResponder<ReqValidateBattle, RespValidateBattle>(ValidateRateLimited) },
				{ "/validate.json", BattleValidatorHttpServer.WrapJsonResponder<ReqValidateBattle, RespValidateBattle>(ValidateRateLimited) },
				{ "/status.json", BattleValidatorHttpServer.WrapJsonResponder<BattleValidatorHttpServer.StatusInfo>(BattleValidatorHttpServer.GetStatusInfo) },
				{ "/setThreadPoolLimits.json", LocalOnly(BattleValidatorHttpServer.WrapJsonResponder<BattleValidatorHttpServer.StatusInfo, BattleValidatorHttpServer.StatusInfo>(BattleValidatorHttpServer.SetThreads)) },
				{ "/shutdown", LocalOnly(ctx => { Console.WriteLine("Got shutdown request"); ctx.Response.StatusCode = 200; var writer = new StreamWriter(ctx.Response.OutputStream); writer.WriteLine("Shutting down"); writer.Flush(); writer.Close(); shutdownEvent.Set(); }) },
			};
			// This must exist before the server starts, since ValidateRateLimited waits on it for
			// every validate request.
			serviceSemaphore = new Semaphore(options.maxConcurrent, options.maxConcurrent);
			var server = new BattleValidatorHttpServer(uriPrefix, options, responders);
			server.Run();
			Console.WriteLine("HTTP server started on " + uriPrefix + " - waiting for shutdown");
			// The main thread blocks here until the /shutdown responder sets the event.
			shutdownEvent.WaitOne();
			Console.WriteLine("Finishing main method");
			break;
		default:
			Usage();
			break;
		}
	}

	// The gameconfig of -c/--config, loaded by the modes that validate.
	static void LoadConfig() {
		// A missing or unreadable file throws here, before any request is served.
		if (options.loadConfig != null) { defaultConfigHandle.Set(defaultConfigHandle.LoadFromFile(options.loadConfig, defaultConfigHandle.Root)); Config.GameHandle.Set(defaultConfigHandle.Data); }
	}

	private static Action<HttpListenerContext> LocalOnly(Action<HttpListenerContext> responder) {
		return ctx => {
			if (!ctx.Request.IsLocal) {
				// The 403 travels up to ServiceRequest, which writes the status and "Forbidden".
				throw new ValidatorException(403, "Forbidden", null);
			}
			responder(ctx);
		};
	}

	static void ParseOptions(Queue<string> argList) {
		bool modeDone = false;
		// Parsing stops at the first word that is not an option. That word becomes the mode.
		while (argList.Any() && !modeDone) {
			string arg = argList.Dequeue();
			switch (arg) {
			case "-c":
			case "--config":
				// Returning leaves mode unset, so Run falls to its default branch.
				if (!argList.Any()) { Usage(); return; }
				options.loadConfig = argList.Dequeue();
				break;

            case "-t":
            case "--max-concurrent":
				// UInt16.Parse accepts only 0 to 65535 and throws on anything else.
				options.maxConcurrent = UInt16.Parse(argList.Dequeue());
				break;

            case "-w":
            case "--wait-timeout":
				options.awaitExecutorTimeoutMilliseconds = UInt16.Parse(argList.Dequeue());
				break;

            case "-l":
            case "--lock-timeout":
				options.lockTimeout = Int32.Parse(argList.Dequeue());
				break;

            case "-h":
			case "--help":
				Usage();
				return;

            default:
				options.mode = arg;
				modeDone = true;
				break;
			}
		}
	}

	/// <summary>
	/// Compares a stored replay's recorded result with a fresh simulation of the same layout and
	/// titan levels. No request config is applied, so the world runs under the config from
	/// LoadConfig.
	/// </summary>
	static void FileValidation(string filename, PersistenceSerializer serializer) {
		RespReplay loadedResponse;
		using (FileStream inFile = new FileStream (filename, FileMode.Open)) {
			loadedResponse = serializer.Deserialize (inFile, null, typeof(RespReplay)) as RespReplay;
		}

		var res = RunValidation(loadedResponse.villageLayout, loadedResponse.battleResult, loadedResponse.titanLevels);
		PrintResults (loadedResponse.battleResult, res);
	}

    static void FileValidationRequest(string filename, PersistenceSerializer serializer) {
        ValidatorRequest loadedResponse;
        using (FileStream inFile = new FileStream(filename, FileMode.Open)) {
            loadedResponse = serializer.Deserialize(inFile, null, typeof(ValidatorRequest)) as ValidatorRequest;
        }

        // Goes through Validate, so a configUrl in the saved request is fetched and applied just
        // as it would be for a network request.
        var res = Validate(loadedResponse.validateBattle);
        PrintResults(loadedResponse.validateBattle.battleResult, res.battleResult);
    }

    static void Usage() {
		// {0} is the executable path, {1} the default TCP port and {2} the default HTTP prefix.
		System.Console.WriteLine(String.Format(@"
		Usages:
			{0} [options] file [filename]
			Parses a RespReplay and prints results to command line.

			{0} [options] server-local [port]
			Starts in server mode, listening locally for connections on port (default {1})

			{0} [options] server-any [port]
			Starts in server mode, listening on all addresses for connections on port (default {1})

			{0} [options] http [uri-prefix]
			Starts in http server mode (default uri-prefix {2})
			See http://msdn.microsoft.com/en-us/library/system.net.httplistener%28v=vs.110%29.aspx regarding URI Prefixes

			options:
				-c | --config [filename]
				Load fallback gameconfig from filename.

				-t | --max-concurrent 8 
				Max number of battles to run in parallel

				-l | --lock-timeout 100
				Max time to wait for locks
		"
, System.Environment.GetCommandLineArgs()[0], DEFAULT_PORT, DEFAULT_HTTP));
	}

	/// <summary>
	/// r is the submitted result and s the simulated one. They are printed in the In and Sim
	/// columns.
	/// </summary>
	static void PrintResults(BattleResultTO r, BattleResultTO s) {
		Console.WriteLine("Result     \tIn\tSim");
		Console.WriteLine("attackerWon\t" + r.attackerWon + "\t" + s.attackerWon);
		Console.WriteLine("castleDestr\t" + r.castleDestruction + "\t" + s.castleDestruction);
		Console.WriteLine("destruction\t" + r.destruction + "\t" + s.destruction);
		Console.WriteLine("raidedGoldMine\t" + r.raidedGoldMine + "\t" + s.raidedGoldMine);
		Console.WriteLine("raidedGoldStor\t" + r.raidedGoldStorage + "\t" + s.raidedGoldStorage);
	}

	private static GameConfig GetConfigFromUrl(string configUrl)
	{
		GameConfig config;
		// The lock is held during the download. Concurrent requests for any URL wait here until
		// the fetch ends, and a second request for the same URL then finds the cached copy.
		lock (configCache) {
			if (!configCache.TryGetValue (configUrl, out config)) {
				Console.WriteLine ("Fetching config from " + configUrl);
				HttpWebRequest req = WebRequest.Create (configUrl) as HttpWebRequest;
				HttpWebResponse resp = req.GetResponse () as HttpWebResponse;
				try {
					PersistenceSerializer serializer = new PersistenceSerializer ();
					Console.WriteLine ("Deserializing config");
					config = raksha.ProtoInput.FromStream<GameConfig> (resp.GetResponseStream (), new raksha.RakshaRoot ());
					Console.WriteLine ("Deserialized config");
				} finally {
					Console.WriteLine ("Closing response");
					// The response is closed even if deserialization throws. In that case nothing
					// is cached, and the next request retries.
					resp.Close ();
					Console.WriteLine ("Closed response");
				}
				configCache [configUrl] = config;
				Console.WriteLine ("Cached config version " + config.version);
			}
		}
		return config;
	}

	public static RespValidateBattle Validate(ReqValidateBattle reqValidateBattle)
	{
		// Config.GameHandle is process-wide state, replaced on every call before the simulation
		// reads it.
		Config.DropGameHandle ();
		GameConfig config;
		if (reqValidateBattle.config != null) {
			// Only a configUrl or nothing is accepted; an inline config is answered with status
			// 400.
			throw new ValidatorException (400, "An inline GameConfigTO has no reader into the game's raksha GameConfig: send configUrl or no config", null);
		} else if (!string.IsNullOrEmpty(reqValidateBattle.configUrl)) {
			config = GetConfigFromUrl (reqValidateBattle.configUrl);
		} else {
			config = defaultConfigHandle.Data;
		}
		Config.GameHandle.Set (config);

		return new RespValidateBattle {
			battleResult = RunValidation(reqValidateBattle.villageLayout, reqValidateBattle.battleResult, reqValidateBattle.defensiveTitanLevels)
		};
	}

	public static RespValidateBattle ValidateRateLimited(ReqValidateBattle reqValidateBattle)
	{
		// Waits up to awaitExecutorTimeoutMilliseconds for a slot. With 8 slots busy and the
		// default 100, a ninth request gets 429 unless one validation ends within 100 ms.
		if (serviceSemaphore.WaitOne(options.awaitExecutorTimeoutMilliseconds)) {
			try {
				return Validate(reqValidateBattle);
			} finally {
				// Released in finally, so a validation that throws still frees its slot.
				serviceSemaphore.Release();
			}
		} else {
			throw new ValidatorException(429, "All " + options.maxConcurrent +
				" executors still busy after waiting for " + options.awaitExecutorTimeoutMilliseconds, null);
		}
	}

	static void WithWorldWriterLock (Action act) {
		// ReaderWriterLock throws ApplicationException if the lock is not granted within
		// lockTimeout.
		runningWorldsLock.AcquireWriterLock (options.lockTimeout);
		try {
			act ();
		} finally {
			runningWorldsLock.ReleaseWriterLock ();
		}
	}

	static int GetRunningWorldsCount() {
		runningWorldsLock.AcquireReaderLock (options.lockTimeout);
		try {
			return runningWorlds.Count;
		} finally {
			runningWorldsLock.ReleaseReaderLock ();
		}
	}

	public static BattleResultTO RunValidation(VillageLayout villageLayout, BattleResultTO resultIn, TitanLevelsTO defensiveTitanLevels)
	{
		// We could cache these worlds but resetting a world to its initial state is really complex,
		// we would have to reset all world serializables, tile bodies, AI fields, etc, etc.
		ReplayWorldSetup replayWorldSetup = new ReplayWorldSetup (villageLayout, resultIn);
		replayWorldSetup.SetOverrideDefenderTitanLevels (defensiveTitanLevels);
		TileWorld tileWorld = new TileWorld (replayWorldSetup);
		try {
			WithWorldWriterLock (() => runningWorlds.Add (tileWorld));
			tileWorld.Paused = false;
			var bd = tileWorld.FindComponent<BattleDirector> ();
			// Starting at -1 makes the first pass always log the count, and after that it is
			// logged only when the count changes.
			var progressReportedRunningWorldsCount = -1;
			while (bd.Stage != BattleDirectorStage.Finished) {
				var runningWorldsCount = GetRunningWorldsCount ();
				if (runningWorldsCount != progressReportedRunningWorldsCount) {
					tileWorld.WorldSession.RecordInteractionLog ("RC:" + runningWorldsCount + " PRC:" + progressReportedRunningWorldsCount);
					progressReportedRunningWorldsCount = runningWorldsCount;
				}
				// Each tick advances the simulation by 1/15 of a second until the BattleDirector
				// reports Finished.
				tileWorld.Tick (0.06666667f);
			}

			return replayWorldSetup.PopulateToBattleResult (tileWorld);			

		} finally {
			// Runs whether the simulation finishes or throws, so the count never keeps a dead
			// world.
			WithWorldWriterLock (() => runningWorlds.Remove (tileWorld));
		}
	}

	/// <summary>
	/// Simulates the battle and logs the comparison. Only the first mismatch is named, checked in
	/// this order: win, raided mine gold, raided storage gold, debug info.
	/// </summary>
	public static string ReportResult(VillageLayout villageLayout, BattleResultTO battleResult, TitanLevelsTO defensiveTitanLevels)
	{
		BattleResultTO result = RunValidation (villageLayout, battleResult, defensiveTitanLevels);

		string resultStr = "Battle Report\tIn\tSim\n" +
			"attackerWon\t" + battleResult.attackerWon + "\t" + result.attackerWon + "\n" +
			"castleDestr\t" + battleResult.castleDestruction + "\t" + result.castleDestruction + "\n" +
			"destruction\t" + battleResult.destruction + "\t" + result.destruction + "\n" +
			"raidedGoldMine\t" + battleResult.raidedGoldMine + "\t" + result.raidedGoldMine + "\n" +
			"raidedGoldStor\t" + battleResult.raidedGoldStorage + "\t" + result.raidedGoldStorage + "\n" +
			"In debugInfo\t" + battleResult.debugInfo + "\n" +
			"Sim debugInfo\t" + result.debugInfo;

		if (battleResult.attackerWon != result.attackerWon) {
			Logger.ErrorCh ("batval", 56, "Win did not match. " + resultStr);
		} else if (battleResult.raidedGoldMine != result.raidedGoldMine) {
			Logger.ErrorCh ("batval", 56, "Raided from mine did not match. " + resultStr);
		} else if (battleResult.raidedGoldStorage != result.raidedGoldStorage) {
			Logger.ErrorCh ("batval", 56, "Raided from storage did not match. " + resultStr);
		} else if (!string.IsNullOrEmpty(battleResult.debugInfo) &&
			!string.IsNullOrEmpty(result.debugInfo) &&
			!WorldSession.StripNonDeterministicLog(battleResult.debugInfo).Equals (WorldSession.StripNonDeterministicLog(result.debugInfo))) {
			Logger.ErrorCh ("batval", 56, "Debug info did not match. " + resultStr);
		} else {
			Logger.InfoCh ("batval", resultStr);
		}

		return resultStr;
	}
}

public class BattleValidatorHttpServer
{
    readonly HttpListener _listener = new HttpListener();
    readonly Dictionary<string, Action<HttpListenerContext>> responders = new Dictionary<string, Action<HttpListenerContext>>();

	private BattleValidator.Options options;

    public BattleValidatorHttpServer(string prefix, BattleValidator.Options options, Dictionary<string, Action<HttpListenerContext>> responders) {
		if (!HttpListener.IsSupported){
			throw new NotSupportedException("HttpListener is not supported!");
		}

		this.options = options;
		this.responders = responders;
		_listener.Prefixes.Add(prefix.TrimEnd('/') + "/");
		_listener.Start();
    }

	/// <summary>
	/// Wraps a typed handler as an HttpListenerContext handler that reads and writes
	/// PersistenceSerializer bodies. A body that cannot be read gets 400 with the full exception
	/// text. Exceptions from the handler itself travel to ServiceRequest.
	/// </summary>
	public static Action<HttpListenerContext> WrapProtoResponder<I, O>(Func<I, O> responder)
	{
		return ctx => {
			PersistenceSerializer serializer = new PersistenceSerializer ();
			I requestObj;
			try {
				requestObj = (I)serializer.Deserialize (ctx.Request.InputStream, null, typeof(I));
			} catch (Exception e) {
				WriteError (ctx, e, 400, true);
				return;
			}
			O responseObj = responder (requestObj);
			// Content type and status are set before the body, because the headers go out with the
			// first write.
			ctx.Response.ContentType = "application/octet-stream";
			ctx.Response.StatusCode = 200;
			serializer.Serialize (ctx.Response.OutputStream, responseObj);
		};
	}

	static void WriteError(HttpListenerContext ctx, Exception e, int statusCode, bool fullStack) {
        try {
            ctx.Response.StatusCode = statusCode;
            ctx.Response.ContentType = "text/plain";
            // Disposing the writer also closes the response stream. Any failure here, for example
            // after the headers were already sent, goes to stderr only.
            using (StreamWriter writer = new StreamWriter(ctx.Response.OutputStream)) {
				writer.WriteLine(fullStack ? e.ToString() : e.Message);
            }
        } catch (Exception ex) {
            Console.Error.WriteLine("Error writing error:\n" + ex + "\nOriginally:\n" + e);
        }
    }

	/// <summary>
	/// Same as WrapProtoResponder, but the request and response bodies are JSON.
	/// </summary>
	public static Action<HttpListenerContext> WrapJsonResponder<I, O>(Func<I, O> responder)
	{
		return ctx => {
			I requestObj;
			try {
				var reader = new JsonReader(ctx.Request.InputStream);
				requestObj = (I) reader.Deserialize<I>();
			} catch (Exception e) {
                WriteError(ctx, e, 400, true);
				return;
			}
			O responseObj = responder (requestObj);
			ctx.Response.ContentType = "application/json";
			ctx.Response.StatusCode = 200;
            var writer = new JsonWriter(ctx.Response.OutputStream);
			writer.Write (responseObj);
		};
	}

	/// <summary>
	/// For endpoints that take no request body, such as /status.json.
	/// </summary>
	public static Action<HttpListenerContext> WrapJsonResponder<O>(Func<O> responder)
	{
		return ctx => {
			using (var writer = new JsonWriter(ctx.Response.OutputStream)) {
				var responseObj = responder ();
				writer.Write (responseObj);
				ctx.Response.StatusCode = 200;
			}
		};
	}

	public void Run()
	{
		// With maxConcurrent 8, this sets the minimum to 8 worker and 16 completion-port threads
		// and the maximum to 32 and 40.
		var numThreads = options.maxConcurrent;
		ThreadPool.SetMinThreads (numThreads, numThreads * 2);
		ThreadPool.SetMaxThreads (numThreads * 4, numThreads * 5);
		ThreadPool.QueueUserWorkItem(o =>
		{
			Console.WriteLine("Webserver running...");
			try
			{
				while (_listener.IsListening)
				{

					// GetContext blocks until a request arrives. Each context is handed to its own
					// work item, so the accept loop keeps running while requests are served.
					HttpListenerContext ctx = _listener.GetContext();
					ThreadPool.QueueUserWorkItem(c =>
					{
						ServiceRequest(c as HttpListenerContext);
					}, ctx);
				}
			}
			catch (Exception ex)
			{
				// GetContext throws once the listener stops, and the loop ends here.
				Console.Error.WriteLine("Error starting up: " + ex);
			}
			Console.WriteLine("Webserver finishing");
		});
	}

	void ServiceRequest(HttpListenerContext ctx)
	{
		try
		{
			bool handled = false;
			foreach (var responder in this.responders)
			{
				if (ctx.Request.Url.LocalPath.StartsWith(responder.Key))
				{
					handled = true;
					responder.Value(ctx);
					break;
				}
			}
			if (!handled) {
				// Thrown so that the catch below answers 404 with just the message.
				throw new ValidatorException(404, "No valid prefix found for " + ctx.Request.Url.LocalPath, null);
			}
		}
        catch (ValidatorException ve) {
            WriteError(ctx, ve, ve.StatusCode, false);
        }
		catch (Exception e)
		{
			// Any other exception is answered with 500 and the full exception text.
			WriteError(ctx, e, 500, true);
		}
		finally
		{
			try
			{
				// Closing the stream ends the response. The error is ignored because WriteError
				// may already have closed it.
				ctx.Response.OutputStream.Close();
			}
			catch
			{
				// ignored
			}
		}
	}

    public class StatusInfo {
        public string appVersion = "1.19.0.7755";
        public int minWorkerThreads;
        public int minCompletionPortThreads;
        public int maxWorkerThreads;
        public int maxCompletionPortThreads;

        /// <summary>
        /// Takes a snapshot of the current thread-pool limits.
        /// </summary>
        public StatusInfo() {
            Update();
        }

        internal void Update() {
            ThreadPool.GetMinThreads(out minWorkerThreads, out minCompletionPortThreads);
            ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxCompletionPortThreads);
        }
    }

	public static StatusInfo GetStatusInfo() {
		return new StatusInfo();
	}

    public static StatusInfo SetThreads(StatusInfo statusInfo) {
        // Either call returns false and keeps the old limits when the values are rejected. The
        // fresh snapshot returned below shows what the pool actually uses.
        ThreadPool.SetMinThreads(statusInfo.minWorkerThreads, statusInfo.minCompletionPortThreads);
        ThreadPool.SetMaxThreads(statusInfo.maxWorkerThreads, statusInfo.maxCompletionPortThreads);
		return new StatusInfo();
	}

	public void Stop() {
        _listener.Stop();
        _listener.Close();
    }
}

public class BattleValidatorServer {
	private TcpListener tcpListener;
	private Thread listenThread;

	public BattleValidatorServer(IPAddress address, int port)
	{
		this.tcpListener = new TcpListener(address, port);
		this.listenThread = new Thread(ListenForClients);
		this.listenThread.Start();
	}

	private void ListenForClients()
	{
		this.tcpListener.Start();

		Logger.Info ("BattleValidatorServer listening for clients on " + this.tcpListener.LocalEndpoint);

		while (true)
		{
			//blocks until a client has connected to the server
			TcpClient client = this.tcpListener.AcceptTcpClient();

			//create a thread to handle communication 
			//with connected client
			Thread clientThread = new Thread(HandleClientComm);
			clientThread.Start(client);
        }
	}

	/// <summary>
	/// Serves one client until it disconnects or sends something that cannot be handled. Each
	/// request runs Validate directly, so the HTTP semaphore does not apply here.
	/// </summary>
	private void HandleClientComm(object client)
	{
		TcpClient tcpClient = (TcpClient)client;

		using (NetworkStream clientStream = tcpClient.GetStream()) {

            PersistenceSerializer serializer = new PersistenceSerializer ();

            while (true) {
                bool closed = false;
                while (!clientStream.DataAvailable) {
                    // A socket that polls readable with nothing available means the peer has
                    // closed. Otherwise the loop checks again every 50 ms.
                    if (tcpClient.Client.Poll(0, SelectMode.SelectRead) && tcpClient.Client.Available == 0) {
                        closed = true;
                        break;
                    }
                    Thread.Sleep(50);
                }
                if (closed) {
                    break;
                }

                ValidatorRequest loadedResponse;
                try {
                    loadedResponse = serializer.Deserialize (clientStream, null, typeof(ValidatorRequest)) as ValidatorRequest;
                } catch (Exception e) {
                    Logger.Error (-1, "Error reading from stream: ", e);
                    // A read or validation error ends the connection instead of sending a reply.
                    break;
                }

                ValidatorResponse responseObject = new ValidatorResponse ();

                if (loadedResponse.type == ValidatorReqRepType.ValidateBattle) {
                    try {
                        responseObject.validateBattle = BattleValidator.Validate(loadedResponse.validateBattle);
                    } catch (Exception e) {
                        Logger.Error (-1, "Error validating battle: ", e);
                        break;
                    }

                    serializer.Serialize (clientStream, responseObject);
                } else {
                    // Other request types are logged, and no reply is written for them.
                    Logger.Warn ("Unknown request: " + loadedResponse.type);
                }

                clientStream.Flush ();
            }
        }

        // The stream has already been disposed, and closing the client frees the socket.
        tcpClient.Close ();
    }
}
