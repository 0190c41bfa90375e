/*
 * Groups mails under one type group; the mail list starts empty.
 */
using System.Collections.Generic;

public class C_MailList
{
    public int typeGroup;
    public List<C_Mail> mailList = new List<C_Mail>();
}
