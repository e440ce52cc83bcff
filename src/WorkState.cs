namespace BRARORIA.DBModule
{
    /// <summary>
    /// 实体工作状态
    /// </summary>
    public enum WorkState
    {
        /// <summary>
        /// 新增记录
        /// </summary>
        New = 0, 
        
        /// <summary>
        /// 编辑状态
        /// </summary>
        Edit = 1,
        
        /// <summary>
        /// 删除状态
        /// </summary>
        Delelte = 2
    }
}
