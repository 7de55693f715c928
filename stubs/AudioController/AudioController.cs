// Stand-in for the audio toolkit's AudioController (sound is a device: not rebuilt): records and
// prints what it was asked to play.
using UnityEngine;

public static class AudioController
{
	public static void Play(string audioID, Vector3 worldPosition, Transform parentObj, float volume, float delay, float startTime)
	{
		Host.record("Play " + audioID + " volume " + volume.ToString("0.##"));
	}
}
