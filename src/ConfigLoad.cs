/*
 * Fetches config_h5.json as a coroutine, fills configMap with one ConfigJson per object-valued
 * key, then dispatches ConfigLoaded. getAssetFullPath and getAssetVersion read that map afterwards
 * and fall back to the key itself or 0 for keys it does not hold.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class ConfigLoad
{
	private static JsonData configJson;

	public static Dictionary<string, ConfigJson> configMap = new Dictionary<string, ConfigJson>();
	
	
	public static IEnumerator load()
	{
		Application.ExternalCall("getConfigUrl");
		WWW www = null;
		www = new WWW(LoadUtils.configUrl + "config_h5.json");
		// A request that reports an error is replaced by a new one for the same URL, and polling
		// goes on.
		while (!www.isDone){
			yield return null;
			if(www.error != null){
				www = new WWW(LoadUtils.configUrl + "config_h5.json");
			}
		}
		
		if(string.IsNullOrEmpty(www.text)){
			Debug.LogError("config.json text is null");
			yield break;
		}

		configJson = JsonMapper.ToObject(www.text);
		
		foreach(string key in configJson.Keys){
			if(configJson[key].IsObject && !configMap.ContainsKey(key)){
				ConfigJson json = new ConfigJson();
				json.name = key;
				// Element 0 is a path prefix joined to the key and element 1 is the version, so
				// prefix "res/" with key "ui" gives path "res/ui"; a key already in configMap is
				// skipped.
				json.path = (string)configJson[key][0]+key;
				json.version = (string)configJson[key][1];
				configMap.Add(key, json);
			}
		}

		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ConfigLoaded));
		
		yield return null;
	}
	
	public static string getAssetFullPath(string key)
	{
		if(configMap.ContainsKey(key)){
			return configMap[key].path;
		}
		return key;
	}
	
	public static int getAssetVersion(string key)
	{
		if(configMap.ContainsKey(key)){
			return Convert.ToInt32( configMap[key].version);
		}
		
		return 0;
	}
}
