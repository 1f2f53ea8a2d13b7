/*
 * Loads mail message texts from the XML/SendMailMessage resource into a public dictionary keyed by
 * id. It returns messages by id and reports how many there are.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class MailMessageDate 
{
	public int ID;
	public string Message;
}

public class SendMailMessageConfig
{
	
    /// <summary>
    /// Never set to true in this class, so every GetCommomDate call clears and re-reads the message
    /// file before its lookup.
    /// </summary>
    bool IsCached;
    public Dictionary<int, MailMessageDate> MsgConfig = new Dictionary<int, MailMessageDate>();

	public SendMailMessageConfig()
    {
       Initialize();
    }
	
	public void Initialize()
    {
        ParseConfig();
    }
	
	public void ParseConfig()
    {
        MsgConfig.Clear();
        XmlDocument document = new XmlDocument();
        document.LoadXml((Resources.Load("XML/SendMailMessage") as TextAsset).text);
        XmlNodeList nodelist = document.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement nodechild in nodelist)
        {
            MailMessageDate item = new MailMessageDate();
            foreach (XmlElement element in nodechild)
            {
                if (element.Name == "id")
                {
                    item.ID = int.Parse(element.InnerText);
                }
                if (element.Name == "message")
                {
                    item.Message = element.InnerText;
                }
            }
            // A repeated id keeps the first message; a row with no id tag is stored under 0.
            if (!MsgConfig.ContainsKey(item.ID))
            {
                MsgConfig.Add(item.ID, item);
            }
        }
    }
	
	public MailMessageDate GetCommomDate(int n)
    {
        if (!IsCached)
        {
            ParseConfig();
        }
        if (!MsgConfig.ContainsKey(n))
        {
            // An unknown id returns null without logging.
            return null;
        }
        return MsgConfig[n];
    }
	
	public int MailMsgDataCount()
    {
       // Counts the entries from the most recent parse.
       return  MsgConfig.Count;
    }
}
