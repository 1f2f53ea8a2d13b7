/*
 * Reads notice and event entries from an XML file and fetches their images. The XML path comes
 * from UpdateVersionManager.GetFilePath, so the resource update must have recorded the
 * Notice_Events path first. Initialize clears all lists, then parses the file at once, sets
 * IsXMLLoadFinish and raises WaittingLoadEvent. Callers can then read entries by ID through
 * GetFileData. Images load from the local Assets_a folder under persistentDataPath when present,
 * otherwise from the server, and arrive through a GetTex callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using System.IO;

/// <summary>
/// 文件头：公告
/// ID：最新的创建序号从0开始
/// Type：一个标签页，一个SpringPanel，里面4条
/// Tittle:
/// Description:
/// TextureName:图片全名，从公告或活动地址下的图片中调用
/// UIName:跳转或打开某UI
/// </summary>
public class UpLoadNoticeFileManager : MonoSingleton<UpLoadNoticeFileManager>
{
    private DownLoadManager _DownLoadManager = new DownLoadManager();

    private List<UpdateNoticeFileData> _serverFileList = new List<UpdateNoticeFileData>();
    //需要更新的资源路径
    private List<FilePathData> _updateResPathList = new List<FilePathData>();


    public delegate void GetTex(Texture2D tex);
    public GetTex mCallBack;

    public delegate void WaittingLoad();
    public event WaittingLoad WaittingLoadEvent;

    public bool IsXMLLoadFinish = false;

    public Dictionary<int, UpdateNoticeFileData> ClintFileList = new Dictionary<int, UpdateNoticeFileData>();
    public List<int> ClintFileIDList = new List<int>();
    /// <summary>
    /// Maps a TextureName to its local and server paths. Only the first entry for each name is
    /// kept.
    /// </summary>
    private Dictionary<string, FilePathData> flieData = new Dictionary<string, FilePathData>();
       
    public void Initialize()
    {

        _serverFileList.Clear();
        ClintFileList.Clear();
        ClintFileIDList.Clear();
        flieData.Clear();
        LoadUpdateList();
    }


    private void LoadUpdateList()
    {
        XmlDocument doc = new XmlDocument();
        string _filePath = MonoSingleton<UpdateVersionManager>.Instance.GetFilePath("Notice_Events");
        doc.Load(_filePath);
        // Expects a root element named Data. Each child holds elements named ID, Type, Tittle,
        // Description, TextureName and UIName. ID and Type go through int.Parse, so non-numeric
        // text throws. Every child node is cast to XmlElement.
        XmlNodeList nodeList = doc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement itemsElement in nodeList)
        {
            UpdateNoticeFileData mServerFileData = new UpdateNoticeFileData();
            foreach (XmlElement xe in itemsElement)
            {
                if (xe.Name == "ID")
                {
                    mServerFileData.ID = int.Parse(xe.InnerText);
                }
                if (xe.Name == "Type")
                {
                    mServerFileData.Type = int.Parse(xe.InnerText);
                }
                if (xe.Name == "Tittle")
                {
                    mServerFileData.Tittle = xe.InnerText;
                }
                if (xe.Name == "Description")
                {
                    mServerFileData.Description = xe.InnerText;
                }
                if (xe.Name == "TextureName")
                {
                    mServerFileData.TextureName = xe.InnerText;
                }
                if (xe.Name == "UIName")
                {
                    mServerFileData.UIName = xe.InnerText;
                }
            }
            _serverFileList.Add(mServerFileData);
            // Duplicate IDs keep the first entry. For example, IDs 3, 1, 3 give three entries in
            // _serverFileList but only 3 and 1 in ClintFileIDList, in file order.
            if (!ClintFileList.ContainsKey(mServerFileData.ID))
            {
                ClintFileList.Add(mServerFileData.ID, mServerFileData);
                ClintFileIDList.Add(mServerFileData.ID);
            }
        }
        // Set only after the whole list is parsed, so listeners raised here can read any ID.
        IsXMLLoadFinish = true;
        if (WaittingLoadEvent != null)
        {
            WaittingLoadEvent();
        }
    }

    private void UpdateResource()
    {
        string url = "http://203.0.113.10:8080/Assets_a/";
        string path = Application.persistentDataPath + "/Assets_a/";
        FilePathData localData;
        for (int i = 0; i < _serverFileList.Count; i++)
        {
            localData = new FilePathData();
            localData.LocalPath = path + _serverFileList[i].TextureName;
            localData.UrlPath = url + _serverFileList[i].TextureName;
            // Only images missing from disk are queued; an existing file is never compared or
            // replaced.
            if (!System.IO.File.Exists(localData.LocalPath))
            {
                _updateResPathList.Add(localData);
            }
            if (!flieData.ContainsKey(_serverFileList[i].TextureName))
            {
                flieData.Add(_serverFileList[i].TextureName, localData);
            }
        }

        int count = _updateResPathList.Count;
        for (int i = 0; i < count; i++)
        {
            // Starts one download coroutine per queued image, all at once.
            StartCoroutine(GetTexture(_updateResPathList[i].UrlPath, _updateResPathList[i].LocalPath));
        }
    }

    public IEnumerator GetTexture(string url,string localPath,GetTex vGetTex = null)
    {
        WWW www = new WWW(url);
        yield return www;
        // The texture is delivered and the bytes are written to localPath only when a callback is
        // given. On a request error the callback receives null and nothing is written.
        if (vGetTex != null)
        {
            Texture2D tx = null;
            if (www.error == null)
            {
                tx = www.texture;
                vGetTex(tx);
                if (!string.IsNullOrEmpty(localPath))CommonFunction.WriteFile(www.bytes, localPath);
            }
            else
            {
                vGetTex(null);
            }
            vGetTex = null;
        }
        www.Dispose();
    }

    public void LoadNoticeOrEventsTex(string vName, GetTex vGetTex = null)
    {
        string mUrls = "http://203.0.113.10:8080/Assets_a/" + vName;
        string mPaths = string.Format("{0}/Assets_a/{1}", Application.persistentDataPath, vName);
        // A cached image is loaded through ResourceLoadManager. Otherwise it is downloaded to the
        // same path, so the next call takes the local branch once the file has been written.
        if (File.Exists(mPaths))
        {
            StartCoroutine(ResourceLoadManager.Instance.GetLocalTex(mPaths, vGetTex));
        }
        else
        {
            StartCoroutine(GetTexture(mUrls, mPaths, vGetTex));
        }
    }
    public UpdateNoticeFileData GetFileData(int n)
    {
        // Returns null for an ID not in the parsed list.
        if (!ClintFileList.ContainsKey(n))
        {
            return null;
        }
        else
        {
            return ClintFileList[n];
        }
    }

    public string GetFilePath(string vName)
    {
        FilePathData data = new FilePathData();
        // An unknown name returns the LocalPath of a new, empty FilePathData.
        if (flieData.ContainsKey(vName))
        {
            flieData.TryGetValue(vName, out data);
        }
        return data.LocalPath;
    }

}
