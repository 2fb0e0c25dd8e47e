/*
 * Slides the object along one axis with a TweenPosition, by whole steps of displacement. The step
 * count is the difference between the last index and the requested one. startPos is moved to each
 * tween's end, so it always holds the position that belongs to lastState.
 */
using UnityEngine;

public class MorePosToEnd: MonoBehaviour {

    public Vector3 startPos;

    public int displacement;
    
    TweenPosition tp;

    int lastState = 1;

    public DierctionPos dir;

    public enum DierctionPos
    {
        Horizontal,
        Vertical,
    }

    void Start()
    {
        tp = transform.GetComponent<TweenPosition>();
    }
    public void PlayMove(int index)
    {
        if(lastState == index)
        {
            return;
        }

        if(dir == DierctionPos.Horizontal)
        {
            tp.from = startPos;
            // Example: displacement 100, lastState 1 and index 3 give to.x = startPos.x + 200;
            // going back to index 1 moves 200 the other way.
            tp.to = new Vector3(startPos.x - displacement * (lastState - index), startPos.y, startPos.z);
        }
        else
        {
            tp.from = startPos;
            tp.to = new Vector3(startPos.x, startPos.y - displacement * (lastState - index), startPos.z);
        }
              

        tp.ResetToBeginning();
        tp.PlayForward();
        if(dir == DierctionPos.Horizontal)
        {
            startPos = new Vector3(startPos.x - displacement * (lastState - index), startPos.y, startPos.z); 
        }
        else
        {
            startPos = new Vector3(startPos.x, startPos.y - displacement * (lastState - index), startPos.z); 
        }
        lastState = index;
    }





}
