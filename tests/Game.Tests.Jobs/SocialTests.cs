/*
 * Drives the shared main city through chat, friends, the profile, the ranks, the official post and
 * the recall screens. Each test clicks objects by path and waits with RunUntil until the model or
 * a visible label shows the server's reply. OtherPlayer holds its own TCP connection to the game
 * server, logs in, and queues every decoded message on a background thread so that Got can wait
 * for one of a given kind. Shows walks the active labels under a path to check what the screen
 * displays. The constructor sends the city home, and each test clears the city's error list before
 * it starts.
 */
extern alias Player;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using protocol;
using UnityEngine;
using Xunit;

/// <summary>
/// Chat and friends between the client and a second player, the profile and the ranks, and the recall code: each
/// from the main city's click to the reply shown.
/// </summary>
[Collection("MainCity")]
public class SocialTests
{
    /// <summary>
    /// The path has no trailing slash, so every path built from it adds its own "/" before the next
    /// segment.
    /// </summary>
    const string Camera = "Main/UIRoot(Clone)/Camera";
    const string Index = Camera + "/IndexSceneView";
    const string Chat = Index + "/indexSceneChatPanel";
    /// <summary>
    /// The friend panel sits under FriendTip2View; the search, tab and row paths below are all
    /// built on it.
    /// </summary>
    const string Friends = Camera + "/FriendTip2View/battlePrepareFriendPanel";
    const string FriendRows = Friends + "/friendItems/friendTable/friendGrid";

    readonly MainCity city;

    public SocialTests(MainCity city)
    {
        this.city = city;
        city.Home();
    }

    [Fact]
    public void ALobbyLineReachesBothPlayersAndAFoundPlayerBecomesAFriend()
    {
        using OtherPlayer other = new OtherPlayer("10000009");
        city.Errors.Clear();

        // The text is typed into the chat input through the Player's command line, and then the
        // send button is clicked.
        Player::Program.Run("type " + Chat + "/inputInfo/inputInfo 大家好", 0);
        city.Click(Chat + "/inputInfo/btnSend");
        // The client's own copy of the line has to appear in the lobby grid, and the second player
        // must also receive it as a ChatAsyn broadcast.
        Assert.True(city.RunUntil(() => Shows(Chat + "/info/infoItems/infoGrid", "大家好"), 3000), string.Join("\n", city.Errors));
        Assert.True(other.Got(m => m.type == MSG.ChatAsyn && m.response.chatAsynResponse.chatInfo.text == "大家好"));

        // The second player's uid is typed into the friend search; the row it finds is labelled
        // with that player's name.
        Player::Program.Run("type " + Friends + "/FriendSearch/inputID 10000009", 0);
        city.Click(Friends + "/FriendSearch/searchBtn");
        Assert.True(city.RunUntil(() => Shows(FriendRows, "玩家10000009"), 3000), string.Join("\n", city.Errors));

        // The second player applies to the client's uid. Got then waits for the server's reply to
        // that request on the second player's own socket.
        other.Send(new Request { friendApplyRequest = new FriendApplyRequest { friendUid = Model.userVo.uid } }, MSG.FriendApply);
        Assert.True(other.Got(m => m.type == MSG.FriendApply));
        // The added-friend tab lists incoming applications. The row is agreed to only after the
        // model holds the application.
        city.Click(Friends + "/tab/tabGrid/addedFriend");
        Assert.True(city.RunUntil(() => Model.friendVo.friendInfos.Exists(f => f.isAdded && f.uid == "10000009"), 3000), string.Join("\n", city.Errors));
        city.Click(FriendRows + "/item/btn/btnAgree");
        city.Click(Friends + "/tab/tabGrid/friendList");
        // After the agree, the model must mark the uid as a friend and the friend-list tab must
        // show the row.
        Assert.True(city.RunUntil(() => Model.friendVo.friendInfos.Exists(f => f.isFriend && f.uid == "10000009") && Shows(FriendRows, "玩家10000009"), 3000), string.Join("\n", city.Errors));
        Assert.Empty(city.Errors);

        // The test ends with the friend panel left on the message tab.
        city.Click(Friends + "/tab/tabGrid/friendMessage");
    }

    [Fact]
    public void ALobbyLineSentWhileTheInputHasLostTheSelectionGoesWithoutAnError()
    {
        city.Errors.Clear();
        city.Run(200);   // past the 3 s a line sent before holds the input

        // The line is typed first. The input then loses its selection before the send button is
        // clicked.
        Player::Program.Run("type " + Chat + "/inputInfo/inputInfo 晚上好", 0);
        // the press on the send button takes the selection from the input, as NGUI's UICamera does
        UIInput.selection.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
        city.Click(Chat + "/inputInfo/btnSend");
        Assert.True(city.RunUntil(() => Shows(Chat + "/info/infoItems/infoGrid", "晚上好"), 3000), string.Join("\n", city.Errors));
        Assert.Empty(city.Errors);
    }

