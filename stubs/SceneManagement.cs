// A plain stand-in for the Unity engine (see README). PlayerHp imports this namespace and calls
// nothing in it; scenes are loaded through Application.LoadLevel.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {
	}
}
