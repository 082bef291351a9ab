using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// Window is 0, so an unset value reads as Window.
    /// </summary>
    public enum ComponentType
    {

        [Description("窗")]
        Window = 0,

        [Description("门")]
        Door = 1
    }
}
