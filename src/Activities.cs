using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using ClassLibrary.IO;

namespace stayfocused2
{
    /// <summary>
    /// The activities of one task, stored inside the task's XML with each item under its own class.
    /// </summary>
    [Serializable]
    public class Activities
    {
        private List<Activity> _items = new List<Activity>();

        [XmlArrayItem(typeof(Activity))]
        [XmlArrayItem(typeof(Website))]
        [XmlArrayItem(typeof(Music))]
        [XmlArrayItem(typeof(Desktop))]
        [XmlArrayItem(typeof(Window))]
        public List<Activity> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// A deep copy through the XML form, so each item keeps its own class.
        /// </summary>
        public object Clone()
        {
            return XMLUtilities.toObject(new StringReader(XMLUtilities.toXMLString(this)), this);
        }
    }
}
