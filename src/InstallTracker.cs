/*
 * On Android, Init gets Unity's current activity and passes it to a static Java method that starts
 * install tracking; on any other platform it does nothing. TrackCallback logs the URL it receives
 * and saves it in DB under a fixed key.
 */
using UnityEngine;

public class InstallTracker : MBSingleton<InstallTracker>
{
    public void Init()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

            // If the activity is null the Java side is never called, and only an error is logged.
            if (currentActivity != null)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.landetro.install.Referrer");
                jc.CallStatic("StartTrackUser", currentActivity);
            }
            else
            {
                Debug.LogError("LandeTroAds Init Error! currentActivity = null");
            }
        }
    }

    private void TrackCallback(string url)
    {
        Debug.Log(url);
        DB.SetString("ads_source_url", url);
    }
}
