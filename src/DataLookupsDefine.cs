/// <summary>
/// 换装部位号：女角色 1 身体、2 骨骼，男角色 3 头发、4 宠物（与 FashionUIControl 里按性别脱下的 1/2、3/4 一致）。
/// </summary>
public static class DataLookupsDefine
{
    public const int AVATAR_PART_BODY = 1;
    public const int AVATAR_PART_BONE = 2;
    public const int AVATAR_PART_HAIR = 3;
    public const int AVATAR_PART_PET = 4;
}
