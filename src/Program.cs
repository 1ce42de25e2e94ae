using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
	public static class Program
	{
		/// <summary>
		/// Usage: Obsalin.exe &lt;code&gt;; the session is read from &lt;code&gt;.json, or a new one is made.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			// Report exceptions of the window's events and go on; Mono quits the program on one by default.
			Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception);
			Application.Run(new FrmWelraRio(LoadSession(args.Length > 0 ? args[0] : "session")));
		}

		public static AppSession LoadSession(string code)
		{
			var file = code + ".json";
			if (File.Exists(file))
				return JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(file));
			return new AppSession(code, code, new AppSettings());
		}
	}
}
