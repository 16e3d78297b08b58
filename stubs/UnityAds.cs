/*
 * Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that can't be had here. It is
 * ready once initialized with a game id, and a shown ad is a printed line.
 */
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;

		public static bool isSupported => true;

		public static void Initialize(string appId) => gameId = appId;

		public static bool IsReady() => !string.IsNullOrEmpty(gameId);

		public static void Show() => Console.WriteLine("Unity Ads: an ad shows for " + gameId);
	}
}
