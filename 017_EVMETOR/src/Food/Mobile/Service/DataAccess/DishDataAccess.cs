/*
 * Gives dish queries to callers, caches dish prices per merchant and shop, and keeps dish picture
 * files on disk. The query methods hand each call to whichever implementation the base class's
 * GetDataAccess returns; the MST and NORVANIX versions each get a reference to this object. Cache
 * keys join the merchant number, the shop number and one of the suffix constants, and
 * ClearDishCache drops them by merchant prefix and suffix. The picture methods write or delete two
 * JPEG files per dish under DishImages/<merchant> in the application base directory. Every path
 * goes through GetPathInside, which rejects paths that resolve outside that folder.
 */
namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using EVMETOR.Core.Data.Flying;
    using EVMETOR.Core.Utils;
    using EVMETOR.ESHOP5.Common;
    using EVMETOR.Food.Mobile.Service.DataAccess.IDataAccess;
    using EVMETOR.Food.Mobile.Middleware.Entities;
    using EVMETOR.Food.Mobile.Middleware.Models;

    /// <summary>
    /// Dish data access; the MST and NORVANIX implementations are each created on first use and kept for
    /// this instance.
    /// </summary>
    public class DishDataAccess : BaseDataAccess<BaseDishDataAccess>
    {
        /// <summary>
        /// Suffixes for cache keys. GetDishPriceCache builds keys as "{merchant}_{shop}_{suffix}",
        /// so merchant "M1" and shop "S2" give "M1_S2_dish_price_key".
        /// </summary>
        public const string DISH_PRICE_CACHE_KEY = "dish_price_key";
        public const string DISH_CACHE_KEY = "dish_key";
        public const string DISH_SUIT_CACHE_KEY = "dish_suit_key";
        public const string DISH_SPRICE_CACHE_KEY = "dish_sprice_key";
        public const string DISH_PROMOTION_CACHE_KEY = "dish_promotion_key";
        public const string PROMOTIONS_CACHE_KEY = "promotion_key";

        protected override BaseDishDataAccess MSTDataAccess
        {
            get
            {
                if (_MSTDataAccess == null)
                {
                    // Passing this lets the implementation reach this object's context and
                    // database info.
                    _MSTDataAccess = new MST_DishDataAccess(this);
                }
                return _MSTDataAccess;
            }
        }

        protected override BaseDishDataAccess NORVANIXDataAccess
        {
            get
            {
                if (_NORVANIXDataAccess == null)
                {
                    _NORVANIXDataAccess = new NORVANIX_DishDataAccess(this);
                }
                return _NORVANIXDataAccess;
            }
        }

        public DishDataAccess(ContextModel context)
            : base(context)
        {
        }

        public List<DishSuitItemModel> GetSuitInfo(string suitNo)
        {
            return GetDataAccess().GetSuitInfo(suitNo);
        }

        public Dictionary<string, List<SpecialPriceModel>> GetSpecailPrice()
        {
            return GetDataAccess().GetSpecailPrice();
        }

        public Dictionary<string, List<DishPromotionModel>> GetDishPromotions()
        {
            return GetDataAccess().GetDishPromotions();
        }

        public PromotionModel GetPromotion()
        {
            return GetDataAccess().GetPromotion();
        }

        /// <summary>
        /// GetDishPriceCache also calls this when the price cache is empty and reads the cache
        /// straight afterwards, so it depends on this call filling that entry.
        /// </summary>
        public List<PageDishModel> GetMerchantDishList()
        {
            return GetDataAccess().GetMerchantDishList();
        }

        public Dictionary<string, PageDishModel> GetDishPriceCache()
        {
            string key = string.Format("{0}_{1}_{2}", _context.MerchantNo, _context.ShopNo, DISH_PRICE_CACHE_KEY);
            Dictionary<string, PageDishModel> pageDishListBuffer = DatabaseInfoMgr.Manager.GetCache<Dictionary<string, PageDishModel>>(key);
            // On a cache miss the dish list is loaded once and the cache is read again; if the
            // entry is still absent the method returns null, so callers must handle null.
            if (pageDishListBuffer == null)
            {
                GetMerchantDishList();
                pageDishListBuffer = DatabaseInfoMgr.Manager.GetCache<Dictionary<string, PageDishModel>>(key);
            }
            if (pageDishListBuffer != null)
                return pageDishListBuffer;
            return null;
        }

        public void ClearDishCache()
        {
            // The prefix holds only the merchant number and no shop number. Each prefix and suffix
            // pair therefore describes keys for any shop of this merchant: "M1_" with
            // "_dish_price_key" fits "M1_S2_dish_price_key" as well as "M1_S3_dish_price_key".
            string prefix = string.Format("{0}_", _context.MerchantNo);
            string suffix = string.Format("_{0}", DISH_CACHE_KEY);
            DatabaseInfoMgr.Manager.RemoveCache(prefix, suffix);
            suffix = string.Format("_{0}", DISH_PRICE_CACHE_KEY);
            DatabaseInfoMgr.Manager.RemoveCache(prefix, suffix);
            suffix = string.Format("_{0}", DISH_SUIT_CACHE_KEY);
            DatabaseInfoMgr.Manager.RemoveCache(prefix, suffix);
            suffix = string.Format("_{0}", DISH_SPRICE_CACHE_KEY);
            DatabaseInfoMgr.Manager.RemoveCache(prefix, suffix);
            suffix = string.Format("_{0}", DISH_PROMOTION_CACHE_KEY);
            DatabaseInfoMgr.Manager.RemoveCache(prefix, suffix);
            suffix = string.Format("_{0}", PROMOTIONS_CACHE_KEY);
            DatabaseInfoMgr.Manager.RemoveCache(prefix, suffix);
        }

        /// <summary>
        /// 把图片保存成文件
        /// </summary>
        /// <param name="dishNo"></param>
        /// <returns></returns>
        public bool SaveMerchantPicture(string dishNo)
        {
            // Count and FirstOrDefault each run against the database, so the picture row is looked
            // up twice.
            IQuery<DishPicture> query = _dbInfo.Context(_context.Request).Query<DishPicture>().Where(a => a.Dishno == dishNo);
            if (query.Count() > 0)
            {
                DishPicture model = query.FirstOrDefault();
                // A dish with no picture, or an empty one, returns false without touching the
                // disk.
                if (model.Picture != null && model.Picture.Length > 0)
                {
                    try
                    {
                        string dir = AppDomain.CurrentDomain.BaseDirectory;
                        // If the merchant number resolves outside DishImages, GetPathInside throws
                        // inside this try, so the error is logged and the method returns false.
                        string merchantImageDir = GetPathInside(Path.Combine(dir, "DishImages"), Path.Combine(dir, "DishImages", _context.MerchantNo));
                        if (!Directory.Exists(merchantImageDir))
                        {
                            Directory.CreateDirectory(merchantImageDir);
                        }
                        // The bytes are decoded once for each output size, and each image is
                        // disposed before the next one is made.
                        using (Image imageOld = Image.FromStream(new MemoryStream(model.Picture)))
                        {
                            // {1} is the merchant and {0} is the dish, so dish "D7" of merchant
                            // "M1" gives "DishImages/M1/D7x256.jpg".
                            string imageName256 = string.Format("DishImages/{1}/{0}x256.jpg", dishNo, _context.MerchantNo);
                            string fileName256 = GetPathInside(merchantImageDir, Path.Combine(dir, imageName256));
                            // The image is shrunk only when both sides exceed 256. A 400x200
                            // picture fails the height test and is saved at its own size.
                            // FileMode.Create overwrites any earlier file.
                            if (imageOld.Width > 256 && imageOld.Height > 256)
                            {
                                using (Image newImage = ImageHelper.ZoomAuto(imageOld, 256, 256, "", ""))
                                {
                                    using (FileStream fs = new FileStream(fileName256, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                                    {
                                        newImage.Save(fs, ImageFormat.Jpeg);
                                    }
                                }
                            }
                            else
                            {
                                using (FileStream fs = new FileStream(fileName256, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                                {
                                    imageOld.Save(fs, ImageFormat.Jpeg);
                                }
                            }
                        }
                        using (Image imageOld = Image.FromStream(new MemoryStream(model.Picture)))
                        {
                            string middleImageName = string.Format("DishImages/{1}/{0}x50.jpg", dishNo, _context.MerchantNo);
                            string middleFileName = GetPathInside(merchantImageDir, Path.Combine(dir, middleImageName));
                            // The "x50" file uses a 150-pixel limit: 160x160 goes through
                            // ZoomAuto, while 150x300 is saved as it is.
                            if (imageOld.Width > 150 && imageOld.Height > 150)
                            {
                                using (Image newImage = ImageHelper.ZoomAuto(imageOld, 150, 150, "", ""))
                                {
                                    using (FileStream fs = new FileStream(middleFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                                    {
                                        newImage.Save(fs, ImageFormat.Jpeg);
                                    }
                                }
                            }
                            else
                            {
                                using (FileStream fs = new FileStream(middleFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                                {
                                    imageOld.Save(fs, ImageFormat.Jpeg);
                                }
                            }
                        }
                        // True only once both files are written. If the second write throws, the
                        // 256 file stays on disk and the method returns false.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(string.Format("菜品图片保存失败,菜品编号{0}:{1}", dishNo, ex.Message));
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 删除菜品图片
        /// </summary>
        /// <param name="dishNo"></param>
        /// <returns></returns>
        public bool RemoveMerchantPicture(string dishNo)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The path check and directory creation sit outside the try, so their exceptions reach
            // the caller instead of returning false.
            string merchantImageDir = GetPathInside(Path.Combine(dir, "DishImages"), Path.Combine(dir, "DishImages", _context.MerchantNo));
            if (!Directory.Exists(merchantImageDir))
            {
                Directory.CreateDirectory(merchantImageDir);
            }
            try
            {
                string middleImageName = string.Format("DishImages/{1}/{0}x50.jpg", dishNo, _context.MerchantNo);
                string middleFileName = GetPathInside(merchantImageDir, Path.Combine(dir, middleImageName));
                // Missing files are skipped, so the method returns true even when neither file
                // existed.
                if (File.Exists(middleFileName))
                {
                    File.Delete(middleFileName);
                }
                string imageName256 = string.Format("DishImages/{1}/{0}x256.jpg", dishNo, _context.MerchantNo);
                string fileName256 = GetPathInside(merchantImageDir, Path.Combine(dir, imageName256));
                if (File.Exists(fileName256))
                {
                    File.Delete(fileName256);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("删除菜品{0}图片失败:{1}", dishNo, ex.Message));
                return false;
            }
        }

        private static string GetPathInside(string baseDir, string path)
        {
            // Both sides are made absolute and given a trailing separator before the prefix test.
            // Without that, root ".../DishImages/M1" would accept ".../DishImages/M10/D7x50.jpg".
            // With it, a path equal to the base folder itself still passes. The comparison ignores
            // case.
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            if (!(fullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("图片路径不在图片目录内: " + path);
            return fullPath;
        }
    }
}
