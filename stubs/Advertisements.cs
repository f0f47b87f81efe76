// Stand-in for the Unity Ads service, not the real one: it shows no video and reports the outcome
// of the viewing at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		// How a viewing ends while online, set beforehand by the caller.
		public static ShowResult outcome = ShowResult.Finished;

		public static bool IsReady (string placementId)
		{
			return Application.internetReachability != NetworkReachability.NotReachable;
		}

		// Offline a viewing fails.
		public static void Show (string placementId, ShowOptions options = null)
		{
			if (options != null)
			{
				options.resultCallback (IsReady (placementId) ? outcome : ShowResult.Failed);
			}
		}
	}
}
