/*
 * Holds a UserID and a BarItems string. The lite attribute names table Set_Entity, while the ORM
 * attribute names V_UserFunctionOperation keyed on EntityId, so each mapping must be changed
 * separately.
 */
using System;

using lite;
using OpenExpressApp.ORM;


namespace BRARORIA.DBModule
{
    /// <summary>
    /// UserFunction 的摘要说明。
    /// </summary>

    //2017.4.26 使用Poco
    [Serializable]
    [lite.Table(Name = "Set_Entity")]
    [Table("V_UserFunctionOperation", "EntityId")]
    public class UserFunction : BaseEntity
    {

        #region Constructor

        public UserFunction()
            : base()
        {
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 用户ID
        /// </summary>
        [lite.Column]
        public Guid? UserID { get; set; }

        [lite.Column]
        public String BarItems { get; set; }
        #endregion
    }
}
