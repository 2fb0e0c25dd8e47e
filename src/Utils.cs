/*
 * Static helpers shared across the game. They bind fields of UI scripts to child objects by name,
 * dump objects and protobuf messages to text through reflection, and parse colours, numbers and
 * times. They also deep-copy objects, search transform trees, and build percentage lines for drop,
 * gift, lottery and crystal tables. The probability helpers read BaseData tables and
 * Proxy.userProxy item names. Each of them first totals weights and then divides every entry by
 * its total. No method keeps state between calls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Reflection;
using protocol;
using System.ComponentModel;
using ProtoBuf;
using System.Globalization;

/**
 * @class Utils
 * @brief 工具类
 */ 
public class Utils
{
   public static float scale = 5;
    /**
    * @brief 比较类型
    */ 
    public static Dictionary<string, COMPARE_ENUM> COMPARE_MAP = new Dictionary<string, COMPARE_ENUM>() {
        {"=",COMPARE_ENUM.COMPARE_EQUAL},
        {">=",COMPARE_ENUM.COMPARE_EQUAL_OR_BIG},
        {">",COMPARE_ENUM.COMPARE_BIG},
        {"<=",COMPARE_ENUM.COMPARE_EQUAL_OR_LESS},
        {"<",COMPARE_ENUM.COMPARE_LESS}
    };

    /// <summary>
    /// COMPARE_TRUE passes for any a and b. A mode that no case handles returns false, so
    /// compare(3, 5, mode) is true only for EQUAL_OR_LESS, LESS and TRUE.
    /// </summary>
    public static bool compare(int a, int b, COMPARE_ENUM mode)
    {
        switch(mode)
        {
            case (COMPARE_ENUM.COMPARE_TRUE):
                return true;
            case (COMPARE_ENUM.COMPARE_EQUAL):
                return a == b;
            case (COMPARE_ENUM.COMPARE_EQUAL_OR_BIG):
                return a >= b;
            case (COMPARE_ENUM.COMPARE_EQUAL_OR_LESS):
                return a <= b;
            case (COMPARE_ENUM.COMPARE_BIG):
                return a > b;
            case (COMPARE_ENUM.COMPARE_LESS):
                return a < b;
            default:
                return false;
        }
    }

    //把指定object中的脚本取出并添加到目标object
    public static void addUIItemComponent(UnityEngine.MonoBehaviour cantainer, string[] itemNames, string path = "")
    {
        // A non-empty path gains a trailing slash, so path "root" and name "icon" search for
        // "root/icon", while an empty path searches directly under the container.
        if (path != string.Empty)
        {
            path += "/";
        }
        foreach(string name in itemNames)
        {
            // The child name is also the field name, so each entry must name a public field of the
            // container's runtime type.
            System.Reflection.FieldInfo field = cantainer.GetType().GetField(name);
            Transform item = cantainer.transform.Find(path+name);
            if (item == null)
            {
                continue;
            }
            // An existing component of the field's type is reused; one is added only when the
            // child lacks it, so a second call adds nothing new.
            UnityEngine.Component comp = item.GetComponent(field.FieldType);
            if (comp == null)
            {
                comp = item.gameObject.AddComponent(field.FieldType);
            }
            field.SetValue(cantainer, comp);
        }
    }

    /// <summary>
    /// Same lookup as addUIItemComponent, but it never adds components: a child without the wanted
    /// component sets the field to null, and a missing child leaves the field as it was.
    /// </summary>
    public static void setUiItemWithSameName(UnityEngine.MonoBehaviour cantainer, string[] itemNames, string path = "")
    {
        if (path != string.Empty)
        {
            path += "/";
        }
        foreach(string name in itemNames)
        {
            System.Reflection.FieldInfo field = cantainer.GetType().GetField(name);
            Transform item = cantainer.transform.Find(path + name);

            if (item == null)
            {
                continue;
            }
            // GameObject is not a component, so GetComponent cannot return it and it needs its own
            // case; Transform fields take the found transform directly.
            if(field.FieldType == typeof(GameObject))
            {
                field.SetValue(cantainer, item.gameObject);
            }
            else if(field.FieldType == typeof(Transform))
            {
                field.SetValue(cantainer, item);
            }
            else
            {
                field.SetValue(cantainer, item.GetComponent(field.FieldType));
            }
        }
    }

