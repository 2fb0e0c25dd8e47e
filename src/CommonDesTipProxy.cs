/*
 * Shared store for the tip popup: callers fill the title and the line list before the view's show
 * reads them.
 */
using System.Collections.Generic;
using UnityEngine;

public class CommonDesTipProxy :UIProxy<CommonDesTipView>{

    public List<string> CommonDesTipArr{ get; set;}
    public string TitleStr{ get; set;}

	public CommonDesTipProxy()
	{  
		init ();
        CommonDesTipArr = new List<string>();
        TitleStr =string.Empty;
	}
		
} 
