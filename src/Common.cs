/*
 * A static brand key shared by the whole program.
 */
namespace AppConfig
{
    public static class Common
    {
        /// <summary>
        /// 配置代码（品牌）
        /// </summary>
        public static string BrandKey;
    }
}
