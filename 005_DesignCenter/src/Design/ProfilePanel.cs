using System;
using System.Linq;
using System.Windows.Forms;
using Canvas;
using CydeTo.DataTools;

namespace DesignCenter.Design
{
    /// <summary>
    /// The editor's right-hand profile panel: the product series with their profile solutions.
    /// Choosing a series, or one of its solutions, raises OnProductSeriesSelected; the editor reads
    /// the chosen solutions back through LoadProfileData.
    /// </summary>
    public class ProfilePanel : UserControl
    {
        public ProductSeriesData _currentSeries;

        /// <summary>The profile solution clicked in the tree; null when a series was.</summary>
        public ProfileSolutionData _currentSolution;

        public event Action<ProductSeriesData, bool> OnProductSeriesSelected;

        public ProfilePanel()
        {
            ProfileTreeView = new ProfileTreeView { Dock = DockStyle.Fill };
            ProfileTreeView.AfterSelect += (s, e) =>
            {
                // A node the tree selects by itself (as it takes focus) is no choice of the user's.
                if (e.Action == TreeViewAction.Unknown)
                    return;
                _currentSolution = e.Node.Tag as ProfileSolutionData;
                var series = (_currentSolution == null ? e.Node : e.Node.Parent).Tag as ProductSeriesData;
                if (series == null)
                    return;
                _currentSeries = series;
                if (OnProductSeriesSelected != null)
                    OnProductSeriesSelected(series, true);
            };
            Controls.Add(ProfileTreeView);
        }

        public ProfileTreeView ProfileTreeView { get; private set; }

        /// <summary>
        /// Lists the series and their profile solutions.
        /// </summary>
        public void FillSeries()
        {
            ProfileTreeView.Nodes.Clear();
            foreach (var series in ProductSeriesHelper.ProductSeries ?? new System.Collections.Generic.List<ProductSeriesData>())
            {
                var node = ProfileTreeView.Nodes.Add(series.name);
                node.Tag = series;
                foreach (var solution in (ProfileSolutionHelper.ProfileSolutionDatas ?? new System.Collections.Generic.List<ProfileSolutionData>()).Where(p => p.series_id == series.id))
                    node.Nodes.Add(solution.solution_name).Tag = solution;
            }
        }

        /// <summary>
        /// The profile and addon solutions with the ids (null where there is none); the profile
        /// solution's series becomes the current one.
        /// </summary>
        public Tuple<ProfileSolutionData, AddonSolutionData> LoadProfileData(int? profileSolutionId, int? addonSolutionId)
        {
            var profileSolution = (ProfileSolutionHelper.ProfileSolutionDatas ?? new System.Collections.Generic.List<ProfileSolutionData>()).FirstOrDefault(p => p.id == profileSolutionId);
            var addonSolution = (AddonSolutionHelper.AddonSolutionDatas ?? new System.Collections.Generic.List<AddonSolutionData>()).FirstOrDefault(p => p.id == addonSolutionId);
            if (profileSolution != null)
                _currentSeries = (ProductSeriesHelper.ProductSeries ?? new System.Collections.Generic.List<ProductSeriesData>()).FirstOrDefault(s => s.id == profileSolution.series_id) ?? _currentSeries;
            return Tuple.Create(profileSolution, addonSolution);
        }
    }

    /// <summary>
    /// The tree of the profile panel.
    /// </summary>
    public class ProfileTreeView : TreeView
    {
        /// <summary>
        /// The saved top view of a drawing; null when it has none.
        /// </summary>
        public byte[] GetTopViewData(DesignModel topView)
        {
            return topView == null ? null : topView.SerializeModel();
        }
    }
}
