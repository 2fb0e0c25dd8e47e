using protocol;

public  class TurnTableCardBaseItemVo
{
	public HeroItemVo vo1;
	public HeroItemVo vo2;
	public bool isNormal;
	public bool isShow;

	/// <summary>
	/// Cards start with isShow false and isNormal true. Subclasses may change isShow.
	/// </summary>
	public TurnTableCardBaseItemVo(int id)
	{
		init(id);
	}

	void init(int id)
	{
		isShow = false;
		isNormal = true;
	}
}
