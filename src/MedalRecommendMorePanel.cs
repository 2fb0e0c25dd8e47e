/*
 * Pop-up list of other players' medal recommendations for the current recommended hero. show sends
 * RankListRqst of type MEDAL_RECOMMEND for that hero and immediately redraws from
 * medalProxy.rankList. redraw refills moreList, which the grid was bound to in init, with one
 * MedalRecommendMoreItemVo per rank row. hide sets rankList to null, so a redraw before new data
 * arrives shows an empty list.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class MedalRecommendMorePanel : MonoBehaviour
{
	public GameObject btnClose;
	public UIScrollView moreItems;
    public DataGroup moreGrid;
	private bool isInit;

    public List<MedalRecommendMoreItemVo> moreList = new List<MedalRecommendMoreItemVo>();

	public MedalRecommendMorePanel()
    {
    }
    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "moreGrid" }, "more/moreItems");
        Utils.setUiItemWithSameName(this, new string[] { "moreItems" }, "more");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, string.Empty);
        // The grid holds moreList itself, which is why redrawMoreGrid clears and refills that same
        // list and calls flushData with no argument.
        this.moreGrid.init(this.moreList, typeof(MedalRecommendMoreItem));
        UIEventListener.Get(this.btnClose).onClick = this.onClickClose;
    }

	void onClickClose(GameObject go)
	{
        this.hide();
    }

	void Awake ()
	{
        this.init();
	}
	
    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        new RankListRqst(RANK_TYPE.MEDAL_RECOMMEND, Proxy.medalProxy.getRecommendHeroId(), 1, 50, false).send();
        this.redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
        Proxy.medalProxy.rankList = null;
    }
    public void redraw()
    {
        this.redrawMoreGrid();
    }
    private void redrawMoreGrid()
    {
        this.moreList.Clear();
        List<CommonArenaRank> rankList = Proxy.medalProxy.rankList;
        // A null rankList leaves moreList empty, so the grid is flushed with no rows.
        if (rankList != null)
        {
            for (int i = 0; i < rankList.Count; i++)
            {
                this.moreList.Add(new MedalRecommendMoreItemVo(rankList[i]));
            }
        }
        this.moreGrid.flushData();
        // The scroll view is reset after each refill so the new rows start from the beginning of
        // the list.
        this.moreItems.ResetPosition();
    }
}
