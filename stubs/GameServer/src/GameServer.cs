// Stand-in for the game's server: a plain program that answers what the client's code writes and reads, so the
// online start and the jobs that wait for the server run. It is not the game's server and keeps nothing between runs.
// TCP: each message is two frames (4-byte big-endian length, then bytes), the gateway header then the body, as
// com.torvinex.network.SANetwork writes them. "userservice" bodies are BaseReq/BaseResp (010's serializer): a login
// answers OK with a ticket, clide and cinta; any other request a blank answer. "gameservice" bodies are raksha
// BatchReq/BatchResp: every request is answered OK with its id and type and the blank RespXxx in the field that
// matches its ReqXxx (its nested messages blank, see Blank); Sync gets a player in the start village of the gameconfig
// served, with blank chat settings and what the install told this run: the name NameVillage gave, the switches
// UpdateSwitches set, its last ClaimLoginReward's time and the days claimed; EnhanceTitan a blank titan; CreateAlliance a
// new alliance of one member, whose members (for this run) are its creator as leader, then those who joined it, by the
// names NameVillage gave; FindAlliance the alliances created this run whose name holds the searched text (case ignored),
// GetAllianceRecommendations all of them, each as CreateAlliance answered it; RequestMembership to one of them Ok, the
// batch carrying the join as an online notification (membership Joined, in the config's member role). HTTP: the
// gameconfig, gzip'd, at AppConfig's cmsDownloadUrl.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using com.torvinex.network;
using com.torvinex.network.proto;
using com.torvinex.rpc.userservice;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using raksha;
using RespStatus = com.torvinex.wolf.commands.RespStatus;

namespace GameServerStandIn
{
    public class GameServer : IDisposable
    {
        private static readonly SANetworkSerializer headerSerializer = new SANetworkSerializer();
        private const string PlayerName = "Player";
        private static readonly Externalizer userService = new ProtobufExternalizer(new UserServicePersistenceSerializer());

        private readonly byte[] configBytes;
        private readonly GameConfig config;
        private readonly RakshaRoot root = new RakshaRoot();
        private readonly string configMD5;
        private string configPath;
        private readonly ConcurrentDictionary<string, string> clideByCinta = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, string> clideByTicket = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, string> nameByClide = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, ProfileExtraTO> extraByClide = new ConcurrentDictionary<string, ProfileExtraTO>();
        private readonly ConcurrentDictionary<string, (string Leader, AllianceTO Alliance)> alliances = new ConcurrentDictionary<string, (string, AllianceTO)>();
        private readonly ConcurrentDictionary<string, string> allianceByJoiner = new ConcurrentDictionary<string, string>();
        private TcpListener listener;
        private HttpListener http;

        public Action<string> Log = Console.WriteLine;

        /// <summary>Loads the gameconfig it serves (raksha bytes); its RakshaRoot reads and writes the game bodies.</summary>
        public GameServer(string gameConfigFile)
        {
            configBytes = File.ReadAllBytes(gameConfigFile);
            config = ProtoInput.FromBytes<GameConfig>(configBytes, root);
            config.RegisterToRoot(root, canReplaceDupDb: true);
            using (MD5 md5 = MD5.Create())
            {
                configMD5 = BitConverter.ToString(md5.ComputeHash(configBytes)).Replace("-", string.Empty).ToLower();
            }
        }

