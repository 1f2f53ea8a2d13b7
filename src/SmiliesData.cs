/// <summary>
/// Holds one smiley row: its numeric ID and icon name, both filled by SmiliesConfig.
/// </summary>
public class SmiliesData
{
	public int ID;
	public string IconName;

    public SmiliesData()
    {
    }
	
}
