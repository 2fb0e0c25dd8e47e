/*
 * Keeps used game objects in per-key queues so that units and plain objects can be handed back and
 * reused instead of being built again each time. Four dictionaries map a string key to a queue:
 * plain GameObjects by name, monsters by skin id (with a "boss" suffix for bosses), NPCs all under
 * one key, and heroes by hero id. The Recovery methods enqueue only while the game state is
 * Gameing. The Get methods take from the key's queue when it has entries, and otherwise build new
 * objects through the hero factory or the prefab manager. The lazy Instance getter runs init,
 * which must happen before any pool is touched, and clear destroys what the pools still hold.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PoolManager
{
    private Dictionary<string, Queue<GameObject>> poolDic;
    private Dictionary<string, Queue<Monster>> monsterPools;
    private Dictionary<string, Queue<NpcHero>> npcPools;
    private Dictionary<string, Queue<HeroController>> heroPools;

    /// <summary>
    /// Set on the first read of Instance; a manager made with the public constructor keeps null
    /// dictionaries until init is called on it.
    /// </summary>
    static PoolManager _instance = null;

    public PoolManager()
    {
    }

    public static PoolManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PoolManager();
                _instance.init();
            }
            return _instance;
        }
    }

    /// <summary>
    /// A second call starts all four pools empty; objects in the old queues are not destroyed here.
    /// </summary>
    public void init()
    {
        poolDic = new Dictionary<string, Queue<GameObject>>();
        monsterPools = new Dictionary<string, Queue<Monster>>();
        npcPools = new Dictionary<string, Queue<NpcHero>>();
        heroPools = new Dictionary<string, Queue<HeroController>>();
    }

    public void RecoveryMonster(Monster monster_)
    {
        // Outside the Gameing state the monster is not queued and this method does nothing with
        // it.
        if (SingtonMgr.gameManager.GameState == GameManager.GameStatus.Gameing)
        {
            // Skin 12 gives key "12" and a boss of skin 12 gives "12boss", so bosses and normal
            // monsters of one skin never share a queue.
            string mid = monster_.SkinId + "" ;
            if (monster_.isBoss)
            {
                mid = monster_.SkinId + "boss";
            }
            if (!monsterPools.ContainsKey(mid))
            {
                monsterPools.Add(mid, new Queue<Monster>());
            }
            monsterPools[mid].Enqueue(monster_);
        }
    }

    public Monster GetMonster(int hId,int id,int rPos,bool isBoss = false)
    {
        // The key comes from the base data's RecId, which matches RecoveryMonster's key because
        // reused monsters get SkinId set to that same RecId below.
        MonsterBaseVo vo = BaseData.MonsterBaseMap[hId];
        string mid = vo.RecId + "";
        if (isBoss)
        {
            mid = vo.RecId + "boss";
        }
        if (!monsterPools.ContainsKey(mid))
        {
            monsterPools.Add(mid, new Queue<Monster>());
        }
        Monster monster;
        if (monsterPools[mid].Count > 0)
        {
            monster = monsterPools[mid].Dequeue();
            // Only dead monsters are revived; ids, spawn position, skin and attributes are then
            // overwritten so a reused monster carries the new spawn's data and stats.
            if (!monster.Alive)
            {
                monster.revive(rPos);
            }
            monster.flagId = id;
            monster.Id = id;
            monster.revivePos = rPos;
            monster.SkinId = vo.RecId;
            monster.reInitAttr(vo);
        }
        else
        {
            // A freshly built monster is not queued here; it enters a pool only when
            // RecoveryMonster is later called with it.
            GameObject obj = SingtonMgr.heroFactory.createMonster(id, hId, rPos, isBoss);
            monster = obj.GetComponent<Monster>();
        }
        return monster;
    }

    public void RecoveryHero(HeroController monster_)
    {
        if (SingtonMgr.gameManager.GameState == GameManager.GameStatus.Gameing)
        {
            string mid = monster_.HeroId + "";
            if (!heroPools.ContainsKey(mid))
            {
                heroPools.Add(mid, new Queue<HeroController>());
            }
            heroPools[mid].Enqueue(monster_);
        }
    }

    public HeroController GetHero(int hId, int id, int rPos = 0)
    {
        HeroBaseVo vo = BaseData.HeroBaseMap[hId];
        string mid = vo.Id + "";
        if (!heroPools.ContainsKey(mid))
        {
            heroPools.Add(mid, new Queue<HeroController>());
        }
        HeroController hc;
        // Unlike GetMonster, a reused hero gets new ids and revive position but no attribute
        // reset.
        if (heroPools[mid].Count > 0)
        {
            hc = heroPools[mid].Dequeue();
            if (!hc.Alive)
            {
                hc.revive(rPos);
            }
            hc.flagId = id;
            hc.Uid = id.ToString();
            hc.revivePos = rPos;
        }
        else
        {
            GameObject obj = SingtonMgr.heroFactory.createEnemyHero(hId, id);
            hc = obj.GetComponent<HeroController>();
        }
        return hc;
    }

    public void RecoveryNpc(NpcHero npc)
    {
        if (SingtonMgr.gameManager.GameState == GameManager.GameStatus.Gameing)
        {
            // Every NPC shares key "1", so any pooled NPC can serve a request for any id.
            string mid = "1";
            if (!npcPools.ContainsKey(mid))
            {
                npcPools.Add(mid, new Queue<NpcHero>());
            }
            npcPools[mid].Enqueue(npc);
        }
    }

    public NpcHero GetNpc(int id)
    {
        string mid = "1";
        if(!npcPools.ContainsKey(mid))
        {
            npcPools.Add(mid ,new Queue<NpcHero>());
        }
        NpcHero npc;
        if(npcPools[mid].Count >0)
        {
            npc = npcPools[mid].Dequeue();
            if(!npc.Alive)
            {
                // Dead pooled NPCs are revived with the fixed argument -1 rather than a
                // caller-supplied position.
                npc.revive(-1);
            }
            npc.flagId = id;
        }
        else
        {
            GameObject obj = SingtonMgr.heroFactory.createNpc(id);
            npc = obj.GetComponent<NpcHero>();
        }
        return npc;
    }

    public void RecoveryObj(GameObject obj_,string name_=null)
    {
        if(SingtonMgr.gameManager.GameState== GameManager.GameStatus.Gameing)
        {
            if (obj_ != null)
            {
                // Without name_ the object's own name is the key; GetObj names new instances after
                // the requested key, so the default key matches on return.
                string pkey = name_ != null ? name_ :  obj_.name;
                if(!poolDic.ContainsKey(pkey))
                {
                    poolDic.Add(pkey ,new Queue<GameObject>());
                }
                if(obj_.transform)
                {
                    // Unparenting keeps the pooled object from being destroyed along with its
                    // former parent.
                    obj_.transform.SetParent(null);
                }
                SpriteRenderer render = obj_.GetComponent<SpriteRenderer>();
                if (render)
                {
                    // Alpha goes back to 1 so a faded sprite is fully opaque when it is taken out
                    // again.
                    Color nColor = render.color;
                    nColor.a = 1;
                    render.color = nColor;
                }
                obj_.SetActive(false);
                poolDic[pkey].Enqueue(obj_);
            }
        }      
    }

    public GameObject GetObj(string name_)
    {
        if(!poolDic.ContainsKey(name_))
        {
            poolDic.Add(name_,new Queue<GameObject>());
        }
        GameObject obj = null;
        if(poolDic[name_].Count>0)
        {
            obj = poolDic[name_].Dequeue();
        }
        else
        {
            // An empty pool instantiates the named prefab; if no prefab is found, a bare new
            // GameObject is returned instead.
            GameObject pObj = PrefabManager.Instance.getPrefabObj(name_);
            if(pObj!= null)
            {
                obj = MonoBehaviour.Instantiate(pObj);
                obj.name = name_;
                Utils.resetShaders(obj.transform);
            }
            else
            {
                obj = new GameObject();
            }
        }
        // Every returned object is activated, whether it came from the pool or was just made.
        obj.SetActive(true);
        return obj;
    }

    public void clear(string name_=null)
    {
        // Clearing one named pool destroys its objects and empties the queue but keeps the key;
        // with no name, all four collections are emptied and their keys removed.
        if(name_!=null)
        {
            if(poolDic.ContainsKey(name_))
            {
                foreach (GameObject g in poolDic[name_])
                {
                    MonoBehaviour.Destroy(g);
                }
                poolDic[name_].Clear();
            }
        }
        else
        {
            foreach (string key in poolDic.Keys)
            {
                foreach (GameObject g in poolDic[key])
                {
                    MonoBehaviour.Destroy(g);
                }
                poolDic[key].Clear();
            }
            poolDic.Clear();
            foreach (string key in monsterPools.Keys)
            {
                foreach (Monster m in monsterPools[key])
                {
                    // Units are destroyed through their gameObject so the whole object goes, not
                    // just the component.
                    MonoBehaviour.Destroy(m.gameObject);
                }
                monsterPools[key].Clear();
            }
            monsterPools.Clear();
            foreach (string key in npcPools.Keys)
            {
                foreach (NpcHero n in npcPools[key])
                {
                    MonoBehaviour.Destroy(n.gameObject);
                }
                npcPools[key].Clear();
            }
            npcPools.Clear();
            foreach (string key in heroPools.Keys)
            {
                foreach (HeroController n in heroPools[key])
                {
                    MonoBehaviour.Destroy(n.gameObject);
                }
                heroPools[key].Clear();
            }
            heroPools.Clear();
        }
    }
}
