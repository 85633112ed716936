/*
 * Runs one network simulation on a background thread, using a random scenario and host from
 * Config.Shared.networkTests. The result comes back to Unity's main thread through the shared
 * result field, which Update checks every frame. Update attaches fresh network information and
 * posts the serialized result as JSON to the chosen host's result URL. It then either starts
 * another run (looped) or destroys the game object. The throttled entry point keeps a PlayerPrefs
 * counter so that tests are skipped when they have run often recently.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using comms;
using JsonFx.Json;
using System.Collections.Generic;
using Wolf;

public class NetworkTester : MonoBehaviour, INetTestLoggable, NetTestInfoProvider
{
    private const string LogChannel = "Nettest";

    /// <summary>
    /// Seeded from the current Unix time in seconds, so runs started in different seconds pick
    /// different scenarios and hosts.
    /// </summary>
    private SARandom random = new SARandom(new[] { DateUtils.DateTimeToUnixMSTimestampSeconds(DateTime.Now) });
    private NetworkSimulator simulator;

    private NetworkInformation netInfo;

    /// <summary>
    /// Set by the simulation callback on another thread, then read and cleared by Update on the
    /// main thread.
    /// </summary>
    private SimulationResult result;
    private string clide;
    private string resultUrl;
    private bool looped;

    void Awake()
    {
        refreshNetInfo();
    }

    private void Update()
    {
        if (result != null)
        {

            // Network info is refreshed here on the main thread, so the posted result carries the
            // state at completion rather than at start.
            result.netInfo = refreshNetInfo();

            // Posting needs a simulator that OnApplicationPause has not aborted and cleared.
            if (simulator != null)
            {
                StartCoroutine(Post(Encoding.ASCII.GetBytes(JsonWriter.Serialize(result.AsDictionary()))));
                simulator = null;
            }

            result = null;

            // Looped runs start again with the same clide and keep the game object; single runs
            // remove it once the result is handled.
            if (looped)
            {
                RunTestThreaded(clide, looped);
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }

    public virtual IEnumerator Post(byte[] encodedData)
    {
        var requestHeaders = new Dictionary<string, string>()
        {
            {"Content-Type", "application/json; charset=utf-8"}
        };
        var www = new UnityEngine.WWW(resultUrl, encodedData, requestHeaders);
        yield return www;
    }

    void OnApplicationPause(bool paused)
    {
        if (simulator != null)
        {
            // Clearing the simulator after the abort means a result that arrives later is dropped
            // by Update instead of posted.
            simulator.AbortTest();
            simulator = null;
        }
    }

    public void RunTestThreadedWithThrottling(string clide)
    {
        // With a threshold of 20 and a fresh counter, three calls run (0, 10 and 20 pass the
        // check, leaving 30). The next ten calls are skipped, each lowering the counter by one,
        // until 20 allows a run again.
        int t = PlayerPrefs.GetInt("NET-TEST", 0);
        int thresholdLimit = (int)Config.Shared.networkTests.thresholdLimit;

        if (t > thresholdLimit)
        {
            PlayerPrefs.SetInt("NET-TEST", t - 1);
            Destroy(gameObject);
            return;
        }

        PlayerPrefs.SetInt("NET-TEST", t + 10);
        RunTestThreaded(clide);
    }

    public void RunTestThreaded(string clide, bool looped = false)
    {
        this.looped = looped;
        this.clide = clide;
        // Run executes on a new thread, and its outcome reaches the main thread only through the
        // result field read by Update.
        new Thread(Run).Start();
    }

    private void Run()
    {
        try
        {
            // With no scenarios or no hosts, the thread ends without setting result, so Update
            // neither posts nor destroys anything.
            if (Config.Shared.networkTests.scenarios.Length == 0 ||
                Config.Shared.networkTests.hosts.Length == 0)
                return;

            var scenario = random.PickOne(Config.Shared.networkTests.scenarios);

            // Hosts are first narrowed to those whose target matches the SIM country code captured
            // in netInfo.
            var hosts = Config.Shared.networkTests.hosts.Where(networkHost => networkHost.isoSimCodeTarget == netInfo.networkSimIsoCode).ToArray();

            // If none match, or when random.GetFloat() returns below 0.1, the full host list is
            // used instead.
            if (!hosts.Any() || random.GetFloat() < 0.1f)
            {
                hosts = Config.Shared.networkTests.hosts;
            }

            var host = random.PickOne(hosts);

            simulator = new NetworkSimulator();
            var request = new SimulationRequest();

            request.connectionType = scenario.connectionType;
            // The port follows the scenario: tcpPort for "tcp", udpPort for any other connection
            // type.
            request.targetport = (int)(scenario.connectionType == "tcp" ? host.tcpPort : host.udpPort);
            request.targetHost = host.hostname;
            request.sendCount = (int)scenario.sendCount;
            request.sendDelay = (int)scenario.sendInterval;
            request.sendSizeBytes = (int)scenario.sendSize;
            request.receiveSizeBytes = (int)scenario.receiveSize;
            request.testName = scenario.name;
            request.sessionId = clide;

            //need to compensate for DST 
            request.utcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalHours;

            // Kept for Post, so the result goes to the host that was tested.
            resultUrl = host.resultUrl;
            // The callback only stores the result; posting and looping happen later in Update.
            simulator.runSimulation(this, this, request, (simulationResult) =>
            {
                result = simulationResult;
            });
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Builds a new snapshot on each call and caches it in netInfo, which GetNetworkInfo exposes
    /// through NetTestInfoProvider.
    /// </summary>
    NetworkInformation refreshNetInfo()
    {
        netInfo = new NetworkInformation()
        {
            connectionStatus = Network.TestConnection(),
            deviceName = WolfDevice.Model,
            networkReachability = Application.internetReachability,
            networkSimIsoCode = PluginListener.Instance.GetCountryCode(),
            networkType = PluginListener.Instance.GetNetworkType()
        };
        return netInfo;
    }

    public NetworkInformation GetNetworkInfo()
    {
        return netInfo;
    }


    public void LogNetwork(string message)
    {
    }

    public void LogNetworkError(string message)
    {
    }
}
