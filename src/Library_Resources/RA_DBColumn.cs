using System;

namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// A database value as T. Null, DBNull or a value that does not convert gives the default
    /// value converted to T, or default(T) when that does not convert either (e.g. "" for a decimal).
    /// </summary>
    public static class RA_DBColumn<T>
    {
        public static T FormatValue(object value) { return FormatValue(value, default(T)); }

        public static T FormatValue(object value, object defaultValue)
        {
            T result;
            return To(value, out result) || To(defaultValue, out result) ? result : default(T);
        }

        static bool To(object value, out T result)
        {
            result = default(T);
            if (value == null || value is DBNull) return false;
            try { result = (T)Convert.ChangeType(value, typeof(T)); return true; }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return false; }
        }
    }
}
