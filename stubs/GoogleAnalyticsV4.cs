// Stand-in for the Google Analytics v4 plug-in component that the scenes put on "GAv4": each hit
// is one line in the log; nothing leaves the machine.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public void StartSession() => Debug.Log("GA session");

    public void LogScreen(string title) => Debug.Log("GA screen " + title);

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) =>
        Debug.Log("GA event " + eventCategory + "/" + eventAction + "/" + eventLabel + "/" + value);

    public void LogException(string exceptionDescription, bool isFatal) => Debug.Log("GA exception " + exceptionDescription);
}
