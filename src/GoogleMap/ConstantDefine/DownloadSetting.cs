namespace GoogleMap.ConstantDefine
{
    /// <summary>
    /// Download settings kept in memory while the program runs.
    /// </summary>
    public static class DownloadSetting
    {
        public static class SetForm
        {
            /// <summary>
            /// Last location stored by the space scan dialog, in decimal degrees.
            /// </summary>
            public static class ScanLocation
            {
                public static double Lat { get; set; }
                public static double Lng { get; set; }
            }
        }
    }
}
