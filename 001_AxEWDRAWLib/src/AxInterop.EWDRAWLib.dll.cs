#pragma warning disable 1591

namespace AxEWDRAWLib {
    using System.Windows.Forms;
    

    /// <summary>
    ///Mouse down on adraw
    ///</summary>
    public class _DAdrawEvents_MouseDownEvent {
        
        /// <summary>
        ///button : short (in)
        ///</summary>
        public short button;
        
        /// <summary>
        ///shift : short (in)
        ///</summary>
        public short shift;
        
        /// <summary>
        ///xWin : int (in)
        ///</summary>
        public int xWin;
        
        /// <summary>
        ///yWin : int (in)
        ///</summary>
        public int yWin;
        
        /// <summary>
        ///xCoordinate : double (in)
        ///</summary>
        public double xCoordinate;
        
        /// <summary>
        ///yCoordinate : double (in)
        ///</summary>
        public double yCoordinate;
        
        /// <summary>
        ///zCoordinate : double (in)
        ///</summary>
        public double zCoordinate;
        
        /// <summary>
        /// Each argument is stored as given, with no range check, so zero, negative or
        /// out-of-window values reach the handler unchanged. The fields stay public and writable
        /// after construction.
        /// </summary>
        public _DAdrawEvents_MouseDownEvent(
                    short button, 
                    short shift, 
                    int xWin, 
                    int yWin, 
                    double xCoordinate, 
                    double yCoordinate, 
                    double zCoordinate) {
            // The parameters share the field names, so the "this." prefix is what makes these
            // writes reach the fields. Without it each line would assign a parameter to itself and
            // leave the field at its default of zero.
            this.button = button;
            this.shift = shift;
            this.xWin = xWin;
            this.yWin = yWin;
            // The window position is whole-number pixels held in int, while the drawing position
            // is a double on three axes. These are two separate readings of one event and nothing
            // here converts one into the other.
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            this.zCoordinate = zCoordinate;
        }
    }
    
    /// <summary>
    ///Mouse up on adraw
    ///</summary>
    public class _DAdrawEvents_MouseUpEvent {
        
        /// <summary>
        ///button : short (in)
        ///</summary>
        public short button;
        
        /// <summary>
        ///shift : short (in)
        ///</summary>
        public short shift;
        
        /// <summary>
        ///xWin : int (in)
        ///</summary>
        public int xWin;
        
        /// <summary>
        ///yWin : int (in)
        ///</summary>
        public int yWin;
        
        /// <summary>
        ///xCoordinate : double (in)
        ///</summary>
        public double xCoordinate;
        
        /// <summary>
        ///yCoordinate : double (in)
        ///</summary>
        public double yCoordinate;
        
        /// <summary>
        ///zCoordinate : double (in)
        ///</summary>
        public double zCoordinate;
        
        /// <summary>
        /// This has the same shape as the mouse-down holder. The two types stay separate, so a
        /// handler written for one will not take the other even though the fields match.
        /// </summary>
        public _DAdrawEvents_MouseUpEvent(
                    short button, 
                    short shift, 
                    int xWin, 
                    int yWin, 
                    double xCoordinate, 
                    double yCoordinate, 
                    double zCoordinate) {
            // As in the other holders, "this." is needed here because each parameter has the same
            // name as its field.
            this.button = button;
            this.shift = shift;
            this.xWin = xWin;
            this.yWin = yWin;
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            this.zCoordinate = zCoordinate;
        }
    }
    
    /// <summary>
    ///Key up on adraw
    ///</summary>
    public class _DAdrawEvents_KeyUpEvent {
        
        /// <summary>
        ///keyCode : short (in)
        ///</summary>
        public short keyCode;
        
        /// <summary>
        ///nRep : short (in)
        ///</summary>
        public short nRep;
        
        /// <summary>
        ///shift : short (in)
        ///</summary>
        public short shift;
        
        /// <summary>
        /// Unlike the view key holder below, key code, repeat count and shift are all short here.
        /// The values are kept as passed, with no check on their range.
        /// </summary>
        public _DAdrawEvents_KeyUpEvent(
                    short keyCode, 
                    short nRep, 
                    short shift) {
            // Each parameter shares its field's name, so dropping "this." would leave every field
            // at zero.
            this.keyCode = keyCode;
            this.nRep = nRep;
            this.shift = shift;
        }
    }
    
    /// <summary>
    ///View was mouse moved
    ///</summary>
    public class _DAdrawEvents_ViewMouseMoveEvent {
        
        /// <summary>
        ///button : short (in)
        ///</summary>
        public short button;
        
        /// <summary>
        ///shift : short (in)
        ///</summary>
        public short shift;
        
        /// <summary>
        ///xWin : int (in)
        ///</summary>
        public int xWin;
        
        /// <summary>
        ///yWin : int (in)
        ///</summary>
        public int yWin;
        
        /// <summary>
        ///xCoordinate : double (in)
        ///</summary>
        public double xCoordinate;
        
