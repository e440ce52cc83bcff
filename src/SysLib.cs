/*
 * Maps one row of the SysLib table, holding an id, a name and a type, each in a plain backing
 * field marked as a lite column. Both table attributes name SysLib, and the custom one gives LibID
 * as the key, which is the property marked lite.PK.
 */
using System;
using System.Data.SqlClient;
using Csla;

namespace BRARORIA.DBModule
{
    ///<summary> 
    ///系统菜单(SysLib)业务实体类
    ///</summary>
    [Serializable]
    [Table("SysLib", "LibID")]
    [lite.Table(Name = "SysLib")]
    public class SysLib : BaseEntity
    {
        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SysLib()
        { }

        #endregion

        #region 属性定义

        /// <summary>
        /// LibID is nullable and the constructor assigns nothing, so a new instance has a null key
        /// until one is set, unlike DataStructure's generated key.
        /// </summary>
        private Guid? _LibID;
        private string _LibName;
        private string _LibType;

        /// <summary>
        /// 菜单ID(Guid主键)
        /// </summary>
        [lite.PK]
        [lite.Column]
        public Guid? LibID
        {
            get
            {
                return _LibID;
            }
            set
            {
                _LibID = value;
            }
        }

        /// <summary>
        /// 菜单名称
        /// </summary>
        [lite.Column]
        public string LibName
        {
            get
            {
                return _LibName;
            }
            set
            {
                _LibName = value;
            }
        }

        /// <summary>
        /// 菜单类型
        /// </summary>
        [lite.Column]
        public string LibType
        {
            get
            {
                return _LibType;
            }
            set
            {
                _LibType = value;
            }
        }

        #endregion
    }
}
