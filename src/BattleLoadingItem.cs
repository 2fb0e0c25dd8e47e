/*
 * Draws one player's card on the battle loading screen and keeps its loading percentage current.
 * updateData copies the display fields from a BattleLoadingItemVo. Human players' percentages come
 * from server loading messages that match their uid. Robots' percentages are made up locally from
 * the local progress events. Both listeners are active only while the card is enabled.
 */
using System;
using UnityEngine;
using protocol;

public class BattleLoadingItem : BaseHeroShowItem
{
    public UISprite proficiency;
    public UISprite bgUserName;
    public UISprite frame;
    public UILabel labUserName;
    public UILabel labLoading;
    public BattleLoadingItemVo battleLoadingItemVo;
    public BaseVip vip;

    /// <summary>
    /// Percentage shown for a robot; it only rises, and it goes back to zero when the card gets new
    /// data.
    /// </summary>
    private int currentPercent;

    protected override void initItem()
    {
        base.initItem();

        Utils.setUiItemWithSameName(this, new string[] { "proficiency"}, "proficiency");
        Utils.setUiItemWithSameName(this, new string[] { "labUserName", "labLoading", "frame", "bgUserName" });

        Utils.addUIItemComponent(this, new string[] { "vip" });
    }

    /// <summary>
    /// Listeners are tied to enable and disable, so hidden or pooled cards do not react to events.
    /// </summary>
    void OnEnable()
    {
        MsgManager.Instance.addEventListener(MSG.BattleLoading, onBattleLoading);
        Model.eventManager.addEventListener(BaseEvent.LoadingPercent, onLoadingPercent);
    }

    void OnDisable()
    {
        MsgManager.Instance.removeEventListener(MSG.BattleLoading, onBattleLoading);
        Model.eventManager.removeEventListener(BaseEvent.LoadingPercent, onLoadingPercent);
    }

    /// <summary>
    /// Only human players use server messages; for example a message with this card's uid and
    /// percent 40 shows "40%".
    /// </summary>
    public void onBattleLoading(GameEventArgs e)
    {
        if(battleLoadingItemVo.isRobot)
        {
            return;
        }
        BattleLoadingResponse response = (e.data as Message).response.battleLoadingResponse;
        if (battleLoadingItemVo.uid.Equals(response.uid))
        {
            labLoading.text = battleLoadingItemVo.getLoading(response.percent);
        }
    }

    /// <summary>
    /// Robots take the greater of the local progress and their own value, add a random 0 to 19, and
    /// cap at 100; with local 30 and current 25 the base is 30 and a roll of 12 shows "42%".
    /// </summary>
    public void onLoadingPercent(GameEventArgs e)
    {
        if(!battleLoadingItemVo.isRobot)
        {
            return;
        }
        currentPercent = Math.Max((int)e.data, currentPercent);
        currentPercent += UnityEngine.Random.Range(0, 20);
        currentPercent = Math.Min(100, currentPercent);
        labLoading.text = battleLoadingItemVo.getLoading(currentPercent);
    }

    public override void updateData(System.Object data)
    {
        base.updateData(data);

		init();

        battleLoadingItemVo = data as BattleLoadingItemVo;
        // A missing or wrongly typed item hides the card and leaves the old data in place.
        if(null == battleLoadingItemVo)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        currentPercent = 0;

        proficiency.spriteName = battleLoadingItemVo.proficiency;
        // The proficiency badge is shown only for members of the local player's team.
        proficiency.transform.parent.gameObject.SetActive(battleLoadingItemVo.isMyTeamUser);
        labHeroName.color = battleLoadingItemVo.heroNameColor;
        labUserName.text = battleLoadingItemVo.labUserName;
        labUserName.color = battleLoadingItemVo.userNameColor;
        labLoading.text = battleLoadingItemVo.labLoading;
        labLoading.color = battleLoadingItemVo.loadingColor;
        frame.spriteName = battleLoadingItemVo.frame;
        frame.MakePixelPerfect();
        bgUserName.spriteName = battleLoadingItemVo.bgUserName;

        vip.updateData(new BaseVipVo(battleLoadingItemVo.vipLevel, battleLoadingItemVo.blueVipType, battleLoadingItemVo.blueVipLevel, battleLoadingItemVo.isBlueYearVip, labUserName));

        // The star bar is hidden for players on the other team.
        if (!battleLoadingItemVo.isMyTeamUser)
        {
            heroStarBar.hide();
        }
    }
}
