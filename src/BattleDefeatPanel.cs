/*
 * Plays kill announcements through two separate queues. addKillInfo queues each kill with the
 * killer's streak count. When the local player kills a non-structure, it also queues the local
 * streak. tryShowDefeatInfo shows one killer-versus-victim banner at a time, and
 * tryShowSelfDefeatInfo shows one streak effect at a time; each sets a busy flag that a 1.3 second
 * coroutine clears before pulling the next entry. show empties the queues and resets the flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleDefeatPanel : MonoBehaviour
{
    public UISprite bgDefeat;
    public UISprite defeatLight;
    public UISprite bg;
    public GameObject overGod;
    public GameObject continueKill;
    public GameObject allLight;
    public GameObject defeatInfo;
    public DataGroup defeatGrid;
    public UILabel killNoticLabel;


    private bool isInit;
    public List<BattleDefeatItemVo> defeatList = new List<BattleDefeatItemVo>();

    /// <summary>
    /// killInfos and allLsNums each get exactly one entry per kill, and showDefeatInfo drains them
    /// together. selfLsNums gets entries only for the local player's kills of non-structures.
    /// </summary>
    private Queue<KillInfo> killInfos = new Queue<KillInfo>();
    private Queue<int> selfLsNums = new Queue<int>();
    private Queue<int> allLsNums = new Queue<int>();
    private bool isShowDefeatInfo;
    private bool isShowSelfDefeatInfo;

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "allLight", "defeatLight", "bgDefeat" }, "continueKill");
        Utils.setUiItemWithSameName(this, new string[] { "defeatGrid", "bg" }, "defeatInfo");
        Utils.setUiItemWithSameName(this, new string[] { "defeatInfo", "continueKill", "overGod" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "killNoticLabel" }, "defeatInfo/bg");
        this.defeatGrid.init(this.defeatList, typeof(BattleDefeatItem));

    }

    private void Awake()
    {
        this.init();
    }

    public void show()
    {
        this.init();
        base.gameObject.SetActive(true);
        // Coroutines stop when the object is deactivated, so without this reset a flag left true
        // by an interrupted banner would block every later announcement.
        killInfos.Clear();
        selfLsNums.Clear();
        allLsNums.Clear();
        isShowDefeatInfo = false;
        isShowSelfDefeatInfo = false;

        defeatInfo.SetActive(false);
        continueKill.SetActive(false);
        overGod.SetActive(false);
        this.redraw();
    }

    public void hide()
    {
        base.gameObject.SetActive(false);
    }

    public void redraw()
    {
    }

    public void addKillInfo(KillInfo killInfo)
    {
        killInfos.Enqueue(killInfo);
        if (killInfo.kUid.Equals(AppDelegate.UID) && !Proxy.battleProxy.isTower(killInfo.bKUid))
        {
            selfLsNums.Enqueue((int)SingtonMgr.gameData.getKillData(AppDelegate.UID).lsKillNum);
        }

        // A killer that is not found as a hero counts as a streak of 1, which keeps allLsNums in
        // step with killInfos.
        int allLs = 1;
        if (HeroManger.Instance.getHeroById(killInfo.kUid))
        {
            allLs = HeroManger.Instance.getHeroById(killInfo.kUid).lxKillNum;
        }
        allLsNums.Enqueue(allLs);

        // Each try returns at once while its banner is busy. The queued entry is picked up when
        // the hide coroutine calls the try again.
        tryShowDefeatInfo();
        tryShowSelfDefeatInfo();
    }

    private void tryShowDefeatInfo()
    {
        if (isShowDefeatInfo)
        {
            return;
        }
        if (killInfos.Count <= 0)
        {
            return;
        }
        if (allLsNums.Count <= 0)
        {
            return;
        }

        this.isShowDefeatInfo = true;
        showDefeatInfo(killInfos.Dequeue());

        StartCoroutine(delayHideDefeatInfo());
    }

    IEnumerator delayHideDefeatInfo()
    {
        // Each banner stays for 1.3 seconds. The coroutine then calls tryShowDefeatInfo again,
        // which works through the queue one kill after another.
        yield return new WaitForSeconds(1.3f);
        isShowDefeatInfo = false;
        defeatInfo.SetActive(false);
        this.tryShowDefeatInfo();
    }

    private void tryShowSelfDefeatInfo()
    {
        if (isShowSelfDefeatInfo)
        {
            return;
        }
        if (selfLsNums.Count <= 0)
        {
            return;
        }

        this.isShowSelfDefeatInfo = true;
        int lsNum = selfLsNums.Dequeue();
        showContinueKill(lsNum);
        showOverGod(lsNum);

        StartCoroutine(delayHideSelfDefeatInfo());
    }

    IEnumerator delayHideSelfDefeatInfo()
    {
        yield return new WaitForSeconds(1.3f);
        isShowSelfDefeatInfo = false;
        continueKill.SetActive(false);
        overGod.SetActive(false);
        this.tryShowSelfDefeatInfo();
    }

    private void showDefeatInfo(KillInfo killInfo)
    {
        defeatInfo.SetActive(true);
        defeatList.Clear();
        defeatList.Add(new BattleDefeatItemVo(killInfo.kUid));
        defeatList.Add(new BattleDefeatItemVo(killInfo.bKUid));
        defeatGrid.flushData();

        killNoticLabel.text = "击败";

        // A streak of 3, 4 or 5 replaces the default 击败 text. Any other value, or a structure as
        // the killer, keeps the default.
        int allLs = allLsNums.Dequeue();
        if (!Proxy.battleProxy.isTower(killInfo.kUid))
        {
            switch (allLs)
            {
                case 3:
                    killNoticLabel.text = "三杀";
                    break;
                case 4:
                    killNoticLabel.text = "四杀";
                    break;
                case 5:
                    killNoticLabel.text = "五杀";
                    break;

                default:
                    break;
            }
        }

        // When the killer has no battle record, skin id 1 is used. Id 1 selects sprite set_game1
        // and one label color, and any other bubble id selects the other color.
        int skinId = 1;
        BattleUserVo vo = Model.battleVo.getBattleUserVo(killInfo.kUid);
        if (vo != null)
        {
          skinId =  vo.getBattleBubbleId(SkinShowType.GAME);
        }
        bg.spriteName = string.Format("set_game{0}", skinId);
        killNoticLabel.color = Utils.hexToColor(skinId == 1?"00bbff":"fff08e");

    }

    private void showContinueKill(int lsNum)
    {
        // A streak above 7 shows no continue-kill banner, but showOverGod still shows overGod
        // because it tests lsNum >= 7.
        if (lsNum <= 7)
        {
            bgDefeat.spriteName = string.Format("bg_{0}", lsNum);
            defeatLight.spriteName = string.Format("light_{0}", lsNum);
            continueKill.SetActive(true);
            defeatLight.gameObject.SetActive(false);
            allLight.SetActive(false);

            StopCoroutine(delayDefeatLight(lsNum == 7));
            StartCoroutine(delayDefeatLight(lsNum == 7));
        }
    }

    /// <summary>
    /// The light appears 0.15 s after the banner, and for a streak of 7 allLight follows 0.2 s
    /// later.
    /// </summary>
    IEnumerator delayDefeatLight(bool isOverGod)
    {
        yield return new WaitForSeconds(0.15f);
        defeatLight.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        if (isOverGod)
        {
            allLight.SetActive(true);
        }
    }

    private void showOverGod(int lsNum)
    {
        if (lsNum >= 7)
        {
            overGod.SetActive(true);
        }
    }

}
