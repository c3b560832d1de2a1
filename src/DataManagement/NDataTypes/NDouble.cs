using System;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Data.Common;

namespace SG2008.DataManagement.NDataTypes
{
    #region NDouble
    /// <summary>
    /// Set valu to 0 if is null
    /// </summary>
    public struct NDouble
    {
        double value;

        bool isNull;

        public NDouble(object passedValue)
        {
            if (passedValue == null || passedValue.ToString() == String.Empty || passedValue == DBNull.Value)
            {
                this.value = 0;
                this.isNull = true;
            }
            else
            {
                this.isNull = false;
                this.value = Convert.ToDouble(passedValue);
            }
        }

        public bool IsNull { get { return isNull; } }

        public double Value { get { return value; } }

        /// <summary>
        /// Returns null instead of 0 when the value was missing, so callers can tell the two apart.
        /// </summary>
        public object Nullable_value
        {
            get
            {
                if (isNull)
                    return null;
                else
                    return value;
            }
        }

        public override string ToString()
        {
            return isNull ? String.Empty : value.ToString();
        }

    } 
    #endregion
}
