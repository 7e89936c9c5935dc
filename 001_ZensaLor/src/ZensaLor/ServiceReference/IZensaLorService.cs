namespace ZensaLor.ServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference.IZensaLorService")]
    public interface IZensaLorService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZensaLorService/GetLicense", ReplyAction="http://tempuri.org/IZensaLorService/GetLicenseResponse")]
        string GetLicense(string hardwareId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZensaLorService/UpdateUsage", ReplyAction="http://tempuri.org/IZensaLorService/UpdateUsageResponse")]
        void UpdateUsage(string data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZensaLorService/GetVersionInfo", ReplyAction="http://tempuri.org/IZensaLorService/GetVersionInfoResponse")]
        string GetVersionInfo(string data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZensaLorService/GetVersion", ReplyAction="http://tempuri.org/IZensaLorService/GetVersionResponse")]
        string GetVersion();
    }
}
