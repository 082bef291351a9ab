/*
 * A canvas for editing sash settings: a middle click cancels the current command, and each
 * mouse-up in select mode passes the pointer position, in model units, to the active layer's first
 * SashSetting for dimension editing and then redraws.
 */
using System.Drawing;
using System.Linq;

namespace Canvas.LockSettingTool
{
    public partial class SashSettingCanvas : CanvasCtrl
    {
        public SashSettingCanvas(ICanvasOwner owner, IModel datamodel)
            : base(owner, datamodel)
        {
            InitializeComponent();
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // The middle button cancels the current command and returns, so base mouse-down
            // handling never runs for it.
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                CommandEscape();
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ProcessEditDim(e);
        }
        void ProcessEditDim(System.Windows.Forms.MouseEventArgs e)
        {
            if (m_commandType == eCommandType.select)
            {
                var mouse = ToUnit(new PointF(e.X, e.Y));
                // No hit test is made: the first SashSetting on the layer is used wherever the
                // click lands, and none means no edit.
                var hitObject = Model.ActiveLayer.Objects.OfType<MyDrawTools.SashSetting>().FirstOrDefault();
                if (hitObject != null)
                {
                    hitObject.EditDim(m_canvaswrapper, mouse);

                }
                // Redraws in select mode even when no SashSetting was found.
                DoInvalidate(true);
            }
        }

        /// <summary>
        /// The empty body keeps the base wheel handling from running.
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {

        }
        /// <summary>
        /// The empty body means no coordinate centre is drawn.
        /// </summary>
        protected override void DrawCoordinateCenter(CanvasWrapper dcStatic)
        {

        }
    }
}
