/*
 * Reads the base resolver's Server and Url once, at construction, and returns those captured
 * values from then on, so later reads do not re-evaluate the base properties.
 */
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Service.Native;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
namespace DevExpress.XtraReports.Service.Native {
    public class XRServiceUrlResolver : DevExpress.Utils.UrlResolver {
        readonly object server;
        readonly Uri url;
        public XRServiceUrlResolver() {
            server = base.Server;
            url = base.Url;
        }
        protected override object Server {
            get {
                return server;
            }
        }
        protected override Uri Url {
            get {
                return url;
            }
        }
    }
}
