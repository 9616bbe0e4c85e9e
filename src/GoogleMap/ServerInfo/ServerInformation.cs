namespace GoogleMap.ServerInfo
{
    /// <summary>
    /// 获取服务器动态IP地址
    /// </summary>
    public class ServerInformation
{
        //webservice调用类
        GoogleMap.WebInfo.Service _ws = new GoogleMap.WebInfo.Service();

        /// <summary>
        /// 从服务器获取下载影像地址
        /// </summary>
        /// <param name="ServerID"></param>
        /// <returns></returns>
        public string ImageAddress(int ServerID)
        {
            try
            {
                // Any failure of the web service call is swallowed and reported as an empty string.
                object obj = _ws.AdressImage(ServerID);
                // A null reply and a failed call both give "", so callers cannot tell them apart
                // and must check for empty before use.
                if (obj == null) { return ""; }
                return obj.ToString();
            }
            catch { return ""; }
        }
        /// <summary>
        /// 从服务器获取下载矢量地址
        /// </summary>
        /// <returns></returns>
        public string ImageMapAddress()
        {
            try
            {
                // Same contract as ImageAddress: "" on null or on any exception.
                object obj = _ws.AdressImageMap();
                if (obj == null) { return ""; }
                return obj.ToString();
            }
            catch { return ""; }
        }
        /// <summary>
        /// 从服务器获取下载影像图中的路网地址
        /// </summary>
        /// <returns></returns>
        public string ImageReliefMapAddress()
        {
            try
            {
                // Road network address for imagery; "" means unavailable.
                object obj = _ws.AdressImageReliefMap();
                if (obj == null) { return ""; }
                return obj.ToString();
            }
            catch { return ""; }
        }
        /// <summary>
        /// 上传文件的地址
        /// </summary>
        /// <returns></returns>
        public string PageAddress()
        {
            try
            {
                // Upload address; an empty result means no upload target.
                object obj = _ws.AdressPage();
                if (obj == null) { return ""; }
                return obj.ToString();
            }
            catch { return ""; }
        }
    }
}
