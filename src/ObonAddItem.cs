/*
 * Builds and shows a floating line of progress text. ObonAddItemVo chooses the text and an
 * optional crit sprite from the amount added, and ObonAddItem shows that data and deactivates
 * itself when its position tween finishes.
 */
using System;
using UnityEngine;


public class ObonAddItemVo
{
	public string labAdd;
	public string crit;
	public bool showCrit;

	public ObonAddItemVo(int addValue, bool isBig)
	{
		if (isBig)
		{
			crit = "crit2";
			showCrit = true;
			labAdd = string.Format("愿力化作大风，河灯直接飘到小僵尸家中");
		}
		else
		{
			// A value counts as a crit only when it is above noramlDistance; with noramlDistance
			// 10, a value of 12 shows "crit1" and a value of 10 shows no badge.
			bool isCrit = addValue > Proxy.obonProxy.noramlDistance;
			if (isCrit)
			{
				crit = "crit1";
				showCrit = true;
				labAdd = string.Format("愿力增加，河灯飘出{0}米", addValue);
			}
			else
			{
				// crit stays null here; ObonAddItem hides the sprite because showCrit is false.
				showCrit = false;
				labAdd = string.Format("愿力增加，河灯飘出{0}米", addValue);
			}
		}
	}
}

public class ObonAddItem : BaseItemRender
{
	public UISprite crit;
	public UILabel labAdd;

	private bool isInit = false;
	private TweenPosition tweenPosition;
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		tweenPosition = GetComponent<TweenPosition>();
		Utils.setUiItemWithSameName(this, new string[] { "labAdd", "crit" });
		EventDelegate.Add(tweenPosition.onFinished, onFinish);
	}

	private void onFinish()
	{
		gameObject.SetActive(false);
	}

	private void Awake()
	{
		init();
	}

	public override void updateData(System.Object data)
	{
		base.updateData(data);
		init();

		ObonAddItemVo vo = data as ObonAddItemVo;
		// A null value or any other type hides the item instead of showing stale text.
		if (vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		labAdd.text = vo.labAdd;
		crit.spriteName = vo.crit;
		crit.gameObject.SetActive(vo.showCrit);
	}
}
