using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

/// <summary>
/// Runs a claw-machine draw. initSelf builds one cell per drop id from DropFromId to DropToId,
/// fills its reward, lights the special drop and records a claw stop at the cell's x. The start
/// button sends an EventDrawRqst when the draw item is affordable. randRewardPropCell, given the
/// drawn drop id, reshuffles the cells and starts an endless claw sweep. A second press stops the
/// sweep, onBtnShowList slows the claw onto the winning cell, and runClawCatchProp plays the catch
/// and resets. bDrawRunning and which of Txt_start/Txt_end is visible together gate input.
/// </summary>
public class LimitActivityCraneMachine : LimitActivityBaseLayer
{
	/// <summary>
	/// Set by randRewardPropCell and cleared only at the end of the catch sequence.
	/// </summary>
	protected bool bDrawRunning = false;
	/// <summary>
	/// Together with scrollDir, records the step the sweep last started, so onBtnShowList can
	/// continue from there.
	/// </summary>
	protected int startScrollIndex = 0;
	/// <summary>
	/// Cell where the previous draw stopped. The next sweep's first pass starts here.
	/// </summary>
	protected int lastStopIndex = 0;
	protected int scrollDir = 0;
	protected GameObject Img_claw;
	protected GameObject Img_claw2;
	protected TweenPosition clawTween;
	protected UIButton Btn_start;
	protected UILabel Txt_start;
	protected UILabel Txt_end;
	protected UILabel Txt_drawNeedPropNum;
	protected HeroModelItem clawModelItem;
	
	/// <summary>
	/// Index of the drawn drop in the shuffled order, which is the cell the claw must stop on.
	/// </summary>
	protected int nDrawPosIndex = 0;
	/// <summary>
	/// Last drop id in the range with IsSpecial == 1, or 0 if none is.
	/// </summary>
	protected int nSpecialDropId = 0;
	/// <summary>
	/// Holds one entry per found cell, in cell order and added together with propRewardItem. Index
	/// i in both lists refers to the same cell.
	/// </summary>
	protected List<Vector2> turnItemPos = new List<Vector2>();
	protected List<RewardItem> propRewardItem = new List<RewardItem>();
	
	public LimitActivityCraneMachine() : base()
	{
		
	}
	
	protected override void initSelf()
	{
		base.initSelf();
		
		lastStopIndex = 4;
		Img_claw = Utils.FindChild(transform, "Img_claw").gameObject;
		if (Img_claw)
		{
			clawTween = Img_claw.GetComponent<TweenPosition>();
		}
		
		Img_claw2 = Utils.FindChild(Img_claw.transform, "Img_claw2").gameObject;
		
		// Runs DropToId - DropFromId + 1 times. For example, ids 101..108 look up
		// Img_propBg1..Img_propBg8.
		for (int i = 0; i <= DropToId - DropFromId; i++)
		{
			UISprite tspritePropBg = Utils.FindChildByType<UISprite>(transform, "Img_propBg" + (i+1));
			if (tspritePropBg)
			{
				// Each stop uses the claw's own y, so claw moves are purely horizontal.
				turnItemPos.Add(new Vector2(tspritePropBg.transform.localPosition.x, Img_claw.transform.localPosition.y));
				
				RewardItem trewardItem = Utils.FindChild(tspritePropBg.transform, "rewardItem").gameObject.AddComponent<RewardItem>();
				if (trewardItem)
				{
					propRewardItem.Add(trewardItem);
					trewardItem.updateData(
						new RewardItemVo(BaseData.DropBaseMap[DropFromId + i].ItemType,
						                 BaseData.DropBaseMap[DropFromId + i].ItemId,
						                 BaseData.DropBaseMap[DropFromId + i].ItemNumMin));
					
					if (BaseData.DropBaseMap[DropFromId + i].IsSpecial == 1)
					{
						nSpecialDropId = DropFromId + i;
						if (tspritePropBg)
						{
							tspritePropBg.spriteName = "Img_ballBgLight";
						}
					}
				}
			}
		}
		
		Btn_start = Utils.FindChildByType<UIButton>(transform, "Btn_start");
		UIEventListener.Get(Btn_start.gameObject).onClick = handlerStartEvent;
		
		Txt_start = Utils.FindChildByType<UILabel>(Btn_start.transform, "Txt_start");
		Txt_end = Utils.FindChildByType<UILabel>(Btn_start.transform, "Txt_end");
		
		if (Txt_start)
		{
			Txt_start.gameObject.SetActive(true);
		}
		if (Txt_end)
		{
			Txt_end.gameObject.SetActive(false);
		}
		
		clawModelItem = Utils.FindChild(transform, "GB_HeroModel").gameObject.AddComponent<HeroModelItem>();
		Txt_drawNeedPropNum = Utils.FindChildByType<UILabel>(transform, "Txt_drawNeedPropNum");
		updateDrawNeedPropNum();
		
		UIButton Btn_addDrawProp = Utils.FindChildByType<UIButton>(transform, "Btn_addDrawProp");
		UIEventListener.Get(Btn_addDrawProp.gameObject).onClick = handlerAddDrawProp;
		
		// The claw model is loaded hidden and shown only during a catch.
		HeroModelItemVo vo = new HeroModelItemVo(20003, 32);
		vo.bNotHero = true;
		vo.bShowEnterAnimator = false;
		clawModelItem.show(vo, () =>
		           {
			clawModelItem.gameObject.SetActive(false);
		});
	}
	
