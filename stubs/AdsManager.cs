// Stand-in for the ad network: an interstitial is ready for any non-empty id; showing one is logged
// and its id kept.
using UnityEngine;

public class AdsManager
{
	public string LastShownInsertId;

	public bool IsInsertADReady(string insertId)
	{
		return !string.IsNullOrEmpty(insertId);
	}

	public void ShowInsertAD(bool withInterval, string insertId)
	{
		Debug.Log("Interstitial: " + insertId);
		LastShownInsertId = insertId;
	}
}
