namespace GoogleMap.DownloadManage
{
    /// <summary>
    /// A download state; each state gives its own progress text.
    /// </summary>
    public abstract class DownloadState
    {
        public abstract string PerformOperation(string DownLoadTaskName, double DownLoadListIndex, double DownLoadListCount, string ImageNumberStr);
    }
}
