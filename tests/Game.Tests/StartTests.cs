extern alias Player;
using System;
using System.IO;
using System.Linq;
using protocol;
using UnityEngine;
using Xunit;

/// <summary>
/// The start of the program as the Player runs it: the start scene's Main and NetWebManager, against the stand-in
/// servers, through sign-in, resources, data, Proxy.init, the login on the game server, to the main city.
/// </summary>
[Collection("StandInServers")]
public class StartTests
{
    [Fact]
    public void TheStartSceneReachesTheMainCityWithThePlayerFromTheLoginReply()
    {
        GameReset.Run();
        GameReset.NewPlayerFolder();
        // The sign-in service listens where the client's setting (GAME_SERVER_HOST) points.
        GameReset.StartServers(5);
        try
        {
            LoginResponse login = null;
            MsgManager.Instance.addEventListener(MSG.Login, e => login = (e.data as Message).response.loginResponse);
            Player::Program.StartScene();

            Assert.True(EngineLoop.RunUntil(() => Proxy.indexSceneProxy?.view != null &&
                                                  Proxy.indexSceneProxy.view.gameObject.activeInHierarchy, 3000));

            Transform user = Proxy.indexSceneProxy.view.transform.Find("indexSceneMyUserItem");
            Assert.Equal(login.commonUser.name, user.Find("labName").GetComponent<UILabel>().text);
            Assert.Equal(login.commonUser.level.ToString(), user.Find("level/labLevel").GetComponent<UILabel>().text);
            // The currency bar the main city shows holds the money of the reply.
            UILabel[] money = Proxy.userMoneyProxy.view.transform.Find("moneyGrid").GetComponentsInChildren<UILabel>();
            Assert.Contains(login.commonUser.diam.ToString(), money.Select(label => label.text));
            Assert.Equal(login.commonUser.gold, Model.userVo.getItemValue(ITEM_TYPE.GOLD, 0));
            Assert.Equal("maincity", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        }
        finally
        {
            StandInServers.Stop();
            EngineLoop.Reset();
        }
    }
}
