/*
 * Generates one request-wrapper class per request type when its object wakes. It reflects over
 * protocol.Request's properties and takes a base name from each one whose type name contains
 * "Request". For each name it fills the shared fields in init, then writes a class deriving from
 * BaseRqst whose constructor copies its arguments into a new request. getClass and its helpers
 * only read those fields, so init must run first for each name.
 */
using UnityEngine;
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using protocol;

public class GenProtocol : MonoBehaviour
{
	private string rqstName;
	private string className;
	private string requestName;
	
	private List<GenParam> autoParams;
	
	private bool containList = false;

	void Awake ()
	{
		autoAllRqstClass();
	}
	
	public void autoAllRqstClass(){
		Type type = typeof(Request);
		PropertyInfo[] propertys = type.GetProperties();
		foreach(PropertyInfo p in propertys){
			Type requesttype = p.PropertyType;
			rqstName = requesttype.Name.Replace("protocol.",string.Empty);
			if(!rqstName.Contains("Request")){
				continue;
			}
			// Drops the last seven characters, the length of "Request". ArrowDrawRequest becomes
			// ArrowDraw, which gives class ArrowDrawRqst and base(MSG.ArrowDraw).
			rqstName = rqstName.Substring(0,rqstName.Length - 7);
			autoClass();
		}
		Debug.LogError("auto protocol success!");
	}
	
	public void autoClass() {
		if(string.IsNullOrEmpty(rqstName)){
			return;
		}
		init();
		writeFile(GenCs.scriptPath + "Protocol/",className,getClass());
		Debug.Log(string.Format("auto protocol {0} success!", rqstName));
	}
	
	private void writeFile(string path, string fileName, string datas){
		//写入文件
		FileStream fs = new FileStream(path + fileName + ".cs",FileMode.Create);
		byte[] data = Encoding.Default.GetBytes(datas);
		fs.Write(data, 0, data.Length);
		fs.Flush();
		fs.Close();
	}
	
	private string getClass() {
		string str = string.Empty;
		str += GenCs.getUsing("System");
		str += GenCs.getUsing("protocol");
		str += containList ? GenCs.getUsing("System.Collections.Generic") : string.Empty;
		str += GenCs.getNextLine();
		
		str += GenCs.getClass(className,"BaseRqst",string.Empty,string.Empty,getMethod());
		return str;
	}
	
	private string getMethod() {
		string str = string.Empty;
		// An empty typeName makes this a constructor, and the parentName slot carries the base
		// call.
		str += GenCs.getMethod(new GenParam(string.Empty, className, "public", string.Empty, string.Format("base(MSG.{0})",rqstName)), autoParams, getMethodContent());
		
		str += GenCs.getNextLine();
		
		return str;
	}
	
	private string getMethodContent() {
		string str = string.Empty;
		// With no properties, the constructor body stays empty. Otherwise it assigns request a new
		// Request and builds the typed request. It then copies each argument onto that request,
		// using AddRange for lists, and stores it on request's field with the lower-cased name.
		if(autoParams.Count > 0){
			string requestVal = GenUtils.getLowerName(requestName);
			
			str += GenCs.getCallField(new GenParam("request"),new GenParam("new Request()"));
			str += GenCs.getCallField(new GenParam(string.Format("{0} {1}",requestName,requestVal)),new GenParam(string.Format("new {0}()",requestName)));
			foreach(var autoParam in autoParams){
				if(autoParam.typeName.Contains("List")){
					str += GenCs.getCallMethod(new GenParam(requestVal, string.Format("{0}.AddRange",autoParam.name)), new List<GenParam>(){new GenParam(autoParam.name)});
				}else{
					str += GenCs.getCallField(new GenParam(string.Format("{0}.{1}",requestVal, autoParam.name)),new GenParam(autoParam.name));
				}
			}
			str += GenCs.getCallField(new GenParam(string.Format("request.{0}",requestVal)),new GenParam(requestVal));
		}
		
		return str;
	}
	
	private void init() {
		containList = false;
		className = string.Format("{0}Rqst",rqstName);
		requestName = string.Format("{0}Request",rqstName);
		// Type.GetType with a namespace-qualified name searches only the calling assembly and the
		// core library. When it finds nothing, an error is logged and the class is written with no
		// parameters.
		Type type = Type.GetType(string.Format("protocol.{0}",requestName));
		autoParams = new List<GenParam>();
		if(type == null)
		{
			Debug.LogError(string.Format("error {0} ",requestName));
			return;
		}
		PropertyInfo[] propertys = type.GetProperties();
		foreach(PropertyInfo p in propertys){
			string propertyName = p.Name;
			Type requesttype = p.PropertyType;
			string typeName = requesttype.Name;
			
			// Non-array IList properties become List<T> parameters and turn on the
			// System.Collections.Generic using; all other properties keep their reflected type.
			if(typeof(IList).IsAssignableFrom(requesttype) && !requesttype.IsArray){
				Type[] methodArgs = requesttype.GetGenericArguments();
				typeName = string.Format("List<{0}>",GenUtils.getTypeName(methodArgs[0]));
				containList = true;
				autoParams.Add(new GenParam(typeName,propertyName));
			}else{
				autoParams.Add(new GenParam(requesttype,propertyName));
			}
		}
	}
}
