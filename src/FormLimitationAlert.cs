namespace stayfocused2
{
    /// <summary>
    /// Shown when today already has three tasks: the upgrade alert, whose text tells of the limit.
    /// </summary>
    public class FormLimitationAlert : FormUpgradeAlert
    {
        public FormLimitationAlert()
            : base(MyResourceManager.GetInstance("stayfocused2"))
        {
        }
    }
}
