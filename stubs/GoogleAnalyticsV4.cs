// Stand-in for the Google Analytics plug-in: each hit is printed, one line each.
using System;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public void LogScreen(string title) => Console.WriteLine("analytics: screen " + title);

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) =>
        Console.WriteLine($"analytics: event {eventCategory}, {eventAction}, {eventLabel}, {value}");
}
