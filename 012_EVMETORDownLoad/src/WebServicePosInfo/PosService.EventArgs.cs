namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Data;

    // Completion delegates and event arguments of the asynchronous proxy calls, one pair per
    // operation, derived from the synchronous signatures (Result, then the out parameters).

    public delegate void GetCardIdByJsfIDCompletedEventHandler(object sender, GetCardIdByJsfIDCompletedEventArgs e);
    public delegate void BindFaceIdCompletedEventHandler(object sender, BindFaceIdCompletedEventArgs e);
    public delegate void GetNewCardSendCouponInfoCompletedEventHandler(object sender, GetNewCardSendCouponInfoCompletedEventArgs e);
    public delegate void GetOperatorApproveCompletedEventHandler(object sender, GetOperatorApproveCompletedEventArgs e);
    public delegate void GetGrantInfoSoftV2CompletedEventHandler(object sender, GetGrantInfoSoftV2CompletedEventArgs e);
    public delegate void GetHistorySaleAmtAndSaleCountCompletedEventHandler(object sender, GetHistorySaleAmtAndSaleCountCompletedEventArgs e);
    public delegate void GetSystemValueCompletedEventHandler(object sender, GetSystemValueCompletedEventArgs e);
    public delegate void GetOrderCustCompletedEventHandler(object sender, GetOrderCustCompletedEventArgs e);
    public delegate void CheckOrderCustExistByNoCompletedEventHandler(object sender, CheckOrderCustExistByNoCompletedEventArgs e);
    public delegate void GetGuideListCompletedEventHandler(object sender, GetGuideListCompletedEventArgs e);
    public delegate void GetGuideInfoByNoCompletedEventHandler(object sender, GetGuideInfoByNoCompletedEventArgs e);
    public delegate void ExsitGuideCompletedEventHandler(object sender, ExsitGuideCompletedEventArgs e);
    public delegate void ExsitAgencyCompletedEventHandler(object sender, ExsitAgencyCompletedEventArgs e);
    public delegate void GetGuideClsListCompletedEventHandler(object sender, GetGuideClsListCompletedEventArgs e);
    public delegate void GetAgencyClsListCompletedEventHandler(object sender, GetAgencyClsListCompletedEventArgs e);
    public delegate void SaveRecordSheetCompletedEventHandler(object sender, SaveRecordSheetCompletedEventArgs e);
    public delegate void UpdateRecordSheetCompletedEventHandler(object sender, UpdateRecordSheetCompletedEventArgs e);
    public delegate void StopRecordSheetCompletedEventHandler(object sender, StopRecordSheetCompletedEventArgs e);
    public delegate void InsertRecordGuideCompletedEventHandler(object sender, InsertRecordGuideCompletedEventArgs e);
    public delegate void InsertGuideAgencyCompletedEventHandler(object sender, InsertGuideAgencyCompletedEventArgs e);
    public delegate void DeleteRecordGuideCompletedEventHandler(object sender, DeleteRecordGuideCompletedEventArgs e);
    public delegate void GetProvinceListCompletedEventHandler(object sender, GetProvinceListCompletedEventArgs e);
    public delegate void GetRecordListWithGuideCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsConsumeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetPayWayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetPayWayByWhereCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckReceptionNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsExistNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSOSheetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetPISheetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsGuideNameRepeatCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsGuidePhoneRepeatCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetRecordNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetDISheetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetDOSheetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetJOSheetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipLastFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipUsualBrandCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipUsualGoodsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipJiciCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetDBSystemValueCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void AddSendJiCiSheetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendGiftGoodsVipCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSpecSavListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetReversibleSavListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSpecSavCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSpecSavByFlowNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSpecSavPayFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetItemClassNamesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetItemBrandNamesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetItemNamesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetStoredNamesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGZSaleFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SavCardInverseAmtCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetOldSaleFlowNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipPlusPlanAndInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void PlusCertValidateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void BuyVipPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckPlusTipsByFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipPlusInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipPlusFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipCertificateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RefundVipPlusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetPlusCurrentMonthAmountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipRemainNumCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetScaleAutoSaveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetJKSheetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetJKSheetDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SaveJKSheetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ApproveJKSheetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DeleteJKSheetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void FunCheck18CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void FunCheck23CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void FunCheck31CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetBsetSmallReserveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetDYSheetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void PdBatchNoSelectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void AddCRSheetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSingleVipByIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SavCardNewUpdatePassCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetWXShopIdCompletedEventHandler(object sender, GetWXShopIdCompletedEventArgs e);
    public delegate void DelJiCiPackageSheetCompletedEventHandler(object sender, DelJiCiPackageSheetCompletedEventArgs e);
    public delegate void ApproveJiCiPackageSheetCompletedEventHandler(object sender, ApproveJiCiPackageSheetCompletedEventArgs e);
    public delegate void UpdateJiCiPackageSheetCompletedEventHandler(object sender, UpdateJiCiPackageSheetCompletedEventArgs e);
    public delegate void AddJiCiPackageSheetCompletedEventHandler(object sender, AddJiCiPackageSheetCompletedEventArgs e);
    public delegate void GetJiCiPackageSheetListCompletedEventHandler(object sender, GetJiCiPackageSheetListCompletedEventArgs e);
    public delegate void GetJiCiPackageTypeCompletedEventHandler(object sender, GetJiCiPackageTypeCompletedEventArgs e);
    public delegate void GetJiCiPackageListCompletedEventHandler(object sender, GetJiCiPackageListCompletedEventArgs e);
    public delegate void GetJiCiPackageDetailByPackageNoCompletedEventHandler(object sender, GetJiCiPackageDetailByPackageNoCompletedEventArgs e);
    public delegate void GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler(object sender, GetJiCiPackageRetOrderDetailBySheetNoCompletedEventArgs e);
    public delegate void JiCiPackageRetOrderCompletedEventHandler(object sender, JiCiPackageRetOrderCompletedEventArgs e);
    public delegate void GetJiciPackagePlanListCompletedEventHandler(object sender, GetJiciPackagePlanListCompletedEventArgs e);
    public delegate void IsExistJsfIDCompletedEventHandler(object sender, IsExistJsfIDCompletedEventArgs e);
    public delegate void GetCertbagsInfoListCompletedEventHandler(object sender, GetCertbagsInfoListCompletedEventArgs e);
    public delegate void InCertbagFlowCompletedEventHandler(object sender, InCertbagFlowCompletedEventArgs e);
    public delegate void CertbagFlowValidatorCompletedEventHandler(object sender, CertbagFlowValidatorCompletedEventArgs e);
    public delegate void SaveDoSheetCompletedEventHandler(object sender, SaveDoSheetCompletedEventArgs e);
    public delegate void ApproveDoSheetCompletedEventHandler(object sender, ApproveDoSheetCompletedEventArgs e);
    public delegate void DeleteDoSheetCompletedEventHandler(object sender, DeleteDoSheetCompletedEventArgs e);
    public delegate void DeleteCrSheetCompletedEventHandler(object sender, DeleteCrSheetCompletedEventArgs e);
    public delegate void GetPackageRatioListCompletedEventHandler(object sender, GetPackageRatioListCompletedEventArgs e);
    public delegate void SavePiSheetCompletedEventHandler(object sender, SavePiSheetCompletedEventArgs e);
    public delegate void ApprovePiSheetCompletedEventHandler(object sender, ApprovePiSheetCompletedEventArgs e);
    public delegate void DeletePiSheetCompletedEventHandler(object sender, DeletePiSheetCompletedEventArgs e);
    public delegate void SaveDySheetCompletedEventHandler(object sender, SaveDySheetCompletedEventArgs e);
    public delegate void ApproveDySheetCompletedEventHandler(object sender, ApproveDySheetCompletedEventArgs e);
    public delegate void DeleteDySheetCompletedEventHandler(object sender, DeleteDySheetCompletedEventArgs e);
    public delegate void IsExistsDYSheetCompletedEventHandler(object sender, IsExistsDYSheetCompletedEventArgs e);
    public delegate void GetPurchasePriceCompletedEventHandler(object sender, GetPurchasePriceCompletedEventArgs e);
    public delegate void GetPurchaseCombineSta4ItemCompletedEventHandler(object sender, GetPurchaseCombineSta4ItemCompletedEventArgs e);
    public delegate void GetDeliveryPriceCompletedEventHandler(object sender, GetDeliveryPriceCompletedEventArgs e);
    public delegate void KZFunCheckCompletedEventHandler(object sender, KZFunCheckCompletedEventArgs e);
    public delegate void DelPdjSaleflowCompletedEventHandler(object sender, DelPdjSaleflowCompletedEventArgs e);
    public delegate void GetPdjSaleflowCompletedEventHandler(object sender, GetPdjSaleflowCompletedEventArgs e);
    public delegate void UpdatePdjSaleflowFlagCompletedEventHandler(object sender, UpdatePdjSaleflowFlagCompletedEventArgs e);
    public delegate void GetCheckNoListCompletedEventHandler(object sender, GetCheckNoListCompletedEventArgs e);
    public delegate void SaveDiSheetCompletedEventHandler(object sender, SaveDiSheetCompletedEventArgs e);
    public delegate void ApproveDiSheetCompletedEventHandler(object sender, ApproveDiSheetCompletedEventArgs e);
    public delegate void DeleteDiSheetCompletedEventHandler(object sender, DeleteDiSheetCompletedEventArgs e);
    public delegate void SaveCRSheetCompletedEventHandler(object sender, SaveCRSheetCompletedEventArgs e);
    public delegate void GetPriceCompletedEventHandler(object sender, GetPriceCompletedEventArgs e);
    public delegate void SaveJOSheetCompletedEventHandler(object sender, SaveJOSheetCompletedEventArgs e);
    public delegate void IsExistsJOSheetCompletedEventHandler(object sender, IsExistsJOSheetCompletedEventArgs e);
    public delegate void IsExistsPISheetCompletedEventHandler(object sender, IsExistsPISheetCompletedEventArgs e);
    public delegate void IsExistsSOSheetCompletedEventHandler(object sender, IsExistsSOSheetCompletedEventArgs e);
    public delegate void IsExistsDOSheetCompletedEventHandler(object sender, IsExistsDOSheetCompletedEventArgs e);
    public delegate void IsExistsDiSheetCompletedEventHandler(object sender, IsExistsDiSheetCompletedEventArgs e);
    public delegate void ApproveJoSheetCompletedEventHandler(object sender, ApproveJoSheetCompletedEventArgs e);
    public delegate void DeleteJoSheetCompletedEventHandler(object sender, DeleteJoSheetCompletedEventArgs e);
    public delegate void GetCostPriceCompletedEventHandler(object sender, GetCostPriceCompletedEventArgs e);
    public delegate void SaveSOSheetCompletedEventHandler(object sender, SaveSOSheetCompletedEventArgs e);
    public delegate void ApproveSOSheetCompletedEventHandler(object sender, ApproveSOSheetCompletedEventArgs e);
    public delegate void DeleteSoSheetCompletedEventHandler(object sender, DeleteSoSheetCompletedEventArgs e);
    public delegate void GetWsPriceCompletedEventHandler(object sender, GetWsPriceCompletedEventArgs e);
    public delegate void GetListAllStatusVipCardCompletedEventHandler(object sender, GetListAllStatusVipCardCompletedEventArgs e);
    public delegate void GetSingleVipCardAllStatusCompletedEventHandler(object sender, GetSingleVipCardAllStatusCompletedEventArgs e);
    public delegate void GetSingleVipCardOtherAllStatusCompletedEventHandler(object sender, GetSingleVipCardOtherAllStatusCompletedEventArgs e);
    public delegate void UpdateCardStatusCompletedEventHandler(object sender, UpdateCardStatusCompletedEventArgs e);
    public delegate void GetSaleFlowByVipsCompletedEventHandler(object sender, GetSaleFlowByVipsCompletedEventArgs e);
    public delegate void GetSaleFlowByKZVipsCompletedEventHandler(object sender, GetSaleFlowByKZVipsCompletedEventArgs e);
    public delegate void GetSaleFlowByFlowCompletedEventHandler(object sender, GetSaleFlowByFlowCompletedEventArgs e);
    public delegate void GetTaxTicketSetCompletedEventHandler(object sender, GetTaxTicketSetCompletedEventArgs e);
    public delegate void TaxTicketCreateCompletedEventHandler(object sender, TaxTicketCreateCompletedEventArgs e);
    public delegate void TaxTicketDestroyCompletedEventHandler(object sender, TaxTicketDestroyCompletedEventArgs e);
    public delegate void TaxTicketUpdatePrintTimesCompletedEventHandler(object sender, TaxTicketUpdatePrintTimesCompletedEventArgs e);
    public delegate void TaxTicketCountByFlowNoCompletedEventHandler(object sender, TaxTicketCountByFlowNoCompletedEventArgs e);
    public delegate void FindByFlowNoCompletedEventHandler(object sender, FindByFlowNoCompletedEventArgs e);
    public delegate void FindUnDestroyByKeyCompletedEventHandler(object sender, FindUnDestroyByKeyCompletedEventArgs e);
    public delegate void FindDestroyByKeyCompletedEventHandler(object sender, FindDestroyByKeyCompletedEventArgs e);
    public delegate void TaxTicketFirstOrDefaultCompletedEventHandler(object sender, TaxTicketFirstOrDefaultCompletedEventArgs e);
    public delegate void FindSaleFlowCompletedEventHandler(object sender, FindSaleFlowCompletedEventArgs e);
    public delegate void FindTicketDetailCompletedEventHandler(object sender, FindTicketDetailCompletedEventArgs e);
    public delegate void FaceCardId_exCompletedEventHandler(object sender, FaceCardId_exCompletedEventArgs e);
    public delegate void FaceCardIdCompletedEventHandler(object sender, FaceCardIdCompletedEventArgs e);
    public delegate void GetPromotionPlanQueryCompletedEventHandler(object sender, GetPromotionPlanQueryCompletedEventArgs e);
    public delegate void AverageSalesCompletedEventHandler(object sender, AverageSalesCompletedEventArgs e);
    public delegate void GetPayMethodValidityCompletedEventHandler(object sender, GetPayMethodValidityCompletedEventArgs e);
    public delegate void BranchPriceValidate_VerifyCompletedEventHandler(object sender, BranchPriceValidate_VerifyCompletedEventArgs e);
    public delegate void GetIntFlowCompletedEventHandler(object sender, GetIntFlowCompletedEventArgs e);
    public delegate void IsLimitCompletedEventHandler(object sender, IsLimitCompletedEventArgs e);
    public delegate void GetVipPayPlanCompletedEventHandler(object sender, GetVipPayPlanCompletedEventArgs e);
    public delegate void SetIntegralCompletedEventHandler(object sender, SetIntegralCompletedEventArgs e);
    public delegate void PageRequestCompletedEventHandler(object sender, PageRequestCompletedEventArgs e);
    public delegate void GetDrawInfoCompletedEventHandler(object sender, GetDrawInfoCompletedEventArgs e);
    public delegate void ReqScaleTransferDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void PostBackDataStatusCompletedEventHandler(object sender, PostBackDataStatusCompletedEventArgs e);
    public delegate void OLScoreUpdateStockCompletedEventHandler(object sender, OLScoreUpdateStockCompletedEventArgs e);
    public delegate void OLScoreItembarcodeCompletedEventHandler(object sender, OLScoreItembarcodeCompletedEventArgs e);
    public delegate void GetReceptionListCompletedEventHandler(object sender, GetReceptionListCompletedEventArgs e);
    public delegate void GetReceptionListByNoCompletedEventHandler(object sender, GetReceptionListByNoCompletedEventArgs e);
    public delegate void GetAgencyListCompletedEventHandler(object sender, GetAgencyListCompletedEventArgs e);
    public delegate void GetNarratorListCompletedEventHandler(object sender, GetNarratorListCompletedEventArgs e);
    public delegate void GetDriverListCompletedEventHandler(object sender, GetDriverListCompletedEventArgs e);
    public delegate void GetRecordSheetListCompletedEventHandler(object sender, GetRecordSheetListCompletedEventArgs e);
    public delegate void GetRecordGuideByNoCompletedEventHandler(object sender, GetRecordGuideByNoCompletedEventArgs e);
    public delegate void InsertGuideCompletedEventHandler(object sender, InsertGuideCompletedEventArgs e);
    public delegate void InsertAgencyCompletedEventHandler(object sender, InsertAgencyCompletedEventArgs e);
    public delegate void GetVipGiftGoodsInfoCompletedEventHandler(object sender, GetVipGiftGoodsInfoCompletedEventArgs e);
    public delegate void UpdateVipGiftGoodsStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipCumalativeFullGiftGoodsDicCompletedEventHandler(object sender, GetVipCumalativeFullGiftGoodsDicCompletedEventArgs e);
    public delegate void GetVipCumalativeFullGiftGoodsInfoCompletedEventHandler(object sender, GetVipCumalativeFullGiftGoodsInfoCompletedEventArgs e);
    public delegate void SaveVipCumalativeFullGiftGoodsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipMultiAccAmtInfoCompletedEventHandler(object sender, GetVipMultiAccAmtInfoCompletedEventArgs e);
    public delegate void GetVipMultiAccCompletedEventHandler(object sender, GetVipMultiAccCompletedEventArgs e);
    public delegate void GetVipGiftInfoCompletedEventHandler(object sender, GetVipGiftInfoCompletedEventArgs e);
    public delegate void ChangeCardCompletedEventHandler(object sender, ChangeCardCompletedEventArgs e);
    public delegate void GetCertBaseInfoCompletedEventHandler(object sender, GetCertBaseInfoCompletedEventArgs e);
    public delegate void GetCertUseBranchCompletedEventHandler(object sender, GetCertUseBranchCompletedEventArgs e);
    public delegate void GetCertLimitGoodsCompletedEventHandler(object sender, GetCertLimitGoodsCompletedEventArgs e);
    public delegate void GetMemberUsedCertNumsCompletedEventHandler(object sender, GetMemberUsedCertNumsCompletedEventArgs e);
    public delegate void GetMemberGotCertNumsForAllCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetMemberUsedNumFromGiftCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetPosCertficateDataTableCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsExistGiftCertNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SaveGiftCertNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DeleteGiftCertNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGiftCertInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGiftCertInfoListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipGiftCertInfoNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipGiftCertInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateGiftCertSendFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGiftCertInfoBySaleFlowNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateGiftCertStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsLimitSendBranchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSendedGiftNumCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetMemberUsedCertNumsOtherCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetMemberGotCertNumsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GiftCertLCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LGQPayCompletedEventHandler(object sender, LGQPayCompletedEventArgs e);
    public delegate void GetGiftNewOtherCompletedEventHandler(object sender, GetGiftNewOtherCompletedEventArgs e);
    public delegate void GetGiftInfoOtherCompletedEventHandler(object sender, GetGiftInfoOtherCompletedEventArgs e);
    public delegate void GetCertBaseInfoLstCompletedEventHandler(object sender, GetCertBaseInfoLstCompletedEventArgs e);
    public delegate void GetItemBarCodeInfoCompletedEventHandler(object sender, GetItemBarCodeInfoCompletedEventArgs e);
    public delegate void GetItemBarCodeInfoValidDateCompletedEventHandler(object sender, GetItemBarCodeInfoValidDateCompletedEventArgs e);
    public delegate void GetItemBarCodeInfoPWTCompletedEventHandler(object sender, GetItemBarCodeInfoPWTCompletedEventArgs e);
    public delegate void InserGoodsFlowForWeightCompletedEventHandler(object sender, InserGoodsFlowForWeightCompletedEventArgs e);
    public delegate void InserGoodsFlowForEshop5CompletedEventHandler(object sender, InserGoodsFlowForEshop5CompletedEventArgs e);
    public delegate void GetItemBarCodeInfoForWeightCompletedEventHandler(object sender, GetItemBarCodeInfoForWeightCompletedEventArgs e);
    public delegate void GetItemBarCodeInfoForWeightOfProductDateCompletedEventHandler(object sender, GetItemBarCodeInfoForWeightOfProductDateCompletedEventArgs e);
    public delegate void GetItemBarCodeInfoForWeightOfVildeDateCompletedEventHandler(object sender, GetItemBarCodeInfoForWeightOfVildeDateCompletedEventArgs e);
    public delegate void GetAutoConvertMainItemsCompletedEventHandler(object sender, GetAutoConvertMainItemsCompletedEventArgs e);
    public delegate void GetItemStockQtyForWeightCompletedEventHandler(object sender, GetItemStockQtyForWeightCompletedEventArgs e);
    public delegate void GetItemBarcodeStockQtyForWeightCompletedEventHandler(object sender, GetItemBarcodeStockQtyForWeightCompletedEventArgs e);
    public delegate void ItemConvertCompletedEventHandler(object sender, ItemConvertCompletedEventArgs e);
    public delegate void GetGoodsByVipForWeightCompletedEventHandler(object sender, GetGoodsByVipForWeightCompletedEventArgs e);
    public delegate void GetVipGiftCertInfoForWeightCompletedEventHandler(object sender, GetVipGiftCertInfoForWeightCompletedEventArgs e);
    public delegate void SavePosLuggageForWeightCompletedEventHandler(object sender, SavePosLuggageForWeightCompletedEventArgs e);
    public delegate void GetPosLuggageJTHByFlowNoCompletedEventHandler(object sender, GetPosLuggageJTHByFlowNoCompletedEventArgs e);
    public delegate void ChangeSalePriceCompletedEventHandler(object sender, ChangeSalePriceCompletedEventArgs e);
    public delegate void GetVipSaleOfThreeCompletedEventHandler(object sender, GetVipSaleOfThreeCompletedEventArgs e);
    public delegate void GetCHOrderNewByWhereCompletedEventHandler(object sender, GetCHOrderNewByWhereCompletedEventArgs e);
    public delegate void UploadVipBirthdayPlanFlowCompletedEventHandler(object sender, UploadVipBirthdayPlanFlowCompletedEventArgs e);
    public delegate void IsTheMembersEnjoyedABirthdayDiscountCompletedEventHandler(object sender, IsTheMembersEnjoyedABirthdayDiscountCompletedEventArgs e);
    public delegate void GetToRetCHOrderByWhereCompletedEventHandler(object sender, GetToRetCHOrderByWhereCompletedEventArgs e);
    public delegate void DealCHOrderCompletedEventHandler(object sender, DealCHOrderCompletedEventArgs e);
    public delegate void DealCHOrderDeatilCompletedEventHandler(object sender, DealCHOrderDeatilCompletedEventArgs e);
    public delegate void UpdateCHOrderNewStateCompletedEventHandler(object sender, UpdateCHOrderNewStateCompletedEventArgs e);
    public delegate void GetCHOrderNewDetailCompletedEventHandler(object sender, GetCHOrderNewDetailCompletedEventArgs e);
    public delegate void CheckNewChOrderNewCompletedEventHandler(object sender, CheckNewChOrderNewCompletedEventArgs e);
    public delegate void UpdateOrderStateCompletedEventHandler(object sender, UpdateOrderStateCompletedEventArgs e);
    public delegate void QueryOrderStateCompletedEventHandler(object sender, QueryOrderStateCompletedEventArgs e);
    public delegate void UpdateRetApplyStateCompletedEventHandler(object sender, UpdateRetApplyStateCompletedEventArgs e);
    public delegate void GetItemInfoByBasCompletedEventHandler(object sender, GetItemInfoByBasCompletedEventArgs e);
    public delegate void GetPSPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetItemInfoByAllWeightCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetPXItemInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void InsertCSFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateCSFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetCSOrderNewDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSaleFlowInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSaleFlowNumCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetPayFlowDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void WsGetSelectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CusSend_UpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsExistEvmetorPayFlowNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SavePosJcItemStockCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSuppliesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSuppliesByFilterCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetCustomersByFilterCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetJiCiPlanInfoDtCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetJiCiSheetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsJiCiSheetFirstCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetJiCiSheetListCompletedEventHandler(object sender, GetJiCiSheetListCompletedEventArgs e);
    public delegate void GetJiCiSheetListByBranchNoCompletedEventHandler(object sender, GetJiCiSheetListByBranchNoCompletedEventArgs e);
    public delegate void GetJiciSheetList2JiCiConsumeCompletedEventHandler(object sender, GetJiciSheetList2JiCiConsumeCompletedEventArgs e);
    public delegate void GetJiciSheetQuickJiCiConsumeCompletedEventHandler(object sender, GetJiciSheetQuickJiCiConsumeCompletedEventArgs e);
    public delegate void UpJiCiSheetCompletedEventHandler(object sender, UpJiCiSheetCompletedEventArgs e);
    public delegate void ApproveJiCiSheetCompletedEventHandler(object sender, ApproveJiCiSheetCompletedEventArgs e);
    public delegate void ApproveJiCiSheetWithPayCompletedEventHandler(object sender, ApproveJiCiSheetWithPayCompletedEventArgs e);
    public delegate void DelJiCiSheetCompletedEventHandler(object sender, DelJiCiSheetCompletedEventArgs e);
    public delegate void AddJiCiSheetCompletedEventHandler(object sender, AddJiCiSheetCompletedEventArgs e);
    public delegate void AddJiCiPlanCompletedEventHandler(object sender, AddJiCiPlanCompletedEventArgs e);
    public delegate void isJiCiPlanExistCompletedEventHandler(object sender, isJiCiPlanExistCompletedEventArgs e);
    public delegate void GetJiCiPlanListCompletedEventHandler(object sender, GetJiCiPlanListCompletedEventArgs e);
    public delegate void GetJiCiTypeCompletedEventHandler(object sender, GetJiCiTypeCompletedEventArgs e);
    public delegate void GetJiCiYearDaySumCompletedEventHandler(object sender, GetJiCiYearDaySumCompletedEventArgs e);
    public delegate void ValidateJiCiConsumeLimitUseTimesCompletedEventHandler(object sender, ValidateJiCiConsumeLimitUseTimesCompletedEventArgs e);
    public delegate void CheckJiciPlanCompletedEventHandler(object sender, CheckJiciPlanCompletedEventArgs e);
    public delegate void JiCiConsumeCompletedEventHandler(object sender, JiCiConsumeCompletedEventArgs e);
    public delegate void JiCiRetOrderCompletedEventHandler(object sender, JiCiRetOrderCompletedEventArgs e);
    public delegate void UpJiCiApprovedSheetCompletedEventHandler(object sender, UpJiCiApprovedSheetCompletedEventArgs e);
    public delegate void GetSheetListCompletedEventHandler(object sender, GetSheetListCompletedEventArgs e);
    public delegate void GetDYSheetListOfCJCompletedEventHandler(object sender, GetDYSheetListOfCJCompletedEventArgs e);
    public delegate void GetAPSheetCompletedEventHandler(object sender, GetAPSheetCompletedEventArgs e);
    public delegate void GetDYSheetCompletedEventHandler(object sender, GetDYSheetCompletedEventArgs e);
    public delegate void UpDYSheetCompletedEventHandler(object sender, UpDYSheetCompletedEventArgs e);
    public delegate void UpAPSheetCompletedEventHandler(object sender, UpAPSheetCompletedEventArgs e);
    public delegate void ApproveSheetCompletedEventHandler(object sender, ApproveSheetCompletedEventArgs e);
    public delegate void DelSheetCompletedEventHandler(object sender, DelSheetCompletedEventArgs e);
    public delegate void AfterDeleteByDYCompletedEventHandler(object sender, AfterDeleteByDYCompletedEventArgs e);
    public delegate void AddDYSheetCompletedEventHandler(object sender, AddDYSheetCompletedEventArgs e);
    public delegate void AddAPSheetCompletedEventHandler(object sender, AddAPSheetCompletedEventArgs e);
    public delegate void InFillTendInfoCompletedEventHandler(object sender, InFillTendInfoCompletedEventArgs e);
    public delegate void UpFillTendInfoCompletedEventHandler(object sender, UpFillTendInfoCompletedEventArgs e);
    public delegate void AppTendSheetCompletedEventHandler(object sender, AppTendSheetCompletedEventArgs e);
    public delegate void GetTendVipInfoListCompletedEventHandler(object sender, GetTendVipInfoListCompletedEventArgs e);
    public delegate void GeteShop5TendVipInfoListCompletedEventHandler(object sender, GeteShop5TendVipInfoListCompletedEventArgs e);
    public delegate void GetTendVipInfoListOfSearchCompletedEventHandler(object sender, GetTendVipInfoListOfSearchCompletedEventArgs e);
    public delegate void GeteShop5TendVipInfoListOfSearchCompletedEventHandler(object sender, GeteShop5TendVipInfoListOfSearchCompletedEventArgs e);
    public delegate void GetCXItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateCXItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetPosWOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSOrderByWhereCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSOrderByWhereNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DealSOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetWOrderByWhereCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DealWOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckNewWOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckPromotionProjectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckItemInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateWorderStateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void checkWOrderNewStateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void checkCHOrderNewStateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void checkOrderRetStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getFlowNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetFlowBranchNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetWOrderNewByWhereCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SetWOrderPrintCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SetCHOrderPrintCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetWOrderPayListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckNewWOrderNewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ExistPayFlownoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ExistPayFlowGoodsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetWOrderNewDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateWOrderNewStateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateOrderDeliverCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DadaOrderSendCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckWOrderAllowPrintedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ScanShopingNeedRefundFullCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ScanShopingNeedRefundPartCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ScanShopingBeforeRefundPartCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ScanShopingRefundOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void InsertGZFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateGZFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void InsertGZCustomerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGZCustomerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGZCustomerNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGZCustomerFlowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGZHCustomerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGZVipAllAmtCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsCloseStoreCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SavePosCusAmtCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetPosCusOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ReturnPosCusOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ReturnPosCusOrderWithPayWayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateCusOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsExistItemSnCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsExistItemSnForReturnCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetTendVipInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetTendVipInfoOfSearchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GeteShop5TendVipInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GeteShop5TendVipInfoOfSearchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetAllTendVipInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVASProjectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetRentProjectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetRentProjectByFlowNoCompletedEventHandler(object sender, GetRentProjectByFlowNoCompletedEventArgs e);
    public delegate void LendReturnCompletedEventHandler(object sender, LendReturnCompletedEventArgs e);
    public delegate void GetAllTendItemInfoCompletedEventHandler(object sender, GetAllTendItemInfoCompletedEventArgs e);
    public delegate void GetListVipHealthInfoCompletedEventHandler(object sender, GetListVipHealthInfoCompletedEventArgs e);
    public delegate void GetListVipCardCompletedEventHandler(object sender, GetListVipCardCompletedEventArgs e);
    public delegate void GetListVipCardOnlyMobileCompletedEventHandler(object sender, GetListVipCardOnlyMobileCompletedEventArgs e);
    public delegate void GetListVipCardForBranchCompletedEventHandler(object sender, GetListVipCardForBranchCompletedEventArgs e);
    public delegate void GetVipCardForVipNameCompletedEventHandler(object sender, GetVipCardForVipNameCompletedEventArgs e);
    public delegate void GetListVipCardAloneCompletedEventHandler(object sender, GetListVipCardAloneCompletedEventArgs e);
    public delegate void GetSingleVipCardCompletedEventHandler(object sender, GetSingleVipCardCompletedEventArgs e);
    public delegate void GetVipTypeClsDiscountCompletedEventHandler(object sender, GetVipTypeClsDiscountCompletedEventArgs e);
    public delegate void GetSingleVipAndGiftAndOldSaleFlowCompletedEventHandler(object sender, GetSingleVipAndGiftAndOldSaleFlowCompletedEventArgs e);
    public delegate void GetSingleAllVipCardCompletedEventHandler(object sender, GetSingleAllVipCardCompletedEventArgs e);
    public delegate void SVPPayCompletedEventHandler(object sender, SVPPayCompletedEventArgs e);
    public delegate void InTendVipPayFlowCompletedEventHandler(object sender, InTendVipPayFlowCompletedEventArgs e);
    public delegate void GetListVipCardNotStatusCompletedEventHandler(object sender, GetListVipCardNotStatusCompletedEventArgs e);
    public delegate void GetSingleAllVipCardOtherCompletedEventHandler(object sender, GetSingleAllVipCardOtherCompletedEventArgs e);
    public delegate void GetSingleAllVipCardOnlyMobileCompletedEventHandler(object sender, GetSingleAllVipCardOnlyMobileCompletedEventArgs e);
    public delegate void GetSingleVipCardOtherCompletedEventHandler(object sender, GetSingleVipCardOtherCompletedEventArgs e);
    public delegate void GetSingleVipCardOtherAloneCompletedEventHandler(object sender, GetSingleVipCardOtherAloneCompletedEventArgs e);
    public delegate void GetPayCashCompletedEventHandler(object sender, GetPayCashCompletedEventArgs e);
    public delegate void LockRegisterCompletedEventHandler(object sender, LockRegisterCompletedEventArgs e);
    public delegate void LockRegisterV2CompletedEventHandler(object sender, LockRegisterV2CompletedEventArgs e);
    public delegate void GetLicenseVCompletedEventHandler(object sender, GetLicenseVCompletedEventArgs e);
    public delegate void AgentNameCompletedEventHandler(object sender, AgentNameCompletedEventArgs e);
    public delegate void GetVipPVpointCompletedEventHandler(object sender, GetVipPVpointCompletedEventArgs e);
    public delegate void VipBranchCompletedEventHandler(object sender, VipBranchCompletedEventArgs e);
    public delegate void SendVipInfoCompletedEventHandler(object sender, SendVipInfoCompletedEventArgs e);
    public delegate void UpdateSendVipInfoCompletedEventHandler(object sender, UpdateSendVipInfoCompletedEventArgs e);
    public delegate void InsertMombabySpecInfoCompletedEventHandler(object sender, InsertMombabySpecInfoCompletedEventArgs e);
    public delegate void UpdateMombabySpecInfoCompletedEventHandler(object sender, UpdateMombabySpecInfoCompletedEventArgs e);
    public delegate void GetMombabySpecInfoCompletedEventHandler(object sender, GetMombabySpecInfoCompletedEventArgs e);
    public delegate void UpdateComFlagCompletedEventHandler(object sender, UpdateComFlagCompletedEventArgs e);
    public delegate void getZJMCodeCompletedEventHandler(object sender, getZJMCodeCompletedEventArgs e);
    public delegate void GetOneVipComflagCompletedEventHandler(object sender, GetOneVipComflagCompletedEventArgs e);
    public delegate void CheckVipCardIdCompletedEventHandler(object sender, CheckVipCardIdCompletedEventArgs e);
    public delegate void CheckSaleManIsValidCompletedEventHandler(object sender, CheckSaleManIsValidCompletedEventArgs e);
    public delegate void GetSysCardPwdCompletedEventHandler(object sender, GetSysCardPwdCompletedEventArgs e);
    public delegate void GetSingleAllVipCardOnlyFaceIdCompletedEventHandler(object sender, GetSingleAllVipCardOnlyFaceIdCompletedEventArgs e);
    public delegate void GetThFlownoAccCompletedEventHandler(object sender, GetThFlownoAccCompletedEventArgs e);
    public delegate void GetReturnSaleFlowCompletedEventHandler(object sender, GetReturnSaleFlowCompletedEventArgs e);
    public delegate void IsJCSheetNOCompletedEventHandler(object sender, IsJCSheetNOCompletedEventArgs e);
    public delegate void IsJCSheetNORdmNoCompletedEventHandler(object sender, IsJCSheetNORdmNoCompletedEventArgs e);
    public delegate void GetReturnPayCompletedEventHandler(object sender, GetReturnPayCompletedEventArgs e);
    public delegate void CanalGiftTempNoCompletedEventHandler(object sender, CanalGiftTempNoCompletedEventArgs e);
    public delegate void GetSaleFlowGatherWebCompletedEventHandler(object sender, GetSaleFlowGatherWebCompletedEventArgs e);
    public delegate void GetSaleFlowByAmountCompletedEventHandler(object sender, GetSaleFlowByAmountCompletedEventArgs e);
    public delegate void GetListRetSaleFlowCompletedEventHandler(object sender, GetListRetSaleFlowCompletedEventArgs e);
    public delegate void GetSaleReturnListCompletedEventHandler(object sender, GetSaleReturnListCompletedEventArgs e);
    public delegate void GetVipJCQtySumCompletedEventHandler(object sender, GetVipJCQtySumCompletedEventArgs e);
    public delegate void GetSaleReturnedListCompletedEventHandler(object sender, GetSaleReturnedListCompletedEventArgs e);
    public delegate void GetListJCSaleFlowCompletedEventHandler(object sender, GetListJCSaleFlowCompletedEventArgs e);
    public delegate void GetListJCSaleFlowRdmNoCompletedEventHandler(object sender, GetListJCSaleFlowRdmNoCompletedEventArgs e);
    public delegate void GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler(object sender, GetListJCSaleFlowNoNLimitBranchNoCompletedEventArgs e);
    public delegate void GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler(object sender, GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventArgs e);
    public delegate void GetJCDataCompletedEventHandler(object sender, GetJCDataCompletedEventArgs e);
    public delegate void GetYJCGoodsCompletedEventHandler(object sender, GetYJCGoodsCompletedEventArgs e);
    public delegate void GetPrintJCCompletedEventHandler(object sender, GetPrintJCCompletedEventArgs e);
    public delegate void CheckNewMailMsgCompletedEventHandler(object sender, CheckNewMailMsgCompletedEventArgs e);
    public delegate void NewCheckNewMailMsgCompletedEventHandler(object sender, NewCheckNewMailMsgCompletedEventArgs e);
    public delegate void GetMailMsgInfoCompletedEventHandler(object sender, GetMailMsgInfoCompletedEventArgs e);
    public delegate void GetServerProjectsListCompletedEventHandler(object sender, GetServerProjectsListCompletedEventArgs e);
    public delegate void GetJiCiPlanInfoCompletedEventHandler(object sender, GetJiCiPlanInfoCompletedEventArgs e);
    public delegate void InserGoodsFlowCompletedEventHandler(object sender, InserGoodsFlowCompletedEventArgs e);
    public delegate void InserGoodsFlowWithMoneyCompletedEventHandler(object sender, InserGoodsFlowWithMoneyCompletedEventArgs e);
    public delegate void SavCardAddAmtByRMBCompletedEventHandler(object sender, SavCardAddAmtByRMBCompletedEventArgs e);
    public delegate void SavCardAddAmtByRMBForWeightCompletedEventHandler(object sender, SavCardAddAmtByRMBForWeightCompletedEventArgs e);
    public delegate void SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler(object sender, SavCardAddAmtByRMBForWeightBySendCntCompletedEventArgs e);
    public delegate void SavCardAddAmtByRMB1CompletedEventHandler(object sender, SavCardAddAmtByRMB1CompletedEventArgs e);
    public delegate void SavCardAddAmtSPayCompletedEventHandler(object sender, SavCardAddAmtSPayCompletedEventArgs e);
    public delegate void SavCardAddAmtByParamCompletedEventHandler(object sender, SavCardAddAmtByParamCompletedEventArgs e);
    public delegate void GetSavFlowQueryCompletedEventHandler(object sender, GetSavFlowQueryCompletedEventArgs e);
    public delegate void SaveVASProjectFlowCompletedEventHandler(object sender, SaveVASProjectFlowCompletedEventArgs e);
    public delegate void SaveRentProjectFlowCompletedEventHandler(object sender, SaveRentProjectFlowCompletedEventArgs e);
    public delegate void SavCardAddAmtSPayNewCompletedEventHandler(object sender, SavCardAddAmtSPayNewCompletedEventArgs e);
    public delegate void PaySendGWQAmtCompletedEventHandler(object sender, PaySendGWQAmtCompletedEventArgs e);
    public delegate void SavCardAddAmtByRMB2CompletedEventHandler(object sender, SavCardAddAmtByRMB2CompletedEventArgs e);
    public delegate void GetUsedRechargeTypeCompletedEventHandler(object sender, GetUsedRechargeTypeCompletedEventArgs e);
    public delegate void GetRechargeSentAmtCompletedEventHandler(object sender, GetRechargeSentAmtCompletedEventArgs e);
    public delegate void GetRechargeSentAccCompletedEventHandler(object sender, GetRechargeSentAccCompletedEventArgs e);
    public delegate void GetRechargeSentCntCompletedEventHandler(object sender, GetRechargeSentCntCompletedEventArgs e);
    public delegate void GetRechargeSentCompletedEventHandler(object sender, GetRechargeSentCompletedEventArgs e);
    public delegate void GetRechargeSentOldCompletedEventHandler(object sender, GetRechargeSentOldCompletedEventArgs e);
    public delegate void GetSavingGrantCompletedEventHandler(object sender, GetSavingGrantCompletedEventArgs e);
    public delegate void GetSavAmtCompletedEventHandler(object sender, GetSavAmtCompletedEventArgs e);
    public delegate void GetRechargeSetCompletedEventHandler(object sender, GetRechargeSetCompletedEventArgs e);
    public delegate void GetSaveSetCompletedEventHandler(object sender, GetSaveSetCompletedEventArgs e);
    public delegate void GetRechargeCertBagCompletedEventHandler(object sender, GetRechargeCertBagCompletedEventArgs e);
    public delegate void CardSmallAmtByRMBCompletedEventHandler(object sender, CardSmallAmtByRMBCompletedEventArgs e);
    public delegate void GetVipBillFlowsCompletedEventHandler(object sender, GetVipBillFlowsCompletedEventArgs e);
    public delegate void GetVipBillFlowCompletedEventHandler(object sender, GetVipBillFlowCompletedEventArgs e);
    public delegate void GetEshop5VipBillFlowsCompletedEventHandler(object sender, GetEshop5VipBillFlowsCompletedEventArgs e);
    public delegate void GetEshop5VipBillFlowCompletedEventHandler(object sender, GetEshop5VipBillFlowCompletedEventArgs e);
    public delegate void GetPayFlowCompletedEventHandler(object sender, GetPayFlowCompletedEventArgs e);
    public delegate void GetSealFlowCompletedEventHandler(object sender, GetSealFlowCompletedEventArgs e);
    public delegate void GetListSaleFlowCompletedEventHandler(object sender, GetListSaleFlowCompletedEventArgs e);
    public delegate void GetListPayFlowCompletedEventHandler(object sender, GetListPayFlowCompletedEventArgs e);
    public delegate void GetGiftInfoCompletedEventHandler(object sender, GetGiftInfoCompletedEventArgs e);
    public delegate void GetGiftInfoDataSetCompletedEventHandler(object sender, GetGiftInfoDataSetCompletedEventArgs e);
    public delegate void GetAllGiftInfoCompletedEventHandler(object sender, GetAllGiftInfoCompletedEventArgs e);
    public delegate void UpdateVipChangeAmtCompletedEventHandler(object sender, UpdateVipChangeAmtCompletedEventArgs e);
    public delegate void UpdateGiftInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateGiftCertCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateGiftInfoRoballCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateGiftCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateSoldqtyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetResidualAmtByVipCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetItemStockQtyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetStoreStockQtyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetItemBarcodeStockQtyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetItemDaysumCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckVipExistByCardNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckVipExistByOtherCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipIDByOtherCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipListByCardNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipListByOtherCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipTypeInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateVipInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetBillSaleAmtCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetHistoryFlowNoCompletedEventHandler(object sender, GetHistoryFlowNoCompletedEventArgs e);
    public delegate void SavCardPlusAmtCompletedEventHandler(object sender, SavCardPlusAmtCompletedEventArgs e);
    public delegate void SavCardPlusAmtNewCompletedEventHandler(object sender, SavCardPlusAmtNewCompletedEventArgs e);
    public delegate void SavCardPlusAmtBySpecialCompletedEventHandler(object sender, SavCardPlusAmtBySpecialCompletedEventArgs e);
    public delegate void SavCardAddAmtCompletedEventHandler(object sender, SavCardAddAmtCompletedEventArgs e);
    public delegate void SavCardPlusAmt2CompletedEventHandler(object sender, SavCardPlusAmt2CompletedEventArgs e);
    public delegate void SavCardAddAmtBySpecialCompletedEventHandler(object sender, SavCardAddAmtBySpecialCompletedEventArgs e);
    public delegate void SavCardRerutnAddAmtBySpecialCompletedEventHandler(object sender, SavCardRerutnAddAmtBySpecialCompletedEventArgs e);
    public delegate void CheckSavPayCompletedEventHandler(object sender, CheckSavPayCompletedEventArgs e);
    public delegate void SavCardRerutnAddAmtCompletedEventHandler(object sender, SavCardRerutnAddAmtCompletedEventArgs e);
    public delegate void GetVipCurConsumeAccCompletedEventHandler(object sender, GetVipCurConsumeAccCompletedEventArgs e);
    public delegate void VipaccRebyOrderCompletedEventHandler(object sender, VipaccRebyOrderCompletedEventArgs e);
    public delegate void VipaccRebyRateCompletedEventHandler(object sender, VipaccRebyRateCompletedEventArgs e);
    public delegate void InsertVipAccListCompletedEventHandler(object sender, InsertVipAccListCompletedEventArgs e);
    public delegate void GetLastVipPriceCompletedEventHandler(object sender, GetLastVipPriceCompletedEventArgs e);
    public delegate void IsTendSheetNOCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsTendVipSheetNOCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ReturnTendCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSaleTendItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetFlowNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGZNotPayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SaveFJYBillCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SaveDepositCollectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetDepositQueryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsMorePayToOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateDepositStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SavePosLuggageEShop5CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SavePosLuggageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SavePosCusOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void TestConnectionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetConnectionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetServerTimeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetDicSerTimeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateBranchPriceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetFlowNoByMaxCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UploadPosSettingCompletedEventHandler(object sender, UploadPosSettingCompletedEventArgs e);
    public delegate void UploadPosSettingsCompletedEventHandler(object sender, UploadPosSettingsCompletedEventArgs e);
    public delegate void UploadPosFuncKeysCompletedEventHandler(object sender, UploadPosFuncKeysCompletedEventArgs e);
    public delegate void UploadPosFuncDiyKeysCompletedEventHandler(object sender, UploadPosFuncDiyKeysCompletedEventArgs e);
    public delegate void GetPosSettingsCompletedEventHandler(object sender, GetPosSettingsCompletedEventArgs e);
    public delegate void GetPosInfoListCompletedEventHandler(object sender, GetPosInfoListCompletedEventArgs e);
    public delegate void GetPosSettingCompletedEventHandler(object sender, GetPosSettingCompletedEventArgs e);
    public delegate void UploadPosFuncKeyCompletedEventHandler(object sender, UploadPosFuncKeyCompletedEventArgs e);
    public delegate void GetPosFuncKeyCompletedEventHandler(object sender, GetPosFuncKeyCompletedEventArgs e);
    public delegate void GetPosFuncKeysCompletedEventHandler(object sender, GetPosFuncKeysCompletedEventArgs e);
    public delegate void GetFuncDiyKeysCompletedEventHandler(object sender, GetFuncDiyKeysCompletedEventArgs e);
    public delegate void UploadPosPluKeysCompletedEventHandler(object sender, UploadPosPluKeysCompletedEventArgs e);
    public delegate void UploadPosPluKeyCompletedEventHandler(object sender, UploadPosPluKeyCompletedEventArgs e);
    public delegate void GetPosPluKeysCompletedEventHandler(object sender, GetPosPluKeysCompletedEventArgs e);
    public delegate void GetPosPluKeyCompletedEventHandler(object sender, GetPosPluKeyCompletedEventArgs e);
    public delegate void GetMaxSaleflowCompletedEventHandler(object sender, GetMaxSaleflowCompletedEventArgs e);
    public delegate void GetPosListCompletedEventHandler(object sender, GetPosListCompletedEventArgs e);
    public delegate void GetBranchListCompletedEventHandler(object sender, GetBranchListCompletedEventArgs e);
    public delegate void GetMacAddrCompletedEventHandler(object sender, GetMacAddrCompletedEventArgs e);
    public delegate void GetOtherPosMacCompletedEventHandler(object sender, GetOtherPosMacCompletedEventArgs e);
    public delegate void UpdatePosMacCompletedEventHandler(object sender, UpdatePosMacCompletedEventArgs e);
    public delegate void CheckPosInfoCompletedEventHandler(object sender, CheckPosInfoCompletedEventArgs e);
    public delegate void GetPosVersionCompletedEventHandler(object sender, GetPosVersionCompletedEventArgs e);
    public delegate void GetPosVersionByFrameworkCompletedEventHandler(object sender, GetPosVersionByFrameworkCompletedEventArgs e);
    public delegate void CheckPosInfoByEvmetorWebCompletedEventHandler(object sender, CheckPosInfoByEvmetorWebCompletedEventArgs e);
    public delegate void UpdatePosMacByEvmetorWebCompletedEventHandler(object sender, UpdatePosMacByEvmetorWebCompletedEventArgs e);
    public delegate void GetPosFileListsCompletedEventHandler(object sender, GetPosFileListsCompletedEventArgs e);
    public delegate void PosLoginCompletedEventHandler(object sender, PosLoginCompletedEventArgs e);
    public delegate void GetIshopVersionCompletedEventHandler(object sender, GetIshopVersionCompletedEventArgs e);
    public delegate void CheckBranchCompletedEventHandler(object sender, CheckBranchCompletedEventArgs e);
    public delegate void SetCashierPwdCompletedEventHandler(object sender, SetCashierPwdCompletedEventArgs e);
    public delegate void GetItemSupSaleWayCompletedEventHandler(object sender, GetItemSupSaleWayCompletedEventArgs e);
    public delegate void GetStockQueryCompletedEventHandler(object sender, GetStockQueryCompletedEventArgs e);
    public delegate void GetItemStockQueryByKeyCompletedEventHandler(object sender, GetItemStockQueryByKeyCompletedEventArgs e);
    public delegate void GetStockQueryByKeyCompletedEventHandler(object sender, GetStockQueryByKeyCompletedEventArgs e);
    public delegate void GetStockQueryByKeyEBeautyCompletedEventHandler(object sender, GetStockQueryByKeyEBeautyCompletedEventArgs e);
    public delegate void GetVipCardInfoCompletedEventHandler(object sender, GetVipCardInfoCompletedEventArgs e);
    public delegate void GetVipCardDataCompletedEventHandler(object sender, GetVipCardDataCompletedEventArgs e);
    public delegate void GetVipInfoCompletedEventHandler(object sender, GetVipInfoCompletedEventArgs e);
    public delegate void CheckVipTypeIsValidCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckVipTypeIsValidByCardIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckVipTypeIsValidByCardsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipCardInfoByOthersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SavCardUpdatePassCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetGoodsByVipCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void AddScoreCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetValueTendByVipNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetValueTendByVipNoIsExpiredCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckDelTendVipCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpTendVipInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipPayPointCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVipPayRemainPointCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public partial class AddAPSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddAPSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class AddDYSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddDYSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class AddJiCiPackageSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddJiCiPackageSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class AddJiCiPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddJiCiPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class AddJiCiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddJiCiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class AfterDeleteByDYCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AfterDeleteByDYCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class AgentNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AgentNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class AppTendSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AppTendSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class ApproveDiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApproveDiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class ApproveDoSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApproveDoSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class ApproveDySheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApproveDySheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class ApproveJiCiPackageSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApproveJiCiPackageSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class ApproveJiCiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApproveJiCiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class ApproveJiCiSheetWithPayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApproveJiCiSheetWithPayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class ApproveJoSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApproveJoSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class ApprovePiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApprovePiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class ApproveSOSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApproveSOSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class ApproveSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ApproveSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class AverageSalesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AverageSalesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class BindFaceIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal BindFaceIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class BranchPriceValidate_VerifyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal BranchPriceValidate_VerifyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class CanalGiftTempNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CanalGiftTempNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class CardSmallAmtByRMBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CardSmallAmtByRMBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class CertbagFlowValidatorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CertbagFlowValidatorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class ChangeCardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ChangeCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class ChangeSalePriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ChangeSalePriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string errorMsg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class CheckBranchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckBranchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class CheckJiciPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckJiciPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class CheckNewChOrderNewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckNewChOrderNewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class CheckNewMailMsgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckNewMailMsgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class CheckOrderCustExistByNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckOrderCustExistByNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class CheckPosInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckPosInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public long Result { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[0])); } }
        public string retMsg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class CheckPosInfoByEvmetorWebCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckPosInfoByEvmetorWebCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public long Result { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[0])); } }
        public string retMsg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class CheckSaleManIsValidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckSaleManIsValidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class CheckSavPayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckSavPayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class CheckVipCardIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckVipCardIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class DealCHOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DealCHOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class DealCHOrderDeatilCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DealCHOrderDeatilCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class DelJiCiPackageSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DelJiCiPackageSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class DelJiCiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DelJiCiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class DelPdjSaleflowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DelPdjSaleflowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class DelSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DelSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class DeleteCrSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteCrSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class DeleteDiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteDiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class DeleteDoSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteDoSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class DeleteDySheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteDySheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class DeleteJoSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteJoSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class DeletePiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeletePiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class DeleteRecordGuideCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteRecordGuideCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class DeleteSoSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteSoSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class ExsitAgencyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ExsitAgencyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class ExsitGuideCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ExsitGuideCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class FaceCardIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FaceCardIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class FaceCardId_exCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FaceCardId_exCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class FindByFlowNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindByFlowNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RptTaxTicketMasterDTO[] Result { get { this.RaiseExceptionIfNecessary(); return ((RptTaxTicketMasterDTO[])(this.results[0])); } }
    }
    public partial class FindDestroyByKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindDestroyByKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RptTaxTicketMasterDTO[] Result { get { this.RaiseExceptionIfNecessary(); return ((RptTaxTicketMasterDTO[])(this.results[0])); } }
    }
    public partial class FindSaleFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindSaleFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class FindTicketDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindTicketDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class FindUnDestroyByKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FindUnDestroyByKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RptTaxTicketMasterDTO[] Result { get { this.RaiseExceptionIfNecessary(); return ((RptTaxTicketMasterDTO[])(this.results[0])); } }
    }
    public partial class GetAPSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAPSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_im_sheet_master Result { get { this.RaiseExceptionIfNecessary(); return ((t_im_sheet_master)(this.results[0])); } }
        public System.Data.DataTable DetailList { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[1])); } }
    }
    public partial class GetAgencyClsListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAgencyClsListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetAgencyListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAgencyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetAllGiftInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAllGiftInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_gift_certificate Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_gift_certificate)(this.results[0])); } }
    }
    public partial class GetAllTendItemInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAllTendItemInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetAutoConvertMainItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAutoConvertMainItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetBranchListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBranchListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetCHOrderNewByWhereCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCHOrderNewByWhereCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetCHOrderNewDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCHOrderNewDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetCardIdByJsfIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCardIdByJsfIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetCertBaseInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCertBaseInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetCertBaseInfoLstCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCertBaseInfoLstCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetCertLimitGoodsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCertLimitGoodsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetCertUseBranchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCertUseBranchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetCertbagsInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCertbagsInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetCheckNoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCheckNoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetCostPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCostPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetDYSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDYSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_pm_sheet_master Result { get { this.RaiseExceptionIfNecessary(); return ((t_pm_sheet_master)(this.results[0])); } }
        public System.Data.DataTable DetailList { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[1])); } }
    }
    public partial class GetDYSheetListOfCJCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDYSheetListOfCJCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetDeliveryPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDeliveryPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetDrawInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDrawInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public partial class GetDriverListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDriverListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetEshop5VipBillFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetEshop5VipBillFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetEshop5VipBillFlowsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetEshop5VipBillFlowsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetFuncDiyKeysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFuncDiyKeysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetGiftInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGiftInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_gift_certificate Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_gift_certificate)(this.results[0])); } }
    }
    public partial class GetGiftInfoDataSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGiftInfoDataSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public partial class GetGiftInfoOtherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGiftInfoOtherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_gift_certificate Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_gift_certificate)(this.results[0])); } }
    }
    public partial class GetGiftNewOtherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGiftNewOtherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetGoodsByVipForWeightCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGoodsByVipForWeightCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetGrantInfoSoftV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGrantInfoSoftV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetGuideClsListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGuideClsListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetGuideInfoByNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGuideInfoByNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetGuideListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGuideListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetHistoryFlowNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetHistoryFlowNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetHistorySaleAmtAndSaleCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetHistorySaleAmtAndSaleCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetIntFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetIntFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class GetIshopVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetIshopVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetItemBarCodeInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemBarCodeInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetItemBarCodeInfoForWeightCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemBarCodeInfoForWeightCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetItemBarCodeInfoForWeightOfProductDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemBarCodeInfoForWeightOfProductDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetItemBarCodeInfoForWeightOfVildeDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemBarCodeInfoForWeightOfVildeDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetItemBarCodeInfoPWTCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemBarCodeInfoPWTCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetItemBarCodeInfoValidDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemBarCodeInfoValidDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetItemBarcodeStockQtyForWeightCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemBarcodeStockQtyForWeightCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetItemInfoByBasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemInfoByBasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetItemStockQtyForWeightCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemStockQtyForWeightCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetItemStockQueryByKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemStockQueryByKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetItemSupSaleWayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetItemSupSaleWayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetJCDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJCDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiCiPackageDetailByPackageNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiPackageDetailByPackageNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public partial class GetJiCiPackageListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiPackageListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiCiPackageRetOrderDetailBySheetNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiPackageRetOrderDetailBySheetNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public partial class GetJiCiPackageSheetListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiPackageSheetListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiCiPackageTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiPackageTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiCiPlanInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiPlanInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_vip_storedinfo Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_vip_storedinfo)(this.results[0])); } }
    }
    public partial class GetJiCiPlanListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiPlanListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiCiSheetListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiSheetListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiCiSheetListByBranchNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiSheetListByBranchNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiCiTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiCiYearDaySumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiCiYearDaySumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiciPackagePlanListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiciPackagePlanListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiciSheetList2JiCiConsumeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiciSheetList2JiCiConsumeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetJiciSheetQuickJiCiConsumeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetJiciSheetQuickJiCiConsumeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetLastVipPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetLastVipPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetLicenseVCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetLicenseVCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetListAllStatusVipCardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListAllStatusVipCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetListJCSaleFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListJCSaleFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetListJCSaleFlowNoNLimitBranchNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListJCSaleFlowNoNLimitBranchNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetListJCSaleFlowRdmNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListJCSaleFlowRdmNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetListPayFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListPayFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetListRetSaleFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListRetSaleFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetListSaleFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListSaleFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetListVipCardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListVipCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetListVipCardAloneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListVipCardAloneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetListVipCardForBranchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListVipCardForBranchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetListVipCardNotStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListVipCardNotStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetListVipCardOnlyMobileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListVipCardOnlyMobileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetListVipHealthInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetListVipHealthInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetMacAddrCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMacAddrCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetMailMsgInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMailMsgInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetMaxSaleflowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMaxSaleflowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetMemberUsedCertNumsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMemberUsedCertNumsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class GetMombabySpecInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMombabySpecInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_vip_info_spec_mombaby Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_vip_info_spec_mombaby)(this.results[0])); } }
    }
    public partial class GetNarratorListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetNarratorListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetNewCardSendCouponInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetNewCardSendCouponInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetOneVipComflagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetOneVipComflagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetOperatorApproveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetOperatorApproveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class GetOrderCustCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetOrderCustCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetOtherPosMacCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetOtherPosMacCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetPackageRatioListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPackageRatioListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPayCashCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPayCashCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public partial class GetPayFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPayFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPayMethodValidityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPayMethodValidityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetPdjSaleflowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPdjSaleflowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPosFileListsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosFileListsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public byte[] Result { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); } }
    }
    public partial class GetPosFuncKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosFuncKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPosFuncKeysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosFuncKeysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPosInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPosListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPosLuggageJTHByFlowNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosLuggageJTHByFlowNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPosPluKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosPluKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPosPluKeysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosPluKeysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPosSettingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosSettingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public byte[] Result { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); } }
    }
    public partial class GetPosSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public byte[] Result { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); } }
    }
    public partial class GetPosVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetPosVersionByFrameworkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPosVersionByFrameworkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPrintJCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPrintJCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPromotionPlanQueryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPromotionPlanQueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetProvinceListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetProvinceListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPurchaseCombineSta4ItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPurchaseCombineSta4ItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetPurchasePriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPurchasePriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetReceptionListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetReceptionListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetReceptionListByNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetReceptionListByNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetRechargeCertBagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRechargeCertBagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_vip_saveset Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_vip_saveset)(this.results[0])); } }
    }
    public partial class GetRechargeSentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRechargeSentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public partial class GetRechargeSentAccCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRechargeSentAccCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetRechargeSentAmtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRechargeSentAmtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetRechargeSentCntCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRechargeSentCntCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetRechargeSentOldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRechargeSentOldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public partial class GetRechargeSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRechargeSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_vip_saveset Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_vip_saveset)(this.results[0])); } }
    }
    public partial class GetRecordGuideByNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRecordGuideByNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetRecordSheetListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRecordSheetListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetRentProjectByFlowNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRentProjectByFlowNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetReturnPayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetReturnPayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetReturnSaleFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetReturnSaleFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetSaleFlowByAmountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleFlowByAmountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetSaleFlowByFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleFlowByFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSaleFlowByKZVipsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleFlowByKZVipsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSaleFlowByVipsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleFlowByVipsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSaleFlowGatherWebCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleFlowGatherWebCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetSaleReturnListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleReturnListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetSaleReturnedListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaleReturnedListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetSavAmtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSavAmtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSavFlowQueryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSavFlowQueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSaveSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSaveSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_vip_saveset Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_vip_saveset)(this.results[0])); } }
    }
    public partial class GetSavingGrantCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSavingGrantCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSealFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSealFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetServerProjectsListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetServerProjectsListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSheetListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSheetListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSingleAllVipCardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleAllVipCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSingleAllVipCardOnlyFaceIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleAllVipCardOnlyFaceIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetSingleAllVipCardOnlyMobileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleAllVipCardOnlyMobileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSingleAllVipCardOtherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleAllVipCardOtherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSingleVipAndGiftAndOldSaleFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleVipAndGiftAndOldSaleFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public partial class GetSingleVipCardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleVipCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSingleVipCardAllStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleVipCardAllStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSingleVipCardOtherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleVipCardOtherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSingleVipCardOtherAllStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleVipCardOtherAllStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSingleVipCardOtherAloneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSingleVipCardOtherAloneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetStockQueryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockQueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetStockQueryByKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockQueryByKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetStockQueryByKeyEBeautyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStockQueryByKeyEBeautyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetSysCardPwdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSysCardPwdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetSystemValueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSystemValueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetTaxTicketSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetTaxTicketSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public TaxTicketSetDTO Result { get { this.RaiseExceptionIfNecessary(); return ((TaxTicketSetDTO)(this.results[0])); } }
    }
    public partial class GetTendVipInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetTendVipInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetTendVipInfoListOfSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetTendVipInfoListOfSearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetThFlownoAccCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetThFlownoAccCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetToRetCHOrderByWhereCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetToRetCHOrderByWhereCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetUsedRechargeTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUsedRechargeTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipBillFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipBillFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipBillFlowsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipBillFlowsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipCardDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipCardDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_vip_info Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_vip_info)(this.results[0])); } }
    }
    public partial class GetVipCardForVipNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipCardForVipNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetVipCardInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipCardInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipCumalativeFullGiftGoodsDicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipCumalativeFullGiftGoodsDicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetVipCumalativeFullGiftGoodsInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipCumalativeFullGiftGoodsInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipCurConsumeAccCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipCurConsumeAccCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetVipGiftCertInfoForWeightCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipGiftCertInfoForWeightCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipGiftGoodsInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipGiftGoodsInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipGiftInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipGiftInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public partial class GetVipInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_rm_vip_info Result { get { this.RaiseExceptionIfNecessary(); return ((t_rm_vip_info)(this.results[0])); } }
    }
    public partial class GetVipJCQtySumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipJCQtySumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class GetVipMultiAccCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipMultiAccCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipMultiAccAmtInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipMultiAccAmtInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipPVpointCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipPVpointCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class GetVipPayPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipPayPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipSaleOfThreeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipSaleOfThreeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetVipTypeClsDiscountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipTypeClsDiscountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetWXShopIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetWXShopIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetWsPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetWsPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GetYJCGoodsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetYJCGoodsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GeteShop5TendVipInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GeteShop5TendVipInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class GeteShop5TendVipInfoListOfSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GeteShop5TendVipInfoListOfSearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class InCertbagFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InCertbagFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string err { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class InFillTendInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InFillTendInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class InTendVipPayFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InTendVipPayFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class InserGoodsFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InserGoodsFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class InserGoodsFlowForEshop5CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InserGoodsFlowForEshop5CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class InserGoodsFlowForWeightCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InserGoodsFlowForWeightCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class InserGoodsFlowWithMoneyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InserGoodsFlowWithMoneyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class InsertAgencyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertAgencyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class InsertGuideCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertGuideCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string guideNo { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class InsertGuideAgencyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertGuideAgencyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class InsertMombabySpecInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertMombabySpecInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string err { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class InsertRecordGuideCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertRecordGuideCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class InsertVipAccListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertVipAccListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsExistJsfIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsExistJsfIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsExistsDOSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsExistsDOSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsExistsDYSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsExistsDYSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsExistsDiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsExistsDiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsExistsJOSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsExistsJOSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsExistsPISheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsExistsPISheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsExistsSOSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsExistsSOSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsJCSheetNOCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsJCSheetNOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class IsJCSheetNORdmNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsJCSheetNORdmNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); } }
    }
    public partial class IsLimitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsLimitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class IsTheMembersEnjoyedABirthdayDiscountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsTheMembersEnjoyedABirthdayDiscountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class ItemConvertCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ItemConvertCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class JiCiConsumeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal JiCiConsumeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class JiCiPackageRetOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal JiCiPackageRetOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class JiCiRetOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal JiCiRetOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class KZFunCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal KZFunCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class LGQPayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal LGQPayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class LendReturnCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal LendReturnCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class LockRegisterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal LockRegisterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class LockRegisterV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal LockRegisterV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class NewCheckNewMailMsgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal NewCheckNewMailMsgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class OLScoreItembarcodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal OLScoreItembarcodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class OLScoreUpdateStockCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal OLScoreUpdateStockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class PageRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal PageRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class PaySendGWQAmtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal PaySendGWQAmtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class PosLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal PosLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class PostBackDataStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal PostBackDataStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class QueryOrderStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal QueryOrderStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string errMsg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
        public string errStatus { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
        public string Status { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[3])); } }
        public string refundStatus { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[4])); } }
    }
    public partial class SVPPayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SVPPayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SavCardAddAmtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
        public string mess { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SavCardAddAmtByParamCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtByParamCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SavCardAddAmtByRMBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtByRMBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SavCardAddAmtByRMB1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtByRMB1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SavCardAddAmtByRMB2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtByRMB2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SavCardAddAmtByRMBForWeightCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtByRMBForWeightCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SavCardAddAmtByRMBForWeightBySendCntCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtByRMBForWeightBySendCntCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SavCardAddAmtBySpecialCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtBySpecialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
        public string mess { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SavCardAddAmtSPayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtSPayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SavCardAddAmtSPayNewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardAddAmtSPayNewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SavCardPlusAmtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardPlusAmtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
        public string mess { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SavCardPlusAmt2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardPlusAmt2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
        public string mess { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SavCardPlusAmtBySpecialCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardPlusAmtBySpecialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
        public string mess { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SavCardPlusAmtNewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardPlusAmtNewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
        public string mess { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SavCardRerutnAddAmtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardRerutnAddAmtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
        public string mess { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SavCardRerutnAddAmtBySpecialCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavCardRerutnAddAmtBySpecialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
        public string mess { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SaveCRSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveCRSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SaveDiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveDiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SaveDoSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveDoSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SaveDySheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveDySheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SaveJOSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveJOSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SavePiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavePiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SavePosLuggageForWeightCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SavePosLuggageForWeightCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataTable Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataTable)(this.results[0])); } }
    }
    public partial class SaveRecordSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveRecordSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SaveRentProjectFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveRentProjectFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SaveSOSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveSOSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string message { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class SaveVASProjectFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveVASProjectFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class SendVipInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SendVipInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class SetCashierPwdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SetCashierPwdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class SetIntegralCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SetIntegralCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class StopRecordSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal StopRecordSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class TaxTicketCountByFlowNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal TaxTicketCountByFlowNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
        public string err { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class TaxTicketCreateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal TaxTicketCreateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string err { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class TaxTicketDestroyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal TaxTicketDestroyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string err { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class TaxTicketFirstOrDefaultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal TaxTicketFirstOrDefaultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RptTaxTicketMasterDTO Result { get { this.RaiseExceptionIfNecessary(); return ((RptTaxTicketMasterDTO)(this.results[0])); } }
    }
    public partial class TaxTicketUpdatePrintTimesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal TaxTicketUpdatePrintTimesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string err { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class UpAPSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpAPSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class UpDYSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpDYSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class UpFillTendInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpFillTendInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UpJiCiApprovedSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpJiCiApprovedSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class UpJiCiSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpJiCiSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class UpdateCHOrderNewStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateCHOrderNewStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UpdateCardStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateCardStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class UpdateComFlagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateComFlagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UpdateJiCiPackageSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateJiCiPackageSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class UpdateMombabySpecInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateMombabySpecInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string err { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    public partial class UpdateOrderStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateOrderStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public string errMsg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
        public string errStatus { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
    }
    public partial class UpdatePdjSaleflowFlagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdatePdjSaleflowFlagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UpdatePosMacCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdatePosMacCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UpdatePosMacByEvmetorWebCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdatePosMacByEvmetorWebCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UpdateRecordSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateRecordSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UpdateRetApplyStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateRetApplyStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UpdateSendVipInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateSendVipInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class UpdateVipChangeAmtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateVipChangeAmtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public double before_amt { get { this.RaiseExceptionIfNecessary(); return ((double)(this.results[1])); } }
    }
    public partial class UploadPosFuncDiyKeysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadPosFuncDiyKeysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UploadPosFuncKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadPosFuncKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UploadPosFuncKeysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadPosFuncKeysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UploadPosPluKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadPosPluKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UploadPosPluKeysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadPosPluKeysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UploadPosSettingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadPosSettingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UploadPosSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadPosSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UploadVipBirthdayPlanFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadVipBirthdayPlanFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class ValidateJiCiConsumeLimitUseTimesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ValidateJiCiConsumeLimitUseTimesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class VipBranchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal VipBranchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class VipaccRebyOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal VipaccRebyOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
        public bool retAll { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    public partial class VipaccRebyRateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal VipaccRebyRateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public decimal Result { get { this.RaiseExceptionIfNecessary(); return ((decimal)(this.results[0])); } }
    }
    public partial class getZJMCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getZJMCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class isJiCiPlanExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal isJiCiPlanExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
}
