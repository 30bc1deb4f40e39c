namespace Obsalin
{
    /// <summary>
    /// One shared instance of a configuration class.
    /// </summary>
    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }
}
