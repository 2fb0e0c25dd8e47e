/*
 * On-screen buttons for exercising TweenLoopFill. Each button updates a running target, sets
 * isTween and calls setEndValue; the target goes up or down by 0.6 or jumps to 4 or 5.
 */
using UnityEngine;

public class TweenLoopFillTest : MonoBehaviour
{
	public TweenLoopFill tweenLoopFill;
	float current;
	public TweenLoopFillTest()
	{
	}

	private void Awake()
	{
		if(!tweenLoopFill)
			tweenLoopFill =	GetComponent<TweenLoopFill>();
	}
	void OnGUI()
	{
		if(GUI.Button(new Rect(100,100,100,50),"add 0.6"))
		{
			current += 0.6f;
			tweenLoopFill.isTween = true;
			tweenLoopFill.setEndValue(current);
		}

		if(GUI.Button(new Rect(200,100,100,50),"sub 0.6"))
		{
			current -= 0.6f;
			tweenLoopFill.isTween = true;
			tweenLoopFill.setEndValue(current);
		}

		if(GUI.Button(new Rect(300,100,100,50),"4"))
		{
			current = 4;
			tweenLoopFill.isTween = true;
			tweenLoopFill.setEndValue(current);
		}

		if(GUI.Button(new Rect(400,100,100,50)," max 5"))
		{
			current = 5;
			tweenLoopFill.isTween = true;
			// The last two buttons pass true as the second argument, and the final one does so
			// with isTween off.
			tweenLoopFill.setEndValue(current,true);
		}
		if(GUI.Button(new Rect(500,100,100,50),"直接 5"))
		{
			current = 5;
			tweenLoopFill.isTween = false;
			tweenLoopFill.setEndValue(current,true);
		}
	}
}
