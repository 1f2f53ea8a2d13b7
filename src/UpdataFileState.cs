/// <summary>
/// UpdateVersionManager 的更新流程状态。
/// </summary>
public enum UpdataFileState
{
    None,
    GetSourceList,
    CheckVersion,
    GetLocalList,
    UpdateResource,
    DeleteFile,
    Over
}
