/*
 * Animates a UISlider toward a float and shows only its fractional part, so the bar wraps at each
 * whole number.
 */
using UnityEngine;

public class UITweenSlider : MonoBehaviour
{
	public float duration = 0.5f;
	public OnFinish onFinish;
	public bool isTween;

	private UISlider slider;
	private float deltaValue;
	private float currentValue;
	private float endValue;
	private bool isFinish;
	private bool showMax;
	

	void Awake()
	{
		slider = GetComponent<UISlider>();
	}

	void Update()
	{
		if (isFinish)
		{
			return;
		}
		currentValue = deltaValue >= 0 ? Mathf.Min(currentValue + Time.deltaTime * deltaValue, endValue) : Mathf.Max(currentValue + Time.deltaTime * deltaValue, endValue);
		if (deltaValue >= 0 && currentValue >= endValue ||deltaValue <0 && currentValue <= endValue)
		{
			isFinish = true;

			if (isTween && onFinish != null)
			{
				onFinish();
			}
		}
		float value = currentValue - Mathf.Floor(currentValue);

		// A nonzero whole value shows full when showMax is set, and empty otherwise. For example,
		// 2.3 shows 0.3, and 2.0 shows 1 or 0.
		value = Mathf.Abs(currentValue) > 0 && value < .01 ? (showMax?1:0) : value;

		slider.value = value ;

	}

	public void setEndValue(float endValue)
	{
		setEndValue(endValue, false);
	}

	public void setEndValue(float endValue, bool showMax)
	{
		this.endValue = endValue;
		this.showMax = showMax;
		isFinish = false;
		// Without isTween the value jumps and deltaValue is 0, so the next Update finishes at
		// once. A duration of 0 or less also lands in one frame.
		currentValue = isTween ? currentValue : endValue;
		deltaValue = duration <= 0 ? float.MaxValue : (endValue - currentValue) / duration;
	}

	public delegate void OnFinish();
}
