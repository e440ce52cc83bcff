/*
 * Stores a saved query solution in Set_QuerySolution: its SolutionName, a Condition string,
 * EntityOjbectList and EntityName, an IsDefault flag, and FunctionID, AddUser and AddTime. Each
 * column is a lite-mapped property over a private field declared just above it, and the ORM Table
 * attribute names QueryId as the key.
 */
using System;
using OpenExpressApp.ORM;
using lite;


namespace BRARORIA.DBModule
{
    /// <summary>
    /// QuerySolution 的摘要说明。
    /// </summary>

    //2017.4.26 使用Poco
    [Serializable]
    [Table("Set_QuerySolution", "QueryId")]
    [lite.Table(Name = "Set_QuerySolution")]
    public class QuerySolution : BaseEntity
    {
        /// <summary>
        /// QueryId is a nullable Guid and the constructor leaves it null, so a new solution has no
        /// key until one is assigned.
        /// </summary>
        private Guid? _QueryId;

        [lite.Column]
        public Guid? QueryId
        {
            get { return _QueryId; }
            set { _QueryId = value; }
        }

        private string _SolutionName;

        [lite.Column]
        public string SolutionName
        {
            get { return _SolutionName; }
            set { _SolutionName = value; }
        }

        /// <summary>
        /// IsDefault is kept as a string, not a bool.
        /// </summary>
        private string _IsDefault;
        [lite.Column]
        public string IsDefault
        {
            get { return _IsDefault; }
            set { _IsDefault = value; }
        }

        private Guid? _FunctionID;
        [lite.Column]
        public Guid? FunctionID
        {
            get { return _FunctionID; }
            set { _FunctionID = value; }
        }

        /// <summary>
        /// FunctionID, AddUser and AddTime are nullable, so a row can leave them empty without a
        /// placeholder value.
        /// </summary>
        private Guid? _AddUser;
        [lite.Column]
        public Guid? AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }

        private DateTime? _AddTime;
        [lite.Column]
        public DateTime? AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }

        private string _Condition;
        [lite.Column]
        public string Condition
        {
            get { return _Condition; }
            set { _Condition = value; }
        }

        private string _EntityOjbectList;
        [lite.Column]
        public string EntityOjbectList
        {
            get { return _EntityOjbectList; }
            set { _EntityOjbectList = value; }
        }

        private string _EntityName;
        [lite.Column]
        public string EntityName
        {
            get { return _EntityName; }
            set { _EntityName = value; }
        }

        #region Constructor

        public QuerySolution()
            : base()
        {
        }

        #endregion
    }
}
