namespace JalbeTra.MainForm.ALTAVIAWebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Mobile_PhoneCalls_NoData {
        
        private int idField;
        
        private System.Nullable<int> eIDField;
        
        private string callTypeField;
        
        private string phoneNumberField;
        
        private string mobileInfoField;
        
        private System.Nullable<System.DateTime> remote_Entry_DateField;
        
        private System.Nullable<System.DateTime> local_Entry_DateField;
        
        private string nameField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        public string CallType {
            get {
                return this.callTypeField;
            }
            set {
                this.callTypeField = value;
            }
        }
        
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        public string MobileInfo {
            get {
                return this.mobileInfoField;
            }
            set {
                this.mobileInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Remote_Entry_Date {
            get {
                return this.remote_Entry_DateField;
            }
            set {
                this.remote_Entry_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Local_Entry_Date {
            get {
                return this.local_Entry_DateField;
            }
            set {
                this.local_Entry_DateField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Mobile_PhoneCalls_View {
        
        private int idField;
        
        private System.Nullable<int> eIDField;
        
        private System.Nullable<System.DateTime> local_Entry_DateField;
        
        private System.Nullable<System.DateTime> remote_Entry_DateField;
        
        private string mobileInfoField;
        
        private string phoneNumberField;
        
        private string callTypeField;
        
        private byte[] voiceDataField;
        
        private string nameField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Local_Entry_Date {
            get {
                return this.local_Entry_DateField;
            }
            set {
                this.local_Entry_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Remote_Entry_Date {
            get {
                return this.remote_Entry_DateField;
            }
            set {
                this.remote_Entry_DateField = value;
            }
        }
        
        public string MobileInfo {
            get {
                return this.mobileInfoField;
            }
            set {
                this.mobileInfoField = value;
            }
        }
        
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        public string CallType {
            get {
                return this.callTypeField;
            }
            set {
                this.callTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] VoiceData {
            get {
                return this.voiceDataField;
            }
            set {
                this.voiceDataField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Mobile_PhoneCalls {
        
        private int idField;
        
        private System.Nullable<int> eIDField;
        
        private System.Nullable<System.DateTime> local_Entry_DateField;
        
        private System.Nullable<System.DateTime> remote_Entry_DateField;
        
        private string mobileInfoField;
        
        private string phoneNumberField;
        
        private string callTypeField;
        
        private byte[] voiceDataField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Local_Entry_Date {
            get {
                return this.local_Entry_DateField;
            }
            set {
                this.local_Entry_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Remote_Entry_Date {
            get {
                return this.remote_Entry_DateField;
            }
            set {
                this.remote_Entry_DateField = value;
            }
        }
        
        public string MobileInfo {
            get {
                return this.mobileInfoField;
            }
            set {
                this.mobileInfoField = value;
            }
        }
        
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        public string CallType {
            get {
                return this.callTypeField;
            }
            set {
                this.callTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] VoiceData {
            get {
                return this.voiceDataField;
            }
            set {
                this.voiceDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WebUser_Groups {
        
        private int idField;
        
        private string groupNameField;
        
        private double factorField;
        
        private string paymentTermField;

        private double partsFactorField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        public double Factor {
            get {
                return this.factorField;
            }
            set {
                this.factorField = value;
            }
        }
        
        public string PaymentTerm {
            get {
                return this.paymentTermField;
            }
            set {
                this.paymentTermField = value;
            }
        }
        
        public double PartsFactor {
            get {
                return this.partsFactorField;
            }
            set {
                this.partsFactorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EQ_Web_2010 {
        
        private string nameField;
        
        private string descriptionField;
        
        private string function_NameField;
        
        private string cons_FormField;
        
        private string cat_TypeField;
        
        private bool enclosureField;
        
        private bool lumsumField;
        
        private System.Nullable<int> lineOrderField;
        
        private bool visibleField;
        
        private int widthField;
        
        private int heightField;
        
        private int depthField;
        
        private int weightField;
        
        private string auto_Cad_Front_Layout_BlockField;
        
        private string auto_CAd_Internal_Layout_BlockField;
        
        private string remarksField;
        
        private System.Nullable<int> dCurrentField;
        
        private System.Nullable<int> dPolesField;
        
        private System.Nullable<int> dSCurrentCapField;

        private System.Nullable<int> dFrameSizeField;
        
        private System.Nullable<int> dStarterKWRatingField;
        
        private string dTypeField;
        
        private string manufacturerField;
        
        private string price_BasisField;
        
        private string bTypeField;
        
        private int idField;
        
        private System.Nullable<double> tOTAL_GEField;
        
        private System.Nullable<double> tOTAL_ABBField;
        
        private System.Nullable<double> tOTAL_SCHNEIDERField;
        
        private System.Nullable<double> tOTAL_CUTTLERField;
        
        private System.Nullable<int> nWAYSField;
        
        private System.Nullable<bool> row_Type_PanelField;
        
        private System.Nullable<bool> single_RowField;
        
        private System.Nullable<double> dStarterKWRating2Field;
        
        private string ePLAN_MACROField;
        
        private string ePLAN_VARField;
        
        private string ePLAN_OPTIONField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string Function_Name {
            get {
                return this.function_NameField;
            }
            set {
                this.function_NameField = value;
            }
        }
        
        public string Cons_Form {
            get {
                return this.cons_FormField;
            }
            set {
                this.cons_FormField = value;
            }
        }
        
        public string Cat_Type {
            get {
                return this.cat_TypeField;
            }
            set {
                this.cat_TypeField = value;
            }
        }
        
        public bool Enclosure {
            get {
                return this.enclosureField;
            }
            set {
                this.enclosureField = value;
            }
        }
        
        public bool Lumsum {
            get {
                return this.lumsumField;
            }
            set {
                this.lumsumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LineOrder {
            get {
                return this.lineOrderField;
            }
            set {
                this.lineOrderField = value;
            }
        }
        
        public bool Visible {
            get {
                return this.visibleField;
            }
            set {
                this.visibleField = value;
            }
        }
        
        public int Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public int Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public int Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        public int Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public string Auto_Cad_Front_Layout_Block {
            get {
                return this.auto_Cad_Front_Layout_BlockField;
            }
            set {
                this.auto_Cad_Front_Layout_BlockField = value;
            }
        }
        
        public string Auto_CAd_Internal_Layout_Block {
            get {
                return this.auto_CAd_Internal_Layout_BlockField;
            }
            set {
                this.auto_CAd_Internal_Layout_BlockField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DCurrent {
            get {
                return this.dCurrentField;
            }
            set {
                this.dCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DPoles {
            get {
                return this.dPolesField;
            }
            set {
                this.dPolesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DSCurrentCap {
            get {
                return this.dSCurrentCapField;
            }
            set {
                this.dSCurrentCapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DFrameSize {
            get {
                return this.dFrameSizeField;
            }
            set {
                this.dFrameSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DStarterKWRating {
            get {
                return this.dStarterKWRatingField;
            }
            set {
                this.dStarterKWRatingField = value;
            }
        }
        
        public string DType {
            get {
                return this.dTypeField;
            }
            set {
                this.dTypeField = value;
            }
        }
        
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public string Price_Basis {
            get {
                return this.price_BasisField;
            }
            set {
                this.price_BasisField = value;
            }
        }
        
        public string BType {
            get {
                return this.bTypeField;
            }
            set {
                this.bTypeField = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> TOTAL_GE {
            get {
                return this.tOTAL_GEField;
            }
            set {
                this.tOTAL_GEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> TOTAL_ABB {
            get {
                return this.tOTAL_ABBField;
            }
            set {
                this.tOTAL_ABBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> TOTAL_SCHNEIDER {
            get {
                return this.tOTAL_SCHNEIDERField;
            }
            set {
                this.tOTAL_SCHNEIDERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> TOTAL_CUTTLER {
            get {
                return this.tOTAL_CUTTLERField;
            }
            set {
                this.tOTAL_CUTTLERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> NWAYS {
            get {
                return this.nWAYSField;
            }
            set {
                this.nWAYSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Row_Type_Panel {
            get {
                return this.row_Type_PanelField;
            }
            set {
                this.row_Type_PanelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Single_Row {
            get {
                return this.single_RowField;
            }
            set {
                this.single_RowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> DStarterKWRating2 {
            get {
                return this.dStarterKWRating2Field;
            }
            set {
                this.dStarterKWRating2Field = value;
            }
        }
        
        public string EPLAN_MACRO {
            get {
                return this.ePLAN_MACROField;
            }
            set {
                this.ePLAN_MACROField = value;
            }
        }
        
        public string EPLAN_VAR {
            get {
                return this.ePLAN_VARField;
            }
            set {
                this.ePLAN_VARField = value;
            }
        }
        
        public string EPLAN_OPTION {
            get {
                return this.ePLAN_OPTIONField;
            }
            set {
                this.ePLAN_OPTIONField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class FB_INCOMERS_VIEW {
        
        private int idField;
        
        private System.Nullable<int> dCurrentField;
        
        private System.Nullable<int> dPolesField;
        
        private System.Nullable<int> dFrameSizeField;
        
        private System.Nullable<int> dSCurrentCapField;
        
        private string dTypeField;
        
        private string bTypeField;
        
        private string remarksField;
        
        private string nameField;
        
        private string manufacturerField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DCurrent {
            get {
                return this.dCurrentField;
            }
            set {
                this.dCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DPoles {
            get {
                return this.dPolesField;
            }
            set {
                this.dPolesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DFrameSize {
            get {
                return this.dFrameSizeField;
            }
            set {
                this.dFrameSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DSCurrentCap {
            get {
                return this.dSCurrentCapField;
            }
            set {
                this.dSCurrentCapField = value;
            }
        }
        
        public string DType {
            get {
                return this.dTypeField;
            }
            set {
                this.dTypeField = value;
            }
        }
        
        public string BType {
            get {
                return this.bTypeField;
            }
            set {
                this.bTypeField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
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
        
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class FB_Feeders_View {
        
        private int idField;
        
        private System.Nullable<int> dCurrentField;
        
        private System.Nullable<int> dPolesField;
        
        private System.Nullable<int> dFrameSizeField;
        
        private System.Nullable<int> dSCurrentCapField;

        private string dTypeField;
        
        private string bTypeField;
        
        private string remarksField;
        
        private string nameField;
        
        private string manufacturerField;
        
        private System.Nullable<int> lineOrderField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DCurrent {
            get {
                return this.dCurrentField;
            }
            set {
                this.dCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DPoles {
            get {
                return this.dPolesField;
            }
            set {
                this.dPolesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DFrameSize {
            get {
                return this.dFrameSizeField;
            }
            set {
                this.dFrameSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DSCurrentCap {
            get {
                return this.dSCurrentCapField;
            }
            set {
                this.dSCurrentCapField = value;
            }
        }
        
        public string DType {
            get {
                return this.dTypeField;
            }
            set {
                this.dTypeField = value;
            }
        }
        
        public string BType {
            get {
                return this.bTypeField;
            }
            set {
                this.bTypeField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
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
        
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LineOrder {
            get {
                return this.lineOrderField;
            }
            set {
                this.lineOrderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WebProject {
        
        private int idField;
        
        private string projectNameField;
        
        private System.DateTime enteryDateField;
        
        private int webUserIDField;
        
        private string statusField;
        
        private int materialTypeField;
        
        private bool taxableField;
        
        private string remarksField;
        
        private string offerNoField;
        
        private System.Nullable<System.DateTime> offerValidityField;
        
        private string clientField;
        
        private System.Nullable<double> discountField;
        
        private System.Nullable<double> factorField;
        
        private System.Nullable<int> groupIDField;
        
        private System.Nullable<double> comissionField;
        
        private System.Nullable<int> altaViaProjectIDField;
        
        private System.Nullable<int> responsibleALTAVIAEmployeeField;
        
        private int revisionField;
        
        private System.Nullable<System.DateTime> revisionDateField;
        
        private System.Nullable<int> archiverIDField;
        
        private bool releasedField;
        
        private bool fixed_TripField;
        
        private System.Nullable<double> eURUSDRATEField;
        
        private string currencyField;
        
        private System.Nullable<int> entered_ByField;
        
        private System.Nullable<double> cOPPER_LME_RATEField;
        
        private string offerTypeField;
        
        private string offerStatusField;
        
        private string orderStatusField;
        
        private string offerAttnNameField;
        
        private string offerAttnMobileField;
        
        private string offerAttnEmailField;
        
        private System.Nullable<bool> offerAutomaticFollowUpField;
        
        private System.Nullable<int> offerReminderSentCountField;
        
        private System.Nullable<bool> offerReminderSendReadyField;
        
        private System.Nullable<bool> offerReminderSentByAutoField;
        
        private System.Nullable<bool> offerReminderExpiredSendReadyField;
        
        private System.Nullable<bool> offerReminderExpiredSentByAutoField;
        
        private System.Nullable<bool> offerReminderMajorFollowUpSendReadyField;
        
        private System.Nullable<bool> offerReminderMajorFollowUpSentByAutoField;
        
        private string lVTransformationField;
        
        private System.Nullable<int> invoiceArchiverIDField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string ProjectName {
            get {
                return this.projectNameField;
            }
            set {
                this.projectNameField = value;
            }
        }
        
        public System.DateTime EnteryDate {
            get {
                return this.enteryDateField;
            }
            set {
                this.enteryDateField = value;
            }
        }
        
        public int WebUserID {
            get {
                return this.webUserIDField;
            }
            set {
                this.webUserIDField = value;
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
        
        public int MaterialType {
            get {
                return this.materialTypeField;
            }
            set {
                this.materialTypeField = value;
            }
        }
        
        public bool Taxable {
            get {
                return this.taxableField;
            }
            set {
                this.taxableField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        public string OfferNo {
            get {
                return this.offerNoField;
            }
            set {
                this.offerNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> OfferValidity {
            get {
                return this.offerValidityField;
            }
            set {
                this.offerValidityField = value;
            }
        }
        
        public string Client {
            get {
                return this.clientField;
            }
            set {
                this.clientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Factor {
            get {
                return this.factorField;
            }
            set {
                this.factorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GroupID {
            get {
                return this.groupIDField;
            }
            set {
                this.groupIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Comission {
            get {
                return this.comissionField;
            }
            set {
                this.comissionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ALTAVIAProjectID {
            get {
                return this.altaViaProjectIDField;
            }
            set {
                this.altaViaProjectIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ResponsibleALTAVIAEmployee {
            get {
                return this.responsibleALTAVIAEmployeeField;
            }
            set {
                this.responsibleALTAVIAEmployeeField = value;
            }
        }
        
        public int Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RevisionDate {
            get {
                return this.revisionDateField;
            }
            set {
                this.revisionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ArchiverID {
            get {
                return this.archiverIDField;
            }
            set {
                this.archiverIDField = value;
            }
        }
        
        public bool Released {
            get {
                return this.releasedField;
            }
            set {
                this.releasedField = value;
            }
        }
        
        public bool Fixed_Trip {
            get {
                return this.fixed_TripField;
            }
            set {
                this.fixed_TripField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> EURUSDRATE {
            get {
                return this.eURUSDRATEField;
            }
            set {
                this.eURUSDRATEField = value;
            }
        }
        
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Entered_By {
            get {
                return this.entered_ByField;
            }
            set {
                this.entered_ByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> COPPER_LME_RATE {
            get {
                return this.cOPPER_LME_RATEField;
            }
            set {
                this.cOPPER_LME_RATEField = value;
            }
        }
        
        public string OfferType {
            get {
                return this.offerTypeField;
            }
            set {
                this.offerTypeField = value;
            }
        }
        
        public string OfferStatus {
            get {
                return this.offerStatusField;
            }
            set {
                this.offerStatusField = value;
            }
        }
        
        public string OrderStatus {
            get {
                return this.orderStatusField;
            }
            set {
                this.orderStatusField = value;
            }
        }
        
        public string OfferAttnName {
            get {
                return this.offerAttnNameField;
            }
            set {
                this.offerAttnNameField = value;
            }
        }
        
        public string OfferAttnMobile {
            get {
                return this.offerAttnMobileField;
            }
            set {
                this.offerAttnMobileField = value;
            }
        }
        
        public string OfferAttnEmail {
            get {
                return this.offerAttnEmailField;
            }
            set {
                this.offerAttnEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OfferAutomaticFollowUp {
            get {
                return this.offerAutomaticFollowUpField;
            }
            set {
                this.offerAutomaticFollowUpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OfferReminderSentCount {
            get {
                return this.offerReminderSentCountField;
            }
            set {
                this.offerReminderSentCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OfferReminderSendReady {
            get {
                return this.offerReminderSendReadyField;
            }
            set {
                this.offerReminderSendReadyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OfferReminderSentByAuto {
            get {
                return this.offerReminderSentByAutoField;
            }
            set {
                this.offerReminderSentByAutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OfferReminderExpiredSendReady {
            get {
                return this.offerReminderExpiredSendReadyField;
            }
            set {
                this.offerReminderExpiredSendReadyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OfferReminderExpiredSentByAuto {
            get {
                return this.offerReminderExpiredSentByAutoField;
            }
            set {
                this.offerReminderExpiredSentByAutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OfferReminderMajorFollowUpSendReady {
            get {
                return this.offerReminderMajorFollowUpSendReadyField;
            }
            set {
                this.offerReminderMajorFollowUpSendReadyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OfferReminderMajorFollowUpSentByAuto {
            get {
                return this.offerReminderMajorFollowUpSentByAutoField;
            }
            set {
                this.offerReminderMajorFollowUpSentByAutoField = value;
            }
        }
        
        public string LVTransformation {
            get {
                return this.lVTransformationField;
            }
            set {
                this.lVTransformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> InvoiceArchiverID {
            get {
                return this.invoiceArchiverIDField;
            }
            set {
                this.invoiceArchiverIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WebUser_Special_Material_Data {
        
        private int idField;
        
        private int webProjectIDField;
        
        private int material_IDField;
        
        private int qtyField;
        
        private string remarksField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int WebProjectID {
            get {
                return this.webProjectIDField;
            }
            set {
                this.webProjectIDField = value;
            }
        }
        
        public int Material_ID {
            get {
                return this.material_IDField;
            }
            set {
                this.material_IDField = value;
            }
        }
        
        public int Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
    }
}
