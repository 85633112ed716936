/*
 * Lists effect ids, target kinds and two sets of flag strings, and resolves the ids to effect
 * templates when asked. ReadKey fills the arrays from keyed fields and Write emits them back. The
 * effect property turns effect_id into EffectTemplate objects through the GameConfig lookup.
 */
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config
{
	public class EffectByTagEffect : RakshaItem
	{
		/// <summary>
		/// Cache for the effect property; stays null until a lookup returns a non-null array.
		/// </summary>
		EffectTemplate[] _effect = null;
		
		public string[] effect_id = new string[0];
		
		public AbilityTargets[] targets = new AbilityTargets[0];
		
		public string[] targetableFlags = new string[0];
		
		public string[] notTargetableFlags = new string[0];
		
		public EffectByTagEffect():base()
		{
		}
		
		public EffectByTagEffect(RakshaRoot root):base(root)
		{
		}
		
		[JsonIgnore]
		public EffectTemplate[] effect
		{
			get
			{
				// Only a null cache triggers a lookup, so once it is filled, later changes to
				// effect_id are not reflected here.
				if (this._effect == null)
				{
					this._effect = this.GetDb<GameConfig>().GetEffectsList(this.effect_id);
				}
				return this._effect;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
                    {
                    case 0x1: {
                        this.effect_id = _input.ReadStrings();
                        break;
                    }
                    
                    case 0x3: {
                        // Targets arrive as unsigned integers. The loop walks backwards but writes
                        // each value to the same index, so order is kept: [3, 1] becomes the enums
                        // for 3 and 1 in that order.
                        uint[] _targets = _input.ReadUints();
                        this.targets = new AbilityTargets[_targets.Length];
                        for (var i = this.targets.Length - 1; i >= 0; --i)
                        {
                            this.targets[i] = (AbilityTargets) (int) _targets[i];
                        }
                        break;
                    }
                    
                    case 0x4: {
                        this.targetableFlags = _input.ReadStrings();
                        break;
                    }
                    
                    case 0x5: {
                        this.notTargetableFlags = _input.ReadStrings();
                        break;
                    }
                    
                    default: {
                        _input.Skip();
                        break;
                    }
                }
		}
		
		public override void Write(ProtoOutput _output)
		{
				_output.Write(0x1, this.effect_id);
                    // Each target is written as its own key 0x3 entry in array order, and nothing
                    // is written for a null or empty array. The three string arrays are passed to
                    // Write with no such guard.
                    if ((this.targets != null) && 0 < this.targets.Length)
                    {
                        for (int i = 0, _length = this.targets.Length; i < _length; ++i)
                        {
                            _output.Write(0x3, (uint) this.targets[i]);
                        }
                    }
                    _output.Write(0x4, this.targetableFlags);
                    _output.Write(0x5, this.notTargetableFlags);
		}
	}
}
