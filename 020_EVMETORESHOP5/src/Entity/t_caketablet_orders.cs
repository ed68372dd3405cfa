/*
 * SqlSugar entity for one order row holding customer contact fields, status, amount and operator
 * names, keyed by a database-generated id.
 */
using System;
using SqlSugar;

namespace EVMETOR.ESHOP5.Entity
{
   public class t_caketablet_orders
    {
       /// <summary>
       /// Marked as an identity primary key, so the database assigns this value on insert.
       /// </summary>
       [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
       public Nullable<long> Id { get; set; }
       public string card_no { get; set; }
       public string vip_name { get; set; }
       public string card_id { get; set; }
       public string vip_tel { get; set; }
       public string mobile { get; set; }
       public string vip_add { get; set; }
       public string com_no { get; set; }
       public string memo { get; set; }
       public Nullable<System.DateTime> out_date { get; set; }
       public Nullable<int> status { get; set; }
       public decimal amount { get; set; }
       public string order_no { get; set; }
       public string branch_no { get; set; }
       public string oper { get; set; }
       public string nav_oper { get; set; }
       /// <summary>
       /// Unlike out_date this is not nullable, so an unset value is DateTime.MinValue rather than
       /// null.
       /// </summary>
       public System.DateTime created { get; set; }
   }

}
