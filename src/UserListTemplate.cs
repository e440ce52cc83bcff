/*
 * Holds one saved list template as a row of the Set_UserListTemplate table, keyed by ID and tied
 * to a FunctionID and an entity name. The template content is a single string in DataJSON, which
 * this class stores without parsing. All Guid and DateTime fields are non-nullable, so unset ones
 * read as Guid.Empty and DateTime.MinValue.
 */
using System;
using lite;

namespace BRARORIA.DBModule
{
    [Serializable]
    [Table("Set_UserListTemplate", "ID")]
    [lite.Table(Name = "Set_UserListTemplate")]
    public class UserListTemplate : BaseEntity
    {
        #region Model
        private Guid _id;
        private Guid _functionid;
        private string _entityname;
        private string _datajson;
        private Guid _adduser;
        private DateTime _addtime;
        /// <summary>
        /// ID is the only property marked lite.PK and is not generated here, so it stays Guid.Empty
        /// until assigned.
        /// </summary>
        [lite.PK]
        [lite.Column]
        public Guid ID
        {
            set { _id = value; }
            get { return _id; }
        }
        [lite.Column]
        public Guid FunctionID
        {
            set { _functionid = value; }
            get { return _functionid; }
        }
        [lite.Column]
        public string EntityName
        {
            set { _entityname = value; }
            get { return _entityname; }
        }
        [lite.Column]
        public string DataJSON
        {
            set { _datajson = value; }
            get { return _datajson; }
        }
        [lite.Column]
        public Guid AddUser
        {
            set { _adduser = value; }
            get { return _adduser; }
        }
        [lite.Column]
        public DateTime AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
