/*
 * Holds the game-wide managers and factories as static fields; the static constructor creates all
 * of them on first use.
 */
using UnityEngine;

public class SingtonMgr {

	public static GameManager gameManager;
    public static PropFactory propFactory;
    public static BulletFactory bulletFactory;
    public static EffectFactory effectFactory;
    public static HeroFactory heroFactory;
    public static ObjectFactory objectFactory;
    public static GameData gameData;
    public static ExecuteFunAfterTimeManager executeFunAfterTimeManager;

    static SingtonMgr() {
        propFactory = new PropFactory();
        bulletFactory = new BulletFactory();
        effectFactory = new EffectFactory();
        objectFactory = new ObjectFactory();
        heroFactory = new HeroFactory();
        gameManager = new GameManager();
        gameData = new GameData();
        executeFunAfterTimeManager = new ExecuteFunAfterTimeManager();
    }

    /// <summary>
    /// Replaces gameData and the five factories but keeps the same gameManager and
    /// executeFunAfterTimeManager, so scheduled callbacks survive a reset; only isAllAi is cleared.
    /// </summary>
    public static void reset()
    {
        gameData = null;
        gameData = new GameData();
        propFactory = new PropFactory();
        bulletFactory = new BulletFactory();
        effectFactory = new EffectFactory();
        objectFactory = new ObjectFactory();
        heroFactory = new HeroFactory();
        gameManager.isAllAi = false;
    }
}
