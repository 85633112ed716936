/*
 * Defines a profile payload and its nested item types: WatchAccessoryProfile carries names,
 * currency counts, timers, smelting and alchemy arrays and an optional war summary, and
 * WatchCraftingCollectionTO wraps crafting-progress entries. Every type follows one pattern:
 * ReadKey dispatches on a numeric key and hands unknown keys to Skip. Write emits each field only
 * when it is non-null, non-empty or non-zero. Because those skipped values equal the field
 * initializers, a field omitted on write reads back into a fresh instance with the same value.
 */
using System;
using System.ComponentModel;
using raksha;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Keys 1 to 16 map one-to-one to the sixteen fields in declaration order.
	/// </summary>
	public class WatchAccessoryProfile : ProtoItem
	{
		[DefaultValue("")]
		public string name = string.Empty;
		
		[DefaultValue("")]
		public string portrait = string.Empty;

		[DefaultValue(0)]
		public int gold;
		
		[DefaultValue(0)]
		public int rings;

		[DefaultValue(0)]
		public int stones;

		[DefaultValue(0L)]
		public long shieldExpiry;

		[DefaultValue(0L)]
		public long stonesHarvestTime;

		[DefaultValue(0L)]
		public long stonesTimer;

		[DefaultValue(0L)]
		public long stonesCap;
		
		public WatchSmeltingTO[] smelters = new WatchSmeltingTO[0];

		public WatchAlchemyTO[] alchemy = new WatchAlchemyTO[0];

		[DefaultValue(null)]
		public WatchWarTO war;

		[DefaultValue(0L)]
		public long refreshIntervalSecs;

		[DefaultValue(0)]
		public int craftedCount;

		[DefaultValue(0)]
		public int maxCraftCount;

		[DefaultValue(0L)]
		public long serverTime;

		#region ProtoItem interface
		/// <summary>
		/// Each case assigns one field, so a key seen twice overwrites the earlier value rather
		/// than accumulating.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1: 
					name = _input.ReadString();
					break;
				case 2: 
					portrait = _input.ReadString();
					break;
				case 3: 
					gold = _input.ReadInt();
					break;
				case 4: 
					rings = _input.ReadInt();
					break;
				case 5: 
					stones = _input.ReadInt();
					break;
				case 6: 
					shieldExpiry = _input.ReadLong();
					break;
				case 7:
					stonesHarvestTime = _input.ReadLong();
					break;
				case 8:
					stonesTimer = _input.ReadLong();
					break;
				case 9:
					stonesCap = _input.ReadLong();
					break;
				case 10:
					// The array is replaced wholesale, not merged, when key 10 arrives.
					smelters = (WatchSmeltingTO[])_input.ReadObjects(typeof(WatchSmeltingTO));
					break;
				case 11:
					alchemy =  (WatchAlchemyTO[])_input.ReadObjects(typeof(WatchAlchemyTO));
					break;
				case 12:
					war = (WatchWarTO)_input.ReadObject(typeof(WatchWarTO));
					break;
				case 13:
					refreshIntervalSecs = _input.ReadLong();
					break;
				case 14:
					craftedCount = _input.ReadInt();
					break;
				case 15:
					maxCraftCount = _input.ReadInt();
					break;
				case 16:
					serverTime = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Example: a profile with name "A", rings 5 and everything else at its initializer
			// writes key 1 and key 4, plus keys 10 and 11 for the two non-null initializer arrays.
			// A reader then keeps gold, stones and the timers at 0 and war at null.
			if(!string.IsNullOrEmpty(name)) _output.Write(1, name);
			if(!string.IsNullOrEmpty(portrait)) _output.Write(2, portrait);
			if (gold != 0) _output.Write(3, gold);
			if (rings != 0) _output.Write(4, rings);
			if (stones != 0) _output.Write(5, stones);
			if (shieldExpiry != 0) _output.Write(6, shieldExpiry);
			if(stonesHarvestTime != 0) _output.Write(7, stonesHarvestTime);
			if(stonesTimer != 0) _output.Write(8, stonesTimer);
			if(stonesCap != 0) _output.Write(9, stonesCap);
			if(smelters != null) _output.Write(10, smelters);
			if(alchemy != null) _output.Write(11, alchemy);
			// war is optional: null skips key 12, and a reader leaves war null when key 12 is
			// absent.
			if(war != null) _output.Write(12, war);
			if(refreshIntervalSecs != 0) _output.Write(13, refreshIntervalSecs);
			if (craftedCount != 0) _output.Write(14, craftedCount);
			if (maxCraftCount != 0) _output.Write(15, maxCraftCount);
			if (serverTime != 0) _output.Write(16, serverTime);
		}
		#endregion		
	}

	/// <summary>
	/// Six keyed fields, each written only when it is non-empty or non-zero.
	/// </summary>
	public class WatchAlchemyTO : ProtoItem
	{
		/// <summary>
		/// Alchemy Id that will be converted into a resource id using the 
		/// Description object on the client.
		/// </summary>
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue(0L)]
		public long completeAt;

		[DefaultValue(0L)]
		public long secondsNeeded;

		[DefaultValue(0)]
		public int goldCost;

		[DefaultValue(0)]
		public int ringCost;
		
		[DefaultValue(0)]
		public int craftedCount;

		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					completeAt = _input.ReadLong();
					break;
				case 3:
					secondsNeeded = _input.ReadLong();
					break;
				case 4:
					goldCost = _input.ReadInt();
					break;
				case 5:
					ringCost = _input.ReadInt();
					break;
				case 6:
					craftedCount = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id)) _output.Write(1, id);
			// completeAt and secondsNeeded are longs compared with 0, so a zero completion time or
			// a zero duration is not written.
			if (completeAt != 0) _output.Write(2, completeAt);
			if (secondsNeeded != 0) _output.Write(3, secondsNeeded);
			if (goldCost != 0) _output.Write(4, goldCost);
			if (ringCost != 0) _output.Write(5, ringCost);
			if (craftedCount != 0) _output.Write(6, craftedCount);
		}
		#endregion		
	}

	/// <summary>
	/// Wraps the WatchCraftingProgressTO array under key 1 so that a list of crafting entries
	/// travels as one item.
	/// </summary>
	public class WatchCraftingCollectionTO : ProtoItem
	{
		public WatchCraftingProgressTO[] items = new WatchCraftingProgressTO[0];
		
		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					items = (WatchCraftingProgressTO[])_input.ReadObjects(typeof(WatchCraftingProgressTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// A null array writes nothing; a reader then keeps the zero-length initializer, so
			// null on the writing side becomes empty on the reading side.
			if (items != null) _output.Write(1, items);
		}
		#endregion
	}

	public class WatchCraftingProgressTO : ProtoItem
	{
		/// <summary>
		/// CraftingSuite ID to identify the proper Progress handler on watch side
		/// </summary>
		[DefaultValue("")]
		public string alchemyId = string.Empty;

		/// <summary>
		/// If there is no wait time, completeAt will be 0
		/// </summary>
		[DefaultValue(0L)]
		public long completeAt;

		/// <summary>
		/// The currently completed number of iterations for the current wait time
		/// </summary>
		[DefaultValue(0)]
		public int craftedCount;
		
		/// <summary>
		/// The total number of completed crafting iterations
		/// </summary>
		[DefaultValue(0)]
		public int totalCraftedCount;

		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					alchemyId = _input.ReadString();
					break;
				case 2:
					completeAt = _input.ReadLong();
					break;
				case 3:
					craftedCount = _input.ReadInt();
					break;
				case 4:
					totalCraftedCount = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(alchemyId)) _output.Write(1, alchemyId);
			// A 0 completeAt is not written, so the absence of key 2 is how "no wait time" reaches
			// the reader.
			if (completeAt != 0) _output.Write(2, completeAt);
			// craftedCount (key 3) and totalCraftedCount (key 4) are handled independently; each
			// is skipped only when it is 0.
			if (craftedCount != 0) _output.Write(3, craftedCount);
			if (totalCraftedCount != 0) _output.Write(4, totalCraftedCount);
		}
		#endregion				
	}

	/// <summary>
	/// Three keyed fields: harvest time (key 1), a float rate (key 2) and an int cap (key 3).
	/// </summary>
	public class WatchSmeltingTO : ProtoItem
	{
		[DefaultValue(0L)]
		public long harvestTime;

		[DefaultValue(0f)]
		public float rate;

		[DefaultValue(0)]
		public int cap;

		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					harvestTime = _input.ReadLong();
					break;
				case 2:
					rate = _input.ReadFloat();
					break;
				case 3:
					cap = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (harvestTime != 0) _output.Write(1, harvestTime);
			// The float comparison treats both 0.0f and -0.0f as equal to 0, so either is skipped
			// and a reader then holds 0.0f.
			if (rate != 0) _output.Write(2, rate);
			if (cap != 0) _output.Write(3, cap);
		}
		#endregion				
	}

	/// <summary>
	/// Holds two alliances' names and scores side by side: the first under keys 1 and 3, the second
	/// under keys 2 and 4, with finishTime under key 5.
	/// </summary>
	public class WatchWarTO : ProtoItem
	{
		[DefaultValue("")]
		public string allianceName1 = string.Empty;
		
		[DefaultValue("")]
		public string allianceName2 = string.Empty;

		[DefaultValue(0)]
		public int allianceScore1;

		[DefaultValue(0)]
		public int allianceScore2;

		[DefaultValue(0L)]
		public long finishTime;

		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1: 
					allianceName1 = _input.ReadString();
					break;
				case 2:
					allianceName2 = _input.ReadString();
					break;
				case 3: 
					allianceScore1 = _input.ReadInt();
					break;
				case 4: 
					allianceScore2 = _input.ReadInt();
					break;
				case 5:
					finishTime = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(allianceName1)) _output.Write(1, allianceName1);
			if (!string.IsNullOrEmpty(allianceName2)) _output.Write(2, allianceName2);
			// A score of 0 is omitted; since the field initializer is also 0, scores of 0 read
			// back as 0.
			if (allianceScore1 != 0) _output.Write(3, allianceScore1);
			if (allianceScore2 != 0) _output.Write(4, allianceScore2);
			if (finishTime != 0) _output.Write(5, finishTime);
		}
		#endregion						
	}
}
