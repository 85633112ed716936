/*
 * Contract for an in-app purchase receipt exposed as a Base64 string.
 */
namespace Swrve.IAP
{
	public interface IapReceipt
	{
		string GetBase64EncodedReceipt();
	}
}
