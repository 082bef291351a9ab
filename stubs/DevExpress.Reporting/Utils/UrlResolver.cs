// Stand-in for the URL resolver of that name (the web host it reads is not rebuilt): only the members that the parts call.
using System;
namespace DevExpress.Utils {
    public partial class UrlResolver {
        protected virtual object Server { get { return null; } }
        protected virtual Uri Url { get { return null; } }
    }
}
