/*
 * Event arguments that carry one Task, exposed through a read-only property.
 */
namespace stayfocused2 {
	public class FormTaskSettingEventArgs : System.EventArgs {
		Task _tk;
		public FormTaskSettingEventArgs(Task tk) {
			this._tk = tk;
		}
		public Task task {
			get { return _tk; }
		}
	}
}
