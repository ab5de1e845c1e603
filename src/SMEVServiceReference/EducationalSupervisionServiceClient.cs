namespace IS.DaldeNia.UI.Operation.SMEVServiceReference {
    using System;
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EducationalSupervisionServiceClient : System.ServiceModel.ClientBase<IEducationalSupervisionService>, IEducationalSupervisionService {
        
        public EducationalSupervisionServiceClient() {
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        public EducationalSupervisionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EducationalSupervisionServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EducationalSupervisionServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EducationalSupervisionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public long FederalLicenseRequest(string INN, string OGRN, long inspector_Id, long person_Id) {
            return base.Channel.FederalLicenseRequest(INN, OGRN, inspector_Id, person_Id);
        }
        
        public long AccreditationeRequest(string number, long inspector_Id, System.Nullable<long> person_Id, bool IsDeclaration) {
            return base.Channel.AccreditationeRequest(number, inspector_Id, person_Id, IsDeclaration);
        }
        
        public long FNSRequest(bool isUL, long inspector_Id, System.Nullable<long> person_Id, string INN, string OGRN, string OGRIN) {
            return base.Channel.FNSRequest(isUL, inspector_Id, person_Id, INN, OGRN, OGRIN);
        }
        
        public long FNSRequestSmev3(bool isUL, long inspector_Id, System.Nullable<long> person_Id, string INN, string OGRN, string OGRIN) {
            return base.Channel.FNSRequestSmev3(isUL, inspector_Id, person_Id, INN, OGRN, OGRIN);
        }
        
        public long GetFNSResponse(bool isUL, long inspector_Id, System.Nullable<long> person_Id, string querySmev_Id, System.Nullable<long> query_Id) {
            return base.Channel.GetFNSResponse(isUL, inspector_Id, person_Id, querySmev_Id, query_Id);
        }
        
        public long FNSRequestShafl(bool isUL, long inspector_Id, System.Nullable<long> person_Id, string INN, string OGRN, string OGRIN) {
            return base.Channel.FNSRequestShafl(isUL, inspector_Id, person_Id, INN, OGRN, OGRIN);
        }
    }
}
