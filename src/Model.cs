/*
 * Holds the client's global static state: session flags for login, offline, reconnect and resource
 * status, the shared event dispatcher, and the value objects each feature reads. The vo fields
 * stay null until init builds them, and Main.onBaseDataLoaded calls init before it fills in the
 * server data. The eventManager is created statically, so listeners registered in Main.Start and
 * PreventAddiction.Start exist before init and survive it.
 */
using UnityEngine;

public class Model
{
    /// <summary>
    /// PreventAddiction counts online time only while isFcm and userLogined are true and isOffline
    /// is false.
    /// </summary>
    public static bool isFcm = false;
    public static bool isOffline = false;
    /// <summary>
    /// loadBase waits on this flag, which onResouceUpdated sets.
    /// </summary>
    public static bool resourceUpdated = false;
    public static bool userLogined = false;
    public static bool isTrunk = false;

    //vo
    public static long ptid = 0L;
    public static long serverTime = 0L;
    public static long clientTime = 0L;
    public static int onlineDuration = 0;
    public static SceneVo sceneVo;
    public static MedalVo medalVo;
    public static FriendVo friendVo;
    public static UserVo userVo;
    public static BattleVo battleVo;
    public static BattleSetVo battleSetVo;
    public static ServerVo serverVo;
    public static RankVo rankVo;
    public static MailVo mailVo;
    public static BattleRecordVo battleRecordVo;
    public static RedTipVo redTipVo;
    public static ServerChannelVo serverChannelVo;
    public static ArmyVo armyVo;
    public static HeroPkVo heroPkVo;
    public static LuckyActivityVo luckyActivityVo;
    public static Achievement2Vo achievement2Vo;
    public static FeatureVo featureVo;
    public static ShopVo shopVo;
    public static ChessboardDiceVo chessboardDiceVo;

    /// <summary>
    /// JSON that initUserInfo parses into NetworkParam; when it is empty, that parsing is skipped.
    /// </summary>
    public static string loginString = string.Empty;
	

	
    public static EventDispatcher eventManager = new EventDispatcher();
    public static bool isReconnect = false;
    /// <summary>
    /// Elapsed seconds of the current game-server reconnect, advanced in 3 s steps by
    /// delayReconnectGame.
    /// </summary>
    public static float reconnectTime = 0f;
	/// <summary>
	/// A value of 1 also suppresses PreventAddiction's rest reminders; initUserInfo overwrites the
	/// value from the platform params.
	/// </summary>
	public static int cm = 2;//cm控制，默认是有面板

    /// <summary>
    /// Replaces every vo with a new instance, so a second call discards feature state; the scalar
    /// fields such as ptid and serverTime are not reset. serverChannelVo starts with null and 0
    /// until initUserInfo fills it.
    /// </summary>
    public static void init()
    {
        sceneVo = new SceneVo();
        medalVo = new MedalVo();
        userVo = new UserVo();
        friendVo = new FriendVo();
        battleVo = new BattleVo();
        battleSetVo = new BattleSetVo();
        serverVo = new ServerVo();
        rankVo = new RankVo();
        mailVo = new MailVo();
        battleRecordVo = new BattleRecordVo();
        redTipVo = new RedTipVo();
        serverChannelVo = new ServerChannelVo(null, 0, null);
        armyVo = new ArmyVo();
        luckyActivityVo = new LuckyActivityVo();
        heroPkVo = new HeroPkVo();
        achievement2Vo = new Achievement2Vo();
        featureVo = new FeatureVo();
        shopVo = new ShopVo();
        chessboardDiceVo = new ChessboardDiceVo();
    }

	public static bool isShowTheCmPanel()
	{
		return cm == 2;
	}


}
