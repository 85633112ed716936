/*
 * Message carrying a broad snapshot: a PlayerTO, three config objects (game, lang, news), each
 * with raw bytes, version, MD5 and prior-MD5 strings, and arrays of notifications, battle results,
 * contests and event scores. It also holds an active attack, a shield expiry, a hasMoreRewards
 * flag and a lastRewardId string. ReadKey maps keys 1 to 26 one-to-one onto the fields and skips
 * any other key. Write emits the same keys in ascending order, omitting nulls, empty strings, a
 * zero long and a false bool. Fields whose keys never arrive keep their initializers, so arrays
 * start empty and strings start as string.Empty.
 */
using System.ComponentModel;

using com.torvinex.wolf.config;
using com.torvinex.wolf.langconfig;
using com.torvinex.wolf.model;
using com.torvinex.wolf.newsconfig;
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespSync : ProtoItem
    {
        #region Fields
        
        /// <summary>
        /// Key 1; it stays null until key 1 arrives and is left out of Write while null.
        /// </summary>
        [DefaultValue(null)]
        public com.torvinex.wolf.model.PlayerTO player;
        
        /// <summary>
        /// Decoded game config at key 2. The same config also has raw bytes at key 13, a version at
        /// 16, an MD5 at 19 and a prior MD5 at 22, and nothing here checks these values against
        /// each other.
        /// </summary>
        [DefaultValue(null)]
        public com.torvinex.wolf.config.GameConfig gameConfig;
        
        /// <summary>
        /// Object array fields start as zero-length arrays rather than null, so a message that
        /// never carries key 3 still leaves a non-null, empty array; ReadKey replaces the whole
        /// array with what ReadObjects returns.
        /// </summary>
        public com.torvinex.wolf.model.AllianceMembershipRequestTO[] recentMembershipNotifications = new com.torvinex.wolf.model.AllianceMembershipRequestTO[0];
        
        /// <summary>
        /// Key 4 shares the NotificationTO element type with missedNotifications at key 5, so only
        /// the key number tells the two lists apart on the wire.
        /// </summary>
        public NotificationTO[] historicNotifications = new NotificationTO[0];
        
        public NotificationTO[] missedNotifications = new NotificationTO[0];
        
        public com.torvinex.wolf.model.BattleResultTO[] attackLog = new com.torvinex.wolf.model.BattleResultTO[0];
        
        /// <summary>
        /// Key 7 is an array of ContestTO, unlike the single ContestTO field in the start replies
        /// above.
        /// </summary>
        public com.torvinex.wolf.model.ContestTO[] contest = new com.torvinex.wolf.model.ContestTO[0];
        
        /// <summary>
        /// Key 8; its companions are langConfigBytes at 14, langConfigVersion at 17, langConfigMD5
        /// at 20 and langConfigPriorMD5 at 23.
        /// </summary>
        [DefaultValue(null)]
        public com.torvinex.wolf.langconfig.LangConfig langConfig;
        
        /// <summary>
        /// Key 9; its companions are keys 15, 18, 21 and 24 for bytes, version, MD5 and prior MD5.
        /// </summary>
        [DefaultValue(null)]
        public com.torvinex.wolf.newsconfig.NewsConfig newsConfig;
        
        /// <summary>
        /// Key 10 uses the same PlayerToAttackTO type as the battle-start replies; it stays null
        /// when key 10 does not arrive.
        /// </summary>
        [DefaultValue(null)]
        public PlayerToAttackTO activeAttack;
        
        /// <summary>
        /// Key 11, read with ReadLong; zero is both the default and the value Write leaves out.
        /// </summary>
        [DefaultValue((long)0)]
        public long shieldExpiry;
        
        public com.torvinex.wolf.model.EventScoreTO[] eventScore = new com.torvinex.wolf.model.EventScoreTO[0];
        
        /// <summary>
        /// Raw byte arrays at keys 13 to 15 default to null, unlike the object arrays, so a missing
        /// key leaves them null rather than empty.
        /// </summary>
        [DefaultValue(null)]
        public byte[] gameConfigBytes;
        
        [DefaultValue(null)]
        public byte[] langConfigBytes;
        
        [DefaultValue(null)]
        public byte[] newsConfigBytes;
        
        /// <summary>
        /// Version and hash strings at keys 16 to 24 start as string.Empty, so the IsNullOrEmpty
        /// checks in Write treat an unset value and a null one alike and write neither.
        /// </summary>
        [DefaultValue("")]
        public string gameConfigVersion = string.Empty;
        
        [DefaultValue("")]
        public string langConfigVersion = string.Empty;
        
        [DefaultValue("")]
        public string newsConfigVersion = string.Empty;
        
        [DefaultValue("")]
        public string gameConfigMD5 = string.Empty;
        
        [DefaultValue("")]
        public string langConfigMD5 = string.Empty;
        
        [DefaultValue("")]
        public string newsConfigMD5 = string.Empty;
        
        [DefaultValue("")]
        public string gameConfigPriorMD5 = string.Empty;
        
        [DefaultValue("")]
        public string langConfigPriorMD5 = string.Empty;
        
        [DefaultValue("")]
        public string newsConfigPriorMD5 = string.Empty;
        
        /// <summary>
        /// Key 25; only true is written, so false and an absent key read back the same.
        /// </summary>
        [DefaultValue(false)]
        public bool hasMoreRewards;
        
        /// <summary>
        /// Key 26, a string stored as read; Write omits it when it is empty.
        /// </summary>
        [DefaultValue("")]
        public string lastRewardId = string.Empty;
        
        #endregion

        public RespSync()
        {
        }

        /// <summary>
        /// Each case assigns exactly one field, so a repeated key overwrites the earlier value
        /// instead of merging with it, and object arrays are replaced whole, not appended to.
        /// Adding a field needs a new case here and a matching block in Write with the same key
        /// number.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                {
                    player = (com.torvinex.wolf.model.PlayerTO)_input.ReadObject(typeof(com.torvinex.wolf.model.PlayerTO));
                    break;
                }
                
                case 2:
                {
                    gameConfig = (com.torvinex.wolf.config.GameConfig)_input.ReadObject(typeof(com.torvinex.wolf.config.GameConfig));
                    break;
                }
                
                case 3:
                {
                    recentMembershipNotifications = (com.torvinex.wolf.model.AllianceMembershipRequestTO[])_input.ReadObjects(typeof(com.torvinex.wolf.model.AllianceMembershipRequestTO));
                    break;
                }
                
                case 4:
                {
                    historicNotifications = (NotificationTO[])_input.ReadObjects(typeof(NotificationTO));
                    break;
                }
                
                case 5:
                {
                    missedNotifications = (NotificationTO[])_input.ReadObjects(typeof(NotificationTO));
                    break;
                }
                
                case 6:
                {
                    attackLog = (com.torvinex.wolf.model.BattleResultTO[])_input.ReadObjects(typeof(com.torvinex.wolf.model.BattleResultTO));
                    break;
                }
                
                case 7:
                {
                    contest = (com.torvinex.wolf.model.ContestTO[])_input.ReadObjects(typeof(com.torvinex.wolf.model.ContestTO));
                    break;
                }
                
                case 8:
                {
                    langConfig = (com.torvinex.wolf.langconfig.LangConfig)_input.ReadObject(typeof(com.torvinex.wolf.langconfig.LangConfig));
                    break;
                }
                
                case 9:
                {
                    newsConfig = (com.torvinex.wolf.newsconfig.NewsConfig)_input.ReadObject(typeof(com.torvinex.wolf.newsconfig.NewsConfig));
                    break;
                }
                
                case 10:
                {
                    activeAttack = (PlayerToAttackTO)_input.ReadObject(typeof(PlayerToAttackTO));
                    break;
                }
                
                case 11:
                {
                    shieldExpiry = _input.ReadLong();
                    break;
                }
                
                case 12:
                {
                    eventScore = (com.torvinex.wolf.model.EventScoreTO[])_input.ReadObjects(typeof(com.torvinex.wolf.model.EventScoreTO));
                    break;
                }
                
                case 13:
                {
                    gameConfigBytes = _input.ReadBytes();
                    break;
                }
                
                case 14:
                {
                    langConfigBytes = _input.ReadBytes();
                    break;
                }
                
                case 15:
                {
                    newsConfigBytes = _input.ReadBytes();
                    break;
                }
                
                case 16:
                {
                    gameConfigVersion = _input.ReadString();
                    break;
                }
                
                case 17:
                {
                    langConfigVersion = _input.ReadString();
                    break;
                }
                
                case 18:
                {
                    newsConfigVersion = _input.ReadString();
                    break;
                }
                
                case 19:
                {
                    gameConfigMD5 = _input.ReadString();
                    break;
                }
                
                case 20:
                {
                    langConfigMD5 = _input.ReadString();
                    break;
                }
                
                case 21:
                {
                    newsConfigMD5 = _input.ReadString();
                    break;
                }
                
                case 22:
                {
                    gameConfigPriorMD5 = _input.ReadString();
                    break;
                }
                
                case 23:
                {
                    langConfigPriorMD5 = _input.ReadString();
                    break;
                }
                
                case 24:
                {
                    newsConfigPriorMD5 = _input.ReadString();
                    break;
                }
                
                case 25:
                {
                    hasMoreRewards = _input.ReadBool();
                    break;
                }
                
                case 26:
                {
                    lastRewardId = _input.ReadString();
                    break;
                }
                
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Keys go out in ascending order from 1 to 26, and each block applies its own field's
        /// emptiness test before writing.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (this.player != null)
            {
                _output.Write(1, this.player);
            }
            if (this.gameConfig != null)
            {
                _output.Write(2, this.gameConfig);
            }
            // Array checks test only for null, so the zero-length initial arrays still reach
            // _output.Write; how an empty array is encoded is left to ProtoOutput.
            if (this.recentMembershipNotifications != null)
            {
                _output.Write(3, this.recentMembershipNotifications);
            }
            if (this.historicNotifications != null)
            {
                _output.Write(4, this.historicNotifications);
            }
            if (this.missedNotifications != null)
            {
                _output.Write(5, this.missedNotifications);
            }
            if (this.attackLog != null)
            {
                _output.Write(6, this.attackLog);
            }
            if (this.contest != null)
            {
                _output.Write(7, this.contest);
            }
            if (this.langConfig != null)
            {
                _output.Write(8, this.langConfig);
            }
            if (this.newsConfig != null)
            {
                _output.Write(9, this.newsConfig);
            }
            if (this.activeAttack != null)
            {
                _output.Write(10, this.activeAttack);
            }
            // A shieldExpiry of 0 counts as unset; any nonzero value, negative included, is
            // written under key 11.
            if (this.shieldExpiry != 0L)
            {
                _output.Write(11, this.shieldExpiry);
            }
            if (this.eventScore != null)
            {
                _output.Write(12, this.eventScore);
            }
            // Byte arrays are tested for null only, so a zero-length array is still written under
            // its key.
            if (this.gameConfigBytes != null)
            {
                _output.Write(13, this.gameConfigBytes);
            }
            if (this.langConfigBytes != null)
            {
                _output.Write(14, this.langConfigBytes);
            }
            if (this.newsConfigBytes != null)
            {
                _output.Write(15, this.newsConfigBytes);
            }
            // Strings use IsNullOrEmpty, so an empty gameConfigVersion writes nothing, while any
            // non-empty value goes out under key 16; keys 17 to 24 and 26 follow the same rule.
            if ((!(string.IsNullOrEmpty(this.gameConfigVersion))))
            {
                _output.Write(16, this.gameConfigVersion);
            }
            if ((!(string.IsNullOrEmpty(this.langConfigVersion))))
            {
                _output.Write(17, this.langConfigVersion);
            }
            if ((!(string.IsNullOrEmpty(this.newsConfigVersion))))
            {
                _output.Write(18, this.newsConfigVersion);
            }
            if ((!(string.IsNullOrEmpty(this.gameConfigMD5))))
            {
                _output.Write(19, this.gameConfigMD5);
            }
            if ((!(string.IsNullOrEmpty(this.langConfigMD5))))
            {
                _output.Write(20, this.langConfigMD5);
            }
            if ((!(string.IsNullOrEmpty(this.newsConfigMD5))))
            {
                _output.Write(21, this.newsConfigMD5);
            }
            if ((!(string.IsNullOrEmpty(this.gameConfigPriorMD5))))
            {
                _output.Write(22, this.gameConfigPriorMD5);
            }
            if ((!(string.IsNullOrEmpty(this.langConfigPriorMD5))))
            {
                _output.Write(23, this.langConfigPriorMD5);
            }
            if ((!(string.IsNullOrEmpty(this.newsConfigPriorMD5))))
            {
                _output.Write(24, this.newsConfigPriorMD5);
            }
            // The flag is written only when true; since an absent key leaves hasMoreRewards false
            // on read, omitting false loses nothing.
            if (this.hasMoreRewards)
            {
                _output.Write(25, this.hasMoreRewards);
            }
            if ((!(string.IsNullOrEmpty(this.lastRewardId))))
            {
                _output.Write(26, this.lastRewardId);
            }
        }
    }
}
