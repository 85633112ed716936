using com.torvinex.wolf.model;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	/*
	 * Sent back to the developer confirming the write operation
	 */
	
	public class RespUpdateProfileExtra : IExtensible
	{
		# region IExtensible
		private IExtension extensionObject;
		/// <summary>
		/// Created only when createIfMissing is true, so the empty confirmation still keeps newer
		/// fields it does not define.
		/// </summary>
		IExtension IExtensible.GetExtensionObject (bool createIfMissing)
		{
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
		# endregion
	}
}
