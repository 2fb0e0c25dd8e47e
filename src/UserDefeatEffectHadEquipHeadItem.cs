/*
 * Hero tile for the picker of heroes already wearing the default battle bubble. The view model
 * derives a locked, unlock or adorned state and a selectable flag from skin ownership and
 * UserHeroHadEquipArr. The item shows that state and its selected mark, and forwards allowed
 * clicks to the panel's selectHead.
 */
using UnityEngine;
using System.Collections.Generic;

public class UserDefeatEffectHadEquipHeadItemVo : BaseUserItemVo
{
    public bool selected;

    public UserHeadItemState currentState;

    public int heroId;

    public bool bCanSelect;

    public UserDefeatEffectHadEquipHeadItemVo(int headImage)
        :
        base(string.Empty, headImage, 0, 0)
    {
        this.selected = false;
        // headImage is a skin id; its hero comes from SkinIdBaseMap.
        this.heroId = BaseData.SkinIdBaseMap[headImage].HeroId;

        this.bCanSelect = false;
        // Skins not bought are locked and stay unselectable.
        if (Model.userVo.isSkinBuy((int)this.headImage))
        {
            this.currentState = UserHeadItemState.unlock;
            if(Proxy.userProxy.UserHeroHadEquipArr.Count > 0)
            {
                // A leading 0 in UserHeroHadEquipArr covers every hero: the tile starts adorned
                // and selectable, then drops to unlock and unselectable if the hero has a type-2
                // bubble other than the selected performance's bubble.
                if(Proxy.userProxy.UserHeroHadEquipArr[0] == 0)
                {
                    this.currentState = UserHeadItemState.adorned;
                    this.bCanSelect = true;
                    FightShowToolBaseVo fightShowToolBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
                    if(fightShowToolBaseVo != null)
                    {
                        List<protocol.CommonBattleBubble> commonBattleBubbleList = Model.battleVo.getCommonBattleBubblesByType(2);
                        for (int i = 0; i < commonBattleBubbleList.Count; ++i)
                        {
                            if (commonBattleBubbleList[i].bubbleId != fightShowToolBaseVo.BubbleId && commonBattleBubbleList[i].heroId == this.heroId)
                            {
                                this.currentState = UserHeadItemState.unlock;
                                this.bCanSelect = false;
                            }
                        }
                    }
                }
                else if(Proxy.userProxy.UserHeroHadEquipArr.Contains(this.heroId))
                {
                    this.currentState = UserHeadItemState.adorned;
                    this.bCanSelect = true;
                }
            }
        }
        else
        {
            this.currentState = UserHeadItemState.locked;
        }
    }
}

public class UserDefeatEffectHadEquipHeadItem : BaseUserItem
{
    public GameObject selected;

    private UIState uiState;

    private UserDefeatEffectHadEquipHeadItemVo userDefeatEffectHadEquipHeadItemVo;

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
        if (userDefeatEffectHadEquipHeadItemVo.bCanSelect && Proxy.userProxy.view.userDefeatEffectPanel.userDefeatEffectHadEquipHeadPanel.gameObject.activeInHierarchy)
        {
            Proxy.userProxy.view.userDefeatEffectPanel.userDefeatEffectHadEquipHeadPanel.selectHead(userDefeatEffectHadEquipHeadItemVo.heroId);
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        userDefeatEffectHadEquipHeadItemVo = data as UserDefeatEffectHadEquipHeadItemVo;

        if (userDefeatEffectHadEquipHeadItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }

        this.gameObject.SetActive(true);

        // The enum name must match a state defined on the tile's UIState.
        uiState.ChangeToState(userDefeatEffectHadEquipHeadItemVo.currentState.ToString());

        selected.SetActive(userDefeatEffectHadEquipHeadItemVo.selected);

    }
}
