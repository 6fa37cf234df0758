/*
 * TaskPanel shows one task, held in its Tag, as a row: a star or check image on the left, name and
 * duration labels, and on the right a date, a running-time label, a strip of result icons and an
 * action image. UpdateMe2 rebuilds the row from the task's Status. A done task (Status 2) shows
 * struck-out time spent, pomodoro and interruption icons and a delete action, and moves to the end
 * of its container. An open task shows its star, its duration in minutes, a start action and a
 * "More..." link to an Edit/Delete menu. Apart from star toggling and unchecking, clicks only
 * raise the four events with this panel in the arguments. The Tag and the container must be set
 * before refreshing or clicking, since both are read without checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace stayfocused2
{
    public class TaskPanel : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Edit/Delete menu, built again by UpdateMe2 for open tasks only and disposed at the start
        /// of every refresh.
        /// </summary>
        private ContextMenuStrip _MoreActionMenu;
        /// <summary>
        /// Link docked inside pbAction that opens _MoreActionMenu; it is replaced on each refresh
        /// in the same way as the menu.
        /// </summary>
        private LinkLabel _llMoreAction;
        /// <summary>
        /// Parent control whose Controls list holds the task panels; the panel is reordered by
        /// changing its index in that list.
        /// </summary>
        private Control _container;
        private MyResourceManager _res_mgr;
        /// <summary>
        /// Only stored and returned through RunningTaskPanel in this class.
        /// </summary>
        private TaskPanel _RunningTp;

        private System.ComponentModel.IContainer components;
        private PictureBox pbDot;
        private Label lblTaskName;
        private PictureBox pbAction;
        private Label lblTimed;
        private Label lbltimer;
        private Label lblDate;
        private Panel plResult;

        //Events
        public event TaskIsUncheckedHandler TaskIsUnchecked;
        public event TaskIsFocusedHandler TaskIsFocused;
        public event TaskDeleteButtonClickHandler TaskIsDeleted;
        public event TaskEditButtonClickHandler TaskIsEdited;

        //Delegates Handlers
        public delegate void TaskIsUncheckedHandler(object sender, TaskPanelEventArgs e);
        public delegate void TaskIsFocusedHandler(object sender, TaskPanelEventArgs e);
        public delegate void TaskDeleteButtonClickHandler(object sender, TaskPanelEventArgs e);
        public delegate void TaskEditButtonClickHandler(object sender, TaskPanelEventArgs e);

        public TaskPanel()
        {
            InitializeComponent();
            this.Anchor = AnchorStyles.Left;
            pbAction.Tag = new StringBuilder("start");
            pbAction.BackgroundImageLayout = ImageLayout.Center;
            // Shared resource manager that supplies the tooltip texts and the minutes label.
            _res_mgr = MyResourceManager.getInstance("stayfocused2");
        }


        /// <summary>
        /// Tag must be assigned before UpdateMe2, which casts it to Task; for a done task UpdateMe2
        /// also reorders the panel within parent, which it joins through Parent.
        /// </summary>
        public TaskPanel(Task tk, Control parent): this()
        {
            this.Parent = _container = parent;
            this.Tag = tk;
            UpdateMe2();

        }


        /// <summary>
        /// Leaves Tag empty, so Task must be assigned before UpdateMe, Add, Unchecked or any click,
        /// all of which cast Tag to Task.
        /// </summary>
        public TaskPanel(Control parent)
            : this()
        {
            this.Parent = _container = parent;

        }

        private void _llMoreAction_Click(object sender, EventArgs e)
        {
            // Opens the menu just below the link, at a y offset equal to the link's height.
            _MoreActionMenu.Show(_llMoreAction, new Point(0, _llMoreAction.Height));
        }



        /// <summary>
        /// Chooses the action by item text, so these cases must match the texts given to the items
        /// in UpdateMe2. The sender passed on is the menu; the panel travels in the event
        /// arguments.
        /// </summary>
        private void MoreActionMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Text)
            {
                case "Edit":
                    if (TaskIsEdited != null)
                    {
                        TaskPanelEventArgs args = new TaskPanelEventArgs(this);
                        TaskIsEdited(sender, args);
                    }
                    break;
                case "Delete":
                    if (TaskIsDeleted != null)
                    {
                        TaskPanelEventArgs args = new TaskPanelEventArgs(this);
                        TaskIsDeleted(sender, args);
                    }
                    break;
            }
        }


        /// <summary>
        /// Flag 1 selects the highlighted image; leaving passes 2, which selects the plain one.
        /// </summary>
        private void pbAction_MouseHover(object sender, EventArgs e)
        {
            ChangeActionButtonImage(1);
        }

        private void pbAction_MouseLeave(object sender, EventArgs e)
        {
            ChangeActionButtonImage(2);
        }

        /// <summary>
        /// On a done task the dot unchecks it, setting Status back to 1 and Spent to 0, and raises
        /// TaskIsUnchecked. On an open task it toggles the star. Either way the task is saved
        /// afterwards.
        /// </summary>
        private void pbDot_Click(object sender, EventArgs e)
        {
            if ((this.Tag as Task).Status == 2) //task is done. so discard task results
            {
                lbltimer.Visible = false; //stop timer
                pbAction.Visible = !lbltimer.Visible;
                (this.Tag as Task).Status = 1;
                (this.Tag as Task).Spent = 0; //discard result

                if (TaskIsUnchecked != null)
                {
                    TaskIsUnchecked(sender, new TaskPanelEventArgs(this));
                }
            }
            else //task is not done, so rotate state of starred
            {
                if ((this.Tag as Task).Starred)
                {
                    pbDot.BackgroundImage=global::stayfocused2.Properties.Resources.ustar;
                    (this.Tag as Task).Starred = false;
                }
                else
                {
                    // Starring moves the panel to index 0 of its container; unstarring leaves it
                    // where it is.
                    this._container.Controls.Remove(this);
                    this._container.Controls.Add(this);
                    this._container.Controls.SetChildIndex(this, 0);
                    pbDot.BackgroundImage = global::stayfocused2.Properties.Resources.star;
                    (this.Tag as Task).Starred = true;
                }
            }
            (this.Tag as Task).Save(); //save task info
        }

        /// <summary>
        /// Any flag other than 1 gives the plain image; a done task uses the delete pair, an open
        /// task the start pair.
        /// </summary>
        private void ChangeActionButtonImage(int EventFlag)
        {
            //task is done
            if ((this.Tag as Task).Status == 2)
            {
                pbAction.BackgroundImage = (EventFlag == 1) ? 
                    global::stayfocused2.Properties.Resources.delete : global::stayfocused2.Properties.Resources.udelete;
            }
            else // task is not done
            {
                pbAction.BackgroundImage = (EventFlag == 1) ? 
                    global::stayfocused2.Properties.Resources.start_24: global::stayfocused2.Properties.Resources.ustart_24;
            }
        }

        /// <summary>
        /// The same button deletes a done task and starts an open one, matching the image that
        /// UpdateMe2 set.
        /// </summary>
        private void pbAction_Click(object sender, EventArgs e)
        {
            if ((this.Tag as Task).Status == 2)
            {
                if (TaskIsDeleted != null)
                {
                    TaskPanelEventArgs args = new TaskPanelEventArgs(this);
                    TaskIsDeleted(sender, args);
                }
            }
            else
            {
                // Each visibility follows from the one before, so the timer replaces the action
                // image and the date is hidden while the task runs.
                pbAction.Visible =false;
                lbltimer.Visible = !pbAction.Visible;
                lblDate.Visible = !lbltimer.Visible;
                if (TaskIsFocused != null)
                {
                    TaskPanelEventArgs args2 = new TaskPanelEventArgs(this);
                    TaskIsFocused(sender, args2);
                }
            }
        }

        /// <summary>
        /// Called again for every change of status, so it first undoes the previous refresh before
        /// building the controls for the current one.
        /// </summary>
        private void UpdateMe2() //depending on status of task, shape inforation of task...
        {
            Task task=(Task)this.Tag;
            // The old link is taken out of pbAction before it is disposed below.
            this.pbAction.Controls.Remove(this._llMoreAction);
            // The link and menu of the previous refresh are released with it.
            if (this._llMoreAction != null) this._llMoreAction.Dispose();
            if (this._MoreActionMenu != null) this._MoreActionMenu.Dispose();
            this.lblTaskName.Text = (this.Tag as Task).Name;

            // Id is read as a UTC Windows file time and shown in local time; an Id whose year
            // comes out as 9999 shows no date.
            DateTime dt = DateTime.FromFileTimeUtc((this.Tag as Task).Id).ToLocalTime();
            if (dt.Year.ToString() != "9999")
                this.lblDate.Text = dt.ToShortDateString() + "\n";
            else
                this.lblDate.Text = "";

            // A tooltip with the description is added only when the description is not empty.
            if ((this.Tag as Task).Description.Length != 0)
            {
                ToolTip tt = new ToolTip();
                tt.SetToolTip(this, (this.Tag as Task).Description);
            }

            this.pbAction.Visible = true;

            this.plResult.Visible = task.Status == 2; //if the task is done, will show result of task interruptions and pomodoros
            // For a done task the name, date and timed labels are disabled so the finished task
            // reads as locked; an open task gets them enabled. The timer takes turns with the
            // action button shown above, so it is hidden.
            this.lblDate.Enabled = this.lblTaskName.Enabled = this.lblTimed.Enabled = !(task.Status == 2); //protect to change task info
            this.lbltimer.Visible = false;


            if (task.Status == 2)
            {
                pbDot.BackgroundImage = global::stayfocused2.Properties.Resources.checked16;
                ToolTip tt2 = new ToolTip();
                tt2.SetToolTip(pbDot, _res_mgr.getString("uncheck_task_tip"));
                pbAction.BackgroundImage = global::stayfocused2.Properties.Resources.udelete;
                // Both labels take a strikeout copy of the name label's current font.
                lblTimed.Font = lblTaskName.Font = new Font(lblTaskName.Font, FontStyle.Strikeout); 
                
                //very important point -----> must update information before change z order
                
                TimeSpan timeSpan = TimeSpan.FromSeconds((this.Tag as Task).Spent);
                // Only the hours, minutes and seconds parts are shown; Spent 3725 gives "01 Hours
                // : 02 Minutes : 05 Seconds".
                lblTimed.Text = string.Format("{0:D2} Hours : {1:D2} Minutes : {2:D2} Seconds", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
                // An index equal to Count moves the panel to the last position in the container.
                this._container.Controls.SetChildIndex(this, this._container.Controls.Count);
                this.ShowResult();
            }
            else
            {
                pbAction.BackgroundImage = global::stayfocused2.Properties.Resources.ustart_24;
                pbDot.BackgroundImage = (task.Starred == true) ? global::stayfocused2.Properties.Resources.star : global::stayfocused2.Properties.Resources.ustar;
                ToolTip tt3 = new ToolTip();
                tt3.SetToolTip(pbDot, _res_mgr.getString("starred_task_tip"));
                lblTaskName.Font = new Font(lblTaskName.Font, FontStyle.Bold);
                // Derived after the name font turns bold, then set back to Regular, so it keeps
                // the name label's family and size.
                lblTimed.Font = new Font(lblTaskName.Font, FontStyle.Regular);
                // Integer division: a Duration of 1500 shows as 25 followed by the min_lable
                // string.
                lblTimed.Text = (this.Tag as Task).Duration / 60 + _res_mgr.getString("min_lable");

                // A new link and menu replace those disposed at the top of this method.
                _llMoreAction = new LinkLabel();
                _llMoreAction.Text = "More...";
                _llMoreAction.LinkColor = Color.Gray;
                _llMoreAction.ActiveLinkColor = Color.Blue;
                _llMoreAction.Dock = DockStyle.Bottom;
                _llMoreAction.Padding = new Padding(5, 6, 0, 0);
                _llMoreAction.Click += new EventHandler(_llMoreAction_Click);
                pbAction.Controls.Add(_llMoreAction);

                _MoreActionMenu = new ContextMenuStrip();
                _MoreActionMenu.Items.Add("Edit", Properties.Resources.edit);
                _MoreActionMenu.Items.Add("Delete", Properties.Resources.delete);
                _MoreActionMenu.ItemClicked += new ToolStripItemClickedEventHandler(MoreActionMenu_ItemClicked);
            }


        }


        #region Getter & Setter
        public TaskPanel RunningTaskPanel
        {
            get
            {
                return _RunningTp;
            }
            set
            {
                _RunningTp = value;
            }
        }

        /// <summary>
        /// Text of the running-time label, which is only visible after a start click or
        /// SetTimeTickLabel(true).
        /// </summary>
        public string TimeString
        {
            get
            {
                return lbltimer.Text;
            }
            set
            {
                this.lbltimer.Text = value;
            }
        }

        /// <summary>
        /// The timer and the date take turns in the same place: showing one hides the other.
        /// </summary>
        public void SetTimeTickLabel(bool visible)
        {
            this.lbltimer.Visible = visible;
            this.lblDate.Visible = !lbltimer.Visible;
        }

        public void SetStartButton(bool visible)
        {
            this.pbAction.Visible = visible;
        }

        /// <summary>
        /// Setting the task does not refresh the row; call UpdateMe afterwards.
        /// </summary>
        public Task Task
        {
            get
            {
                return this.Tag as Task;
            }
            set
            {
                this.Tag = value;
            }
        }

        /// <summary>
        /// Setting this does not move the panel; Delete, Add and Unchecked act on whatever
        /// container is stored.
        /// </summary>
        public Control Container2
        {
            get
            {
                return _container;
            }
            set
            {
                _container = value;
            }
        }

        //remove this from pnlContainer
        public void Delete()
        {
            // Only detaches the panel from the container; it is not disposed here.
            this._container.Controls.Remove(this);
        }

        //add this to pnlContainer
        public void Add()
        {
            // Refreshes the row, then puts the panel first in the container, overriding the move
            // to the end that UpdateMe2 makes for a done task.
            this.UpdateMe2();
            this._container.Controls.Add(this);
            this._container.Controls.SetChildIndex(this, 0); //corrction
        }

        //restore this task to init state
        public void Unchecked()
        {
            // Same as Add, but removes the panel first so that re-adding it at index 0 works when
            // it is already in the container.
            this.UpdateMe2();
            this._container.Controls.Remove(this);
            this._container.Controls.Add(this);
            this._container.Controls.SetChildIndex(this, 0); //corrction
        }

        public void UpdateMe()
        {
            this.UpdateMe2();
        }
        #endregion

        #region Show Result of Task
        /// <summary>
        /// Shows one icon per pomodoro and per interruption in plResult, in place of the icons of
        /// an earlier call.
        /// </summary>
        private void ShowResult()
        {
            int numOfPomodoro = (this.Tag as Task).PomodoroCount;
            int numOfInterruption = (this.Tag as Task).Interruptions;

            // Runs backwards because disposing a child removes it from the collection, which would
            // make a forward index skip controls.
            for (int i = this.plResult.Controls.Count - 1; i >= 0; i--)
                this.plResult.Controls[i].Dispose();

            // The result panel is 17 px, a 16 px icon and its 1 px gap, for each icon of the
            // longer row, pomodoros or interruptions. With 3 pomodoros and 5 interruptions it is
            // 85 px wide.
            this.plResult.Width = (numOfInterruption >= numOfPomodoro) ? 17 * numOfInterruption : 17 * numOfPomodoro;

            // Pomodoro icons go in a row at top 10 and interruption icons in a second row at top
            // 30, each row starting at left 0.
            int left = 0;
            for (int i = 0; i < numOfPomodoro; i++)
            {
                PictureBox pb = new PictureBox();
                pb.Image = global::stayfocused2.Properties.Resources.tomato_icon_16;
                pb.SizeMode = PictureBoxSizeMode.AutoSize;
                pb.Left = left;
                pb.Top = 10;
                this.plResult.Controls.Add(pb);
                // With 16 px icons the lefts run 0, 17, 34, which matches the 17 px per icon used
                // for the panel width.
                left = pb.Width + pb.Left + 1; //set left pos for the next pb

                ToolTip tt = new ToolTip();
                // Each icon's tooltip shows the total count, not its own position in the row.
                tt.SetToolTip(pb, MyResourceManager.getInstance("stayfocused2").getString("pomodoros") + " " + numOfPomodoro);
            }

            left = 0;
            for (int i = 0; i < numOfInterruption; i++)
            {

                PictureBox pb = new PictureBox();
                pb.Image = global::stayfocused2.Properties.Resources.interruption_icon_16;
                pb.SizeMode = PictureBoxSizeMode.AutoSize;
                pb.Left = left;
                pb.Top = 30;
                this.plResult.Controls.Add(pb);
                left = pb.Width + pb.Left + 1; //set left pos for the next pb

                ToolTip tt = new ToolTip();
                tt.SetToolTip(pb, MyResourceManager.getInstance("stayfocused2").getString("interruptions") + " " + numOfInterruption);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when it exists, then the base control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Right-docked controls are laid out from the last added to the first, so pbAction sits at
        /// the far right, followed leftwards by lbltimer, lblDate and plResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTaskName = new System.Windows.Forms.Label();
            this.lblTimed = new System.Windows.Forms.Label();
            this.pbAction = new System.Windows.Forms.PictureBox();
            this.pbDot = new System.Windows.Forms.PictureBox();
            this.lbltimer = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.plResult = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDot)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTaskName
            // 
            this.lblTaskName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskName.ForeColor = System.Drawing.Color.Black;
            this.lblTaskName.Location = new System.Drawing.Point(45, 13);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(41, 15);
            this.lblTaskName.TabIndex = 1;
            this.lblTaskName.Text = "label1";
            // 
            // lblTimed
            // 
            this.lblTimed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimed.AutoSize = true;
            this.lblTimed.BackColor = System.Drawing.Color.Transparent;
            this.lblTimed.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTimed.Location = new System.Drawing.Point(45, 34);
            this.lblTimed.Name = "lblTimed";
            this.lblTimed.Size = new System.Drawing.Size(41, 15);
            this.lblTimed.TabIndex = 3;
            this.lblTimed.Text = "label1";
            // 
            // pbAction
            // 
            this.pbAction.BackColor = System.Drawing.Color.Transparent;
            this.pbAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbAction.Location = new System.Drawing.Point(668, 0);
            this.pbAction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbAction.Name = "pbAction";
            this.pbAction.Size = new System.Drawing.Size(49, 55);
            this.pbAction.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbAction.TabIndex = 2;
            this.pbAction.TabStop = false;
            this.pbAction.Click += new System.EventHandler(this.pbAction_Click);
            this.pbAction.MouseLeave += new System.EventHandler(this.pbAction_MouseLeave);
            this.pbAction.MouseHover += new System.EventHandler(this.pbAction_MouseHover);
            // 
            // pbDot
            // 
            this.pbDot.BackColor = System.Drawing.Color.Transparent;
            this.pbDot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbDot.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbDot.Location = new System.Drawing.Point(0, 0);
            this.pbDot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbDot.Name = "pbDot";
            this.pbDot.Size = new System.Drawing.Size(31, 55);
            this.pbDot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDot.TabIndex = 0;
            this.pbDot.TabStop = false;
            this.pbDot.Click += new System.EventHandler(this.pbDot_Click);
            // 
            // lbltimer
            // 
            this.lbltimer.AutoSize = true;
            this.lbltimer.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbltimer.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltimer.Location = new System.Drawing.Point(668, 0);
            this.lbltimer.Name = "lbltimer";
            this.lbltimer.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.lbltimer.Size = new System.Drawing.Size(0, 44);
            this.lbltimer.TabIndex = 4;
            this.lbltimer.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDate.Location = new System.Drawing.Point(617, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.lblDate.Size = new System.Drawing.Size(51, 35);
            this.lblDate.TabIndex = 7;
            this.lblDate.Text = "label1";
            // 
            // plResult
            // 
            this.plResult.Dock = System.Windows.Forms.DockStyle.Right;
            this.plResult.Location = new System.Drawing.Point(601, 0);
            this.plResult.Name = "plResult";
            this.plResult.Size = new System.Drawing.Size(16, 55);
            this.plResult.TabIndex = 8;
            // 
            // TaskPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.plResult);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lbltimer);
            this.Controls.Add(this.lblTimed);
            this.Controls.Add(this.pbAction);
            this.Controls.Add(this.lblTaskName);
            this.Controls.Add(this.pbDot);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskPanel";
            this.Size = new System.Drawing.Size(717, 55);
            ((System.ComponentModel.ISupportInitialize)(this.pbAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
