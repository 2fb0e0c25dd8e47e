/// <summary>
/// Turns one DmgDetail into display settings for BattleDamageItem: which of label and sprite to
/// show, their text, colour, pivot and offsets, and where on the UI the item appears. The
/// constructor first sets hidden, white, centred defaults, then overrides only the fields the
/// detail's type needs. A type matching none of the branches shows neither part. The position comes
/// from the detail's own point or, if that is zero, from the damaged hero.
/// </summary>
public class BattleDamageItemVo
{
	/// <summary>
	/// Added to the UI-space y so the text sits slightly above the target point.
	/// </summary>
	public const float adjustPositionY = 0.28f;

	public string strLab;
	public string strSprite;
	
	public UnityEngine.Color labColor;
	public UnityEngine.Color buleColor = new UnityEngine.Color(0, 0.86f, 0.99f);
	
	public UnityEngine.Vector3 itemPosition;
	public UnityEngine.Vector3 spritePosition;
	public UnityEngine.Vector3 labPosition;
	
	public bool showSprite;
	public bool showLabel;
	
	public UIWidget.Pivot labPivot;
    
    public float DelayHideAfterShow;

	public BattleDamageItemVo(DmgDetail dmgDetail)
	{
		showSprite = false;
		strSprite = string.Empty;
		spritePosition = UnityEngine.Vector3.zero;
		
		showLabel = false;
		labPivot = UIWidget.Pivot.Center;
		strLab = string.Empty;
		labColor = UnityEngine.Color.white;
		labPosition = UnityEngine.Vector3.zero;
		
		DelayHideAfterShow = dmgDetail.DelayHideAfterShow;

		if (dmgDetail.Type == DmgDetail.EDetailType.DefensorNormal)
		{
			showLabel = true;
			// A zero normal hit shows the same fixed text as DefensorImmunity instead of -0. For
			// example, Value 35 shows -35.
			strLab = dmgDetail.Value == 0 ? "免疫" : string.Format("-{0}", dmgDetail.Value);
		}
		else if (dmgDetail.Type == DmgDetail.EDetailType.DefensorCrit)
		{
			showSprite = true;
			strSprite = "text_crit";
			spritePosition = new UnityEngine.Vector3(-88, 9, 0);

			showLabel = true;
			labPivot = UIWidget.Pivot.Left;
			strLab = string.Format("-{0}", dmgDetail.Value);
			labColor = UnityEngine.Color.red;
			labPosition = new UnityEngine.Vector3(-28, 0, 0);
		}
		else if (dmgDetail.Type == DmgDetail.EDetailType.AttacherCure)
		{
			showLabel = true;
			strLab = string.Format("+{0}", dmgDetail.Value);
			labColor = UnityEngine.Color.green;
		}
		else if (dmgDetail.Type == DmgDetail.EDetailType.DefensorCure)
		{
			showLabel = true;
			// DefensorCure shows a minus sign, unlike AttacherCure's plus.
			strLab = string.Format("-{0}", dmgDetail.Value);
			labColor = Utils.hexToColor("D248FF");
		}
		else if (dmgDetail.Type == DmgDetail.EDetailType.DefensorMiss)
		{
			showSprite = true;
			strSprite = "miss";
		}
		else if (dmgDetail.Type == DmgDetail.EDetailType.DefensorImmunity)
		{
            showLabel = true;
            strLab = "免疫";
		}
        else if (dmgDetail.Type == DmgDetail.EDetailType.AttacherWarn)
        {
            showLabel = true;
            strLab = dmgDetail.ShowStr;
        }
        else if (dmgDetail.Type == DmgDetail.EDetailType.DefensorAddHp)//治疗生命后加血可显示此类
        {
            showLabel = true;
            strLab = string.Format("+{0}", dmgDetail.Value);
            labColor = Utils.hexToColor("D200FF");
        }
        else if (dmgDetail.Type == DmgDetail.EDetailType.DefensorAddMp)//治疗生命后加蓝可显示此类
        {
            showLabel = true;
            strLab = string.Format("+{0}", dmgDetail.Value);
            labColor = buleColor;
        }

		// A zero Pos falls back to the hero with BDmgUid. Either point goes from world to screen
		// with the main camera, then from screen to world with the UI camera.
		if (UnityEngine.Vector3.zero != dmgDetail.Pos)
		{
			var screenPos = UnityEngine.Camera.main.WorldToScreenPoint(dmgDetail.Pos);
			var uiPosition = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
			itemPosition = new UnityEngine.Vector3(uiPosition.x, uiPosition.y + adjustPositionY, 0);
		}
		else
		{
			var heroController = HeroManger.Instance.getHeroById(dmgDetail.BDmgUid);
			// If that hero is not found, itemPosition stays at the default zero vector.
			if (null != heroController)
			{
				var screenPos = UnityEngine.Camera.main.WorldToScreenPoint(heroController.transform.position);
				var uiPosition = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
				itemPosition = new UnityEngine.Vector3(uiPosition.x, uiPosition.y + adjustPositionY, 0);
			}
		}
	}
}
