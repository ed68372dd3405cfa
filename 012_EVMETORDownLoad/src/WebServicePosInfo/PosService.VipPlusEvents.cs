/*
 * Exposes public events on the PosService SOAP client whose add and remove accessors store each
 * subscriber's delegate in a private field kept for that event alone. Each event maps to a
 * distinct field, so subscribing to or unsubscribing from one event leaves every other event's
 * handler list untouched. The accessors only keep the handler lists; nothing in this code invokes
 * them.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace EVMETOR.DownLoad.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Explicit accessors keep the handler list in the named field rather than in a
        /// compiler-hidden one. On a null field, += leaves just the new handler in it.
        /// </summary>
        public event GetVipPlusPlanAndInfoCompletedEventHandler GetVipPlusPlanAndInfoCompleted {
            // Adding the same handler twice stores it twice, so it will run twice on each
            // invocation.
            add { ef += value; }
            // Removal takes out the last matching occurrence only. Removing a handler that was
            // never added leaves the field unchanged, and removing the sole handler sets the field
            // back to null.
            remove { ef -= value; }
        }

        public event PlusCertValidateCompletedEventHandler PlusCertValidateCompleted {
            add { eg += value; }
            remove { eg -= value; }
        }

        public event BuyVipPlusCompletedEventHandler BuyVipPlusCompleted {
            add { eh += value; }
            remove { eh -= value; }
        }

        public event CheckPlusTipsByFlowCompletedEventHandler CheckPlusTipsByFlowCompleted {
            add { ei += value; }
            remove { ei -= value; }
        }

        public event GetVipPlusInfoCompletedEventHandler GetVipPlusInfoCompleted {
            add { ej += value; }
            remove { ej -= value; }
        }

        public event GetVipPlusFlowCompletedEventHandler GetVipPlusFlowCompleted {
            add { ek += value; }
            remove { ek -= value; }
        }

        public event GetVipCertificateCompletedEventHandler GetVipCertificateCompleted {
            add { el += value; }
            remove { el -= value; }
        }

        public event RefundVipPlusCompletedEventHandler RefundVipPlusCompleted {
            add { em += value; }
            remove { em -= value; }
        }

        public event GetPlusCurrentMonthAmountCompletedEventHandler GetPlusCurrentMonthAmountCompleted {
            add { en += value; }
            remove { en -= value; }
        }

        public event GetVipRemainNumCompletedEventHandler GetVipRemainNumCompleted {
            add { eo += value; }
            remove { eo -= value; }
        }

        /// <summary>
        /// Example: add handler h twice, then remove it once, and the field still holds h exactly
        /// once.
        /// </summary>
        public event GetScaleAutoSaveCompletedEventHandler GetScaleAutoSaveCompleted {
            add { ep += value; }
            remove { ep -= value; }
        }

        public event GetJKSheetCompletedEventHandler GetJKSheetCompleted {
            add { eq += value; }
            remove { eq -= value; }
        }

        public event GetJKSheetDetailCompletedEventHandler GetJKSheetDetailCompleted {
            add { er += value; }
            remove { er -= value; }
        }

        public event SaveJKSheetCompletedEventHandler SaveJKSheetCompleted {
            add { es += value; }
            remove { es -= value; }
        }

        public event ApproveJKSheetCompletedEventHandler ApproveJKSheetCompleted {
            add { et += value; }
            remove { et -= value; }
        }

        public event DeleteJKSheetCompletedEventHandler DeleteJKSheetCompleted {
            add { eu += value; }
            remove { eu -= value; }
        }

        /// <summary>
        /// The three numbered check events each have their own field, so a handler on one is never
        /// called through another.
        /// </summary>
        public event FunCheck18CompletedEventHandler FunCheck18Completed {
            add { ev += value; }
            remove { ev -= value; }
        }

        public event FunCheck23CompletedEventHandler FunCheck23Completed {
            add { ew += value; }
            remove { ew -= value; }
        }

        public event FunCheck31CompletedEventHandler FunCheck31Completed {
            add { ex += value; }
            remove { ex -= value; }
        }

        public event GetBsetSmallReserveCompletedEventHandler GetBsetSmallReserveCompleted {
            add { ey += value; }
            remove { ey -= value; }
        }

        public event GetDYSheetInfoCompletedEventHandler GetDYSheetInfoCompleted {
            add { ez += value; }
            remove { ez -= value; }
        }

        /// <summary>
        /// The field names carry on in sequence after the preceding event, still one field per
        /// event.
        /// </summary>
        public event PdBatchNoSelectCompletedEventHandler PdBatchNoSelectCompleted {
            add { fa += value; }
            remove { fa -= value; }
        }

        public event AddCRSheetCompletedEventHandler AddCRSheetCompleted {
            add { fb += value; }
            remove { fb -= value; }
        }

        public event GetSingleVipByIdCompletedEventHandler GetSingleVipByIdCompleted {
            add { fc += value; }
            remove { fc -= value; }
        }

        public event SavCardNewUpdatePassCompletedEventHandler SavCardNewUpdatePassCompleted {
            add { fd += value; }
            remove { fd -= value; }
        }

        public event GetWXShopIdCompletedEventHandler GetWXShopIdCompleted {
            add { fe += value; }
            remove { fe -= value; }
        }

        public event DelJiCiPackageSheetCompletedEventHandler DelJiCiPackageSheetCompleted {
            add { ff += value; }
            remove { ff -= value; }
        }

        /// <summary>
        /// A new event added to this class needs its own new field. If two events shared one field,
        /// invoking either would call the handlers of both.
        /// </summary>
        public event ApproveJiCiPackageSheetCompletedEventHandler ApproveJiCiPackageSheetCompleted {
            add { fg += value; }
            remove { fg -= value; }
        }
    }
}
