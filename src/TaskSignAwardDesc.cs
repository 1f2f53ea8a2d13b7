/// <summary>
/// Holds one sign-in count and the award description text for it.
/// </summary>
public class TaskSignAwardDesc
{
	
    public uint sign_times;
	public string sign_award_desc;
	
    public TaskSignAwardDesc()
    {
    }
	
}