    /// <summary>
    /// The same bindings, for callers that name the container's type.
    /// </summary>
    public static void addUIItemComponent<T>(T cantainer, string[] itemNames, string path = "") where T : UnityEngine.MonoBehaviour
    {
        addUIItemComponent((UnityEngine.MonoBehaviour)cantainer, itemNames, path);
    }

    /// <summary>
    /// Casts to MonoBehaviour and forwards, so both overloads bind exactly alike.
    /// </summary>
    public static void setUiItemWithSameName<T>(T cantainer, string[] itemNames, string path = "") where T : UnityEngine.MonoBehaviour
    {
        setUiItemWithSameName((UnityEngine.MonoBehaviour)cantainer, itemNames, path);
    }

    /**
	 * @brief 替换材质
	 */
	public static void resetShaders(Transform item)
	{
		// Outside the editor this returns at once and changes nothing.
		if(!Application.isEditor)
			return;

		if (item == null)
			return;
		//--MeshRenderers
		Renderer[] renderers = item.GetComponentsInChildren<Renderer>(true);
		// The true argument includes inactive children. sharedMaterials are the material assets
		// themselves, so the swapped shader applies to every object using them.
		foreach (Renderer ren in renderers) {
			foreach (Material mat in ren.sharedMaterials) 
			{
				// Each shader is replaced by the one Shader.Find returns for the same name;
				// materials or shaders that are null are skipped.
				if (mat != null && mat.shader != null)
					mat.shader = Shader.Find (mat.shader.name);
			}
		}
		//--Project
		Projector[] proj = item.GetComponentsInChildren<Projector>(true);
		// Projectors get the same by-name shader swap, skipping any without a material or shader.
		foreach (Projector pro in proj) {
			if(pro.material == null || pro.material.shader == null) continue;

			pro.material.shader = Shader.Find(pro.material.shader.name);
		}
	}

    public static void printClass(object obj)
    {
        // The dump is logged at error level.
        Debug.LogError(getClassPrintData (obj));
    }

    public static string getClassPrintData(object obj)
    {
        string data = string.Empty;
        System.Type objType = obj.GetType();
        // Type.GetFields and GetProperties with no flags return public members only, so private
        // state never appears in the dump. For example, public int hp = 5 and string name = "a"
        // give "hp:5  name:a  ".
        FieldInfo[] fields =  objType.GetFields();
        foreach (FieldInfo fi in fields)
        {
            string fName = fi.Name;
            object fValue = fi.GetValue(obj);
            System.Type fType = fi.FieldType;
            data += getClassContentPrintData(fName,fValue,fType);
        }

        PropertyInfo[] pFields = objType.GetProperties();
        foreach (PropertyInfo pInfo in pFields)
        {
            string fName = pInfo.Name;
            object fValue = pInfo.GetValue(obj,null);
            System.Type fType = pInfo.PropertyType;
            data += getClassContentPrintData(fName, fValue, fType);
        }
        return data;
    }

    public static string getClassContentPrintData(string contentName,object contentValue,System.Type contentType)
    {
        string data = string.Empty;
        // Null members produce no text at all, not even their name.
        if(contentValue == null)
        {
            return data;
        }
        data += string.Format("{0}:", contentName);
        // List elements are concatenated with no separator between them, inside angle brackets.
        if (typeof(IList).IsAssignableFrom(contentType))
        {
            data += "<";
            // Elements that are IExtensible print as messages; any other element prints as its
            // string form.
            foreach (object v in contentValue as IList)
            {
                data += v is IExtensible ? getProtoMessageData(v as IExtensible) : string.Format("{0}", v);
            }
            data += ">";
        }
        else if(!isSimpleType(contentType) && !contentValue.GetType().IsValueType)
        {
            // A reference-typed, non-string member is dumped recursively inside angle brackets.
            // The declared type decides "simple", but the runtime type decides value-ness, so an
            // object field holding an int prints as a plain value.
            data += "<";
            data += getClassPrintData(contentValue);
            data += ">";
        }
        else
        {
            data += string.Format("{0}",contentValue);
        }
        // Every member ends with two spaces, which separate entries in the dump.
        return data += "  ";
    }

