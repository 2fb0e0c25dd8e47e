/*
 * Maps event type names to three priority tiers of handler sets and calls the handlers
 * synchronously on dispatch. A priority p is stored at index p+1, so only -1, 0 and 1 fit, and
 * dispatch walks indexes 0 to 2, running priority -1 before 0 and 1. Within a tier HashSet order
 * applies, and adding the same delegate twice keeps one copy.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public class EventDispatcher : IEventDispatcher
{

	Dictionary<string , HashSet<VelvitroEvent>[]> targetTable = new Dictionary<string, HashSet<VelvitroEvent>[]>();
	
	public EventDispatcher()
	{

	}

	public void addEventListener(string eventType, VelvitroEvent handler, int priority = 0)
	{
		HashSet<VelvitroEvent>[] listenerTable;
		if (targetTable.ContainsKey(eventType))
		{
			listenerTable = targetTable[eventType];
		}
		else
		{
			listenerTable = new HashSet<VelvitroEvent>[3];
			targetTable[eventType] = listenerTable;
		}

		if (listenerTable[priority+1] == null)
		{
			listenerTable[priority+1] = new HashSet<VelvitroEvent>();
		}

		listenerTable[priority+1].Add(handler);
	}

	public void removeEventListener(string eventType, VelvitroEvent handler)
	{
		HashSet<VelvitroEvent> listenerTable = null;
		if (targetTable.ContainsKey(eventType))
		{
			for (int p = 0; p < 3; p++)
			{
				if (targetTable[eventType][p] != null)
				{
					listenerTable = targetTable[eventType][p];
					listenerTable.Remove(handler);
				}
			}
		}
	}

	public void dispatchEvent(GameEventArgs e)
	{
		if (!targetTable.ContainsKey(e.type))
		{
			return;
		}

		HashSet<VelvitroEvent>[] listenerTable = targetTable[e.type];

		for (int p = 0; p < 3; p++)
		{
			if (listenerTable[p] == null)
			{
				continue;
			}
			// Copying the tier first lets a handler add or remove listeners during dispatch; a
			// handler removed mid-dispatch still runs if its tier was already copied.
			VelvitroEvent[] listenerArray = new VelvitroEvent[listenerTable[p].Count];
			listenerTable[p].CopyTo(listenerArray);
			int len = listenerArray.Length;
			for (int i = 0; i < len; i++)
			{
				listenerArray[i](e);
			}
		}
	}

	public void removeAllEvent(IEventDispatcher listener)
	{
		if (listener == null)
		{
			targetTable = new Dictionary<string, HashSet<VelvitroEvent>[]>();
			return;
		}

		// Matches are stored as alternating key and handler entries and removed only after the
		// loops, because removing inside the foreach would change the set being enumerated.
		ArrayList deleteList = new ArrayList();
		
		foreach (string k in targetTable.Keys)
		{
			for (int p = 0; p < 3; p++)
			{
				if (targetTable[k][p] == null)
				{
					continue;
				}
				foreach (VelvitroEvent evt in targetTable[k][p])
				{
					if (evt.Target == listener)
					{
						deleteList.Add(k);
						deleteList.Add(evt);
					}
				}
			}
		}

		IEnumerator e = deleteList.GetEnumerator();
		while (e.MoveNext())
		{
			string k = (string)e.Current;
			e.MoveNext();
			VelvitroEvent evt = e.Current as VelvitroEvent;
			removeEventListener(k, evt);
		}

	}
}
