/*
 * Hero tile for the picker that equips the performance chosen in the effect panel. The view model
 * derives a locked, unlock or adorned state and a selectable flag from skin ownership and
 * UserHeroHadEquipArr. The item shows that state and its selected mark, and forwards allowed
 * clicks to the panel's selectHead.
 */
using UnityEngine;
using System.Collections.Generic;

public class UserDefeatEffectHeadItemVo : BaseUserItemVo
{
    public bool selected;

    public UserHeadItemState currentState;

    public int heroId;

    public bool bCanSelect;

    public UserDefeatEffectHeadItemVo(int headImage)
        :
        base(string.Empty, headImage, 0, 0)
    {
        this.selected = false;
        this.heroId = BaseData.SkinIdBaseMap[headImage].HeroId;

        // Selectable by default; locked and adorned cases switch it off below.
        this.bCanSelect = true;
        if (Model.userVo.isSkinBuy((int)this.headImage))
        {
            this.currentState = UserHeadItemState.unlock;
            if (Proxy.userProxy.UserHeroHadEquipArr.Count > 0)
            {
                // A leading 0 marks every hero as equipped: the tile becomes adorned and
                // unselectable, unless the hero has a type-2 bubble other than the selected
                // performance's bubble, which restores unlock and selectable.
                if (Proxy.userProxy.UserHeroHadEquipArr[0] == 0)
                {
                    this.currentState = UserHeadItemState.adorned;
                    this.bCanSelect = false;
                    FightShowToolBaseVo fightShowToolBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
                    if (fightShowToolBaseVo != null)
                    {
                        List<protocol.CommonBattleBubble> commonBattleBubbleList = Model.battleVo.getCommonBattleBubblesByType(2);
                        for (int i = 0; i < commonBattleBubbleList.Count; ++i)
                        {
                            if (commonBattleBubbleList[i].bubbleId != fightShowToolBaseVo.BubbleId && commonBattleBubbleList[i].heroId == this.heroId)
                            {
                                this.currentState = UserHeadItemState.unlock;
                                this.bCanSelect = true;
                            }
                        }
                    }
                }
                else if (Proxy.userProxy.UserHeroHadEquipArr.Contains(this.heroId))
                {
                    this.currentState = UserHeadItemState.adorned;
                    this.bCanSelect = false;
                }
            }
        }
        else
        {
            this.currentState = UserHeadItemState.locked;
            this.bCanSelect = false;
        }
    }
}

public class UserDefeatEffectHeadItem : BaseUserItem
{
    public GameObject selected;

    private UIState uiState;

    private UserDefeatEffectHeadItemVo userDefeatEffectHeadItemVo;

    protected override void initItem()
    {
        base.initItem();

        uiState = this.GetComponent<UIState>();

        Utils.setUiItemWithSameName(this, new string[] { "selected" }, string.Empty);

        UIEventListener.Get(this.gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        // A click counts only if the tile is selectable and the picker is active in the hierarchy.
        if (userDefeatEffectHeadItemVo.bCanSelect && Proxy.userProxy.view.userDefeatEffectPanel.userDefeatEffectHeadPanel.gameObject.activeInHierarchy)
        {
            Proxy.userProxy.view.userDefeatEffectPanel.userDefeatEffectHeadPanel.selectHead(userDefeatEffectHeadItemVo.heroId);
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        userDefeatEffectHeadItemVo = data as UserDefeatEffectHeadItemVo;

        if (userDefeatEffectHeadItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }

        this.gameObject.SetActive(true);

        uiState.ChangeToState(userDefeatEffectHeadItemVo.currentState.ToString());

        selected.SetActive(userDefeatEffectHeadItemVo.selected);

    }
}
