// Stand-in for Unity's Social API, the platform's leaderboards and achievements service: nothing is
// sent; it tells what was reported and answers that it was taken.
namespace UnityEngine
{
	public static class Social
	{
		public static void ReportScore(long score, string board, System.Action<bool> callback)
		{
			Engine.happened.Add("ReportScore " + score + " to " + board);
			callback(true);
		}

		public static void ReportProgress(string achievementID, double progress, System.Action<bool> callback)
		{
			Engine.happened.Add("ReportProgress " + achievementID + " " + progress);
			callback(true);
		}
	}
}
