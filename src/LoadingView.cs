/*
 * Shows a loading screen whose fill bar restarts on its own timer instead of following real
 * progress, and whose tip names the asset being loaded with an optional current/total count. show
 * binds the child widgets once, stores the asset and counts, draws, then starts a coroutine that
 * restarts the fill after each run of random length. showTotal changes only the tip text.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// 加载界面
/// </summary>
public class LoadingView : MonoBehaviour
{
    public TweenLoopFill progress;
    public TweenNumber labPercent;
    public UILabel tip;
    public UISprite logo;

    private bool isInit;
    private float duration;
    private int index;
    private string assetName;
    private int current;
    private int total;

    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "tip","logo" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "progress" }, "progress");
    }

    void Awake()
    {
        init();
    }

    public void show(string assetName, int current, int total)
    {
        init();

        gameObject.SetActive(true);
        this.assetName = assetName;
        this.current = current;
        this.total = total;
        logo.spriteName = "logoXxtjd";

        // Drawing before the coroutine starts sets duration, so the coroutine's first wait already
        // has a length.
        redraw();
        StartCoroutine(showLoading());
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void showTotal(int current, int total)
    {
        this.current = current;
        this.total = total;
        redrawTip();
    }

    private IEnumerator showLoading()
    {
        while (true)
        {
            // Each pass waits for the current run's length, and redrawProgress then picks the next
            // one. Deactivating the object in hide stops this loop, as Unity does for coroutines
            // on inactive objects.
            yield return new UnityEngine.WaitForSeconds(duration);
            redrawProgress();
        }
    }

    public void redraw()
    {
        redrawProgress();
        redrawTip();
    }

    private void redrawProgress()
    {
        progress.setValue(0);

        // A new random length between 1 and 4 seconds for each run, used both by the wait in
        // showLoading and by the tween.
        duration = UnityEngine.Random.Range(1f, 4f);

        progress.duration = duration;

        progress.setEndValue(1, true);
    }

    private void redrawTip()
    {
        string content = string.Format("正在加载{0}资源", assetName);

        // A total of -1 means no count is shown; otherwise, for example, current 3 and total 10
        // add （3/10） after the text.
        if (total != -1)
        {
            content = string.Format("{0}（{1}/{2}）", content, current, total);
        }

        tip.text = content;
    }
}
