/*
 * Lottery card that plays a spinning reveal. show dispatches TurnTableStart, and each card
 * registered in initItem answers it: it returns to its start position and runs delay. delay plays
 * eleven fast flips through base skins, lands on the skin for selectedId, then pulses the card's
 * scale. A click sends one LuckDrawRqst per enable, and only while the luck is active.
 */
using UnityEngine;
using System.Collections;
using System;
using SGF;
using protocol;

public class TurnTableCardItem : TurnTableCardBaseItem
{
	TurnTableCardItemVo luckCardItemVo;

	bool hasDraw;

	public TurnTableCardItem()
	{
	}

	protected override void initItem()
	{
		base.initItem();
		Model.eventManager.addEventListener(BaseEvent.TurnTableStart,onLuckStart);
	}

	protected override void onClickItem(GameObject go)
	{
		CommonLuck luck = Proxy.luckProxy.luck;
		if(luck == null)
		{
			return;
		}
		if(!luck.status)
		{
			return;
		}
		if(hasDraw)
		{
			return;
		}
		hasDraw = true;
		// Adding 1 makes the requested position one-based.
		new LuckDrawRqst(index + 1).send();
	}

	void OnDisable ()
	{
		hasDraw = false;
	}

	void OnDestroy ()
	{
		Model.eventManager.removeEventListener(BaseEvent.TurnTableStart,onLuckStart);
	}

	void onLuckStart(GameEventArgs e)
	{
		hasDraw = false;
		transform.localPosition = initPosition;
		turn(backRo,frontRo);
		StartCoroutine(delay ());

	}

	IEnumerator delay()
	{
		int i =0;
		int index = 1;
		// For the first five flips the durations and delays are cut to one tenth of the defaults,
		// with 0.1 s between flips.
		frontRotation = new Vector4(0,90,0.02f,0);
		backRotation = new Vector4(270, 360, 0.08f, 0.02f);
		while(i<5)
		{
			// Odd i turns the back face in and even i turns the front face in, and the incoming
			// face gets the next skin. For example, i=0 shows skin 1 on the front and i=1 shows
			// skin 2 on the back.
			if(Convert.ToBoolean(i&1))
			{
				turn(backRo,frontRo);
				back.show(new HeroItemVo(Model.userVo.getBaseSkinId(index),0,0),luckCardItemVo.isShow);		

			}else{
				turn(frontRo,backRo);
				front.show(new HeroItemVo(Model.userVo.getBaseSkinId(index),0,0),luckCardItemVo.isShow);		
			}
			i++;
			index++;
			yield return new WaitForSeconds(0.1f);
			
			
		}

		// The last six flips run at one fifth of the defaults, 0.2 s apart.
		frontRotation = new Vector4(0,90,0.04f,0);
		backRotation = new Vector4(270, 360, 0.16f, 0.04f);
		
		while(i<11)
		{
			// When selectedId is 11, the final spin step jumps from skin 11 to 13, so skin 11
			// first appears at the landing.
			if(Proxy.turnTableTipProxy.selectedId == 11 && index == 11)
			{
				index = 13;
			}
			if(Convert.ToBoolean(i&1))
			{
				turn(backRo,frontRo);
				back.show(new HeroItemVo(Model.userVo.getBaseSkinId(index),0,0),luckCardItemVo.isShow);		
				
			}else{
				turn(frontRo,backRo);
				front.show(new HeroItemVo(Model.userVo.getBaseSkinId(index),0,0),luckCardItemVo.isShow);							
			}
			i++;
			index++;
			yield return new WaitForSeconds(0.2f);
			
			
		}

		// The landing face is always the back, which is turned in right after it is set.
		int skin = Model.userVo.getBaseSkinId(Proxy.turnTableTipProxy.selectedId);
		back.show(new HeroItemVo(skin,0,0),luckCardItemVo.isShow);
		turn(backRo,frontRo);
		yield return new WaitForSeconds(0.2f);

		big.PlayForward();
		yield return new WaitForSeconds(0.5f);
		big.PlayReverse();
	}	

	public void show(object data)
	{
		base.updateData(data);

		init();

		big.gameObject.transform.localScale = new Vector3(1,1,1);
		big.duration = 0.2f;
		
		luckCardItemVo = data as TurnTableCardItemVo;
		
		if(luckCardItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);
		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.TurnTableStart));
	}

	public override void updateData(object data)
	{
		base.updateData(data);

		init();
		luckCardItemVo = data as TurnTableCardItemVo;

		if(luckCardItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
	}
}
