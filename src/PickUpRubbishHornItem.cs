/*
 * Renders one line of the horn log. The Vo formats a colored sentence around the log's name,
 * picking one of two templates by isBigCrit. The item shows that text and hides itself when its
 * position tween finishes, and null data also hides it.
 */
using UnityEngine;

public class PickUpRubbishHornItemVo
{
    public string labContent;

    public PickUpRubbishHornItemVo(protocol.CommonEventNoticeLog log)
    {

        // The bracketed hex codes are NGUI color tags, and log.name fills {0}.
        this.labContent = string.Format(log.isBigCrit ? "[e7b25d]充能过载！[3cc4f7]{0}[e7b25d]的拓荒者发生了暴走！" : "[e7b25d]拓荒者在[3cc4f7]{0}[e7b25d]不断的维护下被唤醒了!", log.name);

    }
}
public class PickUpRubbishHornItem : BaseItemRender
{
    public UILabel labContent;
    public TweenPosition tweenPosition;
    private bool isInit = false;
    /// <summary>
    /// Both Awake and updateData call this, and the guard keeps onFinish from being registered
    /// twice.
    /// </summary>
    void init()
    {
        if(isInit == true)
        {
            return;
        }

        isInit = true;
        tweenPosition = this.GetComponent<TweenPosition>();
        Utils.setUiItemWithSameName(this, new string[] { "labContent" } );

        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    private void onFinish()
    {
        // A finished line stays hidden until the next updateData with data makes it active again.
        this.gameObject.SetActive(false);
    }

    void Awake()
    {
        this.init();
    }
	public override void updateData(object data)
	{
		base.updateData(data);
        this.init();

        PickUpRubbishHornItemVo vo = data as PickUpRubbishHornItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.SetActive(true);
            this.labContent.text = vo.labContent;
        }
	}
}
