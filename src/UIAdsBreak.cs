/*
 * Shows this window, then after one second runs the optional callback and hides the window.
 */
using System;

public class UIAdsBreak : UIWindow
{
    public void ShowAdsBreak(Action callback)
    {
        ShowWindow();

        Timer.AddDelayFunc(1.0f, () =>
        {
            if (callback != null)
            {
                callback();
            }

            HideWindow(true);
        });
    }

}
