/// <summary>
/// Holds one task title row: its string id and the title text.
/// </summary>
public class TaskTitle
{
	
    public string Id;
	public string Title;
	
    public TaskTitle()
    {
    }
	
}
