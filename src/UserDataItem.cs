/*
 * One row of the profile statistics grid: the view model holds preformatted strings, and the
 * render copies them onto its sprite and three labels, hiding itself when given anything else.
 */
using UnityEngine;


public class UserDataItemVo
{
    public string labScore;
    public string labRank;
    public string icon;
    public string labName;

    public UserDataItemVo(string icon, string labName, string labScore, int rank)
    {
        this.icon = icon;
        this.labName = labName;
        this.labScore = labScore;
        // The rank number is placed into a fixed text format here, so the render only assigns the
        // string.
        this.labRank = string.Format("第{0}名", rank);
    }
}

public class UserDataItem : BaseItemRender
{
    public UISprite icon;
    public UILabel labRank;
    public UILabel labScore;
    public UILabel labName;

    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labScore", "labName", "icon", "labRank" }, string.Empty);
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // Called again so the widgets are bound even if updateData runs before Awake; isInit makes
        // repeat calls no-ops.
        init();

        UserDataItemVo userDataItemVo = data as UserDataItemVo;

        if (userDataItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        labScore.text = userDataItemVo.labScore;
        labName.text = userDataItemVo.labName;
        icon.spriteName = userDataItemVo.icon;
        this.labRank.text = userDataItemVo.labRank;
    }
}
