/*
 * Constructing this class reloads the login server list. It clears NetWorkModule.mLoginServerData
 * and then adds one LogInServerData for each child element of the root Data node.
 */
using System.Xml;
using UnityEngine;

/// <summary>
/// 登录服务器列表：从 Resources/XML/ServerData 读入 NetWorkModule.mLoginServerData，
/// 每行一个服务器（Ip 字符串，EndPoint 端口）。
/// </summary>
public class ServerDataConfig
{
    public ServerDataConfig()
    {
        NetWorkModule.mLoginServerData.Clear();
        XmlDocument xmlDocument = new XmlDocument();
        TextAsset text = Resources.Load("XML/ServerData") as TextAsset;
        // The asset must exist and parse; if it is missing or malformed, this throws after the
        // list has already been cleared.
        xmlDocument.LoadXml(text.text);
        XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement eachNode in nodeList)
        {
            LogInServerData config = new LogInServerData();
            // Children other than Ip and EndPoint are ignored, and a missing child leaves that
            // field at its default.
            foreach (XmlElement node in eachNode.ChildNodes)
            {
                if (node.Name == "Ip")
                {
                    config.Ip = node.InnerText;
                }
                else if (node.Name == "EndPoint")
                {
                    // int.Parse throws on a port that is not a number.
                    config.EndPoint = int.Parse(node.InnerText);
                }
            }
            NetWorkModule.mLoginServerData.Add(config);
        }
    }
}
