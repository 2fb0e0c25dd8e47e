/*
 * Renders one line of text in a grid, such as the stat lines OfficialView builds. updateData hides
 * the renderer for data that is not a StringItemVo, and otherwise copies vo.str into the title
 * label.
 */
using UnityEngine;

public class StringItemVo
{
    public string str;

    public StringItemVo(string content)
    {
        str = content;
    }
}
   public class StringItem : BaseItemRender  {

    public UILabel title;
    public StringItemVo vo;
    void Awake()
    {
        init();
    }

    /// <summary>
    /// Has no guard, so binding runs on Awake and again on every updateData.
    /// </summary>
    public void init()
    {
        Utils.setUiItemWithSameName(this, new string[] { "title" }, string.Empty);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as StringItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        title.text = vo.str;
    }
}
