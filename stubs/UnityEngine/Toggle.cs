// Stand-in for Unity UI's Toggle: onValueChanged fires when isOn changes.
using System;

namespace UnityEngine.UI
{
	public class Toggle : MonoBehaviour
	{
		public Action<bool> onValueChanged;
		bool on;

		public bool isOn {
			get { return on; }
			set {
				if (value != on) {
					on = value;
					if (onValueChanged != null) {
						onValueChanged(on);
					}
				}
			}
		}
	}
}