    /// <summary>
    /// Only primitives and string count as simple here.
    /// </summary>
    public static bool isSimpleType(System.Type type)
    {
        // Enums, decimal and other structs are not primitive, so they are not simple types
        // here.
        return type.IsPrimitive || type == typeof(string);
    }

    public static string getProtoMessageData(IExtensible msg)
    {
        string data = string.Empty;
        if (msg == null)
        {
            return data;
        }
        System.Type msgType = msg.GetType();
        PropertyInfo[] pFields = msgType.GetProperties();
        foreach (PropertyInfo pInfo in pFields)
        {
            string fName = pInfo.Name;
            object fValue = pInfo.GetValue(msg, null);
            System.Type fType = pInfo.PropertyType;
            // The DefaultValueAttribute is read through TypeDescriptor for the same property name.
            // It is used to hide fields that still hold their declared default.
            AttributeCollection attrColl = TypeDescriptor.GetProperties(msg)[fName].Attributes;
            DefaultValueAttribute attr = attrColl[typeof(DefaultValueAttribute)] as DefaultValueAttribute;
            if (fValue != null)
            {
                // A property prints only when it is non-null and differs from its declared
                // default, or has no default at all, so unset optional fields drop out.
                if(attr == null || !fValue.Equals(attr.Value))
                {
                    if (typeof(IList).IsAssignableFrom(fType))
                    {
                        // Lists print on a new line as "name: [  { a } , { b }  ]". A comma goes
                        // between elements but not after the last, and message elements recurse.
                        data += "\n";
                        data += string.Format("{0}:", fName);
                        data += " [ ";
                        IList list = fValue as IList;
                        for (int i = 0; i < list.Count; i++)
                        {
                            object obj = list[i];

                            data += " { ";
                            if (typeof(IExtensible).IsAssignableFrom(obj.GetType()))
                            {
                                data += getProtoMessageData(obj as IExtensible);
                            }
                            else
                            {
                                data += string.Format("{0}", obj);
                            }
                            data += " } ";
                            if(i < list.Count - 1)
                            {
                                data += ",";    
                            }
                        }
                        data += " ] ";
                    }
                    else if(typeof(IExtensible).IsAssignableFrom(fType))
                    {
                        data += "\n";
                        data += string.Format("{0}:", fName);
                        data += " { ";
                        data += getProtoMessageData(fValue as IExtensible);
                        data += " } ";
                    }
                    else
                    {
                        data += string.Format("{0}:",fName);
                        data += string.Format("{0}",fValue);
                    }
                    // Two spaces follow every printed property, the same separator the class
                    // dumper uses.
                    data += "  ";
                }
            }
        }
        return data;
    }

    /**
	 * @brief 设置父物体
	 * @param go 子物体 parent 父物体
	 */
	public static void setParent(GameObject go, Transform parent)
	{
		// SetParent keeps the world pose by default; the three resets that follow then put the
		// child at the parent's origin with no rotation and unit scale.
		go.transform.SetParent ( parent );
		go.transform.localPosition = Vector3.zero;
		go.transform.localEulerAngles = Vector3.zero;
		go.transform.localScale = Vector3.one;
	}

