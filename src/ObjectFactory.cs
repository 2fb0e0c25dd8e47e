/*
 * Keeps the list of live ObjectControllers. createObject wraps a GameObject, adds the wrapper and
 * returns it; ObjectController.recovery calls removeObject to drop it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectFactory {
	//管理 地面用的
    private List<ObjectController> objectList;
	public List<ObjectController> ObjectList {
		get { return objectList;}
	}
	
	public ObjectFactory () {
		objectList = new List<ObjectController>();
	}
	public ObjectController createObject (GameObject obj, bool recycle = false) {
		ObjectController objCtrl = new ObjectController(obj, recycle);
		objectList.Add (objCtrl);
        return objCtrl;
	}
	
	//从集合中删除
	public void removeObject (ObjectController objectCtrl) {
		objectList.Remove (objectCtrl);
	}
}
