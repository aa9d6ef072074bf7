using Firebase.Analytics;

/// <summary>
/// Sends the managers' design events (start, clear, fail, next, restart, reward, coin) to Firebase
/// Analytics.
/// </summary>
public static class CustomAnalytics
{
    public static void logDesignEvent(string eventName)
    {
        FirebaseAnalytics.LogEvent(eventName);
    }
}
