// Written for the build: no first-commit file holds the image viewer user control (VisorImagenes.ascx) that the trafic
// controls declare (CtrlVisorImagenesMat.properties(id, "PED", title, enabled, 400, 130, "galleryLeft"); LoadImages()).
// It shows, as a gallery, the files of attachment type "Image" attached to a document (the same search Pag_AttachFile
// makes with ?Image=1&DocType=..&Id=..), each one served by Pag_DownloadFile.aspx?GUID=.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public partial class VisorImagenes : System.Web.UI.UserControl
    {
        protected Label lblTitle;
        protected HtmlGenericControl divGallery;

        public int IdDocument
        {
            get { return (int)(ViewState["IdDocument"] ?? -1); }
            set { ViewState["IdDocument"] = value; }
        }

        public string DocumentType
        {
            get { return (string)(ViewState["DocumentType"] ?? string.Empty); }
            set { ViewState["DocumentType"] = value; }
        }

        public string Title
        {
            get { return (string)(ViewState["Title"] ?? string.Empty); }
            set { ViewState["Title"] = value; }
        }

        public bool Enabled
        {
            get { return (bool)(ViewState["Enabled"] ?? false); }
            set { ViewState["Enabled"] = value; }
        }

        public int ImageWidth
        {
            get { return (int)(ViewState["ImageWidth"] ?? 400); }
            set { ViewState["ImageWidth"] = value; }
        }

        public int ImageHeight
        {
            get { return (int)(ViewState["ImageHeight"] ?? 130); }
            set { ViewState["ImageHeight"] = value; }
        }

        /// <summary>
        /// Height in pixels of the gallery box (0: as high as its images).
        /// </summary>
        public int Height
        {
            get { return (int)(ViewState["Height"] ?? 0); }
            set { ViewState["Height"] = value; }
        }

        /// <summary>
        /// Sets the height of the images ("altura"), as the pages keep it in a hidden field.
        /// </summary>
        public void SetAltura(string altura)
        {
            int height;
            if (int.TryParse(altura, out height) && height > 0)
                ImageHeight = height;
        }

        public string GalleryCssClass
        {
            get { return (string)(ViewState["GalleryCssClass"] ?? string.Empty); }
            set { ViewState["GalleryCssClass"] = value; }
        }

        /// <summary>
        /// Sets the document whose images are shown and how the gallery looks.
        /// </summary>
        public void properties(int idDocument, string documentType, string title, bool enabled, int width, int height, string cssClass)
        {
            IdDocument = idDocument;
            DocumentType = documentType;
            Title = title;
            Enabled = enabled;
            ImageWidth = width;
            ImageHeight = height;
            GalleryCssClass = cssClass;
        }

        /// <summary>
        /// Loads the images attached to the document into the gallery.
        /// </summary>
        public void LoadImages()
        {
            EnsureChildControls();
            HtmlGenericControl gallery = GetGallery();
            gallery.Controls.Clear();
            gallery.Attributes["class"] = GalleryCssClass;
            if (Height > 0) gallery.Style["height"] = Height + "px";
            if (lblTitle != null) lblTitle.Text = Title;

            if (!Enabled || IdDocument <= 0 || string.IsNullOrEmpty(DocumentType))
                return;

            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            AttachedFileFinder finder = new AttachedFileFinder();
            finder.DocumentID = IdDocument;
            finder.Culture = loginInfo.Culture;
            finder.DocumentType = Document.GetEnum(DocumentType);
            finder.documentType_String = DocumentType;

            AttachmentTypeFinder attachmentTypeFinder = new AttachmentTypeFinder();
            attachmentTypeFinder.Key = "Image";
            AttachmentType imageType = new AttachmentTypeBLL(loginInfo).SelectAttachmentTypeByKey(attachmentTypeFinder);
            if (imageType != null)
                finder.IdAttachmentType = imageType.IdAttachmentType;

            IList<AttachedFile> files = new AttachedFileBLL(loginInfo).SelectAttachedFilesDocument(finder);
            if (files == null)
                return;

            foreach (AttachedFile file in files)
            {
                if (string.IsNullOrEmpty(file.FileGUID))
                    continue;

                string url = ResolveUrl("~/WEB/Forms/Pag_DownloadFile.aspx?GUID=" + HttpUtility.UrlEncode(file.FileGUID));
                HyperLink link = new HyperLink();
                link.NavigateUrl = url;
                link.Target = "_blank";
                link.ToolTip = file.FileName;

                Image image = new Image();
                image.ImageUrl = url;
                image.AlternateText = file.FileName;
                image.Width = Unit.Pixel(ImageWidth);
                image.Height = Unit.Pixel(ImageHeight);
                link.Controls.Add(image);

                gallery.Controls.Add(link);
            }
        }

        private HtmlGenericControl GetGallery()
        {
            if (divGallery == null)
            {
                divGallery = new HtmlGenericControl("div");
                divGallery.ID = "divGallery";
                Controls.Add(divGallery);
            }
            return divGallery;
        }
    }
}
