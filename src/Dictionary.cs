/*
 * Holds one display string and one value string with no logic; both stay null until set. It has no
 * type parameters, so it doesn't clash with the generic Dictionary<TKey,TValue> in scope.
 */
using System.Collections.Generic;

namespace BRARORIA.DBModule
{
    //加入到Collection里的类
    public class Dictionary
    {
        private string _DisplayMember;//对应表达式字段
        private string _ValueMember;//对应表达式符号

        public string DisplayMember
        {
            get { return _DisplayMember; }
            set { _DisplayMember = value; }
        }
        public string ValueMember
        {
            get { return _ValueMember; }
            set { _ValueMember = value; }
        }
    }
}
