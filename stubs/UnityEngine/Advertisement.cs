// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad is fetched or played; it tells
// which ad was shown and answers that it was watched to the end.
namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public bool pause;
		public System.Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported => true;

		public static void Initialize(string gameId, bool testMode) => Engine.happened.Add("Advertisement.Initialize " + gameId);

		public static bool IsReady(string placementId) => true;

		public static void Show(string placementId) => Show(placementId, new ShowOptions());

		public static void Show(string placementId, ShowOptions options)
		{
			Engine.happened.Add("ad shown: " + placementId);
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
