using UnityEngine;
using SGF;
using protocol;

/// <summary>
/// Counts the tips on screen: addText shows the view when the count is zero and passes the text on,
/// and removeText hides the view once the count drops back to zero.
/// </summary>
public class TextTipProxy : UIProxy<TextTipView>
{
	public int currentTextCount;

	public TextTipProxy()
	{

	}

	public void addText(string text)
	{
		hide();
		if(currentTextCount == 0)
		{
			show();
		}
		currentTextCount++;
		view.addText(text);
	}

	public void removeText()
	{
		currentTextCount --;
		if(currentTextCount == 0)
		{
			hide();
		}
	}

	public void clearText()
	{
		currentTextCount = 0;
	}
}
