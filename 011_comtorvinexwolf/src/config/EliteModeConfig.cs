using System.ComponentModel;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of EliteModeConfig stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// A contest template that may also carry an elite-mode record nested in the base record.
	/// </summary>
	public class EliteModeConfig : ContestConfigTemplate
	{
		public EliteModeConfigTO eliteModeConfigTO;
		protected EliteModeConfig(GameConfig root, ContestConfigTemplateTO _base): base(root, _base)
		{
		}

		public static EliteModeConfig CreateStub(GameConfig root, ContestConfigTemplateTO _base)
		{
			return new EliteModeConfig(root, _base);
		}

		public override void Populate(ContestConfigTemplateTO _base)
		{
			base.Populate(_base);
			// eliteModeConfigTO stays at its previous value (null on first use) when the base
			// record has no elite-mode part.
			if (_base != null && _base.EliteModeConfig != null) Populate(_base.EliteModeConfig);
		}

		/// <summary>
		/// Only stores the record. The dialog ids inside it stay unresolved strings.
		/// </summary>
		public void Populate(EliteModeConfigTO eliteModeConfigTO)
		{
			this.eliteModeConfigTO = eliteModeConfigTO;
		}
	}
#endif

	[ProtoContract(Name=@"EliteModeConfigTO")]
	public class EliteModeConfigTO : IExtensible
	{
		private IExtension extensionObject = null;
		[ProtoMember(1, IsRequired = false, Name=@"stageBegunDialog", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string stageBegunDialog = @"";

		[ProtoMember(2, IsRequired = false, Name=@"wonStageDialog", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string wonStageDialog = @"";

		[ProtoMember(3, IsRequired = false, Name=@"lostStageDialog", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string lostStageDialog = @"";

		[ProtoMember(4, IsRequired = false, Name=@"invitationDialog", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string invitationDialog = @"";

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
