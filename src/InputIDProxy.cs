/*
 * Handles the login handshake. After the game connection opens, onConnectSuccess saves the entered
 * id and sends a LoginRqst. The Login response handler then fills the client model and either
 * starts the main city or, on a reconnect, calls sendOfflineTempMessage. Feature time updates
 * pushed by the server are applied to Model.featureVo.
 */
using protocol;
using System;
using UnityEngine;
using Invoke = System.Action;
/**
 * 输入id代理
 * */
public class InputIDProxy : UIProxy<InputIDView>
{
    public string currentName;
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.Login, onLogin);
        MsgManager.Instance.addEventListener(MSG.FeatureTimeNotify, onFeatureTimeNotify);
    }

    private void onLogin(GameEventArgs e)
    {
        LoginResponse response = (e.data as Message).response.loginResponse;
        // Checked before Model.userVo.isTestUser is overwritten below, so the message is logged
        // only when the model's flag was false and the response marks a test user.
        if (!Model.userVo.isTestUser && response.isTestUser)
        {
            NetManager.Instance.logMessage("s", e.data as Message);
        }

        AppDelegate.UID = response.uid;

        Model.serverTime = response.now;

        Model.userVo.isNewUser = response.isNewUser;
        Model.userVo.uid = response.uid;
        Model.userVo.isTestUser = response.isTestUser;
        Model.userVo.nameSetCount = response.nameSetCount;

        Model.userVo.commonUser = response.commonUser;

        Model.userVo.update(response.commonArenaUser);
        Model.userVo.update(response.commonSkinList);
        Model.userVo.update(response.commonHeroList);
        Model.userVo.updateFinal(response.commonItemList);

        Model.featureVo.init(response.commonFeatureTimeList);

        Model.battleVo.initCommonbattleBubble(response.commonBattleBubbleList);
       
        Model.medalVo.update(response);

        Model.redTipVo.update(response.noticeGetResp);

        

        // When isFcm is set, a new user is asked to set a name and other users get the project
        // tip.
        if (Model.isFcm)
        {
            if (Model.userVo.isNewUser)
            {
                Proxy.modifyNameTipProxy.show();
            }
            else
            {
                View.main.showProjectTip();
            }
            
        }


        

        // A fresh login builds the main city. A reconnect instead clears the flag, so the next
        // login counts as fresh, and calls sendOfflineTempMessage rather than rebuilding.
        if (!Model.isReconnect)
        {
            new MaincityInitCmd(null).execute();
        }
        else
        {
            Model.isReconnect = false;
            Debug.Log(string.Format("重连成功, 重连时间：{0}", Model.reconnectTime));
            NetManager.Instance.sendOfflineTempMessage();
        }
    }

    private void onFeatureTimeNotify(GameEventArgs e)
    {
        FeatureTimeNotifyResponse response = (e.data as Message ).response.featureTimeNotifyResponse;
        Model.featureVo.update(response.featureTimeData);
    }
    public void onConnectSuccess()
    {
        // Saved under ptid, the key that InputIDView.redrawPtid reads to prefill the id the next
        // time the view is shown.
        PlayerPrefs.SetString("ptid", Proxy.inputIDProxy.currentName);
        int loginType = 1;
        loginType = 2;
        LoginRqst loginRqst = new LoginRqst(view.inputID.value,
                                Model.serverChannelVo.channelInput,
                                Model.serverChannelVo.platformParams, loginType,
                                Model.isReconnect);
        loginRqst.send();

        // The view's tip is updated only while the view is shown in the hierarchy.
        if (view.gameObject.activeInHierarchy)
        {
            view.onConnectSuccess();
        }
    }

}
