/*
 * Describes one emblem layer by an id, an image asset id and a list of string key/value
 * extensions. The image property resolves image_id to a UnityAsset, and ReadKey and Write map the
 * three fields to keys 0x1, 0x2 and 0x3e8.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config
{
	public class EmblemLayer : RakshaItem
	{
		UnityAsset _image = null;
		
		/// <summary>
		/// This field has no DefaultValue attribute and is written unconditionally, so even an
		/// empty id goes into the output.
		/// </summary>
		public string id = string.Empty;
		
		[DefaultValue("")]
		public string image_id = string.Empty;
		
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];
		
		public EmblemLayer():base()
		{
		}
		
		public EmblemLayer(RakshaRoot root):base(root)
		{
		}
		
		[JsonIgnore]
		public UnityAsset image
		{
			get
			{
				if (this._IsPropertyDirty(this._image, this.image_id))
				{
					this._image = this.GetDb<GameConfig>().GetUnityAssetById(this.image_id);
				}
				return this._image;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
                    {
                    case 0x1: {
                        this.id = _input.ReadString();
                        break;
                    }
                    
                    case 0x2: {
                        this.image_id = _input.ReadString();
                        break;
                    }
                    
                    case 0x3e8: {
                        // Extensions come back as one array from ReadObjects and are cast to the
                        // pair array type. A repeated key replaces the array rather than merging
                        // into it.
                        this.extensions = (raksha.StringKeyStringValuePair[]) _input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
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
				_output.Write(0x1, this.id);
                    if (!string.IsNullOrEmpty(this.image_id))
                    {
                        _output.Write(0x2, this.image_id);
                    }
                    // A null extensions array is skipped, but an empty one is still passed to
                    // Write.
                    if (this.extensions != null)
                    {
                        _output.Write(0x3e8,  this.extensions);
                    }
		}
	}
}
