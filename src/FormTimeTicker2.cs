/*
 * A small tool window counts a task's time down second by second, showing the seconds left as
 * hh:mm:ss in a label and as a shrinking progress bar. The owner sets it up with the constructor
 * or Init, passing a TaskPanel2 whose Tag holds the Task, the total seconds and the seconds
 * already used; Continue2Count restarts it with a new total. The pause button only raises events
 * carrying the panel, leaving Pause and Play to their handlers, and the done button hides the form
 * and raises TaskIsDoneTrigger. A second timer tucks the window against a screen edge until the
 * cursor moves over it. Position, size, opacity and the topmost flag are read from the shared
 * FormSetting in Load and written back on close.
 */
namespace stayfocused2 {
	public class FormTimeTicker2 : System.Windows.Forms.Form {
		public delegate void TaskIsDoneHandler(TaskPanelEventArgs e);
		public delegate void TimeIsUpHandler(FormTimeTicker2 caller);
		public delegate void TimerFormTickerClosedHandler();
		public delegate void TimerIsPausedHandler(TaskPanelEventArgs e);
		public delegate void TimerIsPlayedHandler(TaskPanelEventArgs e);
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripLabel tslTime;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbCheckDone;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripDropDownButton tsbMore;
		private System.Windows.Forms.ProgressBar time_tick_bar;
		private System.Windows.Forms.ToolStripMenuItem tsm95o;
		private System.Windows.Forms.ToolStripMenuItem tsm75o;
		private System.Windows.Forms.ToolStripMenuItem tsm55o;
		private System.Windows.Forms.ToolStripMenuItem tsm35o;
		private System.Windows.Forms.ToolStripMenuItem tsmExit;
		private System.Windows.Forms.ToolStripMenuItem tsm100o;
		/// <summary>
		/// One-second timer whose ticks advance _count; Load and Init set its interval.
		/// </summary>
		private System.Windows.Forms.Timer _countdown;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tsmBringToFront;
		private System.Windows.Forms.ToolStripButton tsbPauseandPlay;
		private MyToolStrip toolStrip1;
		public event TimerFormTickerClosedHandler TimerTickerFormClosed;
		public event TaskIsDoneHandler TaskIsDoneTrigger;
		/// <summary>
		/// Raised with this form once the countdown has run past zero, after both timers are
		/// stopped.
		/// </summary>
		public event TimeIsUpHandler TimeIsUpTrigrrer;
		public event TimerIsPausedHandler TimerIsPaused;
		public event TimerIsPlayedHandler TimerIsPlayed;
		FormSetting _form_setting;
		TaskPanel2 _tp;
		/// <summary>
		/// Total length of the countdown in seconds, also used as the progress bar's Maximum.
		/// </summary>
		int _duration;
		/// <summary>
		/// Seconds elapsed so far; the time shown is _duration minus this.
		/// </summary>
		int _count;
		System.TimeSpan _start_time;
		/// <summary>
		/// Drives AdsorbForm; FormClosed sets it to null and Init or Load create it again.
		/// </summary>
		System.Windows.Forms.Timer _adsorb_timer;
		/// <summary>
		/// True while paused: Pause sets it, Play clears it, and the pause button reads it to
		/// choose which event to raise.
		/// </summary>
		bool _is_need_2_restart;
		int _interruptions;
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(stayfocused2.FormTimeTicker2));
			this.time_tick_bar = new System.Windows.Forms.ProgressBar();
			this._countdown = new System.Windows.Forms.Timer(this.components);
			this.toolStrip1 = new stayfocused2.MyToolStrip();
			this.tsbCheckDone = new System.Windows.Forms.ToolStripButton();
			this.tslTime = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbPauseandPlay = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbMore = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsm100o = new System.Windows.Forms.ToolStripMenuItem();
			this.tsm95o = new System.Windows.Forms.ToolStripMenuItem();
			this.tsm75o = new System.Windows.Forms.ToolStripMenuItem();
			this.tsm55o = new System.Windows.Forms.ToolStripMenuItem();
			this.tsm35o = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmBringToFront = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			this.time_tick_bar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.time_tick_bar.Location = new System.Drawing.Point(0, 46);
			this.time_tick_bar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.time_tick_bar.Name = "time_tick_bar";
			this.time_tick_bar.Size = new System.Drawing.Size(257, 8);
			this.time_tick_bar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.time_tick_bar.TabIndex = 1;
			this._countdown.Tick += new System.EventHandler(this.countdown_Tick);
			this.toolStrip1.CanOverflow = false;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsbCheckDone,
						this.tslTime,
						this.toolStripSeparator1,
						this.tsbPauseandPlay,
						this.toolStripSeparator2,
						this.tsbMore});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(257, 54);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.tsbCheckDone.AutoSize = false;
			this.tsbCheckDone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCheckDone.Image = stayfocused2.Properties.Resources.check_v_3_0_24;
			this.tsbCheckDone.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbCheckDone.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCheckDone.Margin = new System.Windows.Forms.Padding(0);
			this.tsbCheckDone.Name = "tsbCheckDone";
			this.tsbCheckDone.Size = new System.Drawing.Size(36, 36);
			this.tsbCheckDone.Text = "Stop";
			this.tsbCheckDone.Click += new System.EventHandler(this.tsbCheckDone_Click);
			this.tslTime.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslTime.Margin = new System.Windows.Forms.Padding(0);
			this.tslTime.Name = "tslTime";
			this.tslTime.Size = new System.Drawing.Size(131, 54);
			this.tslTime.Text = "00:00:00";
			this.toolStripSeparator1.AutoSize = false;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
			this.tsbPauseandPlay.AutoSize = false;
			this.tsbPauseandPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPauseandPlay.Image = stayfocused2.Properties.Resources.pause_d_v3_0_24;
			this.tsbPauseandPlay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbPauseandPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPauseandPlay.Margin = new System.Windows.Forms.Padding(0);
			this.tsbPauseandPlay.Name = "tsbPauseandPlay";
			this.tsbPauseandPlay.Size = new System.Drawing.Size(36, 36);
			this.tsbPauseandPlay.Click += new System.EventHandler(this.tsbPauseandPlay_Click);
			this.toolStripSeparator2.AutoSize = false;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
			this.tsbMore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbMore.AutoSize = false;
			this.tsbMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbMore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsm100o,
						this.tsm95o,
						this.tsm75o,
						this.tsm55o,
						this.tsm35o,
						this.toolStripSeparator3,
						this.tsmBringToFront,
						this.tsmExit});
			this.tsbMore.Image = stayfocused2.Properties.Resources.more_v3_0_24;
			this.tsbMore.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbMore.Margin = new System.Windows.Forms.Padding(0);
			this.tsbMore.Name = "tsbMore";
			this.tsbMore.Size = new System.Drawing.Size(36, 36);
			this.tsbMore.Text = "More";
			this.tsm100o.Checked = true;
			this.tsm100o.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsm100o.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsm100o.Name = "tsm100o";
			this.tsm100o.Size = new System.Drawing.Size(140, 22);
			this.tsm100o.Text = "100% opticy";
			this.tsm100o.Click += new System.EventHandler(this.tsm100o_Click);
			this.tsm95o.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsm95o.Name = "tsm95o";
			this.tsm95o.Size = new System.Drawing.Size(140, 22);
			this.tsm95o.Text = "95% opticy";
			this.tsm95o.Click += new System.EventHandler(this.tsm95o_Click);
			this.tsm75o.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsm75o.Name = "tsm75o";
			this.tsm75o.Size = new System.Drawing.Size(140, 22);
			this.tsm75o.Text = "75% opticy";
			this.tsm75o.Click += new System.EventHandler(this.tsm75o_Click);
			this.tsm55o.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsm55o.Name = "tsm55o";
			this.tsm55o.Size = new System.Drawing.Size(140, 22);
			this.tsm55o.Text = "55% opticy";
			this.tsm55o.Click += new System.EventHandler(this.tsm55o_Click);
			this.tsm35o.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsm35o.Name = "tsm35o";
			this.tsm35o.Size = new System.Drawing.Size(140, 22);
			this.tsm35o.Text = "35% opticy";
			this.tsm35o.Click += new System.EventHandler(this.tsm35o_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(137, 6);
			this.tsmBringToFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsmBringToFront.Name = "tsmBringToFront";
			this.tsmBringToFront.Size = new System.Drawing.Size(140, 22);
			this.tsmBringToFront.Text = "Topmost";
			this.tsmBringToFront.Click += new System.EventHandler(this.tsmBringToFront_Click);
			this.tsmExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsmExit.Name = "tsmExit";
			this.tsmExit.Size = new System.Drawing.Size(140, 22);
			this.tsmExit.Text = "Exit";
			this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(257, 54);
			this.Controls.Add(this.time_tick_bar);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTimeTicker2";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTimeTicker2_FormClosed);
			this.Load += new System.EventHandler(this.FormTimeTicker2_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		public FormTimeTicker2() {
			this.InitializeComponent();
			this.tsm100o.Checked = true;
			// Shared settings object that Load reads and SaveFormProperties writes.
			this._form_setting = FormSetting.GetInstance();
			FormSetting.Initizale();
		}
		public FormTimeTicker2(TaskPanel2 tp, int Duration, int Count)
			: this() {
			_tp = tp;
			// Tag must hold a Task; otherwise as yields null and reading Name throws.
			Task _tk = _tp.Tag as Task;
			this._duration = Duration;
			this._count = Count;
			this.Text = _tk.Name;
			// The label and the bar show the time left, as the ticks do. Hours is only the hour
			// part, so a duration of 24 hours or more loses its days in the label.
			this.tslTime.Text = string.Format("{0:D2}:{1:D2}:{2:D2}"
				, System.TimeSpan.FromSeconds(this._duration - this._count).Hours
				, System.TimeSpan.FromSeconds(this._duration - this._count).Minutes
				, System.TimeSpan.FromSeconds(this._duration - this._count).Seconds);
			// Count must not exceed Duration, because the bar rejects a negative Value; with
			// Duration 1500 and Count 300 the bar sits at 1200 of 1500 and the label reads
			// 00:20:00.
			this.time_tick_bar.Minimum = 0;
			this.time_tick_bar.Maximum = this._duration;
			this.time_tick_bar.Value = this._duration - this._count;
		}
		private void tsm95o_Click(object sender, System.EventArgs e) {
			Opacity = 0.95;
			// Each opacity item sets its value and unchecks the other four, so exactly one item
			// stays checked.
			this.tsm55o.CheckState = this.tsm75o.CheckState = this.tsm35o.CheckState = tsm100o.CheckState = System.Windows.Forms.CheckState.Unchecked;
			tsm95o.Checked = true;
		}
		private void tsm75o_Click(object sender, System.EventArgs e) {
			Opacity = 0.75;
			tsm75o.Checked = true;
			this.tsm55o.CheckState = tsm95o.CheckState = this.tsm35o.CheckState = tsm100o.CheckState = System.Windows.Forms.CheckState.Unchecked;
		}
		private void tsm55o_Click(object sender, System.EventArgs e) {
			Opacity = 0.55;
			tsm55o.Checked = true;
			tsm95o.CheckState = this.tsm75o.CheckState = this.tsm35o.CheckState = tsm100o.CheckState = System.Windows.Forms.CheckState.Unchecked;
		}
		private void tsm35o_Click(object sender, System.EventArgs e) {
			Opacity = 0.35;
			tsm35o.Checked = true;
			this.tsm55o.CheckState = this.tsm75o.CheckState = tsm95o.CheckState = tsm100o.CheckState = System.Windows.Forms.CheckState.Unchecked;
		}
		private void tsm100o_Click(object sender, System.EventArgs e) {
			Opacity = 1;
			tsm100o.Checked = true;
			this.tsm55o.CheckState = this.tsm75o.CheckState = this.tsm35o.CheckState = tsm95o.CheckState = System.Windows.Forms.CheckState.Unchecked;
		}
		private void countdown_Tick(object sender, System.EventArgs e) {
			// _count is compared before it is incremented: with duration 3 and count 0 the ticks
			// show 2, 1 and 0 seconds left, and the fourth tick stops the timers and raises
			// TimeIsUpTrigrrer.
			if (this._count++ == this._duration) {
				Stop();
				if (TimeIsUpTrigrrer != null)
					TimeIsUpTrigrrer(this);
				return;
			}
			// _used holds the seconds left after this tick.
			System.TimeSpan _used = System.TimeSpan.FromSeconds(this._duration - this._count);
			this.tslTime.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", _used.Hours, _used.Minutes, _used.Seconds);
			this.time_tick_bar.Value = this._duration - this._count;
		}
		private void tsmExit_Click(object sender, System.EventArgs e) {
			this.Close();
		}
		/// <summary>
		/// Restarts from zero with count as the new total, resumes ticking through Play and
		/// re-enables the edge timer.
		/// </summary>
		public void Continue2Count(int count) {
			this._count = 0;
			// The chained assignment sets _duration, then Maximum, then Value to count, so Maximum
			// is raised before Value and the bar starts full.
			this.time_tick_bar.Value = this.time_tick_bar.Maximum = this._duration = count;
			this.tslTime.Text = string.Format("{0:D2}:{1:D2}:{2:D2}"
				, System.TimeSpan.FromSeconds(this._duration).Hours
				, System.TimeSpan.FromSeconds(this._duration).Minutes
				, System.TimeSpan.FromSeconds(this._duration).Seconds);
			this._countdown.Enabled = true;
			this._countdown.Start();
			Play();
			_adsorb_timer.Enabled = true;
			_adsorb_timer.Tick += new System.EventHandler(this.adsorb_timer_Tick);
		}

		/// <summary>
		/// Recreates any timer that FormClosed set to null, with the interval and handler that the
		/// designer and Load give it. Maximum is set before Value, so Value cannot exceed the old
		/// Maximum. The label and the bar show the time left, as the ticks do.
		/// </summary>
		public void Init(TaskPanel2 tp, int duration, int CurrentCount) {
			if (_countdown == null) {
				_countdown = new System.Windows.Forms.Timer();
				_countdown.Interval = 1000;
				_countdown.Tick += new System.EventHandler(this.countdown_Tick);
			}
			if (_adsorb_timer == null) {
				_adsorb_timer = new System.Windows.Forms.Timer();
				_adsorb_timer.Enabled = true;
				_adsorb_timer.Tick += new System.EventHandler(this.adsorb_timer_Tick);
			}
			this._tp = tp;
			Task _tk = this._tp.Tag as Task;
			this.Text = _tk.Name;
			this.time_tick_bar.Maximum = this._duration = duration;
			// _count takes CurrentCount inside the expression, so the bar shows duration minus
			// CurrentCount.
			this.time_tick_bar.Value = this._duration - (this._count = CurrentCount);
			this.tslTime.Text = string.Format("{0:D2}:{1:D2}:{2:D2}"
				, System.TimeSpan.FromSeconds(duration - CurrentCount).Hours
				, System.TimeSpan.FromSeconds(duration - CurrentCount).Minutes
				, System.TimeSpan.FromSeconds(duration - CurrentCount).Seconds);
		}

		/// <summary>
		/// Only hides the form; neither timer is stopped here.
		/// </summary>
		public void Done() {
			this.Hide();
			if (TaskIsDoneTrigger != null)
				TaskIsDoneTrigger(new TaskPanelEventArgs(this._tp));
		}

		/// <summary>
		/// Halts both the countdown and the edge timer; both the time-up path and FormClosed call
		/// it.
		/// </summary>
		void Stop() {
			this._adsorb_timer.Stop();
			this._adsorb_timer.Enabled = false;
			this._countdown.Stop();
			this._countdown.Enabled = false;
		}

		private void tsbCheckDone_Click(object sender, System.EventArgs e) {
			Done();
		}

		private void FormTimeTicker2_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			Stop();
			// The cleared timers are what Init checks for null before rebuilding them.
			this._tp = null;
			this._adsorb_timer = null;
			this._countdown = null;
			SaveFormProperties();
			if (TimerTickerFormClosed != null)
				TimerTickerFormClosed();
		}
		private void SaveFormProperties() {
			// When minimized or maximized, RestoreBounds gives the normal-state position, which
			// Load later restores.
			if (this.WindowState == System.Windows.Forms.FormWindowState.Normal) {
				_form_setting.TimeTickFormLoc = this.Location;
			}
			else {
				_form_setting.TimeTickFormLoc = this.RestoreBounds.Location;
			}
			_form_setting.TimeTickFormOpticy = this.Opacity;
			_form_setting.TimeTickFormPinged = this.tsmBringToFront.Checked;
			_form_setting.TimeTickFormSize = this.Size;
			_form_setting.Save();
		}

		private void FormTimeTicker2_Load(object sender, System.EventArgs e) {
			// Restores the values SaveFormProperties stored on the last close.
			this.Location = this._form_setting.TimeTickFormLoc;
			this.Opacity = this._form_setting.TimeTickFormOpticy;
			this.TopMost = this.tsmBringToFront.Checked = this._form_setting.TimeTickFormPinged;
			this.Size = this._form_setting.TimeTickFormSize;
			// Exact comparisons: a saved opacity other than the five menu values leaves every item
			// unchecked.
			tsm100o.Checked = (this.Opacity == 1.0);
			tsm35o.Checked = (this.Opacity == 0.35);
			tsm95o.Checked = (this.Opacity == 0.95);
			tsm75o.Checked = (this.Opacity == 0.75);
			tsm55o.Checked = (this.Opacity == 0.55);
			// AdsorbForm sets this timer's interval to 100 ms on each tick while the form is not
			// minimized.
			this._adsorb_timer = new System.Windows.Forms.Timer();
			this._adsorb_timer.Enabled = true;
			this._adsorb_timer.Tick += new System.EventHandler(this.adsorb_timer_Tick);
			this._start_time = new System.TimeSpan(System.DateTime.UtcNow.Ticks);
			// The countdown starts as soon as the form loads, one tick per second.
			this._countdown.Interval = 1000;
			this._countdown.Enabled = true;
		}

		void adsorb_timer_Tick(object sender, System.EventArgs e) {
			// sender is the timer that fired, passed on so AdsorbForm can set its interval.
			AdsorbForm(sender as System.Windows.Forms.Timer);
		}

		private void tsmBringToFront_Click(object sender, System.EventArgs e) {
			this.tsmBringToFront.Checked = !this.tsmBringToFront.Checked;
			this.TopMost = this.tsmBringToFront.Checked;
		}

		public void Pause() {
			_is_need_2_restart = true;
			this.tsbPauseandPlay.Image = stayfocused2.Properties.Resources.play_d_v3_0_24;
			// Only the countdown stops; the edge timer keeps running.
			this._countdown.Stop();
		}
		public void Play() {
			_is_need_2_restart = false;
			this.tsbPauseandPlay.Image = stayfocused2.Properties.Resources.pause_d_v3_0_24;
			this._countdown.Start();
		}
		private void tsbPauseandPlay_Click(object sender, System.EventArgs e) {
			// The click changes no state itself: it raises TimerIsPlayed when paused, or counts an
			// interruption and raises TimerIsPaused, and the paused flag changes only when Pause
			// or Play is called.
			if (this._is_need_2_restart) {
				if (this.TimerIsPlayed != null) {
					TimerIsPlayed(new TaskPanelEventArgs(this._tp));
				}
			}
			else {
				this._interruptions++;
				if (this.TimerIsPaused != null) {
					this.TimerIsPaused(new TaskPanelEventArgs(this._tp));
				}
			}
		}
		private void AdsorbForm(System.Windows.Forms.Timer timer) {
			// Nothing moves while minimized.
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized) {
				timer.Interval = 100;
				System.Drawing.Point _location = System.Windows.Forms.Cursor.Position;
				// Cursor strictly inside the window: a tucked window is pulled back into view,
				// first at the top (Top -11), else at the left (Left -6), else at the right edge
				// of the primary working area.
				if (_location.X > this.Left && System.Windows.Forms.Cursor.Position.X < this.Right
					&& System.Windows.Forms.Cursor.Position.Y > this.Top
					&& System.Windows.Forms.Cursor.Position.Y < this.Bottom) {
					if (this.Top < 0) {
						this.Top = -11;
						this.Show();
						return;
					}
					if (this.Left < 0) {
						this.Left = -6;
						this.Show();
						return;
					}
					if (this.Left + this.Width >= System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width) {
						this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width + 6;
						this.Show();
					}
					return;
				}
				// Cursor elsewhere: a window within 10 px of the top is lifted so only its lowest
				// 11 px show; with height 54, Top becomes -43, and it also snaps to a near side
				// edge.
				if (this.Top <= 10) {
					this.Top = 11 - this.Height;
					if (this.Left <= 5) { //close to left =6
						this.Left = -6;
						return;
					}
					if ((this.Left + this.Width) >= (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 5)) {
						this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width + 6;
						return;
					}
					return;
				}
				// Within 5 px of the left edge only the rightmost 6 px stay on screen; with width
				// 257, Left becomes -251.
				if (this.Left <= 5) {//close to left =6
					this.Left = 6 - this.Width;
					return;
				}
				// Near the right edge of the primary working area only the leftmost 6 px remain
				// visible.
				if ((this.Left + this.Width) >= (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 5)) {
					this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 6;
					return;
				}
			}
		}
	}
}
