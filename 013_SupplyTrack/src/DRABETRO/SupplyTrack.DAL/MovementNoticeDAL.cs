/*
 * Stores and queries movement notices and their details through named iBATIS statements on a
 * lazily bound mapper. Most methods run a single statement. CreaAvisoTraslado and ActualizaAcuses
 * instead run a whole batch inside one mapper transaction, committing only if every step succeeds
 * and rolling back before rethrowing otherwise. MotivoTrasladoDAL is a separate lookup class that
 * does not derive from GenericDAL and keeps its own mapper field.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class MovementNoticeDAL : GenericDAL<MovementNotice, Int32, MovementNotice>
    {
        #region Constructors
        public MovementNoticeDAL()
        {
            selectObjectString = "SelectMovementNoticeById";
            insertString = "InsertMovementNotice";
            updateString = "UpdateMovementNotice";
            // The physical delete uses a with-details statement, so removing a notice by object
            // goes through that statement.
            physicalDeleteObjectString = "DeleteMovementNoticeWithDetails";
        }
        #endregion

        /// <summary>
        /// Runs the same statement as selectObjectString but takes a plain int id as the parameter.
        /// </summary>
        public MovementNotice SelectMovementNoticeById(int IdMovementNotice)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MovementNotice>("SelectMovementNoticeById", IdMovementNotice);
        }

        public IList<MovementNotice> SearchMovementNotice(MovementNotice obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MovementNotice>("SearchMovementNotice", obj);
        }

        public IList<MovementNotice> SelectAllMovementNotice(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MovementNotice>("SelectAllMovementNotice", IdCompany);
        }

        public void UpdateFirmaElectronicaSerie(MovementNotice obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateFirmaElectronicaSerie", obj);
        }

        public void UpdateAcknowledgement(MovementNotice obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateAcknowledgementMovementNotice", obj);
        }

        public void UpdateMovementType(MovementNotice obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateMovementType", obj);
        }

        public MovementNotice SelectMovementForFile(int id)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MovementNotice>("SelectMovementForFile", id);
        }
        public IList<MovementNotice> SelectMovementNoticeByFolioAndRFC(MovementNotice obj)
        {
            if (this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<MovementNotice>("SelectMovementNoticeByFolioAndRFC", obj);
        }

        /// <summary>
        /// The statement's scalar result is read as a bool; CreaAvisoTraslado uses it to reject
        /// duplicate folios.
        /// </summary>
        public bool ExistsMovementNoticeFolio(MovementNotice obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<bool>("ExistsMovementNoticeFolio", obj);
        }

        /// <summary>
        /// Inserts each notice with its details in one transaction. For notices A, B and C where
        /// B's folio already exists, A and its details are inserted, B throws, and the rollback
        /// removes A, so nothing is kept. The list items are changed in place (ids assigned), but
        /// the list reference itself is never reassigned.
        /// </summary>
        public void CreaAvisoTraslado(ref List<MovementNotice> avisos)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            try
            {
                mapper.BeginTransaction();

                foreach (MovementNotice aviso in avisos)
                {
                    // A null Folio skips the existence query entirely, so notices without a folio
                    // are always inserted.
                    if (aviso.Folio == null || ExistsMovementNoticeFolio(aviso) == false)
                    {
                        // Insert returns the generated key as object; if it comes back null, the
                        // unboxing cast throws and the batch rolls back.
                        aviso.IdMovementNotice = (int)mapper.Insert("InsertMovementNotice", aviso);
                        foreach (MovementNoticeDetail avdet in aviso.Details)
                        {
                            // Each detail gets the parent id just produced before its own insert;
                            // a null Details collection would throw and roll back the batch.
                            avdet.IdMovementNotice = aviso.IdMovementNotice;
                            mapper.Insert("InsertMovementNoticeDetail", avdet);
                        }
                    }
                    else
                    {
                        // The message comes from the ExistMovementNotice resource formatted with
                        // the folio; throwing here lands in the catch block below.
                        throw (new Exception(string.Format(Resources.SupplyTrack.ExistMovementNotice, aviso.Folio.ToString())));
                    }
                }
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Undoes every insert made since BeginTransaction, then throws the same exception
                // object to the caller.
                mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Applies acknowledgement updates to all notices atomically: one failing update rolls back
        /// the earlier ones. An empty list just commits an empty transaction.
        /// </summary>
        public void ActualizaAcuses(List<MovementNotice> lst)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            try
            {
                mapper.BeginTransaction();
                foreach (MovementNotice avdet in lst)
                {
                    mapper.Update("UpdateAcknowledgementMovementNotice", avdet);
                }
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
        }

        public MovementNotice SelectMovementNoticeCURPByPatente(int idPatente)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MovementNotice>("SelectMovementNoticeCURPByPatente", idPatente);
        }

        public IList<MovementNotice> SelectMovementNoticeByControlNumber(MovementNotice objMovementNotice)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MovementNotice>("SelectMovementNoticeByControlNumber", objMovementNotice);
        }

        public IList<MovementNotice> SelectMovementNoticeByFolio(MovementNotice objMovementNotice)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MovementNotice>("SelectMovementNoticeByFolio", objMovementNotice);
        }

        public string SelectCostoEstandarByNumeroParte(string numeroParte)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectCostoEstandarByNumeroParte", numeroParte);
        }

        /// <summary>
        /// Returns the statement's bool for the given notice id.
        /// </summary>
        public bool IsMovementNoticeModulated(int IdMovementNotice)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsMovementNoticeModulated", IdMovementNotice);
        }
        public void LiberarMercanciaMovementNotice(MovementNotice objMovementNotice)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaMovementNotice", objMovementNotice);

        }

        /// <summary>
        /// All ids travel as one string parameter; how they are split or matched is up to the
        /// statement.
        /// </summary>
        public void updateMovementNoticeDate(string MovementNoticeIds)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateMovementNoticeDate", MovementNoticeIds);
        }

        /// <summary>
        /// Returns the statement's scalar result as an Int32, the highest folio consecutive for the
        /// company and prefix in param.
        /// </summary>
        public int SelectMaxFolioConsecutiveByIdCompanyPrefix(MovementNoticeNumberPattern param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Int32>("SelectMaxFolioConsecutiveByIdCompanyPrefix", param);
        }
    }
    /// <summary>
    /// Stand-alone lookup for transfer reasons; it does not inherit GenericDAL, so it declares its
    /// own mapper.
    /// </summary>
    public class MotivoTrasladoDAL
    {
        public IList<MotivoTrasladoOBJ> SelectMotivoTraslado(MotivoTrasladoOBJ parameter)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MotivoTrasladoOBJ>("SelectMotivoTraslado", parameter);
        }
        #region ISqlMapper

        /// <summary>
        /// Stays null until the first SelectMotivoTraslado call binds it to Mapper.Instance().
        /// </summary>
        protected IBatisNet.DataMapper.ISqlMapper mapper = null;

        #endregion

    }
}
