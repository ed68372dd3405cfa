/*
 * Serves screen-display settings. One endpoint stores an uploaded image under the site's Photo/Bsp
 * folder. The others turn the JSON body into a dictionary with BakCommonController.CreateDic and
 * pass it to BspAppService, together with the current operator, branch and trade type from the
 * base controller. Each endpoint catches exceptions and reports them as State false, with the
 * exception message in Msg. GetRootURI supplies the site's base address, which GetScreenConfig
 * returns next to the stored configuration.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ALBELIX.Application.Bas;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace EVMETOR.ALBELIX.WebApi.Bas
{
    public class BspController : BaseController
    {
        /// <summary>
        /// Every endpoint here uses this instance; the one given to the base constructor is a
        /// separate object.
        /// </summary>
        BspAppService bspAppService = new BspAppService();

        public BspController() : base(new BspAppService())
        {
        }
        /// <summary>
        /// 上传屏显图片
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IResult UploadAdvPic()
        {
            HttpRequest requestFile = HttpContext.Current.Request;
            IResult result = new IResult();

            try
            {
                // Only the first posted file is used. A request with no files returns State false
                // and no message.
                if (requestFile.Files.Count > 0)
                {
                    //上传文件夹配置
                    string path = HttpContext.Current.Server.MapPath("~/Photo/Bsp");
                    // Creates the target folder on the first upload so that SaveAs has a place to
                    // write.
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    // A fresh GUID names the stored file, so two uploads with the same original
                    // name do not overwrite each other. The lowercased original extension is kept.
                    string picName = Guid.NewGuid().ToString();
                    HttpPostedFile files = requestFile.Files[0];
                    string extension = System.IO.Path.GetExtension(files.FileName).ToLower();
                    // The file type is judged only from the extension: a dummy name with that
                    // extension is looked up in MimeMapping, and anything that does not map to an
                    // image/ type is refused. For example, "Logo.PNG" gives ".png", "file.png"
                    // maps to image/png, and the file is accepted; "notes" has no extension and is
                    // refused.
                    if (string.IsNullOrEmpty(extension) || !MimeMapping.GetMimeMapping("file" + extension).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                    {
                        result.State = false;
                        result.Msg = "仅支持上传图片文件";
                        return result;
                    }
                    // The same site-relative URL is returned to the client and mapped to a
                    // physical path for saving, so both point at one file, e.g.
                    // /Photo/Bsp/<guid>.png.
                    string url = "/Photo/Bsp/" + picName + extension;
                    string savePath = HttpContext.Current.Server.MapPath("~" + url);

                    files.SaveAs(savePath);
                    result.State = true;
                    result.Msg = "上传成功";
                    result.Data = new { Url = url, name = picName + extension };
                }
                else
                {
                    result.State = false;
                }
            }
            catch (Exception ex)
            {
                result.State = false;
                result.Msg = ex.Message;
            }
            return result;
        }


        /// <summary>
        /// 加载屏显商品列表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetScreenGoods([FromBody] JObject data)
        {
            IResult result = new IResult();
            try
            {
                var requestDic = BakCommonController.CreateDic(data);
                // The service's result is returned unchanged.
                result = bspAppService.GetScreenGoods(requestDic, CurrentOperId, CurrentBranchNo, CurrentBranchTradeType);
                return result;
            }
            catch (Exception ex)
            {
                result.State = false;
                result.Msg = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// 读取指定机型的机身配置信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetScreenConfig([FromBody] JObject data)
        {
            IResult result = new IResult();
            try
            {
                var requestDic = BakCommonController.CreateDic(data);
                // The base address is worked out here and returned in Data next to configEntity.
                string urlRootURI = GetRootURI();
                var configEntity = bspAppService.GetScreenConfig(requestDic, CurrentOperId, CurrentBranchNo, CurrentBranchTradeType);
                result.Data = new { configEntity = configEntity, urlRootURI = urlRootURI };
                return result;
            }
            catch (Exception ex)
            {
                result.State = false;
                result.Msg = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// 保存当前屏显机型的机身配置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult SaveScreenConfig([FromBody] JObject data)
        {
            IResult result = new IResult();
            try
            {
                var requestDic = BakCommonController.CreateDic(data);
                return bspAppService.SaveScreenConfig(requestDic, CurrentOperId, CurrentBranchNo, CurrentBranchTradeType);
            }
            catch (Exception ex)
            {
                result.State = false;
                result.Msg = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// 保存当前屏显机型的商品信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult UpdateScreenGoods([FromBody] JObject data)
        {
            IResult result = new IResult();
            try
            {
                var requestDic = BakCommonController.CreateDic(data);
                return bspAppService.UpdateScreenGoods(requestDic, CurrentOperId, CurrentBranchNo, CurrentBranchTradeType);
            }
            catch (Exception ex)
            {
                result.State = false;
                result.Msg = ex.Message;
                return result;
            }
        }

        [HttpPost]
        public IResult DeleteScreenGoods([FromBody] JObject data)
        {
            IResult result = new IResult();
            try
            {
                // bsp_id must be present and non-empty. A null body is also caught here, before
                // the dictionary is built or the service is called.
                if (data == null || data["bsp_id"] == null || string.IsNullOrEmpty(data["bsp_id"].ToObject<string>()))
                {
                    result.State = false;
                    result.Msg = "参数缺失：bsp_id";
                    return result;
                }
                var requestDic = BakCommonController.CreateDic(data);
                // This service call takes the branch number before the operator id, then names and
                // stock fields, in a different order from the other calls in this controller.
                return bspAppService.DeleteScreenGoods(requestDic,CurrentBranchNo,CurrentOperId,CurrentBranchName,CurrentOperName,CurrentStockNo,CurrentStockName);
            }
            catch (Exception ex)
            {
                result.State = false;
                result.Msg = ex.Message;
                return result;
            }
        }



        /// <summary>
        /// 取URL的根路径
        /// </summary>
        /// <returns></returns>
        public string GetRootURI()
        {
            // When there is no current HttpContext, the result stays an empty string.
            string path = "";
            HttpContext context = HttpContext.Current;
            if (context != null)
            {
                HttpRequest request = context.Request;
                string serverVal = request.Url.GetLeftPart(UriPartial.Authority);
                if (request.ApplicationPath == null || request.ApplicationPath == "/")
                    path = serverVal;//直接安装在   Web站点   下
                else
                    path = serverVal + request.ApplicationPath;//安装在更目录下
            }
            return path;
        }
    }
}
