/*
 * Tag holds a name and a numeric id. A new tag takes its id from the current UTC time as file-time
 * ticks, and Clone copies both values into a new Tag.
 */
using System;

namespace stayfocused2
{
    public class Tag
    {
        #region ① Data Member

        #region ※ Instance Data Member
        // 태그 아이디 - 파일명에서 참고
        private long _id;

        // 태그 이름
        private string _name = string.Empty;

        #endregion

        #endregion


        #region ② Constructor

        #region ※ Default Constructor
        // 기본 생성자
        public Tag()
        {
            _id = DateTime.UtcNow.ToFileTimeUtc();
        }
        #endregion

        #endregion



        #region ③ Instance Method

        #region ※ Property
        // 태그 이름
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        // 태그 아이디
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region ※ Clone

        public object Clone()
        {
            // Clone returns object, so callers cast the result back to Tag; the id is copied as
            // well, so the copy is not given a fresh timestamp.
            return new Tag { Name = _name, Id = _id };
        }

        #endregion

        #endregion
    }
}
