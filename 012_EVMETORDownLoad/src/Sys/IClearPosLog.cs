namespace EVMETOR.DownLoad.Sys
{
    /// <summary>
    /// 清除POS历史日志
    /// </summary>
    public interface IClearPosLog
    {
        bool IsClearIng { get; }

        bool OnClearPosLog(int persisDay = 90);

        bool OnClearPosLog(string domianPath, string searchPattern, int persisDay = 90, bool searchAll = false);

        void ClearPosLogThread();
    }
}
