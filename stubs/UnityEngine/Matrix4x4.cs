// Stand-in for Unity's Matrix4x4: sixteen values, indexed by row and column.
namespace UnityEngine
{
	public struct Matrix4x4
	{
		float[] values;

		public float this[int row, int column] {
			get { return values == null ? 0 : values[row * 4 + column]; }
			set {
				if (values == null) {
					values = new float[16];
				}
				values[row * 4 + column] = value;
			}
		}

		public static Matrix4x4 identity {
			get {
				Matrix4x4 m = new Matrix4x4();
				for (int i = 0; i < 4; i++) {
					m[i, i] = 1;
				}
				return m;
			}
		}
	}
}
