/*
 * Runs the resource update as a state machine. Scheduler calls OnUpdate each frame, and one step
 * runs whenever a new state is set. StartUpdate leads through these steps: download the asset
 * list, check its version, scan local files, download missing or changed files, delete files the
 * list no longer names, then report the end. Each step chooses the next with SetChangeState. The
 * delegates let the UI follow progress. Initialize must register OnUpdate before StartUpdate has
 * any effect. GetFilePath lets other managers resolve a file name to its downloaded path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using Assets.Script.Common;
using System.IO;

public class UpdateVersionManager : MonoSingleton<UpdateVersionManager>
{
    private UpdataFileState _state;
    /// <summary>
    /// Marks a pending state. DoneOperateForStatus clears it before running the step, so each state
    /// runs only once unless a step sets a new state.
    /// </summary>
    private bool _isChangeUpdateStatus;

    public delegate void UpdateVersionSchedule(object obj);
    public UpdateVersionSchedule UpdateCheckVersion;
    public UpdateVersionSchedule UpdateCheckVersionLose;
    public UpdateVersionSchedule UpdateVersion;
    public UpdateVersionSchedule UpdateRes;
    public UpdateVersionSchedule UpdateResValue;
    public UpdateVersionSchedule UpdateResOver;

    private int _serverVersion;

    private DownLoadManager _DownLoadManager = new DownLoadManager();
    //需要更新的资源路径
    private List<FilePathData> _updateResPathList = new List<FilePathData>();
    //本地资源路径
    private List<string> _localFileList = new List<string>();
    //服务器资源描述
    private List<UpdateFileData> _serverFileList = new List<UpdateFileData>();

    private Dictionary<string, FilePathData> flieData
        = new Dictionary<string, FilePathData>();

    public string VersionDownLoadUrl = string.Empty;

    public void Initialize()
    {
        _serverFileList.Clear();
        flieData.Clear();
        // Removed again in Uninitialize. Without this registration the state machine never
        // advances.
        Scheduler.Instance.AddUpdator(OnUpdate);
    }

	//是否进入更新流程
	public void StartUpdate() {
		_isChangeUpdateStatus = true;
		this._state = UpdataFileState.GetSourceList;
	}

    private void OnUpdate()
    {
        if (_isChangeUpdateStatus)
        {
            DoneOperateForStatus();
        }
    }

    private void DoneOperateForStatus()
    {
        // Cleared first so that a SetChangeState call inside the step re-arms the flag for the
        // next tick. For UpdateResource, the flag stays clear while the coroutine downloads.
        this._isChangeUpdateStatus = false;
        switch (this._state)
        {
            case UpdataFileState.None:
                break;
            case UpdataFileState.GetSourceList:
                    // Tells listeners that the check has begun before the list download.
                    if (UpdateCheckVersion != null) UpdateCheckVersion(true);
                GetUpdateList();
                break;
            case UpdataFileState.CheckVersion:
                CheckVersion();
                break;
            case UpdataFileState.GetLocalList:
                GetLocalFileList();
                break;
            case UpdataFileState.UpdateResource:
                StartCoroutine(UpdateResource());
                break;
			case UpdataFileState.DeleteFile:
				DeleteFile ();
				break;
            case UpdataFileState.Over:
                UpdateOver();
                break;
            default:
                break;
        }
    }

    private void SetChangeState(UpdataFileState vState)
    {
        this._state = vState;
        this._isChangeUpdateStatus = true;
    }

    private void GetUpdateList()
    {
        string url = "http://203.0.113.10:8080/assetbundle_a/";
        string path = Application.persistentDataPath + "/assetbundle_a/";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                url += "Iphone/";
                path += "Iphone/";
                break;
            case RuntimePlatform.Android:
                url += "Android/";
                path += "Android/";
                break;
            default:
                url += "Editor/";
                path += "Editor/";
                break;
        }
        // On Android the local path becomes persistentDataPath + "/assetbundle_a/Android/" + the
        // PLATFORMTYPE name + "AssetsList.xml". The URL gets the same suffix.
        url = url + PLATFORMTYPE.Android_360.ToString()  + "AssetsList.xml";
        path = path + PLATFORMTYPE.Android_360.ToString()  + "AssetsList.xml";

        
        if (_DownLoadManager.LoadFile(url, path))
        {
            LoadUpdateList(path);
            SetChangeState(UpdataFileState.CheckVersion);
        }
        else
        {
            // On failure the state is not advanced, so the flow stops until StartUpdate runs
            // again.
            if (UpdateCheckVersionLose != null) UpdateCheckVersionLose(false);
            Debug.LogError("更新检测失败");
        }
    }

    private void CheckVersion()
    {
        // With a server version above 5, only UpdateVersion is raised and no next state is set, so
        // the update flow ends here. Listeners can read VersionDownLoadUrl.
        if (_serverVersion > 5)
        {
			if (UpdateVersion != null) UpdateVersion(true);
        }
        else
        {
            SetChangeState(UpdataFileState.GetLocalList);
        }
       
    }

    private IEnumerator UpdateResource()
    {
        string url = "http://203.0.113.10:8080/assetbundle_a/";
        string path = Application.persistentDataPath + "/assetbundle_a/";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                url += "Iphone/";
                path += "Iphone/";
                break;
            case RuntimePlatform.Android:
                url += "Android/";
                path += "Android/";
                break;
            default:
                url += "Editor/";
                path += "Editor/";
                break;
        }
        FilePathData localData;
        string md5 = string.Empty;
        for (int i = 0; i < _serverFileList.Count; i++)
        {
            localData = new FilePathData();
            localData.LocalPath = path + _serverFileList[i].FilePath;
            localData.UrlPath = url + _serverFileList[i].FilePath;

            // A file is queued when it is missing or its MD5 differs from the list. A mismatched
            // copy is deleted before it is downloaded again.
            if (!System.IO.File.Exists(localData.LocalPath))
            {
                _updateResPathList.Add(localData);
            }
            else
            {
                CommonFunction.GetFileMD5(localData.LocalPath, out md5);
                if (md5 != _serverFileList[i].FilteMD5)
                {
                    DeleteSuperfluousFile(localData.LocalPath);
                    _updateResPathList.Add(localData);
                }
            }

            // Removing each listed path from _localFileList spares it from DeleteFile. The asset
            // list file is removed the same way just below. Both removals match only because
            // scanned paths were converted to forward slashes.
            _localFileList.Remove(localData.LocalPath);
            if (!flieData.ContainsKey(_serverFileList[i].FileName))
            {
                flieData.Add(_serverFileList[i].FileName, localData);
            }
        }

        //不检测资源列表
        _localFileList.Remove(path + PLATFORMTYPE.Android_360.ToString()  + "AssetsList.xml");

        if (_updateResPathList.Count > 0)
        {
			if (UpdateRes != null) UpdateRes(0f);
        }
        // Progress is reported after each file as i/count. With 4 files the values are 0, 0.25,
        // 0.5 and 0.75. Completion is signalled by UpdateResOver, not by a value of 1.
        int count = _updateResPathList.Count;
        for (int i = 0; i < count; i++)
        {
            _DownLoadManager.LoadFile(_updateResPathList[i].UrlPath, _updateResPathList[i].LocalPath);
            yield return new WaitForEndOfFrame();
            if (UpdateResValue != null) UpdateResValue((float)i / (float)count);
        }

		// Reached only after every queued download has run.
		SetChangeState(UpdataFileState.DeleteFile);
    }
	private void DeleteFile () {
		//删除多余文件
		for (int i = 0; i < _localFileList.Count; i++)
		{
			// What is left here is every local file the server list did not name.
			File.Delete(_localFileList[i]);
		}
		SetChangeState(UpdataFileState.Over);
	}
    private void UpdateOver()
    {
		if (UpdateResOver != null) UpdateResOver(true);
    }

    private void GetLocalFileList()
    {
        string path = Application.persistentDataPath + "/assetbundle_a/";
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                path += "Iphone/";
                break;
            case RuntimePlatform.Android:
                path += "Android/";
                break;
            default:
                path += "Editor/";
                break;
        }
        GetLocalFilePath(path);
        SetChangeState(UpdataFileState.UpdateResource);
    }

    private void GetLocalFilePath(string vDirectoryPath)
    {
        if (string.IsNullOrEmpty(vDirectoryPath))
        {
            return;
        }

        // A missing folder adds nothing, so every listed file then counts as missing and is
        // downloaded.
        if (!System.IO.Directory.Exists(vDirectoryPath))
        {
            return;
        }
        string[] filePaths = System.IO.Directory.GetFiles(vDirectoryPath);

        foreach (string item in filePaths)
        {
            // Backslashes become forward slashes so these entries equal the paths UpdateResource
            // builds with "/".
            _localFileList.Add(item.Replace("\\", "/"));
        }

        string[] dirPaths = System.IO.Directory.GetDirectories(vDirectoryPath);

        foreach (string item in dirPaths)
        {
            GetLocalFilePath(item);
        }
    }

    private void DeleteSuperfluousFile(string vFilePath)
    {
        if(!System.IO.File.Exists(vFilePath))
        {
            return;
        }

        System.IO.File.Delete(vFilePath);
    }

    private void LoadUpdateList(string vPath)
    {
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.Load(vPath);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
        }

        // The root element carries the Version and VersionDownLoadUrl attributes. Version goes
        // through int.Parse, so a missing or non-numeric value throws.
        _serverVersion = int.Parse(doc.DocumentElement.GetAttribute("Version"));
        VersionDownLoadUrl = doc.DocumentElement.GetAttribute("VersionDownLoadUrl");
		
		// Item parsing is skipped for such versions, because CheckVersion stops the flow before
		// any files are used.
		if (_serverVersion > 5)
		{
			Debug.Log("Version != ServerVersion");
            CommonFunction.DebugLog("Version != ServerVersion", LogType.Log);
			return;
		}

        // The root element must be named Items. Each child gives its Name, Path and MD5
        // attributes.
        XmlNodeList nodeList = doc.SelectSingleNode("Items").ChildNodes;
        UpdateFileData mServerFileData = new UpdateFileData();
        mServerFileData.FileName = string.Empty;
        mServerFileData.FilePath = string.Empty;
        mServerFileData.FilteMD5 = string.Empty;
        foreach (XmlElement itemsElement in nodeList)
        {
            mServerFileData.FileName = itemsElement.GetAttribute("Name");
            mServerFileData.FilePath = itemsElement.GetAttribute("Path");
            mServerFileData.FilteMD5 = itemsElement.GetAttribute("MD5");

            _serverFileList.Add(mServerFileData);
        }
    }

    public string GetFilePath(string vName)
    {
        FilePathData data = new FilePathData();
        if (flieData.ContainsKey(vName))
        {
            // Keys are the Name attributes recorded by UpdateResource, so lookups only succeed
            // after that step.
            flieData.TryGetValue(vName, out data);
        }
        return data.LocalPath;
    }

	public void Uninitialize() {
		// Stops the per-frame calls; a step still pending will not run.
		Scheduler.Instance.RemoveUpdator(OnUpdate);
	}
}
