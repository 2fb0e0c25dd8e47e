/*
 * Pools and tracks attack objects. Both create methods fetch an instance from PoolManager by
 * resource name, reset it with onReuse and add its AttackController to BulletList. Both remove
 * methods return the object to the pool and drop it from the list. Callers iterate BulletList to
 * reach every live attack.
 */
using UnityEngine;
using System.Collections.Generic;


public class BulletFactory
{
    private List<AttackController> bulletList;
    public BulletFactory()
    {
        bulletList = new List<AttackController>();
    }

    public List<AttackController> BulletList
    {
        get
        {
            return bulletList;
        }
    }

    public GameObject createSld(string resStr)
    {
        // Unlike createBullet, this assumes the pooled object has an AttackController and calls it
        // without checking.
        GameObject go = PoolManager.Instance.GetObj(resStr);
        go.name = resStr;
        AttackController atkCtrl = go.GetComponent<AttackController>();
        atkCtrl.onReuse();
        bulletList.Add(atkCtrl);

        return go;
    }

    public GameObject createBullet(string resStr)
    {
        GameObject go = PoolManager.Instance.GetObj(resStr);
        go.name = resStr;
        AttackController atkCtrl = go.GetComponent<AttackController>();
        // Objects without an AttackController are still returned but never enter BulletList, so
        // removeBullet is never needed for them.
        if (null != atkCtrl)
        {
            atkCtrl.onReuse();
            bulletList.Add(atkCtrl);
        }

        return go;
    }

    public void removeBullet(AttackController atcCtrl)
    {
        PoolManager.Instance.RecoveryObj(atcCtrl.gameObject, null);
        // Removing an entry that is not in the list leaves the list unchanged.
        bulletList.Remove(atcCtrl);
    }

    public void removeSld(AttackController atcCtrl)
    {
        PoolManager.Instance.RecoveryObj(atcCtrl.gameObject, null);
        bulletList.Remove(atcCtrl);
    }

}
