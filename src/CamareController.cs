/*
 * Drives the battle camera: following a hero or a fixed point, random screen shake, a blinking
 * low-health overlay, zoom with matching pan bounds, and an FPS/latency readout. Unity's Update
 * only counts frames; following, shake and blinking advance only when mUpdate is called with a
 * frame delta. Zoom changes curScale, and updateMaxMinXY then narrows curMinXAndY/curMaxXAndY,
 * which every movement path clamps against. FPS samples are also bucketed into the game manager's
 * fpsTj counters.
 */
using UnityEngine;
using protocol;
using System;

using Debug = UnityEngine.Debug;

public class CamareController : MonoBehaviour
{
    /// <summary>
    /// Pan limits at the most zoomed-in scale; curMinXAndY/curMaxXAndY are the live limits derived
    /// from these.
    /// </summary>
    public Vector2 maxXAndY;
    public Vector2 minXAndY;

    public Vector2 curMaxXAndY;
    public Vector2 curMinXAndY;

    private float shakeTime;

    /// <summary>
    /// Static so shakeCamera can trigger it without a camera reference.
    /// </summary>
    public static bool isshakeCamera = false;

    //指定追踪位置的时候使用
    public Camera cam;
    public bool trackJidiFlag;
    public Vector3 trackPos;

    public float xMargin = 2.0f;
    public float yMargin = 2.0f;

    private float fps = 60.0f; //电影镜头效果

    public float shakeamp = 0.005f;   //电影镜头效果

    private float delayUpdateTime = 0;//同步延时消息发送时间

    //显示延时
    public GUIStyle style, comStyle;

    public float curScale = 5.4f;
    public float maxScale = 20.48f;
    public float minScale = 5.4f;

    private long mFrameCount = 0;
    private long mLastFrameTime = 0;
    private static long mLastFps;
    public HeroController trackHero;
    public bool trackHeroFlag;

    public Transform bg; //背景图
    public Transform canxueObj; //残血ui

    public float showCanXueTime = 0;//ui存在时间
    public float cxChangeTime = 0;//ui变化时间
    public bool showCanxue = false;

    public GameObject mubiao1;
    public GameObject mubiao2;
    public GameObject tk1;
    public GameObject tk2;
    public GameObject tkend1;
    public GameObject tkend2;
    public GameObject ps30_1;
    public GameObject ps30_2;
    public GameObject ps50_1;
    public GameObject ps50_2;
    public GameObject ps80_1;
    public GameObject ps80_2;

    void Awake()
    {
        // Registered in Awake so other objects can reach the camera from their own Start.
        AppDelegate.battleCamera = this;
    }

    // Use this for initialization
    void Start()
    {
        // These assignments override any inspector values. Zero margins make
        // CheckXMargin/CheckYMargin true whenever the positions differ at all.
        shakeTime = 0.1f;
        shakeamp = 0.02f;
        fps = 60.0f;
        xMargin = 0.0f;
        yMargin = 0.0f;
        cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        SingtonMgr.gameManager.GameCamera = cam;
        style = new GUIStyle();
        style.normal.textColor = Color.red;
        comStyle = new GUIStyle();
        comStyle.normal.textColor = Color.white;

        curMaxXAndY = new Vector2(maxXAndY.x, maxXAndY.y);
        curMinXAndY = new Vector2(minXAndY.x, minXAndY.y);
        bg = transform.Find("bgGround").Find("bg");
        canxueObj = transform.Find("canxue");
    }

    private bool CheckXMargin(Vector2 pos)
    {
        // True when the camera's x differs from pos.x by more than xMargin.
        return Mathf.Abs(transform.position.x - pos.x) > xMargin;
    }

    private bool CheckYMargin(Vector2 pos)
    {
        return Mathf.Abs(transform.position.y - pos.y) > yMargin;
    }

    // Update is called once per frame
    void Update()
    {
        UpdateTick();
    }

