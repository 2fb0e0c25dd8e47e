/// <summary>
/// Holds the code and base Unix time that LinkPageTipView shows and counts down from.
/// </summary>
public class LinkPageTipProxy : UIProxy<LinkPageTipView>
{
	public int code;
	public long codeUnix;
}
