using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.ServiceModel;

namespace SG2008.SG2008WebService
{
    /// <summary>
    /// Service contract ServiceSoap.
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [ServiceContractAttribute(ConfigurationName = "SG2008WebService.ServiceSoap")]
    public interface ServiceSoap
    {
        [XmlSerializerFormatAttribute()]
        [OperationContractAttribute(Action = "http://tempuri.org/IsFirstAccess", ReplyAction = "*")]
        bool IsFirstAccess(string email);

        [OperationContractAttribute(Action = "http://tempuri.org/AbleToAccess", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        bool AbleToAccess(string email);

        [XmlSerializerFormatAttribute()]
        [OperationContractAttribute(Action = "http://tempuri.org/LogOn", ReplyAction = "*")]
        int LogOn(string email, string macAddressesIn);

        [XmlSerializerFormatAttribute()]
        [OperationContractAttribute(Action = "http://tempuri.org/RegisterMe", ReplyAction = "*")]
        int RegisterMe(string email, string macAddressesIn);

        [OperationContractAttribute(Action = "http://tempuri.org/GetApplicationDaysAvailable", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        int GetApplicationDaysAvailable();

        [OperationContractAttribute(Action = "http://tempuri.org/GetIdCountry", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        int GetIdCountry(string email);

        [OperationContractAttribute(Action = "http://tempuri.org/LogActions", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        bool LogActions(string email, DataTable loggedActions);

        [XmlSerializerFormatAttribute()]
        [OperationContractAttribute(Action = "http://tempuri.org/GetUserName", ReplyAction = "*")]
        string GetUserName(string email);

        [OperationContractAttribute(Action = "http://tempuri.org/GetApplicationVersion", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        string GetApplicationVersion();
    }

    /// <summary>
    /// Represents a local proxy for WCF service ServiceSoap.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class ServiceSoapClient : ClientBase<ServiceSoap>, ServiceSoap
    {
        /// <summary>
        /// Initializes a new instance of the SG2008.SG2008WebService.ServiceSoapClient class.
        /// </summary>
        public ServiceSoapClient()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SG2008.SG2008WebService.ServiceSoapClient class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of configuration endpoint in local
        /// configuration file.</param>
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the SG2008.SG2008WebService.ServiceSoapClient class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of configuration endpoint in local
        /// configuration file.</param>
        /// <param name="remoteAddress">Http address of the endpoint.</param>
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the SG2008.SG2008WebService.ServiceSoapClient class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of configuration endpoint in local
        /// configuration file.</param>
        /// <param name="remoteAddress">Http address of the endpoint.</param>
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the SG2008.SG2008WebService.ServiceSoapClient class.
        /// Arguments specify binding and remote address.
        /// </summary>
        /// <param name="binding">Binding of endpoint.</param>
        /// <param name="remoteAddress">Http address of endpoint.</param>
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Proxy for excecution IsFirstAccess method.
        /// </summary>
        /// <param name="email">Parameter email of method.</param>
        /// <returns>Return value.</returns>
        public bool IsFirstAccess(string email)
        {
            return Channel.IsFirstAccess(email);
        }

        /// <summary>
        /// Proxy for excecution AbleToAccess method.
        /// </summary>
        /// <param name="email">Parameter email of method.</param>
        /// <returns>Return value.</returns>
        public bool AbleToAccess(string email)
        {
            return Channel.AbleToAccess(email);
        }

        /// <summary>
        /// Proxy for excecution LogOn method.
        /// </summary>
        /// <param name="email">Parameter email of method.</param>
        /// <param name="macAddressesIn">Parameter macAddressesIn of method.</param>
        /// <returns>Return value.</returns>
        public int LogOn(string email, string macAddressesIn)
        {
            return Channel.LogOn(email, macAddressesIn);
        }

        /// <summary>
        /// Proxy for excecution RegisterMe method.
        /// </summary>
        /// <param name="email">Parameter email of method.</param>
        /// <param name="macAddressesIn">Parameter macAddressesIn of method.</param>
        /// <returns>Return value.</returns>
        public int RegisterMe(string email, string macAddressesIn)
        {
            return Channel.RegisterMe(email, macAddressesIn);
        }

        /// <summary>
        /// Proxy for excecution GetApplicationDaysAvailable method.
        /// </summary>
        /// <returns>Return value.</returns>
        public int GetApplicationDaysAvailable()
        {
            return Channel.GetApplicationDaysAvailable();
        }

        /// <summary>
        /// Proxy for excecution GetIdCountry method.
        /// </summary>
        /// <param name="email">Parameter email of method.</param>
        /// <returns>Return value.</returns>
        public int GetIdCountry(string email)
        {
            return Channel.GetIdCountry(email);
        }

        /// <summary>
        /// Proxy for excecution LogActions method.
        /// </summary>
        /// <param name="email">Parameter email of method.</param>
        /// <param name="loggedActions">Parameter loggedActions of method.</param>
        /// <returns>Return value.</returns>
        public bool LogActions(string email, DataTable loggedActions)
        {
            return Channel.LogActions(email, loggedActions);
        }

        /// <summary>
        /// Proxy for excecution GetUserName method.
        /// </summary>
        /// <param name="email">Parameter email of method.</param>
        /// <returns>Return value.</returns>
        public string GetUserName(string email)
        {
            return Channel.GetUserName(email);
        }

        /// <summary>
        /// Proxy for excecution GetApplicationVersion method.
        /// </summary>
        /// <returns>Return value.</returns>
        public string GetApplicationVersion()
        {
            return Channel.GetApplicationVersion();
        }
    }
}
