/*
 * Checks that lock settings saved from a list of sash leaves can be read back onto a fresh list of
 * leaves. GetLockSolutionSettings turns the leaves' handles into stored settings, and
 * SetLockSolutionModule matches those settings back onto leaves by their anchor, leaf index, leaf
 * type and fill type.
 */
using System.Collections.Generic;
using System.Linq;
using Canvas.LockSettingTool.Dto;
using Canvas.MyDrawTools;
using Xunit;

namespace Canvas.Tests
{
    public class LockSettingTests
    {
        [Fact]
        public void SavedLockSettingsFillTheSameSlotsAgain()
        {
            var saved = new List<SashLockModel>
            {
                new SashLockModel { Anchor = HandleAnchor.Left, LeafIndex = 1, LeafType = LeafSourceType.SashLeaf, LeafFillType = LeafFillType.Glass,
                    Handles = new List<Handle> { new Handle { Position = HandlePosition.Inner, DefaultAddonId = 7, OptionalAddonId = "7,9" }, new Handle { Position = HandlePosition.Inner } } },
            };
            // The saved leaf has two handles, but only the first one names a default part (7).
            var settings = saved.GetLockSolutionSettings("TwoLeaf_01_10", 3);
            // The handle without a default part is not stored.
            Assert.Single(settings);

            var loaded = new List<SashLockModel>
            {
                new SashLockModel { Anchor = HandleAnchor.Left, LeafIndex = 0, LeafType = LeafSourceType.SashLeaf, LeafFillType = LeafFillType.Glass },
                new SashLockModel { Anchor = HandleAnchor.Left, LeafIndex = 1, LeafType = LeafSourceType.SashLeaf, LeafFillType = LeafFillType.Glass },
            }.SetLockSolutionModule(settings);
            // Leaf index 0 has no saved setting, so its Handles stay null rather than becoming an
            // empty list.
            Assert.Null(loaded[0].Handles);
            var handle = loaded[1].Handles.Single();
            // The handle comes back with the saved default part (7) as its actual part, and with
            // its list of optional parts unchanged.
            Assert.Equal(7, handle.ActualAddonId);
            Assert.Equal("7,9", handle.OptionalAddonId);
        }
    }
}
