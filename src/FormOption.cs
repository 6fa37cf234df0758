/*
 * Runs the options dialog. Controls are filled from an Option object, changes are written back to
 * that object on Save and stored, and the task-type ("Tag") list is edited through a bound combo
 * box. The constructors translate the labels and wire the handlers. Load binds the stored tags.
 * Add and Delete change the in-memory list_type and set flags. btnOK_Click then saves the options,
 * updates the Run registry value, saves the tags if they changed and raises TypeListChanged before
 * closing. The hotkey boxes are filled only by KeyDown handlers, and their "Alt+Ctrl+Shift+Key"
 * text is parsed back into Hotkey objects on Save.
 */
namespace stayfocused2
{
  using System;
  using System.Collections;
  using System.Drawing;
  using System.IO;
  using System.Media;
  using System.Text;
  using System.Windows.Forms;
  
  using ClassLibrary;
  
  internal partial class FormOption : Form
  {
    #region Events and properties
    
    /// <summary>
    /// Receives the tags removed in this session and whether Delete was used; raised only from
    /// btnOK_Click, and only when Add or Delete was clicked.
    /// </summary>
    public delegate void TypeListChangedHandle(ArrayList deletedTypes, bool IsDeleted);
    public event TypeListChangedHandle TypeListChanged;
    
    #endregion
    
    #region Variables
    
    /// <summary>
    /// Static, so it is shared by every FormOption; each constructor overwrites it and btnOK_Click
    /// writes into whatever object it last held.
    /// </summary>
    private static Option _o;
    
    /// <summary>
    /// Set by Delete, and by Add (on either click), so that Save knows it has to rewrite the tag
    /// store.
    /// </summary>
    private bool _is_delete_button_clicked;
    private bool _is_add_button_clicked;
    
    /// <summary>
    /// Entries are DictionaryEntry(Key = Tag object, Value = tag name), matching the combo's
    /// ValueMember "Key" and DisplayMember "Value".
    /// </summary>
    private ArrayList list_type = new ArrayList();
    
    /// <summary>
    /// One buffer per hotkey box, cleared and rebuilt on every KeyDown in that box.
    /// </summary>
    private readonly StringBuilder _str_hotkey_for_showing_unrelated_app = new StringBuilder();
    private readonly StringBuilder _str_hotkey_for_showing_icon = new StringBuilder();
    private readonly StringBuilder _str_hotkey_for_hiding_unrelated_app = new StringBuilder();
    private readonly StringBuilder _str_hotkey_for_hiding_icon = new StringBuilder();
    
    /// <summary>
    /// Collects the Tag objects removed by Delete and is passed to TypeListChanged; btnOK_Click
    /// sets it to null right before closing.
    /// </summary>
    private ArrayList _deleted_types = new ArrayList();

    #endregion
    
    #region Form lifetime

