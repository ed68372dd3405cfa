namespace EVMETOR.ESHOP5.PublicComponent
{
    /// <summary>
    /// Licence stand-in: the licence features (增值功能) are granted by the licence service, which
    /// cannot be had here, so every feature is refused and this site is not the vendor's demo site.
    /// </summary>
    public class AccessAuthorization
    {
        public bool IsAccessible()
        {
            return false;
        }

        public bool IsAccessible(string funcId)
        {
            return false;
        }

        public bool IsWebSiteFromEvmetorDemo()
        {
            return false;
        }
    }
}
