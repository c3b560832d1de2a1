#region Using Directives

using System;
using System.Globalization;

#endregion

namespace SG2008.DataManagement.NDataTypes
{
    /// <summary>
    /// The n date time.
    /// </summary>
    public struct NDateTime
    {
        /// <summary>
        /// The is null.
        /// </summary>
        private bool isNull;

        /// <summary>
        /// The value.
        /// </summary>
        private DateTime value;

        /// <summary>
        /// Initializes a new instance of the <see cref="NDateTime"/> struct. 
        /// </summary>
        /// <param name="passedValue">
        /// The passed value.
        /// </param>
        public NDateTime(object passedValue)
        {
            // Null, DBNull and any value whose text is empty all count as null, and Value is then
            // DateTime.MinValue.
            if (passedValue == null || passedValue == DBNull.Value || string.IsNullOrEmpty(passedValue.ToString()))
            {
                this.value = DateTime.MinValue;
                this.isNull = true;
            }
            else
            {
                this.isNull = false;
                // A DateTime is kept as it is; any other value goes through its string form and is
                // parsed with the current culture, and text that cannot be parsed throws FormatException.
                this.value = passedValue is DateTime ? (DateTime)passedValue : Convert.ToDateTime(passedValue.ToString());
            }
        }

        /// <summary>
        ///   Gets a value indicating whether IsNull.
        /// </summary>
        public bool IsNull
        {
            get
            {
                return this.isNull;
            }
        }

        /// <summary>
        ///   Gets Value.
        /// </summary>
        public DateTime Value
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        ///   Gets Nullable_value.
        /// </summary>
        public object Nullable_value
        {
            get
            {
                // Returns a boxed DateTime or null, so callers can pass it on as a nullable
                // database value.
                if (this.isNull)
                {
                    return null;
                }

                return this.value;
            }
        }

        #region Public Methods

        /// <summary>
        /// The to string.
        /// </summary>
        /// <returns>
        /// </returns>
        public override string ToString()
        {
            // "d" is the current culture's short date pattern, so the text changes from one
            // machine to another.
            return this.isNull ? string.Empty : this.value.ToString("d");
        }

        /// <summary>
        /// The to sql string.
        /// </summary>
        /// <returns>
        /// </returns>
        public string ToSqlString()
        {
            // Drops the time of day and always appends noon, e.g. 5 March 2011 gives "2011-03-05
            // 12:00:00", the same on every machine.
            return this.isNull ? string.Empty : this.value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " 12:00:00";
        }

        /// <summary>
        /// The to sql string date_ time.
        /// </summary>
        /// <returns>
        /// </returns>
        public string ToSqlStringDateTime()
        {
            string result;
            if (!this.isNull)
            {
                // Parts are not padded: 09:05:03 is written as "9:5:3".
                result = this.value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " "
                         + this.value.Hour + ":" + this.value.Minute + ":" + this.value.Second;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// The to short date string.
        /// </summary>
        /// <returns>
        /// </returns>
        public string ToShortDateString()
        {
            return this.isNull ? string.Empty : this.value.ToString("d");
        }

        /// <summary>
        /// Converts to DateTime display. This conversion is used always!!!
        /// </summary>
        /// <returns>
        /// The to date time display.
        /// </returns>
        public string ToDateTimeDisplay()
        {
            string result;
            if (!this.isNull)
            {
                // Each part is padded to two digits, so 09:05:03 stays "09:05:03", unlike
                // ToSqlStringDateTime.
                result = this.value.ToShortDateString() + " "
                         + this.value.Hour.ToString().PadLeft(2, '0') + ":" + this.value.Minute.ToString().PadLeft(2, '0')
                         + ":" + this.value.Second.ToString().PadLeft(2, '0');
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        #endregion
    }
}
