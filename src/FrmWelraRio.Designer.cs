using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmWelraRio
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            this.Category = new ComboBox { Name = "Category" };
            this.LimitResults = new NumericUpDown { Name = "LimitResults" };
            this.SaveToList = new ComboBox { Name = "SaveToList" };
            this.BtnAddList = new Button { Name = "BtnAddList", Text = "Add list" };
            this.BtnRefreshList = new Button { Name = "BtnRefreshList", Text = "Refresh" };
            this.BtnProses = new Button { Name = "BtnProses" };
            this.BtnContinue = new Button { Name = "BtnContinue", Text = "Continue" };
            this.BtnOtherOptions = new Button { Name = "BtnOtherOptions", Text = "Options" };
            this.BtnActions = new Button { Name = "BtnActions", Text = "Actions" };
            this.BtnExportToExcel = new Button { Name = "BtnExportToExcel", Text = "Export", Visible = false };
            this.Progres = new ProgressBar { Name = "Progres", Visible = false };
            this.Waiting = new Label { Name = "Waiting", Text = "Waiting...", AutoSize = true };
            this.Browser = new FilterWebView { Name = "Browser", Dock = DockStyle.Fill };
            this.timerSaveSetting = new Timer(this.components) { Interval = 60000 };
            this.timerSaveToDb = new Timer(this.components) { Interval = 60000 };
            this.TimerWaiting = new Timer(this.components) { Interval = 500 };
            this.Toolbar.Controls.AddRange(new Control[] { this.Category, this.LimitResults, this.SaveToList,
                this.BtnAddList, this.BtnRefreshList, this.BtnProses, this.BtnContinue, this.BtnOtherOptions,
                this.BtnActions, this.BtnExportToExcel, this.Progres, this.Waiting });
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            this.timerSaveSetting.Tick += new System.EventHandler(this.timerSaveSetting_Tick);
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
            this.Browser.CoreWebView2InitializationCompleted += this.Browser_CoreWebView2InitializationCompleted;
            this.Load += new System.EventHandler(this.FrmWelraRio_Load);
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.Browser);
            this.Controls.Add(this.Toolbar);
            this.Name = "FrmWelraRio";
            this.Text = "Obsalin";
        }

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel Toolbar;
        private ComboBox Category;
        private NumericUpDown LimitResults;
        private ComboBox SaveToList;
        private Button BtnAddList;
        private Button BtnRefreshList;
        private Button BtnProses;
        private Button BtnContinue;
        private Button BtnOtherOptions;
        private Button BtnActions;
        private Button BtnExportToExcel;
        private ProgressBar Progres;
        private Label Waiting;
        private FilterWebView Browser;
        private Timer timerSaveSetting;
        private Timer timerSaveToDb;
        private Timer TimerWaiting;
    }
}
