/*
 * Gathers stateless helpers for the game: adjusting scene objects (layers, renderers, colors,
 * button enabling), loading Resources assets and instantiating prefabs, and comparers that sort
 * BaseInfo by charm or honour. It also has time checks and formatting against Boot.mTime, file,
 * folder and MD5 utilities, a great-circle distance, and parsers that turn config strings into
 * dictionaries, int lists or brace-delimited pieces. Apart from GetDirectorySize recursing, the
 * methods call each other only where WriterLog and WriteFile report errors through DebugLog and
 * GetDistance uses rad.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using telnorix.proto.msg;
using System.Text.RegularExpressions;

/// <summary>
/// 公共方法类
/// </summary>
public static class CommonFunction
{
    /// <summary>
    /// 修改GameObject的layer属性
    /// </summary>
    /// <param name="go"></param>
    /// <param name="layer"></param>
    public static void ChangeLayer(GameObject go, LayerMask layer)
    {
        // The root is set first, and the loop sets it again because GetComponentsInChildren
        // includes the object's own Transform. Inactive children are skipped, so they keep their
        // old layer.
        go.layer = layer;
        Transform[] ts = go.GetComponentsInChildren<Transform>();
        foreach (Transform t in ts)
            t.gameObject.layer = layer;
    }

    /// <summary>
    /// 渲染
    /// </summary>
    /// <param name="go"></param>
    /// <param name="render"></param>
    public static void RenderObject(GameObject go, bool render)
    {
        if (go == null)
        {
            return;
        }
        // As in ChangeLayer, only the root and its active descendants are reached.
        Renderer[] ts = go.GetComponentsInChildren<Renderer>();
        foreach (Renderer render_item in ts)
            render_item.enabled = render;
    }
    /// <summary>
    /// 加载音频
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static AudioClip LoadAudio(string path)
    {
        // The type argument filters the load, so a missing path and an asset of another type both
        // log the error and return null.
        AudioClip audio = Resources.Load(path, typeof(AudioClip)) as AudioClip;
        if (audio == null)
        {
            Debug.LogError("can not find the audio asset in " + path);
            return null;
        }
        return audio;
    }

    public static GameObject LoadPrefab(string sPerfabPath)
    {
        GameObject obj = null;
       
        // Returns null when nothing is found or the asset is not a GameObject; unlike LoadAudio,
        // nothing is logged.
        obj = Resources.Load(sPerfabPath) as GameObject;
      
        return obj;
    }
    /// <summary>
    /// 复制一个预制物体到指定的父节点，如果没有指定父节点的话，就默认父节点为空
    /// </summary>
    /// <returns></returns>
    public static GameObject InstantiateObject(GameObject prefab, Transform parent)
    {
        if (prefab == null)
        {
            return null;
        }
        // Without a parent, the clone keeps the world placement Instantiate gives it. With a
        // parent, it is re-parented and snapped to the parent's origin with identity rotation. Its
        // local scale is reset to the prefab's because assigning transform.parent keeps world
        // scale.
        GameObject o = GameObject.Instantiate(prefab) as GameObject;
        if (o != null && parent != null)
        {
            o.transform.parent = parent;
            o.transform.localPosition = Vector3.zero;
            o.transform.localRotation = Quaternion.identity;
            o.transform.localScale = prefab.transform.localScale;
        }
        return o;
    }

    public static void ChangeObjColor(Color c, GameObject oGo)
    {
        if (null == oGo)
            return;

        // Every UIWidget under the root and its active descendants is tinted, but only the root's
        // own Renderer has its material color changed.
        UIWidget[] iUIWidgets = oGo.GetComponentsInChildren<UIWidget>();
        for (int i = 0; i < iUIWidgets.Length; ++i)
        {
            iUIWidgets[i].color = c;
        }
        Renderer oRenderer = oGo.renderer;
        if (oRenderer != null)
        {
            // Reading material gives this renderer its own material copy, so the tint does not
            // reach other objects that share the material asset.
            var oMaterial = oRenderer.material;
            if (oMaterial)
            {
                oMaterial.color = c;
            }
        }
    }
    /// <summary>
    /// 加载贴图
    /// </summary>
    /// <param name="sPath"></param>
    /// <returns></returns>
    public static Texture LoadTexture(string sPath)
    {

        Texture texture = null;

        texture = Resources.Load(sPath) as Texture;
       
        return texture;
    }

    /// <summary>
    /// 按魅力值排序
    /// </summary>
    /// <param name="info1"></param>
    /// <param name="info2"></param>
    /// <returns>大于0则info1的Charm小，小于0则info1的Charm大</returns>
    public static int CompareByCharm(BaseInfo info1, BaseInfo info2)
    {
        // Sorts in descending order with nulls last. Charm 50 against 30 returns -1, so List.Sort
        // puts info1 first, and a null info1 against any entry returns 1, which moves it behind.
        if (info1 == null && info2 == null)
        {
            return 0;
        }

        if (info1 != null && info2 == null)
        {
            return -1;
        }

        if (info1 == null && info2 != null)
        {
            return 1;
        }

        if (info1.charm > info2.charm)
        {
            return -1;
        }

        if (info1.charm < info2.charm)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// 按荣誉值的大小排序
    /// </summary>
    /// <param name="info1"></param>
    /// <param name="info2"></param>
    /// <returns>大于0则info1的honour排在后面，小于0则info1的honour排在前面</returns>
    public static int CompareByHonour(BaseInfo info1, BaseInfo info2)
    {
        // Same rules as CompareByCharm, applied to honour: larger honour first, nulls last.
        if (info1 == null && info2 == null)
        {
            return 0;
        }

        if (info1 != null && info2 == null)
        {
            return -1;
        }

        if (info1 == null && info2 != null)
        {
            return 1;
        }

        if (info1.honour > info2.honour)
        {
            return -1;
        }

        if (info1.honour < info2.honour)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// 按荣誉值的大小排序
    /// </summary>
    /// <param name="v"></param>
    /// <param name="v2"></param>
    /// <returns>大于0则v大，小于0则v小</returns>
    public static int CompareByHonour(int v, int v2)
    {
        // This overload sorts ascending, the reverse of the BaseInfo one: 5 against 3 returns 1,
        // which places the smaller value first.
        if (v == v2)
        {
            return 0;
        }

        if (v > v2)
        {
            return 1;
        }

        return -1;
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    public static void SetBtnEnabled(UIButton btn, bool isEnabled)
    {
        if (btn == null)
        {
            return;
        }
        // Expects a BoxCollider on the button's GameObject; the collider and the UIButton
        // component are always set to the same state.
        btn.gameObject.GetComponent<BoxCollider>().enabled = isEnabled;
        btn.enabled = isEnabled;
    }

    public static string GetLeftTimeStr(long vTotalTime)
    {
        // Breaks a count of seconds into hours, minutes and seconds. Minutes and seconds are
        // padded to two digits and hours are not capped, so 3725 gives 1:02:05 and 90061 gives
        // 25:01:01.
        return string.Format("{0}:{1:D2}:{2:D2}", ((vTotalTime / 3600).ToString()) ,(vTotalTime % 3600 / 60) ,(vTotalTime % 60));
    }

    /// <summary>
    /// 获取剩余时间，单位秒
    /// </summary>
    /// <param name="vTotalTime"></param>
    /// <returns></returns>
    public static long GetLfetTime(long vTotalTime)
    {

        // vTotalTime is an end time on the same clock as Boot.mTime; a result of zero or below
        // means that time has been reached.
        return vTotalTime - Boot.mTime;

    }

    public static bool IsEndTime(long vTotalTime) 
    {
        // With Boot.mTime at 100, an end time of 100 already counts as ended.
        long time = (long)Boot.mTime;
        if (time >= vTotalTime)
        {
            return true;
        }
        return false;
    }

    public static void WriterLog(string sInfo)
    {
        string sPath;
        // The file name comes from the local date, so every call on one day appends to the same
        // file, and a new file starts the next day.
        string logFileName = @"/" + DateTime.Now.ToString("yyyy-MM-dd") + "Log.txt";

        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            sPath = Application.persistentDataPath + logFileName;
        else
            sPath = Application.dataPath + logFileName;
        // Only IOException is caught and passed to DebugLog; other failures, such as
        // UnauthorizedAccessException, reach the caller.
        try
        {
            FileStream oFs = new FileStream(sPath, FileMode.Append);
            StreamWriter oFsWriter = new StreamWriter(oFs);
            oFsWriter.WriteLine(DateTime.Now.ToString() + ":  " + sInfo);
            oFsWriter.Flush();
            oFsWriter.Close();
            oFs.Close();
            oFs.Dispose();

        }
        catch (IOException oEx)
        {
            DebugLog(oEx.Message);
        }
    }

    /// <summary>
    /// This is the equatorial value in kilometres, so GetDistance returns kilometres.
    /// </summary>
    const double EARTH_RADIUS = 6378.137;///地球半径
    private static double rad(double d)
    {
        return d * Math.PI / 180.0;
    }

    public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
    {
        double radLat1 = rad(lat1);
        double radLat2 = rad(lat2);
        double a = radLat1 - radLat2;
        double b = rad(lng1) - rad(lng2);

        // Uses the haversine form. The inputs are in degrees and are converted by rad. The central
        // angle comes from the squared sines of half the latitude and longitude differences, and
        // multiplying by the radius gives the arc length.
        double result = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a / 2), 2) + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin(b / 2), 2)));
        result = result * EARTH_RADIUS;
        // Keeps four decimal places, which is about 0.1 m in kilometres: 1.23456789 becomes
        // 1.2346.
        result = System.Math.Round(result * 10000) / 10000;
        return result;
    }

    /// <summary>
    /// 判断文件的MD5值
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns>当文件不存在的时候，返回下载状态为失败</returns>
    public static bool GetFileMD5(string filePath, out string fileMD5)
    {
        // fileMD5 stays empty whenever the method returns false.
        fileMD5 = string.Empty;
        if (!File.Exists(filePath))
            return false;

        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        FileStream openFileFS = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
        Byte[] b = md5.ComputeHash(openFileFS);
        // BitConverter.ToString writes uppercase hex pairs joined by dashes, such as 0A-FF-...,
        // the same form GetMD5Hash returns, so hashes from the two methods compare directly.
        fileMD5 = System.BitConverter.ToString(b);

        openFileFS.Close();
        return true;
    }
    /// <summary>
    /// 统一所以的打印日志接口
    /// </summary>
    /// <param name="vInfo"></param>
    /// <param name="vDebugType"></param>
    public static void DebugLog(object vInfo, LogType vDebugType = LogType.Log)
    {
    }
    /// <summary>
    /// 获取文件夹大小
    /// </summary>
    /// <param name="dirpath"></param>
    /// <returns></returns>
    public static long GetDirectorySize(string dirpath)
    {
        // Sums file lengths in bytes over this folder and, by recursion, every subfolder; a
        // missing folder counts as 0.
        long size = 0;

        if ((!Directory.Exists(dirpath)))
            return size;


        DirectoryInfo di = new DirectoryInfo(dirpath);

        FileInfo[] files = di.GetFiles();
        foreach (FileInfo file in files)
        {
            size += file.Length;
        }

        DirectoryInfo[] dis = di.GetDirectories();
        if (dis.Length > 0)
        {
            for (int i = 0; i < dis.Length; i++)
            {
                size += GetDirectorySize(dis[i].FullName);
            }
        }

        return size;
    }

    /// <summary>
    /// 获取文件size
    /// </summary>
    /// <param name="filepath"></param>
    /// <returns></returns>
    public static long GetFileSize(string filepath)
    {
        // A missing file reports 0, the same as an empty file.
        if (!File.Exists(filepath))
        {
            return 0;
        }
        FileInfo fi = new System.IO.FileInfo(filepath);
        return fi.Length;

    }

    public static  bool WriteFile(byte[] bytes, string filePath)
    {
        try
        {
            // Missing parent folders are created first. Any exception while creating them or
            // writing the file is logged through DebugLog and returned as false instead of being
            // thrown.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            }
            File.WriteAllBytes(filePath, bytes);
            return true;
        }
        catch (Exception ex)
        {
            DebugLog(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// 获得字符串的MD5值
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string GetMD5Hash(string str)
    {
        MD5 md5 = new MD5CryptoServiceProvider();
        //!!!!UTF-8保证不会出现ASICC-8-bit编码（因为中文占两个字节，有中文就会有负数），会导致C#和Lua计算的结果不一致
        byte[] targetData = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
        return BitConverter.ToString(targetData);

    }

    #region 业务逻辑
    /// <summary>
    /// 格式化PVE配置字符串
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static Dictionary<LimitTypeEnum, int> FormatedPVELimitDic(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        // Expects integer key:value pairs joined by ';', so "1:5;3:10" gives {1: 5, 3: 10} with
        // keys cast to LimitTypeEnum. Empty segments, pieces without exactly one ':' and pairs
        // with an empty side are skipped, so an input of only separators yields an empty
        // dictionary.
        string[] multiKVArr = str.Split(';');

        if (multiKVArr != null && multiKVArr.Length > 0)
        {
            int len = multiKVArr.Length;
            Dictionary<LimitTypeEnum, int> dic = new Dictionary<LimitTypeEnum, int>();
            for (int i = 0; i < multiKVArr.Length; i++)
            {
                string kv = multiKVArr[i];
                if (string.IsNullOrEmpty(kv))
                {
                    continue;
                }
                string[] kvArr = kv.Split(':');
                if (kvArr != null && kvArr.Length == 2)
                {
                    string key = kvArr[0];
                    string value = kvArr[1];
                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                    {
                        // Any integer becomes a key, even one without a matching enum member.
                        // int.Parse throws on non-numeric text, and Add throws on a repeated key
                        // such as "1:5;1:6".
                        dic.Add((LimitTypeEnum)int.Parse(key), int.Parse(value));
                    }
                }
            }
            return dic;
        }
        return null;
    }

    /// <summary>
    /// Same format and rules as FormatedPVELimitDic, with keys cast to CostTypeEnum.
    /// </summary>
    public static Dictionary<CostTypeEnum, int> FormatedPVECostDic(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        string[] multiKVArr = str.Split(';');

        if (multiKVArr != null && multiKVArr.Length > 0)
        {
            int len = multiKVArr.Length;
            Dictionary<CostTypeEnum, int> dic = new Dictionary<CostTypeEnum, int>();
            for (int i = 0; i < multiKVArr.Length; i++)
            {
                string kv = multiKVArr[i];
                if (string.IsNullOrEmpty(kv))
                {
                    continue;
                }
                string[] kvArr = kv.Split(':');
                if (kvArr != null && kvArr.Length == 2)
                {
                    string key = kvArr[0];
                    string value = kvArr[1];
                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                    {
                        dic.Add((CostTypeEnum)int.Parse(key), int.Parse(value));
                    }
                }
            }
            return dic;
        }
        return null;
    }

    /// <summary>
    /// Same format and rules as FormatedPVELimitDic, with keys cast to PassTypeEnum.
    /// </summary>
    public static Dictionary<PassTypeEnum, int> FormatedPVEPassDic(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        string[] multiKVArr = str.Split(';');

        if (multiKVArr != null && multiKVArr.Length > 0)
        {
            int len = multiKVArr.Length;
            Dictionary<PassTypeEnum, int> dic = new Dictionary<PassTypeEnum, int>();
            for (int i = 0; i < multiKVArr.Length; i++)
            {
                string kv = multiKVArr[i];
                if (string.IsNullOrEmpty(kv))
                {
                    continue;
                }
                string[] kvArr = kv.Split(':');
                if (kvArr != null && kvArr.Length == 2)
                {
                    string key = kvArr[0];
                    string value = kvArr[1];
                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                    {
                        dic.Add((PassTypeEnum)int.Parse(key), int.Parse(value));
                    }
                }
            }
            return dic;
        }
        return null;
    }

    public static List<int> GetSplitedList(string str, char splitChar)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        // For example, "3,,7" split on ',' gives [3, 7]. Empty pieces are skipped, any non-numeric
        // piece makes int.Parse throw, and a null or empty input returns null rather than an empty
        // list.
        string[] strArr = str.Split(splitChar);
        if (strArr != null && strArr.Length > 0)
        {
            int len = strArr.Length;
            List<int> list = new List<int>();
            for (int i = 0; i < len; i++)
            {
                string tmp = strArr[i];
                if (!string.IsNullOrEmpty(tmp))
                {
                    list.Add(int.Parse(tmp));
                }
            }
            return list;
        }
        return null;
    }

    public static string[] GetRegexStrArray(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }

        // Captures the text between a '{' and the next '}' with no brace inside. So "{a}{b:c}"
        // yields ["a", "b:c"], "{}" yields nothing, and "{x{y}}" yields only "y"; with no match
        // the method returns null.
        Regex r = new Regex(@"(?<={)[^{}]+(?=})");
        MatchCollection mc = r.Matches(str);
        if (mc == null || mc.Count == 0)
        {
            return null;
        }
        string[] strArr = new string[mc.Count];
        for (int i = 0; i < mc.Count; i++)
        {
            strArr[i] = mc[i].Value;
        }

        return strArr;

    }
    #endregion
    /// <summary>  
    /// 按单位转换
    /// </summary>  
    /// <param name="number">数值</param>  
    /// <param name="units">单位</param>  
    /// <returns></returns>  
    public static string CutNumber(int number, int units = 10000)
    {
        if (units <= 0)
        {
            units = 1;
        }

        if (number < units)
        {
            return number.ToString();
        }
        // Integer division drops the remainder, so 123456 with the default 10000 gives "12万".
        // Negative numbers are always below units and print unchanged.
        return number / units + "万";
    }

    /// <summary>
    /// 根据场景名称返回地图Path
    /// </summary>
    /// <param name="sceneName"></param>
    public static string GetParkPathByScene(string sceneName)
    {
        string mapPath = string.Empty;
        //根据场景名称返回地图
        if (!sceneName.Contains("NewGuideGameScene"))
        {
            // Every non-digit is deleted, so all the digits in the name are joined. "Scene3" gives
            // map_03 and "Level2Scene15" gives map_215, since D2 only pads to at least two digits.
            // A name with no digits returns an empty string.
            string right = Regex.Replace(sceneName, @"[^\d]*", "");//取出数字
            if (string.IsNullOrEmpty(right))
            {
                return mapPath;
            }
            int tmp = int.Parse(right);
            mapPath = string.Format("map_{0:D2}", tmp);
            return mapPath;
        }
        // Any scene name containing NewGuideGameScene maps to map_01.
        return "map_01";
    }
}
