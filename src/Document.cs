/*
 * Defines a serializable Activity with a private constructor, whose Type is always 2.
 */
using System;

namespace stayfocused2
{
    [Serializable]
    class Document: Activity
    {
        private Document()
        {
        }

        public override int Type
        {
            get { return 2; }
        }
    }
}
