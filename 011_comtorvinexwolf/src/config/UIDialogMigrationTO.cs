/*
 * Protobuf-net message holding 18 optional string fields under tags 1 to 18, plus the tag 253 list
 * of key/value pairs. UIDialogMigration reads each string as a UnityAsset id and resolves it
 * through GameConfig. Every string has the empty string as both its initializer and its
 * DefaultValueAttribute, so empty values are left off the wire and read back as empty. Fields with
 * numbers no member declares are kept through the IExtensible extension object.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	/// <summary>
	/// Name fixes the message name for schema output, while the binary form carries only tag
	/// numbers.
	/// </summary>
	[ProtoContract(Name=@"UIDialogMigrationTO")]
	public class UIDialogMigrationTO : IExtensible
	{
		private IExtension extensionObject;
		
		/// <summary>
		/// Member names here start with a capital letter and match the wrapper's property names one
		/// for one. Tags 1 to 15 get one-byte keys, for example (1 &lt;&lt; 3) | 2 = 10. From tag
		/// 16 on, starting with ShopDialog, keys take two bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"AlertToast", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string AlertToast = "";
		
		[ProtoMember(2, IsRequired = false, Name=@"AllianceLeaderboardDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string AllianceLeaderboardDialog = "";
		
		[ProtoMember(3, IsRequired = false, Name=@"AllianceRoleChangeDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string AllianceRoleChangeDialog = "";
		
		[ProtoMember(4, IsRequired = false, Name=@"BattleLogDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string BattleLogDialog = "";
		
		[ProtoMember(5, IsRequired = false, Name=@"BattleResult", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string BattleResult = "";
		
		[ProtoMember(6, IsRequired = false, Name=@"BattleSequenceResult", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string BattleSequenceResult = "";
		
		[ProtoMember(7, IsRequired = false, Name=@"CreateAllianceDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string CreateAllianceDialog = "";
		
		[ProtoMember(8, IsRequired = false, Name=@"EmailAccessEntryDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string EmailAccessEntryDialog = "";
		
		[ProtoMember(9, IsRequired = false, Name=@"EnterAccessCodeDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string EnterAccessCodeDialog = "";
		
		[ProtoMember(10, IsRequired = false, Name=@"JoinAllianceDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string JoinAllianceDialog = "";
		
		[ProtoMember(11, IsRequired = false, Name=@"KingDefeatedDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string KingDefeatedDialog = "";
		
		[ProtoMember(12, IsRequired = false, Name=@"LeagueLevelsDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string LeagueLevelsDialog = "";
		
		[ProtoMember(13, IsRequired = false, Name=@"MessageEntryDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string MessageEntryDialog = "";
		
		[ProtoMember(14, IsRequired = false, Name=@"NameYourVillageDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string NameYourVillageDialog = "";
		
		[ProtoMember(15, IsRequired = false, Name=@"RecoveryCodeDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string RecoveryCodeDialog = "";
		
		[ProtoMember(16, IsRequired = false, Name=@"ShopDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string ShopDialog = "";
		
		[ProtoMember(17, IsRequired = false, Name=@"WaitingJoinAllianceDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string WaitingJoinAllianceDialog = "";
		
		/// <summary>
		/// The last numbered field, at tag 18. A new field needs a number not used here, and tag
		/// 253 is already taken by extensions.
		/// </summary>
		[ProtoMember(18, IsRequired = false, Name=@"WarResultDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string WarResultDialog = "";
		/// <summary>
		/// A declared repeated member for key/value pairs, distinct from the extension object,
		/// which receives fields with undeclared numbers.
		/// </summary>
		[ProtoMember(253, IsRequired=false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		/// <summary>
		/// Called by protobuf-net. It creates the store on first need when createIfMissing is true,
		/// and otherwise returns null if nothing has been stored yet.
		/// </summary>
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
