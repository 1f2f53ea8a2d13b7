/// <summary>
/// Holds one award tip row: its string id and the tip text.
/// </summary>
public class TaskAwardTips
{
	
    public string Tips_id;
	public string AwardTips;
	
    public TaskAwardTips()
    {
    }
	
}
