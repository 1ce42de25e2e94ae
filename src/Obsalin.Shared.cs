using System;
using System.Collections.Generic;

namespace Obsalin.Shared
{
	/// <summary>
	/// Pairs an id with the URL its profile is read from.
	/// </summary>
	public class LeadTarget
	{
		public string Id { get; set; }

		public string Url { get; set; }
	}

	/// <summary>
	/// One lead built from a fetched profile.
	/// </summary>
	public class Lead
	{
		public string Name { get; set; }

		public string Phone { get; set; }

		public string Url { get; set; }
	}

	public class LeadResult
	{
		public List<Lead> Datas { get; set; }
	}

	public class Log
	{
		public DateTime Time { get; set; }

		public string Message { get; set; }
	}
}
