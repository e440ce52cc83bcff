using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Csla.Validation;
using System.Data;
using lite;
using OpenExpressApp.ORM;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// SysDataLog (editable root object).<br/>
    /// This is a generated <see cref="SysDataLog"/> business object.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "SysDataLog")]
    [Table("SysDataLog", "DataLogID")]
    public class SysDataLog : BaseEntity
    {
        #region Business Properties and Methods

        #region DataLogID
        /// <summary>
        /// Define <see cref="DataLogID"/> property.
        /// </summary>
        private static readonly PropertyInfo<System.Guid> DataLogIDProperty = RegisterProperty<System.Guid>(typeof(SysDataLog), new PropertyInfo<System.Guid>("DataLogID"));
        /// <summary>
        /// DataLogID.
        /// </summary>
        /// <value>The DataLogID.</value>
        [System.ComponentModel.DataObjectField(true, true)]
        [Column]
        [PK]
        public System.Guid DataLogID
        {
            get { return GetProperty<System.Guid>(DataLogIDProperty); }
            set { SetProperty<System.Guid>(DataLogIDProperty, value); }
        }

        #endregion

        #region UserID

        /// <summary>
        /// Define <see cref="UserID"/> property.
        /// </summary>
        private static readonly PropertyInfo<System.Guid> UserIDProperty = RegisterProperty<System.Guid>(typeof(SysDataLog), new PropertyInfo<System.Guid>("UserID"));
        /// <summary>
        /// UserID.
        /// </summary>
        /// <value>The UserID.</value>
        [Column]
        public System.Guid UserID
        {
            get { return GetProperty<System.Guid>(UserIDProperty); }
            set { SetProperty<System.Guid>(UserIDProperty, value); }
        }

        #endregion

        #region Action

        /// <summary>
        /// Define <see cref="Action"/> property.
        /// </summary>
        private static readonly PropertyInfo<System.String> ActionProperty = RegisterProperty<System.String>(typeof(SysDataLog), new PropertyInfo<System.String>("Action"));
        /// <summary>
        /// Action.
        /// </summary>
        /// <value>The Action.</value>
        [Column]
        public System.String Action
        {
            get { return GetProperty<System.String>(ActionProperty); }
            set { SetProperty<System.String>(ActionProperty, value); }
        }

        #endregion

        #region Data

        /// <summary>
        /// Define <see cref="Data"/> property.
        /// </summary>
        private static readonly PropertyInfo<System.String> DataProperty = RegisterProperty<System.String>(typeof(SysDataLog), new PropertyInfo<System.String>("Data"));
        /// <summary>
        /// Data.
        /// </summary>
        /// <value>The Data.</value>
        [Column]
        public System.String Data
        {
            get { return GetProperty<System.String>(DataProperty); }
            set { SetProperty<System.String>(DataProperty, value); }
        }

        #endregion

        #region EntityName

        /// <summary>
        /// Define <see cref="EntityName"/> property.
        /// </summary>
        private static readonly PropertyInfo<System.String> EntityNameProperty = RegisterProperty<System.String>(typeof(SysDataLog), new PropertyInfo<System.String>("EntityName"));
        /// <summary>
        /// EntityName.
        /// </summary>
        /// <value>The EntityName.</value>
        [Column]
        public System.String EntityName
        {
            get { return GetProperty<System.String>(EntityNameProperty); }
            set { SetProperty<System.String>(EntityNameProperty, value); }
        }

        #endregion

        #region LogTime

        /// <summary>
        /// Define <see cref="LogTime"/> property.
        /// </summary>
        private static readonly PropertyInfo<System.DateTime> LogTimeProperty = RegisterProperty<System.DateTime>(typeof(SysDataLog), new PropertyInfo<System.DateTime>("LogTime"));
        /// <summary>
        /// LogTime.
        /// </summary>
        /// <value>The LogTime.</value>
        [Column]
        public System.DateTime LogTime
        {
            get { return GetProperty<System.DateTime>(LogTimeProperty); }
            set { SetProperty<System.DateTime>(LogTimeProperty, value); }
        }

        #endregion

        /// <summary>
        /// Action and EntityName must be non-empty and at most 50 and 100 characters; Data is
        /// required, and its max-length rule is given int.MaxValue, as the column has no limit.
        /// </summary>
        protected override void  AddBusinessRules()
		{
			ValidationRules.AddRule(CommonRules.StringRequired, "Action");
			ValidationRules.AddRule(CommonRules.StringMaxLength , new CommonRules.MaxLengthRuleArgs("Action", 50));
			ValidationRules.AddRule(CommonRules.StringRequired, "Data");
			ValidationRules.AddRule(CommonRules.StringMaxLength , new CommonRules.MaxLengthRuleArgs("Data", int.MaxValue));
			ValidationRules.AddRule(CommonRules.StringRequired, "EntityName");
			ValidationRules.AddRule(CommonRules.StringMaxLength , new CommonRules.MaxLengthRuleArgs("EntityName", 100));
		}

        #endregion

        #region Factory Methods

        /// <summary>
        /// A factory method to create new <see cref="SysDataLog"/> object (<see cref="SysDataLog"/>).
        /// </summary>
        /// <returns>A reference to the created <see cref="SysDataLog"/>.</returns>
        public static SysDataLog New()
        {
            // The create runs through the data portal, so DataPortal_Create below is what checks
            // rules on the new object before it is handed back.
            return DataPortal.Create<SysDataLog>();
        }

        /// <summary>
        /// A factory method to load exist <see cref="SysDataLog"/> object (<see cref="SysDataLog"/>).
        /// </summary>
        /// <param name="DataLogID">The DataLogID.</param>
        /// <returns>A reference to fetched <see cref="SysDataLog"/>.</returns>
        public static SysDataLog Get(System.Guid DataLogID)
        {
            // The id is wrapped in a SingleLazyCriteria with false as its second argument, while
            // DataPortal_Fetch below takes a bare Guid.
            return DataPortal.Fetch<SysDataLog>(new SingleLazyCriteria<SysDataLog, System.Guid>(DataLogID, false));
        }

        /// <summary>
        /// A factory method to delete exist <see cref="SysDataLog"/> object (<see cref="SysDataLog"/>).
        /// </summary>
        /// <param name="DataLogID">The DataLogID.</param>
        public static void Delete(System.Guid DataLogID)
        {
            // Only the id is passed here, so no object is loaded before the delete request goes to
            // the portal.
            DataPortal.Delete(new SingleLazyCriteria<SysDataLog, System.Guid>(DataLogID, false));
        }
        #endregion

        #region Customised DataPortal

        #region Customised Create (Run local)

        /// <summary>
        /// RunLocal keeps the create on the calling side, so building a new log entry needs no trip
        /// to the server or database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking rules at once marks the empty Action, Data and EntityName as broken, so a
            // new entry reports invalid until they are filled in.
            ValidationRules.CheckRules();
        }

        #endregion

        #region Customised Fetch

        #region DataPortal_Fetch

        private void DataPortal_Fetch(System.Guid DataLogID)
        {
            // The connection comes from the CSLA connection manager under ConnectionStringNames,
            // so nested calls share one open connection and it is released when the using block
            // ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager(ConnectionStringNames))
            {
                // using lite
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
                // The query matches on the primary key, so the select should return one row.
                q.Constrain("DataLogID").Equal(DataLogID);

                IList<SysDataLog> list = db.Select<SysDataLog>(q);

                // If no row has this id the list is empty and indexing it throws, so a missing log
                // entry fails the fetch rather than returning an empty object.
                SysDataLog exist = list[0];

                //将list中的元素放到PropertyInfo中去，否则前面CSLA框架里做的工作都没意义了
                this.LoadProperty<System.Guid>(DataLogIDProperty, exist.DataLogID);
                // Values are copied with LoadProperty, not the setters, so loading neither runs
                // validation rules nor marks the object as changed.
                this.LoadProperty<System.Guid>(UserIDProperty, exist.UserID);
                this.LoadProperty<System.String>(ActionProperty, exist.Action);
                this.LoadProperty<System.String>(DataProperty, exist.Data);
                this.LoadProperty<System.String>(EntityNameProperty, exist.EntityName);
                this.LoadProperty<System.DateTime>(LogTimeProperty, exist.LogTime);
            }
        }

        #endregion

        #endregion

        #region Customised Delete

        #region DataPortal_Delete

        /// <summary>
        /// The delete runs inside a TransactionScope, so it commits or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete (DataLogID);
        }

        #endregion

        #endregion

        #endregion

    }
}
