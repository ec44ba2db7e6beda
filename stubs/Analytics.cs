// Stand-in for the GameAnalytics and DevToDev services: events are printed.
using System;

namespace GameAnalyticsSDK
{
	public static class GameAnalytics
	{
		/// <summary>
		/// The real SDK sends it to GameAnalytics instead.
		/// </summary>
		public static void NewDesignEvent(string eventName) => Console.WriteLine(eventName);
	}
}

namespace DevToDev
{
	public class CustomEventParams
	{
		internal string text = "";
		public void AddParam(string key, object value) => text += " " + key + "=" + value;
	}

	public static class Analytics
	{
		public static void CustomEvent(string eventName, CustomEventParams eventParams) => Console.WriteLine(eventName + eventParams.text);
	}
}
