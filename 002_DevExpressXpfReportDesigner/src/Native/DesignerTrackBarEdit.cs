/*
 * Extends the track bar editor so small-step decrements and increments can use separate step
 * sizes. The nested edit strategy temporarily swaps the editor's SmallStep for the matching
 * direction-specific value around the base operation, then puts the original back.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
    using DevExpress.Xpf.Editors;
    using DevExpress.Xpf.Utils;
    using System.Windows;

    public class DesignerTrackBarEdit : TrackBarEdit {

        public DesignerTrackBarEdit() {
        }

        /// <summary>
        /// Both step properties default to 0, so they must be set for the small-step commands to
        /// move the value.
        /// </summary>
        public static readonly DependencyProperty IncrementSmallStepProperty =
        DependencyPropertyManager.Register("IncrementSmallStep", typeof(double), typeof(DesignerTrackBarEdit), new PropertyMetadata(0d));

        public double IncrementSmallStep {
            get { return (double)GetValue(IncrementSmallStepProperty); }
            set { SetValue(IncrementSmallStepProperty, value); }
        }

        public static readonly DependencyProperty DecrementSmallStepProperty =
        DependencyPropertyManager.Register("DecrementSmallStep", typeof(double), typeof(DesignerTrackBarEdit), new PropertyMetadata(0d));

        public double DecrementSmallStep {
            get { return (double)GetValue(DecrementSmallStepProperty); }
            set { SetValue(DecrementSmallStepProperty, value); }
        }

        DesignerTrackBarEditStrategy EditStrategy { get; set; }
        protected override EditStrategyBase CreateEditStrategy() {
            // The strategy is cached, so repeated calls return the same instance bound to this
            // editor.
            return EditStrategy ?? (EditStrategy = new DesignerTrackBarEditStrategy(this));
        }

        class DesignerTrackBarEditStrategy : TrackBarEditStrategy {
            DesignerTrackBarEdit Editor { get { return base.Editor as DesignerTrackBarEdit; } }
            public DesignerTrackBarEditStrategy(TrackBarEdit editor)
                : base(editor) {
            }
            /// <summary>
            /// SmallStep is saved, replaced with DecrementSmallStep for the base call, then
            /// restored. Example: SmallStep 1 and DecrementSmallStep 5 make one decrement move by
            /// 5, and SmallStep reads 1 again afterwards. IncrementSmall does the same with
            /// IncrementSmallStep.
            /// </summary>
            public override void DecrementSmall(object parameter) {
                double actualDecrementSmell = Editor.SmallStep;
                Editor.SmallStep = Editor.DecrementSmallStep;
                base.DecrementSmall(parameter);
                Editor.SmallStep = actualDecrementSmell;
            }
            public override void IncrementSmall(object parameter) {
                double actualIncrementSmell = Editor.SmallStep;
                Editor.SmallStep = Editor.IncrementSmallStep;
                base.IncrementSmall(parameter);
                Editor.SmallStep = actualIncrementSmell;
            }
        }
    }
}
