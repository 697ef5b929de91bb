/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://service.rzzo.rs/", ConfigurationName="RzzoService")]
public interface RzzoService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://service.rzzo.rs/RzzoService/GetInsuranceDataFRequest", ReplyAction="http://service.rzzo.rs/RzzoService/GetInsuranceDataFResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
    GetInsuranceDataFResponse GetInsuranceDataF(GetInsuranceDataFRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://service.rzzo.rs/RzzoService/GetInsuranceDataLRequest", ReplyAction="http://service.rzzo.rs/RzzoService/GetInsuranceDataLResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
    GetInsuranceDataLResponse GetInsuranceDataL(GetInsuranceDataLRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://service.rzzo.rs/RzzoService/CheckConnectionRequest", ReplyAction="http://service.rzzo.rs/RzzoService/CheckConnectionResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
    CheckConnectionResponse CheckConnection(CheckConnectionRequest request);
}
