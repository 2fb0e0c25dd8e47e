/*
 * Builds one floating energy-gain label from an added amount. The item shows the text and hides
 * itself when its TweenPosition finishes.
 */
using UnityEngine;

public class PickUpRubbishHpItemVo
{
    public string tip;

    public PickUpRubbishHpItemVo(int addValue)
    {
        tip = "能量值+" + addValue;
    }
}

public class PickUpRubbishHpItem : BaseItemRender
{
    public UILabel tip;

    private bool isInit;
    private TweenPosition tweenPosition;

    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;
        tweenPosition = GetComponent<TweenPosition>();
        Utils.setUiItemWithSameName(this, new string[] { "tip" }, "");
        // When the tween ends the item deactivates itself, so each label is visible only for the
        // length of one tween.
        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    private void onFinish()
    {
        gameObject.SetActive(false);
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        PickUpRubbishHpItemVo vo = data as PickUpRubbishHpItemVo;
        // A null or wrongly typed data object hides the item instead of showing stale text.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        
        tip.text = vo.tip;
    }
}
