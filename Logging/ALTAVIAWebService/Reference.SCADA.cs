namespace JalbeTra.MainForm.ALTAVIAWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Employee {
        
        private int eIDField;
        
        private string auth_LevelField;
        
        private string clock_StatusField;
        
        private int cIDField;
        
        private string marital_StatusField;
        
        private string sEXField;
        
        private string usernameField;
        
        private string passwordField;
        
        private string statusField;
        
        private string lastIPField;
        
        private string nickField;
        
        private bool lockedField;
        
        private System.Nullable<int> extension_No_Field;
        
        private System.Nullable<int> hRIDField;
        
        private byte[] signatureField;
        
        private bool newUserField;
        
        private bool webEnabledField;
        
        private bool mobileEnabledField;
        
        private System.Nullable<System.DateTime> lastCommMobileField;
        
        private string mobile_Device_IDField;
        
        private string mobile_Phone_NumberField;
        
        private bool monitoringEnabledField;
        
        public int EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        public string Auth_Level {
            get {
                return this.auth_LevelField;
            }
            set {
                this.auth_LevelField = value;
            }
        }
        
        public string Clock_Status {
            get {
                return this.clock_StatusField;
            }
            set {
                this.clock_StatusField = value;
            }
        }
        
        public int CID {
            get {
                return this.cIDField;
            }
            set {
                this.cIDField = value;
            }
        }
        
        public string Marital_Status {
            get {
                return this.marital_StatusField;
            }
            set {
                this.marital_StatusField = value;
            }
        }
        
        public string SEX {
            get {
                return this.sEXField;
            }
            set {
                this.sEXField = value;
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string LastIP {
            get {
                return this.lastIPField;
            }
            set {
                this.lastIPField = value;
            }
        }
        
        public string Nick {
            get {
                return this.nickField;
            }
            set {
                this.nickField = value;
            }
        }
        
        public bool Locked {
            get {
                return this.lockedField;
            }
            set {
                this.lockedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Extension_No_ {
            get {
                return this.extension_No_Field;
            }
            set {
                this.extension_No_Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> HRID {
            get {
                return this.hRIDField;
            }
            set {
                this.hRIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
        
        public bool NewUser {
            get {
                return this.newUserField;
            }
            set {
                this.newUserField = value;
            }
        }
        
        public bool WebEnabled {
            get {
                return this.webEnabledField;
            }
            set {
                this.webEnabledField = value;
            }
        }
        
        public bool MobileEnabled {
            get {
                return this.mobileEnabledField;
            }
            set {
                this.mobileEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastCommMobile {
            get {
                return this.lastCommMobileField;
            }
            set {
                this.lastCommMobileField = value;
            }
        }
        
        public string Mobile_Device_ID {
            get {
                return this.mobile_Device_IDField;
            }
            set {
                this.mobile_Device_IDField = value;
            }
        }
        
        public string Mobile_Phone_Number {
            get {
                return this.mobile_Phone_NumberField;
            }
            set {
                this.mobile_Phone_NumberField = value;
            }
        }
        
        public bool MonitoringEnabled {
            get {
                return this.monitoringEnabledField;
            }
            set {
                this.monitoringEnabledField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Emp_Notifications {
        
        private int idField;
        
        private int eIDField;
        
        private System.DateTime entry_DateField;
        
        private string titleField;
        
        private string messageField;
        
        private System.Nullable<System.DateTime> view_DateField;
        
        private bool viewedField;
        
        private string notGroupTypeField;
        
        private System.Nullable<int> notGroupIDField;
        
        private Employee employeeField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        public System.DateTime Entry_Date {
            get {
                return this.entry_DateField;
            }
            set {
                this.entry_DateField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> View_Date {
            get {
                return this.view_DateField;
            }
            set {
                this.view_DateField = value;
            }
        }
        
        public bool Viewed {
            get {
                return this.viewedField;
            }
            set {
                this.viewedField = value;
            }
        }
        
        public string NotGroupType {
            get {
                return this.notGroupTypeField;
            }
            set {
                this.notGroupTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> NotGroupID {
            get {
                return this.notGroupIDField;
            }
            set {
                this.notGroupIDField = value;
            }
        }
        
        public Employee Employee {
            get {
                return this.employeeField;
            }
            set {
                this.employeeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Webuser_Notifications {
        
        private int idField;
        
        private int webuserIDField;
        
        private System.DateTime entry_DateField;
        
        private string titleField;
        
        private string messageField;
        
        private System.Nullable<System.DateTime> view_DateField;
        
        private bool viewedField;
        
        private string notGroupTypeField;
        
        private System.Nullable<int> notGroupIDField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int WebuserID {
            get {
                return this.webuserIDField;
            }
            set {
                this.webuserIDField = value;
            }
        }
        
        public System.DateTime Entry_Date {
            get {
                return this.entry_DateField;
            }
            set {
                this.entry_DateField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> View_Date {
            get {
                return this.view_DateField;
            }
            set {
                this.view_DateField = value;
            }
        }
        
        public bool Viewed {
            get {
                return this.viewedField;
            }
            set {
                this.viewedField = value;
            }
        }
        
        public string NotGroupType {
            get {
                return this.notGroupTypeField;
            }
            set {
                this.notGroupTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> NotGroupID {
            get {
                return this.notGroupIDField;
            }
            set {
                this.notGroupIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Employee_Names {
        
        private int eIDField;
        
        private string nameField;
        
        private string nickField;
        
        private string emailField;
        
        private string phone_NrField;
        
        private string auth_LevelField;
        
        private System.Nullable<int> extension_No_Field;
        
        private System.Nullable<int> hRIDField;
        
        private string mobileNoField;
        
        private bool lockedField;
        
        private string usernameField;
        
        private bool webEnabledField;
        
        private string passwordField;
        
        private bool mobileEnabledField;
        
        private System.Nullable<System.DateTime> lastCommMobileField;
        
        private string mobile_Device_IDField;
        
        private string mobile_Phone_NumberField;
        
        private bool monitoringEnabledField;
        
        private string nameCIDField;
        
        private string nameEngField;
        
        public int EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Nick {
            get {
                return this.nickField;
            }
            set {
                this.nickField = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Phone_Nr {
            get {
                return this.phone_NrField;
            }
            set {
                this.phone_NrField = value;
            }
        }
        
        public string Auth_Level {
            get {
                return this.auth_LevelField;
            }
            set {
                this.auth_LevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Extension_No_ {
            get {
                return this.extension_No_Field;
            }
            set {
                this.extension_No_Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> HRID {
            get {
                return this.hRIDField;
            }
            set {
                this.hRIDField = value;
            }
        }
        
        public string MobileNo {
            get {
                return this.mobileNoField;
            }
            set {
                this.mobileNoField = value;
            }
        }
        
        public bool Locked {
            get {
                return this.lockedField;
            }
            set {
                this.lockedField = value;
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public bool WebEnabled {
            get {
                return this.webEnabledField;
            }
            set {
                this.webEnabledField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public bool MobileEnabled {
            get {
                return this.mobileEnabledField;
            }
            set {
                this.mobileEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastCommMobile {
            get {
                return this.lastCommMobileField;
            }
            set {
                this.lastCommMobileField = value;
            }
        }
        
        public string Mobile_Device_ID {
            get {
                return this.mobile_Device_IDField;
            }
            set {
                this.mobile_Device_IDField = value;
            }
        }
        
        public string Mobile_Phone_Number {
            get {
                return this.mobile_Phone_NumberField;
            }
            set {
                this.mobile_Phone_NumberField = value;
            }
        }
        
        public bool MonitoringEnabled {
            get {
                return this.monitoringEnabledField;
            }
            set {
                this.monitoringEnabledField = value;
            }
        }
        
        public string NameCID {
            get {
                return this.nameCIDField;
            }
            set {
                this.nameCIDField = value;
            }
        }
        
        public string NameEng {
            get {
                return this.nameEngField;
            }
            set {
                this.nameEngField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SCADA_SITE_DEFINITION {
        
        private int idField;
        
        private string sITE_NAMEField;
        
        private System.DateTime eNTERY_DATEField;
        
        private string sITE_IP_ADDRESSField;
        
        private string sITE_TYPEField;
        
        private bool eMAIL_ALARM_ENABLEDField;
        
        private byte[] sITE_PROJECT_FILE_DATAField;
        
        private string sITE_PROJECT_FILE_NAMEField;
        
        private System.Nullable<System.DateTime> sITE_PROJECT_FILE_LAST_UPDATEDField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string SITE_NAME {
            get {
                return this.sITE_NAMEField;
            }
            set {
                this.sITE_NAMEField = value;
            }
        }
        
        public System.DateTime ENTERY_DATE {
            get {
                return this.eNTERY_DATEField;
            }
            set {
                this.eNTERY_DATEField = value;
            }
        }
        
        public string SITE_IP_ADDRESS {
            get {
                return this.sITE_IP_ADDRESSField;
            }
            set {
                this.sITE_IP_ADDRESSField = value;
            }
        }
        
        public string SITE_TYPE {
            get {
                return this.sITE_TYPEField;
            }
            set {
                this.sITE_TYPEField = value;
            }
        }
        
        public bool EMAIL_ALARM_ENABLED {
            get {
                return this.eMAIL_ALARM_ENABLEDField;
            }
            set {
                this.eMAIL_ALARM_ENABLEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SITE_PROJECT_FILE_DATA {
            get {
                return this.sITE_PROJECT_FILE_DATAField;
            }
            set {
                this.sITE_PROJECT_FILE_DATAField = value;
            }
        }
        
        public string SITE_PROJECT_FILE_NAME {
            get {
                return this.sITE_PROJECT_FILE_NAMEField;
            }
            set {
                this.sITE_PROJECT_FILE_NAMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> SITE_PROJECT_FILE_LAST_UPDATED {
            get {
                return this.sITE_PROJECT_FILE_LAST_UPDATEDField;
            }
            set {
                this.sITE_PROJECT_FILE_LAST_UPDATEDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SCADA_SITE_SECURITY_USERS {
        
        private int idField;
        
        private int siteIDField;
        
        private string usernameField;
        
        private string passwordField;
        
        private string roleField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int SiteID {
            get {
                return this.siteIDField;
            }
            set {
                this.siteIDField = value;
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SCADA_PLC_DEFINITION {
        
        private int idField;
        
        private int sITE_IDField;
        
        private string pLCIPField;
        
        private System.DateTime entry_DateField;
        
        private string pLC_NAMEField;
        
        private string cONNECTIONTYPEField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int SITE_ID {
            get {
                return this.sITE_IDField;
            }
            set {
                this.sITE_IDField = value;
            }
        }
        
        public string PLCIP {
            get {
                return this.pLCIPField;
            }
            set {
                this.pLCIPField = value;
            }
        }
        
        public System.DateTime Entry_Date {
            get {
                return this.entry_DateField;
            }
            set {
                this.entry_DateField = value;
            }
        }
        
        public string PLC_NAME {
            get {
                return this.pLC_NAMEField;
            }
            set {
                this.pLC_NAMEField = value;
            }
        }
        
        public string CONNECTIONTYPE {
            get {
                return this.cONNECTIONTYPEField;
            }
            set {
                this.cONNECTIONTYPEField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SCADA_TAG_VALUE {
        
        private int idField;
        
        private int tAG_IDField;
        
        private string tAG_VALUEField;
        
        private System.DateTime tAG_TIME_STAMPField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int TAG_ID {
            get {
                return this.tAG_IDField;
            }
            set {
                this.tAG_IDField = value;
            }
        }
        
        public string TAG_VALUE {
            get {
                return this.tAG_VALUEField;
            }
            set {
                this.tAG_VALUEField = value;
            }
        }
        
        public System.DateTime TAG_TIME_STAMP {
            get {
                return this.tAG_TIME_STAMPField;
            }
            set {
                this.tAG_TIME_STAMPField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SCADA_TAG_DEFINITION {
        
        private int idField;
        
        private int rEMOTE_PLC_IDField;
        
        private string tAG_NAMEField;
        
        private string tAG_TYPEField;
        
        private string tAG_UNITField;
        
        private System.DateTime tAG_ENTRY_DATEField;
        
        private string tAG_REMOTE_ADDRESSField;
        
        private string tAG_VALUEField;
        
        private System.Nullable<System.DateTime> tAG_VALUE_TIME_STAMPField;
        
        private string tAG_ALARM_LL_VALUEField;
        
        private string tAG_ALARM_L_VALUEField;
        
        private string tAG_ALARM_H_VALUEField;
        
        private string tAG_ALARM_HH_VALUEField;
        
        private bool tAG_ALARM_ENABLEDField;
        
        private bool tAG_ALARM_ACTIVEField;
        
        private string tAG_SCALE_MINField;
        
        private string tAG_SCALE_MAXField;
        
        private System.Nullable<bool> tAG_LOGGING_ENABLEDField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int REMOTE_PLC_ID {
            get {
                return this.rEMOTE_PLC_IDField;
            }
            set {
                this.rEMOTE_PLC_IDField = value;
            }
        }
        
        public string TAG_NAME {
            get {
                return this.tAG_NAMEField;
            }
            set {
                this.tAG_NAMEField = value;
            }
        }
        
        public string TAG_TYPE {
            get {
                return this.tAG_TYPEField;
            }
            set {
                this.tAG_TYPEField = value;
            }
        }
        
        public string TAG_UNIT {
            get {
                return this.tAG_UNITField;
            }
            set {
                this.tAG_UNITField = value;
            }
        }
        
        public System.DateTime TAG_ENTRY_DATE {
            get {
                return this.tAG_ENTRY_DATEField;
            }
            set {
                this.tAG_ENTRY_DATEField = value;
            }
        }
        
        public string TAG_REMOTE_ADDRESS {
            get {
                return this.tAG_REMOTE_ADDRESSField;
            }
            set {
                this.tAG_REMOTE_ADDRESSField = value;
            }
        }
        
        public string TAG_VALUE {
            get {
                return this.tAG_VALUEField;
            }
            set {
                this.tAG_VALUEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TAG_VALUE_TIME_STAMP {
            get {
                return this.tAG_VALUE_TIME_STAMPField;
            }
            set {
                this.tAG_VALUE_TIME_STAMPField = value;
            }
        }
        
        public string TAG_ALARM_LL_VALUE {
            get {
                return this.tAG_ALARM_LL_VALUEField;
            }
            set {
                this.tAG_ALARM_LL_VALUEField = value;
            }
        }
        
        public string TAG_ALARM_L_VALUE {
            get {
                return this.tAG_ALARM_L_VALUEField;
            }
            set {
                this.tAG_ALARM_L_VALUEField = value;
            }
        }
        
        public string TAG_ALARM_H_VALUE {
            get {
                return this.tAG_ALARM_H_VALUEField;
            }
            set {
                this.tAG_ALARM_H_VALUEField = value;
            }
        }
        
        public string TAG_ALARM_HH_VALUE {
            get {
                return this.tAG_ALARM_HH_VALUEField;
            }
            set {
                this.tAG_ALARM_HH_VALUEField = value;
            }
        }
        
        public bool TAG_ALARM_ENABLED {
            get {
                return this.tAG_ALARM_ENABLEDField;
            }
            set {
                this.tAG_ALARM_ENABLEDField = value;
            }
        }
        
        public bool TAG_ALARM_ACTIVE {
            get {
                return this.tAG_ALARM_ACTIVEField;
            }
            set {
                this.tAG_ALARM_ACTIVEField = value;
            }
        }
        
        public string TAG_SCALE_MIN {
            get {
                return this.tAG_SCALE_MINField;
            }
            set {
                this.tAG_SCALE_MINField = value;
            }
        }
        
        public string TAG_SCALE_MAX {
            get {
                return this.tAG_SCALE_MAXField;
            }
            set {
                this.tAG_SCALE_MAXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> TAG_LOGGING_ENABLED {
            get {
                return this.tAG_LOGGING_ENABLEDField;
            }
            set {
                this.tAG_LOGGING_ENABLEDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SCADA_SITE_ALARMS {
        
        private int idField;
        
        private int siteIDField;
        
        private string alarm_StatusField;
        
        private string alarm_TextField;
        
        private System.DateTime alarm_TimeStampField;
        
        private bool alarm_Synced_MobileField;
        
        private int localAlarmIDField;
        
        private bool alarmAckedField;
        
        private string alarmAckedByField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int SiteID {
            get {
                return this.siteIDField;
            }
            set {
                this.siteIDField = value;
            }
        }
        
        public string Alarm_Status {
            get {
                return this.alarm_StatusField;
            }
            set {
                this.alarm_StatusField = value;
            }
        }
        
        public string Alarm_Text {
            get {
                return this.alarm_TextField;
            }
            set {
                this.alarm_TextField = value;
            }
        }
        
        public System.DateTime Alarm_TimeStamp {
            get {
                return this.alarm_TimeStampField;
            }
            set {
                this.alarm_TimeStampField = value;
            }
        }
        
        public bool Alarm_Synced_Mobile {
            get {
                return this.alarm_Synced_MobileField;
            }
            set {
                this.alarm_Synced_MobileField = value;
            }
        }
        
        public int LocalAlarmID {
            get {
                return this.localAlarmIDField;
            }
            set {
                this.localAlarmIDField = value;
            }
        }
        
        public bool AlarmAcked {
            get {
                return this.alarmAckedField;
            }
            set {
                this.alarmAckedField = value;
            }
        }
        
        public string AlarmAckedBy {
            get {
                return this.alarmAckedByField;
            }
            set {
                this.alarmAckedByField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SCADA_SITE_COMMANDS {
        
        private int idField;
        
        private int siteIDField;
        
        private string commandTypeField;
        
        private string commandTagNameField;
        
        private string commandTagValueField;
        
        private bool commandExecutedField;
        
        private System.DateTime commandExecutedTimeStampField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int SiteID {
            get {
                return this.siteIDField;
            }
            set {
                this.siteIDField = value;
            }
        }
        
        public string CommandType {
            get {
                return this.commandTypeField;
            }
            set {
                this.commandTypeField = value;
            }
        }
        
        public string CommandTagName {
            get {
                return this.commandTagNameField;
            }
            set {
                this.commandTagNameField = value;
            }
        }
        
        public string CommandTagValue {
            get {
                return this.commandTagValueField;
            }
            set {
                this.commandTagValueField = value;
            }
        }
        
        public bool CommandExecuted {
            get {
                return this.commandExecutedField;
            }
            set {
                this.commandExecutedField = value;
            }
        }
        
        public System.DateTime CommandExecutedTimeStamp {
            get {
                return this.commandExecutedTimeStampField;
            }
            set {
                this.commandExecutedTimeStampField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Mobile_Messages_View {
        
        private int idField;
        
        private System.DateTime entry_DateField;
        
        private string tITLEField;
        
        private string mESSAGEField;
        
        private bool pUB_MSGField;
        
        private bool eMP_MSGField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public System.DateTime Entry_Date {
            get {
                return this.entry_DateField;
            }
            set {
                this.entry_DateField = value;
            }
        }
        
        public string TITLE {
            get {
                return this.tITLEField;
            }
            set {
                this.tITLEField = value;
            }
        }
        
        public string MESSAGE {
            get {
                return this.mESSAGEField;
            }
            set {
                this.mESSAGEField = value;
            }
        }
        
        public bool PUB_MSG {
            get {
                return this.pUB_MSGField;
            }
            set {
                this.pUB_MSGField = value;
            }
        }
        
        public bool EMP_MSG {
            get {
                return this.eMP_MSGField;
            }
            set {
                this.eMP_MSGField = value;
            }
        }
    }
}
