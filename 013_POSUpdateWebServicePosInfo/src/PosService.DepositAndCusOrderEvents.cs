namespace POSUpdate.WebServicePosInfo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://ishop4.evmetor.com.cn/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private CheckSavPayCompletedEventHandler CheckSavPayCompletedEvent;
        private SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompletedEvent;
        private GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompletedEvent;
        private VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompletedEvent;
        private VipaccRebyRateCompletedEventHandler VipaccRebyRateCompletedEvent;
        private InsertVipAccListCompletedEventHandler InsertVipAccListCompletedEvent;
        private GetLastVipPriceCompletedEventHandler GetLastVipPriceCompletedEvent;
        private IsTendSheetNOCompletedEventHandler IsTendSheetNOCompletedEvent;
        private IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompletedEvent;
        private ReturnTendCompletedEventHandler ReturnTendCompletedEvent;
        private GetSaleTendItemCompletedEventHandler GetSaleTendItemCompletedEvent;
        private GetFlowNoCompletedEventHandler GetFlowNoCompletedEvent;
        private GetGZNotPayCompletedEventHandler GetGZNotPayCompletedEvent;
        private SaveFJYBillCompletedEventHandler SaveFJYBillCompletedEvent;
        private SaveDepositCollectCompletedEventHandler SaveDepositCollectCompletedEvent;
        private GetDepositQueryCompletedEventHandler GetDepositQueryCompletedEvent;
        private IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompletedEvent;
        private UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompletedEvent;
        private SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5CompletedEvent;
        private SavePosLuggageCompletedEventHandler SavePosLuggageCompletedEvent;
        private SavePosCusOrderCompletedEventHandler SavePosCusOrderCompletedEvent;
        private SavePosCusAmtCompletedEventHandler SavePosCusAmtCompletedEvent;
        private GetPosCusOrderCompletedEventHandler GetPosCusOrderCompletedEvent;
        private ReturnPosCusOrderCompletedEventHandler ReturnPosCusOrderCompletedEvent;
        private ReturnPosCusOrderWithPayWayCompletedEventHandler ReturnPosCusOrderWithPayWayCompletedEvent;
        private UpdateCusOrderCompletedEventHandler UpdateCusOrderCompletedEvent;
        private IsExistItemSnCompletedEventHandler IsExistItemSnCompletedEvent;

        /// <remarks/>
        public event CheckSavPayCompletedEventHandler CheckSavPayCompleted {
            add { this.CheckSavPayCompletedEvent += value; }
            remove { this.CheckSavPayCompletedEvent -= value; }
        }

        /// <remarks/>
        public event SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompleted {
            add { this.SavCardRerutnAddAmtCompletedEvent += value; }
            remove { this.SavCardRerutnAddAmtCompletedEvent -= value; }
        }

        /// <remarks/>
        public event GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompleted {
            add { this.GetVipCurConsumeAccCompletedEvent += value; }
            remove { this.GetVipCurConsumeAccCompletedEvent -= value; }
        }

        /// <remarks/>
        public event VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompleted {
            add { this.VipaccRebyOrderCompletedEvent += value; }
            remove { this.VipaccRebyOrderCompletedEvent -= value; }
        }

        /// <remarks/>
        public event VipaccRebyRateCompletedEventHandler VipaccRebyRateCompleted {
            add { this.VipaccRebyRateCompletedEvent += value; }
            remove { this.VipaccRebyRateCompletedEvent -= value; }
        }

        /// <remarks/>
        public event InsertVipAccListCompletedEventHandler InsertVipAccListCompleted {
            add { this.InsertVipAccListCompletedEvent += value; }
            remove { this.InsertVipAccListCompletedEvent -= value; }
        }

        /// <remarks/>
        public event GetLastVipPriceCompletedEventHandler GetLastVipPriceCompleted {
            add { this.GetLastVipPriceCompletedEvent += value; }
            remove { this.GetLastVipPriceCompletedEvent -= value; }
        }

        /// <remarks/>
        public event IsTendSheetNOCompletedEventHandler IsTendSheetNOCompleted {
            add { this.IsTendSheetNOCompletedEvent += value; }
            remove { this.IsTendSheetNOCompletedEvent -= value; }
        }

        /// <remarks/>
        public event IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompleted {
            add { this.IsTendVipSheetNOCompletedEvent += value; }
            remove { this.IsTendVipSheetNOCompletedEvent -= value; }
        }

        /// <remarks/>
        public event ReturnTendCompletedEventHandler ReturnTendCompleted {
            add { this.ReturnTendCompletedEvent += value; }
            remove { this.ReturnTendCompletedEvent -= value; }
        }

        /// <remarks/>
        public event GetSaleTendItemCompletedEventHandler GetSaleTendItemCompleted {
            add { this.GetSaleTendItemCompletedEvent += value; }
            remove { this.GetSaleTendItemCompletedEvent -= value; }
        }

        /// <remarks/>
        public event GetFlowNoCompletedEventHandler GetFlowNoCompleted {
            add { this.GetFlowNoCompletedEvent += value; }
            remove { this.GetFlowNoCompletedEvent -= value; }
        }

        /// <remarks/>
        public event GetGZNotPayCompletedEventHandler GetGZNotPayCompleted {
            add { this.GetGZNotPayCompletedEvent += value; }
            remove { this.GetGZNotPayCompletedEvent -= value; }
        }

        /// <remarks/>
        public event SaveFJYBillCompletedEventHandler SaveFJYBillCompleted {
            add { this.SaveFJYBillCompletedEvent += value; }
            remove { this.SaveFJYBillCompletedEvent -= value; }
        }

        /// <remarks/>
        public event SaveDepositCollectCompletedEventHandler SaveDepositCollectCompleted {
            add { this.SaveDepositCollectCompletedEvent += value; }
            remove { this.SaveDepositCollectCompletedEvent -= value; }
        }

        /// <remarks/>
        public event GetDepositQueryCompletedEventHandler GetDepositQueryCompleted {
            add { this.GetDepositQueryCompletedEvent += value; }
            remove { this.GetDepositQueryCompletedEvent -= value; }
        }

        /// <remarks/>
        public event IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompleted {
            add { this.IsMorePayToOrderCompletedEvent += value; }
            remove { this.IsMorePayToOrderCompletedEvent -= value; }
        }

        /// <remarks/>
        public event UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompleted {
            add { this.UpdateDepositStatusCompletedEvent += value; }
            remove { this.UpdateDepositStatusCompletedEvent -= value; }
        }

        /// <remarks/>
        public event SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5Completed {
            add { this.SavePosLuggageEShop5CompletedEvent += value; }
            remove { this.SavePosLuggageEShop5CompletedEvent -= value; }
        }

        /// <remarks/>
        public event SavePosLuggageCompletedEventHandler SavePosLuggageCompleted {
            add { this.SavePosLuggageCompletedEvent += value; }
            remove { this.SavePosLuggageCompletedEvent -= value; }
        }

        /// <remarks/>
        public event SavePosCusOrderCompletedEventHandler SavePosCusOrderCompleted {
            add { this.SavePosCusOrderCompletedEvent += value; }
            remove { this.SavePosCusOrderCompletedEvent -= value; }
        }

        /// <remarks/>
        public event SavePosCusAmtCompletedEventHandler SavePosCusAmtCompleted {
            add { this.SavePosCusAmtCompletedEvent += value; }
            remove { this.SavePosCusAmtCompletedEvent -= value; }
        }

        /// <remarks/>
        public event GetPosCusOrderCompletedEventHandler GetPosCusOrderCompleted {
            add { this.GetPosCusOrderCompletedEvent += value; }
            remove { this.GetPosCusOrderCompletedEvent -= value; }
        }

        /// <remarks/>
        public event ReturnPosCusOrderCompletedEventHandler ReturnPosCusOrderCompleted {
            add { this.ReturnPosCusOrderCompletedEvent += value; }
            remove { this.ReturnPosCusOrderCompletedEvent -= value; }
        }

        /// <remarks/>
        public event ReturnPosCusOrderWithPayWayCompletedEventHandler ReturnPosCusOrderWithPayWayCompleted {
            add { this.ReturnPosCusOrderWithPayWayCompletedEvent += value; }
            remove { this.ReturnPosCusOrderWithPayWayCompletedEvent -= value; }
        }

        /// <remarks/>
        public event UpdateCusOrderCompletedEventHandler UpdateCusOrderCompleted {
            add { this.UpdateCusOrderCompletedEvent += value; }
            remove { this.UpdateCusOrderCompletedEvent -= value; }
        }

        /// <remarks/>
        public event IsExistItemSnCompletedEventHandler IsExistItemSnCompleted {
            add { this.IsExistItemSnCompletedEvent += value; }
            remove { this.IsExistItemSnCompletedEvent -= value; }
        }
    }
}
