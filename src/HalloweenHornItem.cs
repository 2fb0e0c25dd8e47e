/*
 * Renders one broadcast line for the Halloween horn panel: HalloweenHornItemVo builds the text
 * from a notice log, and HalloweenHornItem shows it and hides itself when its position tween ends.
 */
using UnityEngine;
using protocol;

public class HalloweenHornItemVo
{
    public string labContent;



    public HalloweenHornItemVo(CommonEventNoticeLog log)
    {
        // isBigCrit picks between two templates, and the player name fills {0} inside an NGUI
        // colour tag.
        labContent = string.Format(log.isBigCrit ? "邪魅一闪！[ffec50]{0}[-]获得了暗夜甜心的宠溺" : "追寻暗夜甜心的痕迹，[ffec50]{0}[-]抵达了城堡", log.name);
    }
}





public class HalloweenHornItem : BaseItemRender
{
    public UILabel labContent;
    public TweenPosition tweenPosition;


    bool isInit = false;
    /// <summary>
    /// Called from both Awake and updateData so the tween hook and label lookup exist whichever of
    /// the two runs first.
    /// </summary>
    void init()
    {
        if (isInit)
            return;

        isInit = true;

        tweenPosition = GetComponent<TweenPosition>();

        Utils.setUiItemWithSameName(this, new string[] { "labContent" });

        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    void onFinish()
    {
        this.gameObject.SetActive(false);
    }

    void Awake()
    {
        init();
    }



    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        HalloweenHornItemVo vo = data as HalloweenHornItemVo;
        // Anything that is not a HalloweenHornItemVo, including null, hides the item.
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }

        this.gameObject.SetActive(true);

        labContent.text = vo.labContent;
    }
}
