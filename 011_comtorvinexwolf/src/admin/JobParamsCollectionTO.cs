/*
 * Protobuf-net message that wraps a single repeated list of job parameter pairs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.admin
{
	[ProtoContract(Name="JobParamsCollectionTO")]
	[System.Serializable]
	public class JobParamsCollectionTO : IExtensible
	{
		private readonly List<JobParamTO> _params = new List<JobParamTO>();
		/// <summary>
		/// The @ prefix lets the property use the keyword params as its name. The wire name stays
		/// "params".
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<JobParamTO> @params
		{
			get { return _params; }
		}
		private IExtension extensionObject;

		#region IExtensible Members
		/// <summary>
		/// Keeps unrecognised fields.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
