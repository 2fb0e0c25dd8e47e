/*
 * Small helpers for the generators: C# keyword names for common types, first-letter case changes,
 * default class names and writing .cs files.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System;

public class GenUtils
{
	/// <summary>
	/// Types not listed fall back to Type.Name, such as "Int16" or a generic's "List`1", which is
	/// why GenProtocol builds List&lt;T&gt; names itself.
	/// </summary>
	public static Dictionary<Type, string> type2TypeName = new Dictionary<System.Type, string>
		{
			{ typeof(string), "string" },
			{ typeof(void), "void" },
			{ typeof(bool), "bool" },
			{ typeof(int), "int" },
			{ typeof(object), "object" },
			{ typeof(float), "float" },
			{ typeof(long), "long" },
		};
	public static void writeFile(string path, string fileName, string datas){
		//写入文件
		FileStream fs = new FileStream(path + fileName + ".cs",FileMode.Create);
		byte[] data = Encoding.Default.GetBytes(datas);
		fs.Write(data, 0, data.Length);
		fs.Flush();
		fs.Close();
	}
	
	public static string getDefaultName(string className, string defaultName) {
		if(String.IsNullOrEmpty (className) || className.Equals ("default")) {
			// A null, empty or "default" className gives the capitalised defaultName.
			return getUpperName(defaultName);
		}
		return className;
	}
	
	public static string getUpperName(string name) {
		char[] chars = name.ToCharArray();
		// An empty name has no first character, so this throws.
		chars[0] = char.ToUpper(chars[0]);
		
		
		return new string(chars);
	}
	public static string getLowerName(string name) {
		char[] chars = name.ToCharArray();
		chars[0] = char.ToLower(chars[0]);
		
		
		return new string(chars);
	}
	
	public static string getTypeName(Type type) {
		string typeName = type.Name;
		if(type2TypeName.ContainsKey(type)){
			typeName = type2TypeName[type];
		}
		return typeName;
	}
}
