/*
 * Renders one label/value row: the vo holds two strings, and updateData copies them into the name
 * and content labels, hiding the item when the data is not an ArmyNewSurveyTitleItemVo.
 */
using UnityEngine;

public class ArmyNewSurveyTitleItemVo
{
    public string name;
    public string content;
    public ArmyNewSurveyTitleItemVo(string name, string content)
    {
        this.name = name;
        this.content = content;
    }
}

public class ArmyNewSurveyTitleItem : BaseItemRender
{
    public UILabel name;
    public UILabel content;
    private ArmyNewSurveyTitleItemVo vo;
    private bool isInit = false;

    /// <summary>
    /// Binds both labels only once; both Awake and updateData call it.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "name", "content" });
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as ArmyNewSurveyTitleItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        name.text = vo.name;
        content.text = vo.content;
    }
}
