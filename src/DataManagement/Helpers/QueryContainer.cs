namespace SG2008.DataManagement.Helpers
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    #endregion

    /// <summary>
    /// The query container.
    /// </summary>
    public class QueryContainer
    {
        /// <summary>
        /// The parameters.
        /// </summary>
        private Queue parameters;

        /// <summary>
        /// Initializes a new instance of the QueryContainer class.
        /// </summary>
        public QueryContainer()
        {
            this.queryExpressionPrivate = string.Empty;
            // The four queues run in parallel: the nth entry of each describes the same parameter,
            // so all four must always be enqueued together.
            this.parameters = new Queue();
            this.parameterTypes = new Queue();
            this.parameterDirections = new Queue();
            this.parameterValues = new Queue();
        }

        /// <summary>
        /// Initializes a new instance of the QueryContainer class.
        /// </summary>
        /// <param name="queryExpression"> Global query expression.
        /// </param>
        public QueryContainer(string queryExpression)
        {
            // A null expression is stored as given; QueryExpressionAdd then treats it as empty.
            this.queryExpressionPrivate = queryExpression;
            this.parameters = new Queue();
            this.parameterTypes = new Queue();
            this.parameterDirections = new Queue();
            this.parameterValues = new Queue();
        }

        #region Private Fields

        /// <summary>
        /// The query expression private.
        /// </summary>
        private string queryExpressionPrivate;

        /// <summary>
        /// The parameter values.
        /// </summary>
        private Queue parameterValues;

        /// <summary>
        /// The parameter directions.
        /// </summary>
        private Queue parameterDirections;

        /// <summary>
        /// The parameter types.
        /// </summary>
        private Queue parameterTypes;

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets or sets QueryExpression.
        /// </summary>
        public string QueryExpression
        {
            get
            {
                return this.queryExpressionPrivate;
            }

            set
            {
                this.queryExpressionPrivate = value;
            }
        }

        /// <summary>
        ///   Gets Parameters.
        /// </summary>
        public Queue Parameters
        {
            get
            {
                return this.parameters;
            }
        }

        /// <summary>
        ///   Gets ParameterValues.
        /// </summary>
        public Queue ParameterValues
        {
            get
            {
                return this.parameterValues;
            }
        }

        /// <summary>
        ///   Gets ParameterDirections.
        /// </summary>
        public Queue ParameterDirections
        {
            get
            {
                return this.parameterDirections;
            }
        }

        /// <summary>
        ///   Gets ParameterTypes.
        /// </summary>
        public Queue ParameterTypes
        {
            get
            {
                return this.parameterTypes;
            }
        }

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// The add parameter.
        /// </summary>
        /// <param name="parameterName">
        /// The parameter name.
        /// </param>
        /// <param name="parameterValue">
        /// The parameter value.
        /// </param>
        public void AddParameter(string parameterName, object parameterValue)
        {
            // Parameters added without a type are sent as DbType.Object.
            this.AddParameter(parameterName, DbType.Object, parameterValue);
        }

        /// <summary>
        /// The add parameter.
        /// </summary>
        /// <param name="parameterName">
        /// The parameter name.
        /// </param>
        /// <param name="parameterType">
        /// The parameter type.
        /// </param>
        /// <param name="parameterValue">
        /// The parameter value.
        /// </param>
        public void AddParameter(string parameterName, DbType parameterType, object parameterValue)
        {
            // Parameters added without a direction are input parameters.
            this.AddParameter(parameterName, parameterType, ParameterDirection.Input, parameterValue);
        }

        /// <summary>
        /// The query expression add.
        /// </summary>
        /// <param name="queryExpression">
        /// The query expression.
        /// </param>
        public void QueryExpressionAdd(string queryExpression)
        {
            // Null or empty conditions are ignored, so optional filters can be passed in without a
            // check first.
            if (string.IsNullOrEmpty(queryExpression))
            {
                return;
            }

            if (!string.IsNullOrEmpty(this.queryExpressionPrivate))
            {
                // " and" goes in only between conditions: adding "a=1" then "b=2" to an empty
                // expression gives " a=1 and b=2".
                this.queryExpressionPrivate += " and";
            }

            this.queryExpressionPrivate += (" " + queryExpression);
        }

        /// <summary>
        /// The add parameter.
        /// </summary>
        /// <param name="parameterName">
        /// The parameter name.
        /// </param>
        /// <param name="parameterType">
        /// The parameter type.
        /// </param>
        /// <param name="parameterDirection">
        /// The parameter direction.
        /// </param>
        /// <param name="parameterValue">
        /// The parameter value.
        /// </param>
        public void AddParameter(
            string parameterName, DbType parameterType, ParameterDirection parameterDirection, object parameterValue)
        {
            // All four queues are filled in the same call, which keeps them the same length and in
            // step for DequeueParameters.
            this.Parameters.Enqueue(parameterName);
            this.ParameterTypes.Enqueue(parameterType);
            this.ParameterDirections.Enqueue(parameterDirection);
            this.ParameterValues.Enqueue(parameterValue);
        }

        /// <summary>
        /// The dequeue parameters.
        /// </summary>
        /// <param name="parameterType">
        /// The parameter type.
        /// </param>
        /// <returns>
        /// The System.Data.IDataParameter[].
        /// </returns>
        public IDataParameter[] DequeueParameters(Type parameterType)
        {
            // The count is read once because every Dequeue below makes Parameters shorter.
            int parametersCount = this.Parameters.Count;
            ArrayList dataParameters = new ArrayList();

            for (int i = 0; i < parametersCount; i++)
            {
                // parameterType must be a concrete IDataParameter with a public parameterless
                // constructor, e.g. OleDbParameter.
                IDataParameter dataParameter = (IDataParameter)Activator.CreateInstance(parameterType);
                dataParameter.ParameterName = (string)this.Parameters.Dequeue();
                dataParameter.DbType = (DbType)this.ParameterTypes.Dequeue();
                dataParameter.Direction = (ParameterDirection)this.ParameterDirections.Dequeue();
                // Draining the queues empties the container, so a second call returns an empty
                // array.
                dataParameter.Value = this.ParameterValues.Dequeue();

                dataParameters.Add(dataParameter);
            }

            // The array's element type is parameterType itself, so the result can be cast to that
            // provider's array, e.g. OleDbParameter[].
            return (IDataParameter[])dataParameters.ToArray(parameterType);
        }

        #endregion

        #endregion
    }
}
