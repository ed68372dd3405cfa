/*
 * Serves dish images from the DishImages folder under the application base directory and keeps
 * them refreshed. Get confines each request to the merchant's folder and asks DishDataAccess to
 * fetch a picture when the file is missing or empty. It then hands the path to StaticFileCore. The
 * Pictrue routes and PicturesRefresh call the same save or remove methods directly and answer "1"
 * or "0".
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using EVMETOR.Food.Mobile.Middleware;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess;

namespace EVMETOR.Food.Mobile.Service.Controller
{
    public class DishImagesController : ApiController
    {
        /// <summary>
        /// 通知客户端图片已经变化，重新下载
        /// </summary>
        [HttpGet]
        [Route("Pictrue/Modified/{merchantId}/{dishNo}")]
        public string PictrueModified(string merchantId, string dishNo)
        {
            // Only the merchant number and the request are set on the context; the shop, table and
            // client ids stay unset.
            DishDataAccess dataReader = new DishDataAccess(new ContextModel() { MerchantNo = merchantId, Request = Request });
            var res = dataReader.SaveMerchantPicture(dishNo);
            if (!res)
                return "0";
            return "1";
        }

        [HttpGet]
        [Route("Pictrue/Remove/{merchantId}/{dishNo}")]
        public string PictrueRemove(string merchantId, string dishNo)
        {
            DishDataAccess dataReader = new DishDataAccess(new ContextModel() { MerchantNo = merchantId, Request = Request });
            var res = dataReader.RemoveMerchantPicture(dishNo);
            if (!res)
                return "0";
            return "1";
        }

        [HttpGet]
        [Route("DishImages/{merchantNo}/{*path}")]
        public HttpResponseMessage Get(string merchantNo, string path)
        {
            string itemPath = string.Format("DishImages/{0}/{1}", merchantNo, path);
            // Both paths are made absolute so that ".." segments are resolved before the prefix
            // checks below; a path of ../other/a.jpg ends outside the merchant folder and gets
            // 404.
            string filePath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, itemPath));
            string imagesRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DishImages"));
            string merchantRoot = Path.GetFullPath(Path.Combine(imagesRoot, merchantNo ?? string.Empty));
            if (!IsUnder(merchantRoot, imagesRoot) || !IsUnder(filePath, merchantRoot))
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            FileInfo fileInfo = new FileInfo(filePath);
            if (!fileInfo.Exists || fileInfo.Length == 0)
            {
                // The dish number is the file name with its size suffix removed: D001x50.jpg gives
                // D001, and a name without either suffix is passed whole.
                var itemInfo = fileInfo.Name.Split(new string[] { "x50.jpg", "x256.jpg" }, StringSplitOptions.RemoveEmptyEntries);
                if (itemInfo.Length > 0)
                {
                    string dishNo = itemInfo[0];
                    DishDataAccess dataReader = new DishDataAccess(new ContextModel() { MerchantNo = merchantNo, Request = Request });
                    dataReader.SaveMerchantPicture(dishNo);
                }
            }
            // The file is handed on whether or not the fetch above succeeded.
            return StaticFileCore.Instance.Get(Request, filePath, false);
        }

        private static bool IsUnder(string fullPath, string root)
        {
            // A separator is appended so that a root of DishImages/12 does not match
            // DishImages/123. The root itself also fails the test, so a null merchant number,
            // which resolves to the images root, is rejected.
            string prefix = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 更新菜品图片缓存
        /// </summary>
        /// <param name="MerchantNo"></param>
        /// <param name="ShopNo"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("Pictrue/PicturesRefresh/{MerchantNo}/{ShopNo}")]
        public string PicturesRefresh(string MerchantNo, string ShopNo)
        {
            try
            {
                DishDataAccess dataReader = new DishDataAccess(new ContextModel() { MerchantNo = MerchantNo, ShopNo = ShopNo, Request = Request });
                var list = dataReader.GetMerchantDishList();
                // Only dishes with a picture are refreshed, and each result of PictrueModified is
                // ignored; only an exception makes the reply "0".
                foreach (var item in list.Where(p => p.Pic != null))
                {
                    PictrueModified(MerchantNo, item.ID);
                }
                return "1";
            }
            catch
            {
                return "0";
            }
        }

    }
}
