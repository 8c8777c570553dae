// Stand-in for the Chartboost SDK: an interstitial is cached per location and shown once; what a
// phone would show is printed, one line each.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");

        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public static class Chartboost
    {
        internal static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location) => cached.Add(location);

        /// <summary>Shows the interstitial cached at location, if one is; it is then used up.</summary>
        public static void showInterstitial(CBLocation location)
        {
            if (cached.Remove(location))
            {
                Console.WriteLine("ad: Chartboost interstitial at " + location);
            }
        }

        public static void showMoreApps(CBLocation location) => Console.WriteLine("ad: Chartboost more apps at " + location);
    }
}
