/*
 * JSON wrapper whose data property holds the user record read from a detail response.
 */
using System.Diagnostics;

namespace Obsalin
{
	public class OlxUser
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OlxUserData userData;

		public OlxUserData data
		{
			get
			{
				return userData;
			}
			set
			{
				userData = value;
			}
		}
	}
}
