using System;
using UnityEngine;

public enum ResPathEnum
{
	/// <summary>
	///  不是studio制作的资源
	/// </summary>
	notTrunk ,
	/// <summary>
	/// studio临时制作的资源
	/// </summary>
	temp
}

public class LoadUtils
{
	public static string configUrl = string.Empty;
	
	public LoadUtils()
	{
	}

	public static string getTempPath( string fileName , bool forWWW = false ) {
		// The temp value is overwritten at once, so notTrunk is always used.
		ResPathEnum resPath = ResPathEnum.temp;
		resPath = ResPathEnum.notTrunk;
		return getFullPath( resPath, fileName, forWWW) ;
	}

	public static string getFullPath( ResPathEnum resPath , string fileName, bool forWWW = false) {
		string ret = String.Empty;
		switch (resPath) {
		case ResPathEnum.temp :
			if(Application.isEditor ) {
				ret += "file:///";
				ret += Application.dataPath + "/../buildWd/res";
			}
			else {
				ret += "file:///";
				ret += Application.dataPath + "/../res";
			}
			break;
		case ResPathEnum.notTrunk :
			ret += "file:///";
			
			if(Application.isEditor ) {
				ret += Application.dataPath + "/../buildWd/res";
			}
			else  {
				ret += Application.dataPath + "/../res";
			}
			break;
		}
		ret = string.Format("{0}/{1}",ret,fileName) ;
		return ret;
	}
	
	public static void setChildrenLayer(Transform t , int layer)
	{
		if(t == null) return ;
		t.gameObject.layer = layer;
		foreach(Transform child in t){
			setChildrenLayer(child,layer);
		}
	}
	
	
}