    public void mUpdate(float deltaTime)
    {
        //显示网络延时
        delayUpdateTime += deltaTime;
        if (delayUpdateTime >= 1)
        {
            NetManager.Instance.showDelayTime = 30;
            delayUpdateTime = 0;
        }

        if (trackJidiFlag)
        {
            // Tracking a fixed point takes priority over following a hero.
            TrackJidi();
        }
        else if (trackHeroFlag)
        {
            TrackPlayer();
        }

        if (isshakeCamera && shakeTime > 0.0f)
        {
            // Counts down with Time.deltaTime, not the deltaTime passed in.
            shakeTime -= Time.deltaTime;
            if (shakeTime <= 0.0f)
            {
                cam.rect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
                isshakeCamera = false;
                shakeTime = 0.1f;
                fps = 60.0f;
            }
            else
            {
                // Each frame offsets the viewport by a random amount in [-shakeamp, shakeamp] on
                // each axis; with shakeamp 0.02 that is at most 2% of the screen.
                cam.rect = new Rect(shakeamp * (-1.0f + 2.0f * UnityEngine.Random.value), shakeamp * (-1.0f + 2.0f * UnityEngine.Random.value), 1.0f, 1.0f);
            }

        }

        if (showCanXueTime > 0)
        {
            showCanXueTime -= deltaTime;
            if (canxueObj)
            {
                cxChangeTime += deltaTime;
                // Flips visibility every 0.1 s, so the default 0.5 s showing blinks about five
                // times before hideCanXueAni.
                if (cxChangeTime >= 0.1f)
                {
                    showCanxue = !showCanxue;
                    cxChangeTime = 0;
                }
                canxueObj.gameObject.SetActive(showCanxue);
            }

            if (showCanXueTime <= 0)
            {
                hideCanXueAni();
            }
        }
    }

    public void showCanXueAni(float time = 0.5f)
    {
        showCanXueTime = time;
        if (canxueObj)
        {
            canxueObj.gameObject.SetActive(true);
        }
    }

    public void hideCanXueAni()
    {
        if (canxueObj)
        {
            canxueObj.gameObject.SetActive(false);
        }
    }

    public void setTrackHero(HeroController hc)
    {
        trackHero = hc;
        trackHeroFlag = true;
        // Passing true snaps straight to the hero instead of easing.
        TrackPlayer(true);
    }

    public void setTrackHero(string uid)
    {
        trackHero = HeroManger.Instance.getHeroById(uid);
        trackHeroFlag = true;
        TrackPlayer(true);
    }

    public void TrackPlayer(bool flag = false)
    {
        HeroController myHero = trackHero;
        if (null == myHero)
        {
            // With no explicit target, falls back to the local player's hero.
            myHero = HeroManger.Instance.getMyHero();
        }

        if (null != myHero)
        {
            float x = (float)transform.position.x;
            float y = (float)transform.position.y;
            Vector2 pos = (Vector2)myHero.transform.position;
            if (HeroManger.Instance.ctrlModel == 1 && !Model.battleVo.isObserver && SingtonMgr.gameManager.GameMap.mzj != null)
            {
                //摇杆推后到某个值去
                Vector2 mzjpos = (Vector2)Camera.main.WorldToScreenPoint(SingtonMgr.gameManager.GameMap.mzj.transform.position);
                // Shifts the aim toward the joystick, in world units at 100 px per unit: screen
                // offset from centre, clamped to plus or minus a screen width, then halved by the
                // Lerp. Example: width 1920, joystick x 1460 gives 14.6 - 9.6 = 5, so the aim
                // moves 2.5 right.
                pos.x += Mathf.Lerp(0, Mathf.Max(Mathf.Min((mzjpos.x / 100.0f) - Screen.width / 200.0f, Screen.width / 100.0f), -Screen.width / 100.0f), 0.5f);
                pos.y += Mathf.Lerp(0, Mathf.Max(Mathf.Min((mzjpos.y / 100.0f) - Screen.height / 200.0f, Screen.height / 100.0f), -Screen.height / 100.0f), 0.5f);
            }

            float disX = pos.x - transform.position.x;
            float disY = pos.y - transform.position.y;

            // When easing, each step is capped at 0.2 horizontally and 0.4 vertically.
            if (!flag)
            {
                if (disX >= 0)
                {
                    disX = Mathf.Min(disX, 0.2f);
                }
                else
                {
                    disX = Mathf.Max(disX, -0.2f);
                }

                if (disY >= 0)
                {
                    disY = Mathf.Min(disY, 0.4f);
                }
                else
                {
                    disY = Mathf.Max(disY, -0.4f);
                }
            }

            if (CheckXMargin(pos))
            {
                x = transform.position.x + disX;
            }
            if (CheckYMargin(pos))
            {
                y = transform.position.y + disY;
            }

            x = Mathf.Clamp(x, curMinXAndY.x, curMaxXAndY.x);
            y = Mathf.Clamp(y, curMinXAndY.y, curMaxXAndY.y);
            Vector3 nowPos = transform.position;
            if (!flag)
            {
                if (CheckXMargin(pos))
                {
                    // Then only 60% of the capped step is taken. Example: camera x 0, target x 1
                    // gives a step of 0.2, then Lerp(0, 0.2, 0.6) = 0.12.
                    x = Mathf.Lerp(nowPos.x, x, 0.6f);
                }

                if (CheckYMargin(pos))
                {
                    y = Mathf.Lerp(nowPos.y, y, 0.6f);
                }
            }

            nowPos.x = x;
            nowPos.y = y;
            transform.position = nowPos;
        }
    }



