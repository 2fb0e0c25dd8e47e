/*
 * Holds three buttons that leave the game for an outside page. init binds the buttons by name and
 * attaches their click handlers once; show activates the object before calling it, and hide only
 * deactivates it. Two buttons launch webPay.exe from the folder above Application.dataPath with
 * the same page address. The third opens a page in the default browser and also sends a
 * LookBlueVip request.
 */
using UnityEngine;
using System.Diagnostics;

public class QQBluePanel : MonoBehaviour
{
    public GameObject btnBlue;
    public GameObject btnBlueDexlue;
    public GameObject btnBlueWeb;
    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

		Utils.setUiItemWithSameName( this,new string[]{"btnBlue","btnBlueDexlue","btnBlueWeb",},string.Empty);

        UIEventListener.Get(btnBlue).onClick = onClickBtnBlue;
        UIEventListener.Get(btnBlueDexlue).onClick = onClickBtnBlueDexlue;
        UIEventListener.Get(btnBlueWeb).onClick = onClickBlueWeb;
    }

    private void onClickBlueWeb(GameObject go)
    {
        Application.OpenURL("http://gamevip.qq.com/?ADTAG=VIP.WEB.XXTJD");
        new BaseRqst(protocol.MSG.LookBlueVip).send();
    }
        
    private void onClickBtnBlueDexlue(GameObject go)
    {
		System.Diagnostics.Process.Start(Application.dataPath + "/../webPay.exe", "http://minigame.qq.com/plat/social_hall/app_frame/index_v2.html?appid=YOUR_APP_ID&param=openvip");
    }

    private void onClickBtnBlue(GameObject go)
    {
        //跳网页
        Process.Start(Application.dataPath + "/../webPay.exe", "http://minigame.qq.com/plat/social_hall/app_frame/index_v2.html?appid=YOUR_APP_ID&param=openvip");
    }

    public void show()
    {
        gameObject.SetActive(true);


        init();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
