/*
 * List cell that shows one description line: it grabs the UILabel on its own object once, then
 * writes the vo's tip, or hides itself when the data isn't a CommonDesTipItemVo.
 */
using UnityEngine;

public class CommonDesTipItem : BaseItemRender
{
		private UILabel Txt_tip;
		private bool isInit;
		
		
		public CommonDesTipItem ()
		{
		}
		 
		private void init ()
		{
				if (isInit) {
						return;
				}
				isInit = true;
				Txt_tip = GetComponent<UILabel>();
		}
		
		
		public override void updateData (object data)
		{
				base.updateData (data);
				init ();
		
				CommonDesTipItemVo vo = data as CommonDesTipItemVo;
				if (vo == null) {
						gameObject.SetActive (false);
						return;
			}
				gameObject.SetActive (true);
				Txt_tip.text = vo.tip;
	
		}

}
