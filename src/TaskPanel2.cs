/*
 * Shows one Task as a row of tool strip items under a date label and runs a one-second focus count
 * for it. A host builds the panel with a Task, which is kept in both Tag and _task, and then calls
 * Initialize. Initialize applies one of four layouts chosen by the task status: Ready, Running,
 * Paused or Done. The start button then moves through InitializeTimer and Start, Pause, and
 * Restart; each counting tick moves _count along the progress bar and _spent in the label until
 * the bar maximum is passed. Status changes are written back with Task.Save and reported to the
 * host through the events, which handle deletion, editing, reminders, breaks and what follows when
 * time is up.
 */
namespace stayfocused2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TaskPanel2 : UserControl
    {
        /// <summary>
        /// Height of the strip row. ShowDateLabel adds its 25-pixel label on top of this, so a
        /// panel with a date is 63 pixels high.
        /// </summary>
        private const int DEFAULT_HEIGHT = 38;
        /// <summary>
        /// Codes stored in tsbStarAndCheck.Tag; tsbStarAndCheck_Click switches on them to decide
        /// whether a click stars, unstars, completes or reopens the task.
        /// </summary>
        private const int TASK_STARRED = 1;
        private const int TASK_CHECKED = 2;
        private const int TASK_CHECK = 3;
        private const int TASK_STAR = 4;
        private IContainer components;
        /// <summary>
        /// Counts break-timer ticks (one per second). The modulo tests in _break_timer_Tick run
        /// against it, and nothing in this class resets it.
        /// </summary>
        private int _break_count;
        private Timer _break_timer;
        private System.Windows.Forms.Timer _counting_timer;
        private System.Windows.Forms.Label _date_label;
        /// <summary>
        /// Current position on the progress bar, in seconds. It is loaded from TempEstimatedTime
        /// when counting resumes and is saved back to it on Pause.
        /// </summary>
        private int _count;
        private int _index;
        /// <summary>
        /// Number of pauses in this task's focus time. Pause adds one, and it is saved to
        /// Task.Interruptions.
        /// </summary>
        private int _interruptions;
        /// <summary>
        /// True while the count runs. tsbStart_Click uses it to decide that a click means Pause.
        /// </summary>
        private bool _is_started;
        /// <summary>
        /// True once InitializeTimer has built the timers. While it is true, a start click after a
        /// pause calls Restart and reuses those timers.
        /// </summary>
        private bool _is_timer_initialized;
        /// <summary>
        /// Name captured when editing begins. LostFocus restores it if the box was emptied and
        /// compares against it to decide whether to save.
        /// </summary>
        private string _prev_task_name = string.Empty;
        private System.Media.SoundPlayer _sp;
        /// <summary>
        /// Total seconds of focus shown in the running label. Unlike _count, it carries on across
        /// Continue2Count sessions and is saved as Task.Spent.
        /// </summary>
        private int _spent;
        private Task _task;
        /// <summary>
        /// Set by Restart and cleared by Start and Pause; exposed as IsRestarted.
        /// </summary>
        private bool _task_is_restart;
        /// <summary>
        /// Set by Pause and cleared by Start; exposed as IsPaused.
        /// </summary>
        private bool _task_is_paused;
        private MyToolStrip toolStrip1;
        private ToolStripButton tsbStarAndCheck;
        private ToolStripDropDownButton tsdbMoreAction;
        private ToolStripButton tsbDelete;
        private ToolStripButton tsbStart;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel tslLabel;
        private ToolStripProgressBar tspbBar;
        private ToolStripMenuItem menuEdit;
        private ToolStripMenuItem menuDelete;
        private ToolStripMenuItem menuReminder;
        private ToolStripButton tsbRepeat;
        private ToolStripTextBox tslTaskName;
        private ToolStripMenuItem menuEstimated;
        private ToolStripComboBox tscbMinutes;
        private ToolStripSeparator toolStripSeparator2;

        public event BreakTimerTriggerHandler BreakTimerTrigger;

        /// <summary>
        /// Raised by the counting tick once _count passes the bar maximum, after both timers are
        /// stopped. The panel neither pauses nor completes the task itself.
        /// </summary>
        public event TimeIsUpHandler TimeIsUpTrigrrer;

        public event TaskIsDoneHandler TaskIsDoneTrigger;

        public event TaskIsPausedHandler TaskIsPausedTrigger;

        public event TaskNeedsToBeDeletedHandler TaskNeedsToBeDeletedTrigger;

        public event TaskNeedsToBeEditedHander TaskNeedsToBeEditedTrigger;

        public event TaskNeedsToBeRemindedHandler TaskNeedsToBeRemindedTrigger;

        public event TaskIsUncheckedHandler TaskIsUnchecked;

        public event TaskIsFocusedHandler TaskIsFocusedTrigger;

        public event TimerIsRestartedHandler TimerIsRestarted;

        /// <summary>
        /// Raised from tspbBar_VisibleChanged each time the progress bar becomes visible: in
        /// InitializeTimer and in the Paused layout.
        /// </summary>
        public event ProgressBarLoadHandler ProgressBarLoad;

        public TaskPanel2()
        {
            this.InitializeComponent();
            // Overrides the 32 and 31 pixel heights set in InitializeComponent, so the control and
            // its strip are both 38 pixels high.
            this.Height = toolStrip1.Height = DEFAULT_HEIGHT;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the row. The star/check button and the name box sit on the left, and the other
        /// items are right-aligned. tsbDelete, tsbRepeat and tspbBar start hidden, and the name box
        /// starts read-only. tsbStarAndCheck gets no Tag here, so one of the layout methods must
        /// set it before its click handler can unbox it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(TaskPanel2));
            this.toolStrip1 = new stayfocused2.MyToolStrip();
            this.tsbStarAndCheck = new System.Windows.Forms.ToolStripButton();
            this.tslTaskName = new System.Windows.Forms.ToolStripTextBox();
            this.tsdbMoreAction = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuEstimated = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbMinutes = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReminder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRepeat = new System.Windows.Forms.ToolStripButton();
            this.tslLabel = new System.Windows.Forms.ToolStripLabel();
            this.tspbBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowItemReorder = true;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStarAndCheck,
            this.tslTaskName,
            this.tsdbMoreAction,
            this.tsbDelete,
            this.tsbStart,
            this.toolStripSeparator1,
            this.tsbRepeat,
            this.tslLabel,
            this.tspbBar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(628, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseLeave += new System.EventHandler(this.toolStrip1_MouseLeave);
            this.toolStrip1.MouseHover += new System.EventHandler(this.toolStrip1_MouseHover);
            // 
            // tsbStarAndCheck
            // 
            this.tsbStarAndCheck.AutoSize = false;
            this.tsbStarAndCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStarAndCheck.Image = global::stayfocused2.Properties.Resources.important_empty_v3_0_24;
            this.tsbStarAndCheck.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbStarAndCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStarAndCheck.Margin = new System.Windows.Forms.Padding(16, 1, 0, 2);
            this.tsbStarAndCheck.Name = "tsbStarAndCheck";
            this.tsbStarAndCheck.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsbStarAndCheck.Size = new System.Drawing.Size(28, 28);
            this.tsbStarAndCheck.Text = "Starred";
            this.tsbStarAndCheck.Click += new System.EventHandler(this.tsbStarAndCheck_Click);
            // 
            // tslTaskName
            // 
            this.tslTaskName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tslTaskName.Font = new System.Drawing.Font("Arial", 10.5F);
            this.tslTaskName.Name = "tslTaskName";
            this.tslTaskName.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tslTaskName.ReadOnly = true;
            this.tslTaskName.Size = new System.Drawing.Size(100, 31);
            this.tslTaskName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tslTaskName_KeyUp);
            // The hosted box's own Click: Mono does not raise the item's Click when the box is clicked.
            this.tslTaskName.TextBox.Click += new System.EventHandler(this.tslTaskName_Click);
            this.tslTaskName.TextChanged += new System.EventHandler(this.tslTaskName_TextChanged);
            // 
            // tsdbMoreAction
            // 
            this.tsdbMoreAction.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsdbMoreAction.AutoSize = false;
            this.tsdbMoreAction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsdbMoreAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEstimated,
            this.toolStripSeparator2,
            this.menuEdit,
            this.menuDelete,
            this.menuReminder});
            this.tsdbMoreAction.Image = global::stayfocused2.Properties.Resources.more_v3_0_24;
            this.tsdbMoreAction.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsdbMoreAction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdbMoreAction.Margin = new System.Windows.Forms.Padding(0, 1, 16, 2);
            this.tsdbMoreAction.Name = "tsdbMoreAction";
            this.tsdbMoreAction.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsdbMoreAction.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsdbMoreAction.Size = new System.Drawing.Size(35, 28);
            this.tsdbMoreAction.Text = "More";
            // 
            // menuEstimated
            // 
            this.menuEstimated.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuEstimated.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuEstimated.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbMinutes});
            this.menuEstimated.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuEstimated.Name = "menuEstimated";
            this.menuEstimated.Size = new System.Drawing.Size(161, 22);
            this.menuEstimated.Text = "Estimated Time";
            // 
            // tscbMinutes
            // 
            this.tscbMinutes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tscbMinutes.Items.AddRange(new object[] {
            "5",
            "15",
            "25",
            "35",
            "45",
            "55",
            "65"});
            this.tscbMinutes.Name = "tscbMinutes";
            this.tscbMinutes.Size = new System.Drawing.Size(75, 23);
            this.tscbMinutes.TextChanged += new System.EventHandler(this.tscbMinutes_TextChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // menuEdit
            // 
            this.menuEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            this.menuEdit.Size = new System.Drawing.Size(161, 22);
            this.menuEdit.Text = "Edit";
            this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            this.menuDelete.Size = new System.Drawing.Size(161, 22);
            this.menuDelete.Text = "Delete";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuReminder
            // 
            this.menuReminder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuReminder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuReminder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuReminder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuReminder.Name = "menuReminder";
            this.menuReminder.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            this.menuReminder.Size = new System.Drawing.Size(161, 22);
            this.menuReminder.Text = "Reminder";
            this.menuReminder.Click += new System.EventHandler(this.menuReminder_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbDelete.AutoSize = false;
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = ((System.Drawing.Image)(res.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Margin = new System.Windows.Forms.Padding(30, 1, 40, 2);
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsbDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsbDelete.Size = new System.Drawing.Size(28, 28);
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.Visible = false;
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbStart
            // 
            this.tsbStart.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbStart.AutoSize = false;
            this.tsbStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStart.Image = ((System.Drawing.Image)(res.GetObject("tsbStart.Image")));
            this.tsbStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStart.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            this.tsbStart.Name = "tsbStart";
            this.tsbStart.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsbStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsbStart.Size = new System.Drawing.Size(28, 28);
            this.tsbStart.Text = "Start";
            this.tsbStart.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripSeparator1.Size = new System.Drawing.Size(1, 26);
            // 
            // tsbRepeat
            // 
            this.tsbRepeat.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRepeat.AutoSize = false;
            this.tsbRepeat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbRepeat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRepeat.Enabled = false;
            this.tsbRepeat.Image = ((System.Drawing.Image)(res.GetObject("tsbRepeat.Image")));
            this.tsbRepeat.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRepeat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRepeat.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsbRepeat.Name = "tsbRepeat";
            this.tsbRepeat.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsbRepeat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsbRepeat.Size = new System.Drawing.Size(18, 18);
            this.tsbRepeat.Text = "toolStripButton1";
            this.tsbRepeat.Visible = false;
            // 
            // tslLabel
            // 
            this.tslLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tslLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslLabel.Name = "tslLabel";
            this.tslLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tslLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tslLabel.Size = new System.Drawing.Size(51, 28);
            this.tslLabel.Text = "tslLabel";
            // 
            // tspbBar
            // 
            this.tspbBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tspbBar.AutoSize = false;
            this.tspbBar.Name = "tspbBar";
            this.tspbBar.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tspbBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tspbBar.Size = new System.Drawing.Size(80, 8);
            this.tspbBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.tspbBar.Visible = false;
            this.tspbBar.VisibleChanged += new System.EventHandler(this.tspbBar_VisibleChanged);
            // 
            // TaskPanel2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskPanel2";
            this.Size = new System.Drawing.Size(628, 32);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The task goes into both Tag and _task. Initialize reloads _task from Tag, and
        /// tsbDelete_Click deletes through Tag, so Tag must keep holding this Task.
        /// </summary>
        public TaskPanel2(Task tk)
            : this()
        {
            Tag = _task = tk;
        }

        /// <summary>
        /// Setting this changes only _task. Tag keeps the old object, and a later Initialize
        /// reloads _task from Tag.
        /// </summary>
        public Task Task
        {
            get { return _task; }
            set { _task = value; }
        }

        /// <summary>
        /// Copies the name and description into the box and resets its background to the panel
        /// colour, which ends the grey editing look. It also sets the width to the measured text
        /// width so the name fits without scrolling.
        /// </summary>
        private void RefreshTaskName()
        {
            this.tslTaskName.Text = _task.Name;
            this.tslTaskName.ToolTipText = _task.Description;
            this.tslTaskName.BackColor = BackColor;
            Size s = TextRenderer.MeasureText(this.tslTaskName.Text, this.tslTaskName.Font);
            this.tslTaskName.Width = s.Width;
        }

        /// <summary>
        /// Reloads the name and the minutes label from _task, for use after the task has changed
        /// elsewhere.
        /// </summary>
        public void RefreshMe()
        {
            RefreshTaskName();
            RefreshMinutesLabel();
        }

        /// <summary>
        /// Duration is in seconds and is shown as whole minutes, so a Duration of 1500 fills the
        /// formats with 25.
        /// </summary>
        private void RefreshMinutesLabel()
        {
            this.tslLabel.Text = string.Format(MyResourceManager.GetInstance("stayfocused2").getString("focus_for_short_label"), (int)(_task.Duration / 60));
            this.tslLabel.ToolTipText = string.Format(MyResourceManager.GetInstance("stayfocused2").getString("focus_for_lable"), (int)(_task.Duration / 60)) + " " + MyResourceManager.GetInstance("stayfocused2").getString("min_lable");
        }

        /// <summary>
        /// Stored for the host only; nothing in this class reads it.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Requires Tag to hold a Task. Each call creates another date label and adds another
        /// LostFocus handler to the name box.
        /// </summary>
        public void Initialize()
        {
            _task = Tag as Task;
            toolStripSeparator1.Width = 1;

            this.toolStripSeparator1.ForeColor = Color.FromArgb(216, 216,216);
            // Start and More are shown only for Ready tasks, with Delete in their place otherwise.
            // The status layout applied further down then sets the final visibility.
            this.tsbStart.Visible = this.tsdbMoreAction.Visible = _task.Status == TaskStatus.Ready;
            this.tsbDelete.Visible = !this.tsbStart.Visible;

            this.tsbStart.Image = Properties.Resources.play_d_v3_0_24;
            this.tsbStart.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("get_focus_button");

            this.tsdbMoreAction.Image = Properties.Resources.more_v3_0_24;
            this.tsdbMoreAction.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("more_button_tooltip");

            this.tsbDelete.Image = Properties.Resources.delete_v3_0_24;
            this.tsbDelete.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("delete_task_button_tooltip");

            // Gives the whole panel the task description as a tooltip, separate from the tooltip
            // on the name box.
            ToolTip tt = new ToolTip();
            tt.SetToolTip(this, _task.Description);

            this.menuDelete.Image = Properties.Resources.delete_v3_0_24;
            this.menuDelete.Text = MyResourceManager.GetInstance("stayfocused2").getString("delete_menu");

            this.menuEdit.Image = Properties.Resources.edit_v3_0_24;
            this.menuEdit.Text = MyResourceManager.GetInstance("stayfocused2").getString("edit_menu");

            this.menuReminder.Image = Properties.Resources.remind_v3_0_24;
            this.menuReminder.Text = MyResourceManager.GetInstance("stayfocused2").getString("reminder_menu");
            menuEstimated.Text = MyResourceManager.GetInstance("stayfocused2").getString("ducration_lable") + " (" + MyResourceManager.GetInstance("stayfocused2").getString("min_lable") + ")";
            this.tspbBar.Visible = false;

            string txt = string.Empty;
            // When StartDate equals 11012, the date label shows the no-date text from the
            // "stayfocused" resource set instead of the date. ChangeControlStatus2Ready also hides
            // the start button for this same value.
            if (_task.StartDate == 11012)
            {
                txt = MyResourceManager.GetInstance("stayfocused").getString("no_date_button_tooltip");
            }
            else
            {
                // The "d" format is the current culture's short date pattern.
                txt = this._task.StartLocalTime.ToString("d");
            }
            ShowDateLabel(txt);
            this.RefreshTaskName();

            this.tslTaskName.LostFocus += new EventHandler(tslTaskName_LostFocus);

            this.tslLabel.Text = string.Format(MyResourceManager.GetInstance("stayfocused2").getString("focus_for_short_label"), (int)(_task.Duration / 60));
            this.tslLabel.ToolTipText = string.Format(MyResourceManager.GetInstance("stayfocused2").getString("focus_for_lable"), (int)(_task.Duration / 60)) + " " + MyResourceManager.GetInstance("stayfocused2").getString("min_lable");

            // Only the Running branch goes beyond layout: it immediately resumes counting by
            // clicking the start button.
            if (_task.Status == TaskStatus.Ready)
            {
                ChangeControlStatus2Ready();
            }
            else if (_task.Status == TaskStatus.Done)
            {
                ChangeControlStatus2Done(_task.Spent, _task.PomodoroCount, _task.Interruptions);
            }
            else if (_task.Status == TaskStatus.Paused)
            {
                ChangeControlStatus2Paused(_task.Spent);
            }
            else if (_task.Status == TaskStatus.Running)
            {
                ChangeControlStatus2Running();
            }

            tsbRepeat.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            tsbRepeat.Image = stayfocused2.Properties.Resources.repeat_v3_0_16;
            // The repeat icon shows only when the task has a reminder whose RepeatingType is not
            // 6004.
            tsbRepeat.Visible = _task.Reminder != null && !(_task.Reminder.RepeatingType == 6004);

            RefreshRepeatTooltip();
        }

        /// <summary>
        /// Commits a name edit. An emptied box gets the previous name back. The comparison ignores
        /// case, so renaming "Write" to "write" saves nothing, and RefreshTaskName then puts
        /// "Write" back into the box.
        /// </summary>
        private void tslTaskName_LostFocus(object sender, EventArgs e)
        {
            ToolStripTextBox tb = sender as ToolStripTextBox;
            if (tb.TextLength == 0)
                tb.Text = _prev_task_name;

            if (!tb.Text.ToLower().Equals(_prev_task_name.ToLower()))
            {
                _task.Name = tb.Text;
                _task.Save();
                
            }

            RefreshTaskName();
        }

        /// <summary>
        /// Requires _task to be set. _count resumes from TempEstimatedTime, which is 0 for a fresh
        /// task, and the bar runs from 0 to Duration, so TempEstimatedTime must not exceed
        /// Duration. The label starts from the saved Spent value. The break timer and the ticking
        /// sound are created only if their options are on at this moment.
        /// </summary>
        private void InitializeTimer()
        {
            _count = _task.TempEstimatedTime;

            this.tspbBar.Minimum = 0;
            this.tspbBar.Maximum = _task.Duration;
            this.tspbBar.Value = _count;
            this.tspbBar.Visible = true;
            // Showing the bar hides Delete and More, and this visibility change raises
            // ProgressBarLoad through tspbBar_VisibleChanged.
            this.tsbDelete.Visible = this.tsdbMoreAction.Visible = !this.tspbBar.Visible;

            TimeSpan ts = TimeSpan.FromSeconds(_task.Spent);
            this.tslLabel.Text = String.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);

            if (Option.GetInstance().BreakTip)
            {
                _break_timer = new Timer();
                _break_timer.Interval = 1000;
                _break_timer.Tick += new EventHandler(_break_timer_Tick);
            }

            _counting_timer = new System.Windows.Forms.Timer();
            _counting_timer.Interval = 1000;
            _counting_timer.Tick += new EventHandler(_counting_timer_Tick);

            if (Option.GetInstance().TickingSound)
            {
                InitializeSound();
            }

            _is_timer_initialized = true;
        }

        
        /// <summary>
        /// Loads the ticking sound from a resource stream in the background. When loading finishes,
        /// _sp_LoadCompleted plays it once; after that, each counting tick replays it once
        /// IsLoadCompleted is true.
        /// </summary>
        private void InitializeSound()
        {
            _sp = new System.Media.SoundPlayer();
            _sp.Stream = Properties.Resources.dingda1;
            _sp.LoadAsync();
            _sp.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(_sp_LoadCompleted);
            
        }

        /// <summary>
        /// Any exception from Play is shown to the user in a message box rather than thrown.
        /// </summary>
        private void _sp_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                _sp.Play();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        
        }

        /// <summary>
        /// Requires InitializeTimer to have run. _spent is not reset, so the label keeps adding to
        /// the earlier total.
        /// </summary>
        public void Continue2Count(int count)
        {
            // Restarts the count from zero against a new bar maximum, at which the tick handler
            // ends the session.
            _count = 0;
            this.tspbBar.Maximum = count;
            _counting_timer.Enabled = true;
            _counting_timer.Start();
            // The break timer exists only when BreakTip is on.
            if (_break_timer != null)
                _break_timer.Start();
        }

        /// <summary>
        /// With LongBreakInterval 6000 and ShortBreakInterval 1500, ticks 1500, 3000 and 4500 pass
        /// 5000, and tick 6000 passes only 5001, because the long test runs first. An interval of
        /// zero makes the modulo throw.
        /// </summary>
        private void _break_timer_Tick(object sender, EventArgs e)
        {
            _break_count++;
            if (_break_count % Option.GetInstance().LongBreakInterval == 0)
            {
                if (BreakTimerTrigger != null)
                {
                    BreakTimerTrigger(5001);
                }
            }
            else if (_break_count % Option.GetInstance().ShortBreakInterval == 0)
            {
                if (BreakTimerTrigger != null)
                {
                    BreakTimerTrigger(5000);
                }
            }
        }

        /// <summary>
        /// Stops the sound and drops the player, stops both timers, and saves the spent time, Done
        /// status, cleared star and interruptions. It then applies the Done layout and raises
        /// TaskIsDoneTrigger. Both timer fields may be null here, so Done also works on a task that
        /// was never started.
        /// </summary>
        public void Done()
        {
            if (Option.GetInstance().TickingSound)
            {
                if (_sp != null && _sp.IsLoadCompleted)
                {
                    _sp.Stop();
                }
                _sp = null;
            }

            if (_counting_timer != null)
            {
                _counting_timer.Enabled = false;
                _counting_timer.Stop();
            }

            if (_break_timer != null)
            {
                _break_timer.Enabled = false;
                _break_timer.Stop();
            }
            
            _count = 0;

            Task tk = _task;
            tk.Spent = _spent;
            tk.Status = TaskStatus.Done;
            tk.Starred = false;
            tk.Interruptions = _interruptions;

            tk.Save();

            // The pomodoro count is taken from the task as saved; Done does not change it.
            this.ChangeControlStatus2Done(_spent, tk.PomodoroCount, tk.Interruptions);

            if (TaskIsDoneTrigger != null)
            {
                TaskIsDoneTrigger(this);
            }
        }

        // for initialization
        private void ChangeControlStatus2Running()
        {
            // PerformClick goes through tsbStart_Click. Ready has just cleared _is_started and
            // _is_timer_initialized, so the click builds new timers and resumes the count from
            // TempEstimatedTime. The spent time and interruptions saved by Pause go on too.
            ChangeControlStatus2Ready();
            _spent = _task.Spent;
            _interruptions = _task.Interruptions;
            this.tsbStart.PerformClick();
        }

        /// <summary>
        /// Restores the counters from the saved task so the next start continues where Pause left
        /// off. _is_timer_initialized is left as it is: on a newly built panel it is false, so the
        /// first click runs InitializeTimer, and during a live pause it is true, so the click calls
        /// Restart.
        /// </summary>
        private void ChangeControlStatus2Paused(int p)
        {
            _is_started = false;
            _interruptions = _task.Interruptions;
            _count = _task.TempEstimatedTime;
            _spent = _task.Spent;
            // Hides More and Delete and shows Start and the bar, which raises ProgressBarLoad.
            this.tsdbMoreAction.Visible = this.tsbDelete.Visible = false;
            this.tsbStart.Visible = this.tspbBar.Visible = !this.tsdbMoreAction.Visible;
            this.tsbStart.Image = Properties.Resources.play_d_v3_0_24;
            this.tsbStart.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("get_focus_button");
            this.tsbStart.Margin = new Padding(30, 1, 40, 2);
            this.tspbBar.Minimum = 0;
            this.tspbBar.Maximum = _task.Duration;
            // Needs _count, taken from TempEstimatedTime, to lie between 0 and Duration.
            this.tspbBar.Value = _count;
            this.tslTaskName.ForeColor = Color.FromArgb(14, 14, 14);
            this.tslTaskName.Font = new Font(this.tslTaskName.Font, FontStyle.Regular);
            this.tslLabel.ForeColor = Color.FromArgb(139, 128, 120);
            this.tslLabel.Font = new Font(this.tslLabel.Font, FontStyle.Regular);
            // This label shows the saved bar position, while the running label shows the spent
            // total.
            TimeSpan ts = TimeSpan.FromSeconds(_count);
            this.tslLabel.Text = String.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
            this.tsbStarAndCheck.Image = Properties.Resources.check_v_3_0_24;
            // While paused, the star button completes the task.
            this.tsbStarAndCheck.Tag = TASK_CHECK;
        }

        /// <summary>
        /// Returns the panel to its not-started layout and clears the flags and counters, so the
        /// next start click builds new timers. It does not stop timers or hide the bar. The star
        /// button gets TASK_STARRED or TASK_STAR from Task.Starred.
        /// </summary>
        private void ChangeControlStatus2Ready()
        {
            _is_started = _is_timer_initialized = false;
            _interruptions = 0;
            _count = 0;
            _spent = 0;
            this.tsbStart.Visible = _task.StartDate == 11012 ? false : true;
            this.tsbStart.Margin = new Padding(10, 1, 10, 2);
            this.tsbStart.Image = Properties.Resources.play_d_v3_0_24;
            this.tsbStart.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("get_focus_button");
            this.tsdbMoreAction.Visible = tslLabel.Enabled = tslTaskName.Enabled = true;
            this.tsbDelete.Visible = false;
            this.tslTaskName.ForeColor = Color.FromArgb(14, 14, 14);
            this.tslLabel.ForeColor = Color.FromArgb(139, 128, 120);
            this.tslLabel.Font = new Font(this.tslLabel.Font, FontStyle.Regular);
            this.tslTaskName.Font = new Font(this.tslTaskName.Font, FontStyle.Regular);
            this.tslLabel.Text = string.Format(MyResourceManager.GetInstance("stayfocused2").getString("focus_for_short_label"), (int)(_task.Duration / 60));
            this.tslLabel.ToolTipText = string.Format(MyResourceManager.GetInstance("stayfocused2").getString("focus_for_lable"), (int)(_task.Duration / 60)) + " " + MyResourceManager.GetInstance("stayfocused2").getString("min_lable");
            if (_task.Starred)
            {
                this.tsbStarAndCheck.Image = Properties.Resources.important_v3_0_24;
                this.tsbStarAndCheck.Tag = TASK_STARRED;
                this.tsbStarAndCheck.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("starred_tip");
            }
            else
            {
                this.tsbStarAndCheck.Image = Properties.Resources.important_empty_v3_0_24;
                this.tsbStarAndCheck.Tag = TASK_STAR;
                this.tsbStarAndCheck.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("starred_task_tip");
            }
            if (HasDateLabel())
            {
                SetDateLabelFont(new Font(this.Font, FontStyle.Regular));
                SetDateLabelColor(this.tslLabel.ForeColor);
            }
        }

        /// <summary>
        /// The arguments are the seconds spent, the pomodoro count and the number of interruptions,
        /// shown in the label and tooltip. The name and label are greyed, struck out and disabled,
        /// and only Delete is left visible on the right.
        /// </summary>
        private void ChangeControlStatus2Done(double seconds, int pros, int inters)
        {
            // The chained assignment runs right to left, so Value is set to 0 before Maximum.
            this.tspbBar.Maximum = this.tspbBar.Value = 0;
            this.tspbBar.Visible = this.tsbStart.Visible = this.tsdbMoreAction.Visible = false;
            this.tsbDelete.Visible =  !this.tsbStart.Visible;
            this.tsbStarAndCheck.Image = Properties.Resources.checked_v_3_0_24;
            this.tsbStarAndCheck.Tag = TASK_CHECKED;
            this.tsbStarAndCheck.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("uncheck_task_tip");

            this.tslTaskName.ForeColor = this.tslLabel.ForeColor = Color.FromArgb(148, 148, 148);
            this.tslLabel.Enabled = this.tslTaskName.Enabled = false;
            this.tslLabel.Font = new Font(this.tslLabel.Font, FontStyle.Strikeout);
            this.tslTaskName.Font = new Font(this.tslTaskName.Font, FontStyle.Strikeout);
            if (HasDateLabel())
            {
                SetDateLabelFont(new Font(this._date_label.Font, FontStyle.Strikeout));
                SetDateLabelColor(this.tslTaskName.ForeColor);
            }
            // TimeSpan.Hours wraps at 24, so 90000 seconds shows as 01:00:00. For 1530 seconds, 1
            // pomodoro and 2 interruptions, the label is the spent format filled with "00:25:30 ",
            // followed by "1,2".
            TimeSpan ts = TimeSpan.FromSeconds(seconds);
            this.tslLabel.Text = String.Format(MyResourceManager.GetInstance("stayfocused2").getString("spent_on_lable"), String.Format("{0:D2}:{1:D2}:{2:D2} ", ts.Hours, ts.Minutes, ts.Seconds)) + pros+ "," + inters;
            this.tslLabel.ToolTipText = String.Format(MyResourceManager.GetInstance("stayfocused2").getString("spent_on_lable"), String.Format("{0:D2}:{1:D2}:{2:D2} ", ts.Hours, ts.Minutes, ts.Seconds)) + MyResourceManager.GetInstance("stayfocused2").getString("pomodoros")+" "+ pros + " "+MyResourceManager.GetInstance("stayfocused2").getString("interruptions") +" "+ inters;
        }

        /// <summary>
        /// Requires InitializeTimer to have run: it uses _counting_timer, and _sp when TickingSound
        /// is on. It saves spent time, bar position, interruptions and Paused status before raising
        /// TaskIsPausedTrigger. _is_timer_initialized stays true, so the next start click goes to
        /// Restart.
        /// </summary>
        public void Pause()
        {
            _task_is_paused = true;

            if ( Option.GetInstance().TickingSound)
            {
                if (_sp.IsLoadCompleted)
                    _sp.Stop();
            }

            this.tsbStart.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("get_focus_button");
            this.tsbStart.Image = Properties.Resources.play_d_v3_0_24;

            _task_is_restart = _is_started = false;
            ++_interruptions;
            _counting_timer.Stop();
            if(_break_timer != null)
                _break_timer.Stop();

            _task.Spent = _spent;
            _task.TempEstimatedTime = _count;
            _task.Interruptions = _interruptions;
            _task.Status = TaskStatus.Paused;
            _task.Save();

            Tasks.Initizale();

            if (TaskIsPausedTrigger != null)
            {
                TaskIsPausedTrigger(this);
            }

        }

        /// <summary>
        /// Saves Running status first, then turns the start button into a pause button and the star
        /// button into a complete button, and starts both timers. When BreakTip is on here,
        /// _break_timer must already exist from InitializeTimer.
        /// </summary>
        public void Start()
        {
            _task.Status = TaskStatus.Running;
            _task.Save();

            Tasks.Initizale();

            this.tsbStart.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("pause_button_tooltip");
            this.tsbStart.Margin = new Padding(30, 1, 40, 2);
            this.tsbStart.Image = Properties.Resources.pause_d_v3_0_24;

            this.tsbStarAndCheck.Image = Properties.Resources.check_v_3_0_24;
            this.tsbStarAndCheck.ToolTipText = MyResourceManager.GetInstance("stayfocused2").getString("get_completed_button");
            this.tsbStarAndCheck.Tag = TASK_CHECK;
            _counting_timer.Enabled = true;
            _counting_timer.Start();
            if(Option.GetInstance().BreakTip)
            {
                _break_timer.Enabled = true;
                _break_timer.Start();
            }
            _is_started = true;
            _task_is_restart = _task_is_paused = false;
        }

        /// <summary>
        /// _task_is_restart is set after Start, because Start clears it.
        /// </summary>
        public void Restart()
        {
            Start();
            this._task_is_restart = true;
            if (TimerIsRestarted != null)
            {
                TimerIsRestarted(this);
            }
        }

        public bool IsRestarted
        {
            get { return _task_is_restart; }
        }

        /// <summary>
        /// Three-way choice: while counting, a click pauses. With no timers yet, it builds them,
        /// starts, and passes Duration and the resume position to TaskIsFocusedTrigger; for example
        /// (1500, 600) for a saved pause at 600 seconds. Otherwise it restarts the existing timers.
        /// </summary>
        private void tsbStart_Click(object sender, EventArgs e)
        {
            if (_is_started)
            {
                this.Pause();
                return;
            }
            if (!_is_timer_initialized)
            {
                this.InitializeTimer();
                this.Start();
                if (TaskIsFocusedTrigger != null)
                {
                    TaskIsFocusedTrigger(this, _task.Duration, _count);
                }
            }
            else
            {
                this.Restart();
            }
        }

        public void ShowRepeatIcon()
        {
            this.tsbRepeat.Visible = true;
        }

        public void HiddenRepeatIcon()
        {
            this.tsbRepeat.Visible = false;
        }

        /// <summary>
        /// Maps the four repeat types to their text. Any other type gives an empty tooltip, and a
        /// task without a reminder leaves the tooltip unchanged.
        /// </summary>
        public void RefreshRepeatTooltip()
        {
            string repeat_type = string.Empty;

            if (_task.Reminder != null)
            {
                if (_task.Reminder.RepeatingType == RepeatingType.Daliy)
                {
                    repeat_type = MyResourceManager.GetInstance("stayfocused2").getString("once_a_day");
                }
                else if (_task.Reminder.RepeatingType == RepeatingType.Weekly)
                {
                    repeat_type = MyResourceManager.GetInstance("stayfocused2").getString("once_a_week");
                }
                else if (_task.Reminder.RepeatingType == RepeatingType.Monthly)
                {
                    repeat_type = MyResourceManager.GetInstance("stayfocused2").getString("once_a_month");
                }
                else if (_task.Reminder.RepeatingType == RepeatingType.Yearly)
                {
                    repeat_type = MyResourceManager.GetInstance("stayfocused2").getString("once_a_year");
                }

                this.tsbRepeat.ToolTipText = repeat_type;
            }
        }
       
        /// <summary>
        /// Creates the label and grows the panel to 25 + 38 = 63 pixels. The strip then docks to
        /// the bottom, which leaves the label in the upper part.
        /// </summary>
        private void ShowDateLabel(string text)
        {
            _date_label = new Label();
            _date_label.Height = 25;
            _date_label.Text = text;
            _date_label.Padding = new Padding(10, 10, 0, 0);
            this.Height = _date_label.Height + DEFAULT_HEIGHT;
            _date_label.Visible = true;
            this.Controls.Add(_date_label);
            this.toolStrip1.Dock = DockStyle.Bottom;
        }

        /// <summary>
        /// The label exists only after Initialize has called ShowDateLabel, so the layout methods
        /// check this before styling it.
        /// </summary>
        private bool HasDateLabel()
        {
            return _date_label != null ? true : false;
        }
        private void SetDateLabelFont(Font ft)
        {
            _date_label.Font = ft;
        }

        private void SetDateLabelColor(Color frColor)
        {
            _date_label.ForeColor = frColor;
        }

        private void _counting_timer_Tick(object sender, EventArgs e)
        {
            // _count is compared before it is incremented. With a bar maximum of 1500 (the
            // Duration) and a start of 0, ticks 1 to 1500 move the bar to 1500, and tick 1501
            // raises TimeIsUpTrigrrer. The bar is written only in the else branch, so its value
            // stays at or below its maximum as long as the count starts there.
            if (_count++ == this.tspbBar.Maximum)
            {
                // Stops the timers but leaves _is_started true. Whether the task continues, pauses
                // or completes is left to the TimeIsUpTrigrrer handler.
                _counting_timer.Stop();
                if (_break_timer != null)
                    _break_timer.Stop();
                _counting_timer.Enabled = false;
                if (_break_timer != null)
                    _break_timer.Enabled = false;

                if (TimeIsUpTrigrrer != null)
                {
                    TimeIsUpTrigrrer(this);
                }
            }
            else
            {

                // _spent grows only on ticks that move the bar, so the tick that ends the session
                // adds no second.
                _spent++;
                this.tspbBar.Value = _count;
                TimeSpan ts = TimeSpan.FromSeconds(_spent);
                this.tslLabel.Text = String.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
                // When TickingSound is on, _sp must exist; the sound is replayed on every tick
                // after loading finishes.
                if (Option.GetInstance().TickingSound)
                {
                    if (_sp.IsLoadCompleted)
                    {
                        _sp.Play();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only after a Yes answer, through the Task in Tag, and then asks the host to
        /// remove the panel. menuDelete_Click does the same through _task.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(MyResourceManager.GetInstance("stayfocused2").getString("delete_task_message"), "Info", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                (this.Tag as Task).Delete();
                if (TaskNeedsToBeDeletedTrigger != null)
                {
                    TaskNeedsToBeDeletedTrigger(this);
                }
            }
        }

        /// <summary>
        /// Completes the task through Done, as the check button does.
        /// </summary>
        private void tsbStop_Click(object sender, EventArgs e)
        {
            this.Done();
        }

        private void menuEdit_Click(object sender, EventArgs e)
        {
            if (TaskNeedsToBeEditedTrigger != null)
            {
                TaskNeedsToBeEditedTrigger(this);
            }
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(MyResourceManager.GetInstance("stayfocused2").getString("delete_task_message"), "Info", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                _task.Delete();
                if (TaskNeedsToBeDeletedTrigger != null)
                {
                    TaskNeedsToBeDeletedTrigger(this);
                }
            }
        }

        private void menuReminder_Click(object sender, EventArgs e)
        {
            if (TaskNeedsToBeRemindedTrigger != null)
            {
                TaskNeedsToBeRemindedTrigger(this);
            }
        }

        /// <summary>
        /// isMarked is true when the click starred the task and false when it removed the star.
        /// </summary>
        public delegate void TaskMarkIconClickedHandler(TaskPanel2 caller, bool isMarked);

        public event TaskMarkIconClickedHandler TaskMarkIconClicked;

        /// <summary>
        /// The Tag must hold one of the four codes, since a missing Tag cannot be unboxed to int.
        /// The CHECK case completes through Done, which sets the same image and tag again. The
        /// CHECKED case reopens the task with all counters zeroed, saves it, applies the Ready
        /// layout and raises TaskIsUnchecked.
        /// </summary>
        private void tsbStarAndCheck_Click(object sender, EventArgs e)
        {
            int code = (int)((ToolStripItem)sender).Tag;
            switch (code)
            {
                case TASK_CHECK:
                    this.tsbStarAndCheck.Image = Properties.Resources.checked_v_3_0_24;
                    this.tsbStarAndCheck.Tag = TASK_CHECKED;
                    this.Done();
                    break;
                case TASK_STARRED:
                    this.tsbStarAndCheck.Image = Properties.Resources.important_empty_v3_0_24;
                    this.tsbStarAndCheck.Tag = TASK_STAR;

                    _task.Starred = false;
                    _task.Save();

                    if (TaskMarkIconClicked != null)
                    {
                        TaskMarkIconClicked(this, false);
                    }
                    break;
                case TASK_STAR:
                    this.tsbStarAndCheck.Image = Properties.Resources.important_v3_0_24;
                    this.tsbStarAndCheck.Tag = TASK_STARRED;

                    _task.Starred = true;
                    _task.Save();

                    if (TaskMarkIconClicked != null)
                    {
                        TaskMarkIconClicked(this, true);
                    }
                    break;
                case TASK_CHECKED:
                    _task.Starred = false;
                    _task.Status = TaskStatus.Ready;
                    _task.Spent = 0;
                    _task.Interruptions = 0;
                    _task.TempEstimatedTime = 0;
                    _task.Save();
                    ChangeControlStatus2Ready();

                    if (TaskIsUnchecked != null)
                    {
                        TaskIsUnchecked(this);
                    }
                    break;
            }
        }

        private void toolStrip1_MouseHover(object sender, EventArgs e)
        {
        }

        private void toolStrip1_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles clicks on the hosted TextBox. It captures the current name and makes the box
        /// editable with a grey background; Enter or loss of focus then commits the new name.
        /// </summary>
        private void tslTaskName_Click(object sender, EventArgs e)
        {
            ToolStripTextBox tb = this.tslTaskName;
            _prev_task_name = tb.Text;
            tb.ReadOnly = false;
            tb.BackColor = Color.FromArgb(239, 239, 239);
        }

        /// <summary>
        /// Enter saves any non-empty text, even a change only of case. Empty text is ignored here
        /// and restored on LostFocus.
        /// </summary>
        private void tslTaskName_KeyUp(object sender, KeyEventArgs e)
        {
            ToolStripTextBox tb = sender as ToolStripTextBox;
            if (e.KeyCode == Keys.Enter && tb.TextLength > 0)
            {
                _task.Name = tb.Text;
                _task.Save();
                RefreshTaskName();
            }
        }

        /// <summary>
        /// Resizes the box to its text while typing. Empty text keeps the previous size.
        /// </summary>
        private void tslTaskName_TextChanged(object sender, EventArgs e)
        {
            ToolStripTextBox cb = sender as ToolStripTextBox;
            if (cb.TextLength > 0)
            {
                Size s = TextRenderer.MeasureText(cb.Text, cb.Font);
                cb.Size = s;
            }
        }

        /// <summary>
        /// Only a change to visible raises ProgressBarLoad; hiding the bar raises nothing.
        /// </summary>
        private void tspbBar_VisibleChanged(object sender, EventArgs e)
        {
            if (this.tspbBar.Visible)
            {
                if (ProgressBarLoad != null)
                {
                    ProgressBarLoad(this);
                }
            }
        }

        /// <summary>
        /// Runs on every text change, so picking "25" sets Duration to 1500 seconds, resets Spent
        /// to 0 and saves. Typing saves after each valid keystroke. Non-numeric or empty text shows
        /// the FormatException message; text too large for int throws OverflowException, which is
        /// not caught. Clearing both flags makes the next start click run InitializeTimer, which
        /// loads the new Duration as the bar maximum.
        /// </summary>
        private void tscbMinutes_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _is_timer_initialized = this._is_started = false;
                this._task.Duration = int.Parse(this.tscbMinutes.Text) * 60;
                this._task.Spent = 0;
                this._task.Save();
                RefreshMinutesLabel();
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public bool IsPaused
        {
            get { return _task_is_paused; }
        }

        /// <summary>
        /// breaktype is 5000 for a short break and 5001 for a long one, as passed by
        /// _break_timer_Tick.
        /// </summary>
        public delegate void BreakTimerTriggerHandler(int breaktype);
        public delegate void TimeIsUpHandler(TaskPanel2 caller);
        public delegate void TaskIsDoneHandler(TaskPanel2 caller);
        public delegate void TaskIsPausedHandler(TaskPanel2 caller);
        public delegate void TaskNeedsToBeDeletedHandler(TaskPanel2 caller);
        public delegate void TaskNeedsToBeEditedHander(TaskPanel2 caller);
        public delegate void TaskNeedsToBeRemindedHandler(TaskPanel2 caller);
        public delegate void TaskIsUncheckedHandler(TaskPanel2 caller);
        /// <summary>
        /// Duration and Count are in seconds: the bar maximum and the position the count resumes
        /// from.
        /// </summary>
        public delegate void TaskIsFocusedHandler(TaskPanel2 caller, int Duration, int Count);
        public delegate void TimerIsRestartedHandler(TaskPanel2 caller);
        public delegate void ProgressBarLoadHandler(TaskPanel2 caller);
    }
}
