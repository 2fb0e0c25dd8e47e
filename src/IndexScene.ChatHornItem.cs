/*
 * Horn chat bubble that reuses the chat info item's rendering and hides itself 15 seconds after
 * each update.
 */
using System.Collections;
using System.Collections.Generic;
using protocol;
using UnityEngine;


public class IndexSceneChatHornItemVo : IndexSceneChatInfoItemVo
{
    public IndexSceneChatHornItemVo(ChatInfo chatInfo) : base(chatInfo)
    {
    }
}


public class IndexSceneChatHornItem : IndexSceneChatInfoItem
{
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        var vo = data as IndexSceneChatHornItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // Stopping and restarting the coroutine by name means only the latest message's timer
        // counts. Stopping by string works only for coroutines started by string, which is why
        // both calls use the name.
        StopCoroutine("delayClose");
        StartCoroutine("delayClose");
    }

    private IEnumerator delayClose()
    {
        yield return new WaitForSeconds(15.0f);
        gameObject.SetActive(false);
    }
}
