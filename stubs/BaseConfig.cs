// Stand-in for SunnyUI's BaseConfig<T> (SunnyUI is not served here): only the member the program
// calls, Current, one shared instance of T.
namespace Sunny.UI
{
	public class BaseConfig<T> where T : new()
	{
		public static T Current { get; } = new T();
	}
}
