// Microsoft.Web (ASP.NET Generated Image): a plain stand-in written from what SupplyTrack (013) calls. The handler
// asks its subclass for the image and writes it to the response as PNG; the library's caching and transforms
// are not rebuilt.
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;

namespace Microsoft.Web
{
    public class ImageInfo
    {
        public ImageInfo(Image image) { Image = image; }
        public Image Image { get; private set; }
    }

    public abstract class ImageHandler : IHttpHandler
    {
        public bool IsReusable => false;
        public abstract ImageInfo GenerateImage(NameValueCollection parameters);

        public void ProcessRequest(HttpContext context)
        {
            ImageInfo info = GenerateImage(context.Request.QueryString);
            context.Response.ContentType = "image/png";
            info?.Image?.Save(context.Response.OutputStream, ImageFormat.Png);
        }
    }
}

namespace Microsoft.Web.GeneratedImage { internal class NamespaceMarker { } }
namespace Microsoft.Web.GeneratedImageNamespace { internal class NamespaceMarker { } }
