/*
 * A download state whose operation ignores every argument and always returns an empty string.
 */
using System.Windows.Forms;

namespace GoogleMap.DownloadManage
{
    public class NotImageState : DownloadState
    {
        public override string PerformOperation(string DownLoadTaskName, double DownLoadListIndex, double DownLoadListCount, string ImageNumberStr)
        {
            return "";
        }
    }
}
