namespace EVMETOR.DownLoad.UI
{
    /// <summary>
    /// 圆角的位置
    /// </summary>
    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>
    /// 边框的位置
    /// </summary>
    public enum DrawBorderStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        LeftRight,
        TopBottom
    }
}