	/// <summary>
	/// Makes one forward pass from lastStopIndex, then one pass back to cell 0, then two full round
	/// trips at 0.05 s per step. After that it loops forever at 0.1 s per step until
	/// StopAllCoroutines ends it. Each step's tween duration equals its wait, so the claw ends on a
	/// stop before the next step begins.
	/// </summary>
	protected virtual IEnumerator onBtnShowRepeat()
	{
		for (int i = lastStopIndex; i < turnItemPos.Count - 1; i++)
		{
			runClawTweenPos(turnItemPos[i], turnItemPos[i+1], 0.05f);
			startScrollIndex = i;
			scrollDir = 1;
			yield return new WaitForSeconds(0.05f);
		}
		for (int i = turnItemPos.Count - 1; i >= 1; i--)
		{
			runClawTweenPos(turnItemPos[i], turnItemPos[i-1], 0.05f);
			startScrollIndex = i;
			scrollDir = -1;
			yield return new WaitForSeconds(0.05f);
		}
		for (int times = 0; times < 2; times++)
		{
			for (int i = 0; i < turnItemPos.Count-1; i++)
			{
				runClawTweenPos(turnItemPos[i], turnItemPos[i+1], 0.05f);
				startScrollIndex = i;
				scrollDir = 1;
				yield return new WaitForSeconds(0.05f);
			}
			for (int i = turnItemPos.Count-1; i >= 1; i--)
			{
				runClawTweenPos(turnItemPos[i], turnItemPos[i-1], 0.05f);
				startScrollIndex = i;
				scrollDir = -1;
				yield return new WaitForSeconds(0.05f);
			}
		}
		while (true)
		{
			for (int i = 0; i < turnItemPos.Count-1; i++)
			{
				runClawTweenPos(turnItemPos[i], turnItemPos[i+1], 0.1f);
				startScrollIndex = i;
				scrollDir = 1;
				yield return new WaitForSeconds(0.1f);
			}
			for (int i = turnItemPos.Count-1; i >= 1; i--)
			{
				runClawTweenPos(turnItemPos[i], turnItemPos[i-1], 0.1f);
				startScrollIndex = i;
				scrollDir = -1;
				yield return new WaitForSeconds(0.1f);
			}
		}
	}
	
