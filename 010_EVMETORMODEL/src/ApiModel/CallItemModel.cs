/*
 * Carries one record as plain settable properties: a long Id, strings such as order_no, branch_no
 * and card_id, an integer status and an updated timestamp, with no logic or validation.
 */
using System;

namespace EVMETOR.MODEL.ApiModel
{
    public class CallItemModel
    {
        public long Id { get; set; }
        public string order_no { get; set; }
        public string branch_no { get; set; }
        public string source { get; set; }
        public string show_no { get; set; }
        public string oper { get; set; }
        public int status { get; set; }
        public string memo { get; set; }
        public DateTime updated { get; set; }
        public string card_id { get; set; }
    }
}
