/*
 * Loads the main city scene while a loading view goes from 0 of 1 to 1 of 1, clears BaseUIProxy,
 * opens the index scene proxy, then runs the callback once and clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MaincityInitCmd : SceneInitCmd
{
    public MaincityInitCmd(EventDelegate.Callback callback = null) : base("maincity", "maincity", "bg_index", callback) { }

    public override IEnumerator startExecute()
    {
        View.ui.loadingView.show("场景", 0, 1);
        yield return loadScene();

        BaseUIProxy.clear();
        View.ui.loadingView.showTotal(1, 1);
        View.ui.loadingView.hide();
        Proxy.indexSceneProxy.show();

        if (callback != null)
        {
            callback();
            callback = null;
        }
    }
}
