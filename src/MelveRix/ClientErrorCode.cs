/*
 * Four codes numbered 0 to 3; QueryServerUnreachable is the default.
 */
namespace MelveRix
{
	public enum ClientErrorCode
	{
		QueryServerUnreachable,
		QueryServerRequest,
		QueryServerRemote,
		QueryServerResponse
	}
}