    //放大地图背景图
    public void enlargeMap()
    {
        // Lowers the orthographic size by 0.3, which zooms in, never below minScale.
        curScale = Mathf.Max(minScale, curScale - 0.3f);
        cam.orthographicSize = curScale;

        updateMaxMinXY();
    }

    //缩小地图背景图
    public void reduceMap()
    {
        Debug.Log(cam.orthographicSize);
        // Raises the orthographic size by 0.3, which zooms out, never above maxScale.
        curScale = Mathf.Min(maxScale, curScale + 0.3f);
        cam.orthographicSize = curScale;

        updateMaxMinXY();

    }

    //放大地图和缩小地图时更新边界值
    public void updateMaxMinXY()
    {
        // Pulls each limit inward by the zoom ratio times 9.6 horizontally and 5.4 vertically.
        // Example: curScale 8.1 gives (8.1 - 5.4) / 5.4 = 0.5, so x limits move 4.8 inward and y
        // limits 2.7.
        curMinXAndY.x = minXAndY.x + ((curScale - minScale) / minScale) * 9.6f;
        curMinXAndY.y = minXAndY.y + ((curScale - minScale) / minScale) * 5.4f;
        curMaxXAndY.x = maxXAndY.x - ((curScale - minScale) / minScale) * 9.6f;
        curMaxXAndY.y = maxXAndY.y - ((curScale - minScale) / minScale) * 5.4f;

        // If the limits cross, min collapses onto max, pinning the camera on that axis.
        if (curMinXAndY.x > curMaxXAndY.x)
        {
            curMinXAndY.x = curMaxXAndY.x;
        }

        if (curMinXAndY.y > curMaxXAndY.y)
        {
            curMinXAndY.y = curMaxXAndY.y;
        }

        // A zero move only re-clamps the camera into the new limits.
        moveCameraDelat(Vector2.zero);
        Vector3 bgs = bg.localScale;
        // Scales the background with zoom, e.g. 1.5 at curScale 8.1, never below 1.
        bgs.x = Mathf.Max(1.0f, curScale / 5.4f);
        bgs.y = Mathf.Max(1.0f, curScale / 5.4f);
        bg.localScale = bgs;
    }

    /// <summary>
    /// 设置摄像机位移
    /// </summary>
    /// <param name="move"></param>
    public void moveCameraDelat(Vector3 move)
    {
        Vector3 pos = cam.transform.position;
        pos.x += move.x;
        pos.y += move.y;
        // Clamps to the current zoomed limits, so drags cannot leave the map.
        pos.x = Mathf.Clamp(pos.x, curMinXAndY.x, curMaxXAndY.x);
        pos.y = Mathf.Clamp(pos.y, curMinXAndY.y, curMaxXAndY.y);
        cam.transform.position = pos;
    }

