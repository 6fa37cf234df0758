/*
 * Shows one task as a row: a dot that can be a star, check or alert, the task name with its time,
 * a focus button that gives way to a done button, and edit and delete buttons that appear on
 * hover. The parameterless constructor localizes texts and tooltips, sizes the three round buttons
 * and puts every piece on panel1. The task constructor then fills the labels from the Task, lays
 * the controls out from the given width and wires the click and hover handlers. Clicks are turned
 * into the public events, each carrying the panel's Task; the star click also saves the task
 * itself. After construction, the owner calls the set methods to switch the row into states such
 * as starred, checked, alert or done.
 */
using System;
using Bytesignals;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace stayfocused2
{
    public partial class TaskListPanel : UserControl
    {


        // event delegations.
        public delegate void TaskIsDoneHandler(object sender, TaskPanelEventArgs e);
        /// <summary>
        /// Raised from the done button click with the panel's task; the panel then marks itself
        /// done only if a handler is attached.
        /// </summary>
        public event TaskIsDoneHandler TaskIsDone;

        public delegate void TaskDeleteButtonClickHandler(object sender, TaskPanelEventArgs e);
        public event TaskDeleteButtonClickHandler TaskIsDeleted;

        public delegate void TaskEditButtonClickHandler(object sender, TaskPanelEventArgs e);
        public event TaskEditButtonClickHandler TaskIsEdited;

        public delegate void TaskRedoButtonClickHander(object sender, TaskPanelEventArgs e);
        public event TaskRedoButtonClickHander TaskIsRedo;

        public delegate void TaskIsFocusedHandler(object sender, TaskPanelEventArgs e);
        public event TaskIsFocusedHandler TaskIsFocused;

        public delegate void TaskIsStarredHandler(object sender, TaskPanelEventArgs e);
        public event TaskIsStarredHandler TaskIsStarred;

        public delegate void TaskIsUncheckedHandler(object sender, TaskPanelEventArgs e);
        public event TaskIsUncheckedHandler TaskIsUnchecked;


        // members declaration.
        Task _tk;

        /// <summary>
        /// Only written by setBackColor.
        /// </summary>
        Color _org_color;
        int _index;
        string _mins;
        /// <summary>
        /// Once setEditButtonHidden sets this, every hover handler shows only the delete button.
        /// </summary>
        bool is_edit_button_hidden = false;
        /// <summary>
        /// Created in code rather than by InitializeComponent; the constructors put it on panel1
        /// over picDot with the same size and top, and it shows nothing until setCheckedImage gives
        /// it an image.
        /// </summary>
        private PictureBox picDotCheck = new PictureBox();


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Clears the WS_CLIPCHILDREN bit (0x02000000) from the window style, so painting
                // this control does not exclude the areas covered by its children.
                cp.Style &= (~0x02000000);
                return cp;
            }
        }


        /// <summary>
        /// this constructor will use default Width param.
        /// </summary>
        public TaskListPanel()
        {

            // Must run first, because every line below reads or changes the controls it creates.
            InitializeComponent();

            // Makes the control's own background match panel1, which the designer sets to RGB
            // 249,249,249.
            BackColor = panel1.BackColor;
            lblDone.Text = btnDone.Text = MyResourceManager.getInstance("stayfocused2").getString("get_completed_button");
            btnFocus.Text = MyResourceManager.getInstance("stayfocused2").getString("get_focus_button");


            // Each tooltip uses its own ToolTip instance, and the texts come from the
            // "stayfocused2" resource set.
            new ToolTip().SetToolTip(picEditButton, MyResourceManager.getInstance("stayfocused2").getString("edit_task_button_tooltip"));

            new ToolTip().SetToolTip(picDeleteButton, MyResourceManager.getInstance("stayfocused2").getString("delete_task_button_tooltip"));

            new ToolTip().SetToolTip(btnRedo, MyResourceManager.getInstance("stayfocused2").getString("redo_task_button_tooltip"));

            new ToolTip().SetToolTip(btnFocus, MyResourceManager.getInstance("stayfocused2").getString("get_focus_button"));

            new ToolTip().SetToolTip(btnDone, MyResourceManager.getInstance("stayfocused2").getString("get_completed_button"));


            // Of these, only picDotCheck gets a new parent here; InitializeComponent has already
            // added the others to panel1.
            pnlButton.Parent = btnRedo.Parent = picDot.Parent = picDotCheck.Parent = lblDone.Parent = lblEstimateTime.Parent = lblTaskName.Parent = btnDone.Parent = panel1;
            btnFocus.Parent = panel1;


            btnRedo.Visible = false;

            btnRedo.Image = stayfocused2.Properties.Resources.urestart;
            // Redo, done and focus all become 32x32, because they share one spot at the right
            // edge.
            btnRedo.Width = btnDone.Width = btnFocus.Width = 32;
            btnRedo.Height = btnDone.Height = btnFocus.Height = 32;


            picDeleteButton.Parent = picEditButton.Parent = pnlButton;

            // Together with the shared Left set in the task constructor, this stacks the three
            // buttons, so their visibility alone decides which one shows.
            btnRedo.Top = btnDone.Top = btnFocus.Top;


            // Transparent backgrounds let panel1's color, or an image from setBackImage, show
            // through the labels and icons.
            lblDone.BackColor = lblEstimateTime.BackColor = lblTaskId.BackColor = lblTaskName.BackColor = picDot.BackColor = picDotCheck.BackColor = picDeleteButton.BackColor = picEditButton.BackColor = pnlButton.BackColor = Color.Transparent;

            pnlButton.Visible = true;
            // The button container stays visible, but edit and delete stay hidden until the
            // pointer hovers over the row.
            picDeleteButton.Visible = picEditButton.Visible = false;

        }

        /// <summary>
        /// w is the row width; the height stays as set by the designer resources.
        /// </summary>
        public TaskListPanel(Task tk, int w)
            : this()
        {

            // Kept for the row's lifetime, because every raised event and the star toggle act on
            // this same Task.
            _tk = tk;

            // The hidden label serves only as storage for TaskId.
            lblTaskId.Visible = false;
            lblTaskId.Text = tk.Id.ToString();

            lblTaskName.Text = tk.Name;


            // Whole minutes are taken from Duration/60 with the fraction dropped, e.g. Duration
            // 1530 gives "25 " plus the localized minute label.
            lblEstimateTime.Text = ((int)(tk.Duration / 60)).ToString() + " " + MyResourceManager.getInstance("stayfocused2").getString("min_lable");
            lblEstimateTime.ForeColor = Color.FromArgb(190, 190, 190);

            panel1.Width = Width = w;
            panel1.Height = Height;


            // Centers the dot vertically with a fixed 6px offset, e.g. a height of 50 gives Top
            // 19.
            picDot.Top = panel1.Height / 2 - 6;

            picDotCheck.Width = picDot.Width;
            picDotCheck.Height = picDot.Height;
            picDotCheck.Top = picDot.Top;


            // The name sits 10px above the dot's top, and the time label goes just below the name,
            // so the two lines straddle the dot.
            lblTaskName.Top = picDot.Top - 10;

            lblEstimateTime.Top = lblTaskName.Top + lblTaskName.Height + 2;



            // Right-aligns the stacked buttons 10px from the edge, e.g. w=400 gives 400-32-10=358.
            btnRedo.Left = btnDone.Left = btnFocus.Left = panel1.Width - btnDone.Width - 10;


            // Subtracts the hover-button area, the dot and 80px of margin from the row width, and
            // adds back one button width.
            lblTaskName.Width = Width - pnlButton.Width + btnDone.Width - picDot.Width - 80;


            // At first only the focus button shows; the done button appears after a focus click or
            // setDoneButtonEnable.
            lblDone.Visible = false;
            btnDone.Visible = false;
            lblDone.Top = btnDone.Top + 10;



            picDotCheck.Left = picDot.Left = 5;
            // Both text lines start 2px right of the dot, e.g. a 16px-wide dot at Left 5 gives
            // Left 23.
            lblEstimateTime.Left = lblTaskName.Left = picDot.Width + picDot.Left + 2;

            // The hover buttons, and the done label that replaces them, sit 50px left of the
            // shared button spot.
            pnlButton.Left = btnDone.Left - 50;
            lblDone.Left = btnDone.Left - 50;


            // These handlers are attached only here, so a panel made with the parameterless
            // constructor reacts to no clicks or hovers.
            btnFocus.Click += new EventHandler(btnFocus_Click);
            btnDone.Click += new EventHandler(btnDone_Click);


            btnFocus.MouseHover += new EventHandler(btnFocus_MouseHover);
            btnFocus.MouseLeave += new EventHandler(btnFocus_MouseLeave);
            btnDone.MouseHover += new EventHandler(btnDone_MouseHover);
            btnDone.MouseLeave += new EventHandler(btnDone_MouseLeave);


            picDeleteButton.Image = stayfocused2.Properties.Resources.udelete;
            picDeleteButton.MouseHover += new EventHandler(picDeleteButton_MouseHover);
            picDeleteButton.MouseLeave += new EventHandler(picDeleteButton_MouseLeave);
            picDeleteButton.Click += new EventHandler(picDeleteButton_Click);


            picEditButton.Image = stayfocused2.Properties.Resources.uedit;
            picEditButton.Click += new EventHandler(picEditButton_Click);
            picEditButton.MouseLeave += new EventHandler(picEditButton_MouseLeave);
            picEditButton.MouseHover += new EventHandler(picEditButton_MouseHover);


            btnRedo.Image = stayfocused2.Properties.Resources.urestart;
            btnRedo.Click += new EventHandler(picRedoButton_Click);
            btnRedo.MouseLeave += new EventHandler(picRedoButton_MouseLeave);
            btnRedo.MouseHover += new EventHandler(picRedoButton_MouseHover);


            // Hovering over the name, the time or the empty panel shows the edit and delete
            // buttons.
            lblEstimateTime.MouseHover += new EventHandler(panel1_MouseHover);
            lblTaskName.MouseHover += new EventHandler(panel1_MouseHover);
            panel1.MouseHover += new EventHandler(panel1_MouseHover);


            // The two labels share one leave handler that hides the buttons, while panel1 has its
            // own.
            lblEstimateTime.MouseLeave += new EventHandler(lblTaskName_MouseLeave);
            lblTaskName.MouseLeave += new EventHandler(lblTaskName_MouseLeave);
            panel1.MouseLeave += new EventHandler(panel1_MouseLeave);

            // MouseMove on the button container keeps the buttons shown while the pointer is over
            // them; MouseHover alone fires only once per entry.
            pnlButton.MouseMove += new MouseEventHandler(pnlButton_MouseMove);
            pnlButton.MouseLeave += new EventHandler(pnlButton_MouseLeave);

        }

        /// <summary>
        /// Converts the screen cursor position into the label's coordinates and hides edit and
        /// delete only when the pointer is really outside the label's bounds.
        /// </summary>
        void lblTaskName_MouseLeave(object sender, EventArgs e)
        {
            var _control = sender as Label;
            Point _p = _control.PointToClient(MousePosition);

            if (!_control.ClientRectangle.Contains(_p))
            {
                picEditButton.Visible = picDeleteButton.Visible = false;
            }
        }

        /// <summary>
        /// Shows delete always, and edit only if setEditButtonHidden has not been called.
        /// </summary>
        void panel1_MouseHover(object sender, EventArgs e)
        {
            picEditButton.Visible = !is_edit_button_hidden;
            picDeleteButton.Visible = true;
        }

        /// <summary>
        /// Same bounds check as the label handler; MouseLeave also fires when the pointer moves
        /// onto a child such as the edit icon, and the check keeps the buttons shown then.
        /// </summary>
        void pnlButton_MouseLeave(object sender, EventArgs e)
        {
            var _control = sender as Panel;
            Point _p = _control.PointToClient(MousePosition);

            if (!_control.ClientRectangle.Contains(_p))
            {
                picEditButton.Visible = picDeleteButton.Visible = false;
            }
        }

        void pnlButton_MouseMove(object sender, MouseEventArgs e)
        {
            picEditButton.Visible = !is_edit_button_hidden;
            picDeleteButton.Visible = true;
        }

        void btnDone_MouseLeave(object sender, EventArgs e)
        {
            var _control = sender as PictureBox;

            _control.Image = stayfocused2.Properties.Resources.ustop;
        }

        /// <summary>
        /// The hover and leave handlers for done, focus and redo swap between the highlighted icon
        /// and the "u" icon of the resting state.
        /// </summary>
        void btnDone_MouseHover(object sender, EventArgs e)
        {
            var _control = sender as PictureBox;

            _control.Cursor = Cursors.Hand;
            _control.Image = stayfocused2.Properties.Resources.stop;
        }


        void btnFocus_MouseLeave(object sender, EventArgs e)
        {
            var _control = sender as PictureBox;

            _control.Cursor = Cursors.Default;
            _control.Image = stayfocused2.Properties.Resources.ustart;
        }


        void btnFocus_MouseHover(object sender, EventArgs e)
        {
            var _control = sender as PictureBox;

            _control.Cursor = Cursors.Hand;
            _control.Image = stayfocused2.Properties.Resources.start;
        }

        void picRedoButton_MouseHover(object sender, EventArgs e)
        {
            var _control = sender as PictureBox;

            _control.Cursor = Cursors.Hand;
            _control.Image = stayfocused2.Properties.Resources.restart;
        }

        void picRedoButton_MouseLeave(object sender, EventArgs e)
        {
            var _control = sender as PictureBox;

            _control.Cursor = System.Windows.Forms.Cursors.Default;
            _control.Image = stayfocused2.Properties.Resources.urestart;
        }
        /// <summary>
        /// The redo button raises TaskIsUnchecked, the same event as a click on the checked dot, so
        /// the owner handles both alike.
        /// </summary>
        void picRedoButton_Click(object sender, EventArgs e)
        {
            if (TaskIsUnchecked != null)
            {
                TaskIsUnchecked(sender, new TaskPanelEventArgs(_tk));
            }
        }


        /// <summary>
        /// Previews the state a click would produce: a starred task shows the unstarred icon, and
        /// vice versa.
        /// </summary>
        void picDot_MouseMove(object sender, MouseEventArgs e)
        {
            var _control = sender as PictureBox;

            _control.Image = _tk.Starred ? stayfocused2.Properties.Resources.ustar : stayfocused2.Properties.Resources.star;
        }

        /// <summary>
        /// Flips Starred and the icon together, saves the task, and only then raises TaskIsStarred,
        /// so handlers see the stored state.
        /// </summary>
        void picDot_Click(object sender, EventArgs e)
        {
            if (_tk.Starred)
            {
                picDot.Image = stayfocused2.Properties.Resources.ustar;
                _tk.Starred = false;
            }
            else
            {
                picDot.Image = stayfocused2.Properties.Resources.star;
                _tk.Starred = true;
            }

            _tk.Save();

            if (TaskIsStarred != null)
            {
                TaskIsStarred(sender, new TaskPanelEventArgs(_tk));
            }
        }

        void picDot_MouseHover(object sender, EventArgs e)
        {
            var _control = sender as PictureBox;

            _control.Cursor = Cursors.Hand;
        }


        /// <summary>
        /// The cursor is reset only if the pointer has really left the dot's bounds.
        /// </summary>
        void picDot_MouseLeave(object sender, EventArgs e)
        {
            var _control = sender as PictureBox;

            Point _p = _control.PointToClient(MousePosition);
            if (!_control.ClientRectangle.Contains(_p))
            {
                _control.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Wired only by setCheckedImage2.
        /// </summary>
        void picDotCheck_Click(object sender, EventArgs e)
        {
            if (TaskIsUnchecked != null)
            {
                TaskIsUnchecked(sender, new TaskPanelEventArgs(_tk));
            }
        }

        void picDotCheck_MouseLeave(object sender, EventArgs e)
        {
            picDotCheck.Cursor = Cursors.Default;
        }

        void picDotCheck_MouseHover(object sender, EventArgs e)
        {
            picDotCheck.Cursor = Cursors.Hand;
        }

        void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            picEditButton.Visible = !is_edit_button_hidden;
            picDeleteButton.Visible = true;
        }

        /// <summary>
        /// Hides edit and delete only when the pointer is outside panel1, not when it has moved
        /// onto one of panel1's child controls.
        /// </summary>
        void panel1_MouseLeave(object sender, EventArgs e)
        {
            var _control = sender as Panel;
            Point _p = _control.PointToClient(MousePosition);

            if (!_control.ClientRectangle.Contains(_p))
            {
                picEditButton.Visible = picDeleteButton.Visible = false;
            }
        }


        /// <summary>
        /// The edit and delete icons swap to the highlighted image on hover and back to the "u"
        /// image on leave.
        /// </summary>
        void picEditButton_MouseHover(object sender, EventArgs e)
        {
            picEditButton.Image = stayfocused2.Properties.Resources.edit;
        }

        void picEditButton_MouseLeave(object sender, EventArgs e)
        {
            picEditButton.Image = stayfocused2.Properties.Resources.uedit;
        }


        void picDeleteButton_MouseLeave(object sender, EventArgs e)
        {
            picDeleteButton.Image = stayfocused2.Properties.Resources.udelete;
        }

        void picDeleteButton_MouseHover(object sender, EventArgs e)
        {
            picDeleteButton.Image = stayfocused2.Properties.Resources.delete;
        }


        /// <summary>
        /// The panel does not remove itself; it only passes its task to the delete handlers.
        /// </summary>
        void picDeleteButton_Click(object sender, EventArgs e)
        {
            if (TaskIsDeleted != null)
            {
                TaskPanelEventArgs _e = new TaskPanelEventArgs(_tk);
                TaskIsDeleted(sender, _e);
            }
        }

        void picEditButton_Click(object sender, EventArgs e)
        {
            if (TaskIsEdited != null)
            {
                TaskPanelEventArgs _e = new TaskPanelEventArgs(_tk);
                TaskIsEdited(sender, _e);
            }
        }

        /// <summary>
        /// With no handler attached, the click does nothing. Otherwise the handlers run first, and
        /// then the row switches to its done look.
        /// </summary>
        void btnDone_Click(object sender, EventArgs e)
        {

            if (TaskIsDone != null)
            {
                TaskPanelEventArgs _e = new TaskPanelEventArgs(_tk);
                TaskIsDone(sender, _e);

                picDot.Image = stayfocused2.Properties.Resources.checked16;

                lblDone.Visible = true;
                btnDone.Enabled = false;


                // btnDone.Enabled was just set to false, so both hover buttons are hidden here.
                picDeleteButton.Visible = btnDone.Enabled;
                picEditButton.Visible = btnDone.Enabled;
            }
        }

        /// <summary>
        /// Hides focus and shows done in its spot, even if no handler is attached, and then raises
        /// TaskIsFocused.
        /// </summary>
        void btnFocus_Click(object sender, EventArgs e)
        {
            btnFocus.Visible = false;

            btnDone.Top = btnFocus.Top;
            btnDone.Left = btnDone.Left;


            btnDone.Visible = !btnFocus.Visible;

            if (TaskIsFocused != null)
            {
                TaskPanelEventArgs _e = new TaskPanelEventArgs(_tk);
                TaskIsFocused(sender, _e);
            }


        }


        /// <summary>
        /// Clips the control to a rounded rectangle of its current Width and Height by setting its
        /// Region.
        /// </summary>
        void Round(Region region, int radius)
        {

            GraphicsPath _path = new GraphicsPath();

            int _x = 0;
            int _y = 0;

            int _right = Width;
            int _bottom = Height;


            int _radius = radius;

            if (_radius > 0)
            {
                // NOTE: second, we need to get the 'Graphics' object of this panel.
                Graphics g = this.CreateGraphics();

                // NOTE: third, we need to draw a chained arc,
                // the arc is drived from the info of x, y, right, bottom, and so on..
                _path.AddArc(_x, _y, _radius, _radius, 180, 90);
                // Each arc's bounding square has side radius, so the rounded corners have a
                // diameter equal to radius, e.g. radius 10 rounds each corner with a 5px curve
                // radius.
                _path.AddArc(_right - _radius, _y, _radius, _radius, 270, 90);
                _path.AddArc(_right - _radius, _bottom - _radius, _radius, _radius, 0, 90);
                _path.AddArc(_x, _bottom - _radius, _radius, _radius, 90, 90);
                _path.CloseAllFigures();

                Region = new Region(_path);

            }
            else
            {
                // For radius 0, the four lines trace the plain bounding rectangle.
                _path.AddLine(_x + _radius, _y, _right - _radius, _y);
                _path.AddLine(_right, _y + _radius, _right, _bottom - _radius);
                _path.AddLine(_right - _radius, _bottom, _x + _radius, _bottom);
                _path.AddLine(_x, _y + _radius, _x, _bottom - _radius);

                _path.CloseAllFigures();

                Region = new Region(_path);
            }

        }


        /// <summary>
        /// Does not call base.OnPaint, so Paint handlers attached to this control are not called.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
        }


        /// <summary>
        /// Does not call base.OnResize, so the Resize event of this control is not raised.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
        }

        private void btnFocus_Click_1(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Only stored; no code in this class reads it.
        /// </summary>
        public int index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        /// <summary>
        /// Returns the text the task constructor put in the hidden label, the task Id as a string;
        /// it is empty for a panel made without a task.
        /// </summary>
        public String TaskId { get { return lblTaskId.Text; } }
        public String TaskName
        {
            get
            {
                return lblTaskName.Text;
            }
            set
            {
                lblTaskName.Text = value;
            }
        }
        /// <summary>
        /// Expects a whole number in string form. int.Parse throws on text that is not an integer,
        /// and on null.
        /// </summary>
        public String SpendOn
        {
            get
            {
                return _mins;
            }
            set
            {
                _mins = value;

                // Values under 60 are shown as they are with the seconds label, e.g. "45" gives
                // "45 " plus that label.
                if ((int.Parse(_mins) / 60) == 0)
                {
                    lblEstimateTime.Text = _mins.ToString() + " " + MyResourceManager.getInstance("stayfocused2").getString("lable_seconds");
                }
                else
                {
                    // Otherwise the value is divided by 60 and rounded to one decimal, e.g. "90"
                    // gives 1.5 and "100" gives 1.7, followed by the minute label.
                    float _time = (float.Parse(_mins) / 60.0f);
                    lblEstimateTime.Text = Math.Round(_time, 1).ToString() + " " + MyResourceManager.getInstance("stayfocused2").getString("min_lable");
                }
            }
        }




        #region PUBLIC METHODS


        /// <summary>
        /// Sets the color on both panel1 and the control, so no other color shows around the panel.
        /// </summary>
        public void setBackColor(Color c)
        {
            // NOTE: first, we set our panel color.
            _org_color = c;
            panel1.BackColor = c;
            BackColor = panel1.BackColor;
        }



        /// <summary>
        /// Makes both surfaces transparent and gives them the same image and layout.
        /// </summary>
        public void setBackImage(Image img, ImageLayout layout)
        {

            BackColor = panel1.BackColor = Color.Transparent;
            BackgroundImage = panel1.BackgroundImage = img;
            BackgroundImageLayout = panel1.BackgroundImageLayout = layout;

        }


        public void setFocusedButtonEnable()
        {
            btnFocus.Visible = true;
        }
        public void setFocusedButtonDisable()
        {
            btnFocus.Visible = false;
        }



        public void setDoneButtonEnable()
        {
            btnDone.Visible = true;
        }
        public void setDoneButtonDisable()
        {
            btnDone.Visible = false;
        }

        public void setDoneLableEnable()
        {
            lblDone.Visible = true;
        }

        public void setDoneLableText(string txt)
        {
            lblDone.Text = txt;
        }

        public void setDotPictureDisable()
        {
            picDot.Enabled = false;
        }

        public void setDoneLableHidden()
        {
            lblDone.Visible = false;
        }


        /// <summary>
        /// Both labels get a font derived from lblTaskName's font with the style set to Strikeout
        /// only, so other styles such as bold are dropped.
        /// </summary>
        public void setLableFontStrikeout()
        {
            lblEstimateTime.Font = lblTaskName.Font = new Font(lblTaskName.Font, FontStyle.Strikeout);
        }


        public void setLableFontGray()
        {
            lblTaskName.ForeColor = Color.FromArgb(190, 190, 190);
        }


        /// <summary>
        /// Does not set is_edit_button_hidden, so a later hover shows both buttons again.
        /// </summary>
        public void setDeleteEditButtonHidden()
        {
            picDeleteButton.Visible = false;
            picEditButton.Visible = false;
        }



        public void setEstimateTimeLable(string text)
        {
            // Formatting with "{0}" turns a null text into an empty string.
            lblEstimateTime.Text = string.Format("{0}", text);
        }

        internal void setRedoButtonShown()
        {
            btnRedo.Visible = true;
        }

        /// <summary>
        /// Unlike setDeleteEditButtonHidden, this also sets the flag, so the edit button stays
        /// hidden on later hovers.
        /// </summary>
        internal void setEditButtonHidden()
        {
            picEditButton.Visible = false;
            is_edit_button_hidden = true;
        }

        /// <summary>
        /// Turns the dot into an alert icon and detaches the star handlers, so clicks no longer
        /// toggle Starred. Removing handlers that were never attached has no effect.
        /// </summary>
        internal void setAlertImage()
        {
            new ToolTip().SetToolTip(picDot, string.Empty);
            picDot.Visible = true;
            picDot.Image = stayfocused2.Properties.Resources.alert;
            picDot.MouseLeave -= picDot_MouseLeave;
            picDot.MouseHover -= picDot_MouseHover;
            picDot.Click -= picDot_Click;
        }

        internal void setCheckedImage()
        {
            picDotCheck.Visible = true;
            picDotCheck.Image = stayfocused2.Properties.Resources.checked16;
        }

        /// <summary>
        /// Each call attaches the click and hover handlers again, so calling it twice makes one
        /// click raise TaskIsUnchecked twice.
        /// </summary>
        internal void setCheckedImage2()
        {
            new ToolTip().SetToolTip(picDotCheck, MyResourceManager.getInstance("stayfocused").getString("unchecked_tip"));
            picDotCheck.Click += picDotCheck_Click;
            picDotCheck.MouseHover += picDotCheck_MouseHover;
            picDotCheck.MouseLeave += picDotCheck_MouseLeave;
            setCheckedImage();
        }

        /// <summary>
        /// Each call attaches the star handlers again, so after two calls one click toggles Starred
        /// twice.
        /// </summary>
        internal void setStarredImage(bool starred)
        {

            new ToolTip().SetToolTip(picDot, MyResourceManager.getInstance("stayfocused").getString("starred_tip"));

            picDot.Visible = true;
            picDot.Image = starred ? stayfocused2.Properties.Resources.star : stayfocused2.Properties.Resources.ustar;
            picDot.MouseLeave += picDot_MouseLeave;
            picDot.MouseHover += picDot_MouseHover;
            picDot.Click += picDot_Click;
        }


        #endregion

    }
}
