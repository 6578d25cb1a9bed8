namespace Alnonex.Framework.Entity
{
    /// <summary>
    /// 产品信息 (窗口标题等处使用)。
    /// </summary>
    public static class ProductInfo
    {
        public const string PRODUCT_NAME = "Alnonex";
    }
}
