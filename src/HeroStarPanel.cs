/*
 * Shows a hero's current star tier as a row of lit and grey stars and opens the star upgrade tip
 * on click. redraw turns the hero's StarLevel into HeroStarItemVo entries and hands them to
 * HeroStarBar.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroStarPanel : MonoBehaviour
{
    public GameObject btnHeroStar;
    public HeroStarBar heroStarBar;

    public List<HeroStarItemVo> heroStarItemVos = new List<HeroStarItemVo>();
    
    private bool isInit;

    private void init()
    {
        if(this.isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "btnHeroStar" }, "");
        Utils.addUIItemComponent(this, new string[] { "heroStarBar" }, "");

        UIEventListener.Get(btnHeroStar).onClick = this.onClick;
    }

    private void onClick(GameObject go)
    {
        // The hero id is copied before show, because the tip and its responses read
        // heroStarTipProxy.heroId.
        Proxy.heroStarTipProxy.heroId = Proxy.heroInfoProxy.heroId;
        Proxy.heroStarTipProxy.show();
    }

    void Awake()
    {
        this.init();
    }

    public void show()
    {
        this.gameObject.SetActive(true);
        this.init();
        this.redraw();
    }

    private void redraw()
    {
        // Cleared first because getHeroStar only appends.
        this.heroStarItemVos.Clear();
        getHeroStar(Model.userVo.getCommonHero(Proxy.heroInfoProxy.heroId).StarLevel);

        if(heroStarBar != null)
        {
            heroStarBar.show();
            heroStarBar.redraw(heroStarItemVos);
        }
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void getHeroStar(int star)
    {
        // Each full 10 levels lights one star, and grey slots fill up to five. For example,
        // StarLevel 37 gives 3 lit and 2 grey. At 60 or more the grey loop runs zero times.
        int starCount = star / 10;
        for(int i = 0; i < starCount; i++)
        {
            this.heroStarItemVos.Add(new HeroStarItemVo(1));
        }

        for(int i = 0; i < 5-starCount; i++)
        {
            this.heroStarItemVos.Add(new HeroStarItemVo(2));
        }
    }
}
