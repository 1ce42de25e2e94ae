/*
 * Switches the form between a running state and an idle state for a processing run tracked in
 * Session, and holds small UI helpers for the browser's URL filter list, a waiting indicator and a
 * progress bar. RefreshControlStates locks the input controls, turns the process button into a
 * Stop button, starts the two save timers and then calls GetDetail. ResetToIdleState undoes those
 * steps, stamps LastUpdate and saves the session.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmWelraRio : FrmWithCallBack
    {
        /// <summary>
        /// Only resumes a run when Session.LastProcess equals one specific CT83 value; in every
        /// other case the only effect is hiding the continue button.
        /// </summary>
        void RefreshControlStates()
        {
            this.BtnContinue.Visible = false;
            if (Session.LastProcess == CT83.iczbISIGad1dH562kkto)
            {
                this.Category.Enabled = false;
                this.LimitResults.Enabled = false;
                this.SaveToList.Enabled = false;
                this.BtnOtherOptions.Enabled = false;
                this.BtnActions.Enabled = false;
                this.Progres.Visible = true;
                this.BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<TranslationStrings>.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;

                // Called last, after the flags and timers are set, so GetDetail starts with
                // IsProcessing already true.
                this.GetDetail();
            }
        }

        void StopWaitingIndicator()
        {
            this.TimerWaiting.Stop();
            this.Waiting.Visible = false;
        }

        void LoadFilterUrls()
        {
            if (!string.IsNullOrEmpty(Session.Config.FilterUrls))
            {
                // Splits on "\n" with StringSplitOptions.None, so blank lines stay in the array as
                // empty entries.
                var filterUrls = Session.Config.FilterUrls.Split(new[] { "\n" }, StringSplitOptions.None);
                Browser.InitFilterUrl(filterUrls, CoreWebView2WebResourceContext.All);
            }
        }

        void AdvanceProgress()
        {
            this.Progres.Value += 1;
        }

        private void ResetToIdleState()
        {
            this.Session.IsStopScroll = true;
            this.Session.IsProcessing = false;

            Category.Enabled = true;

            LimitResults.Enabled = true;

            SaveToList.Enabled = true;

            BtnAddList.Enabled = true;

            BtnRefreshList.Enabled = true;

            BtnOtherOptions.Enabled = true;

            BtnActions.Enabled = true;

            BtnProses.Text = BaseConfig<TranslationStrings>.Current.Start;

            BtnProses.Enabled = true;

            Progres.Visible = false;

            // The export button is shown only when Result.Datas holds at least one entry.
            this.BtnExportToExcel.Visible = Result.Datas.Count > 0;
            this.timerSaveSetting.Enabled = false;
            this.timerSaveToDb.Enabled = false;
            Session.LastUpdate = DateTime.UtcNow;
            // Runs after LastUpdate is set, so the saved session records this stop time.
            SaveSession(false);
        }
    }
}
