namespace Canvas.RandomColors
{
    /// <summary>
    /// Defines the different luminosities avaiable.
    /// </summary>
    public enum Luminosity
    {
        /// <summary>
        /// Causes random luminosity to be used.
        /// </summary>
        Random,

        /// <summary>
        /// Colors will have a lower brightness.
        /// </summary>
        Dark,

        /// <summary>
        /// Colors will have a higher brightness.
        /// </summary>
        Light,

        /// <summary>
        /// Colors will have a normal (= standard) brightness.
        /// </summary>
        Bright
    }
}
