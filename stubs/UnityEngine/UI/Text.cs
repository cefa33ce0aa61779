// Stand-in for the Unity UI Text component: only the text the HUD writes.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
