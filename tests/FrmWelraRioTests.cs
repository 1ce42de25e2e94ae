using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using Xunit;

public class FrmWelraRioTests
{
	/// <summary>
	/// Each test instance gets its own temp folder, so session and profile files never collide
	/// between tests.
	/// </summary>
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "obsalin-" + Guid.NewGuid())).FullName;

	LeadTarget Profile(string id, string name, string phone)
	{
		var file = Path.Combine(dir, id + ".json");
		// Profiles are local JSON files read through file URLs, with fields nested under "data";
		// the id must be numeric.
		File.WriteAllText(file, JsonConvert.SerializeObject(new { data = new { id = int.Parse(id), name, phone } }));
		return new LeadTarget { Id = id, Url = new Uri(file).AbsoluteUri };
	}

	AppSession NewSession(string code, params LeadTarget[] targets)
	{
		var session = new AppSession(Path.Combine(dir, code), code, new AppSettings());
		// A zero detail interval keeps the run from pausing between profiles.
		session.Config.IntervalDetailMin = session.Config.IntervalDetailMax = 0;
		session.Targets.AddRange(targets);
		return session;
	}

	static FrmWelraRioTests()
	{
		Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception.Message);
	}

	static FrmWelraRio Show(AppSession session)
	{
		// Async continuations come back to this thread only while the tests keep pumping messages.
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		var form = new FrmWelraRio(session);
		form.Show();
		Application.DoEvents();
		return form;
	}

	static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

	static void Click(Form form, string name) => ((Button)Find(form, name)).PerformClick();

	/// <summary>
	/// Work runs on the UI thread, so waiting must pump messages; fails after the timeout (20
	/// seconds by default).
	/// </summary>
	static void PumpUntil(Func<bool> done, int milliseconds = 20000)
	{
		var watch = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out");
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	[Fact]
	public void StartLoadsSavedSessionAndOpensWindow()
	{
		var saved = NewSession("saved", Profile("1", "Ani", "0811"));
		saved.LastProcess = CT83.iczbISIGad1dH562kkto;
		File.WriteAllText(saved.Code + ".json", JsonConvert.SerializeObject(saved));

		var session = Program.LoadSession(saved.Code);
		Assert.Equal("saved", session.Name);
		Assert.Equal(saved.Targets[0].Url, session.Targets.Single().Url);
		using (var form = Show(session))
		{
			Assert.True(Find(form, "BtnContinue").Visible);
			var waiting = Find(form, "Waiting");
			var watch = Stopwatch.StartNew();
			// After 1.5 seconds have passed, the Waiting label must stay hidden until 3 seconds.
			PumpUntil(() => watch.ElapsedMilliseconds > 1500);
			PumpUntil(() => { Assert.False(waiting.Visible); return watch.ElapsedMilliseconds > 3000; });
		}
		// A code with no saved file still yields a session, with no targets.
		Assert.Empty(Program.LoadSession(Path.Combine(dir, "new")).Targets);
	}

	[Fact]
	public void DetailStepTurnsProfilesIntoLeads()
	{
		var session = NewSession("detail", Profile("1", "Ani", "0811"), Profile("2", "Budi", "0822"));
		using (var form = Show(session))
		{
			Click(form, "BtnProses");
			PumpUntil(() => !session.IsProcessing);

			Assert.Equal(new[] { "Ani 0811", "Budi 0822" }, form.Result.Datas.Select(l => l.Name + " " + l.Phone));
			var progres = (ProgressBar)Find(form, "Progres");
			Assert.Equal(progres.Maximum, progres.Value);
			Assert.Equal(2, progres.Value);
			Assert.Equal("Start", Find(form, "BtnProses").Text);
			Assert.True(Find(form, "BtnExportToExcel").Visible);
			Assert.Equal("", session.LastProcess);
			Assert.Equal(2, Program.LoadSession(session.Code).Results.Count);
		}
	}

	[Fact]
	public void StopThenContinueFetchesOnlyTheRest()
	{
		var session = NewSession("resume", Profile("1", "Ani", "0811"), Profile("2", "Budi", "0822"), Profile("3", "Cici", "0833"));
		// A one-second interval leaves time to stop after the first profile.
		session.Config.IntervalDetailMin = session.Config.IntervalDetailMax = 1;
		using (var form = Show(session))
		{
			Click(form, "BtnProses");
			var timerSaveSetting = (System.Windows.Forms.Timer)typeof(FrmWelraRio).GetField("timerSaveSetting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			// Cuts the 60-second save timer to 100 ms, so the session file appears before the
			// stop.
			timerSaveSetting.Interval = 100;
			PumpUntil(() => session.ListIds.Count == 1 && File.Exists(session.Code + ".json"));
			Assert.Equal(DateTimeKind.Utc, Program.LoadSession(session.Code).LastUpdate.Kind);
			Click(form, "BtnProses");
			Assert.False(session.IsProcessing);
			Assert.Equal("Start", Find(form, "BtnProses").Text);
		}
		// Profile 1 no longer exists, yet Ani must still appear, so her lead comes from saved
		// results, not a refetch.
		File.Delete(Path.Combine(dir, "1.json"));

		var resumed = Program.LoadSession(session.Code);
		using (var form = Show(resumed))
		{
			Click(form, "BtnContinue");
			PumpUntil(() => resumed.LastProcess == "");
			Assert.Equal(new[] { "Ani", "Budi", "Cici" }, form.Result.Datas.Select(l => l.Name));
			Assert.Empty(resumed.Logs);
		}
	}

	[Fact]
	public void MissingProfileIsLoggedAndOnlyLeadsWithPhoneAreSaved()
	{
		var missing = new LeadTarget { Id = "9", Url = new Uri(Path.Combine(dir, "9.json")).AbsoluteUri };
		// The missing profile 9 is only logged; Budi without a phone is skipped, yet both 1 and 2
		// count as processed.
		var session = NewSession("phones", missing, Profile("1", "Ani", "0811"), Profile("2", "Budi", null));
		session.Config.IsSaveOnlyHasPhone = true;
		using (var form = Show(session))
		{
			Click(form, "BtnProses");
			PumpUntil(() => !session.IsProcessing);

			Assert.Equal(new[] { "Ani" }, form.Result.Datas.Select(l => l.Name));
			Assert.Contains("9.json", session.Logs.Single().Message);
			Assert.Equal(new[] { "1", "2" }, session.ListIds);
			Assert.Equal("", session.LastProcess);
		}
	}
}
