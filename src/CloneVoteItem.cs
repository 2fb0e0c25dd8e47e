/*
 * Vote marker for clone mode. Each item shows the agree sprite or the plain vote sprite according
 * to its CloneVoteItemVo, and hides itself when given any other data.
 */
using UnityEngine;

public class CloneVoteItemVo
{
    public bool agree;

    public CloneVoteItemVo(bool agree)
    {
        this.agree = agree;
    }
}

public class CloneVoteItem : BaseItemRender
{
    public UISprite bg;
    private bool isInit = false;
    /// <summary>
    /// Awake and updateData both call this. The flag binds bg only once, whichever of them comes
    /// first.
    /// </summary>
    void init()
    {
        if (isInit == false)
        {
            isInit = true;
            Utils.setUiItemWithSameName(this, new[] { "bg" });
        }
    }
    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        CloneVoteItemVo _data = data as CloneVoteItemVo;
        if (_data == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
        }

        bg.spriteName = _data.agree ? "cloning_vote_agree" : "cloning_vote";
    }
}
