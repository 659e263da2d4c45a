using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data;
using System.ServiceModel;
using Brimelor.Shared.Service;
using Brimelor.Shared;
using BrimelorD.Logic;
using InventoryEngine.Shared.Manifest;
using InventoryEngine.Shared.XMLV2;
using InventoryEngine.Shared.Enum;
using Brimelor.Shared.SATService;
using CS2PHPCONNECTORLib;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Net.NetworkInformation;
using Brimelor.WebIntegrationLayer.UnidadWeb;
using System.ServiceModel.Description;
using Brimelor.WebIntegrationLayer.GTB;
using Brimelor.Integration.Adapter.Metodos;
using Brimelor.Integration.Adapter.Integracion.Framework.Excepcion;
using Brimelor.Shared.SAT;
using Brimelor.InventoryReporting.Objects;
using Brimelor.Integration.Adapter;
using Brimelor.Shared.SAT.Adunet.Entradas;
using Brimelor.Shared.SAT.GLOSA;
using Brimelor.Shared.SAT.XMLResponse;
using Brimelor.Shared.SAT.CMHS;
using Brimelor.ReportingService.Inventory.Interface;
using Brimelor.ReportingService.Inventory;
using Brimelor.ReportingService.Inventory.Entities;
using Brimelor.ReportingService.Inventory.Wrappers;
using System.Xml.Serialization;
#if false // namespaces no part or package provides; nothing in this file uses them
using WebService.Mensajeria.Vehiculo;
using IXTETRO.Entities;
#endif
using Newtonsoft.Json;
using System.Security.AccessControl;

