/*
 * Animates background walkers that cross the ObonView track. Each ObonRunItemVo picks a random
 * start point and a first-pass duration. ObonRunItem tweens from that start to a fixed right edge,
 * then loops forever from a fixed left edge with a new random duration each pass.
 */
using System;
using UnityEngine;

public class ObonRunItemVo
{
	public float x;
	public float y;
	public float duration;
	public ObonRunItemVo()
	{
		this.x = UnityEngine.Random.Range(-400f, 100f);
		this.y = UnityEngine.Random.Range(-75f, 10f);
		// The threshold is -150. For example, a start at x = -200 gets 30–50 s for its first pass,
		// while a start at x = 0 gets 10–15 s.
		if (this.x < -400f + 250f)
		{
			duration = UnityEngine.Random.Range(30f, 50f);
		}
		else
		{
			duration = UnityEngine.Random.Range(10f, 15f);
		}
	}
}
public class ObonRunItem : BaseItemRender
{
	private bool isInit = false;
	private TweenPosition tweenPosition;
	private const float beginX = -460f;
	private const float endX = 137f;
	private ObonRunItemVo obonRunItemVo;
	public ObonRunItem()
	{
	}

	/// <summary>
	/// Both Awake and updateData call this, and the guard keeps onFinish from being registered
	/// twice.
	/// </summary>
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		tweenPosition = this.GetComponent<TweenPosition>();
		EventDelegate.Add(tweenPosition.onFinished, onFinish);
	}
	/// <summary>
	/// Later passes keep the walker's y and the existing `to` (endX) but restart from beginX with a
	/// fresh 30–60 s duration.
	/// </summary>
	private void onFinish()
	{
		tweenPosition.from = new Vector3(beginX, obonRunItemVo.y);
		tweenPosition.duration = UnityEngine.Random.Range(30f, 60f);
		tweenPosition.ResetToBeginning();
		tweenPosition.enabled = true;
	}

	private void Awake()
	{
		init();
	}
	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		obonRunItemVo = data as ObonRunItemVo;
		// Non-walker or null data hides the item instead of animating it.
		if (obonRunItemVo == null)
		{
			this.gameObject.SetActive(false);
			return;
		}
		this.gameObject.SetActive(true);
		tweenPosition.from = new Vector3(obonRunItemVo.x, obonRunItemVo.y);
		tweenPosition.to = new Vector3(endX, obonRunItemVo.y);
		tweenPosition.duration = obonRunItemVo.duration;
	}
}
