/*
 * Scrolls a label from x to -x, where x is half the label's width plus 183, and replays on finish
 * for three passes in all.
 */
using UnityEngine;

public class TweenPositionTest : MonoBehaviour
{
	public TweenPosition tweenPosition;
	public UILabel labContent;
	int count = 1;
	public TweenPositionTest()
	{
	}

	private void Awake()
	{
		tweenPosition = GetComponent<TweenPosition>();
		labContent = GetComponent<UILabel>();

		float x = (labContent.width/2f)+183;
		tweenPosition.from = new Vector3(x,0,0);
		tweenPosition.to = new Vector3(-x,0,0);
		// Duration grows with distance: a label 200 wide gives x=283 and about 5.9 s.
		tweenPosition.duration = x/383f*8;
		EventDelegate.Add(tweenPosition.onFinished,onFinish);
	}

	void onFinish ()
	{	
		Debug.LogError(count);
		count++;
		if(count<=3)
		{
			tweenPosition.ResetToBeginning();
			tweenPosition.enabled = true;
		}	
	}
}
