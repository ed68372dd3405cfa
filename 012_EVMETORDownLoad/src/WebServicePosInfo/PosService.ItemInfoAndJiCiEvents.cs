/*
 * Keeps subscriber lists for the completion events of a SOAP web-service client, one list per
 * remote operation. Each list lives in a private delegate field whose name ends in an underscore.
 * A public event with explicit add and remove accessors wraps each field, so outside code can
 * attach or detach handlers but cannot read, replace or invoke the list. The class derives from
 * SoapHttpClientProtocol and is declared partial, so these members join the rest of the same
 * client type in one object.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Backing list for the GetItemInfoByBasCompleted event. A delegate field starts as null
        /// and becomes null again once its last handler is removed, so code that invokes it has to
        /// test for null first or it throws NullReferenceException.
        /// </summary>
        private GetItemInfoByBasCompletedEventHandler GetItemInfoByBasCompleted_;
        
        private GetPSPriceCompletedEventHandler GetPSPriceCompleted_;
        
        private GetItemInfoByAllWeightCompletedEventHandler GetItemInfoByAllWeightCompleted_;
        
        private GetPXItemInfoCompletedEventHandler GetPXItemInfoCompleted_;
        
        /// <summary>
        /// InsertCSFlow and UpdateCSFlow get separate fields, so a handler attached to one of these
        /// completions never runs when the other is raised.
        /// </summary>
        private InsertCSFlowCompletedEventHandler InsertCSFlowCompleted_;
        
        private UpdateCSFlowCompletedEventHandler UpdateCSFlowCompleted_;
        
        private GetCSOrderNewDetailCompletedEventHandler GetCSOrderNewDetailCompleted_;
        
        private GetSaleFlowInfoCompletedEventHandler GetSaleFlowInfoCompleted_;
        
        private GetSaleFlowNumCompletedEventHandler GetSaleFlowNumCompleted_;
        
        private GetPayFlowDetailsCompletedEventHandler GetPayFlowDetailsCompleted_;
        
        /// <summary>
        /// Every field here has its own handler type, and the events below only ever write to the
        /// field of the same name, so the lists never share handlers.
        /// </summary>
        private WsGetSelectCompletedEventHandler WsGetSelectCompleted_;
        
        private CusSend_UpdateCompletedEventHandler CusSend_UpdateCompleted_;
        
        private IsExistEvmetorPayFlowNoCompletedEventHandler IsExistEvmetorPayFlowNoCompleted_;
        
        private SavePosJcItemStockCompletedEventHandler SavePosJcItemStockCompleted_;
        
        private GetSuppliesCompletedEventHandler GetSuppliesCompleted_;
        
        private GetSuppliesByFilterCompletedEventHandler GetSuppliesByFilterCompleted_;
        
        private GetCustomersByFilterCompletedEventHandler GetCustomersByFilterCompleted_;
        
        /// <summary>
        /// The JiCi plan and sheet fields from here on work exactly like the ones above. Each holds
        /// only the handlers added through its own event.
        /// </summary>
        private GetJiCiPlanInfoDtCompletedEventHandler GetJiCiPlanInfoDtCompleted_;
        
        private GetJiCiSheetInfoCompletedEventHandler GetJiCiSheetInfoCompleted_;
        
        private IsJiCiSheetFirstCompletedEventHandler IsJiCiSheetFirstCompleted_;
        
        private GetJiCiSheetListCompletedEventHandler GetJiCiSheetListCompleted_;
        
        private GetJiCiSheetListByBranchNoCompletedEventHandler GetJiCiSheetListByBranchNoCompleted_;
        
        private GetJiciSheetList2JiCiConsumeCompletedEventHandler GetJiciSheetList2JiCiConsumeCompleted_;
        
        private GetJiciSheetQuickJiCiConsumeCompletedEventHandler GetJiciSheetQuickJiCiConsumeCompleted_;
        
        private UpJiCiSheetCompletedEventHandler UpJiCiSheetCompleted_;
        
        private ApproveJiCiSheetCompletedEventHandler ApproveJiCiSheetCompleted_;
        
        /// <summary>
        /// The add accessor appends the handler to the field's invocation list with +=. Handlers
        /// then run in the order they were added, and adding the same handler twice makes it run
        /// twice per raise.
        /// </summary>
        public event GetItemInfoByBasCompletedEventHandler GetItemInfoByBasCompleted {
            add {
                this.GetItemInfoByBasCompleted_ += value;
            }
            // Remove takes off only the last matching occurrence. Removing a handler that was
            // never added leaves the list unchanged, and removing the only remaining handler
            // resets the field to null.
            remove {
                this.GetItemInfoByBasCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// Same add/remove pattern as GetItemInfoByBasCompleted. A handler added here is stored
        /// only in GetPSPriceCompleted_.
        /// </summary>
        public event GetPSPriceCompletedEventHandler GetPSPriceCompleted {
            add {
                this.GetPSPriceCompleted_ += value;
            }
            remove {
                this.GetPSPriceCompleted_ -= value;
            }
        }
        
        public event GetItemInfoByAllWeightCompletedEventHandler GetItemInfoByAllWeightCompleted {
            add {
                this.GetItemInfoByAllWeightCompleted_ += value;
            }
            remove {
                this.GetItemInfoByAllWeightCompleted_ -= value;
            }
        }
        
        public event GetPXItemInfoCompletedEventHandler GetPXItemInfoCompleted {
            add {
                this.GetPXItemInfoCompleted_ += value;
            }
            remove {
                this.GetPXItemInfoCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// Subscribing here affects only InsertCSFlowCompleted_. To stop receiving the
        /// notification, detach with the same delegate instance or an equal one (same method and
        /// target), or the remove has no effect.
        /// </summary>
        public event InsertCSFlowCompletedEventHandler InsertCSFlowCompleted {
            add {
                this.InsertCSFlowCompleted_ += value;
            }
            remove {
                this.InsertCSFlowCompleted_ -= value;
            }
        }
        
        public event UpdateCSFlowCompletedEventHandler UpdateCSFlowCompleted {
            add {
                this.UpdateCSFlowCompleted_ += value;
            }
            remove {
                this.UpdateCSFlowCompleted_ -= value;
            }
        }
        
        public event GetCSOrderNewDetailCompletedEventHandler GetCSOrderNewDetailCompleted {
            add {
                this.GetCSOrderNewDetailCompleted_ += value;
            }
            remove {
                this.GetCSOrderNewDetailCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// As with every event in this class, += and -= from outside reach only these accessors.
        /// Callers have no way to clear the whole list in one step and must remove each handler
        /// they added.
        /// </summary>
        public event GetSaleFlowInfoCompletedEventHandler GetSaleFlowInfoCompleted {
            add {
                this.GetSaleFlowInfoCompleted_ += value;
            }
            remove {
                this.GetSaleFlowInfoCompleted_ -= value;
            }
        }
        
        public event GetSaleFlowNumCompletedEventHandler GetSaleFlowNumCompleted {
            add {
                this.GetSaleFlowNumCompleted_ += value;
            }
            remove {
                this.GetSaleFlowNumCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// GetPayFlowDetailsCompleted follows the same pattern. A handler attached twice has to be
        /// removed twice before it stops running.
        /// </summary>
        public event GetPayFlowDetailsCompletedEventHandler GetPayFlowDetailsCompleted {
            add {
                this.GetPayFlowDetailsCompleted_ += value;
            }
            remove {
                this.GetPayFlowDetailsCompleted_ -= value;
            }
        }
        
        public event WsGetSelectCompletedEventHandler WsGetSelectCompleted {
            add {
                this.WsGetSelectCompleted_ += value;
            }
            remove {
                this.WsGetSelectCompleted_ -= value;
            }
        }
        
        public event CusSend_UpdateCompletedEventHandler CusSend_UpdateCompleted {
            add {
                this.CusSend_UpdateCompleted_ += value;
            }
            remove {
                this.CusSend_UpdateCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// Writes only to IsExistEvmetorPayFlowNoCompleted_. The accessors never inspect the
        /// handler, so adding a null handler leaves the list as it was.
        /// </summary>
        public event IsExistEvmetorPayFlowNoCompletedEventHandler IsExistEvmetorPayFlowNoCompleted {
            add {
                this.IsExistEvmetorPayFlowNoCompleted_ += value;
            }
            remove {
                this.IsExistEvmetorPayFlowNoCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// SavePosJcItemStockCompleted keeps its list in SavePosJcItemStockCompleted_, apart from
        /// every other completion list.
        /// </summary>
        public event SavePosJcItemStockCompletedEventHandler SavePosJcItemStockCompleted {
            add {
                this.SavePosJcItemStockCompleted_ += value;
            }
            remove {
                this.SavePosJcItemStockCompleted_ -= value;
            }
        }
        
        public event GetSuppliesCompletedEventHandler GetSuppliesCompleted {
            add {
                this.GetSuppliesCompleted_ += value;
            }
            remove {
                this.GetSuppliesCompleted_ -= value;
            }
        }
        
        public event GetSuppliesByFilterCompletedEventHandler GetSuppliesByFilterCompleted {
            add {
                this.GetSuppliesByFilterCompleted_ += value;
            }
            remove {
                this.GetSuppliesByFilterCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// The customer-filter completion list is kept apart from the two supplies lists above.
        /// Attaching one handler to all three therefore takes three separate subscriptions.
        /// </summary>
        public event GetCustomersByFilterCompletedEventHandler GetCustomersByFilterCompleted {
            add {
                this.GetCustomersByFilterCompleted_ += value;
            }
            remove {
                this.GetCustomersByFilterCompleted_ -= value;
            }
        }
        
        public event GetJiCiPlanInfoDtCompletedEventHandler GetJiCiPlanInfoDtCompleted {
            add {
                this.GetJiCiPlanInfoDtCompleted_ += value;
            }
            remove {
                this.GetJiCiPlanInfoDtCompleted_ -= value;
            }
        }
        
        public event GetJiCiSheetInfoCompletedEventHandler GetJiCiSheetInfoCompleted {
            add {
                this.GetJiCiSheetInfoCompleted_ += value;
            }
            remove {
                this.GetJiCiSheetInfoCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// IsJiCiSheetFirstCompleted has its own list, distinct from the JiCi sheet-info and
        /// sheet-list lists around it.
        /// </summary>
        public event IsJiCiSheetFirstCompletedEventHandler IsJiCiSheetFirstCompleted {
            add {
                this.IsJiCiSheetFirstCompleted_ += value;
            }
            remove {
                this.IsJiCiSheetFirstCompleted_ -= value;
            }
        }
        
        public event GetJiCiSheetListCompletedEventHandler GetJiCiSheetListCompleted {
            add {
                this.GetJiCiSheetListCompleted_ += value;
            }
            remove {
                this.GetJiCiSheetListCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// The by-branch sheet list event is separate from GetJiCiSheetListCompleted. A handler on
        /// one is not called when the other is raised.
        /// </summary>
        public event GetJiCiSheetListByBranchNoCompletedEventHandler GetJiCiSheetListByBranchNoCompleted {
            add {
                this.GetJiCiSheetListByBranchNoCompleted_ += value;
            }
            remove {
                this.GetJiCiSheetListByBranchNoCompleted_ -= value;
            }
        }
        
        public event GetJiciSheetList2JiCiConsumeCompletedEventHandler GetJiciSheetList2JiCiConsumeCompleted {
            add {
                this.GetJiciSheetList2JiCiConsumeCompleted_ += value;
            }
            remove {
                this.GetJiciSheetList2JiCiConsumeCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// Writes only to GetJiciSheetQuickJiCiConsumeCompleted_. The lowercase "Jici" in this name
        /// and the one above must be matched exactly when subscribing.
        /// </summary>
        public event GetJiciSheetQuickJiCiConsumeCompletedEventHandler GetJiciSheetQuickJiCiConsumeCompleted {
            add {
                this.GetJiciSheetQuickJiCiConsumeCompleted_ += value;
            }
            remove {
                this.GetJiciSheetQuickJiCiConsumeCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// UpJiCiSheetCompleted uses the same combine-on-add, remove-last-match behaviour as the
        /// other events.
        /// </summary>
        public event UpJiCiSheetCompletedEventHandler UpJiCiSheetCompleted {
            add {
                this.UpJiCiSheetCompleted_ += value;
            }
            remove {
                this.UpJiCiSheetCompleted_ -= value;
            }
        }
        
        /// <summary>
        /// Last of the completion events. Like the rest, it exposes only subscription, and the
        /// backing field stays null until a handler is attached.
        /// </summary>
        public event ApproveJiCiSheetCompletedEventHandler ApproveJiCiSheetCompleted {
            add {
                this.ApproveJiCiSheetCompleted_ += value;
            }
            remove {
                this.ApproveJiCiSheetCompleted_ -= value;
            }
        }
    }
}
