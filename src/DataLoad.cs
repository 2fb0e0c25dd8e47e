/*
 * Reads the packed data.tbl stream once, records where each named table starts, and later decodes
 * single tables into static fields found by reflection. load must finish before any read method,
 * because they all seek the shared allDataBytes stream through FilePosMap; each read waits for the
 * end of the frame before decoding. The target field name is the value type's name with "Vo"
 * replaced, so a type HeroVo is stored into HeroMap, or into HeroDetailMap for readDropMapList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using LitJson;
using UnityEngine;

public class DataLoad
{
	private static Dictionary<string , int> FilePosMap = new Dictionary<string, int>(); 
	private static ByteArray allDataBytes;
	
	public static IEnumerator load()
	{
		WWW www = null;
		www = AssetBundleManager.loadStream( "data.tbl");
		while(!www.isDone){
			yield return null;
			if(www.error != null){
				www = AssetBundleManager.loadStream( "data.tbl");
			}
		}
		
		allDataBytes = new ByteArray(www.bytes);
		if(allDataBytes.stream.Length<=0){
			Debug.LogError("error");
			yield break;
		}
		// Each record has a 64-byte header that starts with the body length and the table name,
		// and the loop stops once 64 bytes or fewer remain. For a record at 0 with length 100, the
		// map stores 60 and the next record starts at 164.
		while(allDataBytes.stream.Length - allDataBytes.stream.Position >64)
		{
			int curFilePos = (int)allDataBytes.stream.Position;
			int voBytesLen = allDataBytes.readInt();
			string voName = allDataBytes.readString();
			allDataBytes.stream.Position = curFilePos+64;
			// Readers start 4 bytes before the body, and a repeated name keeps the later position.
			FilePosMap[voName] = curFilePos + 60;
			allDataBytes.stream.Position += voBytesLen;
		}

		yield return null;
	}
	
	public static IEnumerator readMap<Tkey,Tvalue>(Type type)
	{
		string voName = typeof(Tvalue).Name;
		yield return new WaitForEndOfFrame();
		Debug.Log(voName);
		allDataBytes.stream.Position = FilePosMap[voName];
		type.GetField(voName.Replace("Vo", "Map")).SetValue(null, allDataBytes.readMap<Tkey,Tvalue>());
	}
	
	public static IEnumerator readMapList<Tkey,Tvalue>(Type type)where Tvalue: new()
	{
		string voName = typeof(Tvalue).Name;
		yield return new WaitForEndOfFrame();
		allDataBytes.stream.Position = FilePosMap[voName];
		List<Tvalue> arr = allDataBytes.readArray<Tvalue>() ;
		Dictionary<Tkey,IList<Tvalue>> map = new Dictionary<Tkey, IList<Tvalue>>();
		FieldInfo IdField = typeof(Tvalue).GetField("Id");
		foreach(Tvalue value in arr)
		{
			// The cast unboxes, so Tkey must match the Id field's type exactly; rows that share an
			// Id stay together in file order.
			Tkey key = (Tkey )IdField.GetValue(value);
			if(!map.ContainsKey(key))
				map[key] = new List<Tvalue>() ;
			map[key].Add(value);
		}
		type.GetField(voName.Replace("Vo", "Map")).SetValue(null, map);
	}
	
	public static IEnumerator readBuffMapList<Tkey, Tvalue>(Type type) where Tvalue : new() {
		string voName = typeof(Tvalue).Name;
		yield return new WaitForEndOfFrame();
		allDataBytes.stream.Position = FilePosMap[voName];
		List<Tvalue> arr = allDataBytes.readArray<Tvalue>();
		Dictionary<Tkey, Dictionary<Tkey, Tvalue>> GroupMap = new Dictionary<Tkey, Dictionary<Tkey, Tvalue>>();
		FieldInfo GroupField  = typeof(Tvalue).GetField("BuffType");
		FieldInfo IdField = typeof(Tvalue).GetField("Id");
		foreach(Tvalue value in arr)
		{
			Tkey group=(Tkey)GroupField.GetValue(value);
			if(!GroupMap.ContainsKey(group))
			{
				GroupMap[group] = new Dictionary<Tkey, Tvalue>();
			}
			Tkey key = (Tkey)IdField.GetValue(value);
			// BuffType and Id are both cast to Tkey, and a repeated BuffType and Id pair keeps the
			// later row.
			GroupMap[group][key] = value;
		}
		type.GetField(voName.Replace("Vo", "Map")).SetValue(null, GroupMap);
	}
	
	public static IEnumerator readDropMapList<Tkey, Tvalue>(Type type) where Tvalue : new() {
		string voName = typeof(Tvalue).Name;
		yield return new WaitForEndOfFrame();
		allDataBytes.stream.Position = FilePosMap[voName];
		List<Tvalue> arr = allDataBytes.readArray<Tvalue>();
		Dictionary<Tkey, Dictionary<Tkey, Tvalue>> GroupMap = new Dictionary<Tkey, Dictionary<Tkey, Tvalue>>();
		FieldInfo GroupField  = typeof(Tvalue).GetField("Type");
		FieldInfo IdField = typeof(Tvalue).GetField("Id");
		foreach(Tvalue value in arr)
		{
			Tkey group=(Tkey)GroupField.GetValue(value);
			if(!GroupMap.ContainsKey(group))
			{
				GroupMap[group] = new Dictionary<Tkey, Tvalue>();
			}
			Tkey key = (Tkey)IdField.GetValue(value);
			GroupMap[group][key] = value;
		}
		type.GetField(voName.Replace("Vo", "DetailMap")).SetValue(null, GroupMap);
	}
	
}
