using Xunit;

/// <summary>
/// The main city as its Awake builds it: its battle tiles, and a menu button that opens its screen by click, whose
/// list shows a slot per hero.
/// </summary>
[Collection("MainCity")]
public class MainCityMenuTests
{
    const string City = "Main/UIRoot(Clone)/Camera/IndexSceneView";
    readonly MainCity city;

    public MainCityMenuTests(MainCity city)
    {
        this.city = city;
        city.Home();
    }

    [Fact]
    public void TheMainCityShowsFourBattleTilesAndItsHeroButtonOpensTheHeroList()
    {
        city.Errors.Clear();
        Assert.Equal(4, city.Find(City + "/modelGrid").transform.childCount);
        city.Click(City + "/normalBtnGrid/hero");
        HeroView view = Proxy.heroProxy.getView() as HeroView;
        Assert.True(view != null && view.gameObject.activeInHierarchy);
        Assert.Equal(view.heroPanel.heroList.Count, view.heroPanel.GetComponentsInChildren<HeroItem>().Length);
        Assert.NotEmpty(view.heroPanel.heroList);
        city.Click("Main/UIRoot(Clone)/Camera/HeroView/btnBack");
        Assert.True(Proxy.indexSceneProxy.view.gameObject.activeInHierarchy);
        Assert.Empty(city.Errors);
    }
}
