/*
 * Message bundling three optional objects: a BattleResultTO at key 1, a VillageLayout at key 2 and
 * a TitanLevelsTO at key 3. ReadKey decodes each one with ReadObject using the type matching its
 * key and skips unknown keys. Write mirrors that mapping, so a key and its type must stay paired
 * in both methods.
 */
using System.ComponentModel;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespReplay : ProtoItem
    {
        #region Fields
        
        [DefaultValue(null)]
        public BattleResultTO battleResult;
        
        [DefaultValue(null)]
        public VillageLayout villageLayout;
        
        [DefaultValue(null)]
        public TitanLevelsTO titanLevels;
        
        #endregion

        public RespReplay()
        {
        }

        /// <summary>
        /// Each known key overwrites its field, so if a key repeats, the last occurrence wins; keys
        /// that never arrive leave their fields null.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                {
                    battleResult = (BattleResultTO)_input.ReadObject(typeof(BattleResultTO));
                    break;
                }
                
                case 2:
                {
                    villageLayout = (VillageLayout)_input.ReadObject(typeof(VillageLayout));
                    break;
                }
                
                case 3:
                {
                    titanLevels = (TitanLevelsTO)_input.ReadObject(typeof(TitanLevelsTO));
                    break;
                }
                
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Null fields are left out rather than written, so a reply with only battleResult set
        /// produces just key 1.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (this.battleResult != null)
            {
                _output.Write(1, this.battleResult);
            }
            if (this.villageLayout != null)
            {
                _output.Write(2, this.villageLayout);
            }
            if (this.titanLevels != null)
            {
                _output.Write(3, this.titanLevels);
            }
        }
    }
}
