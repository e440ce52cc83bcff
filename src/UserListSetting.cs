/*
 * Holds one column setting of a data list as a row of the Set_UserListSetting table, keyed by
 * ListId. It stores the entity, field, header caption, width, formatter, visibility, order and
 * editor, plus who added it and when. UserDataListTemplate maps the same table with an extra
 * IsQuery column, so a change to a shared column here usually needs the same change there.
 */
using System;
using lite;

namespace BRARORIA.DBModule
{
    [Serializable]
    [Table("Set_UserListSetting", "ListId")]
    [lite.Table(Name = "Set_UserListSetting")]
    public class UserListSetting : BaseEntity
    {
        /// <summary>
        /// The constructor sets nothing, so ListId stays Guid.Empty until a caller assigns one;
        /// UserDataListTemplate draws a new Guid instead.
        /// </summary>
        public UserListSetting() { }


        #region 基本属性
        Guid _ListId;
        string _EntityName;
        string _THCaption;
        string _Field;
        /// <summary>
        /// Width and iOrder are ints that default to 0. IsVisiable is a string flag whose values
        /// are set by callers.
        /// </summary>
        int _Width;


        [lite.Column]
        [lite.PK]
        public Guid ListId
        {
            get { return _ListId; }
            set
            {
                _ListId = value;
            }
        }

        [lite.Column]
        public String EntityName
        {
            get { return _EntityName; }
            set
            {
                _EntityName = value;
            }
        }


        [lite.Column]
        public String THCaption
        {
            get { return _THCaption; }
            set
            {
                _THCaption = value;
            }
        }


        [lite.Column]
        public String Field
        {
            get { return _Field; }
            set
            {
                _Field = value;
            }
        }


        [lite.Column]
        public int Width
        {
            get { return _Width; }
            set
            {
                _Width = value;
            }
        }

        string _DataFormatter;

        [lite.Column]
        public String DataFormatter
        {
            get { return _DataFormatter; }
            set
            {
                _DataFormatter = value;
            }
        }

        string _IsVisiable;

        [lite.Column]
        public String IsVisiable
        {
            get { return _IsVisiable; }
            set
            {
                _IsVisiable = value;
            }
        }

        int _iOrder;

        [lite.Column]
        public int iOrder
        {
            get { return _iOrder; }
            set
            {
                _iOrder = value;
            }
        }



        string _DataEditor;

        [lite.Column]
        public String DataEditor
        {
            get { return _DataEditor; }
            set
            {
                _DataEditor = value;
            }
        }


        /// <summary>
        /// AddTime is a DateTime, as in UserDataListTemplate, which maps the same table.
        /// </summary>
        DateTime _AddTime;


        [lite.Column]
        public DateTime AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }


        /// <summary>
        /// AddUser is a non-nullable Guid, so an unset value is Guid.Empty, and an unset AddTime is
        /// DateTime.MinValue.
        /// </summary>
        Guid _AddUser;


        [lite.Column]
        public Guid AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }

        #endregion

        /// <summary>
        /// Returns a new instance with every field at its default, including an empty ListId.
        /// </summary>
        public static UserListSetting CreateInstance()
        {
            return new UserListSetting();
        }

    }
}
