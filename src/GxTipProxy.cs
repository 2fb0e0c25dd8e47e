/*
 * Caches the announcement carried by each GxGet message and asks the tip view to redraw. init must
 * run first so that the listener is registered.
 */
using protocol;
using UnityEngine;

public class GxTipProxy : UIProxy<GxTipView>
{
    public CommonGxGet commonGxGet = null;
    public int id=0;
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.GxGet, OnGxGet);
        PlayerPrefs.GetInt("id");
    }
    private void OnGxGet(GameEventArgs e)
    {
        GxGetResponse response = (e.data as Message).response.gxGetResponse;
        commonGxGet = response.commonGxGet;

        if (commonGxGet != null)
        {
            PlayerPrefs.SetInt("id", response.commonGxGet.id);
            this.id = response.commonGxGet.id;
        }
        // Runs even when the payload is null, so the view falls back to its placeholder text.
        Proxy.gxTipProxy.view.redrawInit();
    }
}
