using UnityEngine;

/// <summary>
/// Static calls go through the prefab set in Awake. A scene instance must wake before the first
/// log.
/// </summary>
public class UniversalAnalytics : MonoBehaviour 
{
	public GoogleAnalyticsV4 GAPrefab;
	public static GoogleAnalyticsV4 googleAnalytics;
	
	void Awake()
	{

		googleAnalytics = GAPrefab;
	}

	void Destroy()
	{
	}

	/**
	 * Log any screen to the Google Analytics
	 *
	 * @param  screenName  Name of the screen to log
	 */
	public static void LogScreenView( string screenName )
	{
		googleAnalytics.LogScreen( screenName );
	}

	/**
	 * Log an event with category, action, label, and value.
	 * 
	 * @param  category   Category of the event
	 * @param  action     Action of the event
	 * @param  label      Label of the event
	 * @param  value      Value of the event
	 */
	public static void LogEvent( string category, string action, string label, int value = 0 )
	{
		// value defaults to 0 when omitted.
		googleAnalytics.LogEvent( category, action, label, value );
	}
}
