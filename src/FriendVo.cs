/*
 * Holds the friend data that the friend panels draw from. Each update method copies the incoming
 * CommonFriend list, clears the matching FriendInfoVo list and rebuilds it, sorting first in some
 * cases. It also merges the current friend list into a private uid-keyed cache that only grows,
 * and getFriednListCacheForChat hands out a copy of that cache. Relationship lookups map a 1-based
 * type to a name and two colors.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class FriendVo
{
    public bool DNDBool;
    public List<FriendInfoVo> friendInfos;
    public List<FriendInfoVo> armyInfos;

    public List<protocol.CommonFriend> JustForFriendsList = new List<CommonFriend>();
    public List<protocol.CommonFriend> JustForArmyList = new List<CommonFriend>();
    public List<protocol.CommonFriend> friendList;

    private List<protocol.CommonFriend> friendListCache = new List<CommonFriend>();

	/// <summary>
	/// The three lists are parallel: index i in each one describes relationship type i+1.
	/// </summary>
	private List<string> relationshipColors = new List<string>(){"fe9292", "5ccfff", "4cf9ff", "ff7299"};
    private List<string> relationshipEffectColors = new List<string>() { "bc1818", "1e49aa", "2f6f8d", "92096d" };
	private List<string> relationshipNames = new List<string>(){"恋人", "基友", "死党", "闺蜜"};

    public FriendVo()
    {
        friendInfos = new List<FriendInfoVo>();
        armyInfos = new List<FriendInfoVo>();
    }

    public string getRealtionshipName(int index)
    {
        // The index is 1-based: 1 gives the first entry, and 0 or anything above 4 throws
        // ArgumentOutOfRangeException.
        return relationshipNames[index - 1];
    }

    public string getRelationshipColor(int index)
    {
        return relationshipColors[index - 1];
    }

    public string getRelationshipEffectColor(int index)
    {
        return relationshipEffectColors[index - 1];
    }

    public void updateFriendVos(List<CommonFriend> commonFriendList, bool hasMessage, bool isFriend, bool isAdd, bool isAdded)
    {
        if (commonFriendList == null)
        {//必须删除对象数据，否则数据图标重复添加
            friendList = new List<CommonFriend>();
        }
        else
        {
            // Copying means the sort below reorders only this list, not the caller's list; the
            // CommonFriend objects themselves are shared.
            friendList = new List<protocol.CommonFriend>(commonFriendList);
        }
        this.friendInfos.Clear();

        if (friendList == null) return;

        getTheFriendListCache(friendList);
        // This is a weighted sum of comparisons, negated so that larger values sort first: the
        // online flag weighs 8, DND weighs 4 and is subtracted here, status weighs 2, and login
        // time weighs 1. Since 1+2+4 is less than 8, an online friend precedes an offline one. For
        // example, x online and y offline with equal DND give at least 8-2-1 = 5, which is negated
        // to a negative value, so x sorts first.
        friendList.Sort((x, y) =>
        {
            return -(x.loginUnix.CompareTo(y.loginUnix)
                     + x.onlineStatus.CompareTo(y.onlineStatus) * 2
				- x.isDND.CompareTo(y.isDND) * 4 
                + (x.onlineStatus == ONLINE_STATUS.ONLINE).CompareTo(y.onlineStatus == ONLINE_STATUS.ONLINE) * 8);
        });

        for (int i = 0; i < friendList.Count; i++)
        {
            this.friendInfos.Add(new FriendInfoVo(friendList[i], hasMessage, isFriend, isAdd, isAdded));
        }
    }

    public void updateFriendVos(List<CommonFriend> commonFriendList, bool hasMessage, bool isFriend, bool isAdd, bool isAdded,bool isRecontFriend)
    {
        if (commonFriendList == null)
        {//必须删除对象数据，否则数据图标重复添加
            friendList = new List<CommonFriend>();
        }
        else
        {
            friendList = new List<protocol.CommonFriend>(commonFriendList);
        }
        this.friendInfos.Clear();

        if (friendList == null) return;

        getTheFriendListCache(friendList);
        // Recent-friend lists keep the order they arrived in. Other lists use the weighting above
        // but with DND added, so among otherwise equal entries DND friends rank first.
        if (!isRecontFriend)
        {
            friendList.Sort((x, y) =>
            {
                return -(x.loginUnix.CompareTo(y.loginUnix)
                    + x.onlineStatus.CompareTo(y.onlineStatus) * 2
                    + x.isDND.CompareTo(y.isDND) * 4
                    + (x.onlineStatus == ONLINE_STATUS.ONLINE).CompareTo(y.onlineStatus == ONLINE_STATUS.ONLINE) * 8);
            });
        }


        for (int i = 0; i < friendList.Count; i++)
        {
            this.friendInfos.Add(new FriendInfoVo(friendList[i], hasMessage, isFriend, isAdd, isAdded));
        }
    }

    /// <summary>
    /// This is the black-list variant: the same rebuild with no sorting, so banned friends stay in
    /// the order given.
    /// </summary>
    public void updateBanFriendVos(List<CommonFriend> commonFriendList, bool hasMessage, bool isFriend, bool isAdd, bool isAdded)
    {
        if (commonFriendList == null)
        {//必须删除对象数据，否则数据图标重复添加
            friendList = new List<CommonFriend>();
        }
        else
        {
            friendList = new List<protocol.CommonFriend>(commonFriendList);
        }
        this.friendInfos.Clear();

        if (friendList == null) return;

        getTheFriendListCache(friendList);
        for (int i = 0; i < friendList.Count; i++)
        {
            this.friendInfos.Add(new FriendInfoVo(friendList[i], hasMessage, isFriend, isAdd, isAdded));
        }
    }

    public void updateArmyVos(List<protocol.CommonFriend> commonFriendList, bool hasMessage, bool isFriend, bool isAdd, bool isAdded)
    {
        if (commonFriendList == null)
        {//必须删除对象数据，否则数据图标重复添加
            JustForArmyList = new List<CommonFriend>();
        }
        else
        {
            JustForArmyList = new List<protocol.CommonFriend>(commonFriendList);
        }
        this.armyInfos.Clear();

        // The cache is refreshed from the last friend list, not from the army list.
        if (friendList != null)
            getTheFriendListCache(friendList);
        for (int i = 0; i < JustForArmyList.Count; i++)
        {
            // An army member is flagged as a friend only when JustForFriendsList contains it; the
            // isFriend argument is not used here.
            if (JustForFriendsList != null && JustForFriendsList.Contains(commonFriendList[i]))
            {
                this.armyInfos.Add(new FriendInfoVo(JustForArmyList[i], hasMessage, true, isAdd, isAdded));
            }
            else
            {
                this.armyInfos.Add(new FriendInfoVo(JustForArmyList[i], hasMessage, false, isAdd, isAdded));
            }
        }
    }

    public int getNumOfIntimacy(int Intimacy)
    {
        // Returns 1 for any intimacy value.
        return 1;
    }

    public List<CommonFriend> getFriednListCacheForChat()
    {
        return new List<CommonFriend>(friendListCache);
    }

    private void getTheFriendListCache(List<CommonFriend> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            // Entries are matched by uid. A known uid only has its onlineStatus updated, and an
            // unknown one is appended; nothing in this class removes entries.
            if (friendListCache.Find(x => x.uid == list[i].uid) != null)
            {
                if (!friendListCache.Find(x => x.uid == list[i].uid).onlineStatus.Equals(list[i].onlineStatus))
                {
                    friendListCache.Find(x => x.uid == list[i].uid).onlineStatus = list[i].onlineStatus;
                }
            }
            else
            {
                friendListCache.Add(list[i]);
            }
        }
    }
}
