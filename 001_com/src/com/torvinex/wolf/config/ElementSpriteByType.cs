/*
 * Maps a titan element type to the id of a UI sprite asset and resolves that id lazily. ReadKey
 * and Write move the two values under keys 0x1 and 0x2.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config
{
	public class ElementSpriteByType : RakshaItem
	{
		
			[DefaultValue(TitanElementType.TitanElementFire)]
		public TitanElementType type;
		/// <summary>
		/// Cached asset for uiSprite, fetched again whenever _IsPropertyDirty reports it out of
		/// step with uiSprite_id.
		/// </summary>
		UnityAsset _uiSprite = null;
		
		[DefaultValue("")]
		public string uiSprite_id = string.Empty;
		
		public ElementSpriteByType():base()
		{
		}
		
		public ElementSpriteByType(RakshaRoot root):base(root)
		{
		}
		
		[JsonIgnore]
		public UnityAsset uiSprite
		{
			get
			{
				if (this._IsPropertyDirty(this._uiSprite, this.uiSprite_id))
				{
					this._uiSprite = this.GetDb<GameConfig>().GetUnityAssetById(this.uiSprite_id);
				}
				return this._uiSprite;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
                    {
                    case 0x1: {
                        this.type = (TitanElementType) (int) _input.ReadUint();
                        break;
                    }
                    
                    case 0x2: {
                        this.uiSprite_id = _input.ReadString();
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
				// An element type whose numeric value is zero is not written, and neither is an
				// empty or null sprite id, so both read back as their initial values.
				if (this.type != (TitanElementType) (int) (0))
                    {
                        _output.Write(0x1, (uint) this.type);
                    }
                    if (!string.IsNullOrEmpty(this.uiSprite_id))
                    {
                        _output.Write(0x2, this.uiSprite_id);
                    }
		}
	}
}
