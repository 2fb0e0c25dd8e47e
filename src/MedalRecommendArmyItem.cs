/*
 * A grid cell for one army entry in the medal recommendation view. It shows or hides a recommend
 * marker based on its data. While the pointer is over it, it opens the shared skill description
 * popup at the cell's own position.
 */
using UnityEngine;

public class MedalRecommendArmyItem : BaseSkillItem
{
    public GameObject recommend;

    private MedalRecommendArmyItemVo medalRecommendArmyItemVo;

    public MedalRecommendArmyItem()
    {
    }

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "recommend" }, string.Empty);
        // Hover drives the popup: entering shows it for this entry's skillId and leaving hides it,
        // so one popup is reused by every army cell.
        UIEventListener.Get(base.gameObject).onHover = new UIEventListener.BoolDelegate(this.onHoverItem);
    }

    private void onHoverItem(GameObject go, bool isHover)
    {
        if (!isHover)
        {
            View.medalView.medalRecommendPanel.medalRecommendSkillDescPanel.hide();
        }
        else
        {
            View.medalView.medalRecommendPanel.medalRecommendSkillDescPanel.show(this.medalRecommendArmyItemVo.skillId, base.transform.position);
        }
    }

	void Awake ()
	{
        this.init();
	}
	
	public override void updateData (object data)
	{
		base.updateData(data);
        this.init();
        this.medalRecommendArmyItemVo = data as MedalRecommendArmyItemVo;
        // Null data or data of another type hides the cell instead of leaving stale values on
        // screen.
        if (this.medalRecommendArmyItemVo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        this.recommend.SetActive(this.medalRecommendArmyItemVo.recommend);
	}
}
