/*
 * Entry in the difficulty drop-down. A click stores its armyLevel in the prepare proxy, shows a
 * tip text and refreshes the drop-down button label. Hovering redraws the entry through updateData
 * with a new vo whose showSelect follows the hover state, which also switches the name color.
 */
using UnityEngine;
using protocol;

public class BattlePrepareArmySelectedItem : BaseItemRender
{
    public GameObject bgSelect;
    public UILabel labName;

    private bool isInit;
    private BattlePrepareArmySelectedItemVo battlePrepareInviteItemVo;

    public BattlePrepareArmySelectedItem()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "labName",
			"bgSelect",
        }, string.Empty);

        UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(onClickItem);
        UIEventListener.Get(gameObject).onHover = new UIEventListener.BoolDelegate(onHoverItem);
    }

    private void onClickItem(GameObject go)
    {
        // The level is stored in the proxy, where BattlePrepareArmySelectedPanel.redrawInvite
        // reads it for the button text.
        Proxy.battlePrepareProxy.armyLevel = battlePrepareInviteItemVo.armyLevel;
        Proxy.textTipProxy.addText("选择成功");
        if (View.battlePrepareView != null)
        {
            View.battlePrepareView.battlePrepareArmyPanel.battlePrepareArmySelectPanel.redrawInvite();
        }
    }
    private void onHoverItem(GameObject go, bool isHover)
    {
        // Rebuilds from the current vo's name and level. Hovering in gives the highlight and white
        // text, and hovering out restores the blue text.
        updateData(new BattlePrepareArmySelectedItemVo(battlePrepareInviteItemVo.labName, battlePrepareInviteItemVo.armyLevel, isHover));
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();
        // Replaced on every hover, so it holds the vo that was drawn last.
        battlePrepareInviteItemVo = data as BattlePrepareArmySelectedItemVo;

        // Data that does not match hides the entry.
        if (battlePrepareInviteItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labName.text = battlePrepareInviteItemVo.labName;
        labName.color = battlePrepareInviteItemVo.nameColor;
        bgSelect.SetActive(battlePrepareInviteItemVo.showSelect);
    }
}