    [Fact]
    public void TheProfileRenamesAndTheRanksShowTheirRows()
    {
        city.Errors.Clear();

        // The current name is kept so the account can be renamed back after the check.
        string name = Model.userVo.commonUser.name;
        city.Click(Index + "/indexSceneMyUserItem");
        // Rename only clicks through the panel; the wait on the model's name follows it.
        Rename("新名字");
        Assert.True(city.RunUntil(() => Model.userVo.commonUser.name == "新名字" && Shows(Camera + "/UserView/userDataPanel", "新名字"), 3000), string.Join("\n", city.Errors));
        Rename(name);   // back to the name the other tests know
        Assert.True(city.RunUntil(() => Model.userVo.commonUser.name == name, 3000));
        // a channel user name below 10000 (a hero's or an icon's id) gives the account portrait 10000
        string userName = Model.serverChannelVo.userName;
        // The channel user name is replaced only for the head button's click and restored right
        // after, so later steps and tests see the real value.
        Model.serverChannelVo.userName = "123";
        city.Click(Camera + "/UserView/userDataPanel/btn/btnHead");
        Model.serverChannelVo.userName = userName;
        // The first portrait in the head list is checked after the list has opened.
        Assert.Equal(10000, View.userView.userDataPanel.userHeadPanel.headList[0].headImage);
        city.Click(Camera + "/UserView/userDataPanel/userHeadPanel/btnClose");
        // a recent battle of the history tab opens its record with the player's line
        city.Click(Camera + "/UserView/tab/tabGrid/item(Clone)#2");
        // The history tab's sub-tab opens the battle history panel; its line has to show before
        // the recent row is opened.
        city.Click(Camera + "/UserView/tab/tabGrid/item(Clone)#2/subGrid/item(Clone)");
        Assert.True(city.RunUntil(() => Shows(Camera + "/UserView/userBattlePanel/userBattleHistoryPanel", "3/4/9"), 3000), string.Join("\n", city.Errors));
        city.Click(Camera + "/UserView/userBattlePanel/userBattleHistoryPanel/recentItems/recentGrid/item(Clone)");
        // The battle record's team grid must show the player's name, the one saved before the
        // rename.
        Assert.True(city.RunUntil(() => Shows(Camera + "/BattleDataView/teamGrid", name), 3000), string.Join("\n", city.Errors));
        city.Click(Camera + "/BattleDataView/btnBackPanel");
        city.Click(Camera + "/UserView/btnBack");

        city.Click(Index + "/normalBtnGrid/rank");
        // The rank panel must show the "150分" row before the score tab is opened.
        Assert.True(city.RunUntil(() => Shows(Camera + "/RankView/rankPanel", "150分"), 3000), string.Join("\n", city.Errors));
        city.Click(Camera + "/RankView/titleScrollView/titleGroup/scoreBtn");
        // Both named rows must appear in the score tab's info panel before it counts as loaded.
        Assert.True(city.RunUntil(() => Shows(Camera + "/RankView/rankInfoPanel", "白银甲") && Shows(Camera + "/RankView/rankInfoPanel", "白银乙"), 3000), string.Join("\n", city.Errors));
        city.Click(Camera + "/RankView/btnBack");

        city.Click(Index + "/modelGrid/item(Clone)#3");   // the ranked season's tile
        Assert.True(city.RunUntil(() => Shows(Camera + "/BattleRankView/rank", "白银"), 3000), string.Join("\n", city.Errors));
        city.Click(Camera + "/BattleRankView/Btn_shop");
        city.Click(Camera + "/BattleRankView/BattleRankShopPanel/shopItems/shopGrid/item/btnBuy");   // the first of the season shop's goods
        // The buy counts as done only when the proxy's count for good 1 reaches 1 and the reward
        // tip shows "1000".
        Assert.True(city.RunUntil(() => Proxy.battleRankProxy.getBuyNum(1) == 1 && Shows(Camera + "/RewardTipView", "1000"), 3000), string.Join("\n", city.Errors));
        city.Click(Camera + "/RewardTipView");
        city.Click(Camera + "/BattleRankView/btnBack");

        city.Click(Index + "/normalBtnGrid/official");
        // The official post starts at id 1, and one upgrade must move it to id 2 with the "将军"
        // label shown.
        Assert.True(city.RunUntil(() => Proxy.officialProxy.currentOfficialId == 1, 3000), string.Join("\n", city.Errors));
        city.Click(Camera + "/OfficialView/btnUpgrade");
        Assert.True(city.RunUntil(() => Proxy.officialProxy.currentOfficialId == 2 && Shows(Camera + "/OfficialView", "将军"), 3000), string.Join("\n", city.Errors));
        Assert.Empty(city.Errors);
        city.Click(Camera + "/OfficialView/btnBack");
    }

