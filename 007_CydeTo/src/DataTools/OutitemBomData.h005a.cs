namespace CydeTo.DataTools
{
    public partial class OutitemBomData
    {
        public double weight { get; set; }
    }
}
