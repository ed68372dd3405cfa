namespace EVMETOR.DownLoad.WebServicePosInfo {
    // Data types that the PosService signatures and XmlInclude lists name and no file declares.
    // The download program sends and reads none of their members.
    public class t_pm_sheet_master {
    }
    
    public class t_rm_tend_vip_conver_master {
    }
    
    public class PIDetailDTO : BaseSheetDetailDTO {
    }
    
    public class t_rm_payin_master : BaseSheetMaster {
    }
    
    public class t_rm_payin_detail : BaseSheetDetail {
    }
}
