/*
 * A dialog that lists strip templates and applies the chosen one to the glasses it was given. The
 * constructor builds the list and then starts loading templates. A double-click or the OK button
 * sets the template on every glass, raises OnTemplateSelected and redraws the canvas. It then
 * closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using CydeTo.DataTools.Loader;
using DevExpress.XtraEditors;

namespace Canvas.DrawToolMenu
{
    /// <summary>
    /// 格条模板库：选一个模板用到选中的玻璃上
    /// </summary>
    public class StripLibrary : XtraForm
    {
        private readonly List<Glass> _glasses;
        private readonly CanvasCtrl _canvas;
        private ListView listView1;
        private SimpleButton sbOK;

        public event Action<StripTemplateData> OnTemplateSelected;

        public StripLibrary(List<Glass> glasses, CanvasCtrl canvas)
        {
            _glasses = glasses;
            _canvas = canvas;
            InitializeComponent();
            LoadTemplates();
        }

        /// <summary>
        /// This method is async void, so the constructor does not wait for it and the list fills
        /// after the await. It loads only when the loader has no items yet, so later opens reuse
        /// the items already loaded.
        /// </summary>
        private async void LoadTemplates()
        {
            var loader = DataLoaderFactory.Instance.GetLoader<StripTemplateData>();
            if (loader.Items == null)
                await loader.Load();
            var images = new ImageList { ImageSize = new System.Drawing.Size(96, 96) };
            listView1.LargeImageList = images;
            foreach (var template in loader.Items ?? new List<StripTemplateData>())
            {
                // A template without an image is still listed, but its image key has no entry in
                // the ImageList, so it shows no picture.
                if (template.image != null) images.Images.Add(template.id.ToString(), template.image);
                listView1.Items.Add(new ListViewItem(template.name, template.id.ToString()) { Tag = template });
            }
        }

        private void ApplySelected()
        {
            // MultiSelect is off, so this yields at most one template. With nothing selected it is
            // null and the dialog stays open.
            var template = listView1.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag as StripTemplateData).FirstOrDefault();
            if (template == null) return;
            // The same template instance is assigned to every glass passed to the constructor.
            _glasses.ForEach(g => g.StripTemplate = template);
            OnTemplateSelected?.Invoke(template);
            _canvas?.DoInvalidate(true);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.listView1 = new ListView { Dock = DockStyle.Fill, MultiSelect = false };
            this.sbOK = new SimpleButton { Dock = DockStyle.Bottom, Text = "确定" };
            this.listView1.DoubleClick += (s, e) => ApplySelected();
            this.sbOK.Click += (s, e) => ApplySelected();
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.sbOK);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "格条库";
        }
    }
}
