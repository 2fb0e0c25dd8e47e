/*
 * Loads the battle asset bundles through View.scene.loadAbd, then the map and the scene through
 * the base loadScene, and finally runs the callback once and clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleInitCmd : SceneInitCmd
{
    public BattleInitCmd(string mapFileName, string sceneName, EventDelegate.Callback callback = null) : base(mapFileName, sceneName, "bg_battle", callback) { }

    public override IEnumerator startExecute()
    {
        yield return View.scene.loadAbd();
        yield return loadScene();

        if (callback != null)
        {
            callback();
            callback = null;
        }

    }
}
