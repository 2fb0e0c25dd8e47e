using Xunit;

/// <summary>
/// The Player's path to the n-th of the rows a list clones under one name.
/// </summary>
[Collection("MainCity")]
public class PlayerPathTests
{
    const string IndexScene = "Main/UIRoot(Clone)/Camera/IndexSceneView/";
    readonly MainCity city;

    public PlayerPathTests(MainCity city)
    {
        this.city = city;
        city.Home();
    }

    [Fact]
    public void TheSecondBattleTileOfTheClonedRowsOpensItsOwnMode()
    {
        city.Errors.Clear();
        // the battle tiles: item (MATCH), then three item(Clone): ONE_VS_ALL, ALL (opens the battle panel), MAX_RANK
        city.Click(IndexScene + "modelGrid/item(Clone)#2");
        Assert.True(View.indexSceneView.indexSceneBattlePanel.gameObject.activeInHierarchy);
        Assert.Empty(city.Errors);
        city.Click(IndexScene + "indexSceneBattlePanel/btnClose");
    }
}
