/// <summary>
/// 大厅查看好友详情的页面：信息或属性。
/// </summary>
public enum HallSeeFriendDetailsType
{
    SeeInfo,
    SeeAttribute
}
