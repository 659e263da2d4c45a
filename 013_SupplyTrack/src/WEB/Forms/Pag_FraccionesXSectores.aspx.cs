/*
 * Maintains the links between a chosen SectorEspecifico and its FraccionArancelaria entries. The
 * sector dropdown decides which links LoadTable shows in grdFraccionesXSector. Rows are added
 * through an autocomplete control in the grid footer and removed with the grid's delete command,
 * and each change calls LoadTable again to rebind the grid and refresh its update panel. Users
 * lacking role "1762" are redirected to the no-access page on every request.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

using SupplyTrack.Localization;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.UserControls;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_FraccionesXSectores : SupplyTrackPage
    {
        /// <summary>
        /// The role check runs before the first-request fill of ddlSector, and
        /// Response.Redirect(string) ends the response there.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            #region Verificar Seguridad
            SecurityBLL securityBLL = new SecurityBLL(loginInfo);
            if (!securityBLL.IsInRole("1762"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
            #endregion

            if (!IsPostBack)
            {
                LlenarDDL();
            }
        }

        #region Sector

        private void LlenarDDL()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SectorEspecificoBLL sectorBLL = new SectorEspecificoBLL(loginInfo);

            ListItem vacio = new ListItem("(---)", "-1");

            ddlSector.DataValueField = "IdSectorEspecifico";
            ddlSector.DataTextField = "TextoVistaDDL";
            ddlSector.DataSource = sectorBLL.SelectAllSectorEspecifico();
            ddlSector.DataBind();
            // The (---) placeholder with value -1 is inserted after DataBind, which rebuilds the
            // items; LoadTable treats -1 as no sector chosen.
            ddlSector.Items.Insert(0, vacio);
        }

        protected void ddlSector_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorSector.Text = "";
            LoadTable();
        }

        #endregion

        #region  Fracciones X Sector

        protected void grdFraccionesXSector_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdFraccionesXSector.PageIndex = e.NewPageIndex;
            LoadTable();
        }

        /// <summary>
        /// Reads the sector from ddlSector on each call, so paging, adding and deleting all rebind
        /// against the current selection.
        /// </summary>
        private void LoadTable()
        {
            int IdSectorEspecifico = int.Parse(ddlSector.SelectedValue);

            if (IdSectorEspecifico != -1)
            {
                grdFraccionesXSector.ShowFooter = true;
                grdFraccionesXSector.ShowHeader = true;
                grdFraccionesXSector.ShowHeaderWhenEmpty = true;

                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

                FraccionesXSectoresEspBLL FraccionXSectorBLL = new FraccionesXSectoresEspBLL(loginInfo);

                IList<FraccionesXSectoresEsp> lista = FraccionXSectorBLL.GetFraccionesXSector(IdSectorEspecifico);

                // A GridView with no rows renders no footer, and the footer holds the add
                // controls. So one blank object is bound, and its row is hidden after binding.
                if (lista.Count == 0)
                {
                    FraccionesXSectoresEsp obj = new FraccionesXSectoresEsp();
                    lista.Add(obj);

                    grdFraccionesXSector.DataSource = lista;
                    grdFraccionesXSector.DataBind();
                    grdFraccionesXSector.Visible = true;
                    grdFraccionesXSector.Rows[0].Visible = false;
                }
                else
                {
                    grdFraccionesXSector.DataSource = lista;
                    grdFraccionesXSector.DataBind();
                    grdFraccionesXSector.Visible = true;
                }
            }
            else
            {
                // With the placeholder selected, the grid is unbound and shows neither rows nor a
                // footer.
                grdFraccionesXSector.DataSource = null;
                grdFraccionesXSector.DataBind();
            }

            updGrdFraccionesXSector.Update();
        }

        //Eliminar registro del grid
        protected void grdFraccionesXSector_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            // The id comes from the deleted row's data key named IdFraccionesXSectoresEsp, and the
            // record is removed by PhysicalDelete before the grid is rebuilt.
            int IdFraccionesXSectoresEsp = Convert.ToInt32(e.Keys["IdFraccionesXSectoresEsp"]);

            lblErrorSector.Text = "";
            FraccionesXSectoresEspBLL FraccionXSectorBLL = new FraccionesXSectoresEspBLL(loginInfo);
            FraccionXSectorBLL.PhysicalDelete(IdFraccionesXSectoresEsp);
            LoadTable();
        }

        //Agregar fraccion
        protected void btnAddMaterial_OnClick(object sender, EventArgs e)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            // The autocomplete control lives in the grid footer, so it exists only after LoadTable
            // has bound a sector and shown the footer.
            SupplyTrackAutocompleteAdd txtFraccionXAgregar = (SupplyTrackAutocompleteAdd)grdFraccionesXSector.FooterRow.FindControl("txtFraccionXAgregar");
            int IdSectorEspecifico = int.Parse(ddlSector.SelectedValue);
            // An empty valueID becomes -1, so nothing is inserted unless both a sector and an
            // entry are chosen; for example, sector 5 with valueID "" is skipped without a
            // message.
            int IdFraccionArancelaria = !string.IsNullOrEmpty(txtFraccionXAgregar.valueID) ? int.Parse(txtFraccionXAgregar.valueID) : -1;
            lblErrorSector.Text = "";
            if (IdSectorEspecifico != -1 && IdFraccionArancelaria > 0)
            {
                FraccionesXSectoresEspBLL FraccionXSectorBLL = new FraccionesXSectoresEspBLL(loginInfo);

                //Comprobar si ya existe con el mismo sector
                if (!FraccionXSectorBLL.ExisteFraccionXSector(IdFraccionArancelaria, IdSectorEspecifico))
                    FraccionXSectorBLL.InsertFraccionXSector(IdFraccionArancelaria, IdSectorEspecifico);
                else
                    lblErrorSector.Text = Resources.SupplyTrack.FraccionXSectorYaExiste;
            }

            // The grid is rebound whether or not an insert took place, so it shows the stored
            // links after every attempt.
            LoadTable();
        }

        /// <summary>
        /// Clears only the autocomplete input and the error text; the grid is not rebound.
        /// </summary>
        protected void btnCancelAddMaterial_OnClick(object sender, EventArgs e)
        {
            lblErrorSector.Text = "";
            SupplyTrackAutocompleteAdd txtFraccionXAgregar = (SupplyTrackAutocompleteAdd)grdFraccionesXSector.FooterRow.FindControl("txtFraccionXAgregar");
            txtFraccionXAgregar.Clear();
        }

        #endregion
    }
}
