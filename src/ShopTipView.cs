/*
 * Holds the purchase, friend and present panels, and slides the first two with TweenPosition. show
 * opens the purchase and friend panels, hides the present panel and disables the tweens.
 * onClickPresent alternates between playing both tweens forward and in reverse, and hide rewinds
 * both tweens and places the panels at their tween start positions.
 */
using UnityEngine;
using protocol;

public class ShopTipView : UIBaseView
{
    public ShopTipPanel shopTipPanel;
    public ShopTipFriendPanel shopTipFriendPanel;
    public ShopTipPresentPanel shopTipPresentPanel;
    /// <summary>
    /// True while the friend picker is slid in; it flips on each present click.
    /// </summary>
    bool isShowFriend;
    private TweenPosition tipPosition;
    private TweenPosition tipFriendPosition;
    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] {"shopTipPanel","shopTipFriendPanel","shopTipPresentPanel"});
        this.tipPosition = this.shopTipPanel.GetComponent<TweenPosition>();
        this.tipFriendPosition = this.shopTipFriendPanel.GetComponent<TweenPosition>();
    }
    public override void show()
    {
        base.show();
        this.shopTipPanel.show();
        this.shopTipFriendPanel.show();
        this.shopTipPresentPanel.hide();
        this.isShowFriend = false;
        this.tipPosition.enabled = false;
        this.tipFriendPosition.enabled = false;
        this.redraw();
    }
    public override void hide()
    {
        base.hide();
        this.tipPosition.ResetToBeginning();
        this.tipFriendPosition.ResetToBeginning();
        // The panels are also moved to the tween start, so the next show begins from the closed
        // layout.
        this.shopTipPanel.transform.localPosition = this.tipPosition.from;
        this.shopTipFriendPanel.transform.localPosition = this.tipFriendPosition.from;
    }

    public void onClickPresent()
    {
        if (!isShowFriend)
        {
            this.tipPosition.PlayForward();
            this.tipFriendPosition.PlayForward();
        }
        else
        {
            this.tipPosition.PlayReverse();
            this.tipFriendPosition.PlayReverse();
        }
        this.isShowFriend = !this.isShowFriend;
    }
    public void redraw()
    {

    }

}
