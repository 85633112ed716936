/*
 * Protobuf-net message describing a job. It holds a required id and name, last start and finish
 * times, a message, a running flag, two lists of parameter pairs (current and default) and a
 * report URL string.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="JobTO")]
	[System.Serializable]
	public class JobTO : IExtensible
	{
		/// <summary>
		/// Required id and name are always written and start as null.
		/// </summary>
		private string _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// The start and finish longs use 0 for unset. They do not have to be ordered relative to
		/// each other.
		/// </summary>
		private long _lastStart = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="lastStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long lastStart
		{
			get { return _lastStart; }
			set { _lastStart = value; }
		}

		private long _lastFinish = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="lastFinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long lastFinish
		{
			get { return _lastFinish; }
			set { _lastFinish = value; }
		}

		private string _message = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string message
		{
			get { return _message; }
			set { _message = value; }
		}

		/// <summary>
		/// A false running flag equals the default and is not sent, so absence reads as not
		/// running.
		/// </summary>
		private bool _running = default(bool);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="running", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool running
		{
			get { return _running; }
			set { _running = value; }
		}

		/// <summary>
		/// Created with the object and appended to on deserialise. Duplicate names are not
		/// rejected.
		/// </summary>
		private readonly List<JobParamTO> _params = new List<JobParamTO>();
		[global::ProtoBuf.ProtoMember(7, Name="params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<JobParamTO> @params
		{
			get { return _params; }
		}

		/// <summary>
		/// A separate list with its own tag, so defaults and current values never merge on the
		/// wire.
		/// </summary>
		private readonly List<JobParamTO> _defaultParams = new List<JobParamTO>();
		[global::ProtoBuf.ProtoMember(8, Name="defaultParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<JobParamTO> defaultParams
		{
			get { return _defaultParams; }
		}

		/// <summary>
		/// An empty URL is left out and reads back as "".
		/// </summary>
		private string _reportUrl = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="reportUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string reportUrl
		{
			get { return _reportUrl; }
			set { _reportUrl = value; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Keeps fields this type does not declare.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
