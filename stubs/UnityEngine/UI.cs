// Stand-in for Unity's uGUI components (UnityEngine.UI): plain fields that the scripts set and read, nothing drawn.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Toggle : MonoBehaviour
	{
		public bool isOn = true;
	}
}
