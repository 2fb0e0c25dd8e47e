/*
 * Hosts the friend grid. init runs once, from Awake or from show, binds friendGrid and hands it
 * friendList with the BattleFriendItem renderer. show activates the panel and redraws it.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleFriendPanel : MonoBehaviour
{
    public DataGroup friendGrid;
    private bool isInit;
    public List<BattleFriendItemVo> friendList = new List<BattleFriendItemVo>();

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "friendGrid" }, "");
        this.friendGrid.init(this.friendList, typeof(BattleFriendItem));

    }

    private void Awake()
    {
        this.init();
    }

    public void show()
    {
        this.init();
        base.gameObject.SetActive(true);
        this.redraw();
    }

    public void hide()
    {
        base.gameObject.SetActive(false);
    }

    public void redraw()
    {
        this.redrawFriendGrid();
    }

    private void redrawFriendGrid()
    {
        // redraw only clears friendList before flushing, so the grid ends up with no rows.
        friendList.Clear();
        this.friendGrid.flushData();
    }
}
