namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public partial class t_rm_vip_saveset {
        
        private int flow_idField;
        
        private decimal start_amtField;
        
        private decimal end_amtField;
        
        private System.DateTime begin_dateField;
        
        private System.DateTime end_dateField;
        
        private decimal send_amtField;
        
        private string card_typeField;
        
        private string memoField;
        
        private string branch_noField;
        
        private decimal send_accField;
        
        private int send_cntField;
        
        private string send_Cert_codeField;
        
        private int send_cert_perqtyField;
        
        private int send_cert_cntField;
        
        private string send_Cert_NameField;
        
        private decimal send_Cert_AmtField;

        
        private string sendg_listField;
        
        private string sendg_timetypeField;
        
        private int sendg_daynumField;
        
        private System.DateTime sendg_startdateField;
        
        private System.DateTime sendg_enddateField;
        
        private string sends_listField;

        private string send_certbag_idField;

        private int send_certbag_perqtyField;

        private int send_certbag_cntField;

        private string send_certbag_nameField;

        public int flow_id
        {
            get
            {
                return this.flow_idField;
            }
            set
            {
                this.flow_idField = value;
            }
        }
        
        public decimal start_amt {
            get {
                return this.start_amtField;
            }
            set {
                this.start_amtField = value;
            }
        }
        
        public decimal end_amt {
            get {
                return this.end_amtField;
            }
            set {
                this.end_amtField = value;
            }
        }
        
        public System.DateTime begin_date {
            get {
                return this.begin_dateField;
            }
            set {
                this.begin_dateField = value;
            }
        }
        
        public System.DateTime end_date {
            get {
                return this.end_dateField;
            }
            set {
                this.end_dateField = value;
            }
        }
        
        public decimal send_amt {
            get {
                return this.send_amtField;
            }
            set {
                this.send_amtField = value;
            }
        }
        
        public string card_type {
            get {
                return this.card_typeField;
            }
            set {
                this.card_typeField = value;
            }
        }
        
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
            }
        }
        
        public decimal send_acc {
            get {
                return this.send_accField;
            }
            set {
                this.send_accField = value;
            }
        }
        
        public int send_cnt {
            get {
                return this.send_cntField;
            }
            set {
                this.send_cntField = value;
            }
        }
        
        public string Send_Cert_code {
            get {
                return this.send_Cert_codeField;
            }
            set {
                this.send_Cert_codeField = value;
            }
        }
        
        public int Send_cert_perqty {
            get {
                return this.send_cert_perqtyField;
            }
            set {
                this.send_cert_perqtyField = value;
            }
        }
        
        public int Send_cert_cnt {
            get {
                return this.send_cert_cntField;
            }
            set {
                this.send_cert_cntField = value;
            }
        }
        
        public string Send_Cert_Name {
            get {
                return this.send_Cert_NameField;
            }
            set {
                this.send_Cert_NameField = value;
            }
        }
        
        public decimal Send_Cert_Amt {
            get {
                return this.send_Cert_AmtField;
            }
            set {
                this.send_Cert_AmtField = value;
            }
        }
        
        public string sendg_list {
            get {
                return this.sendg_listField;
            }
            set {
                this.sendg_listField = value;
            }
        }
        
        public string sendg_timetype {
            get {
                return this.sendg_timetypeField;
            }
            set {
                this.sendg_timetypeField = value;
            }
        }
        
        public int sendg_daynum {
            get {
                return this.sendg_daynumField;
            }
            set {
                this.sendg_daynumField = value;
            }
        }
        
        public System.DateTime sendg_startdate {
            get {
                return this.sendg_startdateField;
            }
            set {
                this.sendg_startdateField = value;
            }
        }
        
        public System.DateTime sendg_enddate {
            get {
                return this.sendg_enddateField;
            }
            set {
                this.sendg_enddateField = value;
            }
        }
        
        public string sends_list {
            get {
                return this.sends_listField;
            }
            set {
                this.sends_listField = value;
            }
        }

        public string send_certbag_id {
            get {
                return this.send_certbag_idField;
            }
            set {
                this.send_certbag_idField = value;
            }
        }

        public int send_certbag_perqty {
            get {
                return this.send_certbag_perqtyField;
            }
            set {
                this.send_certbag_perqtyField = value;
            }
        }

        public int send_certbag_cnt {
            get {
                return this.send_certbag_cntField;
            }
            set {
                this.send_certbag_cntField = value;
            }
        }

        public string send_certbag_name {
            get {
                return this.send_certbag_nameField;
            }
            set {
                this.send_certbag_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public partial class SavCardAddAmtDTO {
        
        private string branchNoField;
        
        private string cashierNOField;
        
        private string shiftNumberField;
        
        private string flowNOField;
        
        private string cardIdField;
        
        private string cardNoField;
        
        private decimal addAmtField;
        
        private decimal addAccField;
        
        private string remainAmtField;
        
        private decimal payAmtField;
        
        private string payTypeField;
        
        private string payCardNumField;
        
        private int sendCntField;
        
        private decimal sendAmtField;
        
        private string memoTypeField;
        
        private string senddCodeField;
        
        private int sendGiftQtyField;
        
        private int sendGiftCntField;
        
        private string saleIdField;
        
        private bool isSpecSavField;
        
        private decimal specAccNumField;
        
        private string specCheckFlagField;
        
        private string specCheckItemsField;
        
        private bool isSpecSavSendField;
        
        private decimal specAccNumSendField;
        
        private string specCheckFlagSendField;
        
        private string specCheckItemsSendField;
        
        private string strMemoNewField;

        private string sendCertBagIdField;

        private int sendCertBagPerQtyField;

        private int sendCertBagCntField;

        public string branchNo {
            get {
                return this.branchNoField;
            }
            set {
                this.branchNoField = value;
            }
        }
        
        public string cashierNO {
            get {
                return this.cashierNOField;
            }
            set {
                this.cashierNOField = value;
            }
        }
        
        public string shiftNumber {
            get {
                return this.shiftNumberField;
            }
            set {
                this.shiftNumberField = value;
            }
        }
        
        public string flowNO {
            get {
                return this.flowNOField;
            }
            set {
                this.flowNOField = value;
            }
        }
        
        public string cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        public string cardNo {
            get {
                return this.cardNoField;
            }
            set {
                this.cardNoField = value;
            }
        }
        
        public decimal addAmt {
            get {
                return this.addAmtField;
            }
            set {
                this.addAmtField = value;
            }
        }
        
        public decimal addAcc {
            get {
                return this.addAccField;
            }
            set {
                this.addAccField = value;
            }
        }
        
        public string remainAmt {
            get {
                return this.remainAmtField;
            }
            set {
                this.remainAmtField = value;
            }
        }
        
        public decimal payAmt {
            get {
                return this.payAmtField;
            }
            set {
                this.payAmtField = value;
            }
        }
        
        public string payType {
            get {
                return this.payTypeField;
            }
            set {
                this.payTypeField = value;
            }
        }
        
        public string payCardNum {
            get {
                return this.payCardNumField;
            }
            set {
                this.payCardNumField = value;
            }
        }
        
        public int sendCnt {
            get {
                return this.sendCntField;
            }
            set {
                this.sendCntField = value;
            }
        }
        
        public decimal sendAmt {
            get {
                return this.sendAmtField;
            }
            set {
                this.sendAmtField = value;
            }
        }
        
        public string memoType {
            get {
                return this.memoTypeField;
            }
            set {
                this.memoTypeField = value;
            }
        }
        
        public string senddCode {
            get {
                return this.senddCodeField;
            }
            set {
                this.senddCodeField = value;
            }
        }
        
        public int sendGiftQty {
            get {
                return this.sendGiftQtyField;
            }
            set {
                this.sendGiftQtyField = value;
            }
        }
        
        public int sendGiftCnt {
            get {
                return this.sendGiftCntField;
            }
            set {
                this.sendGiftCntField = value;
            }
        }
        
        public string saleId {
            get {
                return this.saleIdField;
            }
            set {
                this.saleIdField = value;
            }
        }
        
        public bool isSpecSav {
            get {
                return this.isSpecSavField;
            }
            set {
                this.isSpecSavField = value;
            }
        }
        
        public decimal specAccNum {
            get {
                return this.specAccNumField;
            }
            set {
                this.specAccNumField = value;
            }
        }
        
        public string specCheckFlag {
            get {
                return this.specCheckFlagField;
            }
            set {
                this.specCheckFlagField = value;
            }
        }
        
        public string specCheckItems {
            get {
                return this.specCheckItemsField;
            }
            set {
                this.specCheckItemsField = value;
            }
        }
        
        public bool isSpecSavSend {
            get {
                return this.isSpecSavSendField;
            }
            set {
                this.isSpecSavSendField = value;
            }
        }
        
        public decimal specAccNumSend {
            get {
                return this.specAccNumSendField;
            }
            set {
                this.specAccNumSendField = value;
            }
        }
        
        public string specCheckFlagSend {
            get {
                return this.specCheckFlagSendField;
            }
            set {
                this.specCheckFlagSendField = value;
            }
        }
        
        public string specCheckItemsSend {
            get {
                return this.specCheckItemsSendField;
            }
            set {
                this.specCheckItemsSendField = value;
            }
        }
        
        public string strMemoNew {
            get {
                return this.strMemoNewField;
            }
            set {
                this.strMemoNewField = value;
            }
        }

        public string sendCertBagId {
            get {
                return this.sendCertBagIdField;
            }
            set {
                this.sendCertBagIdField = value;
            }
        }

        public int sendCertBagPerQty {
            get {
                return this.sendCertBagPerQtyField;
            }
            set {
                this.sendCertBagPerQtyField = value;
            }
        }

        public int sendCertBagCnt {
            get {
                return this.sendCertBagCntField;
            }
            set {
                this.sendCertBagCntField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public partial class t_rm_vip_info_spec_mombaby {
        
        private string cardIdField;
        
        private string babyNameField;
        
        private string babyZJMField;
        
        private string babySexField;
        
        private System.Nullable<System.DateTime> babyBirthdayField;
        
        private System.Nullable<System.DateTime> preBirthDateField;
        
        private string diaperBrandField;
        
        private string motherNameField;
        
        private string birthFlagField;
        
        private string firstMilkBrandField;
        
        private string secondMilkBrandField;
        
        private string thirdMilkBrandField;
        
        public string CardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        public string BabyName {
            get {
                return this.babyNameField;
            }
            set {
                this.babyNameField = value;
            }
        }
        
        public string BabyZJM {
            get {
                return this.babyZJMField;
            }
            set {
                this.babyZJMField = value;
            }
        }
        
        public string BabySex {
            get {
                return this.babySexField;
            }
            set {
                this.babySexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> BabyBirthday {
            get {
                return this.babyBirthdayField;
            }
            set {
                this.babyBirthdayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PreBirthDate {
            get {
                return this.preBirthDateField;
            }
            set {
                this.preBirthDateField = value;
            }
        }
        
        public string DiaperBrand {
            get {
                return this.diaperBrandField;
            }
            set {
                this.diaperBrandField = value;
            }
        }
        
        public string MotherName {
            get {
                return this.motherNameField;
            }
            set {
                this.motherNameField = value;
            }
        }
        
        public string BirthFlag {
            get {
                return this.birthFlagField;
            }
            set {
                this.birthFlagField = value;
            }
        }
        
        public string FirstMilkBrand {
            get {
                return this.firstMilkBrandField;
            }
            set {
                this.firstMilkBrandField = value;
            }
        }
        
        public string SecondMilkBrand {
            get {
                return this.secondMilkBrandField;
            }
            set {
                this.secondMilkBrandField = value;
            }
        }
        
        public string ThirdMilkBrand {
            get {
                return this.thirdMilkBrandField;
            }
            set {
                this.thirdMilkBrandField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public partial class t_rm_gzcustomer_temp {
        
        private string branch_noField;
        
        private string temp_cust_noField;
        
        private string cust_nameField;
        
        private string cust_manField;
        
        private string cust_addrField;
        
        private string cust_telField;
        
        private string cust_other1Field;
        
        private string cust_other2Field;
        
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
            }
        }
        
        public string temp_cust_no {
            get {
                return this.temp_cust_noField;
            }
            set {
                this.temp_cust_noField = value;
            }
        }
        
        public string cust_name {
            get {
                return this.cust_nameField;
            }
            set {
                this.cust_nameField = value;
            }
        }
        
        public string cust_man {
            get {
                return this.cust_manField;
            }
            set {
                this.cust_manField = value;
            }
        }
        
        public string cust_addr {
            get {
                return this.cust_addrField;
            }
            set {
                this.cust_addrField = value;
            }
        }
        
        public string cust_tel {
            get {
                return this.cust_telField;
            }
            set {
                this.cust_telField = value;
            }
        }
        
        public string cust_other1 {
            get {
                return this.cust_other1Field;
            }
            set {
                this.cust_other1Field = value;
            }
        }
        
        public string cust_other2 {
            get {
                return this.cust_other2Field;
            }
            set {
                this.cust_other2Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public partial class t_rm_gzcustomer {
        
        private decimal flow_idField;
        
        private string flow_noField;
        
        private string branch_noField;
        
        private string cust_nameField;
        
        private string cust_manField;
        
        private string cust_addrField;
        
        private string cust_telField;
        
        private string cust_other1Field;
        
        private string cust_other2Field;
        
        private string oper_idField;
        
        private System.DateTime oper_dateField;
        
        private decimal sale_amtField;
        
        private string pay_flagField;
        
        private string pay_noField;
        
        private System.Nullable<decimal> pay_amtField;
        
        private string pay_operField;
        
        private System.Nullable<System.DateTime> pay_dateField;
        
        private string com_flagField;
        
        private string temp_cust_noField;
        
        private System.Nullable<decimal> payed_amtField;
        
        public decimal flow_id {
            get {
                return this.flow_idField;
            }
            set {
                this.flow_idField = value;
            }
        }
        
        public string flow_no {
            get {
                return this.flow_noField;
            }
            set {
                this.flow_noField = value;
            }
        }
        
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
            }
        }
        
        public string cust_name {
            get {
                return this.cust_nameField;
            }
            set {
                this.cust_nameField = value;
            }
        }
        
        public string cust_man {
            get {
                return this.cust_manField;
            }
            set {
                this.cust_manField = value;
            }
        }
        
        public string cust_addr {
            get {
                return this.cust_addrField;
            }
            set {
                this.cust_addrField = value;
            }
        }
        
        public string cust_tel {
            get {
                return this.cust_telField;
            }
            set {
                this.cust_telField = value;
            }
        }
        
        public string cust_other1 {
            get {
                return this.cust_other1Field;
            }
            set {
                this.cust_other1Field = value;
            }
        }
        
        public string cust_other2 {
            get {
                return this.cust_other2Field;
            }
            set {
                this.cust_other2Field = value;
            }
        }
        
        public string oper_id {
            get {
                return this.oper_idField;
            }
            set {
                this.oper_idField = value;
            }
        }
        
        public System.DateTime oper_date {
            get {
                return this.oper_dateField;
            }
            set {
                this.oper_dateField = value;
            }
        }
        
        public decimal sale_amt {
            get {
                return this.sale_amtField;
            }
            set {
                this.sale_amtField = value;
            }
        }
        
        public string pay_flag {
            get {
                return this.pay_flagField;
            }
            set {
                this.pay_flagField = value;
            }
        }
        
        public string pay_no {
            get {
                return this.pay_noField;
            }
            set {
                this.pay_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> pay_amt {
            get {
                return this.pay_amtField;
            }
            set {
                this.pay_amtField = value;
            }
        }
        
        public string pay_oper {
            get {
                return this.pay_operField;
            }
            set {
                this.pay_operField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> pay_date {
            get {
                return this.pay_dateField;
            }
            set {
                this.pay_dateField = value;
            }
        }
        
        public string com_flag {
            get {
                return this.com_flagField;
            }
            set {
                this.com_flagField = value;
            }
        }
        
        public string temp_cust_no {
            get {
                return this.temp_cust_noField;
            }
            set {
                this.temp_cust_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> payed_amt {
            get {
                return this.payed_amtField;
            }
            set {
                this.payed_amtField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public partial class DadaOrderSendDTO {
        
        private string ordernoField;
        
        private string deliveryNoField;
        
        private System.Nullable<decimal> weightField;
        
        private decimal deliverFeeField;
        
        public string orderno {
            get {
                return this.ordernoField;
            }
            set {
                this.ordernoField = value;
            }
        }
        
        public string deliveryNo {
            get {
                return this.deliveryNoField;
            }
            set {
                this.deliveryNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public decimal deliverFee {
            get {
                return this.deliverFeeField;
            }
            set {
                this.deliverFeeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public partial class UpdateOrderDeliverDTO {
        
        private string ordernoField;
        
        private int delivery_typeField;
        
        private int isotherexpressField;
        
        private string other_express_company_nameField;
        
        private string other_express_noField;
        
        private System.Nullable<long> express_companyField;
        
        private System.Nullable<long> delivery_manField;
        
        private string delivery_man_nameField;
        
        public string orderno {
            get {
                return this.ordernoField;
            }
            set {
                this.ordernoField = value;
            }
        }
        
        public int delivery_type {
            get {
                return this.delivery_typeField;
            }
            set {
                this.delivery_typeField = value;
            }
        }
        
        public int isotherexpress {
            get {
                return this.isotherexpressField;
            }
            set {
                this.isotherexpressField = value;
            }
        }
        
        public string other_express_company_name {
            get {
                return this.other_express_company_nameField;
            }
            set {
                this.other_express_company_nameField = value;
            }
        }
        
        public string other_express_no {
            get {
                return this.other_express_noField;
            }
            set {
                this.other_express_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> express_company {
            get {
                return this.express_companyField;
            }
            set {
                this.express_companyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> delivery_man {
            get {
                return this.delivery_manField;
            }
            set {
                this.delivery_manField = value;
            }
        }
        
        public string delivery_man_name {
            get {
                return this.delivery_man_nameField;
            }
            set {
                this.delivery_man_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public partial class t_rm_tend_vip_conver_detail {
        
        private decimal flow_idField;
        
        private string sheet_noField;
        
        private string item_noField;
        
        private System.Nullable<decimal> real_qtyField;
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> remain_qtyField;
        
        private System.Nullable<decimal> remain_amtField;
        
        private System.Nullable<decimal> num1Field;
        
        private string commentsField;
        
        private System.Nullable<decimal> old_qtyField;
        
        private System.Nullable<decimal> old_amtField;
        
        private System.Nullable<decimal> other_amtField;
        
        private System.DateTime begin_dateField;
        
        private System.DateTime end_dateField;
        
        public decimal flow_id {
            get {
                return this.flow_idField;
            }
            set {
                this.flow_idField = value;
            }
        }
        
        public string sheet_no {
            get {
                return this.sheet_noField;
            }
            set {
                this.sheet_noField = value;
            }
        }
        
        public string item_no {
            get {
                return this.item_noField;
            }
            set {
                this.item_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> real_qty {
            get {
                return this.real_qtyField;
            }
            set {
                this.real_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sale_price {
            get {
                return this.sale_priceField;
            }
            set {
                this.sale_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> remain_qty {
            get {
                return this.remain_qtyField;
            }
            set {
                this.remain_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> remain_amt {
            get {
                return this.remain_amtField;
            }
            set {
                this.remain_amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> num1 {
            get {
                return this.num1Field;
            }
            set {
                this.num1Field = value;
            }
        }
        
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> old_qty {
            get {
                return this.old_qtyField;
            }
            set {
                this.old_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> old_amt {
            get {
                return this.old_amtField;
            }
            set {
                this.old_amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> other_amt {
            get {
                return this.other_amtField;
            }
            set {
                this.other_amtField = value;
            }
        }
        
        public System.DateTime begin_date {
            get {
                return this.begin_dateField;
            }
            set {
                this.begin_dateField = value;
            }
        }
        
        public System.DateTime end_date {
            get {
                return this.end_dateField;
            }
            set {
                this.end_dateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public partial class t_pm_sheet_detail {
        
        private decimal flow_idField;
        
        private string sheet_noField;
        
        private string item_noField;
        
        private System.Nullable<int> row_idField;
        
        private System.Nullable<decimal> order_qtyField;
        
        private System.Nullable<decimal> large_qtyField;
        
        private System.Nullable<decimal> real_qtyField;
        
        private System.Nullable<decimal> send_qtyField;
        
        private System.Nullable<decimal> orgi_priceField;
        
        private System.Nullable<decimal> valid_priceField;
        
        private System.Nullable<decimal> sub_amtField;
        
        private System.Nullable<decimal> taxField;
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> come_numField;
        
        private string memoField;
        
        private System.Nullable<System.DateTime> produce_dateField;
        
        public decimal flow_id {
            get {
                return this.flow_idField;
            }
            set {
                this.flow_idField = value;
            }
        }
        
        public string sheet_no {
            get {
                return this.sheet_noField;
            }
            set {
                this.sheet_noField = value;
            }
        }
        
        public string item_no {
            get {
                return this.item_noField;
            }
            set {
                this.item_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> row_id {
            get {
                return this.row_idField;
            }
            set {
                this.row_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> order_qty {
            get {
                return this.order_qtyField;
            }
            set {
                this.order_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> large_qty {
            get {
                return this.large_qtyField;
            }
            set {
                this.large_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> real_qty {
            get {
                return this.real_qtyField;
            }
            set {
                this.real_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> send_qty {
            get {
                return this.send_qtyField;
            }
            set {
                this.send_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> orgi_price {
            get {
                return this.orgi_priceField;
            }
            set {
                this.orgi_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> valid_price {
            get {
                return this.valid_priceField;
            }
            set {
                this.valid_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sub_amt {
            get {
                return this.sub_amtField;
            }
            set {
                this.sub_amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sale_price {
            get {
                return this.sale_priceField;
            }
            set {
                this.sale_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> come_num {
            get {
                return this.come_numField;
            }
            set {
                this.come_numField = value;
            }
        }
        
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> produce_date {
            get {
                return this.produce_dateField;
            }
            set {
                this.produce_dateField = value;
            }
        }
    }
}
