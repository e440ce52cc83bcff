using System;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// 数据类型
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 字符串
        /// </summary>
        String = 1,

        /// <summary>
        /// 短整型
        /// </summary>
        SmallInt = 2,

        /// <summary>
        /// 整型
        /// </summary>
        Interger = 3,

        /// <summary>
        /// 长整型
        /// </summary>
        Bigint = 4,

        /// <summary>
        /// 日期
        /// </summary>
        Date = 5,

        /// <summary>
        /// 布尔值
        /// </summary>
        Boolean = 6,

        /// <summary>
        /// 字节
        /// </summary>
        TinyInt = 7,

        /// <summary>
        /// 浮点数
        /// </summary>
        Single = 8,

        /// <summary>
        /// Double is the only member from Single through Decimal without its own summary; its
        /// number 9 sits between Single and Currency.
        /// </summary>
        Double = 9,

        /// <summary>
        /// 货币
        /// </summary>
        Currency = 10,

        /// <summary>
        /// 十进制
        /// </summary>
        Decimal = 11,

        /// <summary>
        /// Binary is the last member, at 12, and no value is 0, so default(DataType) matches no
        /// named member.
        /// </summary>
        Binary = 12
    }

    /// <summary>
    /// 键类型
    /// </summary>
    public enum KeyType
    {
        /// <summary>
        /// 非键
        /// </summary>
        NoneKey = 1,

        /// <summary>
        /// 主键
        /// </summary>
        PrimaryKey = 2,

        /// <summary>
        /// 外键
        /// </summary>
        ForeignKey = 3,
    }
}
