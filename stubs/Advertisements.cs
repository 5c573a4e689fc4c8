// Stand-in for Unity Ads (UnityEngine.Advertisements): an ad is always ready, and showing one
// prints which one was shown.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => true;
        public static void Show() => Show("video");
        public static void Show(string placementId) => Console.WriteLine($"[Advertisement] shown: {placementId}");
    }
}
