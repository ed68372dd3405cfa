/*
 * Maps message ids to display text. Only "#0025" has a text, and any other id comes back
 * unchanged.
 */
namespace PubPromotionFunc.Commen
{
    public static class Language
    {
        public static string GetString(string txtId)
        {
            string result = txtId;
            switch (txtId)
            {
                case "#0025":
                    result = "读取商品信息失败!";
                    break;
                default:
                    result = txtId;
                    break;
            }
            return result;
        }
    }
}
