namespace IS.DaldeNia.UI.Operation.SMEVServiceReference {
    using System;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SMEVServiceReference.IEducationalSupervisionService")]
    public interface IEducationalSupervisionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEducationalSupervisionService/FederalLicenseRequest", ReplyAction="http://tempuri.org/IEducationalSupervisionService/FederalLicenseRequestResponse")]
        long FederalLicenseRequest(string INN, string OGRN, long inspector_Id, long person_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEducationalSupervisionService/AccreditationeRequest", ReplyAction="http://tempuri.org/IEducationalSupervisionService/AccreditationeRequestResponse")]
        long AccreditationeRequest(string number, long inspector_Id, System.Nullable<long> person_Id, bool IsDeclaration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEducationalSupervisionService/FNSRequest", ReplyAction="http://tempuri.org/IEducationalSupervisionService/FNSRequestResponse")]
        long FNSRequest(bool isUL, long inspector_Id, System.Nullable<long> person_Id, string INN, string OGRN, string OGRIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEducationalSupervisionService/FNSRequestSmev3", ReplyAction="http://tempuri.org/IEducationalSupervisionService/FNSRequestSmev3Response")]
        long FNSRequestSmev3(bool isUL, long inspector_Id, System.Nullable<long> person_Id, string INN, string OGRN, string OGRIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEducationalSupervisionService/GetFNSResponse", ReplyAction="http://tempuri.org/IEducationalSupervisionService/GetFNSResponseResponse")]
        long GetFNSResponse(bool isUL, long inspector_Id, System.Nullable<long> person_Id, string querySmev_Id, System.Nullable<long> query_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEducationalSupervisionService/FNSRequestShafl", ReplyAction="http://tempuri.org/IEducationalSupervisionService/FNSRequestShaflResponse")]
        long FNSRequestShafl(bool isUL, long inspector_Id, System.Nullable<long> person_Id, string INN, string OGRN, string OGRIN);
    }
}
