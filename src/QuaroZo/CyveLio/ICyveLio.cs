/*
 * Declares the WCF service contract that a client proxy uses for company records, tool
 * registration, license checks and activation, ending license usage, and update and license
 * lookups. ConfigurationName ties the contract to the client endpoint configuration entry named
 * CyveLio.ICyveLio. Each operation's Action and ReplyAction fix the SOAP message names, so
 * renaming a C# method does not change what goes over the wire.
 */
namespace QuaroZo.CyveLio {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="CyveLio.ICyveLio")]
    public interface ICyveLio {
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/requestCompany", ReplyAction="http://tempuri.org/ICyveLio/requestCompanyResponse")]
        string[] requestCompany(string _machineid);
        
        /// <summary>
        /// saveCompany addresses an existing company by its numeric id, while addCompany below
        /// takes no id, takes a key instead, and reports its result as a bool.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/saveCompany", ReplyAction="http://tempuri.org/ICyveLio/saveCompanyResponse")]
        void saveCompany(int _companyID, string _name, string _ort, string _ansprechpartner, string _email, bool _doAdvertise);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/requestOffer", ReplyAction="http://tempuri.org/ICyveLio/requestOfferResponse")]
        void requestOffer(string _snr);
        
        /// <summary>
        /// Although it returns void, this is still a request-reply operation, because a ReplyAction
        /// is declared and IsOneWay is not set, so the caller waits for the reply message.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/killLicenseUsage", ReplyAction="http://tempuri.org/ICyveLio/killLicenseUsageResponse")]
        void killLicenseUsage(string _toolID, string _toolName, string _acadVersion, string _machineID, string _key);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/registerTool", ReplyAction="http://tempuri.org/ICyveLio/registerToolResponse")]
        int registerTool(string _toolName, string _acadVersion);
        
        /// <summary>
        /// isExecutable and activateLicense take the same five arguments in the same order, so
        /// callers can pass identical machine and key data to both.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/isExecutable", ReplyAction="http://tempuri.org/ICyveLio/isExecutableResponse")]
        bool isExecutable(string _machineId, string _name, string _domain, string _os, string _key);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/getActiveTestLicenseKey", ReplyAction="http://tempuri.org/ICyveLio/getActiveTestLicenseKeyResponse")]
        string getActiveTestLicenseKey(string _machineId, string _key);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/activateLicense", ReplyAction="http://tempuri.org/ICyveLio/activateLicenseResponse")]
        bool activateLicense(string _machineId, string _name, string _domain, string _os, string _key);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/getUpdateLocation", ReplyAction="http://tempuri.org/ICyveLio/getUpdateLocationResponse")]
        string getUpdateLocation(int productID, string version);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/addCompany", ReplyAction="http://tempuri.org/ICyveLio/addCompanyResponse")]
        bool addCompany(string _name, string _ort, string _ansprechpartner, string _email, bool _doAdvertise, string _key);
        
        /// <summary>
        /// The dictionary-returning operations carry their results as string key/value pairs, and
        /// the service decides which keys appear, not this contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/getLicenseInfo", ReplyAction="http://tempuri.org/ICyveLio/getLicenseInfoResponse")]
        global::System.Collections.Generic.Dictionary<string, string> getLicenseInfo(string _key);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/getLicenseInfoByMachineId", ReplyAction="http://tempuri.org/ICyveLio/getLicenseInfoByMachineIdResponse")]
        global::System.Collections.Generic.Dictionary<string, string> getLicenseInfoByMachineId(string _machineId, string _toolName, string _acadVersion);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICyveLio/getCompany", ReplyAction="http://tempuri.org/ICyveLio/getCompanyResponse")]
        global::System.Collections.Generic.Dictionary<string, string> getCompany(string _key);
    }
}
