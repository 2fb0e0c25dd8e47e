/*
 * Friend tip view that binds its child widgets in Awake and slides itself with a position tween:
 * the return button plays it forward, and move() plays it back. show and hide also flip
 * Proxy.friendTipProxy.isShow and show or hide the inner friend panel, and the return button
 * appears only while the index scene is the open module.
 */
using UnityEngine;

public class FriendTipView : FriendUIBaseView {
    public BattlePrepareFriendPanel battlePrepareFriendPanel;
    public FriendUserItem myUserItem;
    public TweenPosition tweenPosition;
    public GameObject btnReturn;

	void Awake()
	{
        Utils.addUIItemComponent(this, new string[] { "battlePrepareFriendPanel" }, "");
        Utils.addUIItemComponent(this, new string[] { "myUserItem" }, "myUser");
		Utils.setUiItemWithSameName (this, new string[] { "btnReturn" }, "");

        tweenPosition = gameObject.GetComponent<TweenPosition>();

        UIEventListener.Get(btnReturn).onClick = onClickReturn;
	}

    private void onClickReturn(GameObject go)
    {
		tweenPosition.enabled = true;
        tweenPosition.PlayForward();
    }

    public override void show()
    {
        Proxy.friendTipProxy.isShow = true;
        base.show();

        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            btnReturn.SetActive(true);
        }
        else
        {
            btnReturn.SetActive(false);
        }

        battlePrepareFriendPanel.show();
        myUserItem.updateData(new FriendUserItemVo());
        tweenPosition.enabled = false;
        // Resetting the tween and snapping to its from position returns the view to its start, so
        // a later PlayForward begins there.
        tweenPosition.ResetToBeginning();
        tweenPosition.transform.localPosition = tweenPosition.from;
    }

    public override void hide()
    {
        Proxy.friendTipProxy.isShow = false;
        base.hide();
        battlePrepareFriendPanel.hide();
        myUserItem.gameObject.SetActive(false);
    }

    public void move()
    {
        tweenPosition.enabled = true;
        tweenPosition.PlayReverse();
    }
}
