/*
 * Holds a list of asset ids and serializes them under key 53 after the BaseAction fields. The
 * vfxPrefabs property resolves the ids to UnityAsset entries from GameConfig. The _rwself flag
 * switches Write and ReadKey between the outer pass and the nested field pass.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class SpawnCanvasEnvironmentalVfxAction : BaseAction
	{
		public SpawnCanvasEnvironmentalVfxAction()
			: base()
		{
		}
		
		public SpawnCanvasEnvironmentalVfxAction(RakshaRoot root)
			: base(root)
		{
		}
	
	    private UnityAsset[] _vfxPrefabs = null;
	
		[JsonIgnore]
		public UnityAsset[] vfxPrefabs
		{
			get
			{
				// The list is resolved only while the cache is null. After the first access,
				// assigning a new vfxPrefabs_id does not refresh vfxPrefabs.
				if (_vfxPrefabs == null)
				{
					_vfxPrefabs = GetDb<GameConfig>().GetUnityAssetsList(vfxPrefabs_id);
				}
				return _vfxPrefabs;
			}
		}

		//
		// Configurable fields from game.data
		//

		public string[] vfxPrefabs_id = new string[0];

        //##GENSTART.MEMBERS
        //##GENEND.MEMBERS

        private bool _rwself = false;

		public override void Write(ProtoOutput _output)
		{
			if (_rwself == false)
			{
				//##GENSTART.WRITEBASE
				base.Write(_output);
				//##GENEND.WRITEBASE
				_rwself = true;
				_output.Write(53, this);
				_rwself = false;
				return;
			}
	
			// Written without a check, even when the array is empty.
			_output.Write(1, vfxPrefabs_id);

	        //##GENSTART.OBJECTWRITE
	        //##GENEND.OBJECTWRITE
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself == true)
			{
				switch (_key)
				{
				    case 1:
				        vfxPrefabs_id = _input.ReadStrings();
				        break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if (_key == 53)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
				return;
			}

			base.ReadKey(_key, _input);
		}
	}
}
