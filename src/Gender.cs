/// <summary>
/// Lists genders; UNKNOW is zero, so an unset Gender reads as UNKNOW.
/// </summary>
public enum Gender
{
	UNKNOW,
	MALE,
	FEMALE
}
