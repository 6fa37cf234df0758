/*
 * Carries a task and, optionally, the PictureBox that was clicked to an event handler; both are
 * read-only after construction and stay null when not supplied.
 */
using System.Windows.Forms;

namespace stayfocused2
{
    public class FormTimerEventArgs
    {
        private Task _tk = null;
        private PictureBox _clicked_button = null;

        public FormTimerEventArgs()
        { }

        public FormTimerEventArgs(Task tk, PictureBox ClickedButton)
        {
            this._tk = tk;
            this._clicked_button = ClickedButton;
        }

        public FormTimerEventArgs(Task tk)
        {
            this._tk = tk;
        }

        public Task task
        {
            get { return _tk; }
        }

        public PictureBox ClickedButton
        {
            get { return _clicked_button; }
        }

    }
}
