namespace Obsalin
{
	public static class CT83
	{
		/// <summary>Session.LastProcess while the detail step runs.</summary>
		public const string iczbISIGad1dH562kkto = "GetDetail";
	}
}
