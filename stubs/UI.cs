// Stand-in for Unity's UI package (UnityEngine.UI): the Text and Button members the reward
// pop-ups call. Nothing is drawn; the components hold their values.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
