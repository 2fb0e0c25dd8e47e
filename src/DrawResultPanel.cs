/*
 * Shows the result of a crystal draw. The background appears after 1.4 s and the rewards 0.4 s
 * later. While the effect runs, isShowEffect on DrawProxy blocks closing the panel. The reward
 * grid is bound to rewardList and refilled from DrawProxy.commonUpdate.
 */
using protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DrawResultPanel : MonoBehaviour
{
    public GameObject effectBg;
    public GameObject effect;
    public DataGroup rewardGrid;
    bool isInit;
    AudioSource audioSource;

    public List<RewardItemVo> rewardList = new List<RewardItemVo>();
    float effectBgTime = 1.4f;
    float rewardTime = 0.4f;

    public DrawResultPanel()
    {
    }

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[]{
            "rewardGrid"}, "reward");
        Utils.setUiItemWithSameName(this, new string[]{
            "effect",
            "effectBg"}, string.Empty);
        // The grid keeps this list; redrawRewardGrid refills it in place and then flushes.
        rewardGrid.init(rewardList, typeof(RewardItem));
        audioSource = GetComponent<AudioSource>();
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    void onClickItem(GameObject go)
    {
        // Clicks are ignored until the delayed reveal clears this flag.
        if (Proxy.drawProxy.isShowEffect)
        {
            return;
        }
        hide();
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        // init runs here as well as in Awake because the panel may be inactive, and therefore not
        // yet awake, when show is called.
        init();
        gameObject.SetActive(true);
        Utils.resetShaders(effect.transform);
        Proxy.drawProxy.isShowEffect = true;
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    // flush data
    public void redraw()
    {
        effectBg.SetActive(false);
        rewardGrid.gameObject.SetActive(false);
        StartCoroutine(delayShowBg());
    }

    IEnumerator delayShowBg()
    {
        yield return new WaitForSeconds(effectBgTime);
        effectBg.SetActive(true);
        yield return new WaitForSeconds(rewardTime);
        rewardGrid.gameObject.SetActive(true);
        Proxy.drawProxy.isShowEffect = false;
        redrawRewardGrid();
    }

    void redrawRewardGrid()
    {
        rewardList.Clear();
        List<CommonItem> addItemList = Proxy.drawProxy.commonUpdate.addItemList;
        if (addItemList != null)
        {
            for (int i = 0; i < addItemList.Count; i++)
            {
                CommonItem commonItem = addItemList[i];
                // Entries of type GOOD and entries with a count of zero or less are left out of
                // the displayed rewards.
                if (commonItem.ItemType == ITEM_TYPE.GOOD ||
                    commonItem.ItemNum <= 0)
                {
                    continue;
                }
                rewardList.Add(new RewardItemVo(commonItem));
            }
        }
        rewardGrid.flushData();
    }
}
