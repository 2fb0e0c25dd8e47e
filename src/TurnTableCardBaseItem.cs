/*
 * Two-faced card item. The front and back HeroItems each carry a TweenRotation, and a flip
 * reconfigures both tweens from Vector4 presets laid out as (from Y, to Y, duration, delay). init
 * runs initItem once, from Awake or from the first updateData; initItem finds the children, caches
 * the start position and hooks clicks. Subclasses extend initItem and onClickItem.
 */
using UnityEngine;
using SGF;

public class TurnTableCardBaseItem : BaseItemRender
{
	public TweenRotation frontRo;
	public TweenRotation backRo;
	public HeroItem front;
	public HeroItem back;
	public TweenScale big;

	bool isInit;
	protected Vector3 initPosition;
	protected Vector4 backRotation;
	protected Vector4 frontRotation;

	TurnTableCardBaseItemVo vo;

	public TurnTableCardBaseItem()
	{
	}

	protected void init()
	{
		if(isInit)
			return;
		isInit = true;

		initItem();
	}

	protected virtual void initItem()
	{
		Utils.addUIItemComponent(this, new string[]{"back","front"},"big");
		Utils.setUiItemWithSameName(this,new string[]{"big"},string.Empty);
		frontRo = front.GetComponent<TweenRotation>();
		backRo = back.GetComponent<TweenRotation>();
		initPosition = transform.localPosition;
		
		// With these defaults the front turns from 0 to 90 in 0.2 s. The back turns from 270 to
		// 360 over 0.8 s after a 0.2 s delay, so it starts just as the front reaches edge-on.
		frontRotation = new Vector4(0,90,0.2f,0);
		backRotation = new Vector4(270, 360, 0.8f, 0.2f);

		UIEventListener.Get(gameObject).onClick = onClickItem;
	}

	protected virtual void onClickItem(GameObject go)
	{

	}

	void Awake()
	{
		init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		vo = data as TurnTableCardBaseItemVo;

		if(vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);

		initRotation(frontRo,frontRotation);
		initRotation(backRo,backRotation);
		// A card that is not normal snaps straight to the end angles of both tweens, as if the
		// flip had already played.
		if(!vo.isNormal)
		{
			frontRo.transform.localEulerAngles = frontRo.to;
			backRo.transform.localEulerAngles = backRo.to;	
		}

		front.show(vo.vo1,vo.isShow);
		back.show(vo.vo2,vo.isShow);
	}

	protected void initRotation(TweenRotation tweenRotation, Vector4 rotationData)
	{
		tweenRotation.from = new Vector3(0, rotationData.x, 0);
		tweenRotation.to = new Vector3(0, rotationData.y, 0);
		tweenRotation.transform.localEulerAngles = tweenRotation.from;
		tweenRotation.duration = rotationData.z;
		tweenRotation.delay = rotationData.w;
	}

	protected void turn(TweenRotation frontTween, TweenRotation backTween)
	{
		// The first tween gets the back preset and the second gets the front preset, so turn(a, b)
		// spins a in from 270 to 360 while b spins out from 0 to 90.
		showRotationTween(frontTween, backRotation);
		showRotationTween(backTween, frontRotation);
	}

	void showRotationTween(TweenRotation tweenRotation,Vector4 rotationData)
	{
		initRotation(tweenRotation, rotationData);
		tweenRotation.ResetToBeginning();
		tweenRotation.enabled = true;
	}
}
