namespace CydeTo.DataTools
{
    public partial class CustomerData
    {
        public int Id => id;
    }
}
