/*
 * Renders one day's entry in the sign-in list and cycles the skins it previews. updateData takes a
 * SpringActListCellVo, looks up that day's NewYearSignBaseVo, parses its comma-separated skin ids,
 * and sets the background, date, title and which button is visible. While the cell is enabled it
 * listens to the Timing event; after a random 5 to 9 ticks it swaps the preview to the next skin
 * id, wrapping at the end. Btn_go closes the list and requests data for the linked activity, and
 * Btn_getAward sends a task-take request for the day's EventId.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpringActListCellVo
{
    /// <summary>
    /// The key into NewYearSignBaseMap for this day.
    /// </summary>
    public int Id;
    public bool IsNowday;
    public bool IsAwardGet;

    public SpringActListCellVo(int id, bool isNowday = false, bool isAwardGet = false)
    {
        Id = id;
        IsNowday = isNowday;
        IsAwardGet = isAwardGet;
    }
}


public class SpringActListCell : BaseItemRender
{
    private bool bInit = false;
    private UISprite Img_cellBg;
    private UISprite Img_day1;
    private UILabel Txt_day2;
    private UILabel Txt_day3;
    private RewardItem rewardItem;
    private UISprite Img_title;
    private UIButton Btn_go;
    private UIButton Btn_getAward;
    private UILabel Txt_desc;
    private List<int> skinArr;
    private SpringActListCellVo springActListCellVo;
    /// <summary>
    /// Ticks left before the previewed skin changes; 0 means no cycling, which is the state when
    /// the day lists no skins.
    /// </summary>
    private int exchangeSkinTime = 0;
    private int curShowSkinIndex = 0;

    public SpringActListCell()
    {
    }

    private void init()
    {
        if (bInit)
        {
            return;
        }
        bInit = true;

        Img_cellBg = GetComponent<UISprite>();
        Img_day1 = Utils.FindChildByType<UISprite>(transform, "Img_day1");
        Txt_day2 = Utils.FindChildByType<UILabel>(transform, "Txt_day2");
        Txt_day3 = Utils.FindChildByType<UILabel>(transform, "Txt_day3");
        rewardItem = Utils.FindChild(transform, "rewardItem").gameObject.AddComponent<RewardItem>();
        Img_title = Utils.FindChildByType<UISprite>(transform, "Img_title");
        Btn_go = Utils.FindChildByType<UIButton>(transform, "Btn_go");
        UIEventListener.Get(Btn_go.gameObject).onClick = delegate (GameObject go)
        {
            if (springActListCellVo != null)
            {
                NewYearSignBaseVo temp = BaseData.NewYearSignBaseMap[springActListCellVo.Id];
                if (temp != null)
                {
                    EventTypeBaseVo vo = BaseData.EventTypeBaseMap[temp.EventType];
                    if (vo != null)
                    {
                        Proxy.springActListProxy.hide();
                        if(Proxy.springActListProxy.view != null)
                        {
                            Destroy(Proxy.springActListProxy.view);
                        }

                        // The event's param is cast to the activity key whose data is requested;
                        // param 44 also sends HourlyActivityInfo before that request.
                        if(vo.param == 44)
                        {
                            BaseRqst rqst = new BaseRqst(protocol.MSG.HourlyActivityInfo);
                            rqst.send();
                        }
                        EventDataInfoRqst rqst1 = new EventDataInfoRqst((protocol.FEATURE_TIME_KEY)vo.param);
                        rqst1.send();
                    }
                }
            }
        };
        Btn_getAward = Utils.FindChildByType<UIButton>(transform, "Btn_getAward");
        UIEventListener.Get(Btn_getAward.gameObject).onClick = delegate (GameObject go)
        {
            if(springActListCellVo != null)
            {
                NewYearSignBaseVo temp = BaseData.NewYearSignBaseMap[springActListCellVo.Id];
                if(temp != null)
                {
                    // Claims the day's task under the list activity key, with a third argument of
                    // 0.
                    new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_LIST, temp.EventId, 0).send();
                }
            }
        };
        Txt_desc = Utils.FindChildByType<UILabel>(transform, "Txt_desc");
    }

    public override void updateData(object data)
    {
        // base.updateData runs before init and before the null check, so null data still passes
        // through the base before the cell is hidden.
        base.updateData(data);

        init();

        springActListCellVo = data as SpringActListCellVo;
        if (springActListCellVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        NewYearSignBaseVo vo = BaseData.NewYearSignBaseMap[springActListCellVo.Id];
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        skinArr = new List<int>();
        string[] skinIdArr = vo.Head.Split(',');
        for(int i = 0; i < skinIdArr.Length; i++)
        {
            if(skinIdArr[i] != string.Empty)
            {
                // Ids are parsed as floats and then truncated, so "3001.0" becomes 3001; empty
                // pieces are skipped, so "3001,3002," yields two ids.
                skinArr.Add((int)float.Parse(skinIdArr[i]));
            }
        }

        // Title 2 picks the second background and any other value picks the first; Title and Name
        // are also formatted into sprite names, so Title 3 gives Img_date3_SpringActList.
        if(vo.Title == 2)
        {
            Img_cellBg.spriteName = "Img_bg2_SpringActList";
        }
        else
        {
            Img_cellBg.spriteName = "Img_bg1_SpringActList";
        }
        Img_day1.spriteName = string.Format("Img_date{0}_SpringActList", vo.Title);
        Txt_day2.text = vo.Date.ToString();
        Txt_day3.text = vo.OldDate;
        if(skinArr.Count > 0)
        {
            rewardItem.updateData(new RewardItemVo(protocol.ITEM_TYPE.SKIN, skinArr[0],1));
        }
        // Both counters restart on every bind, so the preview begins at the first skin; integer
        // Random.Range excludes its upper bound, which gives 5 to 9 ticks.
        curShowSkinIndex = 0;
        exchangeSkinTime = 0;
        if(skinArr.Count > 0)
        {
            exchangeSkinTime = UnityEngine.Random.Range(5, 10);
        }
        Img_title.spriteName = string.Format("Img_title{0}_SpringActList", vo.Name);
        Txt_desc.text = vo.BottomTitle;

        // Both buttons start hidden. Today with the award taken shows Btn_go, today without it
        // shows an enabled Btn_getAward, and any other day shows Btn_getAward disabled.
        Btn_go.gameObject.SetActive(false);
        Btn_getAward.gameObject.SetActive(false);

        if (springActListCellVo.IsNowday)
        {
            if (springActListCellVo.IsAwardGet)
            {
                Btn_go.gameObject.SetActive(true);
            }
            else
            {
                Btn_getAward.gameObject.SetActive(true);
                Btn_getAward.isEnabled = true;
            }
        }
        else
        {
            Btn_getAward.gameObject.SetActive(true);
            Btn_getAward.isEnabled = false;
        }        
    }

    /// <summary>
    /// Subscribing only while enabled keeps hidden cells from ticking; OnDisable removes the same
    /// listener each time.
    /// </summary>
    void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    private void onTiming(GameEventArgs e)
    {
        // With 1 tick left, this tick draws a new 5 to 9 count and advances the index; with three
        // skins, index 2 wraps back to 0.
        if(exchangeSkinTime > 0)
        {
            exchangeSkinTime--;
            if(exchangeSkinTime <= 0)
            {
                exchangeSkinTime = UnityEngine.Random.Range(5, 10);
                curShowSkinIndex++;
                if(curShowSkinIndex >= skinArr.Count)
                {
                    curShowSkinIndex = 0;
                }
                rewardItem.updateData(new RewardItemVo(protocol.ITEM_TYPE.SKIN, skinArr[curShowSkinIndex], 1));
            }
        }
    }
}
