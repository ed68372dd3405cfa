using System.Collections.Generic;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
 /// <summary>
 /// Posting customers. Every call is passed directly to t_rm_gzcustomer_dal.
 /// </summary>
 public   class t_rm_gzcustomer_bll
    {
     private t_rm_gzcustomer_dal dal = new t_rm_gzcustomer_dal();

     /// <summary>
     /// 判断是否已存在该编号过账的顾客-
     /// </summary>
     /// <param name="temp_cust_no">顾客编号</param>
     /// <returns></returns>
     public bool Exists( string temp_cust_no)
     {
         return dal.Exists(temp_cust_no);
     }

     /// <summary>
     /// 增加一条数据-
     /// </summary>
     /// 
     public bool Add(EVMETOR.ISHOP4.MODEL.t_rm_gzcustomer_model model)
     {
         return dal.Add(model);
     }

     /// <summary>
     /// 更新一条数据-
     /// </summary>
     public bool Update(EVMETOR.ISHOP4.MODEL.t_rm_gzcustomer_model model)
     {
         return dal.Update(model);
     }
     /// <summary>
     /// 删除顾客
     /// </summary>
     /// <param name="temp_cust_no">顾客编号</param>
     /// <returns></returns>
     public bool Delete(string temp_cust_no)
     {

         return dal.Delete(temp_cust_no);
     }
     /// <summary>
     /// 批量删除顾客
     /// </summary>
     /// <param name="temp_cust_nolist">顾客编号列表</param>
     /// <returns></returns>
     public bool DeleteList(string temp_cust_nolist)
     {

         return dal.DeleteList(temp_cust_nolist);
     }

     /// <summary>
     /// 获取顾客表头信息
     /// </summary>
     /// <param name="pageModel">分页对象</param>
     /// <param name="conditions">查询条件</param>
     /// <returns></returns>
     public EVMETOR.ISHOP4.MODEL.PagingBase GZCustomer(EVMETOR.ISHOP4.MODEL.PagingBase pageModel, Dictionary<string, string> conditions)
     {
         return dal.GZCustomer(pageModel, conditions);
     }
     /// <summary>
     /// 获取顾客表头信息
     /// </summary>
     /// <param name="cust_no">顾客编号</param>
     /// <returns></returns>
     public System.Data.DataTable GZCustomerByID(string cust_no)
     {
         return dal.GZCustomerByID(cust_no);
     }
    }
}
