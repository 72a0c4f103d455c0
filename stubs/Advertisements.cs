// A plain stand-in for the Unity engine's ad service (see README): it is not rebuilt. Once
// initialised an ad is ready, and showing one reports it watched to its end.
namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public System.Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static bool ready;

		public static void Initialize (string gameId, bool testMode) {
			ready = true;
		}

		public static bool IsReady () {
			return ready;
		}

		public static void Show (string placementId, ShowOptions showOptions) {
			showOptions.resultCallback (ShowResult.Finished);
		}
	}
}
