/*
 * Lists every catalogue colour as a check box once the colour loader has finished loading, ticking
 * those whose name is in the list given through SetSelectedColor. OK raises OnColorSelected with
 * the ticked colours in list order and closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.ColorManagment
{
    /// <summary>
    /// Picks colours of the catalogue: the ones given as selected come ticked, OK hands on the
    /// ticked ones.
    /// </summary>
    public class ColorSelectorDlg : XtraForm
    {
        private readonly CheckedListBox clbColors = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private List<string> selectedColors = new List<string>();

        public event Action<List<CCColor>> OnColorSelected;

        public ColorSelectorDlg()
        {
            Text = "Colors";
            Size = new System.Drawing.Size(300, 420);
            StartPosition = FormStartPosition.CenterParent;
            var sbOK = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom };
            sbOK.Click += sbOK_Click;
            Controls.Add(clbColors);
            Controls.Add(sbOK);
            Load += ColorSelectorDlg_Load;
        }

        /// <summary>
        /// Keeps the list itself, not a copy. Ticks are set only while the form loads, so this must
        /// be called before the dialog is shown, and with a non-null list.
        /// </summary>
        public void SetSelectedColor(List<string> colors)
        {
            selectedColors = colors;
        }

        private async void ColorSelectorDlg_Load(object sender, EventArgs e)
        {
            var loader = DataLoaderFactory.Instance.GetLoader<CCColor>();
            // The items appear only after this await, so pressing OK before then hands on an empty
            // list.
            await loader.Load();
            foreach (var color in loader.Items)
            {
                // Names are matched exactly, so a given name that differs in case or spacing
                // leaves its colour unticked.
                clbColors.Items.Add(new ColorItem(color), selectedColors.Contains(color.name));
            }
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            OnColorSelected?.Invoke(clbColors.CheckedItems.Cast<ColorItem>().Select(i => i.Color).ToList());
            DialogResult = DialogResult.OK;
        }

        private class ColorItem
        {
            public ColorItem(CCColor color)
            {
                Color = color;
            }

            public CCColor Color { get; private set; }

            /// <summary>
            /// The check list shows each item by its ToString, so the colour's name is the visible
            /// text.
            /// </summary>
            public override string ToString()
            {
                return Color.name;
            }
        }
    }
}
