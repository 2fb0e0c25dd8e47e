// Stand-in for the servers' reply builder: the game and battle servers answer a request Message with
// a Message of the same MSG whose Response member for that MSG (the one typed <MSG>Response) is
// filled from the request's members of the same name and type; message-typed members still empty
// get empty instances, as a server sends "nothing yet" rather than leaving them out; then the
// player's data (PlayerData.json) goes over it, which can leave a member null.
using System;
using System.Collections;
using System.Reflection;
using protocol;

public static class Replies
{
    /// <summary>
    /// The reply to a request, before any server-specific values.
    /// </summary>
    public static Message For(Message request)
    {
        object asked = null;
        PropertyInfo slot = member(typeof(Request), request.type + "Request");
        if (request.request != null && slot != null)
        {
            asked = slot.GetValue(request.request);
        }
        Message reply = Push(request.type, asked);
        PlayerData.Merge(reply);
        reply.uid = request.uid;
        reply.seq = request.seq;
        return reply;
    }

    /// <summary>
    /// A message of the given MSG with its Response member made (and filled from asked, if any).
    /// </summary>
    public static Message Push(MSG type, object asked = null)
    {
        Message msg = new Message();
        msg.type = type;
        msg.response = new Response();
        PropertyInfo slot = member(typeof(Response), type + "Response");
        if (slot != null)
        {
            object body = Activator.CreateInstance(slot.PropertyType);
            fill(body, asked);
            slot.SetValue(msg.response, body);
        }
        return msg;
    }

    internal static PropertyInfo member(Type holder, string typeName)
    {
        foreach (PropertyInfo p in holder.GetProperties())
        {
            if (p.PropertyType.Name == typeName)
            {
                return p;
            }
        }
        return null;
    }

    static void fill(object body, object asked)
    {
        foreach (PropertyInfo p in body.GetType().GetProperties())
        {
            PropertyInfo from = asked == null ? null : asked.GetType().GetProperty(p.Name);
            object value = from != null && from.PropertyType == p.PropertyType ? from.GetValue(asked) : null;
            if (!p.CanWrite)
            {
                if (value is IList source && p.GetValue(body) is IList target)
                {
                    foreach (object item in source)
                    {
                        target.Add(item);
                    }
                }
            }
            else if (value != null)
            {
                p.SetValue(body, value);
            }
            else if (p.PropertyType.IsClass && p.PropertyType.GetCustomAttribute<ProtoBuf.ProtoContractAttribute>() != null && p.GetValue(body) == null)
            {
                p.SetValue(body, Activator.CreateInstance(p.PropertyType));
            }
        }
    }
}
