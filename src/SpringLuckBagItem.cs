/*
 * Drives one falling luck bag in the grab-red-packet screen. Each item gets a random size and
 * rotation and tweens down from y 0 to y -210.28, in a column chosen by its index. Update restarts
 * the fall with new random values whenever the tween is off, and a click sends a GrabRedPacket
 * request.
 */
using UnityEngine;
using protocol;

public class SpringLuckBagItem : BaseItemRender
{


    bool isInit;

    public TweenPosition luckBagItemTweenPosition;




    void init()
    {
        if (isInit == true)
            return;

        isInit = true;
        UIEventListener.Get(gameObject).onClick = onClickSpringLuckBag;
        // Replaces any inspector-assigned tween with the TweenPosition component on this
        // GameObject.
        luckBagItemTweenPosition = gameObject.GetComponent<TweenPosition>();
    

    }

    public void onLuckBagPostiton()
    {
        // Columns are 120 apart starting at -260, so index 0 sits at -260 and index 5 at 340. The
        // int Range overloads give a rotation of 0 to 359 degrees and a duration of 2 to 4
        // seconds.
        int x = -260 + index * 120;
        int y = Random.Range(0, 360);
        float s = Random.Range(0.5f, 0.7f);
        float time = Random.Range(0, 3);
        float duration = Random.Range(2, 5);
        transform.localScale = new Vector3(s, s);
        transform.localEulerAngles = new Vector3(0, 0, y);
        luckBagItemTweenPosition.duration = duration;
        luckBagItemTweenPosition.from = new Vector3(x, 0, 0);
        luckBagItemTweenPosition.to = new Vector3(x, -210.28f, 0);
    }


    void Update()
    {
        if (luckBagItemTweenPosition.enabled == false)
        {
            onLuckBagPostiton();
            luckBagItemTweenPosition.enabled = true;
            luckBagItemTweenPosition.ResetToBeginning();
            
        }
    }

    void onClickSpringLuckBag(GameObject go)
    {
        new BaseRqst(MSG.GrabRedPacket).send();

    }


    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        SpringLuckBagItemVo vo = data as SpringLuckBagItemVo;

        // A null entry, or one that is not a SpringLuckBagItemVo, hides the renderer.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }


        int x = -260 + index * 120;
        int y = Random.Range(0, 360);
        float s = Random.Range(0.5f, 0.7f);
        float time = Random.Range(0, 3);
        float duration = Random.Range(2, 5);
        transform.localScale = new Vector3(s, s);
        transform.localEulerAngles = new Vector3(0, 0, y);
        luckBagItemTweenPosition.duration = duration;
        luckBagItemTweenPosition.from = new Vector3(x, 0, 0);
        luckBagItemTweenPosition.to = new Vector3(x, -210.28f,0);

     

        gameObject.SetActive(true);
    }
}