        /// <summary>Listens for the game on the host and port, and serves the config download at cmsDownloadUrl.</summary>
        public void Start(string host, int port, string cmsDownloadUrl)
        {
            listener = new TcpListener(IPAddress.Parse(host), port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();

            // The client's CMSDownloader asks for cmsDownloadUrl with [CONFIG] = GameConfig, then <version>.gz.
            Uri cms = new Uri(cmsDownloadUrl.Replace("[CONFIG]", ReqGetCMS.CMSType.GameConfig.ToString()) + WebUtility.UrlEncode(config.version) + ".gz");
            configPath = cms.AbsolutePath;
            http = new HttpListener();
            http.Prefixes.Add(cms.GetLeftPart(UriPartial.Authority) + "/");
            http.Start();
            new Thread(HttpLoop) { IsBackground = true }.Start();
            Log("GameServer: listening on " + host + ":" + port + "; gameconfig " + config.version + " at " + cms);
        }

        public void Dispose()
        {
            if (listener != null) listener.Stop();
            if (http != null) http.Close();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // stopped
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    while (true)
                    {
                        byte[] headerBytes = SANetwork.ReadFrame(stream);
                        byte[] body = SANetwork.ReadFrame(stream);
                        if (headerBytes == null || body == null) return;
                        ClientServerMessageHeader header;
                        using (MemoryStream input = new MemoryStream(headerBytes))
                        {
                            header = (ClientServerMessageHeader)headerSerializer.Deserialize(input, null, typeof(ClientServerMessageHeader));
                        }

                        ServerClientMessageHeader answer = new ServerClientMessageHeader
                        {
                            version = header.version,
                            tokenid = header.tokenid,
                            timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                            status = GatewayStatus.GW_OK
                        };
                        byte[] answerBody;
                        if (header.service == "userservice")
                        {
                            answerBody = userService.GetBytes(Answer(userService.Parse<BaseReq>(body)));
                        }
                        else if (header.service == "gameservice")
                        {
                            answerBody = ProtoOutput.ToBytes(Answer(ProtoInput.FromBytes<BatchReq>(body, root), header.authentication));
                        }
                        else
                        {
                            Log("GameServer: no service " + header.service);
                            answer.status = GatewayStatus.GW_ERROR;
                            answerBody = new byte[0];
                        }

                        using (MemoryStream output = new MemoryStream())
                        {
                            headerSerializer.Serialize(output, answer);
                            SANetwork.WriteFrame(stream, output.ToArray());
                        }
                        SANetwork.WriteFrame(stream, answerBody);
                        stream.Flush();
                    }
                }
                catch (Exception e)
                {
                    if (!(e is IOException)) Log("GameServer: " + e);
                }
            }
        }

        private BaseResp Answer(BaseReq req)
        {
            BaseResp resp = new BaseResp { id = req.id, type = req.type, status = ReqRepStatus.OK };
            if (req.reqAllInOneLogin != null)
            {
                // A new device gets a new cinta; a cinta known to this run keeps its clide.
                string cinta = string.IsNullOrEmpty(req.reqAllInOneLogin.cinta) ? Guid.NewGuid().ToString("N") : req.reqAllInOneLogin.cinta;
                string clide = clideByCinta.GetOrAdd(cinta, _ => Guid.NewGuid().ToString("N"));
                string ticket = Guid.NewGuid().ToString("N");
                clideByTicket[ticket] = clide;
                resp.clide = clide;
                resp.respAllInOneLogin = new RespAllInOneLogin
                {
                    authenticationTicket = ticket,
                    clide = clide,
                    cinta = cinta,
                    expiryTime = DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeMilliseconds()
                };
            }
            else
            {
                AnswerBlank(req, resp);
            }
            Log("GameServer: userservice " + req.type + " " + resp.status);
            return resp;
        }

