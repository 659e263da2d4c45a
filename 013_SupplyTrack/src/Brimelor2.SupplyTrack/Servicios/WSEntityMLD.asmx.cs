/*
 * Runs an ASMX web service that creates entity records and looks them up, using the nested Entity
 * class as the wire format both ways. InsertEntity authenticates the caller and resolves country,
 * state and city catalog ids from the request's codes and city name. It adds a city that is not
 * found, inserts the entity, links it to its parent and reports the outcome in an InsertResult.
 * ConsultEntity and ConsultEntityByID read rows from the data layer with the configured connection
 * string and copy selected columns onto Entity. Each call builds its own objects, so nothing is
 * shared between requests.
 */
using Brimelor.Shared.Params;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web.Services;
using System.Web.UI;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WSEntityMLD : System.Web.Services.WebService
    {

        #region WebMethods

        /// <summary>
        /// Flat transfer object for all three web methods. Its string fields start as empty
        /// strings, so an instance built in code has no null strings unless one is assigned.
        /// </summary>
        public class Entity
        {
            public int identidad;
            public int idPais;
            public int idCiudad;
            public Boolean active;
            public int idEstado;
            public int idGiro;
            public bool productor;
            public int numeroCI;
            public double minimoHorarios;
            public double porcentajeHoriarios;
            public int idEntidadP;
            public char tipo;
            public int idTimeZone;
            public int idDefaultLocation;

            public string numeroEntidad = string.Empty;
            public string numeroComporativo = string.Empty;
            public string razonSocial = string.Empty;
            public string dir1 = string.Empty;
            public string cp = string.Empty;
            public string telefono1 = string.Empty;
            public string telefono2 = string.Empty;
            public string fax = string.Empty;
            public string rfc = string.Empty;
            public string pgWeb1 = string.Empty;
            public string pgWeb2 = string.Empty;
            public string siglas = string.Empty;
            public string urlLogo = string.Empty;
            public string curp = string.Empty;
            public string nombreCorto = string.Empty;
            public string loginContacto = string.Empty;
            public string repesentanteLegal = string.Empty;
            public string rfcRepresentanteLegal = string.Empty;
            public string ciudad = string.Empty;
            public string estado = string.Empty;
            public string pais = string.Empty;
            public string fullDescription = string.Empty;
            public string scanCode = string.Empty;
            public string preSubjectTest = string.Empty;
            public string CountryCode = string.Empty;
            public string StateCode = string.Empty;
            public string CityCode = string.Empty;
            public Boolean byInvitation = false;
        }
        /// <summary>
        /// Returns fixed text and touches neither authentication nor data.
        /// </summary>
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        [WebMethod]
        public InsertResult InsertEntity(string authenticationCode, WSEntityMLD.Entity entity)
        {
            // The configured key goes with the caller's code into the authentication object.
            // Authentication and the catalog lookups run outside the try, so a failure there
            // reaches the caller as an exception, not as an InsertResult.
            string linkTran = ConfigurationSettings.AppSettings["PublicKeyEncrypt"];
            AuthenticationBrimelorD aBrimelorD = new AuthenticationBrimelorD(authenticationCode, linkTran);
            LoginInfo logg = LoginInfo.Authenticate(aBrimelorD);
            Entidad ent = new Entidad();
            CatalogoBLL catNeg = new CatalogoBLL(logg);
            Catalogo catPais = new Catalogo();
            Catalogo _cat = new Catalogo();


            // The lookups are nested: state needs a found country, and city needs a found state. A
            // null code or a missing country or state skips every deeper level and leaves those
            // ids unset on ent.
            if (entity.CountryCode != null)
            {
                _cat.StringVar3 = entity.CountryCode;
                catPais = catNeg.SelectCountryByIsoCode(_cat);
                if (catPais != null)
                {
                    ent.IdPais = catPais.IdCatalogo;

                    Catalogo catEstado = new Catalogo();
                    Catalogo _catEstado = new Catalogo();
                    if (entity.StateCode != null)
                    {
                        // The state query is keyed by the country row's StringVar3 together with
                        // the requested state code.
                        _catEstado.StringVar1 = catPais.StringVar3;
                        _catEstado.StringVar3 = entity.StateCode;
                        catEstado = catNeg.selectCatalogoState(_catEstado);
                        if (catEstado != null)
                        {
                            ent.IdEstado = catEstado.IdCatalogo;


                            Catalogo cat = new Catalogo();
                            Catalogo _cat2 = new Catalogo();

                            // The city is searched by the state row's StringVar3, set in both
                            // string slots, and by the requested name, set in both name slots.
                            cat.StringVar2 = catEstado.StringVar3;
                            cat.StringVar3 = catEstado.StringVar3;
                            cat.Name = entity.ciudad;
                            cat.Nombre = entity.ciudad;
                            cat = catNeg.SelectCityByStateStrV(cat);
                            if (cat != null) ent.IdCiudad = cat.IdCatalogo;
                            else
                            {
                                // No matching city exists, so one is created. Its parent codes
                                // come from the request's CountryCode and StateCode rather than
                                // the catalog rows, and its culture comes from the login. The id
                                // returned by the insert becomes the entity's city.
                                Catalogo catCiudad = new Catalogo();
                                catCiudad.IdDominio = 10;
                                catCiudad.Name = entity.ciudad;
                                catCiudad.Nombre = entity.ciudad;
                                catCiudad.Descripcion = null;
                                catCiudad.Description = null;
                                catCiudad.StringVar1 = entity.CountryCode;
                                catCiudad.StringVar2 = null;
                                catCiudad.StringVar3 = entity.StateCode;
                                catCiudad.Culture = logg.Culture;
                                catCiudad.Activo = true;
                                int idCityCat = catNeg.InsertGenericCatalogo(catCiudad);
                                ent.IdCiudad = idCityCat;
                            }
                        }
                    }
                }
            }

            // Only these fields of the incoming Entity reach the stored record; rfc, dir1, the
            // phones and the rest are not copied. Email is always empty and LoginContacto always
            // null, whatever the request holds.
            ent.IdEntidadP = entity.idEntidadP;
            ent.ByInvitation = entity.byInvitation;
            ent.NumeroEntidad = entity.numeroEntidad;
            ent.NumeroCorporativo = entity.numeroComporativo;
            ent.RazonSocial = entity.razonSocial;
            ent.NombreCorto = entity.nombreCorto;
            ent.Email = string.Empty;
            ent.Activo = entity.active;
            ent.Tipo = entity.tipo;
            ent.URLLogo = entity.urlLogo;
            ent.LoginContacto = null;

            InsertResult result = new InsertResult();
            try
            {
                EntidadBLL catEntidad = new EntidadBLL(logg);
                // Insert returns the new entity's id, which is needed both for the parent link and
                // for the reply.
                int cResult = catEntidad.Insert(ent);

                Entidad entityEntidad = new Entidad();
                entityEntidad.IdEntidad = cResult;
                entityEntidad.IdEntidadP = entity.idEntidadP;
                // The link to the parent runs after the insert. If it throws, Error is true even
                // though the entity row was already inserted.
                catEntidad.InsertEntityByEntity(entityEntidad);
                // On success Message holds one item, the new id as text; for example, id 57 gives
                // "57".
                result.Message.Add(cResult.ToString());
            }
            catch (Exception ex)
            {
                result.Error = true;
                result.Message.Add(ex.ToString());
            }
            return result;
        }
        [WebMethod]
        public List<Entity> ConsultEntity(string razonSocial, string direccion, string codigoPostal, string nombreCorto, int idEntidadP)
        {
            List<Entity> lsEntity = new List<Entity>();
            // This method takes no authentication code. It queries with the application connection
            // string and the default culture.
            string cnx = ApplicationSettings.ConnectionString;
            DataTable dt = new DataTable();
            dt = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarEntidadesByWS(cnx, razonSocial, direccion, codigoPostal, nombreCorto, LoginInfo.DefaultCulture, idEntidadP).Tables[0];

            // Zero rows give an empty list, not null.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Entity entity = new Entity();
                entity.numeroEntidad = dt.Rows[i]["NumeroEntidad"].ToString();
                entity.razonSocial = dt.Rows[i]["RazonSocial"].ToString();
                entity.rfc = dt.Rows[i]["RFC"].ToString();
                entity.dir1 = dt.Rows[i]["Dir1"].ToString();
                entity.cp = dt.Rows[i]["CP"].ToString();
                entity.estado = dt.Rows[i]["Estado"].ToString();
                entity.pais = dt.Rows[i]["Pais"].ToString();
                // DBNull.ToString() yields an empty string, so a missing IdEntidad makes int.Parse
                // throw and fails the whole call.
                entity.identidad = int.Parse(dt.Rows[i]["IdEntidad"].ToString());
                // char.Parse needs exactly one character: "P" gives 'P', while an empty or longer
                // value throws.
                entity.tipo = char.Parse(dt.Rows[i]["Tipo"].ToString());
                entity.urlLogo = dt.Rows[i]["Logotipo"].ToString();
                lsEntity.Add(entity);
            }

            return lsEntity;
        }

        [WebMethod]
        public Entity ConsultEntityByID(int idEntity)
        {
            string cnx = ApplicationSettings.ConnectionString;

            // Only the first row of the first table is used. An id with no row makes Rows[0] throw
            // instead of returning null.
            DataRow dr = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(cnx, idEntity, "").Tables[0].Rows[0];


            // Maps the same columns as ConsultEntity except Logotipo, so urlLogo stays empty here.
            return new Entity
            {
                numeroEntidad = dr["NumeroEntidad"].ToString(),
                razonSocial = dr["RazonSocial"].ToString(),
                rfc = dr["RFC"].ToString(),
                dir1 = dr["Dir1"].ToString(),
                cp = dr["CP"].ToString(),
                estado = dr["Estado"].ToString(),
                pais = dr["Pais"].ToString(),
                identidad = int.Parse(dr["IdEntidad"].ToString()),
                tipo = char.Parse(dr["Tipo"].ToString())
            };
        }
        #endregion
    }
}