	/**
	 * @brief 十六进制转换为颜色
	 * @param hex 十六进制
	 */
	public static Color hexToColor(string hex)
	{
		// Both prefixes are removed wherever they occur, so "#FF8000" and "0xFF8000" parse the
		// same.
		hex = hex.Replace ("0x", string.Empty);
		hex = hex.Replace("#", string.Empty);
		byte a = 255;
        
		// The string needs at least six hex digits after stripping. "FF8000" gives r 255, g 128, b
		// 0.
		byte r = byte.Parse(hex.Substring(0,2), System.Globalization.NumberStyles.HexNumber);
		byte g = byte.Parse(hex.Substring(2,2), System.Globalization.NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(4,2), System.Globalization.NumberStyles.HexNumber);
		// An optional seventh and eighth digit set alpha, so "FF000080" gives alpha 128; otherwise
		// alpha stays 255. The Color32 result converts to a 0 to 1 Color on return.
		if(hex.Length > 6)
			a = byte.Parse(hex.Substring(6,2), System.Globalization.NumberStyles.HexNumber);
		return new Color32(r,g,b,a);
	}

	/**
	 * @brief RGB转换为颜色
	 * @param r 红色 g 绿色 b 蓝色
	 */
	public static Color rgbToColor(int r, int g, int b)
	{
		// Inputs are 0 to 255 and alpha is 1, so (255, 128, 0) gives roughly (1, 0.502, 0).
		return new Color(r / 255f, g / 255f, b / 255f);
	}

	/**
	 * @brief 根据时间计算出登陆时间的距离现在多久时间
	 * @param loginTime 登录时间(s)
	 */
	public static string GetTheLoginTime(long loginTime)
	{
		// Every branch negates the span, so a past login is expected as a negative span. For a
		// span of -2.5 hours, -TotalDays is about 0.1 and -TotalHours 2.5, so the hours branch
		// prints 2.
		TimeSpan ts = Proxy.timeProxy.getTimeSpan(loginTime);
		if (-ts.TotalDays < 1)
		{
			if (-ts.TotalHours <= 1)
			{
                if(-ts.TotalMinutes <= 1)
                {
                    // Within the first minute the shown value is seconds plus one, so 30 seconds
                    // shows as 31.
                    return string.Format("{0}秒前", -ts.Seconds + 1);
                }
				return string.Format("{0}分钟前", -ts.Minutes);
			}
			return string.Format("{0}小时前", -ts.Hours);
		} else
		{
            // Fifteen days or more always shows 15. A span of -3 days 5 hours has -TotalDays about
            // 3.2 and shows 3.
            if(-ts.TotalDays >= 15)
            {
                return string.Format("{0}天前", 15);
            }
			return string.Format("{0}天前", -ts.Days);
		}
	}

    /// <summary>
    /// CallFunc is the callback type that callFuncAfterDelayTime invokes.
    /// </summary>
    public delegate void CallFunc();

    public delegate void CallFuncWithGameObjPararm(GameObject obj);

