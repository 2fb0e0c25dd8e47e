/*
 * Wraps one emoticon management record for display in an emoji list.
 */
using UnityEngine;

using protocol;

public class IndexSceneEmojiInfoItemVo
{
    public EmoticonManagementBaseVo emoticonVo;

    public IndexSceneEmojiInfoItemVo(EmoticonManagementBaseVo EmoticonVo)
    {
        emoticonVo = EmoticonVo;
    }
}
