/*
 * Difficulty picker shown before non-revenge battles. A button toggles a slide-in list of two
 * levels using a position tween, and its label shows the level stored in the prepare proxy. show
 * returns the tween to its start, so the list opens from its closed position. The list items write
 * the chosen level back and ask this panel to refresh the label.
 */
using UnityEngine;

public class BattlePrepareArmySelectedPanel : MonoBehaviour
{
    public GameObject btnInvite;
    public TweenPosition invitePosition;
    public UILabel labInvite;
    public DataGroup inviteGrid;

    private bool isInit;
    private bool isShow;
    public System.Collections.Generic.List<BattlePrepareArmySelectedItemVo> inviteList = new System.Collections.Generic.List<BattlePrepareArmySelectedItemVo>();

    public BattlePrepareArmySelectedPanel()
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
            "inviteGrid",
        }, "invite/invitePosition");
        Utils.setUiItemWithSameName(this, new string[]
        {
            "invitePosition",
        }, "invite");
        Utils.setUiItemWithSameName(this, new string[]
        {
            "labInvite",
        }, "btnInvite");
        Utils.setUiItemWithSameName(this, new string[]
        {
            "btnInvite",
        }, string.Empty);

        inviteGrid.init(inviteList, typeof(BattlePrepareArmySelectedItem));
        UIEventListener.Get(btnInvite).onClick = new UIEventListener.VoidDelegate(onClickInvite);
    }

    private void onClickInvite(GameObject go)
    {
        // isShow flips on each click and chooses the tween direction: forward to open, reverse to
        // close.
        isShow = !isShow;
        // show disables the tween, so it is enabled here before it plays.
        invitePosition.enabled = true;
        if (isShow)
        {
            invitePosition.PlayForward();
        }
        else
        {
            invitePosition.PlayReverse();
        }
    }
      
    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        // Disabling, resetting and placing the transform at the tween's from position leaves the
        // list at rest in its starting place.
        invitePosition.enabled = false;
        invitePosition.ResetToBeginning();
        invitePosition.transform.localPosition = invitePosition.from;

        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawInviteGrid();
        redrawInvite();
    }

    private void redrawInviteGrid()
    {
        inviteList.Clear();
        // Builds level 1 and level 2, both drawn without the highlight.
        inviteList.Add(new BattlePrepareArmySelectedItemVo("简单", 1, false));
        inviteList.Add(new BattlePrepareArmySelectedItemVo("困难", 2, false));
        inviteGrid.flushData();
    }

    public void redrawInvite()
    {
        // Level 1 shows 简单, and every other value, including 0, shows 困难.
        labInvite.text = Proxy.battlePrepareProxy.armyLevel == 1? "简单" : "困难";
    }

}
