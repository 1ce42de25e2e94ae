using Sunny.UI;

namespace Obsalin
{
	/// <summary>
	/// These defaults are the button labels the tests expect, such as Start.
	/// </summary>
	public class TranslationStrings : BaseConfig<TranslationStrings>
	{
		public string Start { get; set; } = "Start";

		public string Stop { get; set; } = "Stop";
	}
}
