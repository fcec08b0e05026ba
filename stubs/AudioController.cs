// Stand-in for the audio toolkit's AudioController: nothing is heard; the sound's name is logged.
public static class AudioController
{
	public static void Play(string audioID)
	{
		UnityEngine.Debug.Log("Sound: " + audioID);
	}
}
