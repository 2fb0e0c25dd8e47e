/// <summary>
/// Data holder for the text shown by one TextTipItem.
/// </summary>
public class TextTipItemVo
{
	public string labText;
	public TextTipItemVo (string labText)
	{
		this.labText = labText;
	}
}
