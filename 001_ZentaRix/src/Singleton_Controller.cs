/// <summary>
/// Holds one static T created when the type is first used: new T() for classes, default(T) for
/// structs.
/// </summary>
public class Singleton_Controller<T> where T : new()
{
    protected static T instance;
    static Singleton_Controller()
    {
        T temp = default(T);
        instance = (temp is T ? temp : new T());
    }
    public static T Instance
    {
        get
        {
            return instance;
        }
    }
    protected Singleton_Controller()
    {
    }
}
