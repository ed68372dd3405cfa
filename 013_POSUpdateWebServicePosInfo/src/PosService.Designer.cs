namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public event GetPlusCurrentMonthAmountCompletedEventHandler GetPlusCurrentMonthAmountCompleted {
            add {
                this.cb = ((GetPlusCurrentMonthAmountCompletedEventHandler)(System.Delegate.Combine(this.cb, value)));
            }
            remove {
                this.cb = ((GetPlusCurrentMonthAmountCompletedEventHandler)(System.Delegate.Remove(this.cb, value)));
            }
        }

        public event GetVipRemainNumCompletedEventHandler GetVipRemainNumCompleted {
            add {
                this.cc = ((GetVipRemainNumCompletedEventHandler)(System.Delegate.Combine(this.cc, value)));
            }
            remove {
                this.cc = ((GetVipRemainNumCompletedEventHandler)(System.Delegate.Remove(this.cc, value)));
            }
        }

        public event GetScaleAutoSaveCompletedEventHandler GetScaleAutoSaveCompleted {
            add {
                this.cd = ((GetScaleAutoSaveCompletedEventHandler)(System.Delegate.Combine(this.cd, value)));
            }
            remove {
                this.cd = ((GetScaleAutoSaveCompletedEventHandler)(System.Delegate.Remove(this.cd, value)));
            }
        }

        public event GetJKSheetCompletedEventHandler GetJKSheetCompleted {
            add {
                this.ce = ((GetJKSheetCompletedEventHandler)(System.Delegate.Combine(this.ce, value)));
            }
            remove {
                this.ce = ((GetJKSheetCompletedEventHandler)(System.Delegate.Remove(this.ce, value)));
            }
        }

        public event GetJKSheetDetailCompletedEventHandler GetJKSheetDetailCompleted {
            add {
                this.cf = ((GetJKSheetDetailCompletedEventHandler)(System.Delegate.Combine(this.cf, value)));
            }
            remove {
                this.cf = ((GetJKSheetDetailCompletedEventHandler)(System.Delegate.Remove(this.cf, value)));
            }
        }

        public event SaveJKSheetCompletedEventHandler SaveJKSheetCompleted {
            add {
                this.cg = ((SaveJKSheetCompletedEventHandler)(System.Delegate.Combine(this.cg, value)));
            }
            remove {
                this.cg = ((SaveJKSheetCompletedEventHandler)(System.Delegate.Remove(this.cg, value)));
            }
        }

        public event ApproveJKSheetCompletedEventHandler ApproveJKSheetCompleted {
            add {
                this.ch = ((ApproveJKSheetCompletedEventHandler)(System.Delegate.Combine(this.ch, value)));
            }
            remove {
                this.ch = ((ApproveJKSheetCompletedEventHandler)(System.Delegate.Remove(this.ch, value)));
            }
        }

        public event DeleteJKSheetCompletedEventHandler DeleteJKSheetCompleted {
            add {
                this.ci = ((DeleteJKSheetCompletedEventHandler)(System.Delegate.Combine(this.ci, value)));
            }
            remove {
                this.ci = ((DeleteJKSheetCompletedEventHandler)(System.Delegate.Remove(this.ci, value)));
            }
        }

        public event FunCheck18CompletedEventHandler FunCheck18Completed {
            add {
                this.cj = ((FunCheck18CompletedEventHandler)(System.Delegate.Combine(this.cj, value)));
            }
            remove {
                this.cj = ((FunCheck18CompletedEventHandler)(System.Delegate.Remove(this.cj, value)));
            }
        }

        public event FunCheck23CompletedEventHandler FunCheck23Completed {
            add {
                this.ck = ((FunCheck23CompletedEventHandler)(System.Delegate.Combine(this.ck, value)));
            }
            remove {
                this.ck = ((FunCheck23CompletedEventHandler)(System.Delegate.Remove(this.ck, value)));
            }
        }

        public event SetRecordSheetCheckCompletedEventHandler SetRecordSheetCheckCompleted {
            add {
                this.cl = ((SetRecordSheetCheckCompletedEventHandler)(System.Delegate.Combine(this.cl, value)));
            }
            remove {
                this.cl = ((SetRecordSheetCheckCompletedEventHandler)(System.Delegate.Remove(this.cl, value)));
            }
        }

        public event GetBsetSmallReserveCompletedEventHandler GetBsetSmallReserveCompleted {
            add {
                this.cm = ((GetBsetSmallReserveCompletedEventHandler)(System.Delegate.Combine(this.cm, value)));
            }
            remove {
                this.cm = ((GetBsetSmallReserveCompletedEventHandler)(System.Delegate.Remove(this.cm, value)));
            }
        }

        public event GetDYSheetInfoCompletedEventHandler GetDYSheetInfoCompleted {
            add {
                this.cn = ((GetDYSheetInfoCompletedEventHandler)(System.Delegate.Combine(this.cn, value)));
            }
            remove {
                this.cn = ((GetDYSheetInfoCompletedEventHandler)(System.Delegate.Remove(this.cn, value)));
            }
        }

        public event PdBatchNoSelectCompletedEventHandler PdBatchNoSelectCompleted {
            add {
                this.co = ((PdBatchNoSelectCompletedEventHandler)(System.Delegate.Combine(this.co, value)));
            }
            remove {
                this.co = ((PdBatchNoSelectCompletedEventHandler)(System.Delegate.Remove(this.co, value)));
            }
        }

        public event AddCRSheetCompletedEventHandler AddCRSheetCompleted {
            add {
                this.cp = ((AddCRSheetCompletedEventHandler)(System.Delegate.Combine(this.cp, value)));
            }
            remove {
                this.cp = ((AddCRSheetCompletedEventHandler)(System.Delegate.Remove(this.cp, value)));
            }
        }

        public event GetSingleVipByIdCompletedEventHandler GetSingleVipByIdCompleted {
            add {
                this.cq = ((GetSingleVipByIdCompletedEventHandler)(System.Delegate.Combine(this.cq, value)));
            }
            remove {
                this.cq = ((GetSingleVipByIdCompletedEventHandler)(System.Delegate.Remove(this.cq, value)));
            }
        }

        public event SavCardNewUpdatePassCompletedEventHandler SavCardNewUpdatePassCompleted {
            add {
                this.cr = ((SavCardNewUpdatePassCompletedEventHandler)(System.Delegate.Combine(this.cr, value)));
            }
            remove {
                this.cr = ((SavCardNewUpdatePassCompletedEventHandler)(System.Delegate.Remove(this.cr, value)));
            }
        }

        public event AddXQSheetCompletedEventHandler AddXQSheetCompleted {
            add {
                this.cs = ((AddXQSheetCompletedEventHandler)(System.Delegate.Combine(this.cs, value)));
            }
            remove {
                this.cs = ((AddXQSheetCompletedEventHandler)(System.Delegate.Remove(this.cs, value)));
            }
        }

        public event AuditXQSheetCompletedEventHandler AuditXQSheetCompleted {
            add {
                this.ct = ((AuditXQSheetCompletedEventHandler)(System.Delegate.Combine(this.ct, value)));
            }
            remove {
                this.ct = ((AuditXQSheetCompletedEventHandler)(System.Delegate.Remove(this.ct, value)));
            }
        }

        public event GetWXShopIdCompletedEventHandler GetWXShopIdCompleted {
            add {
                this.cu = ((GetWXShopIdCompletedEventHandler)(System.Delegate.Combine(this.cu, value)));
            }
            remove {
                this.cu = ((GetWXShopIdCompletedEventHandler)(System.Delegate.Remove(this.cu, value)));
            }
        }

        public event GetAppointmentListCompletedEventHandler GetAppointmentListCompleted {
            add {
                this.cv = ((GetAppointmentListCompletedEventHandler)(System.Delegate.Combine(this.cv, value)));
            }
            remove {
                this.cv = ((GetAppointmentListCompletedEventHandler)(System.Delegate.Remove(this.cv, value)));
            }
        }

        public event GetAppointmentCompletedEventHandler GetAppointmentCompleted {
            add {
                this.cw = ((GetAppointmentCompletedEventHandler)(System.Delegate.Combine(this.cw, value)));
            }
            remove {
                this.cw = ((GetAppointmentCompletedEventHandler)(System.Delegate.Remove(this.cw, value)));
            }
        }

        public event AddAppointmentCompletedEventHandler AddAppointmentCompleted {
            add {
                this.cx = ((AddAppointmentCompletedEventHandler)(System.Delegate.Combine(this.cx, value)));
            }
            remove {
                this.cx = ((AddAppointmentCompletedEventHandler)(System.Delegate.Remove(this.cx, value)));
            }
        }

        public event DeleteAppointmentsCompletedEventHandler DeleteAppointmentsCompleted {
            add {
                this.cy = ((DeleteAppointmentsCompletedEventHandler)(System.Delegate.Combine(this.cy, value)));
            }
            remove {
                this.cy = ((DeleteAppointmentsCompletedEventHandler)(System.Delegate.Remove(this.cy, value)));
            }
        }

        public event UpdateAppointmentCompletedEventHandler UpdateAppointmentCompleted {
            add {
                this.cz = ((UpdateAppointmentCompletedEventHandler)(System.Delegate.Combine(this.cz, value)));
            }
            remove {
                this.cz = ((UpdateAppointmentCompletedEventHandler)(System.Delegate.Remove(this.cz, value)));
            }
        }

        public event ConfirmAppointmentCompletedEventHandler ConfirmAppointmentCompleted {
            add {
                this.da = ((ConfirmAppointmentCompletedEventHandler)(System.Delegate.Combine(this.da, value)));
            }
            remove {
                this.da = ((ConfirmAppointmentCompletedEventHandler)(System.Delegate.Remove(this.da, value)));
            }
        }

        public event CancelAppointmentCompletedEventHandler CancelAppointmentCompleted {
            add {
                this.db = ((CancelAppointmentCompletedEventHandler)(System.Delegate.Combine(this.db, value)));
            }
            remove {
                this.db = ((CancelAppointmentCompletedEventHandler)(System.Delegate.Remove(this.db, value)));
            }
        }
    }
}
