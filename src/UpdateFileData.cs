/// <summary>
/// 服务器资源列表中的一项。是结构体：LoadUpdateList 复用同一个变量逐项填写后 Add，列表里存的是各自的副本。
/// </summary>
public struct UpdateFileData
{
    public string FileName;
    public string FilePath;
    public string FilteMD5;
}
