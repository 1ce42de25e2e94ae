/*
 * Runs a WebView2 window that walks a session's targets, downloads each target's JSON, turns it
 * into leads and saves the session to disk. A blinking indicator runs from form load until the
 * browser core finishes initializing. Result.Datas is the same list object as Session.Results, so
 * leads added to it also fill the session. Start either stops a running session or sets
 * LastProcess to CT83.iczbISIGad1dH562kkto, which is also what lets a reopened form show Continue.
 */
using Obsalin.Shared;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmWelraRio : FrmWithCallBack
	{
		public AppSession Session { get; private set; }

		public LeadResult Result { get; private set; }

		public FrmWelraRio(AppSession session)
		{
			InitializeComponent();
			Session = session;
			Result = new LeadResult { Datas = session.Results };
			BtnProses.Text = BaseConfig<TranslationStrings>.Current.Start;
			BtnContinue.Visible = session.LastProcess == CT83.iczbISIGad1dH562kkto;
		}

		private async void FrmWelraRio_Load(object sender, EventArgs e)
		{
			TimerWaiting.Start();
			await Browser.EnsureCoreWebView2Async();
		}

		private void Browser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
		{
			StopWaitingIndicator();
			if (e.IsSuccess)
				LoadFilterUrls();
		}

		private void TimerWaiting_Tick(object sender, EventArgs e)
		{
			Waiting.Visible = !Waiting.Visible;
		}

		private void BtnProses_Click(object sender, EventArgs e)
		{
			if (Session.IsProcessing)
			{
				ResetToIdleState();
				return;
			}
			Session.LastProcess = CT83.iczbISIGad1dH562kkto;
			RefreshControlStates();
		}

		private void BtnContinue_Click(object sender, EventArgs e)
		{
			RefreshControlStates();
		}

		private void timerSaveSetting_Tick(object sender, EventArgs e)
		{
			SaveSession(true);
		}

		async void GetDetail()
		{
			Progres.Value = 0;
			Progres.Maximum = Session.Targets.Count;
			var random = new Random();
			foreach (var target in Session.Targets)
			{
				// Checked before each target, so stopping the session ends the loop at the next
				// item.
				if (!Session.IsProcessing)
					return;
				if (!Session.ListIds.Contains(target.Id))
				{
					try
					{
						string json;
						using (var client = new WebClient { Encoding = Encoding.UTF8 })
							json = await client.DownloadStringTaskAsync(target.Url);
						var data = JsonConvert.DeserializeObject<OlxUser>(json).data;
						if (!Session.Config.IsSaveOnlyHasPhone || !string.IsNullOrEmpty(data.phone))
							Result.Datas.Add(new Lead { Name = data.name, Phone = data.phone, Url = target.Url });
						// Recorded only after a successful download and parse, so a failed target
						// stays unlisted and can be tried again on a later run.
						Session.ListIds.Add(target.Id);
						// Waits a random whole number of seconds between the minimum and maximum
						// intervals, both included. For example, 2 and 5 give a wait of 2 to 5
						// seconds. A failed target skips this wait.
						await Task.Delay(1000 * random.Next(Session.Config.IntervalDetailMin, Session.Config.IntervalDetailMax + 1));
					}
					catch (Exception ex)
					{
						Session.Logs.Add(new Log { Time = DateTime.Now, Message = target.Url + ": " + ex.Message });
					}
				}
				AdvanceProgress();
			}
			// LastProcess is cleared only when the loop finishes while the session is still
			// processing, so a stopped run keeps its marker.
			if (!Session.IsProcessing)
				return;
			Session.LastProcess = "";
			ResetToIdleState();
		}

		void SaveSession(bool updateTime)
		{
			Session.SetData(Result.Datas, Session.Logs);
			if (updateTime)
				Session.LastUpdate = DateTime.UtcNow;
			// Writes the whole session, leads and logs included, as indented JSON to a file named
			// after its code, e.g. ABC.json, replacing any earlier file.
			File.WriteAllText(Session.Code + ".json", JsonConvert.SerializeObject(Session, Formatting.Indented));
		}
	}
}
