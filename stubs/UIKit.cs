// Stand-in for the UI kit the scripts use (global namespace): panels, labels, a slider and the
// alpha and position tweens, with only the members the scripts call. Nothing is drawn.
using System;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
}

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

/// <summary>
/// Moves factor toward 1 (forward) or 0 (reverse) over duration seconds, a frame at a time, and
/// applies it; a finished tween lands exactly on its end value.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	float factor;
	int direction;

	public void PlayForward () => direction = 1;

	public void PlayReverse () => direction = -1;

	protected void Update ()
	{
		if (direction == 0)
			return;
		factor = Math.Clamp (factor + direction * Time.deltaTime / duration, 0, 1);
		Apply ();
		if (factor == (direction > 0 ? 1 : 0))
			direction = 0;
	}

	protected abstract void Apply ();

	protected float Lerp (float from, float to) => from * (1 - factor) + to * factor;
}

public class TweenAlpha : UITweener
{
	public float from, to = 1;

	protected override void Apply () => GetComponent<UIPanel> ().alpha = Lerp (from, to);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Apply () => transform.localPosition = new Vector3 (Lerp (from.x, to.x), Lerp (from.y, to.y), Lerp (from.z, to.z));
}
