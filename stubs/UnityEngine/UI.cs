// Stand-in for UnityEngine.UI: the texts, buttons and images that the scripts set; nothing is drawn.
namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
	
	public class Button : Component {
		public bool interactable;
	}
	
	public class Image : Component {
	}
}
