/*
 * Holds one task type row of the SysTaskType table, keyed by the nullable ID. The row also has a
 * second nullable Guid in ParentID, a sequence value, notes, and who added and last changed it and
 * when. Every value starts null, and nothing here fills or checks any of them.
 */
using System;
using lite;

namespace BRARORIA.DBModule
{
    [Serializable]
    [Table("SysTaskType", "ID")]
    [lite.Table(Name = "SysTaskType")]
    public class SysTaskType : BaseEntity
    {
        #region Model
        private Guid? _id;
        private string _tasktype;
        private string _notes;
        private Guid? _parentid;
        /// <summary>
        /// Seq is a string, so any sorting done on it as text puts "10" before "9".
        /// </summary>
        private string _seq;
        /// <summary>
        /// The modify columns sit beside the add columns, and this class updates neither pair when
        /// other properties change.
        /// </summary>
        private Guid? _modifyuser;
        private DateTime? _modifytime;
        private Guid? _adduser;
        private DateTime? _addtime;
        [lite.PK]
        [lite.Column]
        public Guid? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        [lite.Column]
        public string TaskType
        {
            set { _tasktype = value; }
            get { return _tasktype; }
        }
        [lite.Column]
        public string Notes
        {
            set { _notes = value; }
            get { return _notes; }
        }
        [lite.Column]
        public Guid? ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }

        [lite.Column]
        public string Seq
        {
            set { _seq = value; }
            get { return _seq; }
        }
        [lite.Column]
        public Guid? ModifyUser
        {
            set { _modifyuser = value; }
            get { return _modifyuser; }
        }
        [lite.Column]
        public DateTime? ModifyTime
        {
            set { _modifytime = value; }
            get { return _modifytime; }
        }
        [lite.Column]
        public Guid? AddUser
        {
            set { _adduser = value; }
            get { return _adduser; }
        }
        [lite.Column]
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
