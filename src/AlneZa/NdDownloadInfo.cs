namespace AlneZa
{
    /// <summary>
    /// 在线阅读条目信息
    /// </summary>
    public class NdDownloadInfo
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
    }
}
