/*
 * Event data carrying the new image's bytes.
 */
using System;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public class ChangeImageEventArgs :EventArgs {
        public byte[] Image { get; set; }
        public ChangeImageEventArgs(byte[] image) { 
            Image = image;
        }
    }
}
