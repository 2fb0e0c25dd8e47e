/*
 * Holds the current mails. updateMailVos keeps the given list itself, and clear empties whichever
 * list is stored.
 */
using System.Collections.Generic;

public class MailVo
{
    public List<protocol.CommonMail> commonMailList = new List<protocol.CommonMail>();

    public MailVo()
    {
    }

    public void updateMailVos(List<protocol.CommonMail> commonMails)
    {
        this.commonMailList = commonMails;
    }


    public void clear()
    {
        this.commonMailList.Clear();
    }

}