	/// <summary>
	/// Finishes the current sweep at 0.2 s per step, ending at the last cell. It then moves left at
	/// the same speed to a random slowIndex and eases out over the final slowIndex + stopIndex
	/// steps.
	/// </summary>
	public virtual IEnumerator onBtnShowList(int stopIndex, EventDelegate.Callback callback = null)
	{
		int cellCnt = turnItemPos.Count;
		lastStopIndex = stopIndex;
		float time = 0.2f;
		
		if (scrollDir == 1)
		{
			// The step at startScrollIndex already started when forward, so continue from the next
			// one.
			for (int i = startScrollIndex+1; i < turnItemPos.Count-1; i++)
			{
				runClawTweenPos(turnItemPos[i], turnItemPos[i+1], time);
				yield return new WaitForSeconds(time);
			}
		}
		else
		{
			// When moving back, finish the pass to cell 0 and then make a full pass to the right
			// end.
			for (int i = startScrollIndex; i >= 1; i--)
			{
				runClawTweenPos(turnItemPos[i], turnItemPos[i-1], time);
				yield return new WaitForSeconds(time);
			}
			
			for (int i = 0; i < turnItemPos.Count-1; i++)
			{
				runClawTweenPos(turnItemPos[i], turnItemPos[i+1], time);
				yield return new WaitForSeconds(time);
			}
		}

		// Random.Range with ints excludes the maximum, so slowIndex lies in 4..cellCnt-1.
		int slowIndex = Random.Range(4, cellCnt);
		
		for (int i = turnItemPos.Count-1; i > slowIndex; i--)
		{
			runClawTweenPos(turnItemPos[i], turnItemPos[i-1], time);
			yield return new WaitForSeconds(time);
		}
		
		// sum = 1² + 2² + ... + n² with n = slowIndex + stopIndex, the number of eased steps.
		int sum = 0;
		for (int i = 1; i <= slowIndex + stopIndex; i++)
		{
			sum += (i * i);
		}
		// Step k takes 0.2 + k²·(7/sum), so the eased steps add exactly 7 s over their 0.2 s base.
		// For slowIndex 4 and stopIndex 2, sum = 91 and the steps run from about 0.28 s to about
		// 2.97 s, 8.2 s in all.
		float timeDetal = 7f / sum;
		int hadRunNum = 1;
		float runTotalTime = 0f;
		
		for (int i = slowIndex; i >= 1; i--)
		{
			time = 0.2f + (timeDetal * hadRunNum * hadRunNum);
			hadRunNum++;
			runTotalTime += time;
			
			runClawTweenPos(turnItemPos[i], turnItemPos[i-1], time);
			yield return new WaitForSeconds(time);
		}
		// Moving right from cell 0, the claw arrives at stopIndex on the last step.
		for (int i = 0; i < stopIndex; i++)
		{
			time = 0.2f + (timeDetal * hadRunNum * hadRunNum);
			hadRunNum++;
			runTotalTime += time;
			
			runClawTweenPos(turnItemPos[i], turnItemPos[i+1], time);
			yield return new WaitForSeconds(time);
		}
		
		Debug.Log("runTotalTime:" + runTotalTime);
		yield return new WaitForSeconds(0.1f);
		// Starts the catch after a 0.1 s pause once the claw rests on the winning cell.
		runClawCatchProp(stopIndex, callback);
	}
	
	/// <summary>
	/// Rewinding tweenFactor to 0 restarts the shared tween from `from` on every step. Without a
	/// tween only the waits happen.
	/// </summary>
	protected virtual void runClawTweenPos(Vector2 from, Vector2 to, float time)
	{
		if (clawTween)
		{
			clawTween.tweenFactor = 0f;
			clawTween.from = from;
			clawTween.to = to;
			clawTween.duration = time;
			clawTween.PlayForward();
		}
	}
	
