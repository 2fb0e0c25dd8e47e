/*
 * Purchase strip for the skin picked on the battle select screen. redraw reads the skin config for
 * selectedSkinId and then shows either a tip label or a cost grid with a buy button. init links
 * costList to costGrid once, so redraw only refills that list and flushes it. Pressing buy opens
 * the shop tip for the same selected skin.
 */
using protocol;

using System.Collections.Generic;

public class BattleSelectBuyPanel : UnityEngine.MonoBehaviour
{
	#region UI显示对象

	public UILabel labTip;

	public UnityEngine.GameObject btnBuy;

	public DataGroup costGrid;

    #endregion

    #region 字段

    private bool isInit;

    /// <summary>
    /// costGrid keeps this instance after init, so it is cleared and refilled, never reassigned.
    /// </summary>
    public List<BaseCostItemVo> costList = new List<BaseCostItemVo>();

    #endregion

    #region 函数

    private void init()
    {
		//不重复初始化
		if (isInit) 
		{
			return;
		}
		isInit = true;

		//管理UI对象引用和事件监听
		Utils.setUiItemWithSameName(this, new [] 
		{
			"costGrid",
			"btnBuy",
			"labTip",
		}, string.Empty);
		costGrid.init(costList, typeof(BaseCostItem));
        UIEventListener.Get(btnBuy).onClick = onClickBuy;
    }

    void onClickBuy(UnityEngine.GameObject go)
    {
        // Opens the shop tip for whatever skin is selected at click time, which is not necessarily
        // the one last drawn.
        Proxy.shopTipProxy.show(Proxy.battleSelectProxy.selectedSkinId, false);
    }

	void Awake()
	{
		init();
	}

    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        this.redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        int skinId = Proxy.battleSelectProxy.selectedSkinId;
        // An unknown skin hides all three widgets and returns early, so the grid is neither
        // cleared nor flushed.
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
        if (skinIdBaseVo == null)
        {
            costGrid.gameObject.SetActive(false);
            btnBuy.SetActive(false);
            labTip.gameObject.SetActive(false);
            return;
        }
        // HeroBaseMap must contain the skin's HeroId, or this lookup throws.
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];

        // The buy description is the default tip; later branches may overwrite it or hide the
        // label.
        labTip.text = Proxy.shopProxy.getBuyDesc(skinIdBaseVo);

        costList.Clear();
        // Resets to the tip-only state, so any branch that does not switch it stays that way; this
        // includes Type values other than 1 to 3.
        costGrid.gameObject.SetActive(false);
        btnBuy.SetActive(false);
        labTip.gameObject.SetActive(true);

        bool has = Model.userVo.isSkinBuy(skinId);
        // Type 1 sells through the hero config: only an IsBuy of 0 offers purchase, and IsBuy 3, 5
        // or 6 only switch the text to owned. Other IsBuy values keep the buy description.
        if (skinIdBaseVo.Type == 1)
        {
            if (heroBaseVo.IsBuy == 0)
            {
                if (has)
                {
                    labTip.text = "已拥有";
                }
                else
                {
                    costGrid.gameObject.SetActive(true);
                    btnBuy.SetActive(true);
                    labTip.gameObject.SetActive(false);

                    // Each non-zero price becomes a cost row, in the order coin, gold, diamond;
                    // Silver 0, Gold 300 and Diam 50 give two rows, gold 300 then diamond 50.
                    if (heroBaseVo.Silver != 0)
                    {
                        costList.Add(new BaseCostItemVo(ITEM_TYPE.COIN, heroBaseVo.Silver));
                    }

                    if (heroBaseVo.Gold != 0)
                    {
                        costList.Add(new BaseCostItemVo(ITEM_TYPE.GOLD, heroBaseVo.Gold));
                    }
                    if (heroBaseVo.Diam != 0)
                    {
                        costList.Add(new BaseCostItemVo(ITEM_TYPE.DIAM, heroBaseVo.Diam));
                    }
                }
            }
            else if (heroBaseVo.IsBuy == 5 || heroBaseVo.IsBuy == 6 || heroBaseVo.IsBuy == 3)
            {
                if (has)
                {
                    labTip.text = "已拥有";
                }
            }
        }

        else if (skinIdBaseVo.Type == 2)
        {
            if (has)
            {
                labTip.text = "已拥有";
            }
            else
            {
                costGrid.gameObject.SetActive(true);
                btnBuy.SetActive(true);
                labTip.gameObject.SetActive(false);
                // Types 2 and 3 price the skin with its own Num, in coins or diamonds. A Num of 0
                // shows the button over an empty grid.
                if (skinIdBaseVo.Num != 0)
                {
                    costList.Add(new BaseCostItemVo(ITEM_TYPE.COIN, skinIdBaseVo.Num));
                }
            }
        }

        else if (skinIdBaseVo.Type == 3)
        {
            if(has)
            {
                labTip.text = "已拥有";
            }
            else
            {
                costGrid.gameObject.SetActive(true);
                btnBuy.SetActive(true);
                labTip.gameObject.SetActive(false);

                if (skinIdBaseVo.Num != 0)
                {
                    costList.Add(new BaseCostItemVo(ITEM_TYPE.DIAM, skinIdBaseVo.Num));
                }
            }
        }


        // Runs for every branch that passed the config check, so the grid always matches costList.
        costGrid.flushData();
    }

    #endregion
}
