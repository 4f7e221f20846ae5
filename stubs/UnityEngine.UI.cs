// Stand-in for Unity's UI module (UnityEngine.UI): the fields of buttons, texts and images that the scripts set.
namespace UnityEngine.UI {

	public struct SpriteState {
		public Sprite disabledSprite;
		public Sprite pressedSprite;
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Text : Behaviour {
		public string text = "";
	}

	public class Button : Behaviour {
		public bool interactable = true;
		public Image image;
		public SpriteState spriteState;
	}
}