	/// <summary>
	/// Hides the plain claw, shows the model 160 units below it and plays run1. After 0.5 s it
	/// plays run2 and lifts the winning cell 90 units over 0.58 s. When the lift ends it restores
	/// the claw, shows the reward tip, clears bDrawRunning, re-enables start and calls callback.
	/// </summary>
	protected virtual void runClawCatchProp(int index, EventDelegate.Callback callback = null)
	{
		// When index is not below the stop count, nothing here runs, including the reset of
		// bDrawRunning and the button.
		if (turnItemPos.Count > index)
		{
			Img_claw2.SetActive(false);
			clawModelItem.gameObject.SetActive(true);
			
			clawModelItem.transform.localPosition = new Vector3(
				Img_claw.transform.localPosition.x,
				Img_claw.transform.localPosition.y - 160f,
				Img_claw.transform.localPosition.z);

			clawModelItem.getRun("run1");
			StartCoroutine(Utils.callFuncAfterDelayTime(0.5f, () => {
				clawModelItem.getRun("run2");
				Vector3 lastPos = propRewardItem[index].transform.parent.localPosition;
				TweenPosition tweenPosion = propRewardItem[index].transform.parent.gameObject.GetComponent<TweenPosition>();
				// The reset and callback are scheduled only if the cell carries a TweenPosition.
				if (tweenPosion)
				{
					tweenPosion.from = lastPos;
					tweenPosion.to = new Vector3(lastPos.x, lastPos.y + 90f, lastPos.z);
					tweenPosion.duration = 0.58f;
					tweenPosion.ResetToBeginning();
					tweenPosion.PlayForward();
					StartCoroutine(Utils.callFuncAfterDelayTime(tweenPosion.duration, () =>
					{
						clawModelItem.gameObject.SetActive(false);
						Img_claw2.SetActive(true);
						Proxy.rewardTipProxy.show(() => {
							// The lifted cell is moved back to its original spot when the reward
							// tip is closed.
							propRewardItem[index].transform.parent.transform.localPosition = lastPos;
						});
						bDrawRunning = false;
						Btn_start.isEnabled = true;
						Txt_start.gameObject.SetActive(true);
						Txt_end.gameObject.SetActive(false);
						
						if (callback != null)
						{
							callback();
						}
					}));
				}
			}));
		}
	}
	
	/// <summary>
	/// Shuffles the drop ids and finds the special and drawn positions. With probability 8/11,
	/// since values 0..7 of 0..10 pass, it moves the special prize one or two cells next to the
	/// winner. It then deals the shuffled ids onto the cells and starts the sweep.
	/// </summary>
	public virtual void randRewardPropCell(int drawId)
	{
		bDrawRunning = true;
		
		List<int> dropIdArr = new List<int>();
		for (int i = DropFromId; i <= DropToId; i++)
		{
			dropIdArr.Add(i);
		}
		
		dropIdArr = Utils.RandomSortList(dropIdArr);
		
		int specialPosIndex = 0;
		for (int i = 0; i < dropIdArr.Count; i++)
		{
			if (dropIdArr[i] == nSpecialDropId)
			{
				specialPosIndex = i;
				break;
			}
		}
		
		for (int i = 0; i < dropIdArr.Count; i++)
		{
			if (dropIdArr[i] == drawId)
			{
				nDrawPosIndex = i;
				
				// The shift is left or right, forced right from the first cell and left from the
				// last.
				if (Random.Range(0, 11) < 8)
				{
					int newIndex = 0;
					if (nDrawPosIndex == 0)
					{
						newIndex = nDrawPosIndex + Random.Range(1, 3);
					}
					else if (nDrawPosIndex == dropIdArr.Count - 1)
					{
						newIndex = nDrawPosIndex - Random.Range(1, 3);
					}
					else
					{
						if (Random.Range(0, 2) == 0)
						{
							newIndex = nDrawPosIndex - Random.Range(1, 3);
						}
						else
						{
							newIndex = nDrawPosIndex + Random.Range(1, 3);
						}
					}
					
					// Clamping can make newIndex land on the winning cell itself. The swap is then
					// skipped, as is a drawn special prize, so the winning drop stays at nDrawPosIndex.
					newIndex = System.Math.Max(0, System.Math.Min(dropIdArr.Count - 1, newIndex));
					
					if (newIndex != nDrawPosIndex && drawId != nSpecialDropId)
					{
						// Swaps the special prize into newIndex and puts that cell's old drop
						// where the special was. For example, [A,S,B,W] with W drawn at 3 and
						// newIndex 2 becomes [A,B,S,W].
						int tmpDropId = dropIdArr[newIndex];
						dropIdArr[newIndex] = nSpecialDropId;
						dropIdArr[specialPosIndex] = tmpDropId;
					}
				}
				
				break;
			}
		}

		// All cells first drop 90 units in 0.1 s, hiding the reshuffle.
		for (int i = 0; i < propRewardItem.Count; i++)
		{
			Vector3 lastPos = propRewardItem[i].transform.parent.localPosition;
			TweenPosition tweenPosion = propRewardItem[i].transform.parent.gameObject.GetComponent<TweenPosition>();
			if (tweenPosion)
			{
				tweenPosion.from = lastPos;
				tweenPosion.to = new Vector3(lastPos.x, lastPos.y - 90f, lastPos.z);
				tweenPosion.duration = 0.1f;
				tweenPosion.ResetToBeginning();
				tweenPosion.PlayForward();
			}
		}
		
		// At 0.3 s each cell i takes dropIdArr[i], gets the lit background if it is the special,
		// and rises back from its lowered position.
		StartCoroutine(Utils.callFuncAfterDelayTime(0.3f, () => {
			for (int i = 0; i < propRewardItem.Count; i++)
			{
				UISprite tspritePropBg = Utils.FindChildByType<UISprite>(transform, "Img_propBg" + (i+1));
				if (tspritePropBg)
				{
					tspritePropBg.spriteName = dropIdArr[i] == nSpecialDropId ? "Img_ballBgLight" : "Img_ballBg";
				}
				
				propRewardItem[i].updateData(
					new RewardItemVo(BaseData.DropBaseMap[dropIdArr[i]].ItemType,
				       				 BaseData.DropBaseMap[dropIdArr[i]].ItemId,
				      				 BaseData.DropBaseMap[dropIdArr[i]].ItemNumMin));
				
				TweenPosition tweenPosion = propRewardItem[i].transform.parent.gameObject.GetComponent<TweenPosition>();
				Vector3 lastPos = propRewardItem[i].transform.parent.localPosition;
				if (tweenPosion)
				{
					tweenPosion.from = lastPos;
					tweenPosion.to = new Vector3(lastPos.x, lastPos.y + 90f, lastPos.z);
					tweenPosion.duration = 0.3f;
					tweenPosion.ResetToBeginning();
					tweenPosion.PlayForward();
				}
			}
		}));
		
		// At 0.6 s start is re-enabled, now in stop mode, and the sweep begins.
		StartCoroutine(Utils.callFuncAfterDelayTime(0.6f, () => {
			Btn_start.isEnabled = true;
			StartCoroutine(onBtnShowRepeat());
		}));
	}
	
