namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Transfer object for personal tournament settings.
	/// </summary>
	public class PersonalTournamentConfigTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public PersonalTournamentConfigTO(){}
		
		/* number of fights required for scoring points
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fightsForScoring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fightsForScoring = 0;
		
		/* which dialog to use when showing the leaderboard
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leaderboardDialog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string leaderboardDialog = "";
		
		/* which dialog to use when the tournament ends
		*/
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"finishedDialog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string finishedDialog = "";
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
