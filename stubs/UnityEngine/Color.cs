// Stand-in for Unity's Color: four channels from 0 to 1.
namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1)
		{
		}

		public static Color white {
			get { return new Color(1, 1, 1); }
		}

		public float this[int index] {
			get { return index == 0 ? r : index == 1 ? g : index == 2 ? b : index == 3 ? a : throw new System.IndexOutOfRangeException("Invalid Color index(" + index + ")!"); }
			set {
				switch (index) {
				case 0: r = value; break;
				case 1: g = value; break;
				case 2: b = value; break;
				case 3: a = value; break;
				default: throw new System.IndexOutOfRangeException("Invalid Color index(" + index + ")!");
				}
			}
		}
	}
}
