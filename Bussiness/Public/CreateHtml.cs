namespace Bussiness.Public
{
    /// <summary>
    /// 静态页生成(ShowHtml 持有,其方法自行生成页面)
    /// </summary>
    public class CreateHtml
    {
    }
}
