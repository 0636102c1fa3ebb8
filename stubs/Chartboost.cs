/*
 * A plain stand-in of the Chartboost ad service, not the real SDK: no ad is fetched or drawn.
 * Caching makes a location's interstitial ready; showing it logs that it was shown and uses it up.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation { GameOver }

	public static class Chartboost
	{
		private static HashSet<CBLocation> s_cached = new HashSet<CBLocation>();

		public static bool hasInterstitial(CBLocation location)
		{
			return s_cached.Contains(location);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			s_cached.Add(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (s_cached.Remove(location))
			{
				Debug.Log("Interstitial shown: " + location);
			}
		}
	}
}
