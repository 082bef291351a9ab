namespace CydeTo.DataTools
{
    /// <summary>
    /// A wall-cabinet solution: a profile solution that a wall container uses.
    /// </summary>
    public class CCWallContainerSolution
    {
        public int id { get; set; }
        public ProfileSolutionData ProfileSolution { get; set; }
    }
}
