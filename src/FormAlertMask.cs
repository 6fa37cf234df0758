/*
 * Shows a borderless, topmost black overlay the size of the primary monitor that fades in when a
 * task's time is up and then offers two ways out. The constructor centres and stacks the controls
 * and starts a 30 ms timer. Each tick raises the opacity by 0.1 until it passes the target, then
 * stops the timer and can play a sound. Done raises TaskIsDone and closes. Escape or the Continue
 * link raises TaskIsContinued, then hides and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using stayfocused2.Properties;

namespace stayfocused2
{
    public partial class FormAlertMask : Form
    {
        public FormAlertMask()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
            this.Opacity = 0D;
            this.BackColor = Color.Black;
            this.Width = SystemInformation.PrimaryMonitorSize.Width;
            this.Height = SystemInformation.PrimaryMonitorSize.Height;
            // Placed at the primary monitor's top left, so that the overlay covers it.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = Point.Empty;
            this.TopMost = true;

            this.ShowInTaskbar = false;
            
            this.KeyUp += new KeyEventHandler(Form1_KeyUp);

            // child controls
            lblor.ForeColor = lblTitle2.ForeColor = lblTitle1.ForeColor = Color.WhiteSmoke;

            pictureBox1.Parent = this;
            // Centres the logo horizontally and lifts it 100 pixels above the vertical centre; on
            // a 1920 by 1080 screen a 128-pixel image lands at (896, 376). Each control below is
            // centred the same way and placed under the one before it, so these blocks must keep
            // this order.
            pictureBox1.Location = new Point(this.Width / 2 - pictureBox1.Width / 2, this.Height / 2 - pictureBox1.Height / 2 - 100);

            lblTitle1.Parent = this;
            lblTitle1.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle1.Text = MyResourceManager.GetInstance("stayfocused2").getString("alert_message");
            lblTitle1.Location = new Point((this.Width - lblTitle1.Width)/2, pictureBox1.Top + pictureBox1.Height + 15);

            btnDone.Parent = this;
            btnDone.Location = new Point((this.Width - btnDone.Width) / 2, lblTitle1.Top + lblTitle1.Height + 30);
            btnDone.Text = MyResourceManager.GetInstance("stayfocused2").getString("get_completed_button");
            
            lblor.Parent = this;
            lblor.TextAlign = ContentAlignment.MiddleCenter;
            lblor.Text = MyResourceManager.GetInstance("stayfocused2").getString("or_message");
            lblor.Location = new Point((this.Width - lblor.Width) / 2, btnDone.Top + btnDone.Height + 30);

            btnContinue.Parent = this;
            btnContinue.Text = MyResourceManager.GetInstance("stayfocused2").getString("continue_button");
            btnContinue.Location = new Point((this.Width - btnContinue.Width) / 2, lblor.Top + lblor.Height + 30);

            lblTitle2.Parent = this;
            lblTitle2.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle2.Text = MyResourceManager.GetInstance("stayfocused2").getString("alert_message_2");
            lblTitle2.Location = new Point((this.Width - lblTitle2.Width) / 2, btnContinue.Top + btnContinue.Height + 30);

            btnDone.Click += new EventHandler(btnDone_Click);

            // timer setting
            timer1.Interval = 30;
            // Replaces the designer's 500 ms interval, so the fade advances every 30 ms.
            timer1.Start();
        }



        public FormAlertMask(double o, string soundpath, bool playsound)
            : this()
        {   
            // The chained constructor already started the timer, but its ticks arrive through the
            // message loop, so these values are in place before the first tick. Without this
            // overload the field defaults apply: target 0.7, the built-in sound, sound on.
            _opacity = o;
            _sound_path = soundpath;
            _play_sound = playsound;
            
        }

        void btnDone_Click(object sender, EventArgs e)
        {
            if (TaskIsDone != null)
                TaskIsDone();

            this.Close();
        }

        void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches the form even while a child
            // control has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                if (TaskIsContinued != null)
                    TaskIsContinued();

                this.Hide();
                this.Close();
            }
        }

        private TimeSpan _end_time = new TimeSpan(DateTime.UtcNow.Ticks);
        private string _sound_path = string.Empty;
        /// <summary>
        /// Target opacity for the fade; the timer stops once the current opacity exceeds it.
        /// </summary>
        private double _opacity = 0.7;
        private bool _play_sound = true;
        /// <summary>
        /// Opacity reached so far, starting at 0.
        /// </summary>
        private double _count;
        public delegate void TaskIsDoneHandler();
        public event TaskIsDoneHandler TaskIsDone;
        public delegate void TaskIsContinuedHandler();
        public event TaskIsContinuedHandler TaskIsContinued;


        private void timer1_Tick(object sender, EventArgs e)
        {
            // With the default target 0.7 the opacity climbs 0.1, 0.2 and so on, and the fade
            // stops on the eighth tick at about 0.8, roughly 240 ms after the start.
            this.Opacity = _count + 0.1;
            _count = this.Opacity;

            if (_count > _opacity)
            {
                this.BringToFront();
                timer1.Stop();
                if (_play_sound)
                {
                    SoundPlayer player = null;
                    // A non-empty path is loaded from disk, and an empty one falls back to the
                    // embedded reminder sound.
                    if (_sound_path.Length > 0)
                    {
                        try
                        {
                            player = new SoundPlayer(_sound_path);
                        }
                        catch (Exception)
                        {
                            // If the player cannot be built, the tick ends quietly; the timer is
                            // already stopped, so nothing tries again.
                            return;
                        }
                    }
                    else
                    {
                        player = new SoundPlayer(stayfocused2.Properties.Resources.REMINDER);
                    }
                    try
                    {
                        // Play returns without waiting for the sound to finish, so the overlay
                        // stays responsive.
                        player.Play();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }
        }

        private void FormAlertMask_Load(object sender, EventArgs e)
        {
            // Takes focus when first shown, so Escape key presses go to this overlay.
            this.Activate();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Ends the same way as pressing Escape.
            if (TaskIsContinued != null)
                TaskIsContinued();
            this.Hide();
            this.Close();
        }

    }
}
