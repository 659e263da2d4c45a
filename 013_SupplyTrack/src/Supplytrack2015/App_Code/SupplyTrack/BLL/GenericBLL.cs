/*
 * Business-layer entry point for MainCode records. It derives from GenericBLL with MainCode as
 * entity and result type, MainCodeDAL as data access and int as key. It adds queries and writes
 * for measurement units and package types, both in general and as linked to a catalog. Every added
 * method creates a new MainCodeDAL, forwards its argument and returns what the DAL gives back,
 * with no checks or changes here. No state is shared between calls, so they can be made in any
 * order.
 */
using System.Collections.Generic;


using System.Web;



using Brimelor.Logic;

using SupplyTrack.DAL;

using SupplyTrack.Objects;



namespace SupplyTrack.BLL

{
    public class MainCodeBLL : GenericBLL<MainCode, MainCodeDAL, int, MainCode>

    {

        /// <summary>
        /// The login info goes only to the base constructor; none of the methods below pass it to
        /// the DAL.
        /// </summary>
        public MainCodeBLL(LoginInfo info)

            : base(info)

        { }



        /// <summary>
        /// The whole MainCode is forwarded, so which of its fields narrow the result is decided by
        /// the DAL query.
        /// </summary>
        public IList<MainCode> SelectMeasurementUnits(MainCode param)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            IList<MainCode> list = objMainCodeDAL.SelectMeasurementUnits(param);

            return list;

        }



        public IList<MainCode> SelectPackageTypes(MainCode param)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            IList<MainCode> list = objMainCodeDAL.SelectPackageTypes(param);

            return list;

        }



        public IList<MainCode> SelectMeasurementUnitXCatalogo(MainCode param)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            IList<MainCode> list = objMainCodeDAL.SelectMeasurementUnitXCatalogo(param);

            return list;

        }



        public IList<MainCode> SelectPackageTypeXCatalogo(MainCode param)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            IList<MainCode> list = objMainCodeDAL.SelectPackageTypeXCatalogo(param);

            return list;

        }



        public void insertMeasurementUnitXCatalogo(MainCode param)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            objMainCodeDAL.insertMeasurementUnitXCatalogo(param);

        }



        public void insertPackageTypeXCatalogo(MainCode param)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            objMainCodeDAL.insertPackageTypeXCatalogo(param);

        }



        public void updateMeasurementUnitXCatalogo(MainCode param)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            objMainCodeDAL.updateMeasurementUnitXCatalogo(param);

        }



        public void updatePackageTypeXCatalogo(MainCode param)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            objMainCodeDAL.updatePackageTypeXCatalogo(param);

        }





        /// <summary>
        /// Removal is keyed by the catalog id alone, unlike insert and update, which take a full
        /// MainCode.
        /// </summary>
        public void deletePackageTypeXCatalogo(int idCatalogo)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            objMainCodeDAL.deletePackageTypeXCatalogo(idCatalogo);

        }



        public void deleteMeasurementUnitXCatalogo(int idCatalogo)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            objMainCodeDAL.deleteMeasurementUnitXCatalogo(idCatalogo);

        }



        /// <summary>
        /// Returns one MainCode rather than a list; whatever the DAL yields for no match is passed
        /// back unchanged.
        /// </summary>
        public  MainCode SelectMAINCodeByCode(MainCode objCode)

        {

            MainCodeDAL objMainCodeDAL = new MainCodeDAL();

            return objMainCodeDAL.SelectMAINCodeByCode(objCode);

        }

    }

}
