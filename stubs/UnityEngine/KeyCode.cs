// Stand-in for Unity's KeyCode: the keys the scripts read.
namespace UnityEngine
{
	public enum KeyCode
	{
		E = 101,
		N = 110,
		O = 111,
		S = 115,
		RightControl = 305,
		LeftControl = 306
	}
}
