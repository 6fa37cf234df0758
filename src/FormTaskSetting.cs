/*
 * Builds the dialog that creates a new Task or edits an existing one: name, description, type,
 * duration, a start choice, and activities (files, websites, one Desktop for wallpaper and icon
 * hiding, and windows to hide). The parameterless constructor prepares an empty form in create
 * mode; the TaskPanel2 constructor chains to it and then loads a task in edit mode. The add and
 * remove handlers keep each ListView row and _activity_list in step, with the row's Tag holding
 * its Activity. btnOK_Click copies the controls into the task, sets its Id from the start choice,
 * adds window and desktop activities, saves, and raises TaskIsCreated or TaskIsEdited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;


namespace stayfocused2
{
    public partial class FormTaskSetting : Form
    {
        #region Variables

        /// <summary>
        /// DictionaryEntry pairs of (tag Id, tag Name) bound to cmbType, so Key is the selected
        /// value and Value is the shown text.
        /// </summary>
        private System.Collections.ArrayList _task_type_list = new System.Collections.ArrayList();
        /// <summary>
        /// Activities picked on the file and website tabs; on save, windows and the desktop are
        /// added and the whole list becomes the task's Activities.
        /// </summary>
        private Activities _activity_list = new Activities();
        /// <summary>
        /// Icons for lvAppData rows; each row's image index is the icon count minus one at the
        /// moment the row is added.
        /// </summary>
        private ImageList _file_icons = new ImageList();
        private ImageList _website_icons = new ImageList();
        /// <summary>
        /// Icons for lvWindows, filled only when the Hide Windows tab is first shown.
        /// </summary>
        private ImageList _window_icons = new ImageList();
        /// <summary>
        /// Window handles, as strings, stored on the task being edited; they pre-check the matching
        /// rows when the window list is built.
        /// </summary>
        private System.Collections.ArrayList _window_handler_list = new ArrayList();

        private Task _task;
        private MyResourceManager _resmgr;
        /// <summary>
        /// Toggled by btnPin_Click; while true, saving leaves the dialog on screen.
        /// </summary>
        private bool _pined = false;
        /// <summary>
        /// Panel that shows the task: passed in for editing, created on each save in create mode.
        /// </summary>
        private TaskPanel2 _tp;


        /// <summary>
        /// Start code the edited task had on load; stays 0 in create mode. btnOK_Click compares it
        /// with _cur_start_date to decide whether Id is recomputed and whether a date change is
        /// reported.
        /// </summary>
        private int _prev_start_date;
        /// <summary>
        /// Type the edited task had on load, compared on save to report a type change.
        /// </summary>
        private long _prev_type;
        /// <summary>
        /// 1 creates a new task on save, 2 edits the loaded one; chooses which event btnOK_Click
        /// raises.
        /// </summary>
        private int _action = 1;

        /// <summary>
        /// The one Desktop activity, created on demand by AddImageToPictureBox or
        /// chkHideDeskIcon_CheckStateChanged and dropped by btnRemoveWallpaper_Click.
        /// </summary>
        private Desktop _desk;
        /// <summary>
        /// Code of the checked start button, kept by the four CheckedChanged handlers: 11008 today,
        /// 11009 tomorrow, 11012 no date, 11013 custom; a handler sets 0 when its button is
        /// unchecked.
        /// </summary>
        private int _cur_start_date;

        #endregion /* Variables */

        #region Functions
        #region Constructor
        /// <summary>
        /// Sets up a blank form in create mode: localized texts, the type list, list views, drag
        /// and drop, tab order and the row of start buttons.
        /// </summary>
        internal FormTaskSetting()
        {
            // Initzialie components.
            InitializeComponent();
           
           
            // Get an instance of ResourceManager.
            _resmgr = MyResourceManager.GetInstance("stayfocused2");

            // Initialize texts of the form controls.
            this.Text        = _resmgr.getString("form_task_setting_title");
            // The window icon is made from a bitmap resource through its icon handle.
            this.Icon        = Icon.FromHandle(stayfocused2.Properties.Resources.add_v3_0_24.GetHicon());
            Load            += new EventHandler    (this.FormTaskSetting_Load);
            FormClosed      += new FormClosedEventHandler(this.FormTaskSetting_FormClosed);

            this.tabControl1.ShowToolTips = true;
            
            // Tab indexes follow the order the pages were added: 0 files, 1 websites, 2 wallpaper,
            // 3 Hide Windows; tabControl1_SelectedIndexChanged relies on index 3.
            this.tabControl1.TabPages[0].Text    = _resmgr.getString("tab_open_file");
            this.tabControl1.TabPages[0].ToolTipText = _resmgr.getString("tab_open_file_tooltip");
            this.tabControl1.TabPages[1].Text    = _resmgr.getString("tab_website");    
            this.tabControl1.TabPages[1].ToolTipText = _resmgr.getString("tab_open_website_tooltip");
            this.tabControl1.TabPages[2].Text    = _resmgr.getString("tab_wallpaper");
            this.tabControl1.TabPages[2].ToolTipText = _resmgr.getString("tab_set_wallpaper_tooltip");
            this.tabControl1.TabPages[3].Text    = _resmgr.getString("tab_app");
            this.tabControl1.TabPages[3].ToolTipText = _resmgr.getString("tab_set_app_tooltip");
            this.chkAll.Text                 = _resmgr.getString("check_all_windows");
            this.chkHideDeskIcon.Text        = _resmgr.getString("hide_icon_checkbox");
            this.label1.Text                 = _resmgr.getString("ducration_lable");
            this.lblDescription.Text         = _resmgr.getString("description");
            this.label2.Text                 = _resmgr.getString("min_lable");
            this.rdToday.Text                = _resmgr.getString("today_option");
            this.rdTomorrow.Text             = _resmgr.getString("tom_option");
            this.rdNoDate.Text               = _resmgr.getString("no_date_button_tooltip");
            // This label is swapped for a date in edit mode and restored by rdToday_Click.
            this.rdCustomzie.Text            = _resmgr.getString("next_seven_days_button_tooltip");
            this.rdCustomzie.Click          += new EventHandler(rdCustomzie_Click);
            this.rdCustomzie.LostFocus      += new EventHandler(rdCustomzie_LostFocus);
            this.btnOK.Text                  = _resmgr.getString("save_button");
            this.btnCancel.Text              = _resmgr.getString("cancel_button");
           

            // Creat an instance of Task Class.
            _task = new Task();

            // Tags is initialized before its Items are read.
            Tags.GetInstance().Initizale();
            // Add types to the cmbType controll.
            foreach (Tag t in Tags.GetInstance().Items)
            {
                _task_type_list.Add(new System.Collections.DictionaryEntry(t.Id, t.Name));
            }

            // DropDownList allows only listed types. btnOK_Click unboxes SelectedValue with
            // (long), which only works if the tag Ids are stored as long.
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.DataSource = _task_type_list;
            cmbType.DisplayMember = "Value";
            cmbType.ValueMember = "Key";
  
            // Initialize 'lvAppData' ListView
            _file_icons.ImageSize = new Size(32, 32);
            // Files show as large icons; dropped paths go through lvAppData_DragDrop into
            // AddFileToTheFileList.
            lvAppData.LargeImageList = _file_icons;
            lvAppData.View = View.LargeIcon;
            lvAppData.AllowDrop = true;
            lvAppData.DragEnter += new DragEventHandler(this.lvAppData_DragEnter);
            lvAppData.DragDrop += new DragEventHandler(this.lvAppData_DragDrop);

            picWallpaper.AllowDrop = true;
            picWallpaper.DragEnter += new DragEventHandler(this.pictureBox1_DragEnter);
            picWallpaper.DragDrop += new DragEventHandler(this.pictureBox1_DragDrop);
            picWallpaper.SizeMode = PictureBoxSizeMode.StretchImage;
            picWallpaper.BorderStyle = BorderStyle.FixedSingle;

            // Initialize 'lvWebsite' ListView
            _website_icons.ImageSize = new Size(32, 32);
            // The one link icon at index 0 serves every website row.
            _website_icons.Images.Add(stayfocused2.Properties.Resources.WLink);
            lvWebsite.LargeImageList = _website_icons;
            lvWebsite.View = View.LargeIcon;
            lvWebsite.AllowDrop = true;
            lvWebsite.DragEnter += new DragEventHandler(this.lvWebsite_DragEnter);
            lvWebsite.DragDrop += new DragEventHandler(this.lvWebsite_DragDrop);

            // Initialize 'lvWindows' ListView
            _website_icons.ImageSize = new Size(32, 32);
            // Checked rows in this list become hidden-window activities on save.
            lvWindows.SmallImageList = _window_icons;
            lvWindows.View = View.List;
            lvWindows.CheckBoxes = true;

            this.txtName.Text = _resmgr.getString("task_name_textbox");
            // Duration is held in seconds and shown in minutes, for example 1500 seconds shows as
            // 25.
            this.numDucration.Value = _task.Duration / 60;
            
            // Fires rdToday_CheckedChanged, wired in InitializeComponent, so _cur_start_date
            // starts at 11008.
            this.rdToday.Checked = true;
            this.txtName.TabIndex = 1;
            this.tabControl1.TabIndex = 2;
            this.btnAddFile.TabIndex=3;
            this.btnRemoveFile.TabIndex = 4;
            this.btnAddURL.TabIndex = 5;
            this.btnRemoveURL.TabIndex = 6;
            this.btnAddWallpaper.TabIndex = 7;
            this.btnRemoveWallpaper.TabIndex = 8;
            this.chkHideDeskIcon.TabIndex = 9;
            this.numDucration.TabIndex = 10;
            this.rdToday.TabIndex = 11;
            this.rdTomorrow.TabIndex = 12;
            this.rdNoDate.TabIndex = 13;
            this.rdCustomzie.TabIndex = 14;
            this.cmbType.TabIndex = 15;
            this.btnOK.TabIndex = 16;
            this.btnCancel.TabIndex = 17;

            // The start buttons auto-size to their localized text, so each is placed 5 pixels
            // after the previous one's right edge.
            this.rdTomorrow.Left = this.rdToday.Left + this.rdToday.Width + 5;
            this.rdNoDate.Left = this.rdTomorrow.Left + this.rdTomorrow.Width + 5;
            this.rdCustomzie.Left = this.rdNoDate.Left + this.rdNoDate.Width + 5;
            
            // The picker sits over the custom button, hidden until that button is clicked.
            this.picker.Width = this.rdCustomzie.Width + 65;
            this.picker.Left = this.rdCustomzie.Left;
            // The earliest custom date is two days ahead; today and tomorrow have their own
            // buttons.
            this.picker.MinDate = DateTime.Today.AddDays(2);
            this.picker.Visible = false;
            // All three fixed-date buttons share rdToday_Click to hide the picker and restore the
            // custom label.
            this.rdToday.Click += new EventHandler(rdToday_Click);
            this.rdNoDate.Click += new EventHandler(rdToday_Click);
            this.rdTomorrow.Click += new EventHandler(rdToday_Click);
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.chkAll.CheckStateChanged += new EventHandler(this.chkAll_CheckStateChanged);
        }

        #endregion /* Constructor */

        #region Event Handlers

        private void btnPin_Click(object sender, EventArgs e)
        {
            // btnOK_Click reads this to decide whether to hide the dialog after saving.
            this._pined = !this._pined;
        }

        private void picker_ValueChanged(object sender, EventArgs e)
        {
            // Only hides the picker; its Value is read later by btnOK_Click.
            this.picker.Visible = false;
        }

        void rdToday_Click(object sender, EventArgs e)
        {
            this.picker.Visible = false;
            // Undoes the date text that edit mode may have put on the custom button.
            this.rdCustomzie.Text = _resmgr.getString("next_seven_days_button_tooltip"); ;
        }

        void rdCustomzie_LostFocus(object sender, EventArgs e)
        {
            
        }

        void rdCustomzie_Click(object sender, EventArgs e)
        {
            // Shows the picker so a date of two days ahead or later can be picked.
            this.picker.Visible = true;
        }
        /**
        * @ Name
        *   chkAll_CheckStateChanged
        * 
        * @ Description
        *   when check all button is clicked withi windows table,
        *   it will change all other windows states.
        **/
        private void chkAll_CheckStateChanged(object sender, EventArgs e)
        {
            // Every row follows the All box, so unchecking it also clears rows pre-checked from
            // stored handles.
            foreach (ListViewItem item in lvWindows.Items)
            {
                // The sender is cast to CheckBox; this handler is wired only to chkAll.
                if (((CheckBox)sender).CheckState == CheckState.Checked)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        /**
        * @ Name
        *   FormTaskSetting_FormClosed
        * 
        * @ Description
        *   when task setting form is closed, it will 
        *   change 'is_task_setting_form_load' flag to false and
        *   'is_edit_task_form_loaded' variable to false
        **/
        private void FormTaskSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both flags on Application are cleared, whichever mode the form was opened in.
            Application.is_task_setting_form_loaded = false;
            Application.is_edit_task_form_loaded    = false;
        }

        /**
        * @ Name
        *   FormTaskSetting_Load
        * 
        * @ Description
        *   it sets some properties of components and fills up necessary data.
        **/
        private void FormTaskSetting_Load(object sender, EventArgs e)
        {
            // Each tooltip is a separate ToolTip for one control.
            new ToolTip().SetToolTip(this.txtName,_resmgr.getString("task_name_textbox_tooltip"));
            new ToolTip().SetToolTip(this.chkHideDeskIcon, _resmgr.getString("task_hide_desktop_icons_tooltip"));
            new ToolTip().SetToolTip(this.numDucration, _resmgr.getString("task_ducration_tooltip"));
            new ToolTip().SetToolTip(this.cmbType, _resmgr.getString("task_type_tooltip"));
            new ToolTip().SetToolTip(this.rdToday, _resmgr.getString("today_option_tooltip"));
            new ToolTip().SetToolTip(this.rdTomorrow, _resmgr.getString("tom_option_tooltip"));
            new ToolTip().SetToolTip(this.btnAddFile, _resmgr.getString("add_file_button_tooltip"));
            new ToolTip().SetToolTip(this.btnRemoveFile, _resmgr.getString("delete_file_button_tooltip"));
            new ToolTip().SetToolTip(this.btnAddURL, _resmgr.getString("add_website_button_tooltip"));
            new ToolTip().SetToolTip(this.btnRemoveURL, _resmgr.getString("delete_website_button_tooltip"));
            new ToolTip().SetToolTip(this.btnAddWallpaper, _resmgr.getString("add_wallpaper_button_tooltip"));
            new ToolTip().SetToolTip(this.btnRemoveWallpaper, _resmgr.getString("delete_wallpaper_button_tooltip"));
            new ToolTip().SetToolTip(this.lvAppData, _resmgr.getString("file_listbox_tooltip"));
            new ToolTip().SetToolTip(this.lvWebsite, _resmgr.getString("website_listbox_tooltip"));
            new ToolTip().SetToolTip(this.picWallpaper, _resmgr.getString("wallpaper_box_tooltip"));
            StartPosition = FormStartPosition.Manual;
            // Places the form at its owner's top-left corner, so Owner must be set before the form
            // is shown.
            Location = new Point(this.Owner.Left,this.Owner.Top);

            
        }
        #endregion /* Event Handlers */

        #region Class Functions

        /**
        * @ Name
        *   FormTaskSetting
        * 
        * @ Description
        *   it overloas FormTaskSetting constructor.
        *   it sets value of a new task to edit
        */
        internal FormTaskSetting(TaskPanel2 tp)
            : 
            this()
        {
            // this() runs first, so controls, the type list and defaults exist before the task's
            // values overwrite them.
            _tp = tp;
            Task t  = tp.Task;

            _task       = t;
            _action     = 2;// edit mode
            // An empty name shows the placeholder text instead.
            this.txtName.Text = _task.Name.Length == 0 ? _resmgr.getString("task_name_textbox") : _task.Name;
            this.txtDescription.Text = _task.Description;
            // Setting SelectedValue selects the entry whose Key equals the task's type and records
            // that type as the baseline.
            this.cmbType.SelectedValue = _prev_type = _task.Type;
            this.numDucration.Value = _task.Duration / 60;
            _task.Status = 1; // back to sleep

            // StartDate uses the same codes as _cur_start_date; any other value leaves the Today
            // button checked by the base constructor.
            if (_task.StartDate == 11008)
            {
                this.rdToday.Checked = true;
                
            }
            else
            {
                if (_task.StartDate == 11009)
                {
                    this.rdTomorrow.Checked = true;
                }
                else
                {
                    if(_task.StartDate == 11012)
                    {
                        this.rdNoDate.Checked = true;
                    }
                    else if(_task.StartDate == 11013)
                    {
                        this.rdCustomzie.Checked = true;
                        // For a custom start, the task's Id is read as a file time and gives both
                        // the label and the picker's date.
                        this.rdCustomzie.Text = DateTime.FromFileTime(_task.Id).ToShortDateString();
                        this.picker.Value = DateTime.FromFileTime(_task.Id);
                    }
                }
            }

            // Baseline for the change checks in btnOK_Click.
            _prev_start_date = _task.StartDate;

            // Stored activities are sorted by Type code into the tabs. Files and websites go
            // through the same add helpers, which also put them back into _activity_list. Windows
            // only record their handles, and a desktop is rebuilt from its wallpaper path and
            // visibility.
            if (_task.Activities != null)
            {
                foreach(Activity a in _task.Activities.Items)
                {
                    switch(a.Type)
                    {
                        case 0:// It is a file
                            this.AddFileToTheFileList(a.Path);
                            break;
                        case 6:// It is a wallpaper
                            // Type 6 must be a Desktop, or this cast throws.
                            Desktop desk = (Desktop)a;
                            this.AddImageToPictureBox(desk.Wallpaper);
                            // Setting Checked fires chkHideDeskIcon_CheckStateChanged, which
                            // copies the visibility onto _desk.
                            this.chkHideDeskIcon.Checked = !desk.Visable;
                            break;                        
                        case 5:// It is a website
                            this.AddURLToTheWebsiteList(a.Path);
                            break;
                        case 1:// It is a window

                            // Kept as a string to match the row names set in
                            // tabControl1_SelectedIndexChanged.
                            this._window_handler_list.Add(((Window)a).hWnd.ToString());
                            break;
                        default:
                            break;
                    } 
                }
            }
        }

        /**
        * @ Name
        *   tabControl1_SelectedIndexChanged
        * 
        * @ Description
        *   when other tab was selected, it will execute
        *   this function.
        *   it loads all windows and adds them to the window table.
        **/
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The window list is built once, on the first visit to the Hide Windows tab; later
            // visits keep the rows and their check marks.
            if (tabControl1.SelectedIndex == 3 && lvWindows.Items.Count == 0)
            {
                try
                {

                    Windows windows = new Windows(false, false);

                    foreach (Window w in windows)
                    {
                        if (w.Icon != null)
                        {
                            _window_icons.Images.Add(w.Icon);
                        } 

                        // Count - 1 is the icon just added; for a window without an icon it is the
                        // last icon added before, or -1 while the list is empty.
                        ListViewItem item_2 = lvWindows.Items.Add(w.Title, _window_icons.Images.Count - 1);
                        item_2.Tag = w;
                        // The row key is the handle string, compared with the stored handles
                        // below.
                        item_2.Name = w.hWnd.ToString();

                        foreach (string id in this._window_handler_list)
                        {
                            if (item_2.Name.Equals(id))
                            {
                                item_2.Checked = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error while listing windows shows the full exception text, and the rows
                    // added so far stay.
                    MessageBox.Show( ex.ToString());
                }
            }
        }
        
        private void lvWebsite_DragDrop(object sender, DragEventArgs e)
        {
            // Get the dropped text.
            string url = e.Data.GetData(DataFormats.Text).ToString();

            // Add the url to the list.
            this.AddURLToTheWebsiteList(url);
        }

        private void lvWebsite_DragEnter(object sender, DragEventArgs e)
        {
            // Allow to drap the suitable data.
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;

        }

        private void pictureBox1_DragDrop(object sender, DragEventArgs e)
        {
            // Get an array of string 'fileName'
            string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];

            // Show the first dropped file on the picturebox.
            this.AddImageToPictureBox(fileNames[0]);
        }

        private void pictureBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Allow to drap the suitable data.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void lvAppData_DragEnter(object sender, DragEventArgs e)
        {
            // Allow to drap the suitable data.
            if(e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void lvAppData_DragDrop(object sender, DragEventArgs e)
        {
            // Get an array of string 'fileName'
            string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[]; 

            // Each dropped path is added; paths already listed are skipped by the helper.
            foreach (string fileName in fileNames)
            {
                // Add the file to the list.
                this.AddFileToTheFileList(fileName);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Each selected row's Tag gives the Activity to remove from _activity_list, so the
            // list and the task stay in step. BeginUpdate holds repainting until all are gone.
            if (lvAppData.SelectedItems.Count > 0)
            {
                lvAppData.BeginUpdate();
                foreach (ListViewItem item_1 in lvAppData.SelectedItems)
                {
                    this._activity_list.Items.Remove((Activity)item_1.Tag);
                    item_1.Remove();
                }
                lvAppData.EndUpdate();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Several files may be picked at once; each goes through AddFileToTheFileList.
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "ALL Files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.Multiselect = true;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    // OpenFile throws if the first selected file cannot be opened. Control then
                    // goes to the catch below, and nothing is added. The opened file is closed again.
                    System.IO.Stream opened = openFileDialog1.OpenFile();
                    if (opened != null)
                    {
                        opened.Close();
                        // All selected paths are added, not only the one that was opened.
                        string[] fileNames = openFileDialog1.FileNames;

                        foreach (string fileName in fileNames)
                        {
                            // Add the file to the list.
                            this.AddFileToTheFileList(fileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }

            }

        }

        /**
        * @ Name
        *   AddURLToTheWebsiteList
        * 
        * @ Description
        *   it takes url and adds it to the website tabel.
        **/
        private void AddURLToTheWebsiteList(string url)
        {
             if (this.lvWebsite.Items.ContainsKey(url))
             {
            	return;
             }

            Website activity = new Website();
            activity.Action = 1;
            activity.Path = url;
            this._activity_list.Items.Add(activity);
            // Key and text are both the URL, and image 0 is the link icon.
            ListViewItem item_1 = lvWebsite.Items.Add(url, url, 0);
            item_1.Tag = activity;
        }
        
        /**
        * @ Name
        *   AddFileToTheFileList 
        * 
        * @ Description
        *   it takes a file path, constructs a new activity object,
        *   gets its icon and adds an entry to the file listview.
        **/
        private void AddFileToTheFileList(string file)
        {
            // Rows are keyed by the full path, so the same file is listed once.
            if (this.lvAppData.Items.ContainsKey(file)) return;

            // For example "C:\docs\plan.v2.txt" gives "plan.v2.txt".
            string file_name = file.Substring(file.LastIndexOf("\\") + 1);
            try
            { 
                Activity activity = new Activity();
                activity.Path = file;
              
                // Add icon to the _file_icons.Imanges
                _file_icons.Images.Add(activity.Icon);

                // Get the file name without its extention.
                int dot = file_name.LastIndexOf('.');
                // Only the last extension is cut: "plan.v2.txt" becomes "plan.v2". A name such as
                // ".hidden" has its dot at 0 and stays whole.
                if (dot > 0)
                    file_name = file_name.Substring(0, dot);

                // Index of the icon added just above.
                ListViewItem item_1 = lvAppData.Items.Add(file, file_name, _file_icons.Images.Count - 1);
                item_1.Tag = activity;
                // The activity joins the task only with its list row, so a failure above adds neither.
                this._activity_list.Items.Add(activity);
            }
            catch (Exception)
            {
             
            }
         
        }

        /**
        * @ Name
        *   AddImageToPictureBox
        * 
        * @ Description
        *   it loads an image file, shows it and stores its path as wallpaper.
        **/
        private void AddImageToPictureBox(string file)
        {
        
            // Images are not activity. 
            // So creat an instance of Desktop to hold this image.
            if (this._desk == null)
                this._desk = new Desktop();

            // Picking the same path again leaves the current image in place. Image.FromFile keeps
            // the file open for as long as the Image lives, so the image it replaces is disposed.
            if(this._desk.Wallpaper.Equals(file)) return;
            // Read: a file that is no image, or no longer there, gives a message and changes nothing.
            Image obj;
            try
            {
                obj = Image.FromFile(file);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                return;
            }
            // Display image.	
            if (this.picWallpaper.Image != null)
                this.picWallpaper.Image.Dispose();
            // The picture box stretches the image to fit.
            this.picWallpaper.Image = obj;
            // Set path of the picture to the 'Desktop' object.
            this._desk.Wallpaper = file;

        }

        private void btnAddWallpaper_Click(object sender, EventArgs e)
        {
            // The dialog is shared with btnAdd_Click, so multiselect may still be on; only
            // FileName, the first pick, is used.
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "BMP Files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg|PNG Files(*.png)|*.png";
            // Filter 2 preselects JPEG files.
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    System.IO.Stream opened = openFileDialog1.OpenFile();
                    if (opened != null)
                    {
                        opened.Close();
                        string URI = openFileDialog1.FileName;
                        this.AddImageToPictureBox(URI);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }

            }
            
        }

        private void btnRemoveWallpaper_Click(object sender, EventArgs e)
        {
            // Dropping _desk means no Desktop activity is saved, so the hide-icon choice goes with
            // it.
            if (this.picWallpaper.Image != null)
            {
                this.picWallpaper.Image.Dispose();
                this.picWallpaper.Image = null;
                this._desk = null;
            }
        }

        private void btnRemoveURL_Click(object sender, EventArgs e)
        {
            // Same as btnRemove_Click, for website rows.
            if (lvWebsite.SelectedItems.Count > 0)
            {
                lvWebsite.BeginUpdate();
                foreach (ListViewItem item_1 in lvWebsite.SelectedItems)
                {
                    this._activity_list.Items.Remove((Activity)item_1.Tag);
                    item_1.Remove();
                }
                lvWebsite.EndUpdate();
            }
            
        }

        private void btnAddURL_Click(object sender, EventArgs e)
        {
            if(txtURL.Text.Length > 0 && !lvWebsite.Items.ContainsKey(txtURL.Text))
                this.AddURLToTheWebsiteList( txtURL.Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close fires FormTaskSetting_FormClosed.
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // In create mode each click makes a new Task and panel, so a pinned dialog can create
            // several tasks.
            if (_action == 1)
            {
                _task = new Task();
                _tp   = new TaskPanel2(_task);
            }
            
            _task.Name = txtName.Text;
            _task.Description = txtDescription.Text;

            // Text is empty when no type is selected, and the task then keeps its type.
            if (cmbType.Text.Length > 0)
            {
                _task.Type = (long)cmbType.SelectedValue;
            }

           // Minutes back to seconds: 25 becomes 1500.
           _task.Duration = ((int)numDucration.Value) * 60;

            // The Id holds the scheduled moment as a file time. It is recomputed only when the
            // start choice differs from the one loaded; in create mode the baseline is 0, so any
            // choice sets it. A code of 0 leaves the Id unchanged.
            if (_cur_start_date == 11008)
            {
                // Now, as a UTC file time.
                _task.Id = this._prev_start_date == this._cur_start_date ? _task.Id : DateTime.UtcNow.ToLocalTime().ToFileTimeUtc();
            }
            else if (_cur_start_date == 11009)
            {
                // Same moment one day later.
                _task.Id = this._prev_start_date == this._cur_start_date ? _task.Id : DateTime.UtcNow.ToLocalTime().AddDays(1).ToFileTimeUtc();
            }
            else if (_cur_start_date == 11012)
            {
                DateTime mx = DateTime.MaxValue;	
                // Puts the task on the latest date DateTime can hold, at the current time of day.
                string str = mx.ToShortDateString() + " " + DateTime.UtcNow.ToLocalTime().ToLongTimeString();
                _task.Id = this._prev_start_date == this._cur_start_date ? _task.Id : DateTime.Parse(str).ToFileTimeUtc();
            }
            else if (_cur_start_date == 11013)
            {
                // The picker's value is local time, which ToFileTime converts to UTC.
                _task.Id = this._prev_start_date == this._cur_start_date ? _task.Id : this.picker.Value.ToFileTime();
            }
        

            // Construct Windows: while the Hide Windows tab has never been opened, the task's
            // stored windows are kept. The windows and desktop of an earlier save of a pinned
            // dialog are taken out first, as they are added again below.
            List<Window> kept = lvWindows.Items.Count == 0 && _task.Activities != null ? _task.Activities.Items.OfType<Window>().ToList() : new List<Window>();
            this._activity_list.Items.RemoveAll(a => a is Window || a is Desktop);
            this._activity_list.Items.AddRange(kept);
            // Each checked window is marked not visible before it joins the list.
            foreach (ListViewItem item in lvWindows.Items)
            {
                if (item.Checked)
                {
                    Window w = (Window)item.Tag;
                    w.Visible = false;
                    this._activity_list.Items.Add(w);
                }
            }

            // Construct Desktop
            if (this._desk != null)
            {
                // The desktop goes in last, after the windows.
                this._activity_list.Items.Add(this._desk); 
            }
            
            // This replaces the task's stored activities wholesale.
            _task.Activities = _activity_list;
            // The task is saved with the new activities before the panel is refreshed.
            _task.Save();
            
            _tp.Task = _task;
           
            // Hidden, not closed, so FormClosed does not fire here.
            if(!this._pined) this.Hide();


            _tp.Initialize();

            switch (this._action)
            {
                case 2:
                    if (TaskIsEdited != null)
                    {
                        // Subscribers learn whether the start choice or the type changed from what
                        // was loaded.
                        TaskIsEdited(sender, new TaskPanelEventArgs(_tp), this._cur_start_date != this._prev_start_date, _task.Type != this._prev_type);
                    }
                    break;
                case 1:
                    if (TaskIsCreated != null)
                    {
                        // In create mode no change flags are sent.
                        TaskIsCreated(sender, new TaskPanelEventArgs(_tp));
                    }
                    break;
                default:
                    break;
            }
        }

        private void chkHideDeskIcon_CheckStateChanged(object sender, EventArgs e)
        {
            // A Desktop is made only to hide icons; unchecking with no Desktop does nothing.
            if(chkHideDeskIcon.Checked)
            {
                if(this._desk == null)
                {
                    this._desk = new Desktop();
                }
                this._desk.Visable = false;
            }
            else if (this._desk != null)
            {
                this._desk.Visable = true;
            }

        }

        private void rdToday_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdToday.Checked)
            {
                // Each handler sets its own code when checked and 0 when unchecked.
                this._cur_start_date = 11008;
            }
            else
            {
                this._cur_start_date = 0;
            }
        }

        private void rdTomorrow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdTomorrow.Checked)
            {
                this._cur_start_date = 11009;
            }
            else
            {
                this._cur_start_date = 0;
            }
        }

        private void rdNoDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdNoDate.Checked)
            {
                this._cur_start_date = 11012;
            }
            else
            {
                this._cur_start_date = 0;
            }
        }

        private void rdCustomzie_CheckedChanged(object sender, EventArgs e)
        {
            if(this.rdCustomzie.Checked)
            {
                this._cur_start_date = 11013;
            }
            else
            {
                this._cur_start_date = 0;
            }
        }

        #endregion /* Class Functions */
    #endregion /* Functions */

        /// <summary>
        /// Raised by btnOK_Click in create mode with the new panel.
        /// </summary>
        public delegate void TaskIsCreatedHandler(object sender, TaskPanelEventArgs e);
        /// <summary>
        /// Raised by btnOK_Click in edit mode with the date and type change flags.
        /// </summary>
        public delegate void TaskIsEditedHandler(object sender, TaskPanelEventArgs e, bool dateChanged, bool typeChanged);
       
        /// <summary>
        /// Checked for null, so a save with no subscriber raises nothing.
        /// </summary>
        public event TaskIsEditedHandler TaskIsEdited;
        public event TaskIsCreatedHandler TaskIsCreated;

     
    }
}
