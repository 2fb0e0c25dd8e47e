/*
 * Plain holder of the text pieces that GenCs turns into source (name, typeName, author, relation
 * and parentName), plus an optional Type.
 */
using System;

public class GenParam {
	/// <summary>
	/// GenCs uses this two ways: as a "parent." prefix in getCallField and as a " : ..." suffix in
	/// getMethod.
	/// </summary>
	public string parentName;
	/// <summary>
	/// getField and getMethod write this first, as a modifier; GenProtocol passes "public" here.
	/// </summary>
	public string author;
	public string relation;
	public string name;
	public string typeName;
	public Type type;
	
	public GenParam(){
		// String fields default to empty rather than null, because GenCs calls Equals, Contains
		// and CompareTo on typeName and tests the others with IsNullOrEmpty.
		this.typeName = string.Empty;
		this.name = string.Empty;
		this.author = string.Empty;
		this.relation = string.Empty;
		this.parentName = string.Empty;
	}
	/// <summary>
	/// Copies the five strings but leaves type null; getFields uses this to start a merged group.
	/// </summary>
	public GenParam(GenParam autoParam){
		this.author = autoParam.author;
		this.relation = autoParam.relation;
		this.name = autoParam.name;
		this.typeName = autoParam.typeName;
		this.parentName = autoParam.parentName;
	}
	public GenParam(string name){
		this.name = name;
		this.typeName = string.Empty;
		this.author = string.Empty;
		this.relation = string.Empty;
		this.parentName = string.Empty;
	}
	public GenParam(string typeName, string name){
		this.typeName = typeName;
		this.name = name;
		this.author = string.Empty;
		this.relation = string.Empty;
		this.parentName = string.Empty;
	}
	public GenParam(string typeName, string name, string author){
		this.typeName = typeName;
		this.name = name;
		this.author = author;
		this.relation = string.Empty;
		this.parentName = string.Empty;
	}
	public GenParam(string typeName, string name, string author, string relation, string parentName){
		this.typeName = typeName;
		this.name = name;
		this.author = author;
		this.relation = relation;
		this.parentName = parentName;
	}
	public GenParam(Type type, string name){
		this.type = type;
		// Type-based constructors derive typeName through GenUtils.getTypeName, so built-in types
		// get their C# keyword; for example, typeof(int) gives "int".
		this.typeName = GenUtils.getTypeName(type);
		this.name = name;
		this.author = string.Empty;
		this.relation = string.Empty;
		this.parentName = string.Empty;
	}
	public GenParam(Type type, string name, string author){
		this.type = type;
		this.typeName = GenUtils.getTypeName(type);
		this.name = name;
		this.author = author;
		this.relation = string.Empty;
		this.parentName = string.Empty;
	}
	public GenParam(Type type, string name, string author, string relation){		
		this.type = type;
		this.typeName = GenUtils.getTypeName(type);
		this.name = name;
		this.author = author;
		this.relation = relation;
		this.parentName = string.Empty;
	}
	public GenParam(Type type, string name, string author, string relation, string parentName){
		this.type = type;
		this.typeName = GenUtils.getTypeName(type);
		this.name = name;
		this.author = author;
		this.relation = relation;
		this.parentName = parentName;
	}
}
