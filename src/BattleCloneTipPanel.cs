/*
 * Temporary tip showing a hero skin icon that hides itself three seconds after any show. The
 * overload with a hero id shows that hero's base skin icon, while the plain show clears the
 * sprite. Each show stops running coroutines first, so the three seconds count from the latest
 * call.
 */
using System.Collections;
using UnityEngine;

public class BattleCloneTipPanel : MonoBehaviour
{
    public UISprite icon;

    private bool isInit = false;

    private void init()
    {
        if (isInit == true)
        {
            return;
        }

        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "icon" }, "heroItem");
    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);

        redraw();
    }

    public void show(int heroId)
    {
        init();
        gameObject.SetActive(true);

        // The hero id is mapped to its base skin id before the SKIN item icon is looked up.
        icon.spriteName = Proxy.userProxy.getItemIcon(protocol.ITEM_TYPE.SKIN, Model.userVo.getBaseSkinId(heroId), false);

        StopAllCoroutines();
        StartCoroutine(hideCloneTipPanel());
    }

    private void redraw()
    {
        icon.spriteName = string.Empty;

        StopAllCoroutines();
        StartCoroutine(hideCloneTipPanel());
    }

    private IEnumerator hideCloneTipPanel()
    {
        yield return new WaitForSeconds(3);
        hide();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
