/*
 * Renders one special-task row. A plain id/progress pair is looked up in
 * BaseData.SpecialTaskBaseMap to fill the title, a formatted description and a state sprite. The
 * state comes from comparing progress with the task's TargetNum and, when that is unmet, comparing
 * the task id with gameManager.getTaskState(). Child widgets and click handlers are wired once, on
 * the first updateData call.
 */
using UnityEngine;

public class OfficeQuestItemVo
{
    public int id;
    public int num;

    public OfficeQuestItemVo(int id, int num)
    {
        this.id = id;
        this.num = num;
    }

}
public class OfficeQuestItem : BaseItemRender
{
    public UISprite stateBg;
    public UILabel title;
    public UILabel content;

    public GameObject btnGet;

    private OfficeQuestItemVo vo;
    private bool isInit = false;

    protected virtual void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "stateBg", "title", "content", "btnGet" }, string.Empty);
        UIEventListener.Get(gameObject).onClick = onClick;
        UIEventListener.Get(btnGet).onClick = onClick;
    }
    private void onClick(GameObject go)
    {
        
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        // A null or non-matching data object hides the row instead of filling it.
        vo = data as OfficeQuestItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        title.text = BaseData.SpecialTaskBaseMap[vo.id].Name;
        // The Intro text gets a color tag from argument {2} in front of it, and can use {0} for
        // the target and {1} for current progress. For example, TargetNum 5 and num 3 with an id
        // above the task state picks the third color.
        content.text = string.Format("[{2}]"+BaseData.SpecialTaskBaseMap[vo.id].Intro, BaseData.SpecialTaskBaseMap[vo.id].TargetNum, vo.num,
            vo.num >= BaseData.SpecialTaskBaseMap[vo.id].TargetNum ? "00ff00" : (vo.id > SingtonMgr.gameManager.getTaskState() ? "C72F32FF" : "fffc00"));
        // The sprite follows the same three-way choice as the text color, so both always agree.
        stateBg.spriteName = vo.num >= BaseData.SpecialTaskBaseMap[vo.id].TargetNum ? "selected" : (vo.id > SingtonMgr.gameManager.getTaskState() ? "locked" : "UnKnow");
        btnGet.SetActive(false);
    }
}
