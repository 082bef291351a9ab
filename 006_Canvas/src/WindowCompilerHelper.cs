/*
 * Adds up hardware and anti-theft counts from window frames and hands each total to a Compiler
 * under a fixed Chinese name through Produce. Each total is a nested LINQ Sum over the frames,
 * their leaf or fold-group collections, and the counters on each leaf. The anti-theft method comes
 * in two overloads, one for a single frame and one for a list, and both produce the same two
 * names.
 */
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using System.Collections.Generic;
using System.Linq;

namespace Canvas {
    public static partial class WindowCompilerHelper {
        /// <summary>
        /// The frames list must be non-null. An empty list produces every name with the value 0.
        /// </summary>
        public static void ProduceHandleVar(Compiler compiler , List<Frame> frames) {
            // This group sums over LeafList. For example, two frames whose leaves hold 1 and 2
            // push handles and 3 push handles produce a total of 6.
            compiler.Produce("拉手数量", frames.Sum(frame => frame.LeafList.Sum(o => o.PushHandleCount)));
            compiler.Produce("执手数量", frames.Sum(frame => frame.LeafList.Sum(o => o.NormalHandleCount)));
            compiler.Produce("暗锁数量", frames.Sum(frame => frame.LeafList.Sum(o => o.LockHandleCount)));
            compiler.Produce("扣手数量", frames.Sum(frame => frame.LeafList.Sum(o => o.LiftHandleCount)));
            compiler.Produce("平移执手数量", frames.Sum(frame => frame.LeafList.Sum(o => o.TranslationHandleCount)));


            // This group uses only the LeafWindowList of each frame, so its totals are kept
            // separate from the LeafList totals above.
            compiler.Produce("玻扇拉手数量", frames.Sum(frame => frame.LeafWindowList.Sum(o => o.PushHandleCount)));
            compiler.Produce("玻扇执手数量", frames.Sum(frame => frame.LeafWindowList.Sum(o => o.NormalHandleCount)));
            compiler.Produce("玻扇暗锁数量", frames.Sum(frame => frame.LeafWindowList.Sum(o => o.LockHandleCount)));
            compiler.Produce("玻扇扣手数量", frames.Sum(frame => frame.LeafWindowList.Sum(o => o.LiftHandleCount)));


            // This group uses only the LeafScreenList of each frame.
            compiler.Produce("纱扇拉手数量", frames.Sum(frame => frame.LeafScreenList.Sum(o => o.PushHandleCount)));
            compiler.Produce("纱扇执手数量", frames.Sum(frame => frame.LeafScreenList.Sum(o => o.NormalHandleCount)));
            compiler.Produce("纱扇暗锁数量", frames.Sum(frame => frame.LeafScreenList.Sum(o => o.LockHandleCount)));
            compiler.Produce("纱扇扣手数量", frames.Sum(frame => frame.LeafScreenList.Sum(o => o.LiftHandleCount)));

            // The left-opening, right-opening and crescent-lock totals are taken from LeafList,
            // like the first group.
            compiler.Produce("左开执手数量", frames.Sum(f => f.LeafList.Sum(l => l.LeftNormalHandleCount)));
            compiler.Produce("右开执手数量", frames.Sum(f => f.LeafList.Sum(l => l.RightNormalHandleCount)));
            compiler.Produce("月牙锁数量", frames.Sum(f => f.LeafList.Sum(l => l.CrescentLockCount)));

            // Fold groups are one level deeper: the counters are summed over the LeafWindows
            // inside each fold group, and then over all groups and frames.
            compiler.Produce("折叠拉手数量", frames.Sum(frame => frame.FoldLeafList.Sum(o => o.LeafWindows.Sum(l=>l.PushHandleCount))));
            compiler.Produce("折叠执手数量", frames.Sum(frame => frame.FoldLeafList.Sum(o => o.LeafWindows.Sum(l=>l.NormalHandleCount))));
            compiler.Produce("折叠暗锁数量", frames.Sum(frame => frame.FoldLeafList.Sum(o => o.LeafWindows.Sum(l=>l.LockHandleCount))));
            compiler.Produce("折叠扣手数量", frames.Sum(frame => frame.FoldLeafList.Sum(o => o.LeafWindows.Sum(l=>l.LiftHandleCount))));

            // Folding screen groups are summed the same way through each group's ScreenLeafs.
            compiler.Produce("折叠纱扇拉手数量", frames.Sum(frame => frame.FoldScreenLeafList.Sum(o => o.ScreenLeafs.Sum(l => l.PushHandleCount))));
            compiler.Produce("折叠纱扇执手数量", frames.Sum(frame => frame.FoldScreenLeafList.Sum(o => o.ScreenLeafs.Sum(l => l.NormalHandleCount))));
            compiler.Produce("折叠纱扇暗锁数量", frames.Sum(frame => frame.FoldScreenLeafList.Sum(o => o.ScreenLeafs.Sum(l => l.LockHandleCount))));
            compiler.Produce("折叠纱扇扣手数量", frames.Sum(frame => frame.FoldScreenLeafList.Sum(o => o.ScreenLeafs.Sum(l => l.LiftHandleCount))));

            // Folding louver groups are summed the same way through each group's LouverWindows.
            compiler.Produce("折叠护栏拉手数量", frames.Sum(frame => frame.FoldLouverList.Sum(o => o.LouverWindows.Sum(l => l.PushHandleCount))));
            compiler.Produce("折叠护栏执手数量", frames.Sum(frame => frame.FoldLouverList.Sum(o => o.LouverWindows.Sum(l => l.NormalHandleCount))));
            compiler.Produce("折叠护栏暗锁数量", frames.Sum(frame => frame.FoldLouverList.Sum(o => o.LouverWindows.Sum(l => l.LockHandleCount))));
            compiler.Produce("折叠护栏扣手数量", frames.Sum(frame => frame.FoldLouverList.Sum(o => o.LouverWindows.Sum(l => l.LiftHandleCount))));


        }

        public static void ProduceAntiTheftFrame(Compiler compiler , Frame frame) {
            // A null frame produces neither name.
            if (frame == null) {
                return;
            }

            // A disabled anti-theft frame adds no bars. For example, an enabled frame with 3 bars
            // and a disabled one with 4 bars give 3.
            var count = frame.AntiTheftFrames.Sum(t => t.Enable ? t.AntiTheftBars.Count : 0);
            compiler.Produce("防护条数量", count);
            // This count includes disabled anti-theft frames, so the example above still gives 2.
            compiler.Produce("防盗框数量", frame.AntiTheftFrames.Count);

        }

        public static void ProduceAntiTheftFrame(Compiler compiler , List<Frame> frames) {
            // A null list produces neither name. Null entries inside the list are not checked.
            if (frames == null) {
                return;
            }
            // This applies the same per-frame rule as the single-frame overload, summed across all
            // frames.
            var count = frames.Sum(f => f.AntiTheftFrames.Sum(t => t.Enable ? t.AntiTheftBars.Count : 0));
            compiler.Produce("防护条数量", count);
            compiler.Produce("防盗框数量" , frames.Sum(f=>f.AntiTheftFrames.Count));


        }
    }
}
