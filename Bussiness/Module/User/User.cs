namespace Bussiness.Module.User
{
    /// <summary>
    /// 用户类
    /// </summary>
    public class User
    {
    }
}
