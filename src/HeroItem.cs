/*
 * Renders one hero cell in the hero list. updateData reads a HeroItemVo to set the owned or
 * not-owned UI state, the selection highlight, the free-week and trial badges and the remaining
 * trial time, and show does much the same for a caller-chosen trial badge. Clicking the frame
 * records the skin and hero as selected and opens the hero info view.
 */
using protocol;
using UnityEngine;

public class HeroItem : BaseHeroShowItem
{
    private UIState uiState;
    public GameObject frame;
    public UISprite clickLight;
    public UISprite experience;
    public UILabel testTimeLabel;
    public UISprite freeWeek;

    protected override void initItem()
    {
        base.initItem();
        uiState = GetComponent<UIState>();

        Utils.setUiItemWithSameName(this, new string[] { "frame", "clickLight", "experience", "testTimeLabel", "freeWeek" });

        UIEventListener.Get(frame).onClick = onClickFrame;
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        HeroItemVo vo = data as HeroItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        uiState.ChangeToState(vo.currentState.ToString());
        if (freeWeek != null)
        {
            freeWeek.gameObject.SetActive(vo.freeWeek);
        }


        // The highlight follows Proxy.heroInfoProxy.selectedSkinId, which onClickFrame sets, so
        // the cell matching the last clicked skin is lit.
        if (baseHeroShowItemVo.skinId == Proxy.heroInfoProxy.selectedSkinId)
        {
            clickLight.gameObject.SetActive(true);
        }
        else
        {
            clickLight.gameObject.SetActive(false);
        }

        experience.gameObject.SetActive(vo.Ext);

        // VIP entries never show a timer; trial entries show days and hours once at least a day
        // remains, otherwise hours and minutes, e.g. 1.05:30 gives 1 and 05, while 0.03:07 gives
        // 03 and 07.
        if (vo.isVip)
        {
            testTimeLabel.gameObject.SetActive(false);
        }
        else if (vo.Ext)
        {
            testTimeLabel.gameObject.SetActive(vo.Ext);

            if (vo.testTime.Days > 0)
            {
                testTimeLabel.text = string.Format("{0}天{1:00}小时", vo.testTime.Days, vo.testTime.Hours);
            }
            else
            {
                testTimeLabel.text = string.Format("{0:00}小时{1:00}分", vo.testTime.Hours, vo.testTime.Minutes);
            }
           
        }
        else
        {
            testTimeLabel.gameObject.SetActive(vo.Ext);
        }




        // The star bar is set to 0 unless the hero module is the one currently open.
        if (BaseUIProxy.currentOpeningModule!=Proxy.heroProxy)
            showTheHeroStarBar(0);
    }

    public void show(object data,bool show)
    {
        base.updateData(data);
        init();
        HeroItemVo vo = data as HeroItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        uiState.ChangeToState(vo.currentState.ToString());


        if (baseHeroShowItemVo.skinId == Proxy.heroInfoProxy.selectedSkinId)
        {
            clickLight.gameObject.SetActive(true);
        }
        else
        {
            clickLight.gameObject.SetActive(false);
        }

        // Unlike updateData, the trial badge follows the show argument, the free-week badge is
        // left as is, the timer always uses hours and minutes, and the star bar is not touched.
        experience.gameObject.SetActive(show);

        if (vo.isVip)
        {
            testTimeLabel.gameObject.SetActive(false);
        }
        else if (vo.Ext)
        {
            testTimeLabel.gameObject.SetActive(vo.Ext);
            testTimeLabel.text = string.Format("{0:00}小时{1:00}分", vo.testTime.Hours, vo.testTime.Minutes);
        }
        else
        {
            testTimeLabel.gameObject.SetActive(vo.Ext);
        }
    }

    private void onClickFrame(GameObject go)
    {
        // Both ids are stored before show so the info view opens on this skin's hero; the flag
        // then tells HeroPanel.show to keep its tab and scroll position on return.
        Proxy.heroInfoProxy.selectedSkinId = baseHeroShowItemVo.skinId;
        Proxy.heroInfoProxy.heroId = BaseData.SkinIdBaseMap[baseHeroShowItemVo.skinId].HeroId;
        Proxy.heroInfoProxy.show();
        Proxy.heroProxy.BJumpToHeroInfoView = true;
    }
}
