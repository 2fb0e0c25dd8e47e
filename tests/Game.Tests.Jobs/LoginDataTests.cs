using Xunit;

/// <summary>
/// The login reply as the player's data gives it: every Login handler runs, the escape notice only with an escape.
/// </summary>
[Collection("MainCity")]
public class LoginDataTests
{
    readonly MainCity city;

    public LoginDataTests(MainCity city)
    {
        this.city = city;
        city.Home();
    }

    [Fact]
    public void ALoginWithoutAnEscapeRunsEveryLoginHandlerAndShowsTheSevenDayButton()
    {
        Assert.Null(Proxy.indexSceneProxy.loginResponseData.battleEscape);
        Assert.False(Proxy.escapeTipProxy.getView() != null && Proxy.escapeTipProxy.getView().gameObject.activeInHierarchy);
        // the seven-day handler, registered after the escape notice's, ran
        Assert.NotEqual(0, Proxy.sevenDayActivityProxy.EventNoviceActiveDay);
        Assert.True(Proxy.indexSceneProxy.view.sevenDayActivity.activeInHierarchy);
    }
}
