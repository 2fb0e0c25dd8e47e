/*
 * Renders one level row of the passport reward list. The row shows the level number, with a lock
 * when the level is above the player's own, and up to three reward slots: one from the primary
 * table and two from the senior table. updateData first hides every part, then turns on the locks,
 * claimed marks and slots that the current passport info calls for. A missing data object hides
 * the whole row. init wires up the child objects by name once, whether Awake or updateData reaches
 * it first.
 */
using UnityEngine;

/// <summary>
/// Row data. level is both the label and the key into the per-grade level tables.
/// </summary>
public class NewPassportRewardItemVo
{
    public int level;

    public NewPassportRewardItemVo(int level)
    {
        this.level = level;
    }
}

public class NewPassportRewardItem : BaseItemRender
{
    private bool isInit = false;

    private NewPassportRewardItemVo passportRewardItemVo;
    public GameObject Img_levelBg;
    public GameObject Btn_get;
    public GameObject Img_lock;

    public GameObject passportRewardDetailItem1;
    public GameObject passportRewardDetailItem2;
    public GameObject passportRewardDetailItem3;
    public GameObject lock1;
    public GameObject lock2;
    public GameObject lock3;
    public GameObject geted1;
    public GameObject geted2;
    public GameObject geted3;
    public UILabel Txt_lv;
    public RewardItem rewardItem1;
    public RewardItem rewardItem2;
    public RewardItem rewardItem3;

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "Img_levelBg", "Btn_get" },
            "Img_bg");

        Utils.setUiItemWithSameName(this, new string[] { "Txt_lv", "Img_lock" },
            "Img_bg/Img_levelBg");

        Utils.setUiItemWithSameName(this, new string[] { "passportRewardDetailItem1", "passportRewardDetailItem2",
            "passportRewardDetailItem3"}, "");
        // Adds a RewardItem component to each slot's rewardItem child; the isInit guard keeps this
        // to one component per slot.
        rewardItem1 = Utils.FindChild(passportRewardDetailItem1.transform, "rewardItem").gameObject.AddComponent<RewardItem>();
        rewardItem2 = Utils.FindChild(passportRewardDetailItem2.transform, "rewardItem").gameObject.AddComponent<RewardItem>();
        rewardItem3 = Utils.FindChild(passportRewardDetailItem3.transform, "rewardItem").gameObject.AddComponent<RewardItem>();
        lock1 = Utils.FindChild(passportRewardDetailItem1.transform, "lock").gameObject;
        geted1 = Utils.FindChild(passportRewardDetailItem1.transform, "geted").gameObject;
        lock2 = Utils.FindChild(passportRewardDetailItem2.transform, "lock").gameObject;
        geted2 = Utils.FindChild(passportRewardDetailItem2.transform, "geted").gameObject;
        lock3 = Utils.FindChild(passportRewardDetailItem3.transform, "lock").gameObject;
        geted3 = Utils.FindChild(passportRewardDetailItem3.transform, "geted").gameObject;

        UIEventListener.Get(Btn_get).onClick = delegate(GameObject go)
        {
        };

    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // Called here as well as in Awake, so the child references exist even if updateData is
        // reached before Awake.
        init();

        passportRewardItemVo = data as NewPassportRewardItemVo;
        // Null data, or data of another type, hides the row and returns.
        if (passportRewardItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        // Each render stores level - 2 in the proxy's dragIndex, so it holds the value from the
        // row drawn last. The proxy passes it to getNextSpecialLevel after a level purchase.
        // Example: drawing level 12 sets dragIndex to 10.
        Proxy.newPassportProxy.dragIndex = passportRewardItemVo.level - 2;
        this.gameObject.SetActive(true);
        // Everything is hidden first so that no mark or slot from an earlier call stays visible
        // for the new level.
        Img_levelBg.SetActive(false);
        Btn_get.SetActive(false);
        Img_lock.SetActive(false);
        passportRewardDetailItem1.SetActive(false);
        passportRewardDetailItem2.SetActive(false);
        passportRewardDetailItem3.SetActive(false);
        lock1.SetActive(false);
        lock2.SetActive(false);
        lock3.SetActive(false);
        geted1.SetActive(false);
        geted2.SetActive(false);
        geted3.SetActive(false);

        // Defaults used when no passport info is held: primary grade, level 1, and nothing
        // claimed.
        int passportGrade = 0;
        int passportLevel = 1;
        int awardNormal = 0;
        int awardGood = 0;

        if (Proxy.newPassportProxy.passportInfoResponse != null)
        {
            passportGrade = Proxy.newPassportProxy.passportInfoResponse.grade;
            passportLevel = Proxy.newPassportProxy.passportInfoResponse.lv;
            awardNormal = Proxy.newPassportProxy.passportInfoResponse.awardNormal;
            awardGood = Proxy.newPassportProxy.passportInfoResponse.awardGood;
        }
        Img_levelBg.SetActive(true);
        Txt_lv.text = passportRewardItemVo.level + "级";
        if (passportRewardItemVo.level > passportLevel)
        {
            Img_lock.SetActive(true);
        }

        PassportLvBaseVo passportLvBaseVoPrimary = Proxy.newPassportProxy.getPassportLvBaseVo((int)Grade.primary, passportRewardItemVo.level);
        PassportLvBaseVo passportLvBaseVoSenior = Proxy.newPassportProxy.getPassportLvBaseVo((int)Grade.senior, passportRewardItemVo.level);
        // ItemType 0 means an empty slot, which stays hidden. Slot 1 uses the primary row's first
        // item, and slots 2 and 3 use the senior row's two items.
        RewardItemVo itemPrimary = passportLvBaseVoPrimary.ItemType == 0 ? null : new RewardItemVo((protocol.ITEM_TYPE)passportLvBaseVoPrimary.ItemType, passportLvBaseVoPrimary.ItemId, passportLvBaseVoPrimary.ItemNum);
        RewardItemVo itemSenior = passportLvBaseVoSenior.ItemType == 0 ? null : new RewardItemVo((protocol.ITEM_TYPE)passportLvBaseVoSenior.ItemType, passportLvBaseVoSenior.ItemId, passportLvBaseVoSenior.ItemNum);
        RewardItemVo itemSenior1 = passportLvBaseVoSenior.ItemType1 == 0 ? null : new RewardItemVo((protocol.ITEM_TYPE)passportLvBaseVoSenior.ItemType1, passportLvBaseVoSenior.ItemId1, passportLvBaseVoSenior.ItemNum1);
        // Above the player's level all three slots show a lock.
        if (passportRewardItemVo.level > passportLevel)
        {
            lock1.SetActive(true);
            lock2.SetActive(true);
            lock3.SetActive(true);
        }
        // A primary-grade player sees both senior slots locked at every level, including levels
        // already reached.
        if (passportGrade == (int)Grade.primary)
        {
            lock2.SetActive(true);
            lock3.SetActive(true);
        }
        // awardNormal and awardGood act as the highest claimed levels. Example: level 8 with
        // awardNormal 10 marks slot 1 as claimed. awardGood marks both senior slots together.
        if (passportRewardItemVo.level <= awardNormal)
        {
            geted1.SetActive(true);
        }
        if (passportRewardItemVo.level <= awardGood)
        {
            geted2.SetActive(true);
            geted3.SetActive(true);
        }
        if (itemPrimary != null)
        {
            passportRewardDetailItem1.SetActive(true);
            rewardItem1.updateData(itemPrimary);
        }
        if (itemSenior != null)
        {
            passportRewardDetailItem2.SetActive(true);
            rewardItem2.updateData(itemSenior);
        }
        if (itemSenior1 != null)
        {
            passportRewardDetailItem3.SetActive(true);
            rewardItem3.updateData(itemSenior1);
        }
    }

}
