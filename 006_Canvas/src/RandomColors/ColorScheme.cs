namespace Canvas.RandomColors
{
    /// <summary>
    /// Defines the different color schemes avaiable.
    /// </summary>
    public enum ColorScheme
    {
        /// <summary>
        /// Causes random color scheme to be used.
        /// </summary>
        Random,

        /// <summary>
        /// Defines a monochrome color scheme. Usefull for creating grayscale colors.
        /// </summary>
        Monochrome,

        /// <summary>
        /// Defines a palette of colors that are red in hue.
        /// </summary>
        Red,

        /// <summary>
        /// Defines a palette of colors that are orange in hue.
        /// </summary>
        Orange,

        /// <summary>
        /// Defines a palette of colors that are yellow in hue.
        /// </summary>
        Yellow,

        /// <summary>
        /// Defines a palette of colors that are green in hue.
        /// </summary>
        Green,

        /// <summary>
        /// Defines a palette of colors that are blue in hue.
        /// </summary>
        Blue,

        /// <summary>
        /// Defines a palette of colors that are purple in hue.
        /// </summary>
        Purple,

        /// <summary>
        /// Defines a palette of colors that are pink in hue.
        /// </summary>
        Pink
    }
}
