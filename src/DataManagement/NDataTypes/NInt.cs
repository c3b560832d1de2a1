/*
 * Holds an int plus a null flag, so that null, DBNull or empty text count as no value. A
 * default-constructed NInt has the flag false and reads as a non-null zero.
 */
using System;

namespace SG2008.DataManagement.NDataTypes
{
    public struct NInt
    {
        private int value;
        private bool isNull;

        public NInt(object passedValue)
        {
            // Any value whose text is empty also counts as null.
            if (passedValue == null || passedValue.ToString() == string.Empty || passedValue == DBNull.Value)
            {
                value = 0;
                isNull = true;
            }
            else
            {
                isNull = false;
                // Convert.ToInt32 throws on text that is not a number.
                value = Convert.ToInt32(passedValue);
            }
        }

        public bool IsNull
        {
            get { return isNull; }
        }

        public int Value
        {
            // Returns 0 for a null value; check IsNull first.
            get { return value; }
        }

        public object Nullable_value
        {
            get
            {
                if (isNull)
                {
                    return null;
                }
                else
                {
                    return value;
                }
            }
        }

        public override string ToString()
        {
            return isNull ? string.Empty : value.ToString();
        }
    }
}
