// A plain stand-in for the Unity engine's UI (see README).
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		float fill = 1;

		/// <summary>Kept within 0..1.</summary>
		public float fillAmount {
			get { return fill; }
			set { fill = Mathf.Clamp01 (value); }
		}
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}
}
