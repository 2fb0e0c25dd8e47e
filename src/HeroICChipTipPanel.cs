/*
 * Drives a hero's chip upgrade panel: it reads the hero's star and awake levels from Model.userVo,
 * splits the awake level into a grade and a level within that grade, and redraws the five grade
 * rows, the current-step preview and the three cost slots. Show must run first, because it sets
 * _heroId and then calls init, which binds widgets and click handlers once. The normal and quick
 * upgrade buttons work out any diamond shortfall from the cost tables, confirm it through the
 * exchange dialog and then send HeroAwakeLevelUpRqst. When the server replies, redraw(true) is
 * called and plays an effect chosen by _upgradeState.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroICChipTipPanel : MonoBehaviour {

		/// <summary>
		/// Guards init so that widget lookups and click handlers are bound only on the first Show.
		/// </summary>
		private bool _bInit = false;
		private int _heroId = 0;
		/// <summary>
		/// Star level divided by 10 in redraw, so 30 becomes 3; it is compared with _grade+1 to
		/// decide whether the next grade may be entered.
		/// </summary>
		private int _startLv = 0;
		/// <summary>
		/// Combined awake level from the model; both buttons and the display treat 50 as the cap,
		/// and _grade and _lv are split from it by GameUtil.CalAwakeGradeAndLv.
		/// </summary>
		private int _gradeLv = 0;
		private int _grade = 0;
		private int _lv = 0;

		/// <summary>
		/// Indexed by grade, 0 to 5, to print the grade numeral in labels and in the quick-upgrade
		/// prompt.
		/// </summary>
		private List<string> _gradeStrArr = new List<string>(){"零","一","二","三","四","五"};
		/// <summary>
		/// One label per grade row, with rows 1 to 5 stored at indices 0 to 4; redraw also uses the
		/// index to place the activation effect.
		/// </summary>
		private List<UILabel> _Txt_ICAddArr;
		
		private UILabel Txt_grade;
		private UILabel Txt_curAddName;
		private UILabel Txt_curAddNum;
		private UILabel Txt_nextAddNum;
		private UISprite Img_curAddIconWhenUpgrade;
		private UILabel Txt_curAddNameWhenUpgrade;
		private UILabel Txt_curAddNumWhenUpgrade;
		private UISprite Img_hadFullLevel;
		private GameObject Img_lessStarLvNoticBg;
		private UILabel Txt_lessStarLvNotic;
		private GameObject Btn_upGrade;
		private GameObject ND_UseUniversalBg;
		private GameObject universalSelected;
		private UILabel Txt_UniversalNum;

		private List<MailRewardItem> _upGradeRewardItemArr = null;
		/// <summary>
		/// Single-step costs for the current awake level, rebuilt by updateUpgradeNeedProp and read
		/// by the normal upgrade button and upgradeNeedDiam.
		/// </summary>
		private List<protocol.CommonItem> _upgradeNeedPropArr;

		private UISpriteAnimation Img_activeEffect;
		private UISpriteAnimation Img_upgradeEffect;
		/// <summary>
		/// 0 means the next step is an ordinary level; k &gt; 0 means the next step activates grade
		/// k. updateCurICChipInfo sets it, and redraw reads it before recomputing, so the effect
		/// matches the step just taken.
		/// </summary>
		private int _upgradeState = 0;

		public int UpgradeState{
			get{return _upgradeState;}
			set{_upgradeState = value;}
		}
		
		private void init(){
				if(_bInit)
						return;
				
				_bInit = true;
				_upgradeNeedPropArr = new List<protocol.CommonItem>();
				
				UIButton Btn_close  = Utils.FindChildByType<UIButton>(this.transform,"Btn_close");
				UIEventListener.Get(Btn_close.gameObject).onClick = (go) =>{
					this.Hide();
				};

				_Txt_ICAddArr = new List<UILabel>();
				// Labels are found by the 1-based names Txt_ic1Add to Txt_ic5Add and stored in a
				// 0-based list.
				for(int i = 0;i<5;i++){
					_Txt_ICAddArr.Add(Utils.FindChildByType<UILabel>(this.transform,string.Format("Txt_ic{0}Add",i+1)));
				}

				Txt_grade = Utils.FindChildByType<UILabel>(this.transform,"Txt_grade");
				Txt_curAddName = Utils.FindChildByType<UILabel>(this.transform,"Txt_curAddName");
				Txt_curAddNum = Utils.FindChildByType<UILabel>(this.transform,"Txt_curAddNum");
				Txt_nextAddNum = Utils.FindChildByType<UILabel>(this.transform,"Txt_nextAddNum");

				Img_curAddIconWhenUpgrade = Utils.FindChildByType<UISprite>(this.transform,"Img_curAddIconWhenUpgrade");
				Txt_curAddNameWhenUpgrade = Utils.FindChildByType<UILabel>(this.transform,"Txt_curAddNameWhenUpgrade");
				Txt_curAddNumWhenUpgrade = Utils.FindChildByType<UILabel>(this.transform,"Txt_curAddNumWhenUpgrade");

				Img_hadFullLevel = Utils.FindChildByType<UISprite>(this.transform,"Img_hadFullLevel");

				_upGradeRewardItemArr = new List<MailRewardItem>();
				for(int i = 0;i< 3;i++){
					// Attaches a MailRewardItem to each of the three cost slots;
					// updateUpgradeNeedProp fills them by the same index from its three costs.
					MailRewardItem item = Utils.FindChildByType<GameObject>(this.transform,string.Format("HeroICChipNeedItem{0}",i+1)).AddComponent<MailRewardItem>();
					_upGradeRewardItemArr.Add(item);
				}

				Img_lessStarLvNoticBg = Utils.FindChildByType<GameObject>(this.transform,"Img_lessStarLvNoticBg");
				Txt_lessStarLvNotic = Utils.FindChildByType<UILabel>(this.transform,"Txt_lessStarLvNotic");
				ND_UseUniversalBg = Utils.FindChildByType<GameObject>(this.transform,"ND_UseUniversalBg");
				universalSelected = Utils.FindChildByType<GameObject>(ND_UseUniversalBg.transform,"universalSelected");
				// The active state of universalSelected is the toggle's value. The handlers read
				// activeInHierarchy, so the toggle counts as off whenever ND_UseUniversalBg is
				// hidden.
				universalSelected.SetActive(false);
				GameObject btnUniversal = Utils.FindChildByType<GameObject>(ND_UseUniversalBg.transform,"btnUniversal");
				UIEventListener.Get(btnUniversal.gameObject).onClick = (go) =>{
					universalSelected.SetActive(!universalSelected.activeInHierarchy);
				};
				
				Btn_upGrade = Utils.FindChildByType<GameObject>(this.transform,"Btn_upGrade");
				UIEventListener.Get(Btn_upGrade).onClick = (go) =>{
					// The max-level and star-requirement checks come first; the visible star
					// notice acts as the gate, and its text is reused as the tip.
					if(_gradeLv >= 50){
						Proxy.textTipProxy.addText("已达到最大级");
						return;
					}
					
					if(Txt_lessStarLvNotic.gameObject.activeInHierarchy){
						Proxy.textTipProxy.addText(Txt_lessStarLvNotic.text);
						return;
					}
					
					// A positive value means some non-coin, non-gold cost is still short after
					// universal chips; the user must confirm, and the diamond balance is checked
					// only when OK is pressed.
					int useDiamNum = upgradeNeedDiam(universalSelected.activeInHierarchy);
					if(useDiamNum > 0){
						Proxy.commonExchangeTipProxy.title = "芯片设计图";
						Proxy.commonExchangeTipProxy.diamNum = useDiamNum;
						Proxy.commonExchangeTipProxy.view.clickOk = ()=>{
                            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.DIAM, useDiamNum, true))
                            {
                            return;
                            }
                            
                            new HeroAwakeLevelUpRqst(_heroId,universalSelected.activeInHierarchy,false).send();
						};
						Proxy.commonExchangeTipProxy.show();
					}else{
						// With no diamond shortfall, only coin and gold costs are checked, and the
						// first one that is not enough stops the request.
						for(int i = 0;i < _upgradeNeedPropArr.Count;i++){
							if(_upgradeNeedPropArr[i].ItemType == protocol.ITEM_TYPE.COIN || _upgradeNeedPropArr[i].ItemType == protocol.ITEM_TYPE.GOLD){
								if(!Proxy.userProxy.costItemEnough(_upgradeNeedPropArr[i].ItemType,_upgradeNeedPropArr[i].ItemNum,true)){
									return;
								}
							}
						}
						new HeroAwakeLevelUpRqst(_heroId,universalSelected.activeInHierarchy,false).send();
					}
				};
				
				GameObject Btn_quickUpGrade = Utils.FindChildByType<GameObject>(this.transform,"Btn_quickUpGrade");
				UIEventListener.Get(Btn_quickUpGrade).onClick = (go) =>{
					if(_gradeLv >= 50){
						Proxy.textTipProxy.addText("已达到最大级");
						return;
					}
					
					if(Txt_lessStarLvNotic.gameObject.activeInHierarchy){
						Proxy.textTipProxy.addText(Txt_lessStarLvNotic.text);
						return;
					}
					
					bool bSilverLess = false;
					int canUpLv = 0;
					// canUpLv is how many levels the request would cover; bSilverLess is set only
					// when coin alone blocks the first affordability pass.
					int useDiamNum = upgradeQuickNeedDiam(universalSelected.activeInHierarchy,out bSilverLess,out canUpLv);

					if(bSilverLess){
						Proxy.textTipProxy.addText("银币不足");
						return ;
					}

					// When silver is not short, canUpLv is 0 here only if diff was 0, and then
					// nothing is sent.
					if(canUpLv > 0){
						// useDiamNum is nonzero only when not even one level was affordable; the
						// prompt then covers all diff levels.
						if(useDiamNum > 0){
							Proxy.commonExchangeTipProxy.title = "芯片设计图";
							Proxy.commonExchangeTipProxy.diamNum = useDiamNum;
							Proxy.commonExchangeTipProxy.view.clickOk = ()=>{
                            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.DIAM, useDiamNum, true))
                            {
                            return;
                            }
                                new HeroAwakeLevelUpRqst(_heroId,universalSelected.activeInHierarchy,true).send();
							};
							Proxy.commonExchangeTipProxy.show();

							// The prompt's target is the current awake level plus canUpLv, split
							// back into grade and level; for example, 23 plus 7 gives awake level
							// 30.
							int upGradeLv = _gradeLv + canUpLv;
							int upGrade = 0;
							int upLv = 0;
							GameUtil.CalAwakeGradeAndLv(upGradeLv,out upGrade,out upLv);

							// Set after show so the dialog names the diamond count and the target
							// grade and level.
							Proxy.commonExchangeTipProxy.view.updateContent(string.Format("当前升阶材料不足，是否消耗[00FF30FF]{0}[-]钻石升级到{1}阶{2}级",useDiamNum,_gradeStrArr[upGrade],upLv));
						}else{
                            // Materials cover canUpLv levels, so the quick request goes out
                            // without a prompt.
                            new HeroAwakeLevelUpRqst(_heroId,universalSelected.activeInHierarchy,true).send();
						}
					}
				};
				
				Img_activeEffect = Utils.FindChildByType<UISpriteAnimation>(this.transform,"Img_activeEffect");
				Img_upgradeEffect = Utils.FindChildByType<UISpriteAnimation>(this.transform,"Img_upgradeEffect");
				Img_activeEffect.gameObject.SetActive(false);
				Img_upgradeEffect.gameObject.SetActive(false);
		}

		public void Show(int heroId){
				_heroId = heroId;
				this.gameObject.SetActive(true);
				this.init();
				
				this.redraw();
		}

		public void redraw(bool bPlayEffect = false){
			// The effect is chosen from _upgradeState as left by the previous redraw, before the
			// state is recomputed below.
			if(bPlayEffect){
				if(_upgradeState == 0){
					Img_upgradeEffect.gameObject.SetActive(true);
					Img_upgradeEffect.ResetToBeginning();
					Img_upgradeEffect.Play();
					// A coroutine on this component hides the effect after one second.
					StartCoroutine(Utils.callFuncAfterDelayTime(1.0f,() =>{
						Img_upgradeEffect.gameObject.SetActive(false);
					}));
				}else if(_upgradeState > 0){
					Img_activeEffect.gameObject.SetActive(true);
					Vector2 pos = Img_activeEffect.transform.position;
					// Moves the activation effect vertically to the parent of the row for the
					// grade just activated; only the y coordinate is taken from that row.
					pos.y = _Txt_ICAddArr[_upgradeState-1].parent.transform.position.y;
					Img_activeEffect.transform.position = pos;
					Img_activeEffect.ResetToBeginning();
					Img_activeEffect.Play();
					StartCoroutine(Utils.callFuncAfterDelayTime(1.0f,() =>{
						Img_activeEffect.gameObject.SetActive(false);
					}));
				}
			}
			
			// Star and awake levels are read again on every call, so model updates applied before
			// redraw(true) show up.
			_startLv = Model.userVo.getStarLevel(_heroId)/10;
			_gradeLv = Model.userVo.getAwakeLevel(_heroId);
			GameUtil.CalAwakeGradeAndLv(_gradeLv,out _grade,out _lv);

			this.updateEveryICChipAdd();
			this.updateCurICChipInfo();
			this.updateUpgradeNeedProp();
		}

		public void Hide(){
				this.gameObject.SetActive(false);
		}

		private void updateEveryICChipAdd(){
			for(int i = 0;i < 5;i++){
				// Rows for grades already reached are white and the rest are grey; with _grade 2,
				// rows 0 and 1 are white.
				_Txt_ICAddArr[i].color = _grade > i ? Color.white : Utils.hexToColor("AFAFAFFF");
				ICChipBaseVo baseVo = this.getIcChipBaseVo(i + 1);
				if(baseVo != null){
					string content = baseVo.AttrDesc;
					if(_grade > i){
						// Attr is a comma list with one value per level. The current grade shows
						// entry _lv-1 and completed grades show entry 9, so each list needs at
						// least ten entries.
						string[] attrArr = baseVo.Attr.Split(',');
						if(_grade-1 == i){	//当前等级
							content += string.Format("+{0}{1}",attrArr[_lv-1],baseVo.AttrPercent == 1 ? "%" :string.Empty);
						}else{
							content += string.Format("+{0}{1}",attrArr[9],baseVo.AttrPercent == 1 ? "%" :string.Empty);
						}

					}
					_Txt_ICAddArr[i].text = content;
				}
			}
		}
		
		private void updateCurICChipInfo(){
			// Grade 0 prints only the numeral; other grades print both grade and level.
			if(_grade == 0)
				Txt_grade.text = _gradeStrArr[0] + "阶";
			else
				Txt_grade.text = string.Format("{0}阶{1}级",_gradeStrArr[_grade],_lv);

			Txt_curAddName.gameObject.SetActive(false);
			Img_curAddIconWhenUpgrade.gameObject.SetActive(false);
			Img_hadFullLevel.gameObject.SetActive(false);

			// Looked up on every call rather than cached; it is shown by default and hidden at the
			// cap and at awake level 0.
			GameObject goTenNotic = Utils.FindChildByType<GameObject>(this.transform,"Txt_lvTenNotic");
			goTenNotic.SetActive(true);
			// There are three cases. At the cap only the full-level image shows. At _lv 0 or 10
			// the next grade's activation is previewed and _upgradeState becomes _grade+1.
			// Otherwise this grade's current and next values come from entries _lv-1 and _lv, and
			// the state is 0.
			if(_gradeLv == 50){
				Img_hadFullLevel.gameObject.SetActive(true);
				goTenNotic.SetActive(false);
			}else if(_lv == 0 || _lv == 10){
				Img_curAddIconWhenUpgrade.gameObject.SetActive(true);
				
				Img_curAddIconWhenUpgrade.spriteName = string.Format("Img_IC{0}",_grade+1);
				Txt_curAddNameWhenUpgrade.text = string.Format("{0}阶激活",_gradeStrArr[_grade+1]);
				ICChipBaseVo baseVo = this.getIcChipBaseVo(_grade+1);
				if(baseVo != null){
					Txt_curAddNumWhenUpgrade.text = baseVo.AttrDesc;
				}
				_upgradeState = _grade+1;
			}else{
				_upgradeState = 0;
				Txt_curAddName.gameObject.SetActive(true);
				ICChipBaseVo baseVo = this.getIcChipBaseVo(_grade);
				if(baseVo != null){
					Txt_curAddName.text = baseVo.AttrDesc;
					string[] attrArr = baseVo.Attr.Split(',');
					Txt_curAddNum.text = string.Format("+{0}{1}",attrArr[_lv-1],baseVo.AttrPercent == 1 ? "%" :string.Empty);
					Txt_nextAddNum.text = string.Format("+{0}{1}",attrArr[_lv],baseVo.AttrPercent == 1 ? "%" :string.Empty);
				}
			} 
			
			if(_gradeLv == 0){
				goTenNotic.SetActive(false);
			}
		}
		
		private void updateUpgradeNeedProp(){
			// Level 50 is looked up as 49, so at the cap the slots still show the last step's
			// costs.
			ICCostBaseVo costVo = this.getIcCostBaseVo(_gradeLv == 50 ? 49 : _gradeLv);
			_upgradeNeedPropArr.Clear();
			
			protocol.CommonItem prop1 = new protocol.CommonItem();
			prop1.ItemType = (protocol.ITEM_TYPE)costVo.CostType;
			prop1.ItemId = costVo.CostItemId;
			prop1.ItemNum = costVo.CostNum;
			_upgradeNeedPropArr.Add(prop1);
			
			protocol.CommonItem prop2 = new protocol.CommonItem();
			prop2.ItemType = (protocol.ITEM_TYPE)costVo.CostType2;
			prop2.ItemId = costVo.CostItemId2;
			prop2.ItemNum = costVo.CostNum2;
			_upgradeNeedPropArr.Add(prop2);
			
			protocol.CommonItem prop3 = new protocol.CommonItem();
			prop3.ItemType = (protocol.ITEM_TYPE)costVo.CostType3;
			prop3.ItemId = costVo.CostItemId3;
			prop3.ItemNum = costVo.CostNum3;
			_upgradeNeedPropArr.Add(prop3);
			
			// Each of the three costs fills the slot with the same index, showing the required
			// amount next to the owned amount.
			for(int i = 0;i< _upgradeNeedPropArr.Count;i++){
				//芯片设计图按当前英雄算
				if(_upgradeNeedPropArr[i].ItemType == protocol.ITEM_TYPE.HERO_CHIP && _upgradeNeedPropArr[i].ItemId == 0){
					_upgradeNeedPropArr[i].ItemId = _heroId;
				}
				
				_upGradeRewardItemArr[i].updateData(new MailRewardItemVo(_upgradeNeedPropArr[i],_upgradeNeedPropArr[i].ItemNum,Model.userVo.getItemValue(_upgradeNeedPropArr[i])));
			}
			
			UILabel btnName = Utils.FindChildByType<UILabel>(Btn_upGrade.transform,"Label");
			btnName.text = "升级";
			
			Img_lessStarLvNoticBg.gameObject.SetActive(false);
			ND_UseUniversalBg.SetActive(true);

			// At a grade boundary below the cap, the step advances the grade and the button label
			// changes. If _startLv is below the next grade, the star notice replaces the universal
			// option, and both upgrade buttons treat that visible notice as a block.
			if(_lv == 0 || _lv == 10){
				if(_gradeLv < 50){
					if(_startLv < _grade+1){
						Img_lessStarLvNoticBg.gameObject.SetActive(true);
						ND_UseUniversalBg.SetActive(false);
						Txt_lessStarLvNotic.text = string.Format("需要英雄达到{0}星",_grade+1);
					}
					btnName.text = "进阶";
				}
			}
			
			// Runs last, because it fills the count only while ND_UseUniversalBg is active, which
			// the lines above decide.
			this.updateUniversalHeroChip();
		}

		private void updateUniversalHeroChip(){
			if(ND_UseUniversalBg.activeInHierarchy){
				UILabel labCount = Utils.FindChildByType<UILabel>(ND_UseUniversalBg.transform,"labCount");
				labCount.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.HERO_CHIP).ToString();
			}
		}

		/// <summary>
		/// Scans ICChipBaseMap for this hero and grade and returns the first match in enumeration
		/// order, or null; callers skip null.
		/// </summary>
		private ICChipBaseVo getIcChipBaseVo(int grade){
			ICChipBaseVo resultVo = null;
			foreach(var one in BaseData.ICChipBaseMap){
				if(one.Value.HeroId == _heroId && one.Value.ICLv == grade){
					resultVo = one.Value;
					break;
				}
			}
			return resultVo;
		}

		/// <summary>
		/// Scans ICCostBaseMap by level alone and returns the first match, or null when no row
		/// matches.
		/// </summary>
		private ICCostBaseVo getIcCostBaseVo(int gradeLv){
			ICCostBaseVo resultVo = null;
			foreach(var one in BaseData.ICCostBaseMap){
				if(one.Value.ICLv == gradeLv){
					resultVo = one.Value;
					break;
				}
			}
			return resultVo;
		}

		/// <summary>
		/// Diamonds needed for one step: each non-coin, non-gold cost that exceeds the owned count
		/// adds its shortfall. HERO_CHIP shortfalls are first covered from universal chips when the
		/// toggle is on. For example, needing 30 chips with 10 owned and 15 universal leaves a
		/// shortfall of 20, of which 15 is covered, so 5 diamonds.
		/// </summary>
		private int upgradeNeedDiam(bool bUseUniversal){
			int universalNum = bUseUniversal ? Model.userVo.getItemValue(protocol.ITEM_TYPE.HERO_CHIP) : 0;
			int totalDiamNum = 0;
			for(int i = 0;i < _upgradeNeedPropArr.Count;i ++){
				if(_upgradeNeedPropArr[i].ItemType == protocol.ITEM_TYPE.COIN || _upgradeNeedPropArr[i].ItemType == protocol.ITEM_TYPE.GOLD){
					continue;
				}
				
				int haveNum = Model.userVo.getItemValue(_upgradeNeedPropArr[i].ItemType,_upgradeNeedPropArr[i].ItemId);
				if(haveNum < _upgradeNeedPropArr[i].ItemNum){
					int lessNum = (int)(_upgradeNeedPropArr[i].ItemNum - haveNum);
					if(_upgradeNeedPropArr[i].ItemType == protocol.ITEM_TYPE.HERO_CHIP){
						if(lessNum <= universalNum){
							universalNum -= lessNum;
							lessNum = 0;
						}else{
							lessNum -= universalNum;
							universalNum = 0;
						}
					}
					totalDiamNum += lessNum;
				}
			}
			return totalDiamNum;
		}

		private int upgradeQuickNeedDiam(bool bUseUniversal,out bool bSilverLess,out int canUpLv){
			int universalNum = bUseUniversal ? Model.userVo.getItemValue(protocol.ITEM_TYPE.HERO_CHIP) : 0;
			canUpLv = 0;
			int totalDiamNum = 0;
			
			// Tries at most 10 levels and never goes past 50; awake level 45 gives 5. If the
			// window is a full 10 but stars are too few, it is cut to the levels left in this
			// grade, 10 - _lv.
			int diff = System.Math.Min(10,50-_gradeLv);
			if(diff == 10 && _startLv < _grade+1){	//10级的时候，升级+升阶+升到10级
				diff = 10 - _lv;
			}
			
			bSilverLess = false;
			var propArr = new List<protocol.CommonItem>();
			// First pass: the costs of successive levels are merged by type and id into running
			// totals. A level counts only if all totals so far are covered, and the first
			// shortfall stops the loop.
			for(int i = 0;i < diff;i ++){
				ICCostBaseVo costVo = this.getIcCostBaseVo(_gradeLv+i);
				if(costVo == null)
					continue;
				
				protocol.CommonItem prop = new protocol.CommonItem();
				prop.ItemType = (protocol.ITEM_TYPE)costVo.CostType;
				prop.ItemId = costVo.CostItemId;
				prop.ItemNum = costVo.CostNum;
				//芯片设计图按当前英雄算
				if(prop.ItemType == protocol.ITEM_TYPE.HERO_CHIP && prop.ItemId == 0){
					prop.ItemId = _heroId;
				}
				bool bNew = true;
				for(int j = 0;j < propArr.Count;j++){
					if(propArr[j].ItemType == prop.ItemType && propArr[j].ItemId == prop.ItemId){
						bNew = false;
						propArr[j].ItemNum += prop.ItemNum;
						break;
					}
				}
				if(bNew){
					propArr.Add(prop);
				}
				
				prop = new protocol.CommonItem();
				prop.ItemType = (protocol.ITEM_TYPE)costVo.CostType2;
				prop.ItemId = costVo.CostItemId2;
				prop.ItemNum = costVo.CostNum2;
				//芯片设计图按当前英雄算
				if(prop.ItemType == protocol.ITEM_TYPE.HERO_CHIP && prop.ItemId == 0){
					prop.ItemId = _heroId;
				}
				bNew = true;
				for(int j = 0;j < propArr.Count;j++){
					if(propArr[j].ItemType == prop.ItemType && propArr[j].ItemId == prop.ItemId){
						bNew = false;
						propArr[j].ItemNum += prop.ItemNum;
						break;
					}
				}
				if(bNew){
					propArr.Add(prop);
				}
				
				prop = new protocol.CommonItem();
				prop.ItemType = (protocol.ITEM_TYPE)costVo.CostType3;
				prop.ItemId = costVo.CostItemId3;
				prop.ItemNum = costVo.CostNum3;
				//芯片设计图按当前英雄算
				if(prop.ItemType == protocol.ITEM_TYPE.HERO_CHIP && prop.ItemId == 0){
					prop.ItemId = _heroId;
				}
				bNew = true;
				for(int j = 0;j < propArr.Count;j++){
					if(propArr[j].ItemType == prop.ItemType && propArr[j].ItemId == prop.ItemId){
						bNew = false;
						propArr[j].ItemNum += prop.ItemNum;
						break;
					}
				}
				if(bNew){
					propArr.Add(prop);
				}
				
				// The result is used as indices into propArr for the items still short; a lone
				// coin shortfall sets bSilverLess.
				List<int> lessPropArr = Utils.CheckItemIsEnough(propArr,bUseUniversal);
				if(lessPropArr.Count == 0){
					canUpLv ++;
				}else{
					if(lessPropArr.Count == 1 && propArr[lessPropArr[0]].ItemType == protocol.ITEM_TYPE.COIN){
						bSilverLess = true;
					}
					break;
				}
			}
			
			propArr.Clear();
			// If not even one level is affordable and silver is not the cause, totals for all diff
			// levels are rebuilt and priced in diamonds as in upgradeNeedDiam, and canUpLv becomes
			// diff. Otherwise the method returns 0 diamonds.
			if(canUpLv == 0 && !bSilverLess){	//没有升阶成功并且没有银币不足
				for(int j = 0;j < diff;j ++){
					ICCostBaseVo costVo = this.getIcCostBaseVo(_gradeLv+j);
					if(costVo == null)
						continue;
					
					protocol.CommonItem prop = new protocol.CommonItem();
					prop.ItemType = (protocol.ITEM_TYPE)costVo.CostType;
					prop.ItemId = costVo.CostItemId;
					prop.ItemNum = costVo.CostNum;
					//芯片设计图按当前英雄算
					if(prop.ItemType == protocol.ITEM_TYPE.HERO_CHIP && prop.ItemId == 0){
						prop.ItemId = _heroId;
					}
					bool bNew = true;
					for(int k = 0;k < propArr.Count;k++){
						if(propArr[k].ItemType == prop.ItemType && propArr[k].ItemId == prop.ItemId){
							bNew = false;
							propArr[k].ItemNum += prop.ItemNum;
							break;
						}
					}
					if(bNew){
						propArr.Add(prop);
					}
					
					prop = new protocol.CommonItem();
					prop.ItemType = (protocol.ITEM_TYPE)costVo.CostType2;
					prop.ItemId = costVo.CostItemId2;
					prop.ItemNum = costVo.CostNum2;
					//芯片设计图按当前英雄算
					if(prop.ItemType == protocol.ITEM_TYPE.HERO_CHIP && prop.ItemId == 0){
						prop.ItemId = _heroId;
					}
					bNew = true;
					for(int k = 0;k < propArr.Count;k++){
						if(propArr[k].ItemType == prop.ItemType && propArr[k].ItemId == prop.ItemId){
							bNew = false;
							propArr[k].ItemNum += prop.ItemNum;
							break;
						}
					}
					if(bNew){
						propArr.Add(prop);
					}
					
					prop = new protocol.CommonItem();
					prop.ItemType = (protocol.ITEM_TYPE)costVo.CostType3;
					prop.ItemId = costVo.CostItemId3;
					prop.ItemNum = costVo.CostNum3;
					//芯片设计图按当前英雄算
					if(prop.ItemType == protocol.ITEM_TYPE.HERO_CHIP && prop.ItemId == 0){
						prop.ItemId = _heroId;
					}
					bNew = true;
					for(int k = 0;k < propArr.Count;k++){
						if(propArr[k].ItemType == prop.ItemType && propArr[k].ItemId == prop.ItemId){
							bNew = false;
							propArr[k].ItemNum += prop.ItemNum;
							break;
						}
					}
					if(bNew){
						propArr.Add(prop);
					}
				}
				
				for(int j = 0;j < propArr.Count;j++){
					if(propArr[j].ItemType == protocol.ITEM_TYPE.COIN || propArr[j].ItemType == protocol.ITEM_TYPE.GOLD){
						continue;
					}
					
					int haveNum = Model.userVo.getItemValue(propArr[j].ItemType,propArr[j].ItemId);
					if(haveNum < propArr[j].ItemNum){
						int lessNum = (int)(propArr[j].ItemNum - haveNum);
						if(propArr[j].ItemType == protocol.ITEM_TYPE.HERO_CHIP){
							if(lessNum <= universalNum){
								universalNum -= lessNum;
								lessNum = 0;
							}else{
								lessNum -= universalNum;
								universalNum = 0;
							}
						}
						totalDiamNum += lessNum;
					}
				}
				canUpLv = diff;
			}
			return totalDiamNum;
		}
}
