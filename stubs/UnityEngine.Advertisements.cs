// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt here: showing an ad prints that it was shown.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show()
        {
            Console.WriteLine("ad: shown");
        }
    }
}
