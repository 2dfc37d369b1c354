using UnityEngine;

/// <summary>
/// A colour made from three 0–255 channels.
/// </summary>
public class RGBColor {

	float r;
	float g;
	float b;

	public RGBColor(float r, float g, float b) {
		this.r = r;
		this.g = g;
		this.b = b;
	}

	public Color getRGBColor {
		get { return new Color(r / 255f, g / 255f, b / 255f); }
	}
}
