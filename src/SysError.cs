namespace BRARORIA.DBModule
{
    /// <summary>
    /// 系统错误日志实体
    /// </summary>
    public class SysError : BaseEntity
    {
        /// <summary>
        /// 堆栈信息
        /// </summary>
        [lite.Column]
        public string StackTrace { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        [lite.Column]
        public string Message { get; set; }
        /// <summary>
        /// 错误源
        /// </summary>
        [lite.Column]
        public string Source { get; set; }
        /// <summary>
        /// 错误方法
        /// </summary>
        [lite.Column]
        public string Method { get; set; }
        /// <summary>
        /// 错误等级
        /// </summary>
        [lite.Column]
        public string ErrorLevel { get; set; }

    }
}
