// Written for the build: business logic of Equipment over EquipmentDAL, with the members its callers use.
using System.Collections.Generic;
using System.Xml;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class EquipmentBLL : GenericBLL<Equipment, EquipmentDAL, int, EquipmentFinder>
    {
        public EquipmentBLL(LoginInfo li) : base(li) { }

        public Equipment SelectObjectEquipmentCatalog(EquipmentFinder eq)
        {
            return new EquipmentDAL() { Map = mapper }.SelectObjectEquipmentCatalog(eq);
        }

        public IList<Equipment> SelectOrderedByVolume(EquipmentFinder eq)
        {
            return new EquipmentDAL() { Map = mapper }.SelectOrderedByVolume(eq);
        }

        public Equipment SelectObjectEquipment(EquipmentFinder eq)
        {
            return new EquipmentDAL() { Map = mapper }.SelectObjectEquipment(eq);
        }

        /// <summary>Equipments of the transport types, for the transport-type lists (statement SelectTransportofEquipment).</summary>
        public IList<Equipment> SelectTransportType(string culture)
        {
            return new EquipmentDAL() { Map = mapper }.SelectTransportofEquipment(new EquipmentFinder() { Culture = culture });
        }

        /// <summary>Inserts (or updates, by its Code) the equipment of a Container node of an XmlV2 document (Code, Name,
        /// Description): IdObject is its id; a container without code gets the Log in the returned XMLDoc.</summary>
        public ResultObjects LoadNodeXML(XmlNode containerNode, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            ResultObjects result = new ResultObjects() { XMLDoc = new XmlDocument() };
            XmlNode node = result.XMLDoc.AppendChild(result.XMLDoc.ImportNode(containerNode, true));
            Equipment equipment = new Equipment()
            {
                Code = node["Code"] != null ? node["Code"].InnerText.Trim() : string.Empty,
                name = node["Name"] != null ? node["Name"].InnerText.Trim() : null,
                Description = node["Description"] != null ? node["Description"].InnerText.Trim() : null,
                Culture = objLoginInfo.Culture
            };
            if (equipment.Code != string.Empty)
                result.IdObject = new EquipmentDAL() { Map = mapper }.InsertEquipment(equipment);
            if (result.IdObject <= 0)
            {
                node.AppendChild(result.XMLDoc.CreateElement("Log")).AppendChild(result.XMLDoc.CreateElement("LogText")).InnerText = Resources.LogMessages.CodeInvalid; // as WebServiceClass.AddLogResult shapes it
                objWSTransferParam.ErrorFlag = true;
            }
            return result;
        }
    }
}
