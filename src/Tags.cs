/*
 * Keeps the tag list in a lazily created shared instance that is saved to and loaded from an XML
 * file named name.tag in the local data folder. GetInstance sets that path on first use, so it
 * must run before Initizale or Save. Initizale empties the list and replaces the shared instance
 * with the object read from the file; Save writes the shared instance back, creating or updating
 * the file.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.IO;
using System.Xml.Serialization;

namespace stayfocused2
{
    [Serializable]
    public class Tags
    {
        #region Singleton
        private static Tags _instance = null;

        private static string _local_path = string.Empty;

        private static string _file_path = string.Empty;

        private List<Tag> _items;

        public static Tags GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Tags();

                FileUtilities.setAppName("stayfocused2");
                _local_path = FileUtilities.getLocalDataFolderPath();

                string task_file_name = "name.tag";
                _file_path = _local_path + "\\" + task_file_name;
            }

            return _instance;
        }

        private Tags()
        {
            this._items = new List<Tag>();
        }

        #endregion

        #region properties

        /// <summary>
        /// Each entry is written as a Tag element in the given namespace; the list has only a
        /// getter, which the XML serializer fills by adding to it.
        /// </summary>
        [XmlArrayItem(ElementName = "Tag"
        , IsNullable = false
        , Type = typeof(Tag)
        , Namespace = "briririx.com"
    )]
        public List<Tag> Items
        {
            get { return this._items; }
        }

        #endregion

        /// <summary>
        /// Uses the private constructor, so the copy is separate from the shared instance, and each
        /// Tag is cloned rather than shared.
        /// </summary>
        public object Clone()
        {
            Tags tags = new Tags();

            foreach (Tag item in this._items)
            {
                tags.Items.Add(item.Clone() as Tag);
            }

            return tags;
        }

        public void Initizale()
        {
            if (Tags._instance == null)
                return;

            //首先要清空内容，内容不清空的话，读取文件的内容时，无法begin 到末位位置
            if (Tags._instance.Items.Count > 0)
                Tags._instance.Items.Clear();

            Tags._instance = XMLUtilities.toObject(FileUtilities.read(_file_path), Tags._instance) as Tags;
        }

        public bool Save()
        {
            bool is_save_successful = false;
            string tags_xml_file_path = XMLUtilities.toXMLString(Tags._instance);

            //保存任务
            if (!FileUtilities.isFileExist(_file_path))
            {
                is_save_successful = FileUtilities.create(tags_xml_file_path, _file_path);
            }
            else
            {
                is_save_successful = FileUtilities.update(tags_xml_file_path, _file_path);
            }

            return is_save_successful;
        }

        public string FilePath
        {
            get
            {
                return _file_path;
            }
        }
    }
}
