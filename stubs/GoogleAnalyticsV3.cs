// Stand-in for the Google Analytics plug-in for Unity (GoogleAnalyticsV3), an analytics service that is not rebuilt here: each hit is printed.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public void StartSession()
    {
        Console.WriteLine("analytics: session started");
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        Console.WriteLine("analytics: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
    }
}
