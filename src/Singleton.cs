/// <summary>
/// Lazily builds one shared T with its parameterless constructor on the first Instance access.
/// </summary>
public class Singleton<T> where T : new()
{
    private static T instance = default(T);


    public static T Instance
    {
        get
        {
            if (instance == null)
                instance = new T();
            return instance;
        }
       
    }
}
