/*
 * Carries per-member mapping metadata in settable properties with no logic. By default MemberName
 * and Column are empty strings, MemberValue is null, Increment is false and Key is NoneKey. DBType
 * holds its type's default value.
 */
using System;

namespace BRARORIA.DBModule
{
	/// <summary>
	/// 定义字段映射到表列的特性
	/// </summary>
	public class FieldMapAttribute : Attribute
	{
		public FieldMapAttribute()
		{
		}

		#region "Private Fields & Public Property"
		private DataType dbtype;
		private string memberName=string.Empty;
		public string MemberName
		{
			get{return memberName;}
			set{memberName=value;}
		}
		private object memberValue=null;
		public object MemberValue
		{
			get{return memberValue;}
			set{memberValue=value;}
		}
		private string column=string.Empty;
		public string Column
		{
			get{return column;}
			set{column=value;}
		}
		private bool increment=false;
		public DataType DBType
		{
			get{return dbtype;}
			set{dbtype=value;}
		}
		public bool Increment
		{
			get{return increment;}
			set{increment=value;}
		}

		private FieldMapAttribute.KeyType key=FieldMapAttribute.KeyType.NoneKey;
		public FieldMapAttribute.KeyType Key
		{
			get
			{
				return key;
			}
			set
			{
				key=value;
			}
		}
		#endregion
		#region "Enums"
		/// <summary>
		/// The members have the underlying values NoneKey 0, PrimaryKey 1 and ForeignKey 2. NoneKey
		/// is also the value an unset Key holds.
		/// </summary>
		public enum KeyType
		{
			NoneKey,
			PrimaryKey,
			ForeignKey
		}
		#endregion
	}
}
