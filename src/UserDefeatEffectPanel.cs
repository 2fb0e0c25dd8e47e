/*
 * Drives the defeat-effect view: a two-tab list (exclusive and common) of effects, a detail area
 * with context buttons, and a hero model that replays a death with the chosen effect overlaid.
 * Selection state lives on Proxy.userProxy (selectUserDefeatEffectType, selectedPerformance);
 * updateDefeatEffect writes it, and updateRightPanel and the button handlers read it back through
 * BaseData.FightShowToolBaseMap. show() has to run first, because init() wires the child panels,
 * grids and click handlers. selectTab and show rebuild the list, then updateRightPanel refreshes
 * the buttons, reloads the effect asset and restarts the repeating death loop that hide() cancels.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

public class UserDefeatEffectPanel : MonoBehaviour {
	/// <summary>
	/// The battle-bubble item count request is sent once for the panel's lifetime, because this
	/// flag is only ever set to true.
	/// </summary>
	private bool hasRqstItem = false;
	/// <summary>
	/// Guards init() so the lookups and click handlers are bound only once.
	/// </summary>
	private bool isInit;
	
	//tab
	
	public DataGroup defeatEffectTabGrid;
	/// <summary>
	/// Backing list for defeatEffectTabGrid. show() rebuilds it, and selectTab rewrites its
	/// selected flags.
	/// </summary>
	public List<UserDefeatEffectTabItemVo> userDefeatEffectTabItemArr = new List<UserDefeatEffectTabItemVo>();
	
	//按钮
	public DataGroup TB_DefeatEffect;
	public UIScrollView ScrollV_DefeatEffect;
	public UILabel labName;
	public UILabel labDesc;

	public UIGrid GD_Btn;
	public GameObject Btn_use;
	public GameObject Btn_test;
	public GameObject Btn_buy;
	public GameObject Btn_allUse;
	public GameObject Btn_perUse;
	public GameObject Btn_hadEquip;
	
	/// <summary>
	/// Backing list for TB_DefeatEffect. updateDefeatEffect rebuilds it with one group per matching
	/// hero entry on the exclusive tab, or with the 0 and -1 groups on the common tab.
	/// </summary>
	public List<UserDefeatEffectVo> userDefeatEffectVoArr = new List<UserDefeatEffectVo>();
	
	public UserSetPerformanceBuyPanel userSetPerformanceBuyPanel;
	public UserDefeatEffectHeadPanel userDefeatEffectHeadPanel;
	public UserDefeatEffectHadEquipHeadPanel userDefeatEffectHadEquipHeadPanel;
    public HeroModelItem heroModelItem;
    public GameObject showIcon;
	/// <summary>
	/// The current effect instance under showIcon. Each updateRightPanel call destroys and replaces
	/// it, and runHeroModelDead shows it.
	/// </summary>
	public GameObject effectObj;
    /// <summary>
    /// Hero id that jumpExclusivePos scrolls to. -1 means there is no pending jump, and both show()
    /// and a finished jump reset it to -1.
    /// </summary>
    private int firstExclusiveHeroId = -1;
    public int FirstExclusiveHeroId {
        get {
            return firstExclusiveHeroId;
        }
        set {
            firstExclusiveHeroId = value;
        }
    }
	
	public UserDefeatEffectPanel()
	{
	}


	private void init()
	{
		if (isInit) {
			return;
		}
		
		isInit = true;
		
		// The child panels are fetched here so the click handlers below can open them.
		// heroModelItem is looked up with showIcon, the same node the effect object is later
		// parented to.
		Utils.addUIItemComponent(this, new string[] {"userSetPerformanceBuyPanel", "userDefeatEffectHeadPanel", "userDefeatEffectHadEquipHeadPanel"}, string.Empty);
        Utils.addUIItemComponent(this, new string[] {"heroModelItem"}, "showIcon");
		
		Utils.setUiItemWithSameName(this, new string[] {"defeatEffectTabGrid", "ScrollV_DefeatEffect"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] {"TB_DefeatEffect"}, "ScrollV_DefeatEffect");
		Utils.setUiItemWithSameName(this, new string[] {"labName", "labDesc", "GD_Btn"}, string.Empty);
		
		Utils.setUiItemWithSameName(this, new string[] {"Btn_use", "Btn_test", "Btn_buy", "Btn_allUse", "Btn_perUse"}, "GD_Btn");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_hadEquip", "showIcon"}, string.Empty);
		
        // The grids receive these list instances once. Later code refills the same lists and calls
        // flushData instead of initialising again.
        defeatEffectTabGrid.init(userDefeatEffectTabItemArr, typeof(UserDefeatEffectTabItem));
		TB_DefeatEffect.init(userDefeatEffectVoArr, typeof(UserDefeatEffect));
		
		//穿戴
		UIEventListener.Get(Btn_use).onClick = delegate(GameObject go) {
            // Toggles the selected exclusive effect for its limited hero. If the effect is already
            // worn, the hero is switched to the default type-2 bubble, which is what the 卸下 label
            // shown by updateRightPanel does. Otherwise this bubble is equipped for that hero.
            FightShowToolBaseVo fightShowToolsBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
            //参数不足
            if (fightShowToolsBaseVo == null) { return; }
            CommonBattleBubble commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(fightShowToolsBaseVo.Type, fightShowToolsBaseVo.BubbleId);
            if (commonBattleBubble == null)
            {
                Proxy.textTipProxy.addText("还未拥有该气泡！");
                return;
            }
            //是否已经示专属装备
            List<int> heroIdList = new List<int>();
            // Equip requests take a list of hero ids; here the list holds only the effect's
            // LimitedHero.
            heroIdList.Add(fightShowToolsBaseVo.LimitedHero);
            if (Model.battleVo.isBattleBubbleWear(fightShowToolsBaseVo.Type, fightShowToolsBaseVo.BubbleId))
            {
                if (Proxy.userProxy.getDefaultShowToolBaseVo(2) != null)
                {
                    new BattleBubbleEquipRqst(Proxy.userProxy.getDefaultShowToolBaseVo(2).BubbleId, heroIdList).send();
                }
            }
            else
            {
                new BattleBubbleEquipRqst(fightShowToolsBaseVo.BubbleId, heroIdList).send();
            }

            return;
        };
	
		
		//试用
		UIEventListener.Get(Btn_test).onClick = delegate(GameObject go) {
			int expireTimeId = Proxy.userProxy.getFightShowToolsExpireTimeId(Proxy.userProxy.selectedPerformance);
			// A non-zero id means the effect has a trial-card item. With at least one card the buy
			// panel opens; otherwise a shortage tip is shown.
			if (expireTimeId != 0)
            {
                if (Proxy.userProxy.costItemEnough(ITEM_TYPE.BATTLE_BUBBLE, expireTimeId, 1, false))
                {
                    userSetPerformanceBuyPanel.show();
                    return;
                }
                else
                {
                    Proxy.textTipProxy.addText("体验卡不足！");
                    return;
                }
            
			}
            return;
		};

			//获取
        UIEventListener.Get(Btn_buy).onClick = delegate (GameObject go)
        {
            FightShowToolBaseVo fightShowToolsBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
            //参数不足
            if (fightShowToolsBaseVo == null) {  return; }
            // Only entries with ExpireTime -1 can be obtained here; any other value makes the
            // click do nothing.
            if (fightShowToolsBaseVo.ExpireTime != -1) { return; }
            // For LockCon 9, the diamond balance is checked against LockNum before the buy request
            // is sent.
            if (fightShowToolsBaseVo.LockCon == 9)
            {
                if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, fightShowToolsBaseVo.LockNum, true))
                {
                    return;
                }
                new BattleBubbleBuyRqst(1, fightShowToolsBaseVo.Id).send();
            }
            else if (fightShowToolsBaseVo.LockCon == 10)
            {

                // For LockCon 10, the request goes out only when the limited hero's proficiency
                // reaches LockNum. For example, LockNum 500 against proficiency 480 shows Intro
                // instead. Any other LockCon also just shows Intro.
                if( fightShowToolsBaseVo.LockNum <= Model.userVo.getCommonHeroProficiency(fightShowToolsBaseVo.LimitedHero))
                {
                    new BattleBubbleBuyRqst(1, fightShowToolsBaseVo.Id).send();
                }
                else
                {
                    Proxy.textTipProxy.addText(fightShowToolsBaseVo.Intro);
                } 
            }
            else
            {
                Proxy.textTipProxy.addText(fightShowToolsBaseVo.Intro);
            }
                
               

            return;
        };

        //全部穿戴
        UIEventListener.Get(Btn_allUse).onClick = delegate (GameObject go)
        {
            // Checks ownership first, then asks for confirmation. The equip request is sent only
            // from the OK callback, and that callback is attached after show() only if the notice
            // view exists.
            FightShowToolBaseVo fightShowToolsBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
            //参数不足
            if (fightShowToolsBaseVo == null) { return; }
            CommonBattleBubble commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(fightShowToolsBaseVo.Type, fightShowToolsBaseVo.BubbleId);
            if (commonBattleBubble == null)
            {
                Proxy.textTipProxy.addText("还未拥有该气泡！");
                return;
            }

            Proxy.commonNoticTipProxy.titleStr = "提示";
            Proxy.commonNoticTipProxy.noticStr = "是否将此击败动画使用再全部英雄上?";
            Proxy.commonNoticTipProxy.show();
            if (Proxy.commonNoticTipProxy.view != null)
            {
                Proxy.commonNoticTipProxy.view.clickOk = new CommonNoticTipView.clickButton(() => {
                    List<int> heroIdList = new List<int>();
                    // A lone 0 in the hero list is used for the all-heroes choice named in the
                    // confirm text. It is the same marker the loops in the per-hero and
                    // equipped-hero handlers collapse to.
                    heroIdList.Add(0);
                    new BattleBubbleEquipRqst(fightShowToolsBaseVo.BubbleId, heroIdList).send();

                });
            }
            return;
        };

        //单独穿戴
        UIEventListener.Get(Btn_perUse).onClick = delegate (GameObject go)
        {
            FightShowToolBaseVo fightShowToolsBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
            //参数不足
            if (fightShowToolsBaseVo == null) { return; }
            CommonBattleBubble commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(fightShowToolsBaseVo.Type, fightShowToolsBaseVo.BubbleId);
            if (commonBattleBubble == null)
            {
                Proxy.textTipProxy.addText("还未拥有该气泡！");
                return;
            }

            // Fills UserHeroHadEquipArr with the ids of heroes wearing this bubble before the head
            // panel opens. If any type-2 entry for this bubble has heroId 0, the list becomes just
            // [0] and the scan stops. For example, entries for heroes 5, 0 and 7 give [0], while
            // entries 5 and 7 give [5, 7].
            Proxy.userProxy.UserHeroHadEquipArr.Clear();
            List<CommonBattleBubble> arr = Model.battleVo.getCommonBattleBubblesByType(2);
            for (var i = 0; i < arr.Count; i++)
            {
                if(fightShowToolsBaseVo.BubbleId == arr[i].bubbleId)
                {
                    if (arr[i].heroId == 0)
                    {
                        Proxy.userProxy.UserHeroHadEquipArr.Clear();
                        Proxy.userProxy.UserHeroHadEquipArr.Add(0);
                        break;
                    }

                    Proxy.userProxy.UserHeroHadEquipArr.Add(arr[i].heroId);
                }
            }


            userDefeatEffectHeadPanel.show();

            return;
        };

        //已装备英雄
        UIEventListener.Get(Btn_hadEquip).onClick = delegate (GameObject go)
        {
            FightShowToolBaseVo fightShowToolsBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
            //参数不足
            if (fightShowToolsBaseVo == null) { return; }
            CommonBattleBubble commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(fightShowToolsBaseVo.Type, fightShowToolsBaseVo.BubbleId);
            if (commonBattleBubble == null)
            {
                Proxy.textTipProxy.addText("还未拥有该气泡！");
                return;
            }

            // Same scan as the per-hero handler, but it opens the equipped-heroes panel instead.
            Proxy.userProxy.UserHeroHadEquipArr.Clear();
            List<CommonBattleBubble> arr = Model.battleVo.getCommonBattleBubblesByType(2);
            for (var i = 0; i < arr.Count; i++)
            {
                if (fightShowToolsBaseVo.BubbleId == arr[i].bubbleId)
                {
                    if (arr[i].heroId == 0)
                    {
                        Proxy.userProxy.UserHeroHadEquipArr.Clear();
                        Proxy.userProxy.UserHeroHadEquipArr.Add(0);
                        break;
                    }

                    Proxy.userProxy.UserHeroHadEquipArr.Add(arr[i].heroId);
                }
            }

            userDefeatEffectHadEquipHeadPanel.show();

            return;
        };
    }

        public void show()
	{
		init();
		// Clears any pending jump target. A caller that wants jumpExclusivePos to land on a hero
		// must set FirstExclusiveHeroId after show(), or the value is lost.
		FirstExclusiveHeroId = -1;
		if (!hasRqstItem) {
			new ItemNumListRqst(ITEM_TYPE.BATTLE_BUBBLE).send();
			hasRqstItem = true;
		}
		gameObject.SetActive(true);

        
		
		userDefeatEffectTabItemArr.Clear();
		
		// The tab type is set before the tab items and the list are built, because
		// updateDefeatEffect and updateRightPanel branch on it.
		Proxy.userProxy.selectUserDefeatEffectType = UserDefeatEffectTabEnum.Exclusive;
		
		userDefeatEffectTabItemArr.Add(new UserDefeatEffectTabItemVo("专属特效", UserDefeatEffectTabEnum.Exclusive));
		userDefeatEffectTabItemArr.Add(new UserDefeatEffectTabItemVo("通用特效", UserDefeatEffectTabEnum.Common));
		defeatEffectTabGrid.flushData();
        // A negative x scale mirrors the model horizontally.
        heroModelItem.transform.localScale = new Vector3(-1, heroModelItem.transform.localScale.y, heroModelItem.transform.localScale.y);

        // The model loads with a callback that rescales it once it is ready. The scale is skipped
        // if getgoModel returns null.
        heroModelItem.show(new HeroModelItemVo(3, 23), delegate () {
            GameObject y = heroModelItem.getgoModel();
            if (y != null)
            {
                y.transform.localScale = new Vector3(150f, 150f, 0);
            }
                    
        });
		
		// updateDefeatEffect, with its default Id of 0, selects the first effect, so
		// updateRightPanel then has a current selectedPerformance to read.
		updateDefeatEffect();
		updateRightPanel();
        ScrollV_DefeatEffect.ResetPosition();

        userSetPerformanceBuyPanel.hide();
		userDefeatEffectHeadPanel.hide();
		userDefeatEffectHadEquipHeadPanel.hide();
		
	}
	
	public void selectTab(UserDefeatEffectTabEnum tab)
	{
		
		// Re-selecting the current tab does nothing, so the list keeps its selection and scroll
		// position.
		if (Proxy.userProxy.selectUserDefeatEffectType == tab) {
			return;
		}
		
		Proxy.userProxy.selectUserDefeatEffectType = tab;
		
			for (int i=0; i<userDefeatEffectTabItemArr.Count; i++) {
				// Each tab item's selected flag is recomputed against the new type.
				userDefeatEffectTabItemArr[i].selected = Proxy.userProxy.selectUserDefeatEffectType == userDefeatEffectTabItemArr[i].effctType;
		}
		defeatEffectTabGrid.flushData();
		updateDefeatEffect();
		updateRightPanel();
        ScrollV_DefeatEffect.ResetPosition();
	}
	
	
	/// <summary>
	/// Rebuilds the grouped effect list for the current tab and marks a selection. With Id 0, the
	/// first item of the first group becomes selectedPerformance and is marked, so that path
	/// expects at least one group holding at least one item. With any other Id, matching items are
	/// marked and selectedPerformance is left unchanged.
	/// </summary>
	public void updateDefeatEffect(int Id = 0)
	{
		userDefeatEffectVoArr.Clear();
		
		if (Proxy.userProxy.selectUserDefeatEffectType == UserDefeatEffectTabEnum.Exclusive) {

            foreach (KeyValuePair<int,FightShowToolBaseVo> item in BaseData.FightShowToolBaseMap) {
				
                // Exclusive tab: keeps type-2 entries bound to a hero (LimitedHero non-zero) with
                // ExpireTime -1. A group is built per matching entry and kept only if it has
                // items.
                if(item.Value.Type == 2 && item.Value.LimitedHero != 0 && item.Value.ExpireTime == -1)
                {
                    UserDefeatEffectVo userDefeatEffectVo = new UserDefeatEffectVo(item.Value.LimitedHero);
					if (userDefeatEffectVo.itemList.Count > 0) {
                        userDefeatEffectVoArr.Add(userDefeatEffectVo);
                    }
                    
                }
		    }

			// Groups with bHadDefeatEffect true come first, then ascending Id. For x(false, Id 5)
			// and y(true, Id 3), false.CompareTo(true) is -1, which is negated to 1, so y sorts
			// before x.
			userDefeatEffectVoArr.Sort ((x, y) => {
                    if(x.bHadDefeatEffect == y.bHadDefeatEffect)
                    {
                        return (x.Id.CompareTo(y.Id));

                    }
                    else
                    {
                        return (-x.bHadDefeatEffect.CompareTo(y.bHadDefeatEffect));
                    }
                });

		}else if (Proxy.userProxy.selectUserDefeatEffectType == UserDefeatEffectTabEnum.Common)
		{
            // Common tab: groups 0 and -1 are added in that order, each only if it has items.
            UserDefeatEffectVo userDefeatEffectVo = new UserDefeatEffectVo(0);
            if (userDefeatEffectVo.itemList.Count > 0)
            {
                userDefeatEffectVoArr.Add(userDefeatEffectVo);
            }
            UserDefeatEffectVo userDefeatEffectVo1 = new UserDefeatEffectVo(-1);
            if (userDefeatEffectVo1.itemList.Count>0)
            {
                userDefeatEffectVoArr.Add(userDefeatEffectVo1);
            }
        }

        if (Id == 0)
        {
            Proxy.userProxy.selectedPerformance = userDefeatEffectVoArr[0].itemList[0].id;
            userDefeatEffectVoArr[0].itemList[0].selected = true;
        }
        else
        {
            for (int i = 0; i < userDefeatEffectVoArr.Count; ++i)
            {
                 for (int k = 0; k < userDefeatEffectVoArr[i].itemList.Count; ++k)
                 {
                     if (userDefeatEffectVoArr[i].itemList[k].id == Id)
                     {
                         userDefeatEffectVoArr[i].itemList[k].selected = true;
                         break;
                     }
                 }
            }
        }
        
        TB_DefeatEffect.flushData();
	}
	
    /// <summary>
    /// One-shot scroll to the group whose Id equals firstExclusiveHeroId, done only on the
    /// exclusive tab. The target is cleared afterwards whether or not a group matched.
    /// </summary>
    public void jumpExclusivePos()
    {
        if (firstExclusiveHeroId != -1 && Proxy.userProxy.selectUserDefeatEffectType == UserDefeatEffectTabEnum.Exclusive)
        {
            for (int i = 0; i < userDefeatEffectVoArr.Count; i++)
            {
                if (userDefeatEffectVoArr[i].Id == firstExclusiveHeroId)
                {
                    ScrollV_DefeatEffect.ResetPosition();
                    // Scrolls by the group's share of the list; for example, i 2 of 8 groups gives
                    // 0.25. Dividing by scrollWheelFactor offsets the factor that NGUI's Scroll
                    // multiplies its delta by.
                    ScrollV_DefeatEffect.Scroll(1.0f * i / (userDefeatEffectVoArr.Count) / ScrollV_DefeatEffect.scrollWheelFactor);
                    ScrollV_DefeatEffect.UpdatePosition();

                    // 如果跳转的武将为专属击败动画，则触发此动画的显示
                    Proxy.userProxy.selectPerformance(userDefeatEffectVoArr[i].itemList[0].id);

                    break;
                }

            }

            firstExclusiveHeroId = -1;
        }
    }

	public void hide()
	{
        // Stops the runHeroModelDead repeat started by updateRightPanel.
        CancelInvoke();
        gameObject.SetActive(false);
	}
	
	public void updateRightPanel()
	{
		// Reads selectedPerformance, so this must run after updateDefeatEffect has set it.
		FightShowToolBaseVo fightShowToolsBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
		if (fightShowToolsBaseVo == null) {
			return;
		}
		labName.text = fightShowToolsBaseVo.Name;
		labDesc.text = fightShowToolsBaseVo.Intro;
		
		
		// All buttons start hidden and each branch below turns on only the ones that apply, so no
		// button state carries over from the previous selection.
		Btn_use.SetActive(false);
		Btn_test.SetActive(false);
		Btn_buy.SetActive(false);
		Btn_allUse.SetActive(false);
		Btn_perUse.SetActive(false);
        Btn_hadEquip.SetActive(false);
		
		// Ownership is looked up with type 2 on both tabs.
		CommonBattleBubble commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(2, fightShowToolsBaseVo.BubbleId);
		
		if (Proxy.userProxy.selectUserDefeatEffectType == UserDefeatEffectTabEnum.Exclusive) {
			
            if (commonBattleBubble != null)
            {

                Btn_use.SetActive(true);
                UILabel useLabel = Utils.FindChild(Btn_use.transform, "lab").gameObject.GetComponent<UILabel>();
                // The label reads 卸下 when the bubble is worn and 穿戴 otherwise, matching the two
                // paths of the Btn_use handler.
                if (Model.battleVo.isBattleBubbleWear(2, fightShowToolsBaseVo.BubbleId))
                {
                    useLabel.text = "卸下";
                }
                else
                {
                    useLabel.text = "穿戴";
                }
            }

            int expireTimeId = Proxy.userProxy.getFightShowToolsExpireTimeId(fightShowToolsBaseVo.Id);
			
			// The trial button shows only when the player holds at least one trial card, and it
			// displays the count.
			if (expireTimeId != 0) {
                int itemNum = Model.userVo.getItemValue(ITEM_TYPE.BATTLE_BUBBLE, expireTimeId);

				if( itemNum > 0)
				{
					Btn_test.SetActive(true);
					
					UILabel testLabel = Utils.FindChild(Btn_test.transform, "Txt_cardNum").gameObject.GetComponent<UILabel>();
					testLabel.text = string.Format("拥有:{0}", itemNum);
				}
				
				
			}
			
			
		}else if (Proxy.userProxy.selectUserDefeatEffectType == UserDefeatEffectTabEnum.Common)
        {
			// On the common tab, an owned bubble shows the all-heroes, per-hero and
			// equipped-heroes buttons.
			if (commonBattleBubble != null) {
				Btn_allUse.SetActive(true);
				Btn_perUse.SetActive(true);
                Btn_hadEquip.SetActive(true);
			}
		}

		// An unowned bubble shows the obtain button on either tab. The price icon and LockNum
		// appear only for LockCon 9, the diamond path in the Btn_buy handler.
		if (commonBattleBubble == null) {
			Btn_buy.SetActive(true);
			UILabel buyLabel = Utils.FindChild(Btn_buy.transform, "lab").gameObject.GetComponent<UILabel>();
			buyLabel.text = "获得";
			
			UISprite Img_needNumIcon = Utils.FindChild(Btn_buy.transform, "Img_needNumIcon").gameObject.GetComponent<UISprite>();
			Img_needNumIcon.gameObject.SetActive(false);
			if (fightShowToolsBaseVo.LockCon == 9)
			{
				Img_needNumIcon.gameObject.SetActive(true);
				UILabel Txt_needNum = Utils.FindChild(Btn_buy.transform, "Txt_needNum").gameObject.GetComponent<UILabel>();
				Txt_needNum.text = string.Format("{0}", fightShowToolsBaseVo.LockNum);
				
			}
			

		}
		
		// Repositions the grid after the visibility changes so the shown buttons close the gaps.
		GD_Btn.Reposition();

        // The old effect is destroyed before the new one loads. For BubbleId 100 no asset is
        // loaded.
        GameObject.Destroy(effectObj);
        if (fightShowToolsBaseVo.BubbleId != 100)
        {
            StartCoroutine(View.ui.getDefeatEffectAsset(fightShowToolsBaseVo.BubbleId, delegate (GameObject defeatEffectObj)
            {
                if (defeatEffectObj != null)
                {
                    effectObj = GameObject.Instantiate(defeatEffectObj) as GameObject;
                    // The instance is placed under showIcon and left inactive, so it only appears
                    // when runHeroModelDead turns it on.
                    effectObj.layer = 31;
                    effectObj.transform.parent = showIcon.transform;
                    effectObj.transform.localPosition = new Vector3(0, -10, 0);
                    effectObj.transform.localScale = new Vector3(180, 180, 0);
                    effectObj.SetActive(false);

                    effectObj.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
                    effectObj.GetComponent<SpriteRenderer>().sortingOrder = 25;

                    Animator animator = effectObj.GetComponent<Animator>();
                    AnimationClip[] animationClips = animator.runtimeAnimatorController.animationClips;
                    // An event at the end of the first clip calls HideGameObject, so the effect
                    // hides itself after one play. Unity invokes that method on components of the
                    // effect object. Rebind then restarts the animator.
                    AnimationEvent animationEvent = new AnimationEvent();
                    animationEvent.functionName = "HideGameObject";
                    animationEvent.time = animationClips[0].length;
                    animationClips[0].AddEvent(animationEvent);
                    animator.Rebind();
                }
            }));
        }
        // Cancelling first stops repeated calls from stacking loops. The death replay starts after
        // 0.5 s and repeats every 4 s.
        CancelInvoke();
        InvokeRepeating("runHeroModelDead", 0.5f, 4f);

    }

    /// <summary>
    /// Plays the hero's death, then shows the effect 0.8 s later; the effect's animation event
    /// hides it again. The delayed callback checks effectObj again because a newer updateRightPanel
    /// may have destroyed it within the delay.
    /// </summary>
    public void runHeroModelDead()
    {
		heroModelItem.getDead();
        
        if (effectObj != null && gameObject.activeInHierarchy)
        {
            StartCoroutine(Utils.callFuncAfterDelayTime(0.8f,delegate() {
                if (effectObj != null)
                {
                    effectObj.SetActive(true);
                }
                    
            }));
        }
    }
    
	
}
