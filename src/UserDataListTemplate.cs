/*
 * Holds one column setting of a data list: the entity and field it shows, its header caption,
 * width, formatter, editor, visibility, order and query flag, plus who added it and when. It maps
 * the Set_UserListSetting table keyed by ListId, the same table UserListSetting maps. Unlike that
 * class, it also carries IsQuery and gives each new instance its own ListId.
 */
using System;
using lite;

namespace BRARORIA.DBModule 
{
	    /// <summary>
    /// 数据列表模板 2014-04-10
    /// </summary>
    [Serializable]
    [Table("Set_UserListSetting", "ListId")]
    [lite.Table(Name = "Set_UserListSetting")]
    public class UserDataListTemplate : BaseEntity
    {
        /// <summary>
        /// A fresh Guid is drawn on every construction, so both new and CreateInstance return an
        /// object that already has a distinct key. UserListSetting's key stays Guid.Empty until
        /// set.
        /// </summary>
        public UserDataListTemplate()
        {
            this.ListId = Guid.NewGuid();
        }
        #region 基本属性
        Guid _ListId;
        string _EntityName;
        string _THCaption;
        string _Field;
        /// <summary>
        /// Width and iOrder are plain ints and start at 0 when not set.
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

        /// <summary>
        /// IsVisiable, like IsQuery, is a string flag rather than a bool, and its accepted values
        /// are up to callers.
        /// </summary>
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

        string _IsQuery;

        [lite.Column]
        public String IsQuery
        {
            get { return _IsQuery; }
            set
            {
                _IsQuery = value;
            }
        }

        /// <summary>
        /// AddUser and AddTime are non-nullable, so an unset row holds Guid.Empty and
        /// DateTime.MinValue rather than null.
        /// </summary>
        Guid _AddUser;

        [lite.Column]
        public Guid AddUser
        {
            get { return _AddUser; }
            set
            {
                _AddUser = value;
            }
        }

        DateTime _AddTime;

        [lite.Column]
        public DateTime AddTime
        {
            get { return _AddTime; }
            set
            {
                _AddTime = value;
            }
        }
        #endregion

        /// <summary>
        /// Returns a new instance through the constructor, so the result already carries a newly
        /// generated ListId.
        /// </summary>
        public static UserDataListTemplate CreateInstance()
        {
            return new UserDataListTemplate();
        }

    }
}
