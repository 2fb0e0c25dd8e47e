/*
 * EndofPeriodWishRunItemVo picks a random start point and travel time. EndofPeriodWishRunItem
 * tweens horizontally from there to endX at a fixed y. Each time the tween finishes, it restarts
 * from beginX with a new 30-60 s duration, so the item loops across the view.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using protocol;

public class EndofPeriodWishRunItemVo {
    public float x;
    public float y;
    public float duration;

    public EndofPeriodWishRunItemVo()
    {
        // Items starting left of -150 have farther to go and get 30-50 s; the rest get 10-15 s.
        x = UnityEngine.Random.Range(-400f, 100f);
        y = UnityEngine.Random.Range(-75f, 10f);
        if (x < -150)
        {
            duration = UnityEngine.Random.Range(30f, 50f);
        }
        else
        {
            duration = UnityEngine.Random.Range(10f, 15f);
        }
    }
}

public class EndofPeriodWishRunItem : BaseItemRender {
    private bool isInit;
    private TweenPosition tweenPosition;
    const float beginX = -460;
    const float endX = 137;
    EndofPeriodWishRunItemVo task;

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        tweenPosition = GetComponent<TweenPosition>();
        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    void onFinish()
    {
        // Only from and duration are reset here; to keeps endX at the same y from updateData.
        // ResetToBeginning plus enabled restarts the tween, which starts the next loop.
        tweenPosition.from = new Vector3(beginX, task.y, 0);
        tweenPosition.duration = UnityEngine.Random.Range(30f, 60f);
        tweenPosition.ResetToBeginning();
        tweenPosition.enabled = true;
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        task = data as EndofPeriodWishRunItemVo;
        if (task == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // Only the first pass starts from the random x; later loops start from beginX.
        tweenPosition.from = new Vector3(task.x, task.y, 0);
        tweenPosition.to = new Vector3(endX, task.y, 0);
        tweenPosition.duration = task.duration;
    }
}
