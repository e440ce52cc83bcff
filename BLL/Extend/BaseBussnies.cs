/*
 * Answers key questions for a DataTableBaseEntity. GetKey splits TableKey on commas. GetGuids
 * gives the key name when KeyType is "guid", or when the loaded table has a column of that name
 * that is a Guid column or whose current row value parses as a Guid; otherwise it gives "".
 */
using System;
using System.Data;
using BRARORIA.DBModule;

namespace BRARORIA.BLL.Extend
{
    /// <summary>
    /// 动态实体（DataTableBaseEntity）的主键信息，由 DataTableBaseEntity 按名称加载
    /// </summary>
    public class BaseBussnies
    {
        private readonly DataTableBaseEntity _Entity;

        public BaseBussnies(DataTableBaseEntity entity)
        {
            _Entity = entity;
        }

        /// <summary>
        /// 主键字段名，多个时以逗号分隔
        /// </summary>
        public string[] GetKey()
        {
            return _Entity.TableKey.Split(',');
        }

        /// <summary>
        /// 主键为 Guid 时返回主键字段名，否则（自增号）返回空
        /// </summary>
        public string GetGuids()
        {
            string key = _Entity.TableKey;
            DataTable table = _Entity.DTable;
            // TableKey is looked up whole as one column name, so a composite key like
            // "OrderNo,LineNo" never matches here and only KeyType can make it count.
            bool holdsGuids = table != null && table.Columns.Contains(key)
                && (table.Columns[key].DataType == typeof(Guid) || Guid.TryParse(Convert.ToString(_Entity.DRow[key]), out _));
            return _Entity.KeyType == "guid" || holdsGuids ? key : "";
        }
    }
}
