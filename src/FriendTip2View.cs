/*
 * Holds the parts of the lobby friend panel and slides the panel with its TweenPosition: show puts
 * the tween back at its start, and each move call plays it forward or in reverse, flipping isOut.
 */
using UnityEngine;

/// <summary>
/// The lobby's friend side panel; the lobby's friend button slides it out and back in.
/// </summary>
public class FriendTip2View : FriendUIBaseView
{
    public BattlePrepareFriendPanel battlePrepareFriendPanel;
    public FriendUserItem myUserItem;
    public TweenPosition tweenPosition;

    private bool isOut;

    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "battlePrepareFriendPanel" }, "");
        Utils.addUIItemComponent(this, new string[] { "myUserItem" }, "myUser");
        tweenPosition = gameObject.GetComponent<TweenPosition>();
    }

    public override void show()
    {
        base.show();
        battlePrepareFriendPanel.show();
        myUserItem.updateData(new FriendUserItemVo());
        // Clearing isOut and setting the transform to the tween's from position makes the next
        // move play forward, whatever position the panel was left in when it was last hidden.
        isOut = false;
        tweenPosition.enabled = false;
        tweenPosition.ResetToBeginning();
        tweenPosition.transform.localPosition = tweenPosition.from;
    }

    public override void hide()
    {
        base.hide();
        battlePrepareFriendPanel.hide();
        myUserItem.gameObject.SetActive(false);
    }

    public void move()
    {
        tweenPosition.enabled = true;
        if (isOut)
        {
            tweenPosition.PlayReverse();
        }
        else
        {
            tweenPosition.PlayForward();
        }
        isOut = !isOut;
    }
}
