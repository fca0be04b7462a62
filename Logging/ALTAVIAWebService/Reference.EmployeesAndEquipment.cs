namespace JalbeTra.MainForm.ALTAVIAWebService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Archiver {
        
        private int idField;
        
        private byte[] dataField;
        
        private string descriptionField;
        
        private System.Nullable<int> typeField;
        
        private System.Nullable<int> entered_ByField;
        
        private System.Nullable<int> action_ByField;
        
        private System.Nullable<int> copyField;
        
        private System.Nullable<System.DateTime> entry_DateField;
        
        private System.Nullable<System.DateTime> deadline_DateField;
        
        private System.Nullable<bool> project_SpecificField;
        
        private System.Nullable<int> project_IDField;
        
        private System.Nullable<bool> need_ActionField;
        
        private bool received_NewField;
        
        private System.Nullable<int> lineNumberField;
        
        private bool finalizedField;
        
        private string finalized_MessageField;
        
        private System.Nullable<bool> need_DeadlineField;
        
        private string linked_IDField;
        
        private bool eqField;
        
        private System.Guid rowguidField;
        
        private string key1Field;
        
        private string key2Field;
        
        private string key3Field;
        
        private string key4Field;
        
        private string key5Field;
        
        private bool aCADField;
        
        private bool classifiedField;
        
        private System.Nullable<int> linked_ID_ACTField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Entered_By {
            get {
                return this.entered_ByField;
            }
            set {
                this.entered_ByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Action_By {
            get {
                return this.action_ByField;
            }
            set {
                this.action_ByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Copy {
            get {
                return this.copyField;
            }
            set {
                this.copyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Entry_Date {
            get {
                return this.entry_DateField;
            }
            set {
                this.entry_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Deadline_Date {
            get {
                return this.deadline_DateField;
            }
            set {
                this.deadline_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Project_Specific {
            get {
                return this.project_SpecificField;
            }
            set {
                this.project_SpecificField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Project_ID {
            get {
                return this.project_IDField;
            }
            set {
                this.project_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Need_Action {
            get {
                return this.need_ActionField;
            }
            set {
                this.need_ActionField = value;
            }
        }
        
        /// <remarks/>
        public bool Received_New {
            get {
                return this.received_NewField;
            }
            set {
                this.received_NewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool Finalized {
            get {
                return this.finalizedField;
            }
            set {
                this.finalizedField = value;
            }
        }
        
        /// <remarks/>
        public string Finalized_Message {
            get {
                return this.finalized_MessageField;
            }
            set {
                this.finalized_MessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Need_Deadline {
            get {
                return this.need_DeadlineField;
            }
            set {
                this.need_DeadlineField = value;
            }
        }
        
        /// <remarks/>
        public string Linked_ID {
            get {
                return this.linked_IDField;
            }
            set {
                this.linked_IDField = value;
            }
        }
        
        /// <remarks/>
        public bool EQ {
            get {
                return this.eqField;
            }
            set {
                this.eqField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid rowguid {
            get {
                return this.rowguidField;
            }
            set {
                this.rowguidField = value;
            }
        }
        
        /// <remarks/>
        public string Key1 {
            get {
                return this.key1Field;
            }
            set {
                this.key1Field = value;
            }
        }
        
        /// <remarks/>
        public string Key2 {
            get {
                return this.key2Field;
            }
            set {
                this.key2Field = value;
            }
        }
        
        /// <remarks/>
        public string Key3 {
            get {
                return this.key3Field;
            }
            set {
                this.key3Field = value;
            }
        }
        
        /// <remarks/>
        public string Key4 {
            get {
                return this.key4Field;
            }
            set {
                this.key4Field = value;
            }
        }
        
        /// <remarks/>
        public string Key5 {
            get {
                return this.key5Field;
            }
            set {
                this.key5Field = value;
            }
        }
        
        /// <remarks/>
        public bool ACAD {
            get {
                return this.aCADField;
            }
            set {
                this.aCADField = value;
            }
        }
        
        /// <remarks/>
        public bool Classified {
            get {
                return this.classifiedField;
            }
            set {
                this.classifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Linked_ID_ACT {
            get {
                return this.linked_ID_ACTField;
            }
            set {
                this.linked_ID_ACTField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Document_List_General {
        
        private int idField;
        
        private System.Nullable<System.DateTime> entered_DateField;
        
        private string typeField;
        
        private System.Nullable<System.DateTime> eID_DateField;
        
        private string messageField;
        
        private System.Nullable<int> project_IDField;
        
        private System.Nullable<int> binder_IDField;
        
        private System.Nullable<System.DateTime> deadline_DateField;
        
        private string nameField;
        
        private System.Nullable<int> eIDField;
        
        private bool finalizedField;
        
        private bool received_NewField;
        
        private string descriptionField;
        
        private bool eqField;
        
        private string key1Field;
        
        private string key2Field;
        
        private string key3Field;
        
        private string key4Field;
        
        private string key5Field;
        
        private string linked_IDField;
        
        private System.Nullable<int> hR_IDField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Entered_Date {
            get {
                return this.entered_DateField;
            }
            set {
                this.entered_DateField = value;
            }
        }
        
        /// <remarks/>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> EID_Date {
            get {
                return this.eID_DateField;
            }
            set {
                this.eID_DateField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Project_ID {
            get {
                return this.project_IDField;
            }
            set {
                this.project_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Binder_ID {
            get {
                return this.binder_IDField;
            }
            set {
                this.binder_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Deadline_Date {
            get {
                return this.deadline_DateField;
            }
            set {
                this.deadline_DateField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        /// <remarks/>
        public bool Finalized {
            get {
                return this.finalizedField;
            }
            set {
                this.finalizedField = value;
            }
        }
        
        /// <remarks/>
        public bool Received_New {
            get {
                return this.received_NewField;
            }
            set {
                this.received_NewField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool EQ {
            get {
                return this.eqField;
            }
            set {
                this.eqField = value;
            }
        }
        
        /// <remarks/>
        public string Key1 {
            get {
                return this.key1Field;
            }
            set {
                this.key1Field = value;
            }
        }
        
        /// <remarks/>
        public string Key2 {
            get {
                return this.key2Field;
            }
            set {
                this.key2Field = value;
            }
        }
        
        /// <remarks/>
        public string Key3 {
            get {
                return this.key3Field;
            }
            set {
                this.key3Field = value;
            }
        }
        
        /// <remarks/>
        public string Key4 {
            get {
                return this.key4Field;
            }
            set {
                this.key4Field = value;
            }
        }
        
        /// <remarks/>
        public string Key5 {
            get {
                return this.key5Field;
            }
            set {
                this.key5Field = value;
            }
        }
        
        /// <remarks/>
        public string Linked_ID {
            get {
                return this.linked_IDField;
            }
            set {
                this.linked_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> HR_ID {
            get {
                return this.hR_IDField;
            }
            set {
                this.hR_IDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Emp_Clock_View {
        
        private string cardNoField;
        
        private System.Nullable<System.DateTime> transDateField;
        
        private System.Nullable<System.DateTime> transTimeField;
        
        private string companyField;
        
        private string nameField;
        
        private string emailField;
        
        private string funcDescEngField;
        
        private int eIDField;

        private int transNoField;
        
        /// <remarks/>
        public string CardNo {
            get {
                return this.cardNoField;
            }
            set {
                this.cardNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TransDate {
            get {
                return this.transDateField;
            }
            set {
                this.transDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TransTime {
            get {
                return this.transTimeField;
            }
            set {
                this.transTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string FuncDescEng {
            get {
                return this.funcDescEngField;
            }
            set {
                this.funcDescEngField = value;
            }
        }
        
        /// <remarks/>
        public int EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }

        /// <remarks/>
        public int TransNo {
            get {
                return this.transNoField;
            }
            set {
                this.transNoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Emp_Mobile_Clockins {
        
        private int idField;
        
        private int eIDField;
        
        private System.Nullable<System.DateTime> entry_DateField;
        
        private System.DateTime dateField;
        
        private System.DateTime timeField;
        
        private string clockInReasonField;
        
        private string clockInTypeField;
        
        private string clockIDField;
        
        private string managerReasonField;
        
        private bool managerApprovedField;
        
        private bool accountingEnteredField;
        
        private string statusField;
        
        private System.Nullable<System.DateTime> accountingEntryDateField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Entry_Date {
            get {
                return this.entry_DateField;
            }
            set {
                this.entry_DateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        public string ClockInReason {
            get {
                return this.clockInReasonField;
            }
            set {
                this.clockInReasonField = value;
            }
        }
        
        /// <remarks/>
        public string ClockInType {
            get {
                return this.clockInTypeField;
            }
            set {
                this.clockInTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ClockID {
            get {
                return this.clockIDField;
            }
            set {
                this.clockIDField = value;
            }
        }
        
        /// <remarks/>
        public string ManagerReason {
            get {
                return this.managerReasonField;
            }
            set {
                this.managerReasonField = value;
            }
        }
        
        /// <remarks/>
        public bool ManagerApproved {
            get {
                return this.managerApprovedField;
            }
            set {
                this.managerApprovedField = value;
            }
        }
        
        /// <remarks/>
        public bool AccountingEntered {
            get {
                return this.accountingEnteredField;
            }
            set {
                this.accountingEnteredField = value;
            }
        }
        
        /// <remarks/>
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AccountingEntryDate {
            get {
                return this.accountingEntryDateField;
            }
            set {
                this.accountingEntryDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Emp_Mobile_Vacations {
        
        private int idField;
        
        private int eIDField;
        
        private System.Nullable<System.DateTime> entry_DateField;
        
        private System.DateTime vacationStartDateField;
        
        private System.Nullable<System.DateTime> leaveStartTimeField;
        
        private System.Nullable<System.DateTime> leaveEndTimeField;
        
        private int numberOfDaysField;
        
        private string vacationReasonField;
        
        private string managerReasonField;
        
        private bool managerApprovedField;
        
        private bool accountingEnteredField;
        
        private string statusField;
        
        private System.Nullable<System.DateTime> accountingEntryDateField;
        
        private int vacTypeField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Entry_Date {
            get {
                return this.entry_DateField;
            }
            set {
                this.entry_DateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime VacationStartDate {
            get {
                return this.vacationStartDateField;
            }
            set {
                this.vacationStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LeaveStartTime {
            get {
                return this.leaveStartTimeField;
            }
            set {
                this.leaveStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LeaveEndTime {
            get {
                return this.leaveEndTimeField;
            }
            set {
                this.leaveEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public int NumberOfDays {
            get {
                return this.numberOfDaysField;
            }
            set {
                this.numberOfDaysField = value;
            }
        }
        
        /// <remarks/>
        public string VacationReason {
            get {
                return this.vacationReasonField;
            }
            set {
                this.vacationReasonField = value;
            }
        }
        
        /// <remarks/>
        public string ManagerReason {
            get {
                return this.managerReasonField;
            }
            set {
                this.managerReasonField = value;
            }
        }
        
        /// <remarks/>
        public bool ManagerApproved {
            get {
                return this.managerApprovedField;
            }
            set {
                this.managerApprovedField = value;
            }
        }
        
        /// <remarks/>
        public bool AccountingEntered {
            get {
                return this.accountingEnteredField;
            }
            set {
                this.accountingEnteredField = value;
            }
        }
        
        /// <remarks/>
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AccountingEntryDate {
            get {
                return this.accountingEntryDateField;
            }
            set {
                this.accountingEntryDateField = value;
            }
        }
        
        /// <remarks/>
        public int VacType {
            get {
                return this.vacTypeField;
            }
            set {
                this.vacTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EQ_Pictures {
        
        private int idField;
        
        private int eQIDField;
        
        private byte[] pictureField;
        
        private System.DateTime entryDateField;
        
        private bool completeField;
        
        private string errorsNoteField;
        
        private string remarksField;
        
        private EQ eqField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int EQID {
            get {
                return this.eQIDField;
            }
            set {
                this.eQIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Picture {
            get {
                return this.pictureField;
            }
            set {
                this.pictureField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EntryDate {
            get {
                return this.entryDateField;
            }
            set {
                this.entryDateField = value;
            }
        }
        
        /// <remarks/>
        public bool Complete {
            get {
                return this.completeField;
            }
            set {
                this.completeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorsNote {
            get {
                return this.errorsNoteField;
            }
            set {
                this.errorsNoteField = value;
            }
        }
        
        /// <remarks/>
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        /// <remarks/>
        public EQ EQ {
            get {
                return this.eqField;
            }
            set {
                this.eqField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EQ {
        
        private int idField;
        
        private System.DateTime entry_DateField;
        
        private int entered_ByField;
        
        private int project_IDField;
        
        private string statusField;
        
        private string panel_NameField;
        
        private string descriptionField;
        
        private string ref_DrawingField;
        
        private string remarksField;
        
        private int qTYField;
        
        private string cons_FormField;
        
        private bool automation_PanelField;
        
        private string price_BasesField;
        
        private string final_BranchField;
        
        private string manufacturerField;
        
        private System.Nullable<bool> final_Branch_DBField;
        
        private System.Nullable<int> dI_CountField;
        
        private System.Nullable<int> dO_CountField;
        
        private System.Nullable<int> aI_CountField;
        
        private System.Nullable<int> aO_CountField;
        
        private System.Nullable<bool> dI_ProtectedField;
        
        private System.Nullable<bool> dO_ProtectedField;
        
        private System.Nullable<bool> aI_ProtectedField;
        
        private System.Nullable<bool> aO_ProtectedField;
        
        private System.Nullable<int> webProjectIDField;
        
        private System.Guid rowguidField;
        
        private string cable_EntryField;
        
        private string cable_CompartmentField;
        
        private string revisionField;
        
        private string panel_TypeField;
        
        private System.Nullable<int> aCAD_File_IDField;
        
        private System.Nullable<System.DateTime> lastModifiedField;
        
        private System.Nullable<int> lastModifiedByField;
        
        private string category_TypeField;
        
        private bool manualModeField;
        
        private System.Nullable<bool> standardPanelField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Entry_Date {
            get {
                return this.entry_DateField;
            }
            set {
                this.entry_DateField = value;
            }
        }
        
        /// <remarks/>
        public int Entered_By {
            get {
                return this.entered_ByField;
            }
            set {
                this.entered_ByField = value;
            }
        }
        
        /// <remarks/>
        public int Project_ID {
            get {
                return this.project_IDField;
            }
            set {
                this.project_IDField = value;
            }
        }
        
        /// <remarks/>
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string Panel_Name {
            get {
                return this.panel_NameField;
            }
            set {
                this.panel_NameField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string Ref_Drawing {
            get {
                return this.ref_DrawingField;
            }
            set {
                this.ref_DrawingField = value;
            }
        }
        
        /// <remarks/>
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        /// <remarks/>
        public int QTY {
            get {
                return this.qTYField;
            }
            set {
                this.qTYField = value;
            }
        }
        
        /// <remarks/>
        public string Cons_Form {
            get {
                return this.cons_FormField;
            }
            set {
                this.cons_FormField = value;
            }
        }
        
        /// <remarks/>
        public bool Automation_Panel {
            get {
                return this.automation_PanelField;
            }
            set {
                this.automation_PanelField = value;
            }
        }
        
        /// <remarks/>
        public string Price_Bases {
            get {
                return this.price_BasesField;
            }
            set {
                this.price_BasesField = value;
            }
        }
        
        /// <remarks/>
        public string Final_Branch {
            get {
                return this.final_BranchField;
            }
            set {
                this.final_BranchField = value;
            }
        }
        
        /// <remarks/>
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Final_Branch_DB {
            get {
                return this.final_Branch_DBField;
            }
            set {
                this.final_Branch_DBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DI_Count {
            get {
                return this.dI_CountField;
            }
            set {
                this.dI_CountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DO_Count {
            get {
                return this.dO_CountField;
            }
            set {
                this.dO_CountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AI_Count {
            get {
                return this.aI_CountField;
            }
            set {
                this.aI_CountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AO_Count {
            get {
                return this.aO_CountField;
            }
            set {
                this.aO_CountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> DI_Protected {
            get {
                return this.dI_ProtectedField;
            }
            set {
                this.dI_ProtectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> DO_Protected {
            get {
                return this.dO_ProtectedField;
            }
            set {
                this.dO_ProtectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> AI_Protected {
            get {
                return this.aI_ProtectedField;
            }
            set {
                this.aI_ProtectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> AO_Protected {
            get {
                return this.aO_ProtectedField;
            }
            set {
                this.aO_ProtectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> WebProjectID {
            get {
                return this.webProjectIDField;
            }
            set {
                this.webProjectIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid rowguid {
            get {
                return this.rowguidField;
            }
            set {
                this.rowguidField = value;
            }
        }
        
        /// <remarks/>
        public string Cable_Entry {
            get {
                return this.cable_EntryField;
            }
            set {
                this.cable_EntryField = value;
            }
        }
        
        /// <remarks/>
        public string Cable_Compartment {
            get {
                return this.cable_CompartmentField;
            }
            set {
                this.cable_CompartmentField = value;
            }
        }
        
        /// <remarks/>
        public string Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
        
        /// <remarks/>
        public string Panel_Type {
            get {
                return this.panel_TypeField;
            }
            set {
                this.panel_TypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ACAD_File_ID {
            get {
                return this.aCAD_File_IDField;
            }
            set {
                this.aCAD_File_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        public string Category_Type {
            get {
                return this.category_TypeField;
            }
            set {
                this.category_TypeField = value;
            }
        }
        
        /// <remarks/>
        public bool ManualMode {
            get {
                return this.manualModeField;
            }
            set {
                this.manualModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> StandardPanel {
            get {
                return this.standardPanelField;
            }
            set {
                this.standardPanelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EQ_Line {
        
        private int idField;
        
        private int eQ_IDField;
        
        private int qTYField;
        
        private string designationField;
        
        private int eQ_Line_Def_IDField;
        
        private string remarksField;
        
        private System.Guid rowguidField;
        
        private System.Nullable<bool> fB_INCOMERField;
        
        private int sECTION_NOField;
        
        private System.Nullable<int> pARENTIDField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int EQ_ID {
            get {
                return this.eQ_IDField;
            }
            set {
                this.eQ_IDField = value;
            }
        }
        
        /// <remarks/>
        public int QTY {
            get {
                return this.qTYField;
            }
            set {
                this.qTYField = value;
            }
        }
        
        /// <remarks/>
        public string Designation {
            get {
                return this.designationField;
            }
            set {
                this.designationField = value;
            }
        }
        
        /// <remarks/>
        public int EQ_Line_Def_ID {
            get {
                return this.eQ_Line_Def_IDField;
            }
            set {
                this.eQ_Line_Def_IDField = value;
            }
        }
        
        /// <remarks/>
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid rowguid {
            get {
                return this.rowguidField;
            }
            set {
                this.rowguidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> FB_INCOMER {
            get {
                return this.fB_INCOMERField;
            }
            set {
                this.fB_INCOMERField = value;
            }
        }
        
        /// <remarks/>
        public int SECTION_NO {
            get {
                return this.sECTION_NOField;
            }
            set {
                this.sECTION_NOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PARENTID {
            get {
                return this.pARENTIDField;
            }
            set {
                this.pARENTIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ALTAVIA_ITEMS_PRICING_PARTS_SALES {
        
        private int idField;
        
        private string itemCodeField;
        
        private string descriptionField;
        
        private System.Nullable<double> max_PriceField;
        
        private string max_CurrencyField;
        
        private string supplierField;
        
        private double mARKA_AVLField;
        
        private double fZ_AVLField;
        
        private double sAHAB_AVLField;
        
        private double fREEZER_AVLField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string ItemCode {
            get {
                return this.itemCodeField;
            }
            set {
                this.itemCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Max_Price {
            get {
                return this.max_PriceField;
            }
            set {
                this.max_PriceField = value;
            }
        }
        
        /// <remarks/>
        public string Max_Currency {
            get {
                return this.max_CurrencyField;
            }
            set {
                this.max_CurrencyField = value;
            }
        }
        
        /// <remarks/>
        public string Supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
            }
        }
        
        /// <remarks/>
        public double MARKA_AVL {
            get {
                return this.mARKA_AVLField;
            }
            set {
                this.mARKA_AVLField = value;
            }
        }
        
        /// <remarks/>
        public double FZ_AVL {
            get {
                return this.fZ_AVLField;
            }
            set {
                this.fZ_AVLField = value;
            }
        }
        
        /// <remarks/>
        public double SAHAB_AVL {
            get {
                return this.sAHAB_AVLField;
            }
            set {
                this.sAHAB_AVLField = value;
            }
        }
        
        /// <remarks/>
        public double FREEZER_AVL {
            get {
                return this.fREEZER_AVLField;
            }
            set {
                this.fREEZER_AVLField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Emp_Mobile_Locations_View {
        
        private int idField;
        
        private int eIDField;
        
        private System.DateTime entry_DateField;
        
        private string latitudeField;
        
        private string longitudeField;
        
        private string altiudeField;
        
        private string speedField;
        
        private string accuracyField;
        
        private string bearingField;
        
        private string nameField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int EID {
            get {
                return this.eIDField;
            }
            set {
                this.eIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Entry_Date {
            get {
                return this.entry_DateField;
            }
            set {
                this.entry_DateField = value;
            }
        }
        
        /// <remarks/>
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public string Altiude {
            get {
                return this.altiudeField;
            }
            set {
                this.altiudeField = value;
            }
        }
        
        /// <remarks/>
        public string Speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        /// <remarks/>
        public string Accuracy {
            get {
                return this.accuracyField;
            }
            set {
                this.accuracyField = value;
            }
        }
        
        /// <remarks/>
        public string Bearing {
            get {
                return this.bearingField;
            }
            set {
                this.bearingField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
