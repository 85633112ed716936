using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DragPoint stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DragPoint
	{
		protected GameConfig root;
		public DragPointTO	dragPointTO;


		protected DragPoint(GameConfig root, DragPointTO dragPointTO)
		{
			this.root = root;
			this.dragPointTO = dragPointTO;
		}

		/// <summary>
		/// Returns null for a null record. For one that is not null it always returns an instance,
		/// falling back to the plain DragPoint when no subtype branch is set.
		/// </summary>
		public static DragPoint CreateStub(GameConfig root, DragPointTO dragPointTO)
		{
			DragPoint ret = null;
			if (dragPointTO != null)
			{
				ret = GetFactory(root, dragPointTO);
				if (ret == null)
				{
					ret = new DragPoint(root, dragPointTO);
				}
			}
			return ret;
		}

		// This function encapsulates all conditional logic to pick and instantiate the correct derived class.
		private static DragPoint GetFactory(GameConfig root, DragPointTO dragPointTO)
		{			
			// Checked in field order. If a record sets more than one branch, the first one wins:
			// UIHighlight, then WorldAbsolute, then WorldBuilding.
			if (dragPointTO.UIHighlightDragPoint != null)
			{
				return UIHighlightDragPoint.CreateStub(root, dragPointTO);
			}
			else if (dragPointTO.WorldAbsoluteDragPoint != null)
			{
				return WorldAbsoluteDragPoint.CreateStub(root, dragPointTO);
			}
			else if (dragPointTO.WorldBuildingDragPoint != null)
			{
				return WorldBuildingDragPoint.CreateStub(root, dragPointTO);
			}
			else // No existing types match, return null.
				return null;
		}

		/// <summary>
		/// Virtual so that subtypes can add their own fields. Stubs from the factory still need
		/// this call.
		/// </summary>
		public virtual void Populate(DragPointTO dragPointTO)
		{
			this.dragPointTO = dragPointTO;
		}
	}
#endif

	[global::System.Serializable, ProtoContract(Name = @"DragPointTO")]
	public partial class DragPointTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DragPointTO()
		{
		}

		UIHighlightDragPointTO _UIHighlightDragPoint = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UIHighlightDragPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public UIHighlightDragPointTO UIHighlightDragPoint
		{
			get { return _UIHighlightDragPoint; }
			set { _UIHighlightDragPoint = value; }
		}

		WorldAbsoluteDragPointTO _WorldAbsoluteDragPoint = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"WorldAbsoluteDragPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public WorldAbsoluteDragPointTO WorldAbsoluteDragPoint
		{
			get { return _WorldAbsoluteDragPoint; }
			set { _WorldAbsoluteDragPoint = value; }
		}

		WorldBuildingDragPointTO _WorldBuildingDragPoint = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"WorldBuildingDragPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public WorldBuildingDragPointTO WorldBuildingDragPoint
		{
			get { return _WorldBuildingDragPoint; }
			set { _WorldBuildingDragPoint = value; }
		}
		#region IExtensible

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
