/*
 * Loads flower price rows from the XML/flowerPrice resource into a public dictionary keyed by ID.
 * GetFlowerData returns a row by id, or null with a log message for unknown ids.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class FlowerData
{
	public int ID;
	public int Num;
	public int Price;
	public int PayType;
	public string Icon;
}
public class SendMailFlowerConfig
{
	bool IsCached = false;
	public Dictionary<int,FlowerData> flowerDates = new Dictionary<int, FlowerData>();
	public SendMailFlowerConfig(){
		Initialize();
	}
	public void Initialize()
    {
        ParseConfig();
    }
	public void ParseConfig()
    {
		// The dictionary is not cleared before parsing, so a re-parse keeps existing entries and
		// skips rows whose ID is already present.
		XmlDocument document = new XmlDocument();
        document.LoadXml((Resources.Load("XML/flowerPrice") as TextAsset).text);
        XmlNodeList nodelist = document.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement nodechild in nodelist)
        {
			FlowerData itemdate = new FlowerData();
            foreach (XmlElement element in nodechild)
            {
                // These are separate ifs, but each tag still matches at most one of them; a row
                // with no ID tag is stored under 0.
                if (element.Name == "ID")
                {
                   itemdate.ID = int.Parse(element.InnerText);
                }
                if (element.Name == "Count")
                {
                   itemdate.Num = int.Parse(element.InnerText);
                }
                if (element.Name == "Price")
                {
                     itemdate.Price = int.Parse(element.InnerText);
                }
                if (element.Name == "PayType")
                {
                    itemdate.PayType = int.Parse(element.InnerText);
                }
                if (element.Name == "Icon")
                {
                    itemdate.Icon = element.InnerText;
                }
                
            }
			// A repeated ID keeps the first row and drops the later one without error.
			if (!flowerDates.ContainsKey(itemdate.ID))
            {
                flowerDates.Add(itemdate.ID, itemdate);
            }
			// Set inside the loop, so a file with no rows leaves it false and every GetFlowerData
			// call parses again.
			IsCached = true;
        }
	}
	
	/// <summary>
    /// get flower data
    /// </summary>
    /// <param name="id">id</param>
    /// <returns></returns>
    public FlowerData GetFlowerData(int id)
    {
        if (!IsCached)
        {
            ParseConfig();
        }
        
        if (!flowerDates.ContainsKey(id))
        {
			
            CommonFunction.DebugLog("Dose not exist data with the key" ,LogType.Log);
            return null;
        }
        return flowerDates[id];
    }  
}
