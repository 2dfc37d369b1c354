// Stand-in for Unity UI's Slider: the value is clamped to minValue..maxValue; onValueChanged fires when it changes.
using System;

namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		public float minValue;
		public float maxValue = 1;
		public Action<float> onValueChanged;
		float current;

		public float value {
			get { return current; }
			set {
				float clamped = Math.Max(minValue, Math.Min(maxValue, value));
				if (clamped != current) {
					current = clamped;
					if (onValueChanged != null) {
						onValueChanged(current);
					}
				}
			}
		}
	}
}
