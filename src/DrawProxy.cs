/*
 * Holds crystal-draw state from the server: the last free-draw Unix time from login and draw
 * responses, and the last draw's commonUpdate, which DrawResultPanel reads.
 */
using protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

public class DrawProxy : UIProxy<DrawView>
{
    public bool isShowEffect;
    public List<string> probabilityArr = new List<string>();

    public long crystalDrawFreeUnix;

    public CommonUpdate commonUpdate;
    int crystalTime;

    public DrawProxy()
    {
    }

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.Login, onLogin);
        MsgManager.Instance.addEventListener(MSG.CrystalDraw, onCrystalDraw);

        // The config value is used as a number of hours in getFreeTimeSpan.
        crystalTime = BaseData.VariableBaseMap[27].intValue;
        probabilityArr = Utils.getCrystalProbabilityStrArr();
    }

    void onLogin(GameEventArgs e)
    {
        var t = (e.data as Message).response.loginResponse;
        crystalDrawFreeUnix = t.crystalDrawFreeUnix;
    }

    void onCrystalDraw(GameEventArgs e)
    {
        var t = (e.data as Message).response.crystalDrawResponse;
        // Stored so that DrawResultPanel can build its reward list from it after the effect delay.
        commonUpdate = t.commonUpdate;
        crystalDrawFreeUnix = t.crystalDrawFreeUnix;
        Model.userVo.update(t.commonUpdate);
        if (view.gameObject.activeInHierarchy)
        {
            view.drawResultPanel.show();
        }
        if (View.indexSceneView.gameObject.activeInHierarchy)
        {
            View.indexSceneView.redrawDraw();
            View.indexSceneView.redrawWelfare();
        }
    }

    public TimeSpan getFreeTimeSpan()
    {
        // Adds the cooldown hours to timeProxy's span for the stored time; for example, -5 h plus
        // a crystalTime of 4 gives -1 h, so isFree is true.
        return Proxy.timeProxy.getTimeSpan(crystalDrawFreeUnix) + new TimeSpan(crystalTime, 0, 0);
    }

    public bool isFree()
    {
        // 间隔大于几小时 返回TRUE
        return Proxy.drawProxy.getFreeTimeSpan().TotalSeconds < 0;
    }
}
