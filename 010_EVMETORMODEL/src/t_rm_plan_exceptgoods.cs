/*
 * Pairs a Plan_no with an Item_no; both strings start null.
 */
using System;

namespace EVMETOR.MODEL
{
    [Serializable]
    public class t_rm_plan_exceptgoods
    {
        public string Plan_no { get; set; }
        public string Item_no { get; set; }
    }
}
