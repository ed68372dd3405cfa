namespace POSUpdate.WebServicePosInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://possvc.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private UpdateSoldqtyCompletedEventHandler UpdateSoldqtyCompletedEvent;
        
        private GetResidualAmtByVipCompletedEventHandler GetResidualAmtByVipCompletedEvent;
        
        private GetItemStockQtyCompletedEventHandler GetItemStockQtyCompletedEvent;
        
        private GetStoreStockQtyCompletedEventHandler GetStoreStockQtyCompletedEvent;
        
        private GetItemBarcodeStockQtyCompletedEventHandler GetItemBarcodeStockQtyCompletedEvent;
        
        private GetItemDaysumCompletedEventHandler GetItemDaysumCompletedEvent;
        
        private CheckVipExistByCardNoCompletedEventHandler CheckVipExistByCardNoCompletedEvent;
        
        private CheckVipExistByOtherCompletedEventHandler CheckVipExistByOtherCompletedEvent;
        
        private GetVipIDByOtherCompletedEventHandler GetVipIDByOtherCompletedEvent;
        
        private GetVipListByCardNoCompletedEventHandler GetVipListByCardNoCompletedEvent;
        
        private GetVipListByOtherCompletedEventHandler GetVipListByOtherCompletedEvent;
        
        private GetVipTypeInfoCompletedEventHandler GetVipTypeInfoCompletedEvent;
        
        private UpdateVipInfoCompletedEventHandler UpdateVipInfoCompletedEvent;
        
        private GetBillSaleAmtCompletedEventHandler GetBillSaleAmtCompletedEvent;
        
        private GetHistoryFlowNoCompletedEventHandler GetHistoryFlowNoCompletedEvent;
        
        private SavCardPlusAmtCompletedEventHandler SavCardPlusAmtCompletedEvent;
        
        private SavCardPlusAmtNewCompletedEventHandler SavCardPlusAmtNewCompletedEvent;
        
        private SavCardPlusAmtBySpecialCompletedEventHandler SavCardPlusAmtBySpecialCompletedEvent;
        
        private SavCardAddAmtCompletedEventHandler SavCardAddAmtCompletedEvent;
        
        private SavCardPlusAmt2CompletedEventHandler SavCardPlusAmt2CompletedEvent;
        
        private TestConnectionCompletedEventHandler TestConnectionCompletedEvent;
        
        private GetConnectionCompletedEventHandler GetConnectionCompletedEvent;
        
        private GetServerTimeCompletedEventHandler GetServerTimeCompletedEvent;
        
        private GetDicSerTimeCompletedEventHandler GetDicSerTimeCompletedEvent;
        
        private UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompletedEvent;
        
        private GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompletedEvent;
        
        public event UpdateSoldqtyCompletedEventHandler UpdateSoldqtyCompleted {
            add {
                UpdateSoldqtyCompletedEventHandler handler2;
                UpdateSoldqtyCompletedEventHandler handler = this.UpdateSoldqtyCompletedEvent;
                do {
                    handler2 = handler;
                    UpdateSoldqtyCompletedEventHandler handler3 = ((UpdateSoldqtyCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.UpdateSoldqtyCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                UpdateSoldqtyCompletedEventHandler handler2;
                UpdateSoldqtyCompletedEventHandler handler = this.UpdateSoldqtyCompletedEvent;
                do {
                    handler2 = handler;
                    UpdateSoldqtyCompletedEventHandler handler3 = ((UpdateSoldqtyCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.UpdateSoldqtyCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetResidualAmtByVipCompletedEventHandler GetResidualAmtByVipCompleted {
            add {
                GetResidualAmtByVipCompletedEventHandler handler2;
                GetResidualAmtByVipCompletedEventHandler handler = this.GetResidualAmtByVipCompletedEvent;
                do {
                    handler2 = handler;
                    GetResidualAmtByVipCompletedEventHandler handler3 = ((GetResidualAmtByVipCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetResidualAmtByVipCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetResidualAmtByVipCompletedEventHandler handler2;
                GetResidualAmtByVipCompletedEventHandler handler = this.GetResidualAmtByVipCompletedEvent;
                do {
                    handler2 = handler;
                    GetResidualAmtByVipCompletedEventHandler handler3 = ((GetResidualAmtByVipCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetResidualAmtByVipCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetItemStockQtyCompletedEventHandler GetItemStockQtyCompleted {
            add {
                GetItemStockQtyCompletedEventHandler handler2;
                GetItemStockQtyCompletedEventHandler handler = this.GetItemStockQtyCompletedEvent;
                do {
                    handler2 = handler;
                    GetItemStockQtyCompletedEventHandler handler3 = ((GetItemStockQtyCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetItemStockQtyCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetItemStockQtyCompletedEventHandler handler2;
                GetItemStockQtyCompletedEventHandler handler = this.GetItemStockQtyCompletedEvent;
                do {
                    handler2 = handler;
                    GetItemStockQtyCompletedEventHandler handler3 = ((GetItemStockQtyCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetItemStockQtyCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetStoreStockQtyCompletedEventHandler GetStoreStockQtyCompleted {
            add {
                GetStoreStockQtyCompletedEventHandler handler2;
                GetStoreStockQtyCompletedEventHandler handler = this.GetStoreStockQtyCompletedEvent;
                do {
                    handler2 = handler;
                    GetStoreStockQtyCompletedEventHandler handler3 = ((GetStoreStockQtyCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetStoreStockQtyCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetStoreStockQtyCompletedEventHandler handler2;
                GetStoreStockQtyCompletedEventHandler handler = this.GetStoreStockQtyCompletedEvent;
                do {
                    handler2 = handler;
                    GetStoreStockQtyCompletedEventHandler handler3 = ((GetStoreStockQtyCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetStoreStockQtyCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetItemBarcodeStockQtyCompletedEventHandler GetItemBarcodeStockQtyCompleted {
            add {
                GetItemBarcodeStockQtyCompletedEventHandler handler2;
                GetItemBarcodeStockQtyCompletedEventHandler handler = this.GetItemBarcodeStockQtyCompletedEvent;
                do {
                    handler2 = handler;
                    GetItemBarcodeStockQtyCompletedEventHandler handler3 = ((GetItemBarcodeStockQtyCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetItemBarcodeStockQtyCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetItemBarcodeStockQtyCompletedEventHandler handler2;
                GetItemBarcodeStockQtyCompletedEventHandler handler = this.GetItemBarcodeStockQtyCompletedEvent;
                do {
                    handler2 = handler;
                    GetItemBarcodeStockQtyCompletedEventHandler handler3 = ((GetItemBarcodeStockQtyCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetItemBarcodeStockQtyCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetItemDaysumCompletedEventHandler GetItemDaysumCompleted {
            add {
                GetItemDaysumCompletedEventHandler handler2;
                GetItemDaysumCompletedEventHandler handler = this.GetItemDaysumCompletedEvent;
                do {
                    handler2 = handler;
                    GetItemDaysumCompletedEventHandler handler3 = ((GetItemDaysumCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetItemDaysumCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetItemDaysumCompletedEventHandler handler2;
                GetItemDaysumCompletedEventHandler handler = this.GetItemDaysumCompletedEvent;
                do {
                    handler2 = handler;
                    GetItemDaysumCompletedEventHandler handler3 = ((GetItemDaysumCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetItemDaysumCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event CheckVipExistByCardNoCompletedEventHandler CheckVipExistByCardNoCompleted {
            add {
                CheckVipExistByCardNoCompletedEventHandler handler2;
                CheckVipExistByCardNoCompletedEventHandler handler = this.CheckVipExistByCardNoCompletedEvent;
                do {
                    handler2 = handler;
                    CheckVipExistByCardNoCompletedEventHandler handler3 = ((CheckVipExistByCardNoCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.CheckVipExistByCardNoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                CheckVipExistByCardNoCompletedEventHandler handler2;
                CheckVipExistByCardNoCompletedEventHandler handler = this.CheckVipExistByCardNoCompletedEvent;
                do {
                    handler2 = handler;
                    CheckVipExistByCardNoCompletedEventHandler handler3 = ((CheckVipExistByCardNoCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.CheckVipExistByCardNoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event CheckVipExistByOtherCompletedEventHandler CheckVipExistByOtherCompleted {
            add {
                CheckVipExistByOtherCompletedEventHandler handler2;
                CheckVipExistByOtherCompletedEventHandler handler = this.CheckVipExistByOtherCompletedEvent;
                do {
                    handler2 = handler;
                    CheckVipExistByOtherCompletedEventHandler handler3 = ((CheckVipExistByOtherCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.CheckVipExistByOtherCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                CheckVipExistByOtherCompletedEventHandler handler2;
                CheckVipExistByOtherCompletedEventHandler handler = this.CheckVipExistByOtherCompletedEvent;
                do {
                    handler2 = handler;
                    CheckVipExistByOtherCompletedEventHandler handler3 = ((CheckVipExistByOtherCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.CheckVipExistByOtherCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetVipIDByOtherCompletedEventHandler GetVipIDByOtherCompleted {
            add {
                GetVipIDByOtherCompletedEventHandler handler2;
                GetVipIDByOtherCompletedEventHandler handler = this.GetVipIDByOtherCompletedEvent;
                do {
                    handler2 = handler;
                    GetVipIDByOtherCompletedEventHandler handler3 = ((GetVipIDByOtherCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipIDByOtherCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetVipIDByOtherCompletedEventHandler handler2;
                GetVipIDByOtherCompletedEventHandler handler = this.GetVipIDByOtherCompletedEvent;
                do {
                    handler2 = handler;
                    GetVipIDByOtherCompletedEventHandler handler3 = ((GetVipIDByOtherCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipIDByOtherCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetVipListByCardNoCompletedEventHandler GetVipListByCardNoCompleted {
            add {
                GetVipListByCardNoCompletedEventHandler handler2;
                GetVipListByCardNoCompletedEventHandler handler = this.GetVipListByCardNoCompletedEvent;
                do {
                    handler2 = handler;
                    GetVipListByCardNoCompletedEventHandler handler3 = ((GetVipListByCardNoCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipListByCardNoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetVipListByCardNoCompletedEventHandler handler2;
                GetVipListByCardNoCompletedEventHandler handler = this.GetVipListByCardNoCompletedEvent;
                do {
                    handler2 = handler;
                    GetVipListByCardNoCompletedEventHandler handler3 = ((GetVipListByCardNoCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipListByCardNoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetVipListByOtherCompletedEventHandler GetVipListByOtherCompleted {
            add {
                GetVipListByOtherCompletedEventHandler handler2;
                GetVipListByOtherCompletedEventHandler handler = this.GetVipListByOtherCompletedEvent;
                do {
                    handler2 = handler;
                    GetVipListByOtherCompletedEventHandler handler3 = ((GetVipListByOtherCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipListByOtherCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetVipListByOtherCompletedEventHandler handler2;
                GetVipListByOtherCompletedEventHandler handler = this.GetVipListByOtherCompletedEvent;
                do {
                    handler2 = handler;
                    GetVipListByOtherCompletedEventHandler handler3 = ((GetVipListByOtherCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipListByOtherCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetVipTypeInfoCompletedEventHandler GetVipTypeInfoCompleted {
            add {
                GetVipTypeInfoCompletedEventHandler handler2;
                GetVipTypeInfoCompletedEventHandler handler = this.GetVipTypeInfoCompletedEvent;
                do {
                    handler2 = handler;
                    GetVipTypeInfoCompletedEventHandler handler3 = ((GetVipTypeInfoCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipTypeInfoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetVipTypeInfoCompletedEventHandler handler2;
                GetVipTypeInfoCompletedEventHandler handler = this.GetVipTypeInfoCompletedEvent;
                do {
                    handler2 = handler;
                    GetVipTypeInfoCompletedEventHandler handler3 = ((GetVipTypeInfoCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipTypeInfoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event UpdateVipInfoCompletedEventHandler UpdateVipInfoCompleted {
            add {
                UpdateVipInfoCompletedEventHandler handler2;
                UpdateVipInfoCompletedEventHandler handler = this.UpdateVipInfoCompletedEvent;
                do {
                    handler2 = handler;
                    UpdateVipInfoCompletedEventHandler handler3 = ((UpdateVipInfoCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.UpdateVipInfoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                UpdateVipInfoCompletedEventHandler handler2;
                UpdateVipInfoCompletedEventHandler handler = this.UpdateVipInfoCompletedEvent;
                do {
                    handler2 = handler;
                    UpdateVipInfoCompletedEventHandler handler3 = ((UpdateVipInfoCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.UpdateVipInfoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetBillSaleAmtCompletedEventHandler GetBillSaleAmtCompleted {
            add {
                GetBillSaleAmtCompletedEventHandler handler2;
                GetBillSaleAmtCompletedEventHandler handler = this.GetBillSaleAmtCompletedEvent;
                do {
                    handler2 = handler;
                    GetBillSaleAmtCompletedEventHandler handler3 = ((GetBillSaleAmtCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetBillSaleAmtCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetBillSaleAmtCompletedEventHandler handler2;
                GetBillSaleAmtCompletedEventHandler handler = this.GetBillSaleAmtCompletedEvent;
                do {
                    handler2 = handler;
                    GetBillSaleAmtCompletedEventHandler handler3 = ((GetBillSaleAmtCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetBillSaleAmtCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetHistoryFlowNoCompletedEventHandler GetHistoryFlowNoCompleted {
            add {
                GetHistoryFlowNoCompletedEventHandler handler2;
                GetHistoryFlowNoCompletedEventHandler handler = this.GetHistoryFlowNoCompletedEvent;
                do {
                    handler2 = handler;
                    GetHistoryFlowNoCompletedEventHandler handler3 = ((GetHistoryFlowNoCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetHistoryFlowNoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetHistoryFlowNoCompletedEventHandler handler2;
                GetHistoryFlowNoCompletedEventHandler handler = this.GetHistoryFlowNoCompletedEvent;
                do {
                    handler2 = handler;
                    GetHistoryFlowNoCompletedEventHandler handler3 = ((GetHistoryFlowNoCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetHistoryFlowNoCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event SavCardPlusAmtCompletedEventHandler SavCardPlusAmtCompleted {
            add {
                SavCardPlusAmtCompletedEventHandler handler2;
                SavCardPlusAmtCompletedEventHandler handler = this.SavCardPlusAmtCompletedEvent;
                do {
                    handler2 = handler;
                    SavCardPlusAmtCompletedEventHandler handler3 = ((SavCardPlusAmtCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardPlusAmtCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                SavCardPlusAmtCompletedEventHandler handler2;
                SavCardPlusAmtCompletedEventHandler handler = this.SavCardPlusAmtCompletedEvent;
                do {
                    handler2 = handler;
                    SavCardPlusAmtCompletedEventHandler handler3 = ((SavCardPlusAmtCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardPlusAmtCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event SavCardPlusAmtNewCompletedEventHandler SavCardPlusAmtNewCompleted {
            add {
                SavCardPlusAmtNewCompletedEventHandler handler2;
                SavCardPlusAmtNewCompletedEventHandler handler = this.SavCardPlusAmtNewCompletedEvent;
                do {
                    handler2 = handler;
                    SavCardPlusAmtNewCompletedEventHandler handler3 = ((SavCardPlusAmtNewCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardPlusAmtNewCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                SavCardPlusAmtNewCompletedEventHandler handler2;
                SavCardPlusAmtNewCompletedEventHandler handler = this.SavCardPlusAmtNewCompletedEvent;
                do {
                    handler2 = handler;
                    SavCardPlusAmtNewCompletedEventHandler handler3 = ((SavCardPlusAmtNewCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardPlusAmtNewCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event SavCardPlusAmtBySpecialCompletedEventHandler SavCardPlusAmtBySpecialCompleted {
            add {
                SavCardPlusAmtBySpecialCompletedEventHandler handler2;
                SavCardPlusAmtBySpecialCompletedEventHandler handler = this.SavCardPlusAmtBySpecialCompletedEvent;
                do {
                    handler2 = handler;
                    SavCardPlusAmtBySpecialCompletedEventHandler handler3 = ((SavCardPlusAmtBySpecialCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardPlusAmtBySpecialCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                SavCardPlusAmtBySpecialCompletedEventHandler handler2;
                SavCardPlusAmtBySpecialCompletedEventHandler handler = this.SavCardPlusAmtBySpecialCompletedEvent;
                do {
                    handler2 = handler;
                    SavCardPlusAmtBySpecialCompletedEventHandler handler3 = ((SavCardPlusAmtBySpecialCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardPlusAmtBySpecialCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event SavCardAddAmtCompletedEventHandler SavCardAddAmtCompleted {
            add {
                SavCardAddAmtCompletedEventHandler handler2;
                SavCardAddAmtCompletedEventHandler handler = this.SavCardAddAmtCompletedEvent;
                do {
                    handler2 = handler;
                    SavCardAddAmtCompletedEventHandler handler3 = ((SavCardAddAmtCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardAddAmtCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                SavCardAddAmtCompletedEventHandler handler2;
                SavCardAddAmtCompletedEventHandler handler = this.SavCardAddAmtCompletedEvent;
                do {
                    handler2 = handler;
                    SavCardAddAmtCompletedEventHandler handler3 = ((SavCardAddAmtCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardAddAmtCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event SavCardPlusAmt2CompletedEventHandler SavCardPlusAmt2Completed {
            add {
                SavCardPlusAmt2CompletedEventHandler handler2;
                SavCardPlusAmt2CompletedEventHandler handler = this.SavCardPlusAmt2CompletedEvent;
                do {
                    handler2 = handler;
                    SavCardPlusAmt2CompletedEventHandler handler3 = ((SavCardPlusAmt2CompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardPlusAmt2CompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                SavCardPlusAmt2CompletedEventHandler handler2;
                SavCardPlusAmt2CompletedEventHandler handler = this.SavCardPlusAmt2CompletedEvent;
                do {
                    handler2 = handler;
                    SavCardPlusAmt2CompletedEventHandler handler3 = ((SavCardPlusAmt2CompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SavCardPlusAmt2CompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event TestConnectionCompletedEventHandler TestConnectionCompleted {
            add {
                TestConnectionCompletedEventHandler handler2;
                TestConnectionCompletedEventHandler handler = this.TestConnectionCompletedEvent;
                do {
                    handler2 = handler;
                    TestConnectionCompletedEventHandler handler3 = ((TestConnectionCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.TestConnectionCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                TestConnectionCompletedEventHandler handler2;
                TestConnectionCompletedEventHandler handler = this.TestConnectionCompletedEvent;
                do {
                    handler2 = handler;
                    TestConnectionCompletedEventHandler handler3 = ((TestConnectionCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.TestConnectionCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetConnectionCompletedEventHandler GetConnectionCompleted {
            add {
                GetConnectionCompletedEventHandler handler2;
                GetConnectionCompletedEventHandler handler = this.GetConnectionCompletedEvent;
                do {
                    handler2 = handler;
                    GetConnectionCompletedEventHandler handler3 = ((GetConnectionCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetConnectionCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetConnectionCompletedEventHandler handler2;
                GetConnectionCompletedEventHandler handler = this.GetConnectionCompletedEvent;
                do {
                    handler2 = handler;
                    GetConnectionCompletedEventHandler handler3 = ((GetConnectionCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetConnectionCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetServerTimeCompletedEventHandler GetServerTimeCompleted {
            add {
                GetServerTimeCompletedEventHandler handler2;
                GetServerTimeCompletedEventHandler handler = this.GetServerTimeCompletedEvent;
                do {
                    handler2 = handler;
                    GetServerTimeCompletedEventHandler handler3 = ((GetServerTimeCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetServerTimeCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetServerTimeCompletedEventHandler handler2;
                GetServerTimeCompletedEventHandler handler = this.GetServerTimeCompletedEvent;
                do {
                    handler2 = handler;
                    GetServerTimeCompletedEventHandler handler3 = ((GetServerTimeCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetServerTimeCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetDicSerTimeCompletedEventHandler GetDicSerTimeCompleted {
            add {
                GetDicSerTimeCompletedEventHandler handler2;
                GetDicSerTimeCompletedEventHandler handler = this.GetDicSerTimeCompletedEvent;
                do {
                    handler2 = handler;
                    GetDicSerTimeCompletedEventHandler handler3 = ((GetDicSerTimeCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetDicSerTimeCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetDicSerTimeCompletedEventHandler handler2;
                GetDicSerTimeCompletedEventHandler handler = this.GetDicSerTimeCompletedEvent;
                do {
                    handler2 = handler;
                    GetDicSerTimeCompletedEventHandler handler3 = ((GetDicSerTimeCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetDicSerTimeCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompleted {
            add {
                UpdateBranchPriceCompletedEventHandler handler2;
                UpdateBranchPriceCompletedEventHandler handler = this.UpdateBranchPriceCompletedEvent;
                do {
                    handler2 = handler;
                    UpdateBranchPriceCompletedEventHandler handler3 = ((UpdateBranchPriceCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.UpdateBranchPriceCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                UpdateBranchPriceCompletedEventHandler handler2;
                UpdateBranchPriceCompletedEventHandler handler = this.UpdateBranchPriceCompletedEvent;
                do {
                    handler2 = handler;
                    UpdateBranchPriceCompletedEventHandler handler3 = ((UpdateBranchPriceCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.UpdateBranchPriceCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
        
        public event GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompleted {
            add {
                GetFlowNoByMaxCompletedEventHandler handler2;
                GetFlowNoByMaxCompletedEventHandler handler = this.GetFlowNoByMaxCompletedEvent;
                do {
                    handler2 = handler;
                    GetFlowNoByMaxCompletedEventHandler handler3 = ((GetFlowNoByMaxCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetFlowNoByMaxCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
            remove {
                GetFlowNoByMaxCompletedEventHandler handler2;
                GetFlowNoByMaxCompletedEventHandler handler = this.GetFlowNoByMaxCompletedEvent;
                do {
                    handler2 = handler;
                    GetFlowNoByMaxCompletedEventHandler handler3 = ((GetFlowNoByMaxCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetFlowNoByMaxCompletedEvent, handler3, handler2);
                }
                    while ((object.ReferenceEquals(handler, handler2) == false));
            }
        }
    }
}