    /**
     * @brief 深度克隆， 必须要参数可序列化
    */
    public static T DeepCopyWithBinarySerialize<T>(T obj)
    {
        object result = null;
        // Every object in the graph must be serializable for BinaryFormatter, or Serialize throws.
        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(ms, obj);
            // Serialize leaves the stream at its end, so it is rewound before Deserialize reads it
            // back.
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            result = (T)formatter.Deserialize(ms);
            ms.Close();
        }
        return (T)result;
    }

    /**
     * @brief 深度克隆， 通过反射复制字段
    */
    public static T DeepCopyByReflection<T>(T obj)
    {
        //如果是字符串或值类型则直接返回
        if (obj is string || obj.GetType().IsValueType) return obj;

        // A one-dimensional array is cloned first, then each non-null element is replaced by its
        // own deep copy, so the copy shares no element objects with the source.
        Array source = obj as Array;
        if (source != null && source.Rank == 1)
        {
            Array arr = (Array)source.Clone();
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr.GetValue(i) != null) arr.SetValue(DeepCopyByReflection<object>(arr.GetValue(i)), i);
            }
            return (T)(object)arr;
        }

        // Needs a parameterless constructor; static fields are left as they are, and a reference
        // cycle recurses without end.
        object retval = Activator.CreateInstance(obj.GetType());
        // Public and non-public instance fields of the runtime type are copied, each through a
        // recursive call.
        FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        foreach (FieldInfo field in fields)
        {
            // A field whose copy throws is logged and left at the value the parameterless
            // constructor gave it.
            try
            {
                field.SetValue(retval, DeepCopyByReflection<object>(field.GetValue(obj)));
            }
            catch(Exception ex) { Debug.LogError(ex.Message); }
        }
        return (T)retval;
    }

	/**
	 * @brief 查找子节点
	 * @param trans 节点 goName 子节点名称
	 */
	public static Transform FindChild(Transform trans, string goName)
	{
		// A direct Find is tried first, then children are searched depth-first in index order. The
		// first match wins, and null comes back when no descendant has the name.
		Transform childTrans = trans.Find (goName);
		if (childTrans != null)
			return childTrans;
		Transform go = null;
		for(int i = 0; i < trans.childCount; i++)
		{
			childTrans = trans.GetChild(i);
			go = FindChild(childTrans, goName);
			if(go != null)
				return go;
		}
		return null;
	}

	/**
	 * @brief 查找子节点下的脚本包含查找的类型
	 * @param trans 节点 goName 子节点名称
	 */
	public static T FindChildByType<T>(Transform trans, string name)
	{
		Transform tran = Utils.FindChild (trans, name);
		if (tran) {
			// The check compares only the type's Name. A GameObject is returned itself, since
			// GetComponent cannot return it; any other T comes from GetComponent, and default(T)
			// is returned when the child is absent.
			if (typeof(T).Name == "GameObject") {
				object obj = null;
				obj = tran.gameObject;
				return (T)obj;
			}
			return tran.gameObject.GetComponent<T> ();
		}
		return default(T);
	}

	/// <summary>
	/// Every '[' and ']' is removed, so "[ff0000]Hi[-]" becomes "ff0000Hi-".
	/// </summary>
	public static string removeStrSpecailChar(string str)
	{
		string trusStr = str;
		trusStr = trusStr.Replace ("[", string.Empty);
		trusStr = trusStr.Replace ("]", string.Empty);
		return trusStr;
	}

	public static void jumpToURL(String url,String target = "")
	{
		// Only the empty string is skipped; any other url is handed to Application.OpenURL.
		if (url != string.Empty){
			Application.OpenURL(url);
		}
	}

	public static IEnumerator callFuncAfterDelayTime(float time, Utils.CallFunc callFunc = null)
	{
		// This is a coroutine, so it runs only when started with StartCoroutine. WaitForSeconds
		// counts scaled game time, and a null callback just ends after the wait.
		yield return new WaitForSeconds (time);
		if (callFunc != null)
			callFunc ();
	}

    /**
	 * @brief 获取概率字符串数组
	 */
    public static List<string> getDropProbabilityStrArr(int dropType)
    {
        List<string> list = new List <string>();

        // The first pass sums Chance per ChanceGroup over rows of this drop type; the second pass
        // divides each row by its own group's total.
        Dictionary<int, int> chanceDic = new Dictionary<int, int>();
        foreach (KeyValuePair<int, DropBaseVo> item in BaseData.DropBaseMap)
        {
            if (item.Value.Type == dropType)
            {
                if (!chanceDic.ContainsKey(item.Value.ChanceGroup))
                {
                    chanceDic.Add(item.Value.ChanceGroup, item.Value.Chance);
                }
                else
                {
                    chanceDic[item.Value.ChanceGroup] += item.Value.Chance;
                }
            }
        }

        foreach (KeyValuePair<int, DropBaseVo> item in BaseData.DropBaseMap)
        {
            if (item.Value.Type == dropType)
            {
                // The share is rounded up to four decimals. Chance 1 in a group totalling 3 gives
                // ceil(3333.33) = 3334, so 0.3334. Three such rows add to slightly over 100%.
                float gailv =  (float)(Mathf.Ceil(10000.0f * item.Value.Chance / chanceDic[item.Value.ChanceGroup]));

                gailv /= 10000.0f;
                // Each line is the item name, with "*N" when the minimum count exceeds 1, then the
                // share in P format, about 33.34% in the example above.
                list.Add(string.Format("{0}：{1:P}", Proxy.userProxy.getItemName ((ITEM_TYPE)item.Value.ItemType, item.Value.ItemId) + (item.Value.ItemNumMin > 1 ? "*" + item.Value.ItemNumMin : string.Empty), gailv));
            }
        }
        return list;
    }

    public static List<string> getGiftProbabilityStrArrByEventTaskId(List<int> EventTaskIdList)
    {
        List<string> list = new List<string>();

        for (int i = 0; i < EventTaskIdList.Count; i++)
        {
            // For each task id, the task's dsc text comes first, followed by lines for every gift
            // id listed in its GiftId.
            EventTaskBaseVo eventTaskBaseVo = BaseData.EventTaskBaseMap[EventTaskIdList[i]];
            if (eventTaskBaseVo != null)
            {
                list.Add(eventTaskBaseVo.dsc);

                // GiftId holds comma-separated integers, and each one must parse and exist in
                // GiftBaseMap.
                string[] giftIdArr = eventTaskBaseVo.GiftId.Split(',');
                for (int j = 0; j < giftIdArr.Length; j++)
                {
                    List<GiftBaseVo> giftBaseVoList = (List<GiftBaseVo>)BaseData.GiftBaseMap[int.Parse(giftIdArr[j])];
                    // Totals are kept per PrType and rebuilt for each gift id, so shares are
                    // relative within one gift's rows of the same PrType.
                    Dictionary<int, float> prDic = new Dictionary<int, float>();
                    foreach (GiftBaseVo item in giftBaseVoList)
                    {
                        if (!prDic.ContainsKey(item.PrType))
                        {
                            prDic.Add(item.PrType, item.Pr);
                        }
                        else
                        {
                            prDic[item.PrType] += item.Pr;
                        }
                    }

                    foreach (GiftBaseVo item in giftBaseVoList)
                    {
                        float gailv = (float)(Mathf.Ceil(10000.0f * item.Pr / prDic[item.PrType]));

                        gailv /= 10000.0f;
                        list.Add(string.Format("{0}：{1:P}", Proxy.userProxy.getItemName((ITEM_TYPE)item.ItemType, item.ItemId) + (item.ItemNum > 1 ? "*" + item.ItemNum : string.Empty) , gailv));
                    }
                }
            }
        }
        return list;
    }

    public static List<string> getGiftProbabilityStrArrByGiftId(int giftId)
    {
        List<string> list = new List<string>();
        List<GiftBaseVo> giftBaseVoList = (List<GiftBaseVo>)BaseData.GiftBaseMap[giftId];
        Dictionary<int, float> prDic = new Dictionary<int, float>();
        foreach (GiftBaseVo item in giftBaseVoList)
        {
            if (!prDic.ContainsKey(item.PrType))
            {
                prDic.Add(item.PrType, item.Pr);
            }
            else
            {
                prDic[item.PrType] += item.Pr;
            }
        }

        foreach (GiftBaseVo item in giftBaseVoList)
        {
            float gailv = (float)(Mathf.Ceil(10000.0f * item.Pr / prDic[item.PrType]));

            gailv /= 10000.0f;
            list.Add(string.Format("{0}：{1:P}", Proxy.userProxy.getItemName((ITEM_TYPE)item.ItemType, item.ItemId) + (item.ItemNum > 1 ? "*" + item.ItemNum : string.Empty), gailv));
        }

        return list;
    }

    public static List<string> getExclusiveLotteryProbabilityStrArr()
    {
        List<string> list = new List<string>();

        // One total spans the whole table, so every row's share is its Chance over the sum of all
        // Chances.
        int totalChance = 0;
        foreach (KeyValuePair<int, ExclusiveLotteryBaseVo> item in BaseData.ExclusiveLotteryBaseMap)
        {
            totalChance += item.Value.Chance;
        }

        foreach (KeyValuePair<int, ExclusiveLotteryBaseVo> item in BaseData.ExclusiveLotteryBaseMap)
        {
            // Same round-up to four decimals: Chance 25 of 400 gives 0.0625, shown as about 6.25%.
            float gailv = (float)(Mathf.Ceil(10000.0f * item.Value.Chance / totalChance));

            gailv /= 10000.0f;
            list.Add(string.Format("{0}：{1:P}", Proxy.userProxy.getItemName((ITEM_TYPE)item.Value.ItemType, item.Value.ItemId) + (item.Value.ItemNum > 1 ? "*" + item.Value.ItemNum : string.Empty), gailv));
        }

        return list;
    }

    public static List<string> getCrystalProbabilityStrArr()
    {
        List<string> list = new List<string>();

        // Weights here are Pr, summed over the whole crystal table.
        int totalPr = 0;
        foreach (KeyValuePair<int, CrystalBaseVo> item in BaseData.CrystalBaseMap)
        {
            totalPr += item.Value.Pr;
        }

        foreach (KeyValuePair<int, CrystalBaseVo> item in BaseData.CrystalBaseMap)
        {
            float gailv = (float)(Mathf.Ceil(10000.0f * item.Value.Pr / totalPr));

            gailv /= 10000.0f;
            list.Add(string.Format("{0}：{1:P}", Proxy.userProxy.getItemName((ITEM_TYPE)item.Value.Type, item.Value.TypeId) + (item.Value.Num > 1 ? "*" + item.Value.Num : string.Empty), gailv));
        }

        return list;
    }

    public static List<string> getNoPutBackLotteryProbabilityStrArr(List<int> idList)
    {
        List<string> list = new List<string>();

        // Only rows whose Id is in idList count toward the total and get a line, so shares are
        // renormalised over that subset. With ids for chances 2 and 6, the shares are 25% and 75%.
        int totalChance = 0;
        foreach (KeyValuePair<int, NoPutBackLotteryBaseVo> item in BaseData.NoPutBackLotteryBaseMap)
        {
            if (idList.Contains(item.Value.Id))
            {
                totalChance += item.Value.Chance;
            }
        }

        foreach (KeyValuePair<int, NoPutBackLotteryBaseVo> item in BaseData.NoPutBackLotteryBaseMap)
        {
            if (idList.Contains(item.Value.Id))
            {
                float gailv = (float)(Mathf.Ceil(10000.0f * item.Value.Chance / totalChance));

                gailv /= 10000.0f;
                list.Add(string.Format("{0}：{1:P}", Proxy.userProxy.getItemName((ITEM_TYPE)item.Value.ItemType, item.Value.ItemId) + (item.Value.ItemNum > 1 ? "*" + item.Value.ItemNum : string.Empty), gailv));
            }
        }

        return list;
    }

    public static float ConvertStrToFloat(string str)
    {
        float value = 0;
        // On failure this logs the string and returns 0; parsing follows the current culture.
        if (!float.TryParse(str, out value))
        {
            Debug.Log("ConvertStrToFloat error:" + str);
        }

        return value;
    }
	
	public static int ConvertStrToInt(string str)
    {
        int value = 0;
        // An empty string and the two listed strings return 0 without parsing or logging; any
        // other unparsable text logs and returns 0.
        if (str != string.Empty && str != "Effect_hmzqFloor220" && str != "Effect_hmzqFloorEffectBack220")
        {
			if(!int.TryParse(str, out value)){
				Debug.Log("ConvertStrToInt error:" + str);		
			}

        }
		
        return value;
    }

    public static HeroModelItemVo getHeroPetModelItemVo(int skinId)
    {
        HeroModelItemVo heroPetModelItemVo = null;
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        // The skin must exist in SkinIdBaseMap. The two listed HeroId values always give null.
        if (skinIdBaseVo.HeroId != 31 && skinIdBaseVo.HeroId != 81)
        {
            int heroPeId = getHeroPetId(skinId);

            // getHeroPetId returns 0 for unmapped skins, which yields null. A mapped skin yields a
            // model vo marked bNotHero.
            if(heroPeId != 0)
            {
                heroPetModelItemVo = new HeroModelItemVo(heroPeId);
            }
            if(heroPetModelItemVo != null)
            {
                heroPetModelItemVo.bNotHero = true;
            }
            
        }
        return heroPetModelItemVo;
    }

    //用于修正兔子id为主将时的模型
    public static int getHeroPetId(int skinId)
    {
        int petId = 0;
        // Skins absent from the switch return 0. Skins 236 and 237 share one pet id.
        switch (skinId)
        {
            case 88:
                petId = 5001;
                break;
            case 93:
                petId = 5002;
                break;
            case 124:
                petId = 5003;
                break;
            case 157:
               petId = 5004;
               break;
            case 229:
               petId = 6001;
               break;
            case 230:
               petId = 6002;
                break;
            case 74:
               petId = 3001;
                break;
            case 75:
               petId = 3002;
                break;
            case 78:
               petId = 3003;
                break;
            case 222:
               petId = 3004;
                break;
            case 236:
               petId = 7001;
                break;
            case 237:
               petId = 7001;
               break;
        }
        return petId;
    }

    public static List<T> RandomSortList<T>(List<T> ListT)
    {
        System.Random random = new System.Random();

        List<T> newList = new List<T>();
        foreach (T item in ListT)
        {
            // Each item is inserted at a random index from 0 to the current count. This gives a
            // shuffled new list and leaves the input untouched; for [a, b], b lands before or
            // after a.
            newList.Insert(random.Next(newList.Count + 1), item);
        }
        return newList;
    }

    //设置按钮的可用性
    public static void SetButtonEnable(UIButton button, bool isEnabled)
    {
        // A null button does nothing. The "normal" and "disable" children are found anywhere below
        // the button, and exactly one of them is shown to match the state.
        if (button)
        {
            button.isEnabled = isEnabled;
            Transform normalNode = FindChild(button.transform, "normal");
            if (normalNode)
            {
                normalNode.gameObject.SetActive(isEnabled);
            }
            Transform disableNode = FindChild(button.transform, "disable");
            if (disableNode)
            {
                disableNode.gameObject.SetActive(!isEnabled);
            }
        }
    }

    public static List<int> CheckItemIsEnough(List<CommonItem> needItemList, bool bUseUniversal)
    {
        List<int> list = new List<int>();
        for (int i = 0; i < needItemList.Count; i++)
        {
            // The returned list holds the indexes of entries the player cannot afford, in order;
            // an empty input gives an empty list.
            if (!Proxy.userProxy.costItemEnough(needItemList[i].ItemType, needItemList[i].ItemId, needItemList[i].ItemNum))
            {
                if (bUseUniversal)
                {
                    // With bUseUniversal, hero crystals and chips are also checked by their
                    // shortfall against item id 0 of the same type. Need 10 with 6 owned checks 4.
                    if (needItemList[i].ItemType == ITEM_TYPE.HERO_CRYSTAL || needItemList[i].ItemType == ITEM_TYPE.HERO_CHIP)
                    {
                        int needNum = needItemList[i].ItemNum - Model.userVo.getItemValue(needItemList[i]);
                        if (!Proxy.userProxy.costItemEnough(needItemList[i].ItemType, 0, needNum))
                        {
                            list.Add(i);
                        }
                    }
                    else
                    {
                        list.Add(i);
                    }
                }
                else
                {
                    list.Add(i);
                }
            }
        }
        return list;
    }
}
