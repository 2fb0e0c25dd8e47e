/*
 * Data for one mail row. The one-argument constructor builds a row with only isNull set, which
 * MailPanel uses as padding.
 */
using UnityEngine;

public class MailInfoItemVo 
{
    public bool isRead;
    public int mailId;
    public string title;
    public bool isNull;
    public MailInfoItemVo(int mailId,string title,bool isRead)
    {
        this.mailId = mailId;
        this.title = title;
        this.isRead = isRead;
        this.isNull = false;
    }

    public MailInfoItemVo(bool isNull)
    {
        this.isNull = isNull;
    }

}