        /// <summary>
        ///yCoordinate : double (in)
        ///</summary>
        public double yCoordinate;
        
        /// <summary>
        ///zCoordinate : double (in)
        ///</summary>
        public double zCoordinate;
        
        /// <summary>
        /// A move event carries button and shift like a press does. Both are stored without any
        /// check, so a handler must decide for itself what a value of zero means.
        /// </summary>
        public _DAdrawEvents_ViewMouseMoveEvent(
                    short button, 
                    short shift, 
                    int xWin, 
                    int yWin, 
                    double xCoordinate, 
                    double yCoordinate, 
                    double zCoordinate) {
            // The "this." prefix is required because each parameter has the same name as its
            // field.
            this.button = button;
            this.shift = shift;
            this.xWin = xWin;
            this.yWin = yWin;
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            this.zCoordinate = zCoordinate;
        }
    }
    
    /// <summary>
    ///Mouse down on adraw
    ///</summary>
    public class _DAdrawEvents_ViewMouseDownEvent {
        
        /// <summary>
        ///button : short (in)
        ///</summary>
        public short button;
        
        /// <summary>
        ///shift : short (in)
        ///</summary>
        public short shift;
        
        /// <summary>
        ///xWin : int (in)
        ///</summary>
        public int xWin;
        
        /// <summary>
        ///yWin : int (in)
        ///</summary>
        public int yWin;
        
        /// <summary>
        ///xCoordinate : double (in)
        ///</summary>
        public double xCoordinate;
        
        /// <summary>
        ///yCoordinate : double (in)
        ///</summary>
        public double yCoordinate;
        
        /// <summary>
        ///zCoordinate : double (in)
        ///</summary>
        public double zCoordinate;
        
        /// <summary>
        /// This holder has the same seven fields as the plain mouse-down holder. The summary text
        /// is the same for both, so the type name is what tells them apart.
        /// </summary>
        public _DAdrawEvents_ViewMouseDownEvent(
                    short button, 
                    short shift, 
                    int xWin, 
                    int yWin, 
                    double xCoordinate, 
                    double yCoordinate, 
                    double zCoordinate) {
            // Without "this." these lines would self-assign the parameters and leave every field
            // at its default.
            this.button = button;
            this.shift = shift;
            this.xWin = xWin;
            this.yWin = yWin;
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            this.zCoordinate = zCoordinate;
        }
    }
    
    /// <summary>
    ///Mouse up on adraw
    ///</summary>
    public class _DAdrawEvents_ViewMouseUpEvent {
        
        /// <summary>
        ///button : short (in)
        ///</summary>
        public short button;
        
        /// <summary>
        ///shift : short (in)
        ///</summary>
        public short shift;
        
        /// <summary>
        ///xWin : int (in)
        ///</summary>
        public int xWin;
        
        /// <summary>
        ///yWin : int (in)
        ///</summary>
        public int yWin;
        
        /// <summary>
        ///xCoordinate : double (in)
        ///</summary>
        public double xCoordinate;
        
        /// <summary>
        ///yCoordinate : double (in)
        ///</summary>
        public double yCoordinate;
        
        /// <summary>
        ///zCoordinate : double (in)
        ///</summary>
        public double zCoordinate;
        
        /// <summary>
        /// This holder has the same seven fields as the plain mouse-up holder, and its summary text
        /// is the same as well.
        /// </summary>
        public _DAdrawEvents_ViewMouseUpEvent(
                    short button, 
                    short shift, 
                    int xWin, 
                    int yWin, 
                    double xCoordinate, 
                    double yCoordinate, 
                    double zCoordinate) {
            // The "this." prefix keeps each field from being shadowed by the parameter of the same
            // name.
            this.button = button;
            this.shift = shift;
            this.xWin = xWin;
            this.yWin = yWin;
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            this.zCoordinate = zCoordinate;
        }
    }
    
    /// <summary>
    ///View key down on adraw
    ///</summary>
    public class _DAdrawEvents_ViewKeyDownEvent {
        
        /// <summary>
        ///keyCode : unsigned int (in)
        ///</summary>
        public uint keyCode;
        
        /// <summary>
        ///nRep : unsigned int (in)
        ///</summary>
        public uint nRep;
        
        /// <summary>
        ///nFlags : unsigned int (in)
        ///</summary>
        public uint nFlags;
        
        /// <summary>
        /// All three values here are uint, unlike the short fields of the key-up holder. Code that
        /// moves values between the two types must widen or narrow them explicitly, because C# will
        /// not do it implicitly.
        /// </summary>
        public _DAdrawEvents_ViewKeyDownEvent(
                    uint keyCode, 
                    uint nRep, 
                    uint nFlags) {
            // Each parameter shares its field's name, so the "this." prefix is needed for these
            // writes to reach the fields.
            this.keyCode = keyCode;
            this.nRep = nRep;
            this.nFlags = nFlags;
        }
    }
}
