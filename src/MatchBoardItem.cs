/*
 * Draws one bracket cell of the match board: two player slots, their game scores and the connector
 * lines. updateData takes a MatchBoardItemVo and hides the cell when that data is missing.
 * Otherwise it switches each line on from the Vo's flags. The back-line flags also decide whether
 * a slot shows the real player or an empty placeholder.
 */
using UnityEngine;

public class MatchBoardItem : BaseItemRender
{
    public UILabel titleLeft;
    public UILabel titleRight;
    public GameObject lineLeft;
    public GameObject lineRight;
    /// <summary>
    /// 胜利方左向右的线，在最后结算框的时候就会有一条线，就是这个来属性开启或则关闭的
    /// </summary>
    public GameObject lineLeftBack;
    public GameObject lineRightBack;
    public BaseUserItem userItemLeft;
    public BaseUserItem userItemRight;

    private MatchBoardItemVo vo;
    bool isInit;
    protected void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "titleLeft", "titleRight" , "lineLeft", "lineRight", "lineRightBack", "lineLeftBack" }, string.Empty);
        Utils.addUIItemComponent(this, new string[] { "userItemLeft","userItemRight" }, string.Empty);
    }
    /// <summary>
    /// Runs initItem only on the first call. Awake calls it, so the by-name widget lookup happens
    /// once per instance.
    /// </summary>
    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        initItem();
    }

    
    void Awake()
    {
        init();
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        vo = data as MatchBoardItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        if (lineLeft != null)
        {
            lineLeft.gameObject.SetActive(vo.lineLeft);
        }
        if (lineRight != null)
        {
            lineRight.gameObject.SetActive(vo.lineRight);
        }
        if (lineLeftBack != null)
        {
            lineLeftBack.gameObject.SetActive(vo.lineLeftBack);
        }
        if (lineRightBack != null)
        {
            lineRightBack.gameObject.SetActive(vo.lineRightBack);
        }
        // Expects gameScore to hold at least two entries; the match board gives placeholder
        // matches two zeros for this.
        if(titleLeft!=null)
        titleLeft.text = vo.gameScore[0].ToString();
        if (titleRight != null)
            titleRight.text = vo.gameScore[1].ToString();
        // lineLeftBack and lineRightBack are true whenever the match has a player in that slot, so
        // a side with no player gets a blank user instead of reading userList.
        if (userItemLeft != null)
        {
            //这个vo.lineLeftBack首先他表示的是他是否有连线到他右边的属性，他表示为真则就是有连线
            if (vo.lineLeftBack)
            {
                userItemLeft.updateData(new BaseUserItemVo(vo.userList[0]));
            }
            else
            {
                userItemLeft.updateData(new BaseUserItemVo(string.Empty, -1, 0, 0));
            }
        }
        if (userItemRight != null)
        {
            //这个vo.lineRightBack首先他表示的是他是否有连线到他右边的属性，他表示为真则就是有连线
            if (vo.lineRightBack)
            {
                userItemRight.updateData(new BaseUserItemVo(vo.userList[1]));
            }
            else
            {
                userItemRight.updateData(new BaseUserItemVo(string.Empty, -1, 0, 0));
            }
        }
    }
}
