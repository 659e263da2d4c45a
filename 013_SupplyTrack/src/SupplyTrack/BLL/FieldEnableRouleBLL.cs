/*
 * Loads per-field rules for one document type from an XML configuration file and answers whether a
 * field may be edited or linked to a related document. The constructor fills lstEnableFieldRoules
 * once, from the first matching Document entry. EnableFieldOpen and EnableFieldRelatedDocument
 * then look names up in that list. Fields with no rule are treated as enabled, and so is every
 * field when the file cannot be read.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using XmlV2Class.DocumentFieldEnable;

    public class FieldEnableRouleBLL
    {
        public IList<FieldEnableRoule> lstEnableFieldRoules = new List<FieldEnableRoule>();

        public FieldEnableRouleBLL(Brimelor.Shared.Enums.DocumentGeneralType p_DocumentType)
        {
            DocumentFieldEnable2 DataCommonValues = null;
            // The path is resolved through HttpContext.Current, so construction needs an active
            // web request.
            string PathConfigurationPagesEnableFields = HttpContext.Current.Server.MapPath(ApplicationSettings.XMLPathFieldEnableRoule);

            try
            {
                // Load errors are swallowed, which leaves the rule list empty.
                DataCommonValues = DocumentFieldEnable2.LoadFromFile(PathConfigurationPagesEnableFields);
            }
            catch
            {
            }

            if (DataCommonValues != null && DataCommonValues.DocumentRouleEnabled.Exists)
            {
                DocumentRouleEnabledType DocumenRoulesEnabled = DataCommonValues.DocumentRouleEnabled.First;

                foreach (DocumentType2 Document in DocumenRoulesEnabled.Document)
                {
                    // Document types are matched to the enum's name ignoring case. The loop stops
                    // after the first match, so later entries for the same type are ignored.
                    if (string.Equals(Document.Type2.Value, p_DocumentType.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (FieldsEnableRoulesType FieldsEnableRoules in Document.FieldsEnableRoules)
                        {
                            if (FieldsEnableRoules.Field.Exists)
                            {
                                foreach (FieldEnableRouleType FieldEnableRoulesItem in FieldsEnableRoules.Field)
                                {
                                    FieldEnableRoule fdt = new FieldEnableRoule();
                                    fdt.Name = FieldEnableRoulesItem.Name.Value;
                                    // Open and RelatedDocument are optional in the XML; when one
                                    // is absent, the rule keeps FieldEnableRoule's own default.
                                    if (FieldEnableRoulesItem.Open.Exists())
                                    {
                                        fdt.Open = FieldEnableRoulesItem.Open.Value;
                                    }
                                    if (FieldEnableRoulesItem.RelatedDocument.Exists())
                                    {
                                        fdt.RelatedDocument = FieldEnableRoulesItem.RelatedDocument.Value;
                                    }
                                    this.lstEnableFieldRoules.Add(fdt);
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }

        public bool EnableFieldOpen(string p_Name)
        {
            // Names compare case-sensitively, and when names repeat, the first rule loaded wins.
            FieldEnableRoule fdt = this.lstEnableFieldRoules.Where(m => m.Name == p_Name).FirstOrDefault();
            if (fdt != null)
            {
                return fdt.Open;
            }
            else
            {
                return true;
            }
        }

        public bool EnableFieldRelatedDocument(string p_Name)
        {
            FieldEnableRoule fdt = this.lstEnableFieldRoules.Where(m => m.Name == p_Name).FirstOrDefault();
            if (fdt != null)
            {
                return fdt.RelatedDocument;
            }
            else
            {
                return true;
            }
        }
    }
}
