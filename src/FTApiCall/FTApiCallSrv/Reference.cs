namespace FTApiCall.FTApiCallSrv {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FTApiCallSrv.UserCreation")]
    public interface UserCreation {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/Login", ReplyAction="http://tempuri.org/UserCreation/LoginResponse")]
        string Login(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/Login", ReplyAction="http://tempuri.org/UserCreation/LoginResponse")]
        System.Threading.Tasks.Task<string> LoginAsync(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/LogOff", ReplyAction="http://tempuri.org/UserCreation/LogOffResponse")]
        string LogOff(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/LogOff", ReplyAction="http://tempuri.org/UserCreation/LogOffResponse")]
        System.Threading.Tasks.Task<string> LogOffAsync(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/CreateRetailUser", ReplyAction="http://tempuri.org/UserCreation/CreateRetailUserResponse")]
        string CreateRetailUser(string strRequestUserData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/CreateRetailUser", ReplyAction="http://tempuri.org/UserCreation/CreateRetailUserResponse")]
        System.Threading.Tasks.Task<string> CreateRetailUserAsync(string strRequestUserData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdatePGLimits", ReplyAction="http://tempuri.org/UserCreation/UpdatePGLimitsResponse")]
        string UpdatePGLimits(string strRequestUserData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdatePGLimits", ReplyAction="http://tempuri.org/UserCreation/UpdatePGLimitsResponse")]
        System.Threading.Tasks.Task<string> UpdatePGLimitsAsync(string strRequestUserData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateUserTemplate", ReplyAction="http://tempuri.org/UserCreation/UpdateUserTemplateResponse")]
        string UpdateUserTemplate(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateUserTemplate", ReplyAction="http://tempuri.org/UserCreation/UpdateUserTemplateResponse")]
        System.Threading.Tasks.Task<string> UpdateUserTemplateAsync(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateQVLTemplate", ReplyAction="http://tempuri.org/UserCreation/UpdateQVLTemplateResponse")]
        string UpdateQVLTemplate(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateQVLTemplate", ReplyAction="http://tempuri.org/UserCreation/UpdateQVLTemplateResponse")]
        System.Threading.Tasks.Task<string> UpdateQVLTemplateAsync(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/DealerToClientMapping", ReplyAction="http://tempuri.org/UserCreation/DealerToClientMappingResponse")]
        string DealerToClientMapping(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/DealerToClientMapping", ReplyAction="http://tempuri.org/UserCreation/DealerToClientMappingResponse")]
        System.Threading.Tasks.Task<string> DealerToClientMappingAsync(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/FundsViewSummary", ReplyAction="http://tempuri.org/UserCreation/FundsViewSummaryResponse")]
        string FundsViewSummary(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/FundsViewSummary", ReplyAction="http://tempuri.org/UserCreation/FundsViewSummaryResponse")]
        System.Threading.Tasks.Task<string> FundsViewSummaryAsync(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/GetPeriodicityList", ReplyAction="http://tempuri.org/UserCreation/GetPeriodicityListResponse")]
        string GetPeriodicityList(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/GetPeriodicityList", ReplyAction="http://tempuri.org/UserCreation/GetPeriodicityListResponse")]
        System.Threading.Tasks.Task<string> GetPeriodicityListAsync(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateRetailUser", ReplyAction="http://tempuri.org/UserCreation/UpdateRetailUserResponse")]
        string UpdateRetailUser(string strRequestUserData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateRetailUser", ReplyAction="http://tempuri.org/UserCreation/UpdateRetailUserResponse")]
        System.Threading.Tasks.Task<string> UpdateRetailUserAsync(string strRequestUserData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateSIMCTTemplate", ReplyAction="http://tempuri.org/UserCreation/UpdateSIMCTTemplateResponse")]
        string UpdateSIMCTTemplate(string strRequestUserData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateSIMCTTemplate", ReplyAction="http://tempuri.org/UserCreation/UpdateSIMCTTemplateResponse")]
        System.Threading.Tasks.Task<string> UpdateSIMCTTemplateAsync(string strRequestUserData);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UserCreationClient : System.ServiceModel.ClientBase<FTApiCall.FTApiCallSrv.UserCreation>, FTApiCall.FTApiCallSrv.UserCreation {
        
        public UserCreationClient() {
        }
        
#if NETFRAMEWORK
        public UserCreationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserCreationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserCreationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
#endif
        public UserCreationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string Login(string strRequestData) {
            return base.Channel.Login(strRequestData);
        }
        
        public System.Threading.Tasks.Task<string> LoginAsync(string strRequestData) {
            return base.Channel.LoginAsync(strRequestData);
        }
        
        public string LogOff(string strRequestData) {
            return base.Channel.LogOff(strRequestData);
        }
        
        public System.Threading.Tasks.Task<string> LogOffAsync(string strRequestData) {
            return base.Channel.LogOffAsync(strRequestData);
        }
        
        public string CreateRetailUser(string strRequestUserData) {
            return base.Channel.CreateRetailUser(strRequestUserData);
        }
        
        public System.Threading.Tasks.Task<string> CreateRetailUserAsync(string strRequestUserData) {
            return base.Channel.CreateRetailUserAsync(strRequestUserData);
        }
        
        public string UpdatePGLimits(string strRequestUserData) {
            return base.Channel.UpdatePGLimits(strRequestUserData);
        }
        
        public System.Threading.Tasks.Task<string> UpdatePGLimitsAsync(string strRequestUserData) {
            return base.Channel.UpdatePGLimitsAsync(strRequestUserData);
        }
        
        public string UpdateUserTemplate(string strRequestData) {
            return base.Channel.UpdateUserTemplate(strRequestData);
        }
        
        public System.Threading.Tasks.Task<string> UpdateUserTemplateAsync(string strRequestData) {
            return base.Channel.UpdateUserTemplateAsync(strRequestData);
        }
        
        public string UpdateQVLTemplate(string strRequestData) {
            return base.Channel.UpdateQVLTemplate(strRequestData);
        }
        
        public System.Threading.Tasks.Task<string> UpdateQVLTemplateAsync(string strRequestData) {
            return base.Channel.UpdateQVLTemplateAsync(strRequestData);
        }
        
        public string DealerToClientMapping(string strRequestData) {
            return base.Channel.DealerToClientMapping(strRequestData);
        }
        
        public System.Threading.Tasks.Task<string> DealerToClientMappingAsync(string strRequestData) {
            return base.Channel.DealerToClientMappingAsync(strRequestData);
        }
        
        public string FundsViewSummary(string strRequestData) {
            return base.Channel.FundsViewSummary(strRequestData);
        }
        
        public System.Threading.Tasks.Task<string> FundsViewSummaryAsync(string strRequestData) {
            return base.Channel.FundsViewSummaryAsync(strRequestData);
        }
        
        public string GetPeriodicityList(string strRequestData) {
            return base.Channel.GetPeriodicityList(strRequestData);
        }
        
        public System.Threading.Tasks.Task<string> GetPeriodicityListAsync(string strRequestData) {
            return base.Channel.GetPeriodicityListAsync(strRequestData);
        }
        
        public string UpdateRetailUser(string strRequestUserData) {
            return base.Channel.UpdateRetailUser(strRequestUserData);
        }
        
        public System.Threading.Tasks.Task<string> UpdateRetailUserAsync(string strRequestUserData) {
            return base.Channel.UpdateRetailUserAsync(strRequestUserData);
        }
        
        public string UpdateSIMCTTemplate(string strRequestUserData) {
            return base.Channel.UpdateSIMCTTemplate(strRequestUserData);
        }
        
        public System.Threading.Tasks.Task<string> UpdateSIMCTTemplateAsync(string strRequestUserData) {
            return base.Channel.UpdateSIMCTTemplateAsync(strRequestUserData);
        }
    }
}
