/// <summary>
/// Lists dungeon categories, with None as the zero default before the real kinds.
/// </summary>
public enum DungeonTypeEnum
{
	None,
	Normal,
	Elite,
	Activity
}
