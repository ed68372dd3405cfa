namespace EVMETOR.MODEL {
    /// <summary>
    /// The members are numbered from 1, so 0 is not a named value.
    /// </summary>
    public enum EnumBarcodeType {
        /// <summary>
        /// 商品编码+价格
        /// </summary>
        ItemNOAndAmt = 1,
        /// <summary>
        /// ItemNOAndQty
        /// </summary>
        ItemNOAndQty,
        /// <summary>
        /// This member is implicitly 3.
        /// </summary>
        ItemNOAndAmtQty,
        OneOfBarcode,
        SuitQty,
        PI,
        /// <summary>
        /// 饭票条码
        /// </summary>
        QUANBARCODE
    }
}
