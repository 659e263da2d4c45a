/*
 * Business-layer wrapper for links between fractions and specific sectors, plus checks on whether
 * an invoice or a fraction involves hydrocarbons. All calls go through one
 * FraccionesXSectoresEspDAL created with each BLL instance. The queries pass their arguments
 * straight through, while the insert and the existence check first pack the two ids into a new
 * FraccionesXSectoresEsp.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class FraccionesXSectoresEspBLL : GenericBLL<FraccionesXSectoresEsp, FraccionesXSectoresEspDAL, int, FraccionesXSectoresEsp>
    {
        private FraccionesXSectoresEspDAL objFraccionesXSectoresEspDAL = new FraccionesXSectoresEspDAL();

        #region Constructor
        public FraccionesXSectoresEspBLL(LoginInfo li)
            : base(li)
        { }
        #endregion

        public IList<FraccionesXSectoresEsp> SelectAllFraccionesXSectoresEsp()
        {
            return objFraccionesXSectoresEspDAL.SelectAllFraccionesXSectoresEsp();
        }

        public IList<FraccionesXSectoresEsp> GetFraccionesXSector(int idSector)
        {
            return objFraccionesXSectoresEspDAL.GetFraccionesXSector(idSector);
        }

        /// <summary>
        /// This method does not call ExisteFraccionXSector, so any duplicate prevention is left to
        /// the caller or the data layer.
        /// </summary>
        public void InsertFraccionXSector(int idFraccion, int idSector)
        {
            FraccionesXSectoresEsp oF = new FraccionesXSectoresEsp();
            oF.IdFraccion = idFraccion;
            oF.IdSectorEspecifico = idSector;
            // The creation date is stamped here from the server's local clock rather than supplied
            // by the caller.
            oF.CreationDate = DateTime.Now;
            objFraccionesXSectoresEspDAL.Insert(oF);
        }

        public bool ExisteFraccionXSector(int idFraccion, int idSector)
        {
            FraccionesXSectoresEsp oF = new FraccionesXSectoresEsp();
            oF.IdFraccion = idFraccion;
            oF.IdSectorEspecifico = idSector;
            return objFraccionesXSectoresEspDAL.ExisteFraccionXSector(oF);
        }

        public bool FacturaConHidrocarburo(int idFactura)
        {
            return objFraccionesXSectoresEspDAL.FacturaConHidrocarburo(idFactura);
        }

        public bool FraccionConHidrocarburo(string Fraccion)
        {
            return objFraccionesXSectoresEspDAL.FraccionConHidrocarburo(Fraccion);
        }
    }
}