    [Fact]
    public void TheRecallScreenShowsTheCodeWithItsPlayersAndBindsACode()
    {
        city.Errors.Clear();

        // The button's name ends in the numeric value of FEATURE_TIME_KEY.OLD_INVITE.
        city.Click(Index + "/activityBtnGrid/activityBtn" + (int)FEATURE_TIME_KEY.OLD_INVITE);
        string welfare = Camera + "/OlderRecallView/recallWelfarePanel";
        // The welfare panel must show the invite code and both recalled players' names together.
        Assert.True(city.RunUntil(() => Shows(welfare, "邀请码：HY7K2Q") && Shows(welfare, "老玩家甲") && Shows(welfare, "老玩家乙"), 3000), string.Join("\n", city.Errors));

        city.Click(Camera + "/OlderRecallView/tabScrollView/tabGroup/tabGrid/item(Clone)#2");   // 回归福利
        string back = Camera + "/OlderRecallView/comeBackWelfarePanel";
        // The same code the welfare panel showed is typed into the comeback panel's input and then
        // confirmed.
        Player::Program.Run("type " + back + "/inputID HY7K2Q", 0);
        city.Click(back + "/btnOK");
        Assert.True(city.RunUntil(() => Shows(back, "当前已绑定：玩家召回人"), 3000), string.Join("\n", city.Errors));
        Assert.Empty(city.Errors);
        city.Click(Camera + "/OlderRecallView/btnBack");
    }

    /// <summary>
    /// Opens the change-name panel, types the name and confirms. The caller waits for the model to
    /// change.
    /// </summary>
    void Rename(string name)
    {
        city.Click(Camera + "/UserView/userDataPanel/btn/btnChangeName");
        Player::Program.Run("type " + Camera + "/UserView/userDataPanel/userChangeNamePanel/inputName/inputName " + name, 0);
        city.Click(Camera + "/UserView/userDataPanel/userChangeNamePanel/btnSure");
    }

    /// <summary>Whether an active label under the object at the path shows the text.</summary>
    bool Shows(string path, string text)
    {
        GameObject root = city.Find(path);
        // Needs the root to exist and be active in the hierarchy, then any label under it whose
        // text equals the given text exactly.
        return root != null && root.activeInHierarchy && Labels(root.transform).Any(l => l.text == text);
    }

    /// <summary>
    /// A depth-first walk: it yields a node's own labels before its children's, and it skips any
    /// subtree whose object is switched off by activeSelf.
    /// </summary>
    static System.Collections.Generic.IEnumerable<UILabel> Labels(Transform t)
    {
        if (!t.gameObject.activeSelf)
        {
            yield break;
        }
        foreach (UILabel label in t.GetComponents<UILabel>())
        {
            yield return label;
        }
        for (int i = 0; i < t.childCount; i++)
        {
            foreach (UILabel label in Labels(t.GetChild(i)))
            {
                yield return label;
            }
        }
    }

    /// <summary>A second player: a raw client on the game server's socket, in SocketClient's framing.</summary>
    sealed class OtherPlayer : IDisposable
    {
        readonly TcpClient client = new TcpClient();
        /// <summary>
        /// Filled by the reader thread and drained by Got, so the two threads share it without a
        /// lock of their own.
        /// </summary>
        readonly BlockingCollection<Message> received = new BlockingCollection<Message>();

        public OtherPlayer(string ptid)
        {
            // Connects to the game server's port on the loopback address.
            client.Connect("127.0.0.1", StandInServers.GamePort);
            // A background thread, so a reader still blocked on the socket does not keep the test
            // process alive.
            new Thread(read) { IsBackground = true }.Start();
            Send(new Request { loginRequest = new LoginRequest { ptid = ptid } }, MSG.Login);
            // The constructor returns only after the login reply has arrived, or fails the
            // assertion when it has not.
            Assert.True(Got(m => m.type == MSG.Login));
        }

        public void Send(Request request, MSG type)
        {
            MemoryStream bytes = new MemoryStream();
            // The request is wrapped in a Message of the given type and serialized with
            // protobuf-net into one buffer.
            Serializer.Serialize(bytes, new Message { type = type, request = request });
            // The whole buffer goes out as one frame through SocketClient.WriteFrame.
            SocketClient.WriteFrame(client.GetStream(), bytes.ToArray(), 0);
        }

        /// <summary>Whether a message of the kind arrives within five seconds.</summary>
        public bool Got(Func<Message, bool> kind)
        {
            // Each TryTake waits up to five seconds for the next message, so the total wait can be
            // longer while other messages keep coming. Messages that don't match are taken and
            // dropped, so a later Got will not see them.
            while (received.TryTake(out Message msg, TimeSpan.FromSeconds(5)))
            {
                if (kind(msg))
                {
                    return true;
                }
            }
            return false;
        }

        void read()
        {
            try
            {
                byte[] body;
                // Reads frames until ReadFrame returns null. Each frame's body is decoded as one
                // Message.
                while ((body = SocketClient.ReadFrame(client.GetStream(), out _)) != null)
                {
                    received.Add(Serializer.Deserialize<Message>(new MemoryStream(body)));
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose()
        {
            // Closing the client makes the reader's blocked read throw, and the catches above end
            // that thread.
            client.Close();
        }
    }
}
