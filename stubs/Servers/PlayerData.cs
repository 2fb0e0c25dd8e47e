// Stand-in for the game server's player records: the player's data in one plain file, PlayerData.json, keyed by MSG
// name and written in the reply's member names. Each reply of that MSG gets it over the echo of the request:
// scalars set (enums by name or number), message objects merged into the member, a list replaces the member's list,
// null leaves the member null.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using LitJson;
using protocol;

public static class PlayerData
{
    static readonly JsonData file = JsonMapper.ToObject(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PlayerData.json")));

    /// <summary>
    /// Puts the file's entry for the message's MSG into its Response member of that MSG.
    /// </summary>
    public static void Merge(Message msg)
    {
        PropertyInfo slot = Replies.member(typeof(Response), msg.type + "Response");
        if (slot != null && file.Keys.Contains(msg.type.ToString()))
        {
            slot.SetValue(msg.response, value(file[msg.type.ToString()], slot.PropertyType, slot.GetValue(msg.response)));
        }
    }

    /// <summary>
    /// A reply body of the given MSG holding only the file's entry.
    /// </summary>
    public static T Of<T>(MSG type) where T : new()
    {
        return file.Keys.Contains(type.ToString()) ? (T)value(file[type.ToString()], typeof(T), new T()) : new T();
    }

    static object value(JsonData data, Type type, object old)
    {
        if (data == null)
        {
            return null;
        }
        if (data.IsObject)
        {
            object body = old ?? Activator.CreateInstance(type);
            foreach (string key in data.Keys)
            {
                PropertyInfo p = type.GetProperty(key);
                object current = p.GetValue(body);
                object set = value(data[key], p.PropertyType, data[key] != null && data[key].IsArray ? null : current);
                if (p.CanWrite)
                {
                    p.SetValue(body, set);
                }
                else
                {
                    IList list = (IList)current;
                    list.Clear();
                    foreach (object item in (IList)set)
                    {
                        list.Add(item);
                    }
                }
            }
            return body;
        }
        if (data.IsArray)
        {
            IList list = (IList)Activator.CreateInstance(type);
            Type item = type.GetGenericArguments()[0];
            for (int i = 0; i < data.Count; i++)
            {
                list.Add(value(data[i], item, null));
            }
            return list;
        }
        object raw = data.IsString ? (string)data : data.IsBoolean ? (bool)data : data.IsDouble ? (double)data : data.IsLong ? (long)data : (object)(int)data;
        if (type.IsEnum)
        {
            return raw is string name ? Enum.Parse(type, name) : Enum.ToObject(type, raw);
        }
        return Convert.ChangeType(raw, type);
    }
}
