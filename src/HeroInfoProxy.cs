/// <summary>
/// Keeps the skin and hero chosen for the hero info view and passes server results on to it. A
/// bought hero refreshes the buttons and any open purchase panel. An awake level-up reply is
/// applied to Model.userVo first, then the view and any open chip panel are redrawn with an effect.
/// </summary>
public class HeroInfoProxy : UIProxy<HeroInfoView>
{
    // 所在Skin样式Id (是选中的样式 不是当前装备的样式)
    public int selectedSkinId;

    // 英雄模型Id 如果不是新皮肤 heroId != selectedSkinId
    public int heroId;
    public int buySelectedSkinId;

    protected override void init()
    {
        base.init();
        Model.eventManager.addEventListener(BaseEvent.BuyHeroSuccess, onBuyHeroSuccess);

        MsgManager.Instance.addEventListener(protocol.MSG.HeroAwakeLevelUp, onHeroAwakeLevelUp);
    }

    private void onBuyHeroSuccess(GameEventArgs e)
    {
        //1151-----购买新英雄——未购买的英雄，在英雄培养系统里面点击解锁新英雄，购买成功UI变化问题？
        if (this.view != null && this.view.gameObject.activeInHierarchy)
        {
            this.view.UpdateBtnStatus();
            if (this.view.heroBuyInfo != null && this.view.heroBuyInfo.gameObject.activeInHierarchy)
                this.view.heroBuyInfo.show(Proxy.heroInfoProxy.selectedSkinId);
        }
    }

    public void show(int skinId)
    {
        this.selectedSkinId = skinId;
        this.heroId = BaseData.SkinIdBaseMap[skinId].HeroId;

        show();
    }
    
    //芯片升级
    private void onHeroAwakeLevelUp(GameEventArgs e)
    {
        protocol.HeroAwakeLevelUpResponse resp = (e.data as protocol.Message).response.heroAwakeLevelUpResponse;
        // The model is updated before any redraw, because the chip panel re-reads levels from
        // Model.userVo.
        Model.userVo.update(resp.commonUpdate);
        Model.userVo.update(resp.commonHero);
        
        if (this.view != null && this.view.gameObject.activeInHierarchy)
        {
            this.view.UpdateHeroICChipGrade(this.heroId);
            
            if (this.view.MyHeroICChipTipPanel != null && this.view.MyHeroICChipTipPanel.gameObject.activeInHierarchy){
				var rqst = NetManager.Instance.getRqstMessage(protocol.MSG.HeroAwakeLevelUp).request.heroAwakeLevelUpRequest;
				// A quick request resets UpgradeState to 0, so redraw plays the ordinary upgrade
				// effect instead of a grade activation.
				if(rqst.IsQuick){
					this.view.MyHeroICChipTipPanel.UpgradeState = 0;
				}
                this.view.MyHeroICChipTipPanel.redraw(true);
            }
        }
    }
}
