/*
 * Holds one numbering sequence as a data record: its name, a GUID key, start value, step, maximum,
 * current value, prefix, suffix, digit length and description. The Table attribute maps it to
 * "SysSequence" keyed by "SequenceID", and the lite attributes mark every property as a column,
 * with SequenceID as the lite primary key. The class only stores state: nothing here advances
 * CurNum, checks it against MaxNum, or formats a number from the prefix, suffix and length.
 */
using System;
using lite;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// 序列号管理
    /// </summary>
    [Serializable]
    [Table("SysSequence", "SequenceID")]
    [lite.Table]
    public class Sequence : BaseEntity
    {
        private String sequenceName;
        private Guid sequenceID;
        /// <summary>
        /// StartNum, Step, MaxNum and CurNum are nullable, so a record may leave any of them unset;
        /// readers get null, not zero, and must handle that case.
        /// </summary>
        private Nullable<long> startNum;
        private Nullable<long> step;
        private Nullable<long> maxNum;
        private Nullable<long> curNum;
        private String postposition;
        private String preposition;
        /// <summary>
        /// Unlike the counters, NumLength is a plain int, so an unset value reads as 0 rather than
        /// null.
        /// </summary>
        private int numLength;
        private String description;

        /// <summary>
        /// 序列名称
        /// </summary>
        [lite.Column]
        public String SequenceName
        {
            get { return sequenceName; }
            set { sequenceName = value; }
        }

        /// <summary>
        /// 序列号ID
        /// </summary>
        [lite.PK, lite.Column]
        public Guid SequenceID
        {
            get { return sequenceID; }
            set { sequenceID = value; }
        }

        /// <summary>
        /// 起始数字
        /// </summary>
        [lite.Column]
        public Nullable<long> StartNum
        {
            get { return startNum; }
            set { startNum = value; }
        }

        /// <summary>
        /// 步长
        /// </summary>
        [lite.Column]
        public Nullable<long> Step
        {
            get { return step; }
            set { step = value; }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        [lite.Column]
        public Nullable<long> MaxNum
        {
            get { return maxNum; }
            set { maxNum = value; }
        }

        /// <summary>
        /// 当前数字
        /// </summary>
        [lite.Column]
        public Nullable<long> CurNum
        {
            get { return curNum; }
            set { curNum = value; }
        }
        /// <summary>
        /// 后缀
        /// </summary>
        [lite.Column]
        public String Postposition
        {
            get { return postposition; }
            set { postposition = value; }
        }
        /// <summary>
        /// 前缀
        /// </summary>
        [lite.Column]
        public String Preposition
        {
            get { return preposition; }
            set { preposition = value; }
        }

        /// <summary>
        /// 数字长度
        /// </summary>
        [lite.Column]
        public int NumLength
        {
            get { return numLength; }
            set { numLength = value; }
        }

        /// <summary>
        /// 序列描述
        /// </summary>
        [lite.Column]
        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// The returned instance has every field at its default: null strings and counters, an
        /// all-empty Guid for SequenceID, and 0 for NumLength; nothing here assigns a key.
        /// </summary>
        public static Sequence CreateInstance()
        {
            return new Sequence();
        }

    }
}