    internal FormOption()
    {
      // The designer already wires the CheckStateChanged handlers here, so the later Checked
      // assignments in FormOption(Option) also run them whenever a value actually changes.
      InitializeComponent();

      #region Language
      
      // Seeds _o with the shared instance so the form still has a target if only this constructor
      // is used.
      _o = Option.GetInstance();
      
      tabPage1.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("tab_genral");
      tabPage2.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("tab_breaks");
      tabPage3.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("tab_hotkeys");
      tabPage4.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("task_type_tooltip");
      
      this.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("form_option_title");
      
      this.Icon = Icon.FromHandle(Properties.Resources.settings_32.GetHicon());
      
      chkAutoStart.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("startup_with_win");
      chkMinimizeMe.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("minimize_me");
      chkAudioAlerts.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("alert_sound_lable");
      
      btnMusic.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("browser_button");
      btnPlay.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("play_button");
      
      lblOpacity.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("opacity_lable");
      
      lblHotkey4ShowingIcon.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("show_icon_hotkey");
      lblHotkey4HidingIcon.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("hide_icon_hotkey");
      
      lblHotkey4ShowingUnrelatedApp.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("show_win_hotkey");
      lblHotkey4HidingUnrelatedApp.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("hide_win_hotkey");

      btnOK.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("save_button");
      btnCancel.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("cancel_button");

      chkBreakTip.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("break_tip");

      lblEvery.Text = lblEvery2.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("every");
      lblMins.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("short_break_intervals");
      lblMins2.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("longer_break_intervals");

      chkTickingSound.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("clock_ticking_sound");
      chkTimerFormVisible.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("show_countdown_timer");
      chkEnableHotkeys.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("hotkey_lable");
      
      #endregion
      
      this.Load += this.FormOption_Load;
      this.FormClosed += this.FormOption_FormClosed;
      
      // The hotkey boxes are read-only so typing inserts no characters; the KeyDown handlers set
      // their text instead, and the Window back colour keeps them from looking greyed out.
      txtHotkey4HidingIcon.ReadOnly = txtHotkey4HidingUnrelatedApp.ReadOnly = txtHotkey4ShowingIcon.ReadOnly = txtHotkey4ShowingUnrelatedApp.ReadOnly = true;
      txtHotkey4HidingIcon.BackColor = txtHotkey4HidingUnrelatedApp.BackColor = txtHotkey4ShowingIcon.BackColor = txtHotkey4ShowingUnrelatedApp.BackColor = SystemColors.Window;

      txtHotkey4HidingIcon.KeyDown += this.txtHotkey4HidingIcon_KeyDown;
      txtHotkey4HidingUnrelatedApp.KeyDown += this.txtHotkey4HidingUnrelatedApp_KeyDown;
      txtHotkey4ShowingIcon.KeyDown += this.txtHotkey4ShowingIcon_KeyDown;
      txtHotkey4ShowingUnrelatedApp.KeyDown += this.txtHotkey4ShowingUnrelatedApp_KeyDown;

      this.btnOK.Click += this.btnOK_Click;
      this.btnCancel.Click += this.btnCancel_Click;
      this.btnMusic.Click += this.btnMusic_Click;
      this.btnPlay.Click += this.btnPlay_Click;
      
      // Minimize targets are keyed 1 and 2; btnOK_Click casts SelectedValue back to int and stores
      // it as MiniFormToWhere.
      ArrayList source = new ArrayList();
      
      source.Add(new DictionaryEntry(1, MyResourceManager.GetInstance(this.GetType().Namespace).getString("mini_form_to_taskbar")));
      source.Add(new DictionaryEntry(2, MyResourceManager.GetInstance(this.GetType().Namespace).getString("mini_form_to_systray")));

      gbMinimizing.Text = MyResourceManager.GetInstance(this.GetType().Namespace).getString("mini_form_to_where");
      cmbMiniWhere.DataSource = source;
      cmbMiniWhere.DisplayMember = "Value";
      cmbMiniWhere.ValueMember = "Key";
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so the controls exist and are bound before
    /// values are pushed into them.
    /// </summary>
    internal FormOption(Option o) : this()
    {
      chkAutoStart.Checked = o.AutoStart;
      chkMinimizeMe.Checked = o.Minimize2Traybar;
      chkAudioAlerts.Checked = o.PlaySound;
      chkTimerFormVisible.Checked = o.TimerFormVisible;
      chkEnableHotkeys.Checked = o.EnableHotkeys;
      
      // Opacity is held as a fraction and shown as a percentage, e.g. 0.85 becomes 85; btnOK_Click
      // divides by 100 again.
      numOpacity.Value = (decimal)(o.Opacity * 100);

      txtHotkey4HidingIcon.Text = o.HotkeyForHidingIcon.ToString();
      txtHotkey4HidingUnrelatedApp.Text = o.HotkeyForHidingUnrelatedApp.ToString();
      txtHotkey4ShowingIcon.Text = o.HotkeyForShowingIcon.ToString();
      txtHotkey4ShowingUnrelatedApp.Text = o.HotkeyForShowingUnrelatedApp.ToString();
      
      chkBreakTip.Checked = o.BreakTip;
      // Intervals are stored in seconds and shown in minutes, e.g. 3600 shows as 60; the designer
      // limits the boxes to 1..1440.
      numLongBreak.Value = o.LongBreakInterval / 60;
      numShortBreak.Value = o.ShortBreakInterval / 60;

      chkTickingSound.Checked = o.TickingSound;
      // An empty stored path is shown as the marker "DEFAULT.wav", which btnPlay_Click and
      // btnOK_Click both treat as the built-in sound.
      txtMusic.Text = o.AlertMusic.Path.Length == 0 ? "DEFAULT.wav" : o.AlertMusic.Path;
      
      // Selects by key (1 or 2) through the ValueMember set up in the parameterless constructor.
      cmbMiniWhere.SelectedValue = o.MiniFormToWhere;
      
      // From here on, btnOK_Click writes the user's changes into this caller-supplied object.
      _o = o;
    }
    
    #endregion
     
    #region Event handlers

    private void chkAudioAlerts_CheckStateChanged(object sender, EventArgs e)
    {
      btnMusic.Enabled = btnPlay.Enabled = txtMusic.Enabled = chkAudioAlerts.Checked;
    }
    
    private void chkBreakTip_CheckStateChanged(object sender, EventArgs e)
    {
      numLongBreak.Enabled = numShortBreak.Enabled = lblEvery.Enabled = lblEvery2.Enabled = lblMins.Enabled = lblMins2.Enabled = chkBreakTip.Checked;
    }
    
    private void chkEnableHotkeys_CheckStateChanged(object sender, EventArgs e)
    {
      txtHotkey4HidingIcon.Enabled = txtHotkey4ShowingIcon.Enabled = txtHotkey4HidingUnrelatedApp.Enabled = txtHotkey4ShowingUnrelatedApp.Enabled = chkEnableHotkeys.Checked;
    }
    
    /// <summary>
    /// Asks for confirmation, removes the selected tag from list_type, records it in
    /// _deleted_types, then rebinds the combo and selects the first entry if any remain.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(
        string.Format(MyResourceManager.GetInstance(this.GetType().Namespace).getString("delete_list_message"), comboBox1.Text),
        "Delete List",
        MessageBoxButtons.YesNo
      ) == DialogResult.No)
      {
        return;
      }
      
