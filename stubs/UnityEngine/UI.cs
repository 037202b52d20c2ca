// A stand-in for the Unity engine's UI: a text that the player prints. Not Unity's code.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