        private BatchResp Answer(BatchReq batch, string ticket)
        {
            BatchResp resp = new BatchResp { status = RespStatus.OK, serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            resp.responses = new WolfServiceResp[batch.requests.Length];
            string clide;
            clideByTicket.TryGetValue(ticket ?? string.Empty, out clide);
            for (int i = 0; i < batch.requests.Length; i++)
            {
                WolfServiceReq req = batch.requests[i];
                WolfServiceResp one = new WolfServiceResp { id = req.id, type = req.type, status = RespStatus.OK };
                (string Leader, AllianceTO Alliance) created;
                if (req.reqSync != null)
                {
                    one.respSync = Sync(clide);
                }
                else
                {
                    AnswerBlank(req, one);
                }
                if (req.reqNameVillage != null)
                {
                    nameByClide[clide ?? string.Empty] = req.reqNameVillage.villageName;
                }
                else if (req.updateSwitches != null)
                {
                    Extra(clide).switches = req.updateSwitches.switches;
                }
                else if (req.claimLoginReward != null)
                {
                    Extra(clide).lastClaimedLoginRewardTime = req.claimLoginReward.claimTime;
                    Extra(clide).lastClaimedLoginRewardDay++;
                }
                else if (req.enhanceTitan != null)
                {
                    // EnhanceTitanCommand.HandleResponse reads the enhanced titan; a blank one names no titan, so the
                    // client keeps its own level and xp (PlayerTitans.UpdateTitanXpAndLevel).
                    one.enhanceTitan.titan = (TitanLevelTO)Blank(typeof(TitanLevelTO), new List<Type>());
                }
                else if (req.createAlliance != null)
                {
                    // A new alliance, named as the request names it, led by its creator, its one member.
                    AllianceTO alliance = (AllianceTO)Blank(typeof(AllianceTO), new List<Type>());
                    alliance.id = Guid.NewGuid().ToString("N");
                    alliance.name = req.createAlliance.name;
                    alliance.membersCount = 1;
                    alliances[alliance.id] = (clide ?? string.Empty, alliance);
                    one.createAlliance.allianceId = alliance.id;
                    one.createAlliance.alliance = alliance;
                }
                else if (req.getAllianceMembers != null && alliances.TryGetValue(req.getAllianceMembers.allianceId, out created))
                {
                    // An alliance created this run: its creator in the role the config gives a creator, then those who
                    // joined it in the config's member role.
                    one.getAllianceMembers.members = new[] { Member(created.Leader, config.globals.allianceCreatorRole_id) }
                        .Concat(allianceByJoiner.Where(j => j.Value == created.Alliance.id).Select(j => Member(j.Key, config.globals.allianceDefaultRole_id))).ToArray();
                }
                else if (req.requestMembership != null && alliances.TryGetValue(req.requestMembership.allianceId, out created))
                {
                    // Joined at once: the game hears it from the batch's online notification of its membership, Joined.
                    allianceByJoiner[clide ?? string.Empty] = created.Alliance.id;
                    one.requestMembership.status = RespRequestMembership.RequestMembershipStatus.Ok;
                    resp.lastNotificationTime = resp.serverTime;
                    resp.onlineNotifications = new[]
                    {
                        new NotificationTO
                        {
                            id = Guid.NewGuid().ToString("N"),
                            type = NotificationType.AllianceMembership,
                            timestamp = resp.serverTime,
                            membership = new AllianceMembershipRequestTO
                            {
                                timestamp = resp.serverTime,
                                status = AllianceMembershipRequestTO.AllianceMembershipStatus.Joined,
                                clide = clide ?? string.Empty,
                                role = config.globals.allianceDefaultRole_id,
                                allianceId = created.Alliance.id,
                                allianceName = created.Alliance.name
                            }
                        }
                    };
                }
                else if (req.findAlliance != null)
                {
                    one.findAlliance.allianceSearch = alliances.Values.Where(a => a.Alliance.name.IndexOf(req.findAlliance.searchTerm, StringComparison.OrdinalIgnoreCase) >= 0)
                        .Select(a => new AllianceSearchTO { alliance = a.Alliance }).ToArray();
                }
                else if (req.getAllianceRecommendations != null)
                {
                    one.getAllianceRecommendations.alliances = alliances.Values.Select(a => a.Alliance).ToArray();
                }
                resp.responses[i] = one;
            }
            Log("GameServer: gameservice batch " + batch.id + ": " + string.Join(", ", Array.ConvertAll(batch.requests, r => r.type + " #" + r.id)));
            return resp;
        }

        /// <summary>
        /// A player in the start village, with the starting resources Globals gives, marked debug as on a development
        /// server, with what the install told this run (its name, switches and last daily claim); the served gameconfig
        /// is named by its version and md5, to be downloaded.
        /// </summary>
        private RespSync Sync(string clide)
        {
            Globals globals = config.globals;
            CampaignLevel start = Array.Find(config.campaignLevels, level => level.id == globals.startVillage);
            return new RespSync
            {
                player = new PlayerTO
                {
                    profile = new ProfileTO
                    {
                        clide = clide ?? string.Empty,
                        name = Name(clide),
                        debug = true,
                        resources = new[]
                        {
                            new Resource { type = ResourceType.Gold, amount = globals.seededGold },
                            new Resource { type = ResourceType.Platinum, amount = globals.seededPlatinum },
                            new Resource { type = ResourceType.Premium, amount = globals.seededPremium },
                            new Resource { type = ResourceType.Stones, amount = globals.seededStones },
                            new Resource { type = ResourceType.Honour, amount = globals.seededHonour },
                        }
                    },
                    profileExtra = Extra(clide),
                    villageLayout = start != null ? start.layout : null
                },
                gameConfigVersion = config.version,
                gameConfigMD5 = configMD5
            };
        }

        /// <summary>The player's profile extra for this run: blank chat settings, Globals' free topups and tutorial group.</summary>
        private ProfileExtraTO Extra(string clide)
        {
            return extraByClide.GetOrAdd(clide ?? string.Empty, _ => new ProfileExtraTO
            {
                freeBattleStoneTopups = config.globals.initialFreeBattleStoneTopups,
                tutorialGroup = (int)config.globals.abTestTrackerTutorialGroup,
                chatSettings = new ChatSettingsTO()
            });
        }

        /// <summary>The name NameVillage gave this run, else Sync's first name.</summary>
        private string Name(string clide)
        {
            string name;
            return nameByClide.TryGetValue(clide ?? string.Empty, out name) ? name : PlayerName;
        }

        private AllianceMemberTO Member(string clide, string role)
        {
            AllianceMemberTO member = (AllianceMemberTO)Blank(typeof(AllianceMemberTO), new List<Type>());
            member.clide = clide;
            member.name = Name(clide);
            member.role = role;
            return member;
        }

        /// <summary>
        /// Puts a blank RespXxx in the answer's member that matches the request's ReqXxx: by type name, else by member
        /// name (allianceContestHistory); specialConsumePurchase answers in consumePurchase.
        /// </summary>
        private static void AnswerBlank(object req, object resp)
        {
            foreach (MemberInfo member in req.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = MemberType(member);
                if (type == null || !type.Name.StartsWith("Req") || GetValue(member, req) == null) continue;
                string name = member.Name == "specialConsumePurchase" ? "consumePurchase" : member.Name;
                MemberInfo target = null;
                foreach (MemberInfo candidate in resp.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
                {
                    Type candidateType = MemberType(candidate);
                    if (candidateType == null) continue;
                    if (candidateType.Name == "Resp" + type.Name.Substring(3)) { target = candidate; break; }
                    if (candidate.Name == name && candidateType.Name.StartsWith("Resp")) target = candidate;
                }
                if (target == null) continue;
                SetValue(target, resp, Blank(MemberType(target), new List<Type>()));
            }
        }

        /// <summary>
        /// A blank message of the type as a server answering "nothing found" sends it: its lists the type's own empty
        /// arrays, its nested messages blank in turn. Left out (null), as such an answer leaves them out: a raksha record
        /// (RakshaItem, found through _id references; none is invented), a message naming or holding one (a text or
        /// record member: the thing found, e.g. a playerToAttack), an entry of the kind the message's lists hold (the
        /// caller's own leaderboard row) and a message of a type already being filled (recursive types).
        /// </summary>
        private static object Blank(Type type, List<Type> filling)
        {
            object blank = Activator.CreateInstance(type);
            filling.Add(type);
            MemberInfo[] members = type.GetMembers(BindingFlags.Public | BindingFlags.Instance);
            foreach (MemberInfo member in members)
            {
                Type memberType = MemberType(member);
                if (memberType == null || !typeof(ProtoItem).IsAssignableFrom(memberType) || typeof(RakshaItem).IsAssignableFrom(memberType)
                    || memberType.IsAbstract || filling.Contains(memberType) || GetValue(member, blank) != null) continue;
                bool entry = Array.Exists(members, other => MemberType(other) == memberType.MakeArrayType());
                bool found = Array.Exists(memberType.GetMembers(BindingFlags.Public | BindingFlags.Instance),
                    inner => MemberType(inner) == typeof(string) || typeof(RakshaItem).IsAssignableFrom(MemberType(inner)));
                if (!entry && !found) SetValue(member, blank, Blank(memberType, filling));
            }
            filling.Remove(type);
            return blank;
        }

        private static Type MemberType(MemberInfo member)
        {
            if (member is FieldInfo) return ((FieldInfo)member).FieldType;
            PropertyInfo property = member as PropertyInfo;
            return property != null && property.CanWrite && property.GetIndexParameters().Length == 0 ? property.PropertyType : null;
        }

        private static object GetValue(MemberInfo member, object item)
        {
            return member is FieldInfo ? ((FieldInfo)member).GetValue(item) : ((PropertyInfo)member).GetValue(item);
        }

        private static void SetValue(MemberInfo member, object item, object value)
        {
            if (member is FieldInfo) ((FieldInfo)member).SetValue(item, value);
            else ((PropertyInfo)member).SetValue(item, value);
        }

        private void HttpLoop()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = http.GetContext();
                    HttpListenerResponse response = context.Response;
                    if (context.Request.Url.AbsolutePath == configPath)
                    {
                        using (MemoryStream packed = new MemoryStream())
                        {
                            using (GZipStream gzip = new GZipStream(packed, CompressionMode.Compress, true))
                            {
                                gzip.Write(configBytes, 0, configBytes.Length);
                            }
                            response.ContentType = "application/gzip";
                            response.ContentLength64 = packed.Length;
                            response.OutputStream.Write(packed.ToArray(), 0, (int)packed.Length);
                        }
                        Log("GameServer: served " + context.Request.Url.AbsolutePath);
                    }
                    else
                    {
                        response.StatusCode = 404;
                        Log("GameServer: not found " + context.Request.Url.AbsolutePath);
                    }
                    response.Close();
                }
            }
            catch (Exception)
            {
                // stopped
            }
        }
    }
}
