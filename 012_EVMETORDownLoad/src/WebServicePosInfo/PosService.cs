namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://service.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EVMETOR.DownLoad.WebServicePosInfo.BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EVMETOR.DownLoad.WebServicePosInfo.BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetCardIdByJsfIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback BindFaceIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewCardSendCouponInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOperatorApproveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGrantInfoSoftV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHistorySaleAmtAndSaleCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOrderCustOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckOrderCustExistByNoOperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback FunCheck31OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBsetSmallReserveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDYSheetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback PdBatchNoSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCRSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSingleVipByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavCardNewUpdatePassOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWXShopIdOperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback CheckWOrderAllowPrintedOperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback IsCloseStoreOperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback GetVipPayPointOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipPayRemainPointOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public event GetCardIdByJsfIDCompletedEventHandler GetCardIdByJsfIDCompleted;
        
        /// <remarks/>
        public event BindFaceIdCompletedEventHandler BindFaceIdCompleted;
        
        /// <remarks/>
        public event GetNewCardSendCouponInfoCompletedEventHandler GetNewCardSendCouponInfoCompleted;
        
        /// <remarks/>
        public event GetOperatorApproveCompletedEventHandler GetOperatorApproveCompleted;
        
        /// <remarks/>
        public event GetGrantInfoSoftV2CompletedEventHandler GetGrantInfoSoftV2Completed;
        
        /// <remarks/>
        public event GetHistorySaleAmtAndSaleCountCompletedEventHandler GetHistorySaleAmtAndSaleCountCompleted;
        
        /// <remarks/>
        public event GetSystemValueCompletedEventHandler GetSystemValueCompleted;
        
        /// <remarks/>
        public event GetOrderCustCompletedEventHandler GetOrderCustCompleted;
        
        /// <remarks/>
        public event CheckOrderCustExistByNoCompletedEventHandler CheckOrderCustExistByNoCompleted;
        
        /// <remarks/>
        public event GetGuideListCompletedEventHandler GetGuideListCompleted;
        
        /// <remarks/>
        public event GetGuideInfoByNoCompletedEventHandler GetGuideInfoByNoCompleted;
        
        /// <remarks/>
        public event ExsitGuideCompletedEventHandler ExsitGuideCompleted;
        
        /// <remarks/>
        public event ExsitAgencyCompletedEventHandler ExsitAgencyCompleted;
        
        /// <remarks/>
        public event GetGuideClsListCompletedEventHandler GetGuideClsListCompleted;
        
        /// <remarks/>
        public event GetAgencyClsListCompletedEventHandler GetAgencyClsListCompleted;
        
        /// <remarks/>
        public event SaveRecordSheetCompletedEventHandler SaveRecordSheetCompleted;
        
        /// <remarks/>
        public event UpdateRecordSheetCompletedEventHandler UpdateRecordSheetCompleted;
        
        /// <remarks/>
        public event StopRecordSheetCompletedEventHandler StopRecordSheetCompleted;
        
        /// <remarks/>
        public event InsertRecordGuideCompletedEventHandler InsertRecordGuideCompleted;
        
        /// <remarks/>
        public event InsertGuideAgencyCompletedEventHandler InsertGuideAgencyCompleted;
        
        /// <remarks/>
        public event DeleteRecordGuideCompletedEventHandler DeleteRecordGuideCompleted;
        
        /// <remarks/>
        public event GetProvinceListCompletedEventHandler GetProvinceListCompleted;
        
        /// <remarks/>
        public event GetRecordListWithGuideCompletedEventHandler GetRecordListWithGuideCompleted;
        
        /// <remarks/>
        public event IsConsumeCompletedEventHandler IsConsumeCompleted;
        
        /// <remarks/>
        public event GetPayWayCompletedEventHandler GetPayWayCompleted;
        
        /// <remarks/>
        public event GetPayWayByWhereCompletedEventHandler GetPayWayByWhereCompleted;
        
        /// <remarks/>
        public event CheckReceptionNoCompletedEventHandler CheckReceptionNoCompleted;
        
        /// <remarks/>
        public event IsExistNoCompletedEventHandler IsExistNoCompleted;
        
        /// <remarks/>
        public event GetSOSheetInfoCompletedEventHandler GetSOSheetInfoCompleted;
        
        /// <remarks/>
        public event GetPISheetInfoCompletedEventHandler GetPISheetInfoCompleted;
        
        /// <remarks/>
        public event IsGuideNameRepeatCompletedEventHandler IsGuideNameRepeatCompleted;
        
        /// <remarks/>
        public event IsGuidePhoneRepeatCompletedEventHandler IsGuidePhoneRepeatCompleted;
        
        /// <remarks/>
        public event GetRecordNoCompletedEventHandler GetRecordNoCompleted;
        
        /// <remarks/>
        public event GetDISheetInfoCompletedEventHandler GetDISheetInfoCompleted;
        
        /// <remarks/>
        public event GetDOSheetInfoCompletedEventHandler GetDOSheetInfoCompleted;
        
        /// <remarks/>
        public event GetJOSheetInfoCompletedEventHandler GetJOSheetInfoCompleted;
        
        /// <remarks/>
        public event GetVipLastFlowCompletedEventHandler GetVipLastFlowCompleted;
        
        /// <remarks/>
        public event GetVipUsualBrandCompletedEventHandler GetVipUsualBrandCompleted;
        
        /// <remarks/>
        public event GetVipUsualGoodsCompletedEventHandler GetVipUsualGoodsCompleted;
        
        /// <remarks/>
        public event GetVipJiciCompletedEventHandler GetVipJiciCompleted;
        
        /// <remarks/>
        public event GetDBSystemValueCompletedEventHandler GetDBSystemValueCompleted;
        
        /// <remarks/>
        public event AddSendJiCiSheetCompletedEventHandler AddSendJiCiSheetCompleted;
        
        /// <remarks/>
        public event SendGiftGoodsVipCompletedEventHandler SendGiftGoodsVipCompleted;
        
        /// <remarks/>
        public event GetSpecSavListCompletedEventHandler GetSpecSavListCompleted;
        
        /// <remarks/>
        public event GetReversibleSavListCompletedEventHandler GetReversibleSavListCompleted;
        
        /// <remarks/>
        public event GetSpecSavCompletedEventHandler GetSpecSavCompleted;
        
        /// <remarks/>
        public event GetSpecSavByFlowNoCompletedEventHandler GetSpecSavByFlowNoCompleted;
        
        /// <remarks/>
        public event GetSpecSavPayFlowCompletedEventHandler GetSpecSavPayFlowCompleted;
        
        /// <remarks/>
        public event GetItemClassNamesCompletedEventHandler GetItemClassNamesCompleted;
        
        /// <remarks/>
        public event GetItemBrandNamesCompletedEventHandler GetItemBrandNamesCompleted;
        
        /// <remarks/>
        public event GetItemNamesCompletedEventHandler GetItemNamesCompleted;
        
        /// <remarks/>
        public event GetStoredNamesCompletedEventHandler GetStoredNamesCompleted;
        
        /// <remarks/>
        public event GetGZSaleFlowCompletedEventHandler GetGZSaleFlowCompleted;
        
        /// <remarks/>
        public event SavCardInverseAmtCompletedEventHandler SavCardInverseAmtCompleted;
        
        /// <remarks/>
        public event GetOldSaleFlowNewCompletedEventHandler GetOldSaleFlowNewCompleted;
        
        /// <remarks/>
        public event GetVipPlusPlanAndInfoCompletedEventHandler GetVipPlusPlanAndInfoCompleted;
        
        /// <remarks/>
        public event PlusCertValidateCompletedEventHandler PlusCertValidateCompleted;
        
        /// <remarks/>
        public event BuyVipPlusCompletedEventHandler BuyVipPlusCompleted;
        
        /// <remarks/>
        public event CheckPlusTipsByFlowCompletedEventHandler CheckPlusTipsByFlowCompleted;
        
        /// <remarks/>
        public event GetVipPlusInfoCompletedEventHandler GetVipPlusInfoCompleted;
        
        /// <remarks/>
        public event GetVipPlusFlowCompletedEventHandler GetVipPlusFlowCompleted;
        
        /// <remarks/>
        public event GetVipCertificateCompletedEventHandler GetVipCertificateCompleted;
        
        /// <remarks/>
        public event RefundVipPlusCompletedEventHandler RefundVipPlusCompleted;
        
        /// <remarks/>
        public event GetPlusCurrentMonthAmountCompletedEventHandler GetPlusCurrentMonthAmountCompleted;
        
        /// <remarks/>
        public event GetVipRemainNumCompletedEventHandler GetVipRemainNumCompleted;
        
        /// <remarks/>
        public event GetScaleAutoSaveCompletedEventHandler GetScaleAutoSaveCompleted;
        
        /// <remarks/>
        public event GetJKSheetCompletedEventHandler GetJKSheetCompleted;
        
        /// <remarks/>
        public event GetJKSheetDetailCompletedEventHandler GetJKSheetDetailCompleted;
        
        /// <remarks/>
        public event SaveJKSheetCompletedEventHandler SaveJKSheetCompleted;
        
        /// <remarks/>
        public event ApproveJKSheetCompletedEventHandler ApproveJKSheetCompleted;
        
        /// <remarks/>
        public event DeleteJKSheetCompletedEventHandler DeleteJKSheetCompleted;
        
        /// <remarks/>
        public event FunCheck18CompletedEventHandler FunCheck18Completed;
        
        /// <remarks/>
        public event FunCheck23CompletedEventHandler FunCheck23Completed;
        
        /// <remarks/>
        public event FunCheck31CompletedEventHandler FunCheck31Completed;
        
        /// <remarks/>
        public event GetBsetSmallReserveCompletedEventHandler GetBsetSmallReserveCompleted;
        
        /// <remarks/>
        public event GetDYSheetInfoCompletedEventHandler GetDYSheetInfoCompleted;
        
        /// <remarks/>
        public event PdBatchNoSelectCompletedEventHandler PdBatchNoSelectCompleted;
        
        /// <remarks/>
        public event AddCRSheetCompletedEventHandler AddCRSheetCompleted;
        
        /// <remarks/>
        public event GetSingleVipByIdCompletedEventHandler GetSingleVipByIdCompleted;
        
        /// <remarks/>
        public event SavCardNewUpdatePassCompletedEventHandler SavCardNewUpdatePassCompleted;
        
        /// <remarks/>
        public event GetWXShopIdCompletedEventHandler GetWXShopIdCompleted;
        
        /// <remarks/>
        public event DelJiCiPackageSheetCompletedEventHandler DelJiCiPackageSheetCompleted;
        
        /// <remarks/>
        public event ApproveJiCiPackageSheetCompletedEventHandler ApproveJiCiPackageSheetCompleted;
        
        /// <remarks/>
        public event UpdateJiCiPackageSheetCompletedEventHandler UpdateJiCiPackageSheetCompleted;
        
        /// <remarks/>
        public event AddJiCiPackageSheetCompletedEventHandler AddJiCiPackageSheetCompleted;
        
        /// <remarks/>
        public event GetJiCiPackageSheetListCompletedEventHandler GetJiCiPackageSheetListCompleted;
        
        /// <remarks/>
        public event GetJiCiPackageTypeCompletedEventHandler GetJiCiPackageTypeCompleted;
        
        /// <remarks/>
        public event GetJiCiPackageListCompletedEventHandler GetJiCiPackageListCompleted;
        
        /// <remarks/>
        public event GetJiCiPackageDetailByPackageNoCompletedEventHandler GetJiCiPackageDetailByPackageNoCompleted;
        
        /// <remarks/>
        public event GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler GetJiCiPackageRetOrderDetailBySheetNoCompleted;
        
        /// <remarks/>
        public event JiCiPackageRetOrderCompletedEventHandler JiCiPackageRetOrderCompleted;
        
        /// <remarks/>
        public event GetJiciPackagePlanListCompletedEventHandler GetJiciPackagePlanListCompleted;
        
        /// <remarks/>
        public event IsExistJsfIDCompletedEventHandler IsExistJsfIDCompleted;
        
        /// <remarks/>
        public event GetCertbagsInfoListCompletedEventHandler GetCertbagsInfoListCompleted;
        
        /// <remarks/>
        public event InCertbagFlowCompletedEventHandler InCertbagFlowCompleted;
        
        /// <remarks/>
        public event CertbagFlowValidatorCompletedEventHandler CertbagFlowValidatorCompleted;

        /// <remarks/>
        public event SaveDoSheetCompletedEventHandler SaveDoSheetCompleted;
        
        /// <remarks/>
        public event ApproveDoSheetCompletedEventHandler ApproveDoSheetCompleted;
        
        /// <remarks/>
        public event DeleteDoSheetCompletedEventHandler DeleteDoSheetCompleted;
        
        /// <remarks/>
        public event DeleteCrSheetCompletedEventHandler DeleteCrSheetCompleted;
        
        /// <remarks/>
        public event GetPackageRatioListCompletedEventHandler GetPackageRatioListCompleted;
        
        /// <remarks/>
        public event SavePiSheetCompletedEventHandler SavePiSheetCompleted;
        
        /// <remarks/>
        public event ApprovePiSheetCompletedEventHandler ApprovePiSheetCompleted;
        
        /// <remarks/>
        public event DeletePiSheetCompletedEventHandler DeletePiSheetCompleted;
        
        /// <remarks/>
        public event SaveDySheetCompletedEventHandler SaveDySheetCompleted;
        
        /// <remarks/>
        public event ApproveDySheetCompletedEventHandler ApproveDySheetCompleted;
        
        /// <remarks/>
        public event DeleteDySheetCompletedEventHandler DeleteDySheetCompleted;
        
        /// <remarks/>
        public event IsExistsDYSheetCompletedEventHandler IsExistsDYSheetCompleted;
        
        /// <remarks/>
        public event GetPurchasePriceCompletedEventHandler GetPurchasePriceCompleted;
        
        /// <remarks/>
        public event GetPurchaseCombineSta4ItemCompletedEventHandler GetPurchaseCombineSta4ItemCompleted;
        
        /// <remarks/>
        public event GetDeliveryPriceCompletedEventHandler GetDeliveryPriceCompleted;
        
        /// <remarks/>
        public event KZFunCheckCompletedEventHandler KZFunCheckCompleted;
        
        /// <remarks/>
        public event DelPdjSaleflowCompletedEventHandler DelPdjSaleflowCompleted;
        
        /// <remarks/>
        public event GetPdjSaleflowCompletedEventHandler GetPdjSaleflowCompleted;
        
        /// <remarks/>
        public event UpdatePdjSaleflowFlagCompletedEventHandler UpdatePdjSaleflowFlagCompleted;
        
        /// <remarks/>
        public event GetCheckNoListCompletedEventHandler GetCheckNoListCompleted;
        
        /// <remarks/>
        public event SaveDiSheetCompletedEventHandler SaveDiSheetCompleted;
        
        /// <remarks/>
        public event ApproveDiSheetCompletedEventHandler ApproveDiSheetCompleted;
        
        /// <remarks/>
        public event DeleteDiSheetCompletedEventHandler DeleteDiSheetCompleted;
        
        /// <remarks/>
        public event SaveCRSheetCompletedEventHandler SaveCRSheetCompleted;
        
        /// <remarks/>
        public event GetPriceCompletedEventHandler GetPriceCompleted;
        
        /// <remarks/>
        public event SaveJOSheetCompletedEventHandler SaveJOSheetCompleted;
        
        /// <remarks/>
        public event IsExistsJOSheetCompletedEventHandler IsExistsJOSheetCompleted;
        
        /// <remarks/>
        public event IsExistsPISheetCompletedEventHandler IsExistsPISheetCompleted;
        
        /// <remarks/>
        public event IsExistsSOSheetCompletedEventHandler IsExistsSOSheetCompleted;
        
        /// <remarks/>
        public event IsExistsDOSheetCompletedEventHandler IsExistsDOSheetCompleted;
        
        /// <remarks/>
        public event IsExistsDiSheetCompletedEventHandler IsExistsDiSheetCompleted;
        
        /// <remarks/>
        public event ApproveJoSheetCompletedEventHandler ApproveJoSheetCompleted;
        
        /// <remarks/>
        public event DeleteJoSheetCompletedEventHandler DeleteJoSheetCompleted;
        
        /// <remarks/>
        public event GetCostPriceCompletedEventHandler GetCostPriceCompleted;
        
        /// <remarks/>
        public event SaveSOSheetCompletedEventHandler SaveSOSheetCompleted;
        
        /// <remarks/>
        public event ApproveSOSheetCompletedEventHandler ApproveSOSheetCompleted;
        
        /// <remarks/>
        public event DeleteSoSheetCompletedEventHandler DeleteSoSheetCompleted;
        
        /// <remarks/>
        public event GetWsPriceCompletedEventHandler GetWsPriceCompleted;
        
        /// <remarks/>
        public event GetListAllStatusVipCardCompletedEventHandler GetListAllStatusVipCardCompleted;
        
        /// <remarks/>
        public event GetSingleVipCardAllStatusCompletedEventHandler GetSingleVipCardAllStatusCompleted;
        
        /// <remarks/>
        public event GetSingleVipCardOtherAllStatusCompletedEventHandler GetSingleVipCardOtherAllStatusCompleted;
        
        /// <remarks/>
        public event UpdateCardStatusCompletedEventHandler UpdateCardStatusCompleted;
        
        /// <remarks/>
        public event GetSaleFlowByVipsCompletedEventHandler GetSaleFlowByVipsCompleted;
        
        /// <remarks/>
        public event GetSaleFlowByKZVipsCompletedEventHandler GetSaleFlowByKZVipsCompleted;
        
        /// <remarks/>
        public event GetSaleFlowByFlowCompletedEventHandler GetSaleFlowByFlowCompleted;
        
        /// <remarks/>
        public event GetTaxTicketSetCompletedEventHandler GetTaxTicketSetCompleted;
        
        /// <remarks/>
        public event TaxTicketCreateCompletedEventHandler TaxTicketCreateCompleted;
        
        /// <remarks/>
        public event TaxTicketDestroyCompletedEventHandler TaxTicketDestroyCompleted;
        
        /// <remarks/>
        public event TaxTicketUpdatePrintTimesCompletedEventHandler TaxTicketUpdatePrintTimesCompleted;
        
        /// <remarks/>
        public event TaxTicketCountByFlowNoCompletedEventHandler TaxTicketCountByFlowNoCompleted;
        
        /// <remarks/>
        public event FindByFlowNoCompletedEventHandler FindByFlowNoCompleted;

        /// <remarks/>
        public event FindUnDestroyByKeyCompletedEventHandler FindUnDestroyByKeyCompleted;
        
        /// <remarks/>
        public event FindDestroyByKeyCompletedEventHandler FindDestroyByKeyCompleted;
        
        /// <remarks/>
        public event TaxTicketFirstOrDefaultCompletedEventHandler TaxTicketFirstOrDefaultCompleted;
        
        /// <remarks/>
        public event FindSaleFlowCompletedEventHandler FindSaleFlowCompleted;
        
        /// <remarks/>
        public event FindTicketDetailCompletedEventHandler FindTicketDetailCompleted;
        
        /// <remarks/>
        public event FaceCardId_exCompletedEventHandler FaceCardId_exCompleted;
        
        /// <remarks/>
        public event FaceCardIdCompletedEventHandler FaceCardIdCompleted;
        
        /// <remarks/>
        public event GetPromotionPlanQueryCompletedEventHandler GetPromotionPlanQueryCompleted;
        
        /// <remarks/>
        public event AverageSalesCompletedEventHandler AverageSalesCompleted;
        
        /// <remarks/>
        public event GetPayMethodValidityCompletedEventHandler GetPayMethodValidityCompleted;
        
        /// <remarks/>
        public event BranchPriceValidate_VerifyCompletedEventHandler BranchPriceValidate_VerifyCompleted;
        
        /// <remarks/>
        public event GetIntFlowCompletedEventHandler GetIntFlowCompleted;
        
        /// <remarks/>
        public event IsLimitCompletedEventHandler IsLimitCompleted;
        
        /// <remarks/>
        public event GetVipPayPlanCompletedEventHandler GetVipPayPlanCompleted;
        
        /// <remarks/>
        public event SetIntegralCompletedEventHandler SetIntegralCompleted;
        
        /// <remarks/>
        public event PageRequestCompletedEventHandler PageRequestCompleted;
        
        /// <remarks/>
        public event GetDrawInfoCompletedEventHandler GetDrawInfoCompleted;
        
        /// <remarks/>
        public event ReqScaleTransferDataCompletedEventHandler ReqScaleTransferDataCompleted;
        
        /// <remarks/>
        public event PostBackDataStatusCompletedEventHandler PostBackDataStatusCompleted;
        
        /// <remarks/>
        public event OLScoreUpdateStockCompletedEventHandler OLScoreUpdateStockCompleted;
        
        /// <remarks/>
        public event OLScoreItembarcodeCompletedEventHandler OLScoreItembarcodeCompleted;
        
        /// <remarks/>
        public event GetReceptionListCompletedEventHandler GetReceptionListCompleted;
        
        /// <remarks/>
        public event GetReceptionListByNoCompletedEventHandler GetReceptionListByNoCompleted;
        
        /// <remarks/>
        public event GetAgencyListCompletedEventHandler GetAgencyListCompleted;
        
        /// <remarks/>
        public event GetNarratorListCompletedEventHandler GetNarratorListCompleted;
        
        /// <remarks/>
        public event GetDriverListCompletedEventHandler GetDriverListCompleted;
        
        /// <remarks/>
        public event GetRecordSheetListCompletedEventHandler GetRecordSheetListCompleted;
        
        /// <remarks/>
        public event GetRecordGuideByNoCompletedEventHandler GetRecordGuideByNoCompleted;
        
        /// <remarks/>
        public event InsertGuideCompletedEventHandler InsertGuideCompleted;
        
        /// <remarks/>
        public event InsertAgencyCompletedEventHandler InsertAgencyCompleted;
        
        /// <remarks/>
        public event GetVipGiftGoodsInfoCompletedEventHandler GetVipGiftGoodsInfoCompleted;
        
        /// <remarks/>
        public event UpdateVipGiftGoodsStatusCompletedEventHandler UpdateVipGiftGoodsStatusCompleted;
        
        /// <remarks/>
        public event GetVipCumalativeFullGiftGoodsDicCompletedEventHandler GetVipCumalativeFullGiftGoodsDicCompleted;
        
        /// <remarks/>
        public event GetVipCumalativeFullGiftGoodsInfoCompletedEventHandler GetVipCumalativeFullGiftGoodsInfoCompleted;
        
        /// <remarks/>
        public event SaveVipCumalativeFullGiftGoodsCompletedEventHandler SaveVipCumalativeFullGiftGoodsCompleted;
        
        /// <remarks/>
        public event GetVipMultiAccAmtInfoCompletedEventHandler GetVipMultiAccAmtInfoCompleted;
        
        /// <remarks/>
        public event GetVipMultiAccCompletedEventHandler GetVipMultiAccCompleted;
        
        /// <remarks/>
        public event GetVipGiftInfoCompletedEventHandler GetVipGiftInfoCompleted;
        
        /// <remarks/>
        public event ChangeCardCompletedEventHandler ChangeCardCompleted;
        
        /// <remarks/>
        public event GetCertBaseInfoCompletedEventHandler GetCertBaseInfoCompleted;
        
        /// <remarks/>
        public event GetCertUseBranchCompletedEventHandler GetCertUseBranchCompleted;
        
        /// <remarks/>
        public event GetCertLimitGoodsCompletedEventHandler GetCertLimitGoodsCompleted;
        
        /// <remarks/>
        public event GetMemberUsedCertNumsCompletedEventHandler GetMemberUsedCertNumsCompleted;
        
        /// <remarks/>
        public event GetMemberGotCertNumsForAllCompletedEventHandler GetMemberGotCertNumsForAllCompleted;
        
        /// <remarks/>
        public event GetMemberUsedNumFromGiftCompletedEventHandler GetMemberUsedNumFromGiftCompleted;
        
        /// <remarks/>
        public event GetPosCertficateDataTableCompletedEventHandler GetPosCertficateDataTableCompleted;
        
        /// <remarks/>
        public event IsExistGiftCertNoCompletedEventHandler IsExistGiftCertNoCompleted;
        
        /// <remarks/>
        public event SaveGiftCertNoCompletedEventHandler SaveGiftCertNoCompleted;
        
        /// <remarks/>
        public event DeleteGiftCertNoCompletedEventHandler DeleteGiftCertNoCompleted;
        
        /// <remarks/>
        public event GetGiftCertInfoCompletedEventHandler GetGiftCertInfoCompleted;
        
        /// <remarks/>
        public event GetGiftCertInfoListCompletedEventHandler GetGiftCertInfoListCompleted;
        
        /// <remarks/>
        public event GetVipGiftCertInfoNewCompletedEventHandler GetVipGiftCertInfoNewCompleted;
        
        /// <remarks/>
        public event GetVipGiftCertInfoCompletedEventHandler GetVipGiftCertInfoCompleted;
        
        /// <remarks/>
        public event UpdateGiftCertSendFlowCompletedEventHandler UpdateGiftCertSendFlowCompleted;
        
        /// <remarks/>
        public event GetGiftCertInfoBySaleFlowNoCompletedEventHandler GetGiftCertInfoBySaleFlowNoCompleted;
        
        /// <remarks/>
        public event UpdateGiftCertStatusCompletedEventHandler UpdateGiftCertStatusCompleted;
        
        /// <remarks/>
        public event IsLimitSendBranchCompletedEventHandler IsLimitSendBranchCompleted;
        
        /// <remarks/>
        public event GetSendedGiftNumCompletedEventHandler GetSendedGiftNumCompleted;
        
        /// <remarks/>
        public event GetMemberUsedCertNumsOtherCompletedEventHandler GetMemberUsedCertNumsOtherCompleted;

        /// <remarks/>
        public event GetMemberGotCertNumsCompletedEventHandler GetMemberGotCertNumsCompleted;
        
        /// <remarks/>
        public event GiftCertLCompletedEventHandler GiftCertLCompleted;
        
        /// <remarks/>
        public event LGQPayCompletedEventHandler LGQPayCompleted;
        
        /// <remarks/>
        public event GetGiftNewOtherCompletedEventHandler GetGiftNewOtherCompleted;
        
        /// <remarks/>
        public event GetGiftInfoOtherCompletedEventHandler GetGiftInfoOtherCompleted;
        
        /// <remarks/>
        public event GetCertBaseInfoLstCompletedEventHandler GetCertBaseInfoLstCompleted;
        
        /// <remarks/>
        public event GetItemBarCodeInfoCompletedEventHandler GetItemBarCodeInfoCompleted;
        
        /// <remarks/>
        public event GetItemBarCodeInfoValidDateCompletedEventHandler GetItemBarCodeInfoValidDateCompleted;
        
        /// <remarks/>
        public event GetItemBarCodeInfoPWTCompletedEventHandler GetItemBarCodeInfoPWTCompleted;
        
        /// <remarks/>
        public event InserGoodsFlowForWeightCompletedEventHandler InserGoodsFlowForWeightCompleted;
        
        /// <remarks/>
        public event InserGoodsFlowForEshop5CompletedEventHandler InserGoodsFlowForEshop5Completed;
        
        /// <remarks/>
        public event GetItemBarCodeInfoForWeightCompletedEventHandler GetItemBarCodeInfoForWeightCompleted;
        
        /// <remarks/>
        public event GetItemBarCodeInfoForWeightOfProductDateCompletedEventHandler GetItemBarCodeInfoForWeightOfProductDateCompleted;
        
        /// <remarks/>
        public event GetItemBarCodeInfoForWeightOfVildeDateCompletedEventHandler GetItemBarCodeInfoForWeightOfVildeDateCompleted;
        
        /// <remarks/>
        public event GetAutoConvertMainItemsCompletedEventHandler GetAutoConvertMainItemsCompleted;
        
        /// <remarks/>
        public event GetItemStockQtyForWeightCompletedEventHandler GetItemStockQtyForWeightCompleted;
        
        /// <remarks/>
        public event GetItemBarcodeStockQtyForWeightCompletedEventHandler GetItemBarcodeStockQtyForWeightCompleted;
        
        /// <remarks/>
        public event ItemConvertCompletedEventHandler ItemConvertCompleted;

        /// <remarks/>
        public event GetGoodsByVipForWeightCompletedEventHandler GetGoodsByVipForWeightCompleted;
        
        /// <remarks/>
        public event GetVipGiftCertInfoForWeightCompletedEventHandler GetVipGiftCertInfoForWeightCompleted;
        
        /// <remarks/>
        public event SavePosLuggageForWeightCompletedEventHandler SavePosLuggageForWeightCompleted;
        
        /// <remarks/>
        public event GetPosLuggageJTHByFlowNoCompletedEventHandler GetPosLuggageJTHByFlowNoCompleted;
        
        /// <remarks/>
        public event ChangeSalePriceCompletedEventHandler ChangeSalePriceCompleted;
        
        /// <remarks/>
        public event GetVipSaleOfThreeCompletedEventHandler GetVipSaleOfThreeCompleted;
        
        /// <remarks/>
        public event GetCHOrderNewByWhereCompletedEventHandler GetCHOrderNewByWhereCompleted;
        
        /// <remarks/>
        public event UploadVipBirthdayPlanFlowCompletedEventHandler UploadVipBirthdayPlanFlowCompleted;
        
        /// <remarks/>
        public event IsTheMembersEnjoyedABirthdayDiscountCompletedEventHandler IsTheMembersEnjoyedABirthdayDiscountCompleted;
        
        /// <remarks/>
        public event GetToRetCHOrderByWhereCompletedEventHandler GetToRetCHOrderByWhereCompleted;
        
        /// <remarks/>
        public event DealCHOrderCompletedEventHandler DealCHOrderCompleted;
        
        /// <remarks/>
        public event DealCHOrderDeatilCompletedEventHandler DealCHOrderDeatilCompleted;

        /// <remarks/>
        public event UpdateCHOrderNewStateCompletedEventHandler UpdateCHOrderNewStateCompleted;
        
        /// <remarks/>
        public event GetCHOrderNewDetailCompletedEventHandler GetCHOrderNewDetailCompleted;
        
        /// <remarks/>
        public event CheckNewChOrderNewCompletedEventHandler CheckNewChOrderNewCompleted;
        
        /// <remarks/>
        public event UpdateOrderStateCompletedEventHandler UpdateOrderStateCompleted;
        
        /// <remarks/>
        public event QueryOrderStateCompletedEventHandler QueryOrderStateCompleted;
        
        /// <remarks/>
        public event UpdateRetApplyStateCompletedEventHandler UpdateRetApplyStateCompleted;
        
        /// <remarks/>
        public event GetItemInfoByBasCompletedEventHandler GetItemInfoByBasCompleted;
        
        /// <remarks/>
        public event GetPSPriceCompletedEventHandler GetPSPriceCompleted;
        
        /// <remarks/>
        public event GetItemInfoByAllWeightCompletedEventHandler GetItemInfoByAllWeightCompleted;
        
        /// <remarks/>
        public event GetPXItemInfoCompletedEventHandler GetPXItemInfoCompleted;
        
        /// <remarks/>
        public event InsertCSFlowCompletedEventHandler InsertCSFlowCompleted;
        
        /// <remarks/>
        public event UpdateCSFlowCompletedEventHandler UpdateCSFlowCompleted;
        
        /// <remarks/>
        public event GetCSOrderNewDetailCompletedEventHandler GetCSOrderNewDetailCompleted;
        
        /// <remarks/>
        public event GetSaleFlowInfoCompletedEventHandler GetSaleFlowInfoCompleted;
        
        /// <remarks/>
        public event GetSaleFlowNumCompletedEventHandler GetSaleFlowNumCompleted;
        
        /// <remarks/>
        public event GetPayFlowDetailsCompletedEventHandler GetPayFlowDetailsCompleted;
        
        /// <remarks/>
        public event WsGetSelectCompletedEventHandler WsGetSelectCompleted;
        
        /// <remarks/>
        public event CusSend_UpdateCompletedEventHandler CusSend_UpdateCompleted;
        
        /// <remarks/>
        public event IsExistEvmetorPayFlowNoCompletedEventHandler IsExistEvmetorPayFlowNoCompleted;
        
        /// <remarks/>
        public event SavePosJcItemStockCompletedEventHandler SavePosJcItemStockCompleted;
        
        /// <remarks/>
        public event GetSuppliesCompletedEventHandler GetSuppliesCompleted;
        
        /// <remarks/>
        public event GetSuppliesByFilterCompletedEventHandler GetSuppliesByFilterCompleted;
        
        /// <remarks/>
        public event GetCustomersByFilterCompletedEventHandler GetCustomersByFilterCompleted;
        
        /// <remarks/>
        public event GetJiCiPlanInfoDtCompletedEventHandler GetJiCiPlanInfoDtCompleted;
        
        /// <remarks/>
        public event GetJiCiSheetInfoCompletedEventHandler GetJiCiSheetInfoCompleted;
        
        /// <remarks/>
        public event IsJiCiSheetFirstCompletedEventHandler IsJiCiSheetFirstCompleted;
        
        /// <remarks/>
        public event GetJiCiSheetListCompletedEventHandler GetJiCiSheetListCompleted;
        
        /// <remarks/>
        public event GetJiCiSheetListByBranchNoCompletedEventHandler GetJiCiSheetListByBranchNoCompleted;
        
        /// <remarks/>
        public event GetJiciSheetList2JiCiConsumeCompletedEventHandler GetJiciSheetList2JiCiConsumeCompleted;
        
        /// <remarks/>
        public event GetJiciSheetQuickJiCiConsumeCompletedEventHandler GetJiciSheetQuickJiCiConsumeCompleted;
        
        /// <remarks/>
        public event UpJiCiSheetCompletedEventHandler UpJiCiSheetCompleted;
        
        /// <remarks/>
        public event ApproveJiCiSheetCompletedEventHandler ApproveJiCiSheetCompleted;
        
        /// <remarks/>
        public event ApproveJiCiSheetWithPayCompletedEventHandler ApproveJiCiSheetWithPayCompleted;
        
        /// <remarks/>
        public event DelJiCiSheetCompletedEventHandler DelJiCiSheetCompleted;
        
        /// <remarks/>
        public event AddJiCiSheetCompletedEventHandler AddJiCiSheetCompleted;
        
        /// <remarks/>
        public event AddJiCiPlanCompletedEventHandler AddJiCiPlanCompleted;
        
        /// <remarks/>
        public event isJiCiPlanExistCompletedEventHandler isJiCiPlanExistCompleted;
        
        /// <remarks/>
        public event GetJiCiPlanListCompletedEventHandler GetJiCiPlanListCompleted;
        
        /// <remarks/>
        public event GetJiCiTypeCompletedEventHandler GetJiCiTypeCompleted;
        
        /// <remarks/>
        public event GetJiCiYearDaySumCompletedEventHandler GetJiCiYearDaySumCompleted;
        
        /// <remarks/>
        public event ValidateJiCiConsumeLimitUseTimesCompletedEventHandler ValidateJiCiConsumeLimitUseTimesCompleted;
        
        /// <remarks/>
        public event CheckJiciPlanCompletedEventHandler CheckJiciPlanCompleted;
        
        /// <remarks/>
        public event JiCiConsumeCompletedEventHandler JiCiConsumeCompleted;
        
        /// <remarks/>
        public event JiCiRetOrderCompletedEventHandler JiCiRetOrderCompleted;
        
        /// <remarks/>
        public event UpJiCiApprovedSheetCompletedEventHandler UpJiCiApprovedSheetCompleted;
        
        /// <remarks/>
        public event GetSheetListCompletedEventHandler GetSheetListCompleted;
        
        /// <remarks/>
        public event GetDYSheetListOfCJCompletedEventHandler GetDYSheetListOfCJCompleted;
        
        /// <remarks/>
        public event GetAPSheetCompletedEventHandler GetAPSheetCompleted;
        
        /// <remarks/>
        public event GetDYSheetCompletedEventHandler GetDYSheetCompleted;
        
        /// <remarks/>
        public event UpDYSheetCompletedEventHandler UpDYSheetCompleted;
        
        /// <remarks/>
        public event UpAPSheetCompletedEventHandler UpAPSheetCompleted;
        
        /// <remarks/>
        public event ApproveSheetCompletedEventHandler ApproveSheetCompleted;
        
        /// <remarks/>
        public event DelSheetCompletedEventHandler DelSheetCompleted;
        
        /// <remarks/>
        public event AfterDeleteByDYCompletedEventHandler AfterDeleteByDYCompleted;
        
        /// <remarks/>
        public event AddDYSheetCompletedEventHandler AddDYSheetCompleted;
        
        /// <remarks/>
        public event AddAPSheetCompletedEventHandler AddAPSheetCompleted;
        
        /// <remarks/>
        public event InFillTendInfoCompletedEventHandler InFillTendInfoCompleted;
        
        /// <remarks/>
        public event UpFillTendInfoCompletedEventHandler UpFillTendInfoCompleted;
        
        /// <remarks/>
        public event AppTendSheetCompletedEventHandler AppTendSheetCompleted;
        
        /// <remarks/>
        public event GetTendVipInfoListCompletedEventHandler GetTendVipInfoListCompleted;
        
        /// <remarks/>
        public event GeteShop5TendVipInfoListCompletedEventHandler GeteShop5TendVipInfoListCompleted;
        
        /// <remarks/>
        public event GetTendVipInfoListOfSearchCompletedEventHandler GetTendVipInfoListOfSearchCompleted;
        
        /// <remarks/>
        public event GeteShop5TendVipInfoListOfSearchCompletedEventHandler GeteShop5TendVipInfoListOfSearchCompleted;
        
        /// <remarks/>
        public event GetCXItemCompletedEventHandler GetCXItemCompleted;
        
        /// <remarks/>
        public event UpdateCXItemCompletedEventHandler UpdateCXItemCompleted;
        
        /// <remarks/>
        public event GetPosWOrderCompletedEventHandler GetPosWOrderCompleted;
        
        /// <remarks/>
        public event GetSOrderByWhereCompletedEventHandler GetSOrderByWhereCompleted;
        
        /// <remarks/>
        public event GetSOrderByWhereNewCompletedEventHandler GetSOrderByWhereNewCompleted;
        
        /// <remarks/>
        public event DealSOrderCompletedEventHandler DealSOrderCompleted;
        
        /// <remarks/>
        public event GetWOrderByWhereCompletedEventHandler GetWOrderByWhereCompleted;
        
        /// <remarks/>
        public event DealWOrderCompletedEventHandler DealWOrderCompleted;
        
        /// <remarks/>
        public event CheckNewWOrderCompletedEventHandler CheckNewWOrderCompleted;
        
        /// <remarks/>
        public event CheckPriceCompletedEventHandler CheckPriceCompleted;
        
        /// <remarks/>
        public event CheckPromotionProjectCompletedEventHandler CheckPromotionProjectCompleted;
        
        /// <remarks/>
        public event CheckItemInfoCompletedEventHandler CheckItemInfoCompleted;
        
        /// <remarks/>
        public event UpdateWorderStateCompletedEventHandler UpdateWorderStateCompleted;
        
        /// <remarks/>
        public event checkWOrderNewStateCompletedEventHandler checkWOrderNewStateCompleted;
        
        /// <remarks/>
        public event checkCHOrderNewStateCompletedEventHandler checkCHOrderNewStateCompleted;
        
        /// <remarks/>
        public event checkOrderRetStatusCompletedEventHandler checkOrderRetStatusCompleted;
        
        /// <remarks/>
        public event getFlowNoCompletedEventHandler getFlowNoCompleted;
        
        /// <remarks/>
        public event GetFlowBranchNoCompletedEventHandler GetFlowBranchNoCompleted;
        
        /// <remarks/>
        public event GetWOrderNewByWhereCompletedEventHandler GetWOrderNewByWhereCompleted;
        
        /// <remarks/>
        public event SetWOrderPrintCompletedEventHandler SetWOrderPrintCompleted;
        
        /// <remarks/>
        public event SetCHOrderPrintCompletedEventHandler SetCHOrderPrintCompleted;
        
        /// <remarks/>
        public event GetWOrderPayListCompletedEventHandler GetWOrderPayListCompleted;
        
        /// <remarks/>
        public event CheckNewWOrderNewCompletedEventHandler CheckNewWOrderNewCompleted;
        
        /// <remarks/>
        public event ExistPayFlownoCompletedEventHandler ExistPayFlownoCompleted;
        
        /// <remarks/>
        public event ExistPayFlowGoodsCompletedEventHandler ExistPayFlowGoodsCompleted;
        
        /// <remarks/>
        public event GetWOrderNewDetailCompletedEventHandler GetWOrderNewDetailCompleted;
        
        /// <remarks/>
        public event UpdateWOrderNewStateCompletedEventHandler UpdateWOrderNewStateCompleted;
        
        /// <remarks/>
        public event UpdateOrderDeliverCompletedEventHandler UpdateOrderDeliverCompleted;
        
        /// <remarks/>
        public event DadaOrderSendCompletedEventHandler DadaOrderSendCompleted;
        
        /// <remarks/>
        public event CheckWOrderAllowPrintedCompletedEventHandler CheckWOrderAllowPrintedCompleted;
        
        /// <remarks/>
        public event ScanShopingNeedRefundFullCompletedEventHandler ScanShopingNeedRefundFullCompleted;
        
        /// <remarks/>
        public event ScanShopingNeedRefundPartCompletedEventHandler ScanShopingNeedRefundPartCompleted;
        
        /// <remarks/>
        public event ScanShopingBeforeRefundPartCompletedEventHandler ScanShopingBeforeRefundPartCompleted;
        
        /// <remarks/>
        public event ScanShopingRefundOrderCompletedEventHandler ScanShopingRefundOrderCompleted;
        
        /// <remarks/>
        public event InsertGZFlowCompletedEventHandler InsertGZFlowCompleted;
        
        /// <remarks/>
        public event UpdateGZFlowCompletedEventHandler UpdateGZFlowCompleted;
        
        /// <remarks/>
        public event InsertGZCustomerCompletedEventHandler InsertGZCustomerCompleted;
        
        /// <remarks/>
        public event GetGZCustomerCompletedEventHandler GetGZCustomerCompleted;
        
        /// <remarks/>
        public event GetGZCustomerNoCompletedEventHandler GetGZCustomerNoCompleted;
        
        /// <remarks/>
        public event GetGZCustomerFlowCompletedEventHandler GetGZCustomerFlowCompleted;
        
        /// <remarks/>
        public event GetGZHCustomerCompletedEventHandler GetGZHCustomerCompleted;
        
        /// <remarks/>
        public event GetGZVipAllAmtCompletedEventHandler GetGZVipAllAmtCompleted;
        
        /// <remarks/>
        public event IsCloseStoreCompletedEventHandler IsCloseStoreCompleted;
        
        /// <remarks/>
        public event SavePosCusAmtCompletedEventHandler SavePosCusAmtCompleted;
        
        /// <remarks/>
        public event GetPosCusOrderCompletedEventHandler GetPosCusOrderCompleted;
        
        /// <remarks/>
        public event ReturnPosCusOrderCompletedEventHandler ReturnPosCusOrderCompleted;
        
        /// <remarks/>
        public event ReturnPosCusOrderWithPayWayCompletedEventHandler ReturnPosCusOrderWithPayWayCompleted;
        
        /// <remarks/>
        public event UpdateCusOrderCompletedEventHandler UpdateCusOrderCompleted;
        
        /// <remarks/>
        public event IsExistItemSnCompletedEventHandler IsExistItemSnCompleted;
        
        /// <remarks/>
        public event IsExistItemSnForReturnCompletedEventHandler IsExistItemSnForReturnCompleted;
        
        /// <remarks/>
        public event GetTendVipInfoCompletedEventHandler GetTendVipInfoCompleted;
        
        /// <remarks/>
        public event GetTendVipInfoOfSearchCompletedEventHandler GetTendVipInfoOfSearchCompleted;
        
        /// <remarks/>
        public event GeteShop5TendVipInfoCompletedEventHandler GeteShop5TendVipInfoCompleted;
        
        /// <remarks/>
        public event GeteShop5TendVipInfoOfSearchCompletedEventHandler GeteShop5TendVipInfoOfSearchCompleted;
        
        /// <remarks/>
        public event GetAllTendVipInfoCompletedEventHandler GetAllTendVipInfoCompleted;
        
        /// <remarks/>
        public event GetVASProjectCompletedEventHandler GetVASProjectCompleted;
        
        /// <remarks/>
        public event GetRentProjectCompletedEventHandler GetRentProjectCompleted;
        
        /// <remarks/>
        public event GetRentProjectByFlowNoCompletedEventHandler GetRentProjectByFlowNoCompleted;
        
        /// <remarks/>
        public event LendReturnCompletedEventHandler LendReturnCompleted;
        
        /// <remarks/>
        public event GetAllTendItemInfoCompletedEventHandler GetAllTendItemInfoCompleted;
        
        /// <remarks/>
        public event GetListVipHealthInfoCompletedEventHandler GetListVipHealthInfoCompleted;
        
        /// <remarks/>
        public event GetListVipCardCompletedEventHandler GetListVipCardCompleted;
        
        /// <remarks/>
        public event GetListVipCardOnlyMobileCompletedEventHandler GetListVipCardOnlyMobileCompleted;
        
        /// <remarks/>
        public event GetListVipCardForBranchCompletedEventHandler GetListVipCardForBranchCompleted;
        
        /// <remarks/>
        public event GetVipCardForVipNameCompletedEventHandler GetVipCardForVipNameCompleted;
        
        /// <remarks/>
        public event GetListVipCardAloneCompletedEventHandler GetListVipCardAloneCompleted;
        
        /// <remarks/>
        public event GetSingleVipCardCompletedEventHandler GetSingleVipCardCompleted;
        
        /// <remarks/>
        public event GetVipTypeClsDiscountCompletedEventHandler GetVipTypeClsDiscountCompleted;
        
        /// <remarks/>
        public event GetSingleVipAndGiftAndOldSaleFlowCompletedEventHandler GetSingleVipAndGiftAndOldSaleFlowCompleted;
        
        /// <remarks/>
        public event GetSingleAllVipCardCompletedEventHandler GetSingleAllVipCardCompleted;
        
        /// <remarks/>
        public event SVPPayCompletedEventHandler SVPPayCompleted;
        
        /// <remarks/>
        public event InTendVipPayFlowCompletedEventHandler InTendVipPayFlowCompleted;
        
        /// <remarks/>
        public event GetListVipCardNotStatusCompletedEventHandler GetListVipCardNotStatusCompleted;

        /// <remarks/>
        public event GetSingleAllVipCardOtherCompletedEventHandler GetSingleAllVipCardOtherCompleted;
        
        /// <remarks/>
        public event GetSingleAllVipCardOnlyMobileCompletedEventHandler GetSingleAllVipCardOnlyMobileCompleted;
        
        /// <remarks/>
        public event GetSingleVipCardOtherCompletedEventHandler GetSingleVipCardOtherCompleted;
        
        /// <remarks/>
        public event GetSingleVipCardOtherAloneCompletedEventHandler GetSingleVipCardOtherAloneCompleted;
        
        /// <remarks/>
        public event GetPayCashCompletedEventHandler GetPayCashCompleted;
        
        /// <remarks/>
        public event LockRegisterCompletedEventHandler LockRegisterCompleted;
        
        /// <remarks/>
        public event LockRegisterV2CompletedEventHandler LockRegisterV2Completed;
        
        /// <remarks/>
        public event GetLicenseVCompletedEventHandler GetLicenseVCompleted;
        
        /// <remarks/>
        public event AgentNameCompletedEventHandler AgentNameCompleted;
        
        /// <remarks/>
        public event GetVipPVpointCompletedEventHandler GetVipPVpointCompleted;
        
        /// <remarks/>
        public event VipBranchCompletedEventHandler VipBranchCompleted;
        
        /// <remarks/>
        public event SendVipInfoCompletedEventHandler SendVipInfoCompleted;
        
        /// <remarks/>
        public event UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompleted;
        
        /// <remarks/>
        public event InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompleted;
        
        /// <remarks/>
        public event UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompleted;
        
        /// <remarks/>
        public event GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompleted;
        
        /// <remarks/>
        public event UpdateComFlagCompletedEventHandler UpdateComFlagCompleted;
        
        /// <remarks/>
        public event getZJMCodeCompletedEventHandler getZJMCodeCompleted;
        
        /// <remarks/>
        public event GetOneVipComflagCompletedEventHandler GetOneVipComflagCompleted;
        
        /// <remarks/>
        public event CheckVipCardIdCompletedEventHandler CheckVipCardIdCompleted;
        
        /// <remarks/>
        public event CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompleted;

        /// <remarks/>
        public event GetSysCardPwdCompletedEventHandler GetSysCardPwdCompleted;
        
        /// <remarks/>
        public event GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompleted;
        
        /// <remarks/>
        public event GetThFlownoAccCompletedEventHandler GetThFlownoAccCompleted;
        
        /// <remarks/>
        public event GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompleted;
        
        /// <remarks/>
        public event IsJCSheetNOCompletedEventHandler IsJCSheetNOCompleted;
        
        /// <remarks/>
        public event IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompleted;
        
        /// <remarks/>
        public event GetReturnPayCompletedEventHandler GetReturnPayCompleted;
        
        /// <remarks/>
        public event CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompleted;
        
        /// <remarks/>
        public event GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompleted;
        
        /// <remarks/>
        public event GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompleted;
        
        /// <remarks/>
        public event GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompleted;
        
        /// <remarks/>
        public event GetSaleReturnListCompletedEventHandler GetSaleReturnListCompleted;
        
        /// <remarks/>
        public event GetVipJCQtySumCompletedEventHandler GetVipJCQtySumCompleted;
        
        /// <remarks/>
        public event GetSaleReturnedListCompletedEventHandler GetSaleReturnedListCompleted;
        
        /// <remarks/>
        public event GetListJCSaleFlowCompletedEventHandler GetListJCSaleFlowCompleted;
        
        /// <remarks/>
        public event GetListJCSaleFlowRdmNoCompletedEventHandler GetListJCSaleFlowRdmNoCompleted;
        
        /// <remarks/>
        public event GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler GetListJCSaleFlowNoNLimitBranchNoCompleted;
        
        /// <remarks/>
        public event GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler GetListJCSaleFlowNoNLimitBranchNoRdmNoCompleted;
        
        /// <remarks/>
        public event GetJCDataCompletedEventHandler GetJCDataCompleted;
        
        /// <remarks/>
        public event GetYJCGoodsCompletedEventHandler GetYJCGoodsCompleted;
        
        /// <remarks/>
        public event GetPrintJCCompletedEventHandler GetPrintJCCompleted;
        
        /// <remarks/>
        public event CheckNewMailMsgCompletedEventHandler CheckNewMailMsgCompleted;
        
        /// <remarks/>
        public event NewCheckNewMailMsgCompletedEventHandler NewCheckNewMailMsgCompleted;
        
        /// <remarks/>
        public event GetMailMsgInfoCompletedEventHandler GetMailMsgInfoCompleted;
        
        /// <remarks/>
        public event GetServerProjectsListCompletedEventHandler GetServerProjectsListCompleted;
        
        /// <remarks/>
        public event GetJiCiPlanInfoCompletedEventHandler GetJiCiPlanInfoCompleted;
        
        /// <remarks/>
        public event InserGoodsFlowCompletedEventHandler InserGoodsFlowCompleted;
        
        /// <remarks/>
        public event InserGoodsFlowWithMoneyCompletedEventHandler InserGoodsFlowWithMoneyCompleted;
        
        /// <remarks/>
        public event SavCardAddAmtByRMBCompletedEventHandler SavCardAddAmtByRMBCompleted;
        
        /// <remarks/>
        public event SavCardAddAmtByRMBForWeightCompletedEventHandler SavCardAddAmtByRMBForWeightCompleted;
        
        /// <remarks/>
        public event SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler SavCardAddAmtByRMBForWeightBySendCntCompleted;
        
        /// <remarks/>
        public event SavCardAddAmtByRMB1CompletedEventHandler SavCardAddAmtByRMB1Completed;
        
        /// <remarks/>
        public event SavCardAddAmtSPayCompletedEventHandler SavCardAddAmtSPayCompleted;
        
        /// <remarks/>
        public event SavCardAddAmtByParamCompletedEventHandler SavCardAddAmtByParamCompleted;
        
        /// <remarks/>
        public event GetSavFlowQueryCompletedEventHandler GetSavFlowQueryCompleted;
        
        /// <remarks/>
        public event SaveVASProjectFlowCompletedEventHandler SaveVASProjectFlowCompleted;
        
        /// <remarks/>
        public event SaveRentProjectFlowCompletedEventHandler SaveRentProjectFlowCompleted;
        
        /// <remarks/>
        public event SavCardAddAmtSPayNewCompletedEventHandler SavCardAddAmtSPayNewCompleted;
        
        /// <remarks/>
        public event PaySendGWQAmtCompletedEventHandler PaySendGWQAmtCompleted;
        
        /// <remarks/>
        public event SavCardAddAmtByRMB2CompletedEventHandler SavCardAddAmtByRMB2Completed;
        
        /// <remarks/>
        public event GetUsedRechargeTypeCompletedEventHandler GetUsedRechargeTypeCompleted;
        
        /// <remarks/>
        public event GetRechargeSentAmtCompletedEventHandler GetRechargeSentAmtCompleted;
        
        /// <remarks/>
        public event GetRechargeSentAccCompletedEventHandler GetRechargeSentAccCompleted;
        
        /// <remarks/>
        public event GetRechargeSentCntCompletedEventHandler GetRechargeSentCntCompleted;
        
        /// <remarks/>
        public event GetRechargeSentCompletedEventHandler GetRechargeSentCompleted;
        
        /// <remarks/>
        public event GetRechargeSentOldCompletedEventHandler GetRechargeSentOldCompleted;
        
        /// <remarks/>
        public event GetSavingGrantCompletedEventHandler GetSavingGrantCompleted;
        
        /// <remarks/>
        public event GetSavAmtCompletedEventHandler GetSavAmtCompleted;
        
        /// <remarks/>
        public event GetRechargeSetCompletedEventHandler GetRechargeSetCompleted;
        
        /// <remarks/>
        public event GetSaveSetCompletedEventHandler GetSaveSetCompleted;
        
        /// <remarks/>
        public event GetRechargeCertBagCompletedEventHandler GetRechargeCertBagCompleted;
        
        /// <remarks/>
        public event CardSmallAmtByRMBCompletedEventHandler CardSmallAmtByRMBCompleted;
        
        /// <remarks/>
        public event GetVipBillFlowsCompletedEventHandler GetVipBillFlowsCompleted;
        
        /// <remarks/>
        public event GetVipBillFlowCompletedEventHandler GetVipBillFlowCompleted;
        
        /// <remarks/>
        public event GetEshop5VipBillFlowsCompletedEventHandler GetEshop5VipBillFlowsCompleted;
        
        /// <remarks/>
        public event GetEshop5VipBillFlowCompletedEventHandler GetEshop5VipBillFlowCompleted;
        
        /// <remarks/>
        public event GetPayFlowCompletedEventHandler GetPayFlowCompleted;
        
        /// <remarks/>
        public event GetSealFlowCompletedEventHandler GetSealFlowCompleted;
        
        /// <remarks/>
        public event GetListSaleFlowCompletedEventHandler GetListSaleFlowCompleted;
        
        /// <remarks/>
        public event GetListPayFlowCompletedEventHandler GetListPayFlowCompleted;
        
        /// <remarks/>
        public event GetGiftInfoCompletedEventHandler GetGiftInfoCompleted;
        
        /// <remarks/>
        public event GetGiftInfoDataSetCompletedEventHandler GetGiftInfoDataSetCompleted;
        
        /// <remarks/>
        public event GetAllGiftInfoCompletedEventHandler GetAllGiftInfoCompleted;
        
        /// <remarks/>
        public event UpdateVipChangeAmtCompletedEventHandler UpdateVipChangeAmtCompleted;
        
        /// <remarks/>
        public event UpdateGiftInfoCompletedEventHandler UpdateGiftInfoCompleted;
        
        /// <remarks/>
        public event UpdateGiftCertCompletedEventHandler UpdateGiftCertCompleted;
        
        /// <remarks/>
        public event UpdateGiftInfoRoballCompletedEventHandler UpdateGiftInfoRoballCompleted;
        
        /// <remarks/>
        public event UpdateGiftCompletedEventHandler UpdateGiftCompleted;
        
        /// <remarks/>
        public event UpdateSoldqtyCompletedEventHandler UpdateSoldqtyCompleted;
        
        /// <remarks/>
        public event GetResidualAmtByVipCompletedEventHandler GetResidualAmtByVipCompleted;
        
        /// <remarks/>
        public event GetItemStockQtyCompletedEventHandler GetItemStockQtyCompleted;
        
        /// <remarks/>
        public event GetStoreStockQtyCompletedEventHandler GetStoreStockQtyCompleted;
        
        /// <remarks/>
        public event GetItemBarcodeStockQtyCompletedEventHandler GetItemBarcodeStockQtyCompleted;
        
        /// <remarks/>
        public event GetItemDaysumCompletedEventHandler GetItemDaysumCompleted;
        
        /// <remarks/>
        public event CheckVipExistByCardNoCompletedEventHandler CheckVipExistByCardNoCompleted;
        
        /// <remarks/>
        public event CheckVipExistByOtherCompletedEventHandler CheckVipExistByOtherCompleted;
        
        /// <remarks/>
        public event GetVipIDByOtherCompletedEventHandler GetVipIDByOtherCompleted;
        
        /// <remarks/>
        public event GetVipListByCardNoCompletedEventHandler GetVipListByCardNoCompleted;
        
        /// <remarks/>
        public event GetVipListByOtherCompletedEventHandler GetVipListByOtherCompleted;
        
        /// <remarks/>
        public event GetVipTypeInfoCompletedEventHandler GetVipTypeInfoCompleted;
        
        /// <remarks/>
        public event UpdateVipInfoCompletedEventHandler UpdateVipInfoCompleted;
        
        /// <remarks/>
        public event GetBillSaleAmtCompletedEventHandler GetBillSaleAmtCompleted;
        
        /// <remarks/>
        public event GetHistoryFlowNoCompletedEventHandler GetHistoryFlowNoCompleted;
        
        /// <remarks/>
        public event SavCardPlusAmtCompletedEventHandler SavCardPlusAmtCompleted;
        
        /// <remarks/>
        public event SavCardPlusAmtNewCompletedEventHandler SavCardPlusAmtNewCompleted;
        
        /// <remarks/>
        public event SavCardPlusAmtBySpecialCompletedEventHandler SavCardPlusAmtBySpecialCompleted;
        
        /// <remarks/>
        public event SavCardAddAmtCompletedEventHandler SavCardAddAmtCompleted;
        
        /// <remarks/>
        public event SavCardPlusAmt2CompletedEventHandler SavCardPlusAmt2Completed;
        
        /// <remarks/>
        public event SavCardAddAmtBySpecialCompletedEventHandler SavCardAddAmtBySpecialCompleted;
        
        /// <remarks/>
        public event SavCardRerutnAddAmtBySpecialCompletedEventHandler SavCardRerutnAddAmtBySpecialCompleted;
        
        /// <remarks/>
        public event CheckSavPayCompletedEventHandler CheckSavPayCompleted;
        
        /// <remarks/>
        public event SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompleted;
        
        /// <remarks/>
        public event GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompleted;
        
        /// <remarks/>
        public event VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompleted;
        
        /// <remarks/>
        public event VipaccRebyRateCompletedEventHandler VipaccRebyRateCompleted;
        
        /// <remarks/>
        public event InsertVipAccListCompletedEventHandler InsertVipAccListCompleted;
        
        /// <remarks/>
        public event GetLastVipPriceCompletedEventHandler GetLastVipPriceCompleted;
        
        /// <remarks/>
        public event IsTendSheetNOCompletedEventHandler IsTendSheetNOCompleted;
        
        /// <remarks/>
        public event IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompleted;
        
        /// <remarks/>
        public event ReturnTendCompletedEventHandler ReturnTendCompleted;
        
        /// <remarks/>
        public event GetSaleTendItemCompletedEventHandler GetSaleTendItemCompleted;
        
        /// <remarks/>
        public event GetFlowNoCompletedEventHandler GetFlowNoCompleted;
        
        /// <remarks/>
        public event GetGZNotPayCompletedEventHandler GetGZNotPayCompleted;
        
        /// <remarks/>
        public event SaveFJYBillCompletedEventHandler SaveFJYBillCompleted;
        
        /// <remarks/>
        public event SaveDepositCollectCompletedEventHandler SaveDepositCollectCompleted;
        
        /// <remarks/>
        public event GetDepositQueryCompletedEventHandler GetDepositQueryCompleted;
        
        /// <remarks/>
        public event IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompleted;
        
        /// <remarks/>
        public event UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompleted;
        
        /// <remarks/>
        public event SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5Completed;
        
        /// <remarks/>
        public event SavePosLuggageCompletedEventHandler SavePosLuggageCompleted;
        
        /// <remarks/>
        public event SavePosCusOrderCompletedEventHandler SavePosCusOrderCompleted;
        
        /// <remarks/>
        public event TestConnectionCompletedEventHandler TestConnectionCompleted;
        
        /// <remarks/>
        public event GetConnectionCompletedEventHandler GetConnectionCompleted;
        
        /// <remarks/>
        public event GetServerTimeCompletedEventHandler GetServerTimeCompleted;
        
        /// <remarks/>
        public event GetDicSerTimeCompletedEventHandler GetDicSerTimeCompleted;
        
        /// <remarks/>
        public event UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompleted;
        
        /// <remarks/>
        public event GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompleted;
        
        /// <remarks/>
        public event UploadPosSettingCompletedEventHandler UploadPosSettingCompleted;
        
        /// <remarks/>
        public event UploadPosSettingsCompletedEventHandler UploadPosSettingsCompleted;
        
        /// <remarks/>
        public event UploadPosFuncKeysCompletedEventHandler UploadPosFuncKeysCompleted;
        
        /// <remarks/>
        public event UploadPosFuncDiyKeysCompletedEventHandler UploadPosFuncDiyKeysCompleted;
        
        /// <remarks/>
        public event GetPosSettingsCompletedEventHandler GetPosSettingsCompleted;
        
        /// <remarks/>
        public event GetPosInfoListCompletedEventHandler GetPosInfoListCompleted;
        
        /// <remarks/>
        public event GetPosSettingCompletedEventHandler GetPosSettingCompleted;
        
        /// <remarks/>
        public event UploadPosFuncKeyCompletedEventHandler UploadPosFuncKeyCompleted;
        
        /// <remarks/>
        public event GetPosFuncKeyCompletedEventHandler GetPosFuncKeyCompleted;
        
        /// <remarks/>
        public event GetPosFuncKeysCompletedEventHandler GetPosFuncKeysCompleted;
        
        /// <remarks/>
        public event GetFuncDiyKeysCompletedEventHandler GetFuncDiyKeysCompleted;
        
        /// <remarks/>
        public event UploadPosPluKeysCompletedEventHandler UploadPosPluKeysCompleted;
        
        /// <remarks/>
        public event UploadPosPluKeyCompletedEventHandler UploadPosPluKeyCompleted;
        
        /// <remarks/>
        public event GetPosPluKeysCompletedEventHandler GetPosPluKeysCompleted;
        
        /// <remarks/>
        public event GetPosPluKeyCompletedEventHandler GetPosPluKeyCompleted;
        
        /// <remarks/>
        public event GetMaxSaleflowCompletedEventHandler GetMaxSaleflowCompleted;
        
        /// <remarks/>
        public event GetPosListCompletedEventHandler GetPosListCompleted;
        
        /// <remarks/>
        public event GetBranchListCompletedEventHandler GetBranchListCompleted;
        
        /// <remarks/>
        public event GetMacAddrCompletedEventHandler GetMacAddrCompleted;
        
        /// <remarks/>
        public event GetOtherPosMacCompletedEventHandler GetOtherPosMacCompleted;
        
        /// <remarks/>
        public event UpdatePosMacCompletedEventHandler UpdatePosMacCompleted;
        
        /// <remarks/>
        public event CheckPosInfoCompletedEventHandler CheckPosInfoCompleted;
        
        /// <remarks/>
        public event GetPosVersionCompletedEventHandler GetPosVersionCompleted;
        
        /// <remarks/>
        public event GetPosVersionByFrameworkCompletedEventHandler GetPosVersionByFrameworkCompleted;
        
        /// <remarks/>
        public event CheckPosInfoByEvmetorWebCompletedEventHandler CheckPosInfoByEvmetorWebCompleted;
        
        /// <remarks/>
        public event UpdatePosMacByEvmetorWebCompletedEventHandler UpdatePosMacByEvmetorWebCompleted;
        
        /// <remarks/>
        public event GetPosFileListsCompletedEventHandler GetPosFileListsCompleted;
        
        /// <remarks/>
        public event PosLoginCompletedEventHandler PosLoginCompleted;
        
        /// <remarks/>
        public event GetIshopVersionCompletedEventHandler GetIshopVersionCompleted;
        
        /// <remarks/>
        public event CheckBranchCompletedEventHandler CheckBranchCompleted;
        
        /// <remarks/>
        public event SetCashierPwdCompletedEventHandler SetCashierPwdCompleted;
        
        /// <remarks/>
        public event GetItemSupSaleWayCompletedEventHandler GetItemSupSaleWayCompleted;
        
        /// <remarks/>
        public event GetStockQueryCompletedEventHandler GetStockQueryCompleted;
        
        /// <remarks/>
        public event GetItemStockQueryByKeyCompletedEventHandler GetItemStockQueryByKeyCompleted;
        
        /// <remarks/>
        public event GetStockQueryByKeyCompletedEventHandler GetStockQueryByKeyCompleted;
        
        /// <remarks/>
        public event GetStockQueryByKeyEBeautyCompletedEventHandler GetStockQueryByKeyEBeautyCompleted;
        
        /// <remarks/>
        public event GetVipCardInfoCompletedEventHandler GetVipCardInfoCompleted;
        
        /// <remarks/>
        public event GetVipCardDataCompletedEventHandler GetVipCardDataCompleted;
        
        /// <remarks/>
        public event GetVipInfoCompletedEventHandler GetVipInfoCompleted;
        
        /// <remarks/>
        public event CheckVipTypeIsValidCompletedEventHandler CheckVipTypeIsValidCompleted;
        
        /// <remarks/>
        public event CheckVipTypeIsValidByCardIdCompletedEventHandler CheckVipTypeIsValidByCardIdCompleted;
        
        /// <remarks/>
        public event CheckVipTypeIsValidByCardsCompletedEventHandler CheckVipTypeIsValidByCardsCompleted;
        
        /// <remarks/>
        public event GetVipCardInfoByOthersCompletedEventHandler GetVipCardInfoByOthersCompleted;
        
        /// <remarks/>
        public event SavCardUpdatePassCompletedEventHandler SavCardUpdatePassCompleted;
        
        /// <remarks/>
        public event GetGoodsByVipCompletedEventHandler GetGoodsByVipCompleted;
        
        /// <remarks/>
        public event AddScoreCompletedEventHandler AddScoreCompleted;
        
        /// <remarks/>
        public event GetValueTendByVipNoCompletedEventHandler GetValueTendByVipNoCompleted;
        
        /// <remarks/>
        public event GetValueTendByVipNoIsExpiredCompletedEventHandler GetValueTendByVipNoIsExpiredCompleted;
        
        /// <remarks/>
        public event CheckDelTendVipCompletedEventHandler CheckDelTendVipCompleted;
        
        /// <remarks/>
        public event UpTendVipInfoCompletedEventHandler UpTendVipInfoCompleted;
        
        /// <remarks/>
        public event GetVipPayPointCompletedEventHandler GetVipPayPointCompleted;
        
        /// <remarks/>
        public event GetVipPayRemainPointCompletedEventHandler GetVipPayRemainPointCompleted;
    }
}
