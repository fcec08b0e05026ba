/// <summary>
/// Shows a short lead-in window before an interstitial ad. ShowInsert opens the window only if the
/// ad with that id is ready, and it records the id, the interval flag and the start time. About a
/// second later OnUpdate hides the window, shows the ad and clears the stored state.
/// </summary>
public class UIAdsInComming : UIWindow
{
	private float m_startTime;
	private bool m_withInterval;
	private string m_insertId = string.Empty;

	public override void OnShow()
	{
		base.OnShow();
	}

    public bool ShowInsert(bool withInterval, string insertId)
    {
        if (GlobalVars.Ads.IsInsertADReady(insertId))
        {
            m_insertId = insertId;
            m_withInterval = withInterval;
            m_startTime = Timer.GetSysTimeSinceStartUp();
            ShowWindow();
            return true;
        }
        return false;
    }

	public override void OnUpdate()
	{
		base.OnUpdate();

		// After one second on screen, hides and shows the ad once.
		if (m_startTime > 0 && Timer.GetSysTimeSinceStartUp() - m_startTime > 1.0f)
		{
			m_startTime = 0;
			HideWindow(true);
			GlobalVars.Ads.ShowInsertAD(m_withInterval, m_insertId);
			m_withInterval = false;
			m_insertId = string.Empty;
		}
	}

}
