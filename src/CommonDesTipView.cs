/*
 * Popup that lists description lines under a title. show reads the title and strings from
 * Proxy.commonDesTipProxy, wraps each string in an item vo, refreshes the grid and resets the
 * scroll. The close button goes through the proxy's hide, and hide destroys the whole popup
 * object.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CommonDesTipView: UIBaseView
{

		
		private bool isInit;
        private DataGroup tipGrid;
		private UIScrollView ScrollV_tip;
		private List < CommonDesTipItemVo > tipArr = new List < CommonDesTipItemVo > ();
		private UILabel labTitle;
		
		
		public CommonDesTipView()
		{
		}
		
		
		private void init()
		{
				if (isInit) {
						return;
				}
				isInit = true;
				
				GameObject Obj_close = Utils.FindChild(transform, "btnClose").gameObject;
				labTitle = Utils.FindChildByType<UILabel>(transform, "labTitle");
                ScrollV_tip = Utils.FindChildByType<UIScrollView>(transform, "ScrollV_tip");
               
                UIEventListener.Get(Obj_close).onClick = (go) =>
                {
                        Proxy.commonDesTipProxy.hide ();
                };
                tipGrid = Utils.FindChildByType<DataGroup>(transform, "tipGrid");

                // The grid is bound once to tipArr; show refills that same list in place and calls
                // flushData, so the list object is never replaced.
                tipGrid.init(tipArr, typeof(CommonDesTipItem));

		}
		
		
		public override void show()
		{
				init();
		        base.show();
                labTitle.text = Proxy.commonDesTipProxy.TitleStr;
				tipArr.Clear();
				List<string> proArr = Proxy.commonDesTipProxy.CommonDesTipArr;
				for (int i = 0; i < proArr.Count; i++) {
					tipArr.Add( new CommonDesTipItemVo (proArr [i]));
				}
				
				tipGrid.flushData();
                ScrollV_tip.ResetPosition();
		}
		
		public override void hide()
		{
				UnityEngine.Object.Destroy(gameObject);
		}

}
