/*
 * Renders one row of the fusion reward preview: a title, an optional chip sprite, and a grid of
 * RewardItem views filled from the row's reward list. Children are looked up on the first
 * updateData.
 */
using UnityEngine;
using protocol;

public class ChipMixPreviewItem : BaseItemRender {

    private UILabel labTitle;
	private UISprite Img_titleChip;
    private DataGroup rewardGrid;

    private bool isInit = false;

    public ChipMixPreviewItem()
    {
        
    }
	
	private void init(){
        if (isInit) return; else isInit = true;
        labTitle = Utils.FindChildByType<UILabel>(transform, "labTitle");
		Img_titleChip = Utils.FindChildByType<UISprite>(transform, "Img_titleChip");
        rewardGrid = Utils.FindChildByType<DataGroup>(transform, "rewardGrid");

        rewardGrid.init(null, typeof(RewardItem));
	}
	
	public override void updateData (object data)
	{
		base.updateData(data);
        init();
        ChipMixPreviewItemVo vo = data as ChipMixPreviewItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        } 
        else
        {
            gameObject.SetActive(true);
        }

        labTitle.text = vo.labTitle;
		Img_titleChip.gameObject.SetActive(false);
		// The sprite is hidden first, so a row without a chip name never keeps the sprite from an
		// earlier use of this view.
		if(vo.titleChipStr != string.Empty)
		{
			Img_titleChip.gameObject.SetActive(true);
			Img_titleChip.spriteName = vo.titleChipStr;
		}
        rewardGrid.flushData(vo.rewardList);
        // Scaling runs after flushData, so the views the flush creates are enlarged as well.
        for (int i = 0; i < rewardGrid.views.Length; ++i) {
            rewardGrid.views[i].gameObject.transform.localScale = new Vector2(1.5f, 1.5f);
        }
	}
	
	
}
