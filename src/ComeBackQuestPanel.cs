/*
 * Shows the invitee's return quests for the proxy's current invite task type. redraw rebuilds
 * questList from the matching entry in inviteeQuestList and refreshes the grid, which init bound
 * to that same list once.
 */
using UnityEngine;
using System.Collections.Generic;

public class ComeBackQuestPanel : MonoBehaviour  {

    public UIScrollView comeBackQuestScroll;
    public DataGroup comeBackQuestGrid;
    private bool isInit;

    /// <summary>
    /// Handed to comeBackQuestGrid in init, so redraw must clear and refill this instance rather
    /// than assign a new list.
    /// </summary>
    private List<ComeBackQuestItemVo> questList = new List<ComeBackQuestItemVo>();


    void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "comeBackQuestScroll" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "comeBackQuestGrid" }, "comeBackQuestScroll");

        comeBackQuestGrid.init(questList, typeof(ComeBackQuestItem));
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        gameObject.SetActive(true);
        redraw();
    }

    public void redraw()
    {
        questList.Clear();
        Debug.Log(Proxy.olderRecallProxy.inviteTaskType);
        // The guard checks that the list is not empty and that it holds an entry for inviteTaskType.
        var taskQuest = Proxy.olderRecallProxy.inviteeQuestList.Find(x => x.taskType == Proxy.olderRecallProxy.inviteTaskType);
        if (Proxy.olderRecallProxy.inviteeQuestList.Count>0 && taskQuest != null)
        {
            for (int i = 0; i < taskQuest.list.Count; i++)
            {
                questList.Add(new ComeBackQuestItemVo(taskQuest.list[i]));
            }
        }
        // flushData runs even when no entry matched, so an empty list clears old rows;
        // ResetPosition then returns the scroll view to its start.
        comeBackQuestGrid.flushData();
        comeBackQuestScroll.ResetPosition();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
