/// <summary>
/// Holds one task description row: its string id and the description text.
/// </summary>
public class TaskDesc
{
	
    public string Desc_Id;
	public string Desc;
	
    public TaskDesc()
    {
    }
	
}
