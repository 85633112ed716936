/*
 * Groups several visual effect templates under one id. ReadKey and Write carry the id and a string
 * array of effect ids. The effects property resolves those ids into VfxTemplate objects through
 * GameConfig.GetVfxList.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
    // Raksha Schema Partial Class
    public partial class VfxFusionTemplate : RakshaItem
    {
        private VfxTemplate[] _effects;

        public VfxFusionTemplate() { }

        public VfxFusionTemplate(RakshaRoot root) : base(root)
        {
        }

        [DefaultValue("")]
        public string id = string.Empty;

        public string[] effects_id = new string[0];


        
        [JsonIgnore]
        public VfxTemplate[] effects { 
            get 
            {
                // The cache is filled only while it is null, not through _IsPropertyDirty. After
                // the first read the array stays as it was fetched, even if effects_id is later
                // replaced.
                if(_effects == null)
                {
                    _effects = GetDb<GameConfig>().GetVfxList(effects_id);
                }
                return _effects;
            } 
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                
                case 1:
                {
                    id = _input.ReadString();
                    return;
                }
                case 2:
                {
                    effects_id = _input.ReadStrings();
                    return;
                }
                default:
                {
                    _input.Skip();
                    return;
                }
            }
        }

        public override void Write(ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(id))
            {
                _output.Write(1, id);
            }
            // Written unconditionally, including when effects_id is an empty array.
            _output.Write(2, effects_id);
        }
    }
}
