/*
 * Handles player head pictures: picking and cropping a photo through an Android plugin, uploading
 * it, and loading pictures back from a local copy or a server. OpenPhoto starts the plugin after
 * Initialize has created it. The cropped image comes back to AfterPictureCut as a base64 string,
 * which shows it through mCallBack and starts UpLoadFile. After a successful upload the bytes are
 * saved under persistentDataPath and their MD5 is sent to MainPlayer. LoadPhoto reads that local
 * copy when its MD5 matches the one given, and otherwise GetPhoto downloads it and saves it again.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Collections;


public class UpLoadFileManager : MonoSingleton<UpLoadFileManager>
{

    /// <summary>
    /// Crop size and aspect ratio, passed to the plugin in Initialize together with QUALITY.
    /// </summary>
    private const int CROP_X = 128;
    /// <summary>
    /// Crop png height
    /// </summary>
    private const int CROP_Y = 128;

    private const int ASPECT_X = 1;

    private const int ASPECT_Y = 1;

    /// <summary>
    /// 图片质量
    /// </summary>
    private const int QUALITY = 30;
    /// <summary>
    /// Created only on Android, in Initialize, and reused on later calls.
    /// </summary>
    private AndroidJavaObject jo;

    /// <summary>
    /// Android 操作 方法 类似通信方法
    /// </summary>
    private string _openPhotoFunctionName = "startPicCut";

    /// <summary>
    /// 图片名
    /// </summary>
    private string _fileName;

    /// <summary>
    /// Default head texture, loaded lazily by Initialize through the cached LoadTexture.
    /// </summary>
    public Texture2D mManPic;

    public Texture2D mWomanPic;

    //View,Avatar,MasterProfile 里面的回调
    public GetPic mCallBack;

    public delegate void GetPic(Texture2D tex);

    public void Initialize()
    {
        if (mManPic == null)
        {
            mManPic = ResourceLoadManager.Instance.LoadTexture(string.Format("Textures/Head/{0}", "man")) as Texture2D;
        }
        // Only a missing male default is logged; the female one is loaded without a check.
        if (mManPic == null)
        {
            CommonFunction.DebugLog("mManPic", LogType.Log);
        }
        if (mWomanPic == null)
        {
            mWomanPic = ResourceLoadManager.Instance.LoadTexture(string.Format("Textures/Head/{0}", "woman")) as Texture2D;
        }

        if (Application.platform == RuntimePlatform.Android)
        {
            if (jo == null)
            {
                AndroidJavaClass cls = new AndroidJavaClass("com.u3dplugin.piccut.PluginPicCut");
                // The plugin receives this GameObject's name along with the crop settings.
                jo = cls.CallStatic<AndroidJavaObject>("getInstance", this.gameObject.name, CROP_X, CROP_Y, ASPECT_X, ASPECT_Y, QUALITY);
            }
        }
    }

    /// <summary>
    /// base64编码转Texture2D类型
    /// </summary>
    /// <returns>The string tex.</returns>
    /// <param name="base64">Value.</param>
    public Texture2D Base64StrToTex(string base64)
    {
        // 4x4 is a placeholder size, because LoadImage resizes the texture to the decoded image;
        // on bad input the error is logged and this blank texture is returned, never null.
        Texture2D tx = new Texture2D(4, 4);
        try
        {
            byte[] tb = System.Convert.FromBase64String(base64);
            tx.LoadImage(tb);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);
        }
        return tx;
    }

    /// <summary>
    /// B65格式转成BT
    /// </summary>
    /// <param name="result">Result.</param>
    public void AfterPictureCut(string result)
    {
        // The picture reaches mCallBack before the upload starts, so the caller sees it even if
        // the upload fails.
        Texture2D m_tex = Base64StrToTex(result);
        if (null != mCallBack)
            mCallBack(m_tex);
        // This second decode is outside any try, so a string that Base64StrToTex tolerated throws
        // here and no upload starts.
        byte[] bt = System.Convert.FromBase64String(result);
        StartCoroutine(UpLoadFile(bt));
    }

    private IEnumerator UpLoadFile(byte[] bytes)
    {

        WWWForm form = new WWWForm();

        form.AddField("enctype", "multipart/form-data");

        // Uses _fileName from the latest OpenPhoto call, e.g. OpenPhoto("1234") uploads as
        // 1234.png.
        form.AddBinaryData("fileUpload", bytes, _fileName, "image/png");

        WWW www = new WWW("http://upload.example/uploadFile/ReceiveFile.php", form);

        yield return www;

        if (www.error != null)
        {
            CommonFunction.DebugLog("www.error" + www.error, LogType.Log);
            yield break;
        }
        else
        {
            CommonFunction.DebugLog("Finish", LogType.Log);
        }

        // _fileName already ends in ".png", so this path equals GetFileLocalPath(vName) and
        // LoadPhoto later finds the file. The copy is written and its MD5 sent only when the
        // upload reported no error.
        string localPath = GetFileLocalPathNoSuffix(_fileName);
        CommonFunction.WriteFile(bytes, localPath);

        if (!string.IsNullOrEmpty(localPath))
        {
            string localMd5 = string.Empty;
            CommonFunction.GetFileMD5(localPath, out localMd5);

            //发送本地MD5值给服务端.
            Singleton<MainPlayer>.Instance.MainPlayernetwork.SetHeadPicMD5(localMd5);


            //发送Icon给服务端
            Singleton<MainPlayer>.Instance.Icon = localMd5;
        }

        System.GC.Collect();
    }

    /// <summary>
    /// 打开相册
    /// </summary>
    /// <param name="vName"></param>
    public void OpenPhoto(string vName)
    {
        // Initialize creates jo only on Android, so this call has to run there.
        Initialize();
        _fileName = string.Format("{0}.png", vName);
        jo.Call(_openPhotoFunctionName);

    }

    public IEnumerator GetPhoto(string vName, GetPic vGetPic = null)
    {
        int id = 0;
        // A name that is not a number is logged but not rejected: id stays 0 and the request goes
        // to folder 1.
        if (!int.TryParse(vName, out id))
        {
            Debug.LogError("GetPhoto Error");
        }

        // Spreads pictures over folders 1 to 1000, e.g. the name "1234" gives 1234 % 1000 + 1 =
        // 235.
        id = id % 1000 + 1;

        string url = string.Format("http://upload.example/uploadFile/upload/{0}/{1}.png", id, vName);

        WWW www = new WWW(url);
        yield return www;

        // The picture is used and saved only when a callback is given; with none, nothing is
        // written locally.
        if (null != vGetPic)
        {
            Texture2D tx = null;
            if (www.error == null)
            {
                tx = www.texture;
                vGetPic(tx);
                // Saving the download lets LoadPhoto find the picture locally next time.
                string localPath = GetFileLocalPath(vName);
                CommonFunction.WriteFile(www.bytes, localPath);
            }
            else
            {
                vGetPic(null);
            }
            vGetPic = null;
        }
        www.Dispose();
    }

    public string GetFileLocalPath(string path)
    {
        string outPath = string.Empty;
        // All four listed platforms give the same path, and any other platform gets an empty
        // string.
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                outPath = string.Format(Application.persistentDataPath + "/GamePotho/{0}.png", path);
                break;
            case RuntimePlatform.OSXEditor:
                outPath = string.Format(Application.persistentDataPath + "/GamePotho/{0}.png", path);
                break;
            case RuntimePlatform.IPhonePlayer:
                outPath = string.Format(Application.persistentDataPath + "/GamePotho/{0}.png", path);
                break;
            case RuntimePlatform.WindowsEditor:
                outPath = string.Format(Application.persistentDataPath + "/GamePotho/{0}.png", path);
                break;
        }
        return outPath;
    }

    /// <summary>
    /// Same as GetFileLocalPath but without appending .png, for names that already carry the
    /// extension.
    /// </summary>
    public string GetFileLocalPathNoSuffix(string path)
    {
        string outPath = string.Empty;
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                outPath = string.Format(Application.persistentDataPath + "/GamePotho/{0}", path);
                break;
            case RuntimePlatform.OSXEditor:
                outPath = string.Format(Application.persistentDataPath + "/GamePotho/{0}", path);
                break;
            case RuntimePlatform.IPhonePlayer:
                outPath = string.Format(Application.persistentDataPath + "/GamePotho/{0}", path);
                break;
            case RuntimePlatform.WindowsEditor:
                outPath = string.Format(Application.persistentDataPath + "/GamePotho/{0}", path);
                break;
        }
        return outPath;
    }

    //吧本地图片加载项给头像
    public void LoadPhoto(string vName, GetPic vGetPic = null, string md5 = "")
    {
        // A missing local file, or one whose MD5 differs from a non-empty md5, leads to a download
        // through GetPhoto; otherwise GetLocalRes reads the local file, so an empty md5 accepts
        // any local copy.
        string path = GetFileLocalPath(vName);

        //本地有图片
        if (File.Exists(path))
        {
            if (!string.IsNullOrEmpty(md5))
            {
                string localMd5 = string.Empty;
                CommonFunction.GetFileMD5(path, out localMd5);

                if (localMd5 == md5)
                {
                    StartCoroutine(ResourceLoadManager.Instance.GetLocalRes(path, vGetPic));
                }
                else
                {
                    StartCoroutine(GetPhoto(vName, vGetPic));
                }
            }
            else
            {
                StartCoroutine(ResourceLoadManager.Instance.GetLocalRes(path, vGetPic));
            }
        }
        else
        {
            StartCoroutine(GetPhoto(vName, vGetPic));
        }

    }

    /// <summary>
    /// 根据性别加载默认头像
    /// </summary>
    /// <param name="sex"></param>
    public void LoadPhotoBySex(int sex, GetPic vGetPic)
    {
        string path = string.Empty;
        if (sex == 1)
        {
            // Random.Range with ints excludes the maximum, so sex 1 picks a name from 201 to 399
            // and any other value picks from 1 to 199.
            path = Random.Range(201, 400).ToString();
        }
        else
        {
            path = Random.Range(1, 200).ToString();
        }
        StartCoroutine(GetPhoto(path, vGetPic));
    }
}
