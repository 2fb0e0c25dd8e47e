/// <summary>
/// Tab entry in the gift list panel. A click forwards its tab enum to the reward panel's friend
/// panel selectTab, but only while the main passport view is active. The entry hides itself when
/// given anything other than its data type.
/// </summary>
public class NewPassportV2UpFriendTabItem : BaseTabItem
{
    NewPassportV2UpFriendTabItemVo passportUpFriendTabItemVo;

    protected override void onClickItem(UnityEngine.GameObject go)
    {
        if (Proxy.newPassportV2Proxy.view != null && Proxy.newPassportV2Proxy.view.gameObject.activeInHierarchy)
        {
            Proxy.newPassportV2Proxy.view.passportRewardPanel.passportUpFriendPanel.selectTab(this.passportUpFriendTabItemVo.passportUpFriendTabEnum);
        }
    }

    override public void updateData(object data)
    {
        base.updateData(data);
        passportUpFriendTabItemVo = data as NewPassportV2UpFriendTabItemVo;
        if (passportUpFriendTabItemVo == null)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
    }
}
