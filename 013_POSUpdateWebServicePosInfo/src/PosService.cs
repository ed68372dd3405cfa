#pragma warning disable 1591

namespace POSUpdate.WebServicePosInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://ishop4.vendor.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetJiCiPlanListByBranchNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiShiInfosOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiciSheetQuickJiCiConsumeNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsVipStoredExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiConsumeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPlanItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPlanVipItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddJiCiSheet2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpJiCiSheet2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPlanInfoByServerNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiciStoreItemFromSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback JiCiConsume2OperationCompleted;
        
        private System.Threading.SendOrPostCallback WriteTechInfoFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback JiCiRetOrder2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveJiCiSheet2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveJiCiSheetItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePosLuggage2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSaveListFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPlanList2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiciSheetList2JiCiConsume2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPlanList3OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPlanList4OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTeachnicianAppointmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelJiCiPackageSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveJiCiPackageSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateJiCiPackageSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddJiCiPackageSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPackageSheetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPackageTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPackageListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPackageDetailByPackageNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPackageRetOrderDetailBySheetNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback JiCiPackageRetOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiciPackagePlanListOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistJsfIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCardIdByJsfIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback BindFaceIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewCardSendCouponInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOperatorApproveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGrantInfoSoftV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHistorySaleAmtAndSaleCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsGuideNameRepeatOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsGuidePhoneRepeatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRecordNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDISheetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDOSheetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJOSheetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipLastFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipUsualBrandOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipUsualGoodsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipJiciOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDBSystemValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddSendJiCiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendGiftGoodsVipOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecSavListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReversibleSavListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecSavOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecSavByFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecSavPayFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemClassNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemBrandNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStoredNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGZSaleFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardInverseAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOldSaleFlowNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipPlusPlanAndInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback PlusCertValidateOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuyVipPlusOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPlusTipsByFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipPlusInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipPlusFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefundVipPlusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPlusCurrentMonthAmountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipRemainNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScaleAutoSaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJKSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJKSheetDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveJKSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveJKSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteJKSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback FunCheck18OperationCompleted;
        
        private System.Threading.SendOrPostCallback FunCheck23OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetRecordSheetCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBsetSmallReserveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDYSheetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback PdBatchNoSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCRSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleVipByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardNewUpdatePassOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddXQSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuditXQSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWXShopIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppointmentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAppointmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfirmAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActiveAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTechnicianInfosOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJcPlanListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleVipCardAllStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleVipCardOtherAllStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCardStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleFlowByVipsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleFlowByKZVipsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleFlowByFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaxTicketSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaxTicketCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaxTicketDestroyOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaxTicketUpdatePrintTimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaxTicketCountByFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindByFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindUnDestroyByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindDestroyByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaxTicketFirstOrDefaultOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindSaleFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindTicketDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback FaceCardId_exOperationCompleted;
        
        private System.Threading.SendOrPostCallback FaceCardIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPromotionPlanQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AverageSalesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPayMethodValidityOperationCompleted;
        
        private System.Threading.SendOrPostCallback BranchPriceValidate_VerifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipPayPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetIntegralOperationCompleted;
        
        private System.Threading.SendOrPostCallback PageRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDrawInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReqScaleTransferDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostBackDataStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback OLScoreUpdateStockOperationCompleted;
        
        private System.Threading.SendOrPostCallback OLScoreItembarcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReceptionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReceptionListByNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgencyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNarratorListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDriverListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRecordSheetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRecordGuideByNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertGuideOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertAgencyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGuideListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGuideInfoByNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExsitGuideOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExsitAgencyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGuideClsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgencyClsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveRecordSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRecordSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback StopRecordSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertRecordGuideOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertGuideAgencyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRecordGuideOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProvinceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRecordListWithGuideOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsConsumeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPayWayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPayWayByWhereOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckReceptionNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSOSheetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPISheetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateOrderStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryOrderStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRetApplyStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemInfoByBasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPSPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemInfoByAllWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPXItemInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertCSFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCSFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCSOrderNewDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleFlowInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleFlowNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPayFlowDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WsGetSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CusSend_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistEvmetorPayFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePosJcItemStockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSuppliesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSuppliesByFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomersByFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCertbagsInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback InCertbagFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertbagFlowValidatorOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDoSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveDoSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDoSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCrSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPackageRatioListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApprovePiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDySheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveDySheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDySheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistsDYSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPurchasePriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPurchaseCombineSta4ItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeliveryPriceOperationCompleted;

        private System.Threading.SendOrPostCallback KZFunCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelPdjSaleflowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPdjSaleflowOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePdjSaleflowFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCheckNoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveDiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveCRSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveJOSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistsJOSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistsPISheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistsSOSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistsDOSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistsDiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveJoSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteJoSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCostPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSOSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveSOSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSoSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWsPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListAllStatusVipCardOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsCloseStoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipGiftGoodsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateVipGiftGoodsStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipCumalativeFullGiftGoodsDicOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipCumalativeFullGiftGoodsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveVipCumalativeFullGiftGoodsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipMultiAccAmtInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipMultiAccOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipGiftInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeCardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCertBaseInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCertUseBranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCertLimitGoodsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemberUsedCertNumsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemberGotCertNumsForAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemberUsedNumFromGiftOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosCertficateDataTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistGiftCertNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveGiftCertNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGiftCertNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGiftCertInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGiftCertInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipGiftCertInfoNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipGiftCertInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGiftCertSendFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGiftCertInfoBySaleFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGiftCertStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsLimitSendBranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSendedGiftNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemberUsedCertNumsOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemberGotCertNumsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftCertLOperationCompleted;
        
        private System.Threading.SendOrPostCallback LGQPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGiftNewOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGiftInfoOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCertBaseInfoLstOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemBarCodeInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemBarCodeInfoValidDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemBarCodeInfoPWTOperationCompleted;
        
        private System.Threading.SendOrPostCallback InserGoodsFlowForWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback InserGoodsFlowForEshop5OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemBarCodeInfoForWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemBarCodeInfoForWeightOfProductDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemBarCodeInfoForWeightOfVildeDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAutoConvertMainItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetItemStockQtyForWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemBarcodeStockQtyForWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback ItemConvertOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGoodsByVipForWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipGiftCertInfoForWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePosLuggageForWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosLuggageJTHByFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeSalePriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipSaleOfThreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCHOrderNewByWhereOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadVipBirthdayPlanFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsTheMembersEnjoyedABirthdayDiscountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetToRetCHOrderByWhereOperationCompleted;
        
        private System.Threading.SendOrPostCallback DealCHOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DealCHOrderDeatilOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCHOrderNewStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCHOrderNewDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckNewChOrderNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback JiCiConsumeOperationCompleted;
        
        private System.Threading.SendOrPostCallback JiCiRetOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpJiCiApprovedSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSheetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDYSheetListOfCJOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAPSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDYSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpDYSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpAPSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback AfterDeleteByDYOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDYSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddAPSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback InFillTendInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpFillTendInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppTendSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTendVipInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GeteShop5TendVipInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTendVipInfoListOfSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GeteShop5TendVipInfoListOfSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCXItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCXItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosWOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSOrderByWhereOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSOrderByWhereNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback DealSOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWOrderByWhereOperationCompleted;
        
        private System.Threading.SendOrPostCallback DealWOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckNewWOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPromotionProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckItemInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWorderStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkWOrderNewStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkCHOrderNewStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkOrderRetStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlowBranchNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWOrderNewByWhereOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetWOrderPrintOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCHOrderPrintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWOrderPayListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckNewWOrderNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExistPayFlownoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExistPayFlowGoodsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWOrderNewDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWOrderNewStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateOrderDeliverOperationCompleted;
        
        private System.Threading.SendOrPostCallback DadaOrderSendOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScanShopingNeedRefundFullOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScanShopingNeedRefundPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScanShopingBeforeRefundPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScanShopingRefundOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertGZFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGZFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertGZCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGZCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGZCustomerNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGZCustomerFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGZHCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGZVipAllAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipPVpointOperationCompleted;
        
        private System.Threading.SendOrPostCallback VipBranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendVipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSendVipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertMombabySpecInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMombabySpecInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMombabySpecInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateComFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback getZJMCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOneVipComflagOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckVipCardIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckSaleManIsValidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSysCardPwdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleAllVipCardOnlyFaceIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetThFlownoAccOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReturnSaleFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsJCSheetNOOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsJCSheetNORdmNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReturnPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback CanalGiftTempNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleFlowGatherWebOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleFlowByAmountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListRetSaleFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleReturnListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipJCQtySumOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleReturnedListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListJCSaleFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListJCSaleFlowRdmNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListJCSaleFlowNoNLimitBranchNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJCDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetYJCGoodsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintJCOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckNewMailMsgOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewCheckNewMailMsgOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMailMsgInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerProjectsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPlanInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPlanInfoDtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiSheetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsJiCiSheetFirstOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiSheetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiSheetListByBranchNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiciSheetList2JiCiConsumeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiciSheetQuickJiCiConsumeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpJiCiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveJiCiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveJiCiSheetWithPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelJiCiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddJiCiSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddJiCiPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback isJiCiPlanExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiPlanListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJiCiYearDaySumOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateJiCiConsumeLimitUseTimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckJiciPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtBySpecialOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardRerutnAddAmtBySpecialOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckSavPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardRerutnAddAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipCurConsumeAccOperationCompleted;
        
        private System.Threading.SendOrPostCallback VipaccRebyOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback VipaccRebyRateOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertVipAccListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastVipPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsTendSheetNOOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsTendVipSheetNOOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReturnTendOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleTendItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlowNoOperationCompleted;

        private System.Threading.SendOrPostCallback GetGZNotPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveFJYBillOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDepositCollectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDepositQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsMorePayToOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDepositStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePosLuggageEShop5OperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePosLuggageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePosCusOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePosCusAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosCusOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReturnPosCusOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReturnPosCusOrderWithPayWayOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCusOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistItemSnOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistItemSnForReturnOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTendVipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTendVipInfoOfSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GeteShop5TendVipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GeteShop5TendVipInfoOfSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTendVipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVASProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRentProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRentProjectByFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback LendReturnOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTendItemInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListVipHealthInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListVipCardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListVipCardOnlyMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListVipCardForBranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipCardForVipNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListVipCardAloneOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleVipCardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipTypeClsDiscountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleVipAndGiftAndOldSaleFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleAllVipCardOperationCompleted;
        
        private System.Threading.SendOrPostCallback SVPPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback InTendVipPayFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListVipCardNotStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleAllVipCardOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleAllVipCardOnlyMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleVipCardOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleVipCardOtherAloneOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPayCashOperationCompleted;
        
        private System.Threading.SendOrPostCallback LockRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback LockRegisterV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicenseVOperationCompleted;
        
        private System.Threading.SendOrPostCallback AgentNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipPayPointOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipPayRemainPointOperationCompleted;
        
        private System.Threading.SendOrPostCallback InserGoodsFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback InserGoodsFlowWithMoneyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtByRMBOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtByRMBForWeightOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtByRMBForWeightBySendCntOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtByRMB1OperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtSPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtByParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSavFlowQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveVASProjectFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveRentProjectFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtSPayNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback PaySendGWQAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtByRMB2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsedRechargeTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRechargeSentAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRechargeSentAccOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRechargeSentCntOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRechargeSentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRechargeSentOldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSavingGrantOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSavAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRechargeSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaveSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRechargeCertBagOperationCompleted;
        
        private System.Threading.SendOrPostCallback CardSmallAmtByRMBOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipBillFlowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipBillFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEshop5VipBillFlowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEshop5VipBillFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPayFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSealFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListSaleFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListPayFlowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGiftInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGiftInfoDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllGiftInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateVipChangeAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGiftInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGiftCertOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGiftInfoRoballOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGiftOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSoldqtyOperationCompleted;

        private System.Threading.SendOrPostCallback GetResidualAmtByVipOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemStockQtyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStoreStockQtyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemBarcodeStockQtyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemDaysumOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckVipExistByCardNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckVipExistByOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipIDByOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipListByCardNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipListByOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipTypeInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateVipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBillSaleAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHistoryFlowNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardPlusAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardPlusAmtNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardPlusAmtBySpecialOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardAddAmtOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardPlusAmt2OperationCompleted;
        
        private System.Threading.SendOrPostCallback TestConnectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConnectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDicSerTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBranchPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlowNoByMaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadPosSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadPosSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadPosFuncKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadPosFuncDiyKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadPosFuncKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosFuncKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosFuncKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFuncDiyKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadPosPluKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadPosPluKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosPluKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosPluKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaxSaleflowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBranchListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMacAddrOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOtherPosMacOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePosMacOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPosInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosVersionByFrameworkOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPosInfoByEvmetorWebOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePosMacByEvmetorWebOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPosFileListsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PosLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIshopVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckBranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCashierPwdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemSupSaleWayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStockQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetItemStockQueryByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStockQueryByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStockQueryByKeyEBeautyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipCardInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipCardDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckVipTypeIsValidOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckVipTypeIsValidByCardIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckVipTypeIsValidByCardsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipCardInfoByOthersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardUpdatePassOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGoodsByVipOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddScoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetValueTendByVipNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetValueTendByVipNoIsExpiredOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckDelTendVipOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpTendVipInfoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public event GetJiCiPlanListByBranchNoCompletedEventHandler GetJiCiPlanListByBranchNoCompleted;
        
        public event GetJiShiInfosCompletedEventHandler GetJiShiInfosCompleted;
        
        public event GetJiciSheetQuickJiCiConsumeNewCompletedEventHandler GetJiciSheetQuickJiCiConsumeNewCompleted;
        
        public event IsVipStoredExistsCompletedEventHandler IsVipStoredExistsCompleted;
        
        public event GetJiCiConsumeListCompletedEventHandler GetJiCiConsumeListCompleted;
        
        public event GetJiCiPlanItemsCompletedEventHandler GetJiCiPlanItemsCompleted;
        
        public event GetJiCiPlanVipItemsCompletedEventHandler GetJiCiPlanVipItemsCompleted;
        
        public event AddJiCiSheet2CompletedEventHandler AddJiCiSheet2Completed;
        
        public event UpJiCiSheet2CompletedEventHandler UpJiCiSheet2Completed;
        
        public event GetJiCiPlanInfoByServerNoCompletedEventHandler GetJiCiPlanInfoByServerNoCompleted;
        
        public event GetJiciStoreItemFromSheetCompletedEventHandler GetJiciStoreItemFromSheetCompleted;
        
        public event JiCiConsume2CompletedEventHandler JiCiConsume2Completed;
        
        public event WriteTechInfoFlowCompletedEventHandler WriteTechInfoFlowCompleted;
        
        public event JiCiRetOrder2CompletedEventHandler JiCiRetOrder2Completed;
        
        public event ApproveJiCiSheet2CompletedEventHandler ApproveJiCiSheet2Completed;
        
        public event SaveJiCiSheetItemsCompletedEventHandler SaveJiCiSheetItemsCompleted;
        
        public event SavePosLuggage2CompletedEventHandler SavePosLuggage2Completed;
        
        public event UpdateSaveListFlowNoCompletedEventHandler UpdateSaveListFlowNoCompleted;
        
        public event GetJiCiPlanList2CompletedEventHandler GetJiCiPlanList2Completed;
        
        public event GetJiciSheetList2JiCiConsume2CompletedEventHandler GetJiciSheetList2JiCiConsume2Completed;
        
        public event GetServiceInfoCompletedEventHandler GetServiceInfoCompleted;
        
        public event GetJiCiPlanList3CompletedEventHandler GetJiCiPlanList3Completed;
        
        public event GetJiCiPlanList4CompletedEventHandler GetJiCiPlanList4Completed;
        
        public event GetTeachnicianAppointmentsCompletedEventHandler GetTeachnicianAppointmentsCompleted;
        
        public event DelJiCiPackageSheetCompletedEventHandler DelJiCiPackageSheetCompleted;
        
        public event ApproveJiCiPackageSheetCompletedEventHandler ApproveJiCiPackageSheetCompleted;
        
        public event UpdateJiCiPackageSheetCompletedEventHandler UpdateJiCiPackageSheetCompleted;
        
        public event AddJiCiPackageSheetCompletedEventHandler AddJiCiPackageSheetCompleted;
        
        public event GetJiCiPackageSheetListCompletedEventHandler GetJiCiPackageSheetListCompleted;
        
        public event GetJiCiPackageTypeCompletedEventHandler GetJiCiPackageTypeCompleted;
        
        public event GetJiCiPackageListCompletedEventHandler GetJiCiPackageListCompleted;
        
        public event GetJiCiPackageDetailByPackageNoCompletedEventHandler GetJiCiPackageDetailByPackageNoCompleted;
        
        public event GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler GetJiCiPackageRetOrderDetailBySheetNoCompleted;
        
        public event JiCiPackageRetOrderCompletedEventHandler JiCiPackageRetOrderCompleted;
        
        public event GetJiciPackagePlanListCompletedEventHandler GetJiciPackagePlanListCompleted;
        
        public event IsExistJsfIDCompletedEventHandler IsExistJsfIDCompleted;
        
        public event GetCardIdByJsfIDCompletedEventHandler GetCardIdByJsfIDCompleted;
        
        public event BindFaceIdCompletedEventHandler BindFaceIdCompleted;
        
        public event GetNewCardSendCouponInfoCompletedEventHandler GetNewCardSendCouponInfoCompleted;
        
        public event GetOperatorApproveCompletedEventHandler GetOperatorApproveCompleted;
        
        public event GetGrantInfoSoftV2CompletedEventHandler GetGrantInfoSoftV2Completed;
        
        public event GetHistorySaleAmtAndSaleCountCompletedEventHandler GetHistorySaleAmtAndSaleCountCompleted;
        
        public event IsGuideNameRepeatCompletedEventHandler IsGuideNameRepeatCompleted;
        
        public event IsGuidePhoneRepeatCompletedEventHandler IsGuidePhoneRepeatCompleted;
        
        public event GetRecordNoCompletedEventHandler GetRecordNoCompleted;
        
        public event GetDISheetInfoCompletedEventHandler GetDISheetInfoCompleted;
        
        public event GetDOSheetInfoCompletedEventHandler GetDOSheetInfoCompleted;
        
        public event GetJOSheetInfoCompletedEventHandler GetJOSheetInfoCompleted;
        
        public event GetVipLastFlowCompletedEventHandler GetVipLastFlowCompleted;
        
        public event GetVipUsualBrandCompletedEventHandler GetVipUsualBrandCompleted;
        
        public event GetVipUsualGoodsCompletedEventHandler GetVipUsualGoodsCompleted;
        
        public event GetVipJiciCompletedEventHandler GetVipJiciCompleted;
        
        public event GetDBSystemValueCompletedEventHandler GetDBSystemValueCompleted;
        
        public event AddSendJiCiSheetCompletedEventHandler AddSendJiCiSheetCompleted;
        
        public event SendGiftGoodsVipCompletedEventHandler SendGiftGoodsVipCompleted;
        
        public event GetSpecSavListCompletedEventHandler GetSpecSavListCompleted;
        
        public event GetReversibleSavListCompletedEventHandler GetReversibleSavListCompleted;
        
        public event GetSpecSavCompletedEventHandler GetSpecSavCompleted;
        
        public event GetSpecSavByFlowNoCompletedEventHandler GetSpecSavByFlowNoCompleted;
        
        public event GetSpecSavPayFlowCompletedEventHandler GetSpecSavPayFlowCompleted;
        
        public event GetItemClassNamesCompletedEventHandler GetItemClassNamesCompleted;
        
        public event GetItemBrandNamesCompletedEventHandler GetItemBrandNamesCompleted;
        
        public event GetItemNamesCompletedEventHandler GetItemNamesCompleted;
        
        public event GetStoredNamesCompletedEventHandler GetStoredNamesCompleted;
        
        public event GetGZSaleFlowCompletedEventHandler GetGZSaleFlowCompleted;
        
        public event SavCardInverseAmtCompletedEventHandler SavCardInverseAmtCompleted;
        
        public event GetOldSaleFlowNewCompletedEventHandler GetOldSaleFlowNewCompleted;
        
        public event GetVipPlusPlanAndInfoCompletedEventHandler GetVipPlusPlanAndInfoCompleted;
        
        public event PlusCertValidateCompletedEventHandler PlusCertValidateCompleted;
        
        public event BuyVipPlusCompletedEventHandler BuyVipPlusCompleted;
        
        public event CheckPlusTipsByFlowCompletedEventHandler CheckPlusTipsByFlowCompleted;
        
        public event GetVipPlusInfoCompletedEventHandler GetVipPlusInfoCompleted;
        
        public event GetVipPlusFlowCompletedEventHandler GetVipPlusFlowCompleted;
        
        public event GetVipCertificateCompletedEventHandler GetVipCertificateCompleted;
        
        public event RefundVipPlusCompletedEventHandler RefundVipPlusCompleted;
        
        public event GetPlusCurrentMonthAmountCompletedEventHandler GetPlusCurrentMonthAmountCompleted;
        
        public event GetVipRemainNumCompletedEventHandler GetVipRemainNumCompleted;
        
        public event GetScaleAutoSaveCompletedEventHandler GetScaleAutoSaveCompleted;
        
        public event GetJKSheetCompletedEventHandler GetJKSheetCompleted;
        
        public event GetJKSheetDetailCompletedEventHandler GetJKSheetDetailCompleted;
        
        public event SaveJKSheetCompletedEventHandler SaveJKSheetCompleted;
        
        public event ApproveJKSheetCompletedEventHandler ApproveJKSheetCompleted;
        
        public event DeleteJKSheetCompletedEventHandler DeleteJKSheetCompleted;
        
        public event FunCheck18CompletedEventHandler FunCheck18Completed;
        
        public event FunCheck23CompletedEventHandler FunCheck23Completed;
        
        public event SetRecordSheetCheckCompletedEventHandler SetRecordSheetCheckCompleted;
        
        public event GetBsetSmallReserveCompletedEventHandler GetBsetSmallReserveCompleted;
        
        public event GetDYSheetInfoCompletedEventHandler GetDYSheetInfoCompleted;
        
        public event PdBatchNoSelectCompletedEventHandler PdBatchNoSelectCompleted;
        
        public event AddCRSheetCompletedEventHandler AddCRSheetCompleted;
        
        public event GetSingleVipByIdCompletedEventHandler GetSingleVipByIdCompleted;

        public event SavCardNewUpdatePassCompletedEventHandler SavCardNewUpdatePassCompleted;
        
        public event AddXQSheetCompletedEventHandler AddXQSheetCompleted;
        
        public event AuditXQSheetCompletedEventHandler AuditXQSheetCompleted;
        
        public event GetWXShopIdCompletedEventHandler GetWXShopIdCompleted;
        
        public event GetAppointmentListCompletedEventHandler GetAppointmentListCompleted;
        
        public event GetAppointmentCompletedEventHandler GetAppointmentCompleted;
        
        public event AddAppointmentCompletedEventHandler AddAppointmentCompleted;
        
        public event DeleteAppointmentsCompletedEventHandler DeleteAppointmentsCompleted;
        
        public event UpdateAppointmentCompletedEventHandler UpdateAppointmentCompleted;
        
        public event ConfirmAppointmentCompletedEventHandler ConfirmAppointmentCompleted;
        
        public event CancelAppointmentCompletedEventHandler CancelAppointmentCompleted;
        
        public event ActiveAppointmentCompletedEventHandler ActiveAppointmentCompleted;
        
        public event GetTechnicianInfosCompletedEventHandler GetTechnicianInfosCompleted;
        
        public event GetJcPlanListCompletedEventHandler GetJcPlanListCompleted;
        
        public event GetSingleVipCardAllStatusCompletedEventHandler GetSingleVipCardAllStatusCompleted;
        
        public event GetSingleVipCardOtherAllStatusCompletedEventHandler GetSingleVipCardOtherAllStatusCompleted;
        
        public event UpdateCardStatusCompletedEventHandler UpdateCardStatusCompleted;

        public event GetSaleFlowByVipsCompletedEventHandler GetSaleFlowByVipsCompleted;
        
        public event GetSaleFlowByKZVipsCompletedEventHandler GetSaleFlowByKZVipsCompleted;
        
        public event GetSaleFlowByFlowCompletedEventHandler GetSaleFlowByFlowCompleted;
        
        public event GetTaxTicketSetCompletedEventHandler GetTaxTicketSetCompleted;
        
        public event TaxTicketCreateCompletedEventHandler TaxTicketCreateCompleted;
        
        public event TaxTicketDestroyCompletedEventHandler TaxTicketDestroyCompleted;

        public event TaxTicketUpdatePrintTimesCompletedEventHandler TaxTicketUpdatePrintTimesCompleted;
        
        public event TaxTicketCountByFlowNoCompletedEventHandler TaxTicketCountByFlowNoCompleted;
        
        public event FindByFlowNoCompletedEventHandler FindByFlowNoCompleted;
        
        public event FindUnDestroyByKeyCompletedEventHandler FindUnDestroyByKeyCompleted;
        
        public event FindDestroyByKeyCompletedEventHandler FindDestroyByKeyCompleted;
        
        public event TaxTicketFirstOrDefaultCompletedEventHandler TaxTicketFirstOrDefaultCompleted;

        public event FindSaleFlowCompletedEventHandler FindSaleFlowCompleted;
        
        public event FindTicketDetailCompletedEventHandler FindTicketDetailCompleted;
        
        public event FaceCardId_exCompletedEventHandler FaceCardId_exCompleted;
        
        public event FaceCardIdCompletedEventHandler FaceCardIdCompleted;
        
        public event GetPromotionPlanQueryCompletedEventHandler GetPromotionPlanQueryCompleted;
        
        public event AverageSalesCompletedEventHandler AverageSalesCompleted;
        
        public event GetPayMethodValidityCompletedEventHandler GetPayMethodValidityCompleted;
        
        public event BranchPriceValidate_VerifyCompletedEventHandler BranchPriceValidate_VerifyCompleted;
        
        public event GetIntFlowCompletedEventHandler GetIntFlowCompleted;
        
        public event IsLimitCompletedEventHandler IsLimitCompleted;
        
        public event GetVipPayPlanCompletedEventHandler GetVipPayPlanCompleted;
        
        public event SetIntegralCompletedEventHandler SetIntegralCompleted;
        
        public event PageRequestCompletedEventHandler PageRequestCompleted;

        public event GetDrawInfoCompletedEventHandler GetDrawInfoCompleted;
        
        public event ReqScaleTransferDataCompletedEventHandler ReqScaleTransferDataCompleted;
        
        public event PostBackDataStatusCompletedEventHandler PostBackDataStatusCompleted;
        
        public event OLScoreUpdateStockCompletedEventHandler OLScoreUpdateStockCompleted;
        
        public event OLScoreItembarcodeCompletedEventHandler OLScoreItembarcodeCompleted;
        
        public event GetReceptionListCompletedEventHandler GetReceptionListCompleted;
        
        public event GetReceptionListByNoCompletedEventHandler GetReceptionListByNoCompleted;
        
        public event GetAgencyListCompletedEventHandler GetAgencyListCompleted;
        
        public event GetNarratorListCompletedEventHandler GetNarratorListCompleted;
        
        public event GetDriverListCompletedEventHandler GetDriverListCompleted;
        
        public event GetRecordSheetListCompletedEventHandler GetRecordSheetListCompleted;
        
        public event GetRecordGuideByNoCompletedEventHandler GetRecordGuideByNoCompleted;
        
        public event InsertGuideCompletedEventHandler InsertGuideCompleted;

        public event InsertAgencyCompletedEventHandler InsertAgencyCompleted;
        
        public event GetGuideListCompletedEventHandler GetGuideListCompleted;
        
        public event GetGuideInfoByNoCompletedEventHandler GetGuideInfoByNoCompleted;
        
        public event ExsitGuideCompletedEventHandler ExsitGuideCompleted;
        
        public event ExsitAgencyCompletedEventHandler ExsitAgencyCompleted;
        
        public event GetGuideClsListCompletedEventHandler GetGuideClsListCompleted;
        
        public event GetAgencyClsListCompletedEventHandler GetAgencyClsListCompleted;
        
        public event SaveRecordSheetCompletedEventHandler SaveRecordSheetCompleted;
        
        public event UpdateRecordSheetCompletedEventHandler UpdateRecordSheetCompleted;
        
        public event StopRecordSheetCompletedEventHandler StopRecordSheetCompleted;
        
        public event InsertRecordGuideCompletedEventHandler InsertRecordGuideCompleted;
        
        public event InsertGuideAgencyCompletedEventHandler InsertGuideAgencyCompleted;
        
        public event DeleteRecordGuideCompletedEventHandler DeleteRecordGuideCompleted;
        
        public event GetProvinceListCompletedEventHandler GetProvinceListCompleted;
        
        public event GetRecordListWithGuideCompletedEventHandler GetRecordListWithGuideCompleted;
        
        public event IsConsumeCompletedEventHandler IsConsumeCompleted;
        
        public event GetPayWayCompletedEventHandler GetPayWayCompleted;
        
        public event GetPayWayByWhereCompletedEventHandler GetPayWayByWhereCompleted;
        
        public event CheckReceptionNoCompletedEventHandler CheckReceptionNoCompleted;
        
        public event IsExistNoCompletedEventHandler IsExistNoCompleted;
        
        public event GetSOSheetInfoCompletedEventHandler GetSOSheetInfoCompleted;
        
        public event GetPISheetInfoCompletedEventHandler GetPISheetInfoCompleted;
        
        public event UpdateOrderStateCompletedEventHandler UpdateOrderStateCompleted;
        
        public event QueryOrderStateCompletedEventHandler QueryOrderStateCompleted;
        
        public event UpdateRetApplyStateCompletedEventHandler UpdateRetApplyStateCompleted;
        
        public event GetItemInfoByBasCompletedEventHandler GetItemInfoByBasCompleted;
        
        public event GetPSPriceCompletedEventHandler GetPSPriceCompleted;
        
        public event GetItemInfoByAllWeightCompletedEventHandler GetItemInfoByAllWeightCompleted;
        
        public event GetPXItemInfoCompletedEventHandler GetPXItemInfoCompleted;
        
        public event InsertCSFlowCompletedEventHandler InsertCSFlowCompleted;
        
        public event UpdateCSFlowCompletedEventHandler UpdateCSFlowCompleted;
        
        public event GetCSOrderNewDetailCompletedEventHandler GetCSOrderNewDetailCompleted;
        
        public event GetSaleFlowInfoCompletedEventHandler GetSaleFlowInfoCompleted;

        public event GetSaleFlowNumCompletedEventHandler GetSaleFlowNumCompleted;
        
        public event GetPayFlowDetailsCompletedEventHandler GetPayFlowDetailsCompleted;
        
        public event WsGetSelectCompletedEventHandler WsGetSelectCompleted;
        
        public event CusSend_UpdateCompletedEventHandler CusSend_UpdateCompleted;
        
        public event IsExistEvmetorPayFlowNoCompletedEventHandler IsExistEvmetorPayFlowNoCompleted;
        
        public event SavePosJcItemStockCompletedEventHandler SavePosJcItemStockCompleted;
        
        public event GetSuppliesCompletedEventHandler GetSuppliesCompleted;
        
        public event GetSuppliesByFilterCompletedEventHandler GetSuppliesByFilterCompleted;
        
        public event GetCustomersByFilterCompletedEventHandler GetCustomersByFilterCompleted;
        
        public event GetCertbagsInfoListCompletedEventHandler GetCertbagsInfoListCompleted;
        
        public event InCertbagFlowCompletedEventHandler InCertbagFlowCompleted;
        
        public event CertbagFlowValidatorCompletedEventHandler CertbagFlowValidatorCompleted;
        
        public event SaveDoSheetCompletedEventHandler SaveDoSheetCompleted;

        public event ApproveDoSheetCompletedEventHandler ApproveDoSheetCompleted;
        
        public event DeleteDoSheetCompletedEventHandler DeleteDoSheetCompleted;
        
        public event DeleteCrSheetCompletedEventHandler DeleteCrSheetCompleted;
        
        public event GetPackageRatioListCompletedEventHandler GetPackageRatioListCompleted;
        
        public event SavePiSheetCompletedEventHandler SavePiSheetCompleted;
        
        public event ApprovePiSheetCompletedEventHandler ApprovePiSheetCompleted;
        
        public event DeletePiSheetCompletedEventHandler DeletePiSheetCompleted;
        
        public event SaveDySheetCompletedEventHandler SaveDySheetCompleted;
        
        public event ApproveDySheetCompletedEventHandler ApproveDySheetCompleted;
        
        public event DeleteDySheetCompletedEventHandler DeleteDySheetCompleted;
        
        public event IsExistsDYSheetCompletedEventHandler IsExistsDYSheetCompleted;
        
        public event GetPurchasePriceCompletedEventHandler GetPurchasePriceCompleted;
        
        public event GetPurchaseCombineSta4ItemCompletedEventHandler GetPurchaseCombineSta4ItemCompleted;
        
        public event GetDeliveryPriceCompletedEventHandler GetDeliveryPriceCompleted;

        public event KZFunCheckCompletedEventHandler KZFunCheckCompleted;
        
        public event DelPdjSaleflowCompletedEventHandler DelPdjSaleflowCompleted;
        
        public event GetPdjSaleflowCompletedEventHandler GetPdjSaleflowCompleted;
        
        public event UpdatePdjSaleflowFlagCompletedEventHandler UpdatePdjSaleflowFlagCompleted;
        
        public event GetCheckNoListCompletedEventHandler GetCheckNoListCompleted;
        
        public event SaveDiSheetCompletedEventHandler SaveDiSheetCompleted;
        
        public event ApproveDiSheetCompletedEventHandler ApproveDiSheetCompleted;
        
        public event DeleteDiSheetCompletedEventHandler DeleteDiSheetCompleted;
        
        public event SaveCRSheetCompletedEventHandler SaveCRSheetCompleted;
        
        public event GetPriceCompletedEventHandler GetPriceCompleted;
        
        public event SaveJOSheetCompletedEventHandler SaveJOSheetCompleted;
        
        public event IsExistsJOSheetCompletedEventHandler IsExistsJOSheetCompleted;
        
        public event IsExistsPISheetCompletedEventHandler IsExistsPISheetCompleted;
        
        public event IsExistsSOSheetCompletedEventHandler IsExistsSOSheetCompleted;
        
        public event IsExistsDOSheetCompletedEventHandler IsExistsDOSheetCompleted;
        
        public event IsExistsDiSheetCompletedEventHandler IsExistsDiSheetCompleted;
        
        public event ApproveJoSheetCompletedEventHandler ApproveJoSheetCompleted;
        
        public event DeleteJoSheetCompletedEventHandler DeleteJoSheetCompleted;
        
        public event GetCostPriceCompletedEventHandler GetCostPriceCompleted;
        
        public event SaveSOSheetCompletedEventHandler SaveSOSheetCompleted;
        
        public event ApproveSOSheetCompletedEventHandler ApproveSOSheetCompleted;
        
        public event DeleteSoSheetCompletedEventHandler DeleteSoSheetCompleted;
        
        public event GetWsPriceCompletedEventHandler GetWsPriceCompleted;
        
        public event GetListAllStatusVipCardCompletedEventHandler GetListAllStatusVipCardCompleted;
        
        public event IsCloseStoreCompletedEventHandler IsCloseStoreCompleted;
        
        public event GetVipGiftGoodsInfoCompletedEventHandler GetVipGiftGoodsInfoCompleted;
        
        public event UpdateVipGiftGoodsStatusCompletedEventHandler UpdateVipGiftGoodsStatusCompleted;
        
        public event GetVipCumalativeFullGiftGoodsDicCompletedEventHandler GetVipCumalativeFullGiftGoodsDicCompleted;
        
        public event GetVipCumalativeFullGiftGoodsInfoCompletedEventHandler GetVipCumalativeFullGiftGoodsInfoCompleted;
        
        public event SaveVipCumalativeFullGiftGoodsCompletedEventHandler SaveVipCumalativeFullGiftGoodsCompleted;
        
        public event GetVipMultiAccAmtInfoCompletedEventHandler GetVipMultiAccAmtInfoCompleted;
        
        public event GetVipMultiAccCompletedEventHandler GetVipMultiAccCompleted;
        
        public event GetVipGiftInfoCompletedEventHandler GetVipGiftInfoCompleted;
        
        public event ChangeCardCompletedEventHandler ChangeCardCompleted;
        
        public event GetCertBaseInfoCompletedEventHandler GetCertBaseInfoCompleted;
        
        public event GetCertUseBranchCompletedEventHandler GetCertUseBranchCompleted;
        
        public event GetCertLimitGoodsCompletedEventHandler GetCertLimitGoodsCompleted;
        
        public event GetMemberUsedCertNumsCompletedEventHandler GetMemberUsedCertNumsCompleted;
        
        public event GetMemberGotCertNumsForAllCompletedEventHandler GetMemberGotCertNumsForAllCompleted;
        
        public event GetMemberUsedNumFromGiftCompletedEventHandler GetMemberUsedNumFromGiftCompleted;

        public event GetPosCertficateDataTableCompletedEventHandler GetPosCertficateDataTableCompleted;
        
        public event IsExistGiftCertNoCompletedEventHandler IsExistGiftCertNoCompleted;
        
        public event SaveGiftCertNoCompletedEventHandler SaveGiftCertNoCompleted;
        
        public event DeleteGiftCertNoCompletedEventHandler DeleteGiftCertNoCompleted;
        
        public event GetGiftCertInfoCompletedEventHandler GetGiftCertInfoCompleted;
        
        public event GetGiftCertInfoListCompletedEventHandler GetGiftCertInfoListCompleted;
        
        public event GetVipGiftCertInfoNewCompletedEventHandler GetVipGiftCertInfoNewCompleted;
        
        public event GetVipGiftCertInfoCompletedEventHandler GetVipGiftCertInfoCompleted;
        
        public event UpdateGiftCertSendFlowCompletedEventHandler UpdateGiftCertSendFlowCompleted;
        
        public event GetGiftCertInfoBySaleFlowNoCompletedEventHandler GetGiftCertInfoBySaleFlowNoCompleted;
        
        public event UpdateGiftCertStatusCompletedEventHandler UpdateGiftCertStatusCompleted;

        public event IsLimitSendBranchCompletedEventHandler IsLimitSendBranchCompleted;
        
        public event GetSendedGiftNumCompletedEventHandler GetSendedGiftNumCompleted;
        
        public event GetMemberUsedCertNumsOtherCompletedEventHandler GetMemberUsedCertNumsOtherCompleted;
        
        public event GetMemberGotCertNumsCompletedEventHandler GetMemberGotCertNumsCompleted;
        
        public event GiftCertLCompletedEventHandler GiftCertLCompleted;
        
        public event LGQPayCompletedEventHandler LGQPayCompleted;
        
        public event GetGiftNewOtherCompletedEventHandler GetGiftNewOtherCompleted;
        
        public event GetGiftInfoOtherCompletedEventHandler GetGiftInfoOtherCompleted;
        
        public event GetCertBaseInfoLstCompletedEventHandler GetCertBaseInfoLstCompleted;
        
        public event GetItemBarCodeInfoCompletedEventHandler GetItemBarCodeInfoCompleted;
        
        public event GetItemBarCodeInfoValidDateCompletedEventHandler GetItemBarCodeInfoValidDateCompleted;
        
        public event GetItemBarCodeInfoPWTCompletedEventHandler GetItemBarCodeInfoPWTCompleted;
        
        public event InserGoodsFlowForWeightCompletedEventHandler InserGoodsFlowForWeightCompleted;
        
        public event InserGoodsFlowForEshop5CompletedEventHandler InserGoodsFlowForEshop5Completed;
        
        public event GetItemBarCodeInfoForWeightCompletedEventHandler GetItemBarCodeInfoForWeightCompleted;
        
        public event GetItemBarCodeInfoForWeightOfProductDateCompletedEventHandler GetItemBarCodeInfoForWeightOfProductDateCompleted;
        
        public event GetItemBarCodeInfoForWeightOfVildeDateCompletedEventHandler GetItemBarCodeInfoForWeightOfVildeDateCompleted;
        
        public event GetAutoConvertMainItemsCompletedEventHandler GetAutoConvertMainItemsCompleted;

        public event GetItemStockQtyForWeightCompletedEventHandler GetItemStockQtyForWeightCompleted;
        
        public event GetItemBarcodeStockQtyForWeightCompletedEventHandler GetItemBarcodeStockQtyForWeightCompleted;
        
        public event ItemConvertCompletedEventHandler ItemConvertCompleted;
        
        public event GetGoodsByVipForWeightCompletedEventHandler GetGoodsByVipForWeightCompleted;
        
        public event GetVipGiftCertInfoForWeightCompletedEventHandler GetVipGiftCertInfoForWeightCompleted;
        
        public event SavePosLuggageForWeightCompletedEventHandler SavePosLuggageForWeightCompleted;

        public event GetPosLuggageJTHByFlowNoCompletedEventHandler GetPosLuggageJTHByFlowNoCompleted;
        
        public event ChangeSalePriceCompletedEventHandler ChangeSalePriceCompleted;
        
        public event GetVipSaleOfThreeCompletedEventHandler GetVipSaleOfThreeCompleted;
        
        public event GetCHOrderNewByWhereCompletedEventHandler GetCHOrderNewByWhereCompleted;
        
        public event UploadVipBirthdayPlanFlowCompletedEventHandler UploadVipBirthdayPlanFlowCompleted;
        
        public event IsTheMembersEnjoyedABirthdayDiscountCompletedEventHandler IsTheMembersEnjoyedABirthdayDiscountCompleted;
        
        public event GetToRetCHOrderByWhereCompletedEventHandler GetToRetCHOrderByWhereCompleted;
        
        public event DealCHOrderCompletedEventHandler DealCHOrderCompleted;
        
        public event DealCHOrderDeatilCompletedEventHandler DealCHOrderDeatilCompleted;
        
        public event UpdateCHOrderNewStateCompletedEventHandler UpdateCHOrderNewStateCompleted;
        
        public event GetCHOrderNewDetailCompletedEventHandler GetCHOrderNewDetailCompleted;
        
        public event CheckNewChOrderNewCompletedEventHandler CheckNewChOrderNewCompleted;
        
        public event JiCiConsumeCompletedEventHandler JiCiConsumeCompleted;
        
        public event JiCiRetOrderCompletedEventHandler JiCiRetOrderCompleted;
        
        public event UpJiCiApprovedSheetCompletedEventHandler UpJiCiApprovedSheetCompleted;
        
        public event GetSheetListCompletedEventHandler GetSheetListCompleted;
        
        public event GetDYSheetListOfCJCompletedEventHandler GetDYSheetListOfCJCompleted;
        
        public event GetAPSheetCompletedEventHandler GetAPSheetCompleted;
        
        public event GetDYSheetCompletedEventHandler GetDYSheetCompleted;
        
        public event UpDYSheetCompletedEventHandler UpDYSheetCompleted;
        
        public event UpAPSheetCompletedEventHandler UpAPSheetCompleted;
        
        public event ApproveSheetCompletedEventHandler ApproveSheetCompleted;
        
        public event DelSheetCompletedEventHandler DelSheetCompleted;
        
        public event AfterDeleteByDYCompletedEventHandler AfterDeleteByDYCompleted;
        
        public event AddDYSheetCompletedEventHandler AddDYSheetCompleted;
        
        public event AddAPSheetCompletedEventHandler AddAPSheetCompleted;
        
        public event InFillTendInfoCompletedEventHandler InFillTendInfoCompleted;
        
        public event UpFillTendInfoCompletedEventHandler UpFillTendInfoCompleted;
        
        public event AppTendSheetCompletedEventHandler AppTendSheetCompleted;
        
        public event GetTendVipInfoListCompletedEventHandler GetTendVipInfoListCompleted;
        
        public event GeteShop5TendVipInfoListCompletedEventHandler GeteShop5TendVipInfoListCompleted;
        
        public event GetTendVipInfoListOfSearchCompletedEventHandler GetTendVipInfoListOfSearchCompleted;
        
        public event GeteShop5TendVipInfoListOfSearchCompletedEventHandler GeteShop5TendVipInfoListOfSearchCompleted;
        
        public event GetCXItemCompletedEventHandler GetCXItemCompleted;
        
        public event UpdateCXItemCompletedEventHandler UpdateCXItemCompleted;
        
        public event GetPosWOrderCompletedEventHandler GetPosWOrderCompleted;
        
        public event GetSOrderByWhereCompletedEventHandler GetSOrderByWhereCompleted;
        
        public event GetSOrderByWhereNewCompletedEventHandler GetSOrderByWhereNewCompleted;
        
        public event DealSOrderCompletedEventHandler DealSOrderCompleted;
        
        public event GetWOrderByWhereCompletedEventHandler GetWOrderByWhereCompleted;
        
        public event DealWOrderCompletedEventHandler DealWOrderCompleted;
        
        public event CheckNewWOrderCompletedEventHandler CheckNewWOrderCompleted;
        
        public event CheckPriceCompletedEventHandler CheckPriceCompleted;
        
        public event CheckPromotionProjectCompletedEventHandler CheckPromotionProjectCompleted;
        
        public event CheckItemInfoCompletedEventHandler CheckItemInfoCompleted;
        
        public event UpdateWorderStateCompletedEventHandler UpdateWorderStateCompleted;
        
        public event checkWOrderNewStateCompletedEventHandler checkWOrderNewStateCompleted;
        
        public event checkCHOrderNewStateCompletedEventHandler checkCHOrderNewStateCompleted;
        
        public event checkOrderRetStatusCompletedEventHandler checkOrderRetStatusCompleted;
        
        public event getFlowNoCompletedEventHandler getFlowNoCompleted;
        
        public event GetFlowBranchNoCompletedEventHandler GetFlowBranchNoCompleted;
        
        public event GetWOrderNewByWhereCompletedEventHandler GetWOrderNewByWhereCompleted;
        
        public event SetWOrderPrintCompletedEventHandler SetWOrderPrintCompleted;
        
        public event SetCHOrderPrintCompletedEventHandler SetCHOrderPrintCompleted;
        
        public event GetWOrderPayListCompletedEventHandler GetWOrderPayListCompleted;
        
        public event CheckNewWOrderNewCompletedEventHandler CheckNewWOrderNewCompleted;
        
        public event ExistPayFlownoCompletedEventHandler ExistPayFlownoCompleted;
        
        public event ExistPayFlowGoodsCompletedEventHandler ExistPayFlowGoodsCompleted;
        
        public event GetWOrderNewDetailCompletedEventHandler GetWOrderNewDetailCompleted;
        
        public event UpdateWOrderNewStateCompletedEventHandler UpdateWOrderNewStateCompleted;
        
        public event UpdateOrderDeliverCompletedEventHandler UpdateOrderDeliverCompleted;
        
        public event DadaOrderSendCompletedEventHandler DadaOrderSendCompleted;
        
        public event ScanShopingNeedRefundFullCompletedEventHandler ScanShopingNeedRefundFullCompleted;
        
        public event ScanShopingNeedRefundPartCompletedEventHandler ScanShopingNeedRefundPartCompleted;
        
        public event ScanShopingBeforeRefundPartCompletedEventHandler ScanShopingBeforeRefundPartCompleted;
        
        public event ScanShopingRefundOrderCompletedEventHandler ScanShopingRefundOrderCompleted;
        
        public event InsertGZFlowCompletedEventHandler InsertGZFlowCompleted;
        
        public event UpdateGZFlowCompletedEventHandler UpdateGZFlowCompleted;
        
        public event InsertGZCustomerCompletedEventHandler InsertGZCustomerCompleted;
        
        public event GetGZCustomerCompletedEventHandler GetGZCustomerCompleted;
        
        public event GetGZCustomerNoCompletedEventHandler GetGZCustomerNoCompleted;
        
        public event GetGZCustomerFlowCompletedEventHandler GetGZCustomerFlowCompleted;
        
        public event GetGZHCustomerCompletedEventHandler GetGZHCustomerCompleted;
        
        public event GetGZVipAllAmtCompletedEventHandler GetGZVipAllAmtCompleted;
        
        public event GetVipPVpointCompletedEventHandler GetVipPVpointCompleted;
        
        public event VipBranchCompletedEventHandler VipBranchCompleted;
        
        public event SendVipInfoCompletedEventHandler SendVipInfoCompleted;
        
        public event UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompleted;
        
        public event InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompleted;
        
        public event UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompleted;
        
        public event GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompleted;
        
        public event UpdateComFlagCompletedEventHandler UpdateComFlagCompleted;
        
        public event getZJMCodeCompletedEventHandler getZJMCodeCompleted;
        
        public event GetOneVipComflagCompletedEventHandler GetOneVipComflagCompleted;
        
        public event CheckVipCardIdCompletedEventHandler CheckVipCardIdCompleted;
        
        public event CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompleted;
        
        public event GetSysCardPwdCompletedEventHandler GetSysCardPwdCompleted;
        
        public event GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompleted;
        
        public event GetThFlownoAccCompletedEventHandler GetThFlownoAccCompleted;
        
        public event GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompleted;
        
        public event IsJCSheetNOCompletedEventHandler IsJCSheetNOCompleted;
        
        public event IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompleted;
        
        public event GetReturnPayCompletedEventHandler GetReturnPayCompleted;
        
        public event CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompleted;
        
        public event GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompleted;
        
        public event GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompleted;
        
        public event GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompleted;
        
        public event GetSaleReturnListCompletedEventHandler GetSaleReturnListCompleted;
        
        public event GetVipJCQtySumCompletedEventHandler GetVipJCQtySumCompleted;
        
        public event GetSaleReturnedListCompletedEventHandler GetSaleReturnedListCompleted;
        
        public event GetListJCSaleFlowCompletedEventHandler GetListJCSaleFlowCompleted;
        
        public event GetListJCSaleFlowRdmNoCompletedEventHandler GetListJCSaleFlowRdmNoCompleted;
        
        public event GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler GetListJCSaleFlowNoNLimitBranchNoCompleted;
        
        public event GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler GetListJCSaleFlowNoNLimitBranchNoRdmNoCompleted;
        
        public event GetJCDataCompletedEventHandler GetJCDataCompleted;
        
        public event GetYJCGoodsCompletedEventHandler GetYJCGoodsCompleted;
        
        public event GetPrintJCCompletedEventHandler GetPrintJCCompleted;
        
        public event CheckNewMailMsgCompletedEventHandler CheckNewMailMsgCompleted;
        
        public event NewCheckNewMailMsgCompletedEventHandler NewCheckNewMailMsgCompleted;
        
        public event GetMailMsgInfoCompletedEventHandler GetMailMsgInfoCompleted;
        
        public event GetServerProjectsListCompletedEventHandler GetServerProjectsListCompleted;
        
        public event GetJiCiPlanInfoCompletedEventHandler GetJiCiPlanInfoCompleted;
        
        public event GetJiCiPlanInfoDtCompletedEventHandler GetJiCiPlanInfoDtCompleted;
        
        public event GetJiCiSheetInfoCompletedEventHandler GetJiCiSheetInfoCompleted;
        
        public event IsJiCiSheetFirstCompletedEventHandler IsJiCiSheetFirstCompleted;
        
        public event GetJiCiSheetListCompletedEventHandler GetJiCiSheetListCompleted;
        
        public event GetJiCiSheetListByBranchNoCompletedEventHandler GetJiCiSheetListByBranchNoCompleted;
        
        public event GetJiciSheetList2JiCiConsumeCompletedEventHandler GetJiciSheetList2JiCiConsumeCompleted;
        
        public event GetJiciSheetQuickJiCiConsumeCompletedEventHandler GetJiciSheetQuickJiCiConsumeCompleted;
        
        public event UpJiCiSheetCompletedEventHandler UpJiCiSheetCompleted;
        
        public event ApproveJiCiSheetCompletedEventHandler ApproveJiCiSheetCompleted;
        
        public event ApproveJiCiSheetWithPayCompletedEventHandler ApproveJiCiSheetWithPayCompleted;
        
        public event DelJiCiSheetCompletedEventHandler DelJiCiSheetCompleted;
        
        public event AddJiCiSheetCompletedEventHandler AddJiCiSheetCompleted;
        
        public event AddJiCiPlanCompletedEventHandler AddJiCiPlanCompleted;
        
        public event isJiCiPlanExistCompletedEventHandler isJiCiPlanExistCompleted;
        
        public event GetJiCiPlanListCompletedEventHandler GetJiCiPlanListCompleted;
        
        public event GetJiCiTypeCompletedEventHandler GetJiCiTypeCompleted;
        
        public event GetJiCiYearDaySumCompletedEventHandler GetJiCiYearDaySumCompleted;
        
        public event ValidateJiCiConsumeLimitUseTimesCompletedEventHandler ValidateJiCiConsumeLimitUseTimesCompleted;
        
        public event CheckJiciPlanCompletedEventHandler CheckJiciPlanCompleted;
        
        public event SavCardAddAmtBySpecialCompletedEventHandler SavCardAddAmtBySpecialCompleted;
        
        public event SavCardRerutnAddAmtBySpecialCompletedEventHandler SavCardRerutnAddAmtBySpecialCompleted;
        
        public event CheckSavPayCompletedEventHandler CheckSavPayCompleted;
        
        public event SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompleted;
        
        public event GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompleted;
        
        public event VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompleted;
        
        public event VipaccRebyRateCompletedEventHandler VipaccRebyRateCompleted;
        
        public event InsertVipAccListCompletedEventHandler InsertVipAccListCompleted;
        
        public event GetLastVipPriceCompletedEventHandler GetLastVipPriceCompleted;
        
        public event IsTendSheetNOCompletedEventHandler IsTendSheetNOCompleted;
        
        public event IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompleted;
        
        public event ReturnTendCompletedEventHandler ReturnTendCompleted;
        
        public event GetSaleTendItemCompletedEventHandler GetSaleTendItemCompleted;
        
        public event GetFlowNoCompletedEventHandler GetFlowNoCompleted;

        public event GetGZNotPayCompletedEventHandler GetGZNotPayCompleted;
        
        public event SaveFJYBillCompletedEventHandler SaveFJYBillCompleted;

        public event SaveDepositCollectCompletedEventHandler SaveDepositCollectCompleted;
        
        public event GetDepositQueryCompletedEventHandler GetDepositQueryCompleted;
        
        public event IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompleted;
        
        public event UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompleted;
        
        public event SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5Completed;
        
        public event SavePosLuggageCompletedEventHandler SavePosLuggageCompleted;
        
        public event SavePosCusOrderCompletedEventHandler SavePosCusOrderCompleted;
        
        public event SavePosCusAmtCompletedEventHandler SavePosCusAmtCompleted;
        
        public event GetPosCusOrderCompletedEventHandler GetPosCusOrderCompleted;
        
        public event ReturnPosCusOrderCompletedEventHandler ReturnPosCusOrderCompleted;
        
        public event ReturnPosCusOrderWithPayWayCompletedEventHandler ReturnPosCusOrderWithPayWayCompleted;
        
        public event UpdateCusOrderCompletedEventHandler UpdateCusOrderCompleted;
        
        public event IsExistItemSnCompletedEventHandler IsExistItemSnCompleted;
        
        public event IsExistItemSnForReturnCompletedEventHandler IsExistItemSnForReturnCompleted;
        
        public event GetTendVipInfoCompletedEventHandler GetTendVipInfoCompleted;
        
        public event GetTendVipInfoOfSearchCompletedEventHandler GetTendVipInfoOfSearchCompleted;
        
        public event GeteShop5TendVipInfoCompletedEventHandler GeteShop5TendVipInfoCompleted;
        
        public event GeteShop5TendVipInfoOfSearchCompletedEventHandler GeteShop5TendVipInfoOfSearchCompleted;
        
        public event GetAllTendVipInfoCompletedEventHandler GetAllTendVipInfoCompleted;
        
        public event GetVASProjectCompletedEventHandler GetVASProjectCompleted;
        
        public event GetRentProjectCompletedEventHandler GetRentProjectCompleted;
        
        public event GetRentProjectByFlowNoCompletedEventHandler GetRentProjectByFlowNoCompleted;
        
        public event LendReturnCompletedEventHandler LendReturnCompleted;
        
        public event GetAllTendItemInfoCompletedEventHandler GetAllTendItemInfoCompleted;
        
        public event GetListVipHealthInfoCompletedEventHandler GetListVipHealthInfoCompleted;
        
        public event GetListVipCardCompletedEventHandler GetListVipCardCompleted;
        
        public event GetListVipCardOnlyMobileCompletedEventHandler GetListVipCardOnlyMobileCompleted;
        
        public event GetListVipCardForBranchCompletedEventHandler GetListVipCardForBranchCompleted;
        
        public event GetVipCardForVipNameCompletedEventHandler GetVipCardForVipNameCompleted;
        
        public event GetListVipCardAloneCompletedEventHandler GetListVipCardAloneCompleted;
        
        public event GetSingleVipCardCompletedEventHandler GetSingleVipCardCompleted;
        
        public event GetVipTypeClsDiscountCompletedEventHandler GetVipTypeClsDiscountCompleted;
        
        public event GetSingleVipAndGiftAndOldSaleFlowCompletedEventHandler GetSingleVipAndGiftAndOldSaleFlowCompleted;
        
        public event GetSingleAllVipCardCompletedEventHandler GetSingleAllVipCardCompleted;
        
        public event SVPPayCompletedEventHandler SVPPayCompleted;
        
        public event InTendVipPayFlowCompletedEventHandler InTendVipPayFlowCompleted;
        
        public event GetListVipCardNotStatusCompletedEventHandler GetListVipCardNotStatusCompleted;
        
        public event GetSingleAllVipCardOtherCompletedEventHandler GetSingleAllVipCardOtherCompleted;
        
        public event GetSingleAllVipCardOnlyMobileCompletedEventHandler GetSingleAllVipCardOnlyMobileCompleted;
        
        public event GetSingleVipCardOtherCompletedEventHandler GetSingleVipCardOtherCompleted;
        
        public event GetSingleVipCardOtherAloneCompletedEventHandler GetSingleVipCardOtherAloneCompleted;
        
        public event GetPayCashCompletedEventHandler GetPayCashCompleted;
        
        public event LockRegisterCompletedEventHandler LockRegisterCompleted;
        
        public event LockRegisterV2CompletedEventHandler LockRegisterV2Completed;
        
        public event GetLicenseVCompletedEventHandler GetLicenseVCompleted;
        
        public event AgentNameCompletedEventHandler AgentNameCompleted;
        public event GetVipPayPointCompletedEventHandler GetVipPayPointCompleted;

        public event GetVipPayRemainPointCompletedEventHandler GetVipPayRemainPointCompleted;

        public event InserGoodsFlowCompletedEventHandler InserGoodsFlowCompleted;
        
        public event InserGoodsFlowWithMoneyCompletedEventHandler InserGoodsFlowWithMoneyCompleted;
        
        public event SavCardAddAmtByRMBCompletedEventHandler SavCardAddAmtByRMBCompleted;
        
        public event SavCardAddAmtByRMBForWeightCompletedEventHandler SavCardAddAmtByRMBForWeightCompleted;
        
        public event SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler SavCardAddAmtByRMBForWeightBySendCntCompleted;
        
        public event SavCardAddAmtByRMB1CompletedEventHandler SavCardAddAmtByRMB1Completed;
        
        public event SavCardAddAmtSPayCompletedEventHandler SavCardAddAmtSPayCompleted;
        
        public event SavCardAddAmtByParamCompletedEventHandler SavCardAddAmtByParamCompleted;
        
        public event GetSavFlowQueryCompletedEventHandler GetSavFlowQueryCompleted;
        
        public event SaveVASProjectFlowCompletedEventHandler SaveVASProjectFlowCompleted;
        
        public event SaveRentProjectFlowCompletedEventHandler SaveRentProjectFlowCompleted;
        
        public event SavCardAddAmtSPayNewCompletedEventHandler SavCardAddAmtSPayNewCompleted;
        
        public event PaySendGWQAmtCompletedEventHandler PaySendGWQAmtCompleted;
        
        public event SavCardAddAmtByRMB2CompletedEventHandler SavCardAddAmtByRMB2Completed;
        
        public event GetUsedRechargeTypeCompletedEventHandler GetUsedRechargeTypeCompleted;
        
        public event GetRechargeSentAmtCompletedEventHandler GetRechargeSentAmtCompleted;
        
        public event GetRechargeSentAccCompletedEventHandler GetRechargeSentAccCompleted;
        
        public event GetRechargeSentCntCompletedEventHandler GetRechargeSentCntCompleted;
        
        public event GetRechargeSentCompletedEventHandler GetRechargeSentCompleted;
        
        public event GetRechargeSentOldCompletedEventHandler GetRechargeSentOldCompleted;
        
        public event GetSavingGrantCompletedEventHandler GetSavingGrantCompleted;
        
        public event GetSavAmtCompletedEventHandler GetSavAmtCompleted;
        
        public event GetRechargeSetCompletedEventHandler GetRechargeSetCompleted;
        
        public event GetSaveSetCompletedEventHandler GetSaveSetCompleted;
        
        public event GetRechargeCertBagCompletedEventHandler GetRechargeCertBagCompleted;
        
        public event CardSmallAmtByRMBCompletedEventHandler CardSmallAmtByRMBCompleted;
        
        public event GetVipBillFlowsCompletedEventHandler GetVipBillFlowsCompleted;
        
        public event GetVipBillFlowCompletedEventHandler GetVipBillFlowCompleted;
        
        public event GetEshop5VipBillFlowsCompletedEventHandler GetEshop5VipBillFlowsCompleted;
        
        public event GetEshop5VipBillFlowCompletedEventHandler GetEshop5VipBillFlowCompleted;
        
        public event GetPayFlowCompletedEventHandler GetPayFlowCompleted;
        
        public event GetSealFlowCompletedEventHandler GetSealFlowCompleted;
        
        public event GetListSaleFlowCompletedEventHandler GetListSaleFlowCompleted;
        
        public event GetListPayFlowCompletedEventHandler GetListPayFlowCompleted;
        
        public event GetGiftInfoCompletedEventHandler GetGiftInfoCompleted;
        
        public event GetGiftInfoDataSetCompletedEventHandler GetGiftInfoDataSetCompleted;
        
        public event GetAllGiftInfoCompletedEventHandler GetAllGiftInfoCompleted;
        
        public event UpdateVipChangeAmtCompletedEventHandler UpdateVipChangeAmtCompleted;
        
        public event UpdateGiftInfoCompletedEventHandler UpdateGiftInfoCompleted;
        
        public event UpdateGiftCertCompletedEventHandler UpdateGiftCertCompleted;
        
        public event UpdateGiftInfoRoballCompletedEventHandler UpdateGiftInfoRoballCompleted;
        
        public event UpdateGiftCompletedEventHandler UpdateGiftCompleted;
        
        public event UpdateSoldqtyCompletedEventHandler UpdateSoldqtyCompleted;

        public event GetResidualAmtByVipCompletedEventHandler GetResidualAmtByVipCompleted;
        
        public event GetItemStockQtyCompletedEventHandler GetItemStockQtyCompleted;
        
        public event GetStoreStockQtyCompletedEventHandler GetStoreStockQtyCompleted;
        
        public event GetItemBarcodeStockQtyCompletedEventHandler GetItemBarcodeStockQtyCompleted;
        
        public event GetItemDaysumCompletedEventHandler GetItemDaysumCompleted;
        
        public event CheckVipExistByCardNoCompletedEventHandler CheckVipExistByCardNoCompleted;
        
        public event CheckVipExistByOtherCompletedEventHandler CheckVipExistByOtherCompleted;
        
        public event GetVipIDByOtherCompletedEventHandler GetVipIDByOtherCompleted;
        
        public event GetVipListByCardNoCompletedEventHandler GetVipListByCardNoCompleted;
        
        public event GetVipListByOtherCompletedEventHandler GetVipListByOtherCompleted;
        
        public event GetVipTypeInfoCompletedEventHandler GetVipTypeInfoCompleted;
        
        public event UpdateVipInfoCompletedEventHandler UpdateVipInfoCompleted;
        
        public event GetBillSaleAmtCompletedEventHandler GetBillSaleAmtCompleted;
        
        public event GetHistoryFlowNoCompletedEventHandler GetHistoryFlowNoCompleted;
        
        public event SavCardPlusAmtCompletedEventHandler SavCardPlusAmtCompleted;
        
        public event SavCardPlusAmtNewCompletedEventHandler SavCardPlusAmtNewCompleted;
        
        public event SavCardPlusAmtBySpecialCompletedEventHandler SavCardPlusAmtBySpecialCompleted;
        
        public event SavCardAddAmtCompletedEventHandler SavCardAddAmtCompleted;
        
        public event SavCardPlusAmt2CompletedEventHandler SavCardPlusAmt2Completed;
        
        public event TestConnectionCompletedEventHandler TestConnectionCompleted;
        
        public event GetConnectionCompletedEventHandler GetConnectionCompleted;
        
        public event GetServerTimeCompletedEventHandler GetServerTimeCompleted;
        
        public event GetDicSerTimeCompletedEventHandler GetDicSerTimeCompleted;
        
        public event UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompleted;
        
        public event GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompleted;
        
        public event UploadPosSettingCompletedEventHandler UploadPosSettingCompleted;
        
        public event UploadPosSettingsCompletedEventHandler UploadPosSettingsCompleted;
        
        public event UploadPosFuncKeysCompletedEventHandler UploadPosFuncKeysCompleted;
        
        public event UploadPosFuncDiyKeysCompletedEventHandler UploadPosFuncDiyKeysCompleted;
        
        public event GetPosSettingsCompletedEventHandler GetPosSettingsCompleted;
        
        public event GetPosInfoListCompletedEventHandler GetPosInfoListCompleted;
        
        public event GetPosSettingCompletedEventHandler GetPosSettingCompleted;
        
        public event UploadPosFuncKeyCompletedEventHandler UploadPosFuncKeyCompleted;
        
        public event GetPosFuncKeyCompletedEventHandler GetPosFuncKeyCompleted;
        
        public event GetPosFuncKeysCompletedEventHandler GetPosFuncKeysCompleted;
        
        public event GetFuncDiyKeysCompletedEventHandler GetFuncDiyKeysCompleted;
        
        public event UploadPosPluKeysCompletedEventHandler UploadPosPluKeysCompleted;
        
        public event UploadPosPluKeyCompletedEventHandler UploadPosPluKeyCompleted;
        
        public event GetPosPluKeysCompletedEventHandler GetPosPluKeysCompleted;
        
        public event GetPosPluKeyCompletedEventHandler GetPosPluKeyCompleted;
        
        public event GetMaxSaleflowCompletedEventHandler GetMaxSaleflowCompleted;
        
        public event GetPosListCompletedEventHandler GetPosListCompleted;
        
        public event GetBranchListCompletedEventHandler GetBranchListCompleted;
        
        public event GetMacAddrCompletedEventHandler GetMacAddrCompleted;
        
        public event GetOtherPosMacCompletedEventHandler GetOtherPosMacCompleted;
        
        public event UpdatePosMacCompletedEventHandler UpdatePosMacCompleted;
        
        public event CheckPosInfoCompletedEventHandler CheckPosInfoCompleted;
        
        public event GetPosVersionCompletedEventHandler GetPosVersionCompleted;
        
        public event GetPosVersionByFrameworkCompletedEventHandler GetPosVersionByFrameworkCompleted;
        
        public event CheckPosInfoByEvmetorWebCompletedEventHandler CheckPosInfoByEvmetorWebCompleted;
        
        public event UpdatePosMacByEvmetorWebCompletedEventHandler UpdatePosMacByEvmetorWebCompleted;
        
        public event GetPosFileListsCompletedEventHandler GetPosFileListsCompleted;
        
        public event PosLoginCompletedEventHandler PosLoginCompleted;
        
        public event GetIshopVersionCompletedEventHandler GetIshopVersionCompleted;
        
        public event CheckBranchCompletedEventHandler CheckBranchCompleted;
        
        public event SetCashierPwdCompletedEventHandler SetCashierPwdCompleted;
        
        public event GetItemSupSaleWayCompletedEventHandler GetItemSupSaleWayCompleted;
        
        public event GetStockQueryCompletedEventHandler GetStockQueryCompleted;
        
        public event GetItemStockQueryByKeyCompletedEventHandler GetItemStockQueryByKeyCompleted;
        
        public event GetStockQueryByKeyCompletedEventHandler GetStockQueryByKeyCompleted;
        
        public event GetStockQueryByKeyEBeautyCompletedEventHandler GetStockQueryByKeyEBeautyCompleted;
        
        public event GetVipCardInfoCompletedEventHandler GetVipCardInfoCompleted;

        public event GetVipCardDataCompletedEventHandler GetVipCardDataCompleted;

        public event GetVipInfoCompletedEventHandler GetVipInfoCompleted;
        
        public event CheckVipTypeIsValidCompletedEventHandler CheckVipTypeIsValidCompleted;
        
        public event CheckVipTypeIsValidByCardIdCompletedEventHandler CheckVipTypeIsValidByCardIdCompleted;
        
        public event CheckVipTypeIsValidByCardsCompletedEventHandler CheckVipTypeIsValidByCardsCompleted;
        
        public event GetVipCardInfoByOthersCompletedEventHandler GetVipCardInfoByOthersCompleted;
        
        public event SavCardUpdatePassCompletedEventHandler SavCardUpdatePassCompleted;
        
        public event GetGoodsByVipCompletedEventHandler GetGoodsByVipCompleted;
        
        public event AddScoreCompletedEventHandler AddScoreCompleted;
        
        public event GetValueTendByVipNoCompletedEventHandler GetValueTendByVipNoCompleted;
        
        public event GetValueTendByVipNoIsExpiredCompletedEventHandler GetValueTendByVipNoIsExpiredCompleted;
        
        public event CheckDelTendVipCompletedEventHandler CheckDelTendVipCompleted;
        
        public event UpTendVipInfoCompletedEventHandler UpTendVipInfoCompleted;
    }
}

#pragma warning restore 1591
