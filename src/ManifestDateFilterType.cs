/*
 * Declares three manifest date filter modes: none, a date range, or days prior.
 */
namespace TELTATRO.LiveHelpCommonKit
{
	public enum ManifestDateFilterType { None, DateRange, DaysPrior }
}