	/// <summary>
	/// Txt_start visible means start mode: request a draw. Otherwise the press is the stop press
	/// during the sweep.
	/// </summary>
	protected virtual void handlerStartEvent(GameObject obj)
	{
		if (bDrawRunning && Txt_start.gameObject.activeInHierarchy)
		{
			return;
		}
		
		if (Txt_start.gameObject.activeInHierarchy)
		{
			if (bDrawRunning)
			{
				return;
			}
			
			// The draw request is sent only if the user holds enough of DrawNeedItem.
			if (!Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, DrawNeedItem.ItemNum))
			{
				return;
			}
			
			Btn_start.isEnabled = false;
			Txt_start.gameObject.SetActive(false);
			Txt_end.gameObject.SetActive(true);
			// Halts any sweep still running before the new draw starts.
			StopAllCoroutines();
			new EventDrawRqst(FeatureTimeKey, false, 0, 0).send();
		}
		else
		{
			Btn_start.isEnabled = false;
			StopAllCoroutines();
			// The claw then eases onto nDrawPosIndex set by randRewardPropCell.
			StartCoroutine(onBtnShowList(nDrawPosIndex));
		}
	}
	
	/// <summary>
	/// Blocked while a draw is running. Otherwise it opens the exchange tip for the draw item.
	/// </summary>
	public virtual void handlerAddDrawProp(GameObject obj)
	{
		if (bDrawRunning)
		{
			return;
		}
		
		Proxy.exchangeTipProxy.show(DrawNeedItem.ItemId);
	}
	
	public virtual void updateDrawNeedPropNum()
	{
		if (Txt_drawNeedPropNum)
		{
			// Shows how many of DrawNeedItem the user holds, followed by a fixed suffix.
			Txt_drawNeedPropNum.text = "" + Model.userVo.getItemValue(DrawNeedItem) + "次";
		}
	}
}
