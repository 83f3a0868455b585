/*
 * Declares three codes, ExpiredKey, InvalidKey and Other, with no logic.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.LiveHelpCommonKit
{
	public enum LiveHelpExceptionCode { ExpiredKey, InvalidKey, Other }
}
