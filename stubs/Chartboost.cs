/*
 * Stand-in for the Chartboost SDK, an ad service that can't be had here. An interstitial shows only
 * where one was cached, once, as a printed line.
 */
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) => this.name = name;

		public override string ToString() => name;
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
			Console.WriteLine("Chartboost caches an interstitial at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
				Console.WriteLine("Chartboost interstitial shows at " + location);
		}
	}
}
