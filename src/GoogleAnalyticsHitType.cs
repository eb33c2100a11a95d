/// <summary>
/// Enumerates Google Analytics hit kinds, such as pageview, event and timing.
/// </summary>
public enum GoogleAnalyticsHitType
{
 PAGEVIEW,
 APPVIEW,
 EVENT,
 TRANSACTION,
 ITEM,
 SOCIAL,
 EXCEPTION,
 TIMING,
 SCREENVIEW
}
