// Stand-in for Unity's ReflectionProbe: rendering it does nothing here.
namespace UnityEngine
{
	public sealed class ReflectionProbe : Behaviour
	{
		public int RenderProbe()
		{
			return 0;
		}
	}
}
