/*
 * Turns each DataTable row into a new T. Every column whose name equals a writable public property
 * of T is copied into that property, giving one object per row in row order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Common
{
    /// <summary>
    /// DataTable转实体集合：按列名给同名的可写属性赋值
    /// </summary>
    public class ModelConvertHelper<T> where T : new()
    {
        public static List<T> ConvertToModel(DataTable dt)
        {
            List<T> ts = new List<T>();
            foreach (DataRow dr in dt.Rows)
            {
                T t = new T();
                foreach (PropertyInfo pi in typeof(T).GetProperties())
                {
                    // Columns without a matching property are ignored. A DBNull cell leaves the
                    // property at the value T's constructor gave it.
                    if (pi.CanWrite && dt.Columns.Contains(pi.Name) && dr[pi.Name] != DBNull.Value)
                    {
                        pi.SetValue(t, Convert.ChangeType(dr[pi.Name], pi.PropertyType), null);
                    }
                }
                ts.Add(t);
            }
            return ts;
        }
    }
}
