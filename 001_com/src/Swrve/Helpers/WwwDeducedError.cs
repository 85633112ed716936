/*
 * Error categories for a WWW request, with NoError as zero and default.
 */
namespace Swrve.Helpers
{
	public enum WwwDeducedError {
		NoError,
		NetworkError,
		ApplicationErrorHeader,
		ApplicationErrorBody
	}
}
