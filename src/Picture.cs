/*
 * Picture is an Activity subtype that only the assembly can create, and its Type property returns
 * 3.
 */
using System;

namespace stayfocused2
{
    [Serializable]
    class Picture : Activity
    {
        #region Public Default Constructor
        internal Picture()
          : base()
        {
        }
        #endregion

        public override int Type
        {
            get { return 3; }
        }
    }
}
