namespace CydeTo.Config
{
    public partial class Config
    {
        public string ErpUrl => UrlErpInterface;
    }
}
