/*
 * Points one feedback entry at a FeedbackLayer, a VFX asset and an asset pool by id, and resolves
 * each id to its object on demand through GetDb<GameConfig>(). Only the three id strings pass
 * through ReadKey and Write; the resolved objects stay in private caches.
 */
using System;
using System.ComponentModel;

using JsonFx.Json;

using raksha;



namespace com.torvinex.wolf.config
{
	public class FeedbackItem : RakshaItem
	{
		[DefaultValue("")]
		public System.String feedbackLayer_id = System.String.Empty;
		
		/// <summary>
		/// Cache for feedbackLayer; _vfx and _vfxPool follow the same pattern with their own ids.
		/// </summary>
		private FeedbackLayer _feedbackLayer;
		
		[DefaultValue("")]
		public System.String vfx_id = System.String.Empty;
		
		private UnityAsset _vfx;
		
		[DefaultValue("")]
		public System.String vfxPool_id = System.String.Empty;
		
		private AssetPoolConfig _vfxPool;
		
		public FeedbackItem()
			: base()
		{
		}
		
		public FeedbackItem(RakshaRoot root)
			: base(root)
		{
		}
		
		[JsonIgnore]
		public FeedbackLayer feedbackLayer
		{
			get
			{
				if (_IsPropertyDirty(this._feedbackLayer, feedbackLayer_id)){ this._feedbackLayer = GetDb<GameConfig>().GetFeedbackLayerById(feedbackLayer_id); }
				return _feedbackLayer;
			}
		}
		
		[JsonIgnore]
		public UnityAsset vfx
		{
			get
			{
				if (_IsPropertyDirty(this._vfx, vfx_id)){ this._vfx = GetDb<GameConfig>().GetUnityAssetById(vfx_id); }
				return _vfx;
			}
		}
		
		[JsonIgnore]
		public AssetPoolConfig vfxPool
		{
			get
			{
				// The pool is resolved with GetPoolById, not with the UnityAsset lookup that vfx
				// uses.
				if (_IsPropertyDirty(this._vfxPool, vfxPool_id)){ this._vfxPool = GetDb<GameConfig>().GetPoolById(vfxPool_id); }
				return _vfxPool;
			}
		}
		
		protected override void ReadKey(System.Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
					case 1:
						feedbackLayer_id = _input.ReadString();
						break;
					case 2:
						vfx_id = _input.ReadString();
						break;
					case 3:
						vfxPool_id = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Every field is optional here, so an item whose ids are all empty writes nothing.
			if (!String.IsNullOrEmpty(feedbackLayer_id)){ _output.Write(1, feedbackLayer_id); }
			if (!String.IsNullOrEmpty(vfx_id)){ _output.Write(2, vfx_id); }
			if (!String.IsNullOrEmpty(vfxPool_id)){ _output.Write(3, vfxPool_id); }
		}
	}
}
