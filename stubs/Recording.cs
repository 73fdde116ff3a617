// Stand-in for the gameplay-recording service: tracks whether it records and logs a share.
namespace Recording
{
	public static class Recorder
	{
		public static bool IsRecording { get; private set; }
		public static int Shares { get; private set; }

		public static void StartRecording() { IsRecording = true; UnityEngine.Debug.Log("Recording started"); }
		public static void StopRecording() { IsRecording = false; UnityEngine.Debug.Log("Recording stopped"); }
		public static void Share() { Shares++; UnityEngine.Debug.Log("Recording shared"); }
		public static void Reset() { IsRecording = false; Shares = 0; }
	}
}
