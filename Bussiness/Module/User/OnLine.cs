namespace Bussiness.Module.User
{
    /// <summary>
    /// 在线处理类
    /// </summary>
    public class OnLine
    {
    }
}
