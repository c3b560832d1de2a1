/*
 * Holds a database or UI value as a decimal plus a null flag. Null, DBNull, or anything whose
 * ToString is empty becomes zero with IsNull set; anything else goes through Convert.ToDecimal.
 * Callers use Value for arithmetic, Nullable_value to get null back, or the string forms, which
 * render null as empty.
 */
using System;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Data.Common;

namespace SG2008.DataManagement.NDataTypes
{
    #region NDecimal
    /// <summary>
    /// Set valu to decimal.Zero if is null
    /// </summary>
    public struct NDecimal
    {
        /// <summary>
        /// A default-constructed struct has IsNull false and Value 0, so it reads as a real zero.
        /// </summary>
        decimal value;

        bool isNullPrivate;

        public NDecimal(object passedValue)
        {
            if (passedValue == null || passedValue.ToString() == String.Empty || passedValue == DBNull.Value)
            {
                this.value = decimal.Zero;
                this.isNullPrivate = true;
            }
            else
            {
                this.isNullPrivate = false;
                // Convert.ToDecimal throws for text it cannot parse, such as "abc", and the
                // constructor does not catch it.
                this.value = Convert.ToDecimal(passedValue);
            }
        }

        public bool IsNull { get { return isNullPrivate; } }

        public decimal Value { get { return value; } }

        public object Nullable_value
        {
            get
            {
                if (isNullPrivate)
                    return null;
                else
                    return value;
            }
        }

        public override string ToString()
        {
            return isNullPrivate ? String.Empty : value.ToString();
        }

        /// <summary>
        /// Empty when null, otherwise the value with a decimal point, whatever the current culture.
        /// </summary>
        public string ToSqlString()
        {
            // Example: 1.5 gives "1.5" even where the culture-dependent ToString would give "1,5".
            return isNullPrivate ? String.Empty : value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    #endregion
}
