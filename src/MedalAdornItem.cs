/*
 * Draws one adorn slot of the medal board from a MedalAdornItemVo and routes clicks on it. Closed
 * slots open the adorn tip for their id, and open ones become the panel's selection. updateData
 * applies the Vo's sprites, state, highlight and position, and renames the object to the adorn id.
 */
using UnityEngine;
using protocol;

public class MedalAdornItem : BaseMedalItem
{
    UIState uiState;
    public UISprite locked;
    public UISprite moneyLocked;
    public UISprite bg;
    public UILabel labUnlockLevel;
    public GameObject selected;
    public MedalAdornItemVo medalAdornItemVo;

    protected override void initItem()
    {
        base.initItem();
        uiState = GetComponent<UIState>();
        Utils.setUiItemWithSameName(this, new string[] { "labUnlockLevel", "locked", "moneyLocked", "bg", "selected" }, string.Empty);
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        // unlockLevel, locked and moneyLocked are the closed states; unlock and adorn go to
        // selectAdorn.
        if (medalAdornItemVo.currentState == MedalAdornItemState.unlockLevel
            || medalAdornItemVo.currentState == MedalAdornItemState.locked
            || medalAdornItemVo.currentState == MedalAdornItemState.moneyLocked)
        {
            Proxy.medalAdornTipProxy.show(MedalAdornTipEnum.adorn, medalAdornItemVo.adornID);
        }
        else
        {
            View.medalView.medalAdornPanel.selectAdorn(medalAdornItemVo.adornID);
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        medalAdornItemVo = data as MedalAdornItemVo;
        if (medalAdornItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        this.labUnlockLevel.text = medalAdornItemVo.labUnlockLevel;
        this.locked.spriteName = medalAdornItemVo.locked;
        this.moneyLocked.spriteName = medalAdornItemVo.moneyLocked;
        this.bg.spriteName = medalAdornItemVo.bg;
        // UIState is switched by the enum member's name, so its states must be named after
        // MedalAdornItemState values.
        this.uiState.ChangeToState(medalAdornItemVo.currentState.ToString());
        this.selected.SetActive(medalAdornItemVo.selected);
        // Each slot places itself from its Vo, so grid order does not decide the layout.
        this.transform.localPosition = medalAdornItemVo.itemPosition;
        this.name = medalAdornItemVo.adornID.ToString();
    }
}
