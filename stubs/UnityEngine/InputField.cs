// Stand-in for Unity UI's InputField: its text.
namespace UnityEngine.UI
{
	public class InputField : MonoBehaviour
	{
		public string text { get; set; }
	}
}
