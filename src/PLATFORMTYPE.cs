/// <summary>
/// 发行平台；名字本身会拼进资源列表文件名（Android_360AssetsList.xml）。
/// </summary>
public enum PLATFORMTYPE
{
    Android_360
}
