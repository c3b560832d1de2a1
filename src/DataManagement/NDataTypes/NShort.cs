/*
 * Wraps a short together with a null flag, built from any object where both null and DBNull.Value
 * mean no value, and exposes the raw short, the flag, a boxed form that gives null, and a string
 * form.
 */
using System;

namespace SG2008.DataManagement.NDataTypes
{
    /// <summary>
    /// a structure which is able to handle Null-values
    /// </summary>
    public struct NShort
    {
        private short value;
        private bool isNull;

        /// <summary>
        /// constructor of a nullable short
        /// </summary>
        /// <param name="passedValue"></param>
        public NShort(object passedValue)
        {
            if (passedValue == null || passedValue == DBNull.Value)
            {
                this.value = 0;
                this.isNull = true;
            }
            else
            {
                this.isNull = false;
                // Throws for text that is not a number or values outside -32768 to 32767, such as
                // 40000.
                this.value = Convert.ToInt16(passedValue);
            }
        }

        public bool IsNull
        {
            get { return this.isNull; }
        }

        public short Value
        {
            get { return this.value; }
        }

        public object Nullable_value
        {
            get
            {
                // Gives null rather than the stored 0 when null.
                if (this.isNull == true)
                    return null;
                else
                    return this.value;
            }
        }

        public override string ToString()
        {
            // A null value prints as an empty string, not as "0".
            return this.isNull ? string.Empty : this.value.ToString();
        }
    }
}
