/*
 * Activity subtype for web addresses: it reports the website type code and opens its Path through
 * the desktop helper's browser routine, passing an empty second argument.
 */
using System;
using stayfocused2.Constants;
using ClassLibrary;
using System.Xml.Serialization;

namespace stayfocused2
{
    [Serializable]
    public class Website : Activity
    {
        public Website()
            : base()
        {
            
        }

        //override base type property
        public override int Type
        {
            get { return ActivityConstant.ACTIVITY_TYPE_WEBSITE; }
        }

        //override base open method
        public override void Open()
        {             
                DesktopUtilities.RunWebBroswerInThread(Path,string.Empty);
        }
    }
}
