/*
 * Static pass-throughs that start, stop and share a recording through the Recorder class.
 */
using UnityEngine;
using Recording;

[System.Serializable]
public class EveryplayScript : MonoBehaviour
{
	public static void StartRecording()
	{
		Recorder.StartRecording();
	}

	public static void StopRecording()
	{
		Recorder.StopRecording();
	}

	public static void Share()
	{
		Recorder.Share();
	}
}