using Brimelor.Shared.Sat.Adunet;
using Brimelor.Integration.Adapter.Transversal.ManejadorXML;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for SATPedimentoBLL.    
    /// </summary>
    public partial class SATPedimentoBLL : GenericBLL<SupplyTrack.Objects.SATPedimento, SupplyTrack.DAL.SATPedimentoDAL, Int32, SupplyTrack.Objects.SATPedimentoFinder>
    {
        //NUEVO PROCESO DE PROCESAMIENTO DE ARCHIVOS PARA GLOSA

        /// <summary>
        /// Procesamiento de archivo Layout 552 para GLOSA
        /// </summary>
        /// <param name="idfile"></param>
        public void ProcessingFile552(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap, Dictionary<string, int> SATPedimentoPartidaMap)
        {
            GLOSAFilesLoadedBLL file = new GLOSAFilesLoadedBLL(this.li);
            GLOSAFilesLoadedItem fileitem = new GLOSAFilesLoadedItem();
            fileitem = file.InsertFileItem(idfile, identity);

            try
            {
                string line = reader.ReadLine();
                int successregister = 0;
                int idpedimento = 0;
                int idpartida = 0;
                IList<SATPartidaVehiculo> lstpartidavehicle = new List<SATPartidaVehiculo>();
                var newpartida = new SATPartida();
                IList<int> listidpartida = new List<int>();
                int register = 0;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        SATPartidaVehiculo partidavehicle = new SATPartidaVehiculo();
                        string[] splitLine = line.Split('|');
                        string aa = string.Empty;
                        string pedimento = string.Empty;
                        string claveseccionaduanera = string.Empty;
                        string secuencia = string.Empty;

                        try
                        {
                            if (splitLine[0].Length > 4)
                                splitLine[0] = splitLine[0].Substring(0, 4);
                            aa = splitLine[0];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Patente Aduanal";
                            item.FieldType = "CARACTER (4)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        try
                        {
                            if (splitLine[1].Length > 7)
                                splitLine[1] = splitLine[1].Substring(0, 7);
                            pedimento = splitLine[1];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Numero de pedimento";
                            item.FieldType = "CARACTER (7)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        try
                        {
                            if (splitLine[2].Length > 3)
                                splitLine[2] = splitLine[2].Substring(0, 3);
                            claveseccionaduanera = splitLine[2];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Clave de sección aduanera de despacho";
                            item.FieldType = "CARACTER (3)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }
                        
                        //el campo splitLine[3] es el consecutivo del peddiento y no es util

                        try
                        {
                            secuencia = splitLine[4];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Secuencia de fracción arancelaria";
                            item.FieldType = "ENTERO (5)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        //sat_pedimento
                        bool flagpedimento = false;
                        foreach (var ped in SATPedimentoMap)
                        {
                            string key = ped.Key;
                            int value = ped.Value;

                            var a = key.Split(',');
                            if (aa == a[0] &&
                                pedimento == a[1] &&
                                claveseccionaduanera == a[2])
                            {
                                idpedimento = value;
                                flagpedimento = true;
                                //..sat_partida
                                var cpartidas = new Dictionary<string, int>();
                                cpartidas = SATPedimentoPartidaMap.Where(p => p.Value == idpedimento).ToDictionary(p => p.Key, p => p.Value);

                                foreach (var pt in cpartidas)
                                {
                                    string key_s = pt.Key;

                                    var b = key_s.Split(',');
                                    if (secuencia == b[1])
                                    {
                                        idpartida = int.Parse(b[0]);
                                        partidavehicle.IdSATPartida = idpartida; ;
                                        listidpartida.Add(idpartida);
                                        break;
                                    }
                                }
                                break;
                            }
                        }

                        if (!flagpedimento)
                        {
                            var detail = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            detail = detail.Replace("#PEDIMENTO#", aa + pedimento + claveseccionaduanera);
                            throw new Exception(detail);
                        }

                        try
                        {
                            if (splitLine[5].Length > 17)
                                splitLine[5] = splitLine[5].Substring(0, 17);
                            partidavehicle.VIN = splitLine[5];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "VIN o numero de serie";
                            item.FieldType = "CARACTER (17)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        try
                        {
                            //Kilometraje
                            partidavehicle.Kilometraje = int.Parse(splitLine[6]);
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Kilometraje del vehículo";
                            item.FieldType = "ENTERO (12)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        lstpartidavehicle.Add(partidavehicle);

                        successregister++;
                    }
                    catch (Exception ex)
                    {
                        var item = new GLOSAFilesLoadedItemDetail();
                        item.IdFileItem = fileitem.IdFileItem;
                        item.DetailTypeCode = "ErrorRegister";
                        item.ErrorMessage = "Error: " + ex.ToString();
                        item.RegisterIndex = register;
                        file.InsertFileItemDetail(item);
                    }
                    register++;
                }

                var distinctidpartida = new List<int>();
                distinctidpartida = listidpartida.Distinct().ToList();
                foreach (int id in distinctidpartida)
                {
                    newpartida = new SATPartida();
                    var y = new List<SATPartidaVehiculo>();
                    y = lstpartidavehicle.Where(o => o.IdSATPartida == id).ToList();
                    newpartida.IdSATPartida = id;
                    SetPartidaVehiculos(newpartida, y);
                }
                //Update File Item
                file.UpdateFileItem(fileitem, register, successregister);
            }
            catch (Exception ex)
            {
                var item = new GLOSAFilesLoadedItemDetail();
                item.IdFileItem = fileitem.IdFileItem;
                item.DetailTypeCode = "ErrorRegister";
                item.ErrorMessage = "Error: " + ex.ToString();
                file.InsertFileItemDetail(item);
            }
        }
        /// <summary>
        /// Procesamiento de archivo Layout 553 para GLOSA
        /// </summary>
        /// <param name="idfile"></param>
        public void ProcessingFile553(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap, Dictionary<string, int> SATPedimentoPartidaMap)
        {
            GLOSAFilesLoadedBLL file = new GLOSAFilesLoadedBLL(this.li);
            GLOSAFilesLoadedItem fileitem = new GLOSAFilesLoadedItem();
            fileitem = file.InsertFileItem(idfile, identity);

            try
            {
                string line = reader.ReadLine();
                int successregister = 0;
                int idpedimento = 0;
                int idpartida = 0;
                IList<SATPartidaPermiso> lstpartidapermiso = new List<SATPartidaPermiso>();
                SATPartida newpartida = new SATPartida();
                IList<int> listidpartida = new List<int>();
                int register = 0;

                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        SATPartidaPermiso partidapermiso = new SATPartidaPermiso();
                        string[] splitLine = line.Split('|');
                        string aa = string.Empty;
                        string pedimento = string.Empty;
                        string claveseccionaduanera = string.Empty;
                        string secuencia = string.Empty;
                        try
                        {
                            if (splitLine[0].Length > 4)
                                splitLine[0] = splitLine[0].Substring(0, 4);
                            aa = splitLine[0];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Patente Aduanal";
                            item.FieldType = "CARACTER (4)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        try
                        {
                            if (splitLine[1].Length > 7)
                                splitLine[1] = splitLine[1].Substring(0, 7);
                            pedimento = splitLine[1];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Numero de pedimento";
                            item.FieldType = "CARACTER (7)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        try
                        {
                            if (splitLine[2].Length > 3)
                                splitLine[2] = splitLine[2].Substring(0, 3);
                            claveseccionaduanera = splitLine[2];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Clave de sección aduanera de despacho";
                            item.FieldType = "CARACTER (3)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        //el campo splitLine[3] es el consecutivo del peddiento y no es util

                        try
                        {
                            secuencia = splitLine[4];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Secuencia de fracción arancelaria";
                            item.FieldType = "ENTERO (5)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        //sat_pedimento
                        bool flagpedimento = false;
                        foreach (var ped in SATPedimentoMap)
                        {
                            string key = ped.Key;
                            int value = ped.Value;

                            var a = key.Split(',');
                            if (aa == a[0] &&
                                pedimento == a[1] &&
                                claveseccionaduanera == a[2])
                            {
                                idpedimento = value;
                                flagpedimento = true;
                                //..sat_partida
                                var cpartidas = new Dictionary<string, int>();
                                cpartidas = SATPedimentoPartidaMap.Where(p => p.Value == idpedimento).ToDictionary(p => p.Key, p => p.Value);

                                foreach (var pt in cpartidas)
                                {
                                    string key_s = pt.Key;

                                    var b = key_s.Split(',');
                                    if (secuencia == b[1])
                                    {
                                        idpartida = int.Parse(b[0]);
                                        partidapermiso.IdSATPartida = idpartida; ;
                                        listidpartida.Add(idpartida);
                                        break;
                                    }
                                }
                                break;
                            }
                        }

                        if (!flagpedimento)
                        {
                            var detail = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            detail = detail.Replace("#PEDIMENTO#", aa + pedimento + claveseccionaduanera);
                            throw new Exception(detail);
                        }

                        try
                        {
                            if (splitLine[5].Length > 2)
                                splitLine[5] = splitLine[5].Substring(0, 2);
                            partidapermiso.ClavePermiso = splitLine[5];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Clave de permiso";
                            item.FieldType = "CARACTER (2)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        try
                        {
                            if (splitLine[6].Length > 17)
                                splitLine[6] = splitLine[6].Substring(0, 17);
                            partidapermiso.FirmaDescargo = (splitLine[6] != "") ? splitLine[6] : null;
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Firma de descargo";
                            item.FieldType = "CARACTER (17)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        try
                        {
                            //NumeroPermiso
                            if (splitLine[7] != "")
                            {
                                if (splitLine[7].Length > 17)
                                {
                                    splitLine[7] = splitLine[7].Substring(0, 17);
                                }
                            }
                            partidapermiso.NumeroPermiso = splitLine[7];
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Numero del permiso";
                            item.FieldType = "CARACTER (17)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        try
                        {
                            //Valor Comercial en Dolares
                            partidapermiso.ValorComercialDolares = decimal.Parse(splitLine[8]);
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Valor comercial en dólares";
                            item.FieldType = "NUMÉRICO (14,2)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }


                        try
                        {
                            //Cantidad de la mercancias
                            partidapermiso.CantidadUMT = (splitLine[9] != "") ? decimal.Parse(splitLine[9]) : partidapermiso.CantidadUMT;
                        }
                        catch (Exception e)
                        {
                            var item = new GLOSAFilesLoadedItemDetail();
                            item.IdFileItem = fileitem.IdFileItem;
                            item.DetailTypeCode = "ErrorField";
                            item.FieldName = "Cantidad de mercancía en unidades de la medida de la tarifa";
                            item.FieldType = "NUMÉRICO (15,3)";
                            item.FieldValue = (splitLine[0].Length <= 100) ? item.FieldValue = splitLine[0] : item.FieldValue = splitLine[0].Substring(0, 100) + "...";
                            item.ErrorMessage = "Error: " + e.ToString();
                            item.RegisterIndex = register;
                            file.InsertFileItemDetail(item);
                        }

                        lstpartidapermiso.Add(partidapermiso);

                        successregister++;
                    }
                    catch (Exception ex)
                    {
                        var item = new GLOSAFilesLoadedItemDetail();
                        item.IdFileItem = fileitem.IdFileItem;
                        item.DetailTypeCode = "ErrorRegister";                        
                        item.ErrorMessage = "Error: " + ex.ToString();
                        item.RegisterIndex = register;
                        file.InsertFileItemDetail(item);
                    }
                    register++;
                }

                var distinctidpartida = new List<int>();
                distinctidpartida = listidpartida.Distinct().ToList();
                foreach (int id in distinctidpartida)
                {
                    newpartida = new SATPartida();
                    var y = new List<SATPartidaPermiso>();
                    y = lstpartidapermiso.Where(o => o.IdSATPartida == id).ToList();
                    newpartida.IdSATPartida = id;
                    SetPartidaPermisos(newpartida, y);
                }
                //Update File Item
                file.UpdateFileItem(fileitem, register, successregister);
            }
            catch (Exception ex)
            {
                var item = new GLOSAFilesLoadedItemDetail();
                item.IdFileItem = fileitem.IdFileItem;
                item.DetailTypeCode = "ErrorRegister";                
                item.ErrorMessage = "Error: " + ex.ToString();
                file.InsertFileItemDetail(item);
            }
        }        
    }
}
