namespace Bussiness.Module.Duty
{
    /// <summary>
    ///  月统计表
    /// </summary>
    public class dutDeptMonth : Public.Public
    {
    }
}
