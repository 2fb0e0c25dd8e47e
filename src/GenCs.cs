/*
 * Static helpers that build pieces of C# source text for code generators. Each returns a string
 * fragment indented with four-space units and line breaks of "\n". Callers nest fragments by
 * passing one result as another's content, as GenProtocol does with getCallField inside getMethod
 * inside getClass. Names, types and modifiers come from GenParam fields.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GenCs 
{
	public static string defaultPath = "/Users/devuser/Projects/auto/";
	/// <summary>
	/// Computed once, when the class is first used, from Application.dataPath; GenProtocol writes
	/// under its Protocol/ folder.
	/// </summary>
	public static string scriptPath = Application.dataPath + "/Scripts/"; 
	public static string autoPath = "Assets/auto/";
	public static string autoEditorPath = autoPath + "Editor/";
	public static string autoColorPath = autoPath + "autoColor.prefab";
	
	/// <summary>
	/// Emits "if (condition)" and a braced block. Content follows the opening brace directly with
	/// no line break added, so any line break before the body must come from content.
	/// </summary>
	public static string getCallIf(string condition, string content = null){
		string str = string.Empty;
		// 判断
		str += getSpace();
		str += getSpace();
		str += "if ";
		
		str += getBracket(GenBracketEnum.leftSmall);
		str += condition;
		str += getBracket(GenBracketEnum.rightSmall);
		str += getNextLine();
		
		str += getSpace();
		str += getSpace();
		
		str += getBracket(GenBracketEnum.leftLarge);
		
		str += content;
		
		str += getSpace();
		str += getSpace();
		str += getBracket(GenBracketEnum.rightLarge);
		
		str += getNextLine();
		return str;
	}
	
	/// <summary>
	/// Unlike getCallIf, a newline follows the opening brace here, so content starts on its own
	/// line.
	/// </summary>
	public static string getCallSwitch(string condition, string content = null){
		string str = string.Empty;
		
		// 判断
		str += getSpace();
		str += getSpace();
		str += "switch ";
		
		str += getBracket(GenBracketEnum.leftSmall);
		str += condition;
		str += getBracket(GenBracketEnum.rightSmall);
		str += getNextLine();
		
		str += getSpace();
		str += getSpace();
		
		str += getBracket(GenBracketEnum.leftLarge);
		str += getNextLine();
		
		str += content;
		
		str += getSpace();
		str += getSpace();
		str += getBracket(GenBracketEnum.rightLarge);
		str += getNextLine();
		return str;
	}
	
	/// <summary>
	/// Each case ends with break; content sits at three indent units, one deeper than the case
	/// label.
	/// </summary>
	public static string getSwitchCase(string condition, string content = null){
		string str = string.Empty;
		str += getSpace();
		str += getSpace();
		
		str += string.Format("case {0}:",condition);
		str += getNextLine();
		
		str += getSpace();
		str += getSpace();
		str += getSpace();
		
		str += content;
		str += getNextLine();
		
		str += getSpace();
		str += getSpace();
		str += getSpace();
		
		str += "break;";
		str += getNextLine();
		return str;
	}
	public static string getSwitchDefault(string content = null){
		string str = string.Empty;
		str += getSpace();
		str += getSpace();
		
		str += "default:";
		str += getNextLine();
		
		// A null or empty body emits only the break.
		if(!string.IsNullOrEmpty(content)){
			str += getSpace();
			str += getSpace();
			str += getSpace();
			str += content;
			str += getNextLine();
		}
		str += getSpace();
		str += getSpace();
		str += getSpace();
		
		str += "break;";
		str += getNextLine();
		
		return str;
	}
	
	public static string getCallFor(List<GenParam> list = null, string content = null) {
		string str = string.Empty;
		// 判断
		str += getSpace();
		str += getSpace();
		str += "for ";
		
		str += getBracket(GenBracketEnum.leftSmall);
		// The first three entries fill the initializer, condition and iterator slots, and a
		// missing entry becomes a space. A two-entry list named "int i = 0" and "i < n" yields
		// "for (int i = 0;i < n; )".
		str += (list != null && list.Count > 0) ? list[0].name : " ";
		str += ";";
		str += (list != null && list.Count > 1) ? list[1].name : " ";
		str += ";";
		str += (list != null && list.Count > 2) ? list[2].name : " ";
		str += getBracket(GenBracketEnum.rightSmall);
		str += getNextLine();
		
		str += getSpace();
		str += getSpace();
		
		str += getBracket(GenBracketEnum.leftLarge);
		str += getNextLine();
		
		str += getSpace();
		str += content;
		
		str += getSpace();
		str += getSpace();
		str += getBracket(GenBracketEnum.rightLarge);
		
		str += getNextLine();
		return str;
	}
	
	public static string getCallMethod(GenParam callMethod, List<GenParam> callMethodParams = null) {
		string str = string.Empty;
		str += getSpace();
		str += getSpace();
		// typeName serves here as a receiver prefix, not a type. GenParam("req", "ids.AddRange")
		// with a parameter named ids gives "req.ids.AddRange(ids);".
		str += string.IsNullOrEmpty(callMethod.typeName)? string.Empty : string.Format("{0}.",callMethod.typeName);
		str += string.Format("{0}(",callMethod.name);
		
		if(callMethodParams != null){
			for(int i=0;i<callMethodParams.Count;i++){
				var param = callMethodParams[i];
				str += param.name;
				if(i<callMethodParams.Count-1){
					str += ", ";
				}
			}
		}
		
		str += ");\n";
		return str;
	}
	
	public static string getCallField(GenParam field, GenParam fieldValue){
		string str = string.Empty;
		str += getSpace();
		str += getSpace();
		// Produces "[typeName ][parentName.]name = value;". GenProtocol puts "Type var" into name
		// itself, which turns the line into a declaration with an initializer.
		str += string.IsNullOrEmpty(field.typeName)? string.Empty : string.Format("{0} ",field.typeName);
		str += string.IsNullOrEmpty(field.parentName)? string.Empty : string.Format("{0}.",field.parentName);
		str += string.Format("{0} = {1};\n",field.name, fieldValue.name);
		
		return str;
	}
	
	public static string getReturn(){
		string str = string.Empty;
		str += getSpace();
		str += getSpace();
		str += "return;\n";
		return str;
	}
	
	public static string getFields(List<GenParam> fields){
		// 排序
		fields.Sort((GenParam a, GenParam b) => {
			if(!a.typeName.Equals(b.typeName)){
				return b.typeName.CompareTo(a.typeName);
			}
			return 0;
		});
		// 切割
		string str = string.Empty;
		GenParam fieldList = new GenParam();
		for(int i=0; i<fields.Count;i++){
			GenParam field = fields[i];
			// Runs of equal typeName merge into one declaration: int a, string b, int c becomes
			// "string b;" and then one int line listing a and c. The starting GenParam has an
			// empty name, so the first type change emits nothing. The last field always flushes
			// the pending group, and an empty list returns an empty string.
			if (!fieldList.typeName.Equals (field.typeName)) {
				if(!string.IsNullOrEmpty(fieldList.name)){
					str += getField (fieldList);
				}
				fieldList = new GenParam(field);
			} else {
				fieldList.name += string.Format(", {0}",field.name);
			}
			if(i == fields.Count-1){
				str += getField (fieldList);
			}
		}
		
		return str;
	}
	
	public static string getField(GenParam field){
		string str = string.Empty;
		str += getSpace();
		str += string.IsNullOrEmpty(field.author)? string.Empty : string.Format("{0} ",field.author);
		// Any type name containing "List" gets a "= new T();" initializer; author is written first
		// as the modifier.
		if(field.typeName.Contains("List")){
			str += string.Format("{0} {1} = new {2}();",field.typeName,field.name,field.typeName);
		}else{
			str += string.Format("{0} {1};", field.typeName, field.name);
		}
		
		str += getNextLine();
		return str;
	}
	
	public static string getMethod(GenParam method, List<GenParam> methodParams = null, string methodContent = "") {
		string str = string.Empty;
		str += getNextLine();
		
		str += getSpace();
		// author, relation and typeName are each written only when non-empty, so an empty typeName
		// produces a constructor. parentName becomes a " : ..." suffix, such as a base-constructor
		// call.
		str += string.IsNullOrEmpty(method.author)? string.Empty : string.Format("{0} ",method.author);
		str += string.IsNullOrEmpty(method.relation)? string.Empty : string.Format("{0} ",method.relation);
		str += string.IsNullOrEmpty(method.typeName)? string.Empty : string.Format("{0} ",method.typeName);
		str += method.name;
		str += "(";
		
		if(methodParams != null){
			for(int i=0;i<methodParams.Count;i++){
				var param = methodParams[i];
				str += string.Format("{0} {1}",param.typeName,param.name);
				if(i<methodParams.Count-1){
					str += ", ";
				}
			}
		}
		
		str += ")";
		str += string.IsNullOrEmpty(method.parentName)? string.Empty : string.Format(" : {0}",method.parentName);
		str += "\n";
		
		// The body braces are fixed at one indent unit, and methodContent goes between them
		// unchanged.
		str += "    {\n";
		str += methodContent;
		str += "    }\n";
		return str;
	}
	
	public static string getUsing(string usingName){
		string str = String.Empty;
		str += string.Format("using {0};",usingName);
		str += getNextLine();
		return str;
	}
	
	/// <summary>
	/// stateEnum, field and method are concatenated raw inside the braces, in that order.
	/// </summary>
	public static string getClass(string className,string parentClassName = "", string stateEnum = "", string field = "", string method = ""){
		string str = string.Empty;
		str += string.Format("public class {0}",className);
		str += string.IsNullOrEmpty(parentClassName)? string.Empty : string.Format(" : {0}",parentClassName);
		str += getNextLine();
		
		str += getBracket(GenBracketEnum.leftLarge);
		str += getNextLine();
		
		str += stateEnum;
		str += field;
		str += method;
		
		str += getBracket(GenBracketEnum.rightLarge);
		str += getNextLine();
		return str;
	}
	
	public static string getSpace(){
		return "    ";
	}
	
	public static string getNextLine(){
		return "\n";
	}
	
	public static string getBracket(GenBracketEnum bracketEnum){
		string str = string.Empty;
		switch (bracketEnum) {
			case GenBracketEnum.leftLarge:
				str = "{";
				break;
			case GenBracketEnum.rightLarge:
				str = "}";
				break;
			case GenBracketEnum.leftMiddle:
				str = "[";
				break;
			case GenBracketEnum.rightMiddle:
				str = "]";
				break;
			case GenBracketEnum.leftSmall:
				str = "(";
				break;
			case GenBracketEnum.rightSmall:
				str = ")";
				break;
			// Values not listed yield an empty string.
			default:
				break;
		}
		return str;
	}
	
	public static string getAttribute(string attrName, string attrValue){
		string str = getSpace();
		// attrValue is quoted but not escaped.
		str += string.Format("[{0}(\"{1}\")]",attrName,attrValue);
		str += getNextLine();
		return str;
	}
}
