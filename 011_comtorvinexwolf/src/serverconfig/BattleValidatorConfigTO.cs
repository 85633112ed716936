/*
 * Holds battle validation settings as a protobuf-net message: two validation percentages, a
 * timeout, two input count thresholds, two lists of environment flags, and four signed score
 * values. Unsigned settings are varints, floats take four bytes, and the signed values use ZigZag
 * so that negative numbers stay short. The two EnvironmentBoolTO lists are readonly and filled in
 * place. BattleValidatorConfig wraps every entry of both.
 */
using System;
				using System.Collections.Generic;
				using ProtoBuf;
				using System.ComponentModel;

namespace com.torvinex.wolf.serverconfig					{
					[Serializable, ProtoContract(Name=@"BattleValidatorConfigTO")]
					public class BattleValidatorConfigTO : IExtensible
			{
		/// <summary>
		/// Both percentages default to 0f and are written as fixed four-byte floats. A value equal
		/// to 0f is skipped on write and read back as 0f.
		/// </summary>
		private float _validatePercentageWin = 0f;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"validatePercentageWin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(0f)]
		public float validatePercentageWin
		{
			get { return _validatePercentageWin; }
			set { _validatePercentageWin = value; }
		}
		private float _validatePercentageRaid = 0f;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"validatePercentageRaid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(0f)]
		public float validatePercentageRaid
		{
			get { return _validatePercentageRaid; }
			set { _validatePercentageRaid = value; }
		}
		/// <summary>
		/// Default 3000. As a uint the timeout cannot be negative.
		/// </summary>
		private uint _timeoutMillis = 3000;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeoutMillis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(3000L)]
		public uint timeoutMillis
		{
			get { return _timeoutMillis; }
			set { _timeoutMillis = value; }
		}
		/// <summary>
		/// numInputsWarning (150) and numInputsHack (500) are stored independently; nothing here
		/// checks that the warning value stays below the hack value.
		/// </summary>
		private uint _numInputsWarning = 150;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"numInputsWarning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(150L)]
		public uint numInputsWarning
		{
			get { return _numInputsWarning; }
			set { _numInputsWarning = value; }
		}
		private uint _numInputsHack = 500;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"numInputsHack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(500L)]
		public uint numInputsHack
		{
			get { return _numInputsHack; }
			set { _numInputsHack = value; }
		}
		/// <summary>
		/// Repeated field with no setter: protobuf-net appends each incoming entry, so a message
		/// read into a used instance adds to the entries already there.
		/// </summary>
		private readonly List<EnvironmentBoolTO> _hardFail = new List<EnvironmentBoolTO>();
		[global::ProtoBuf.ProtoMember(7, Name=@"hardFail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EnvironmentBoolTO> hardFail
		{
			get { return _hardFail; }
		}
  
		private readonly List<EnvironmentBoolTO> _waitForValidationResult = new List<EnvironmentBoolTO>();
		[global::ProtoBuf.ProtoMember(8, Name=@"waitForValidationResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EnvironmentBoolTO> waitForValidationResult
		{
			get { return _waitForValidationResult; }
		}
  
		/// <summary>
		/// ZigZag encodes small signed values in few bytes. For example, -1 maps to 1 and takes one
		/// byte, where TwosComplement would spend ten bytes on any negative int.
		/// </summary>
		private int _hackScoreHardFailLimit = 21;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hackScoreHardFailLimit", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(21)]
		public int hackScoreHardFailLimit
		{
			get { return _hackScoreHardFailLimit; }
			set { _hackScoreHardFailLimit = value; }
		}
		private int _hackPoints = 10;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hackPoints", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(10)]
		public int hackPoints
		{
			get { return _hackPoints; }
			set { _hackPoints = value; }
		}
		/// <summary>
		/// The only negative default in this message. Its [DefaultValue(-1)] must match the
		/// initializer, or a -1 would be skipped on write and read back as another value.
		/// </summary>
		private int _okPoints = -1;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"okPoints", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(-1)]
		public int okPoints
		{
			get { return _okPoints; }
			set { _okPoints = value; }
		}
		/// <summary>
		/// hackScoreMax (30) and hackScoreHardFailLimit (21) are independent; nothing here keeps
		/// the limit at or below the maximum.
		/// </summary>
		private int _hackScoreMax = 30;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"hackScoreMax", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(30)]
		public int hackScoreMax
		{
			get { return _hackScoreMax; }
			set { _hackScoreMax = value; }
		}
		/// <summary>
		/// Free key/value strings at tag 99, filled in place like the two flag lists.
		/// </summary>
		private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
		[global::ProtoBuf.ProtoMember(99, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<StringKeyStringValuePair> extensions
		{
			get { return _extensions; }
		}

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}
