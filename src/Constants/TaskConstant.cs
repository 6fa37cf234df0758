/*
 * Holds the task status code for done, equal to TaskStatus.Done.
 */
namespace stayfocused2.Constants
{
    class TaskConstant
    {
        public const int STATUS_DONE = 2;

        private TaskConstant() { }
    }
}
