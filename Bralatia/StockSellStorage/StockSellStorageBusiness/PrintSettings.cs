namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
    /// <summary>
    /// PrintSettings 打印设置类
    /// </summary>
    public class PrintSettings
    {
        /// <summary>
        /// This class holds no members and, unlike most classes here, does not derive from
        /// SuperBusiness.
        /// </summary>
        public PrintSettings() { }
    }
}
