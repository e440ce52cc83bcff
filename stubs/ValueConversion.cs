// Part of the stand-ins (stubs/): turns a value, such as a DataTable cell's text or a column read
// back from the database, into a member's type. Used by the CSLA and lite stand-ins.
using System;

namespace Stubs
{
    internal static class ValueConversion
    {
        internal static object To(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string text && text.Length == 0 && target != typeof(string)))
            {
                return type == target && type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (target.IsInstanceOfType(value)) return value;
            if (target == typeof(Guid)) return Guid.Parse(value.ToString());
            return Convert.ChangeType(value, target);
        }
    }
}
