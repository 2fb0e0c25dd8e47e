/// <summary>
/// BaseType column of the picture frame table; 2 is the chat bubble (UserBubblePanel).
/// </summary>
public enum PictureFrameTypeEnum
{
    HeadFrame = 1
}