    public void preTrackJidi(Vector3 pos)
    {
        trackJidiFlag = true;
        trackPos = pos;
    }

    public void TrackJidi()
    {
        // A zero trackPos turns this following off.
        if (Vector3.zero != trackPos)
        {
            float x = transform.position.x;
            float y = transform.position.y;
            Vector2 pos = (Vector2)trackPos;
            if (CheckXMargin(pos))
            {
                // Moves 8% of the remaining distance per call, an ease-out that slows as it nears
                // the point.
                x = Mathf.Lerp(transform.position.x, pos.x, 0.08f);
            }

            if (CheckYMargin(pos))
            {
                y = Mathf.Lerp(transform.position.y, pos.y, 0.08f);
            }
            x = Mathf.Clamp(x, curMinXAndY.x, curMaxXAndY.x);
            y = Mathf.Clamp(y, curMinXAndY.y, curMaxXAndY.y);
            Vector3 nowPos = transform.position;
            nowPos.x = x;
            nowPos.y = y;
            transform.position = nowPos;
        }
    }

    public static void shakeCamera()
    {
        isshakeCamera = true;
    }


    void OnGUI()
    {
        //fps信息显示
        if (SingtonMgr.gameManager.GameState == GameState.Inited)
        {
            DrawFps();
        }
    }

    //fps信息显示
    void DrawFps()
    {
        GUI.Label(new Rect(1, 160, 64, 24), "fps: " + mLastFps);
        if (NetManager.Instance.showDelayTime >= 100)
        {
            GUI.Label(new Rect(1, 180, 64, 24), "ms: " + NetManager.Instance.showDelayTime, style);
        }
        else
        {
            GUI.Label(new Rect(1, 180, 64, 24), "ms: " + NetManager.Instance.showDelayTime, comStyle);
        }
    }

    void UpdateTick()
    {
        mFrameCount++;
        // DateTime ticks are converted to milliseconds; the first call seeds the window start.
        long nowTime = TickToMilliSec(DateTime.Now.Ticks);
        if (mLastFrameTime == 0)
        {
            mLastFrameTime = TickToMilliSec(DateTime.Now.Ticks);
        }
        if (nowTime - mLastFrameTime >= 1000)
        {
            // Frames divided by elapsed seconds. Example: 45 frames over 1000 ms gives 45.
            long nFPS = (long)(mFrameCount * 1.0f / ((nowTime - mLastFrameTime) / 1000.0f));
            mLastFps = nFPS;
            mFrameCount = 0;
            mLastFrameTime = nowTime;
            // Samples count only once the game is Inited and past GameTime 10.
            if (SingtonMgr.gameManager.GameState == GameState.Inited && SingtonMgr.gameManager.GameTime > 10 && SingtonMgr.gameManager.fpsTj != null)
            {
                // Index 0 counts every sample; 4 counts FPS up to 20, 3 up to 30, 2 up to 40, 1 up
                // to 50, and faster samples only raise index 0.
                SingtonMgr.gameManager.fpsTj[0]++;
                if (nFPS <= 20)//fps db_
                {
                    SingtonMgr.gameManager.fpsTj[4]++;
                }
                else if (nFPS <= 30)//fps bm
                {
                    SingtonMgr.gameManager.fpsTj[3]++;
                }
                else if (nFPS <= 40)//fps bc
                {
                    SingtonMgr.gameManager.fpsTj[2]++;
                }
                else if (nFPS <= 50)//fps sm
                {
                    SingtonMgr.gameManager.fpsTj[1]++;
                }
            }
        }
    }

    public static long TickToMilliSec(long tick)
    {
        // TimeSpan.TicksPerMillisecond is 10000.
        return tick / TimeSpan.TicksPerMillisecond;
    }

    /// <summary>
    /// 获取当前倍数
    /// </summary>
    /// <returns></returns>
    public float getCurrentMultiple()
    {
        // Ratio of the base size to the current size, e.g. 5.4 / 8.1 ≈ 0.67 when zoomed out.
        return (5.4f / curScale);
    }

}
