/*
 * Renders one performance bubble option in the settings grid from a UserSetPerformanceItemVo.
 * updateData shows the worn, selected, locked and trial markers and the name, trial text and
 * background sprite, or hides the item when given no data. While enabled, the item listens to the
 * shared timing event to count down a trial bubble, and once its expiry passes it resets and
 * removes the bubble and rebuilds itself from the same config. Clicking selects this option in the
 * user proxy.
 */
using protocol;
using UnityEngine;

/**
 * 表现设置选项
 */
public class UserSetPerformanceItem : BaseItemRender
{
    public UISprite   bg;
    public GameObject experience;
    public GameObject selected;
    public GameObject weared;
    public GameObject locked;
    public GameObject Img_new;
    public UILabel    labName;
    public UILabel    labExperience;
    private bool      isInit;

    private UserSetPerformanceItemVo userSetPerformanceItemVo;

    private void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new[] { "weared", "labName", "labExperience", "experience", "selected", "bg", "locked", "Img_new" });

        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    void onClickItem(GameObject go)
    {
        Proxy.userProxy.selectPerformance(userSetPerformanceItemVo.id);
    }

    void Awake()
    {
        init();
    }

    void OnEnable()
    {
        // Registered on enable and removed on disable, so only active items tick.
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    void onTiming(GameEventArgs e)
    {
        // Only owned bubbles that are not bought, that is trials, have an expiry to track.
        if (userSetPerformanceItemVo.commonBattleBubble == null || userSetPerformanceItemVo.commonBattleBubble.isBuy)
            return;
        if (Proxy.timeProxy.getSpan(userSetPerformanceItemVo.commonBattleBubble.expireTime) < 0)
        {
            Model.battleVo.resetBattleBubble(userSetPerformanceItemVo.commonBattleBubble);
            Proxy.userProxy.removeExpireBubble(userSetPerformanceItemVo.commonBattleBubble);
            updateData(new UserSetPerformanceItemVo(userSetPerformanceItemVo.fightShowToolBaseVo));
        }
        else
        {
            labExperience.text = userSetPerformanceItemVo.getExperience();
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // Called here too because updateData can run before Awake; the isInit guard lets either
        // come first.
        init();
        userSetPerformanceItemVo = data as UserSetPerformanceItemVo;

        if (userSetPerformanceItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        weared.SetActive(userSetPerformanceItemVo.weared);
        labName.text = userSetPerformanceItemVo.labName;
        labExperience.text = userSetPerformanceItemVo.labExperience;
        experience.SetActive(userSetPerformanceItemVo.experience);
        selected.SetActive(userSetPerformanceItemVo.selected);
        bg.spriteName = userSetPerformanceItemVo.bg;
        locked.SetActive(userSetPerformanceItemVo.locked);
        Img_new.SetActive(false);
        // The new badge only appears on locked options whose config Label is 1.
        if(userSetPerformanceItemVo.locked)
        {
            Img_new.SetActive(userSetPerformanceItemVo.fightShowToolBaseVo.Label == 1);
        }

    }
}