      _is_delete_button_clicked = true;
      
      foreach (DictionaryEntry item in list_type)
      {
        #region Remove item from list_type
        
        // SelectedValue is the Tag stored as Key, so entries are matched by the Tag object, not by
        // name.
        if (item.Key.Equals(comboBox1.SelectedValue))
        {
          #region Get object to attach to event later
          
          _deleted_types.Add(comboBox1.SelectedValue as Tag);

          #endregion
          
          list_type.Remove(item);
          // Leaves the loop at once, because removing from an ArrayList while its enumerator is
          // still in use would throw on the next step.
          break;
        }
        
        #endregion
      }

      #region Load new list

      // ArrayList raises no change notifications, so clearing and setting DataSource again is what
      // makes the combo show the changed list.
      comboBox1.DataSource = null;
      comboBox1.Items.Clear();
      comboBox1.DataSource = list_type;
      comboBox1.DisplayMember = "Value";
      comboBox1.ValueMember = "Key";
      
      #endregion
      
      #region Select first item
      
      if (list_type.Count > 0)
      {
        comboBox1.SelectedIndex = 0;
      }
      
      #endregion
    }
    
    /// <summary>
    /// Works in two steps. The first click switches the combo to editable Simple mode with "New
    /// List" preselected. The second click turns the typed text into a new Tag, appends it, rebinds
    /// the list, selects the new tag and returns to DropDownList mode.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      _is_add_button_clicked = true;
      
      if (comboBox1.DropDownStyle == ComboBoxStyle.DropDownList)
      {
        comboBox1.DropDownStyle = ComboBoxStyle.Simple;
        comboBox1.Text = "New List";
        comboBox1.SelectAll();
        comboBox1.Focus();
      }
      else
      {
        Tag newTag = new Tag();
        newTag.Name = comboBox1.Text;

        // No check is made for an empty or duplicate name; each commit adds a new Tag object.
        list_type.Add(new DictionaryEntry(newTag, newTag.Name));
        
        comboBox1.DataSource = null;
        comboBox1.Items.Clear();
        comboBox1.DataSource = list_type;
        comboBox1.DisplayMember = "Value";
        comboBox1.ValueMember = "Key";
        
        comboBox1.SelectedValue = newTag;
        
        comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
      }
    }
    
    /// <summary>
    /// Enter while naming a new type commits it through the same path as the second Add click.
    /// </summary>
    private void comboBox1_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        btnAdd.PerformClick();
      }
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      (new Website
      {
        Path = "http://www.focus-help.example/blog/2015/01/22/how-to-add-more-types-of-tasks/"
      }).Open();
    }

    /// <summary>
    /// Builds the text from the modifiers held plus the main key's code turned into a char. The
    /// three key codes checked first return early, leaving the box unchanged.
    /// </summary>
    private void txtHotkey4ShowingUnrelatedApp_KeyDown(object sender, KeyEventArgs e)
    {
      if (((int)e.KeyCode).Equals(16)) { return; }
      if (((int)e.KeyCode).Equals(17)) { return; }
      if (((int)e.KeyCode).Equals(18)) { return; }

      _str_hotkey_for_showing_unrelated_app.Remove(0, _str_hotkey_for_showing_unrelated_app.Length);
      
      if (e.Alt) _str_hotkey_for_showing_unrelated_app.Append("Alt+");
      if (e.Control) _str_hotkey_for_showing_unrelated_app.Append("Ctrl+");
      if (e.Shift) _str_hotkey_for_showing_unrelated_app.Append("Shift+");

      _str_hotkey_for_showing_unrelated_app.Append(Convert.ToChar((int)e.KeyCode));

      // Modifier prefixes are at least four characters long, so the text is only updated when some
      // modifier is held: Ctrl+Shift+K gives "Ctrl+Shift+K", while a bare K leaves the box as it
      // was.
      if (_str_hotkey_for_showing_unrelated_app.Length > 1)
      {
        ((TextBox) sender).Text = _str_hotkey_for_showing_unrelated_app.ToString();
      }
    }
    
    /// <summary>
    /// Same steps as txtHotkey4ShowingUnrelatedApp_KeyDown, using its own buffer.
    /// </summary>
    private void txtHotkey4ShowingIcon_KeyDown(object sender, KeyEventArgs e)
    {
      if (((int)e.KeyCode).Equals(16)) { return; }
      if (((int)e.KeyCode).Equals(17)) { return; }
      if (((int)e.KeyCode).Equals(18)) { return; }

      _str_hotkey_for_showing_icon.Remove(0, _str_hotkey_for_showing_icon.Length);
      
      if (e.Alt) _str_hotkey_for_showing_icon.Append("Alt+");
      if (e.Control) _str_hotkey_for_showing_icon.Append("Ctrl+");
      if (e.Shift) _str_hotkey_for_showing_icon.Append("Shift+");

      _str_hotkey_for_showing_icon.Append(Convert.ToChar((int)e.KeyCode));

      if (_str_hotkey_for_showing_icon.Length > 1)
      {
        ((TextBox) sender).Text = _str_hotkey_for_showing_icon.ToString();
      }
    }
    
    /// <summary>
    /// Same steps as txtHotkey4ShowingUnrelatedApp_KeyDown, using its own buffer.
    /// </summary>
    private void txtHotkey4HidingUnrelatedApp_KeyDown(object sender, KeyEventArgs e)
    {
      if (((int)e.KeyCode).Equals(16)) { return; }
      if (((int)e.KeyCode).Equals(17)) { return; }
      if (((int)e.KeyCode).Equals(18)) { return; }

      _str_hotkey_for_hiding_unrelated_app.Remove(0, _str_hotkey_for_hiding_unrelated_app.Length);
      
      if (e.Alt) _str_hotkey_for_hiding_unrelated_app.Append("Alt+");
      if (e.Control) _str_hotkey_for_hiding_unrelated_app.Append("Ctrl+");
      if (e.Shift) _str_hotkey_for_hiding_unrelated_app.Append("Shift+");

      _str_hotkey_for_hiding_unrelated_app.Append(Convert.ToChar((int)e.KeyCode));

      if (_str_hotkey_for_hiding_unrelated_app.Length > 1)
      {
        ((TextBox) sender).Text = _str_hotkey_for_hiding_unrelated_app.ToString();
      }
    }
    
    /// <summary>
    /// Same steps as txtHotkey4ShowingUnrelatedApp_KeyDown, using its own buffer.
    /// </summary>
    private void txtHotkey4HidingIcon_KeyDown(object sender, KeyEventArgs e)
    {
      if (((int)e.KeyCode).Equals(16)) { return; }
      if (((int)e.KeyCode).Equals(17)) { return; }
      if (((int)e.KeyCode).Equals(18)) { return; }

      _str_hotkey_for_hiding_icon.Remove(0, _str_hotkey_for_hiding_icon.Length);
      
      if (e.Alt) _str_hotkey_for_hiding_icon.Append("Alt+");
      if (e.Control) _str_hotkey_for_hiding_icon.Append("Ctrl+");
      if (e.Shift) _str_hotkey_for_hiding_icon.Append("Shift+");

      _str_hotkey_for_hiding_icon.Append(Convert.ToChar((int)e.KeyCode));

      if (_str_hotkey_for_hiding_icon.Length > 1)
      {
        ((TextBox) sender).Text = _str_hotkey_for_hiding_icon.ToString();
      }
    }

    /// <summary>
    /// Order matters here: options are written and saved first, then the Run registry value is
    /// updated. A pending Add is committed before the combo items are copied into the tag store,
    /// and the event fires only after the tags are saved.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      #region Update all variables binding to form controls
      
      _o.AutoStart = chkAutoStart.Checked;
      _o.Minimize2Traybar = chkMinimizeMe.Checked;
      _o.PlaySound = chkAudioAlerts.Checked;
      _o.Opacity = (double)numOpacity.Value / 100;

      // Turns the "DEFAULT.wav" marker back into an empty path, the form the constructor reads as
      // "use the built-in sound".
      _o.AlertMusic.Path = txtMusic.Text.Equals("DEFAULT.wav") ? string.Empty : txtMusic.Text;
      
      _o.BreakTip = chkBreakTip.Checked;
      _o.LongBreakInterval = ((int) numLongBreak.Value) * 60;
      _o.ShortBreakInterval = ((int) numShortBreak.Value) * 60;
      
      _o.TickingSound = chkTickingSound.Checked;
      _o.TimerFormVisible = chkTimerFormVisible.Checked;
      
      _o.EnableHotkeys = chkEnableHotkeys.Checked;
      _o.MiniFormToWhere = (int) cmbMiniWhere.SelectedValue;
      
      #region txtHotkeyForHidingIcon
      
      string[] v = txtHotkey4HidingIcon.Text.Split('+');

      SetOptionHotkeyValueFromString(v, _o.HotkeyForHidingIcon);
      
      #endregion
      
      #region txtHotkeyForHidingUnrelatedApp
      
      v = txtHotkey4HidingUnrelatedApp.Text.Split('+');

      SetOptionHotkeyValueFromString(v, _o.HotkeyForHidingUnrelatedApp);
      
      #endregion
      
      #region txtHotkeyForShowingIcon
      
      v = txtHotkey4ShowingIcon.Text.Split('+');

      SetOptionHotkeyValueFromString(v, _o.HotkeyForShowingIcon);
      
      #endregion
      
      #region txtHotkeyForShowingUnrelatedApp
      
      v = txtHotkey4ShowingUnrelatedApp.Text.Split('+');

      SetOptionHotkeyValueFromString(v, _o.HotkeyForShowingUnrelatedApp);
      
      #endregion
      
      _o.Save();
      
      // Reloads the option state after saving.
      Option.Initizale();
      
      #endregion
      
      #region Check & out Run registry key

      // Opens the per-user Run key for writing; getValue, setValue and deleteValue below act on
      // this opened key until it is closed.
      RegistryUtilities.openSubKeyUnderCurrentUserRoot(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
      
      // Only changes the registry when it disagrees with AutoStart. A missing value plus AutoStart
      // writes this assembly's path, and an existing value without AutoStart removes it.
      if (RegistryUtilities.getValue("stayfocused2") == null)
      {
        if (_o.AutoStart)
        {
          RegistryUtilities.setValue("stayfocused2", this.GetType().Assembly.Location);
        }
      }
      else
      {
        if (!_o.AutoStart)
        {
          RegistryUtilities.deleteValue("stayfocused2");
        }
      }

      RegistryUtilities.closeSubKeyUnderCurrentUserRoot();
      
      #endregion
      
      // Still in naming mode means Add was clicked once but not confirmed; clicking it again
      // commits the typed name so it is included in the save below.
      if (comboBox1.DropDownStyle == ComboBoxStyle.Simple)
      {
        btnAdd.PerformClick();
      }
      
      if (_is_add_button_clicked || _is_delete_button_clicked)
      {
        // The tag store is rebuilt from the combo's current entries, so it ends up in exactly the
        // displayed order and content.
        Tags.GetInstance().Items.Clear();
        
        foreach (object item in comboBox1.Items)
        {
          var x = (DictionaryEntry) item;
          Tags.GetInstance().Items.Add(x.Key as Tag);
        }
        
        Tags.GetInstance().Save();
        
        if (TypeListChanged != null)
        {
          TypeListChanged(_deleted_types, _is_delete_button_clicked);
        }
      }

      _deleted_types = null;

      Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Only a file that can be opened replaces the path in txtMusic; cancelling the dialog changes
    /// nothing.
    /// </summary>
    private void btnMusic_Click(object sender, EventArgs e)
    {
      openFileDialog1.InitialDirectory = @"c:\";
      openFileDialog1.Filter = @"WAV files (*.wav)|*.wav";
      openFileDialog1.FilterIndex = 2;
      openFileDialog1.RestoreDirectory = true;
      
      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        try
        {
          // Opening the file checks that it is readable, and the file is closed again. On failure
          // the message shows and the path box stays as it was.
          System.IO.Stream opened = openFileDialog1.OpenFile();
          if (opened != null)
          {
            opened.Close();
            txtMusic.Text = openFileDialog1.FileName;
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
        }
      }
    }
    
    /// <summary>
    /// An empty box plays nothing. The "DEFAULT.wav" marker plays the embedded REMINDER resource,
    /// and any other text is used as a file path. SoundPlayer.Play does not wait for the sound to
    /// finish.
    /// </summary>
    private void btnPlay_Click(object sender, EventArgs e)
    {
      if(txtMusic.Text.Length > 0)
      {
        if (txtMusic.Text.Equals("DEFAULT.wav"))
        {
          var p = new SoundPlayer(Properties.Resources.REMINDER);
          p.Play();
        }
        else
        {
          var p = new SoundPlayer(txtMusic.Text);
          p.Play();
        }
      }
    }
    
    private void FormOption_Load(object sender, EventArgs e)
    {
      this.MaximizeBox = false;
      this.AutoSize = false;

      this.StartPosition = FormStartPosition.Manual;
      // Places the dialog at the owner's top-left corner, so an Owner must be set when the form is
      // shown.
      this.Location = new Point(
        this.Owner.Left,
        this.Owner.Top
      );

      #region Load & bind task types
      
      // Reloads the stored tags before wrapping each one as DictionaryEntry(tag, name) in
      // list_type.
      Tags.GetInstance().Initizale();
      
      foreach (Tag item in Tags.GetInstance().Items)
      {
        list_type.Add(new DictionaryEntry(item, item.Name));
      }
      
      // Starts in non-editable mode; btnAdd_Click and btnOK_Click use a Simple style to detect a
      // pending new entry.
      comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox1.DataSource = list_type;
      comboBox1.DisplayMember = "Value";
      comboBox1.ValueMember = "Key";
      
      #endregion
    }
    
    private void FormOption_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Clears the flag on Application named is_option_form_loaded.
      Application.is_option_form_loaded = false;
    }

    #endregion
    
    #region Helpers
    
    /// <summary>
    /// Every part but the last is checked as a modifier name, and the last part is parsed as a Keys
    /// name. For example, "Ctrl+Shift+K" gives the parts [Ctrl, Shift, K], so Modifiers becomes
    /// Control|Shift and MyHotkey becomes Keys.K. Enum.Parse throws if the last part is not a Keys
    /// name.
    /// </summary>
    private void SetOptionHotkeyValueFromString(string[] parts, Hotkey hotkey)
    {
      // Reset first so modifiers from the previous value don't carry over through the |= below.
      hotkey.Modifiers = ClassLibrary.ModifierKeys.None;

      for (int i = 0; i < parts.Length - 1; i++)
      {
        if (parts[i].Equals("Alt")) hotkey.Modifiers |= ClassLibrary.ModifierKeys.Alt;
        if (parts[i].Equals("Ctrl")) hotkey.Modifiers |= ClassLibrary.ModifierKeys.Control;
        if (parts[i].Equals("Shift")) hotkey.Modifiers |= ClassLibrary.ModifierKeys.Shift;
      }

      hotkey.MyHotkey = (Keys) Enum.Parse(typeof (Keys), parts[parts.Length - 1]);
    }

    #endregion
  }
}
