using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class CargoOrderNumberPatternBLL : GenericBLL<CargoOrderNumberPattern, CargoOrderNumberPatternDAL, int, CargoOrderNumberPattern>
    {
        private CargoOrderNumberPatternDAL objCargoOrderNumberPatternDAL = new CargoOrderNumberPatternDAL();
        public CargoOrderNumberPatternBLL(LoginInfo li)
            : base(li)
        {
        }
        #region metodos Generados

        /// <summary>
        /// Obtiene el identificador de un patrón de acuerdo con sus parametros 
        /// </summary>
        /// <param name="pattern">Objeto CargoOrderNumberPattern</param>
        /// <returns>Identificador del patrón de Entrada</returns>
        public int SelectIdCargoOrderNumberPattern(CargoOrderNumberPattern pattern)
        {

            CargoOrderNumberPatternDAL dal = new CargoOrderNumberPatternDAL();
            return dal.SelectIdCargoOrderNumberPattern(pattern);
        }
        /// <summary>
        /// Obtiene el lstado de patrones
        /// </summary>
        /// <returns>Listado de patrones Entrada</returns>
        public IList<CargoOrderNumberPattern> SelectAllCargoOrderNumberPattern()
        {
            CargoOrderNumberPatternDAL dal = new CargoOrderNumberPatternDAL();
            return dal.SelectAllCargoOrderNumberPattern();
        }
        /// <summary>
        /// Obtiene un patrón por su identificador
        /// </summary>
        /// <param name="Id">Identificador del patron</param>
        /// <returns>Objeto CargoOrderNumberPattern </returns>
        public CargoOrderNumberPattern SelectCargoOrderNumberPatternById(int Id)
        {
            CargoOrderNumberPatternDAL dal = new CargoOrderNumberPatternDAL();

            return dal.SelectCargoOrderNumberPatternById(Id);
        }
        /// <summary>
        /// Metodo que retorna si existe un numero de entrada en un patron de acuerdo a los parametros
        /// </summary>
        /// <param name="pattern">Objeto CargoOrderNumberPattern</param>
        /// <returns>True o False si existe el Numero de Entrada</returns>
        public bool ExistCargoOrderNumberPattern(CargoOrderNumberPattern pattern)
        {
            CargoOrderNumberPatternDAL dal = new CargoOrderNumberPatternDAL();
            return dal.ExistCargoOrderNumberPattern(pattern);
        }
        /// <summary>
        /// Metodo que obtiene un objeto de patron de acuerdo a sus parametros  
        /// </summary>
        /// <param name="pattern">Objeto CargoOrderNumberPattern</param>
        /// <returns>Objeto CargoOrderNumberPattern</returns>
        public CargoOrderNumberPattern SelectObjCargoOrderNumberPattern(CargoOrderNumberPattern pattern)
        {
            CargoOrderNumberPatternDAL dal = new CargoOrderNumberPatternDAL();
            return dal.SelectObjCargoOrderNumberPattern(pattern);
        }
        
        #endregion
        #region Metodos Personalizados

        /// <summary>
        /// Metodo para Obtener El Ultimo Numero De entrada por sede de acuerdo al patron
        /// </summary>
        /// <param name="pattern">CargoOrderNumberPattern</param>
        /// <returns>Long que representa el numero de Entrada</returns> 
        public long NextEntryNumberPattern(CargoOrderNumberPattern pattern)
        {
            bool flag = false;

            long generateLastNoEntryNumber = 0;

            //Obtener el ultimo no. de entrada por sede filtrando por Sede y Tipo de Operacion

            CargoOrderBLL bll = new CargoOrderBLL(li);


            try
            {
                // obtener todas las entradas     
                foreach (CargoOrder entrada in bll.SelectCargoOrderByIdOfficeLocation(new CargoOrder() { IdOfficeLocation = pattern.IdOfficeLocation, OperationType=pattern.OperationType }))
                {
                    // van atomizando los numeros de entrada con .ParseNumber
                    long? numberEntrye = pattern.ParseNumber(entrada.CargoOrderNumber.ToString());
                    // si existe el numero cambia bool indicando que existe
                    if (numberEntrye.HasValue) flag = true;

                    // verificar el numero de entrada y si es mayor a la atomización, cambiar el generateLastNoEntryNumber
                    if (numberEntrye.HasValue && numberEntrye.Value > generateLastNoEntryNumber) generateLastNoEntryNumber = numberEntrye.Value;
                }
                // si no existe el numero y tiene valor inicial entonces se asignara
                if (!flag && pattern.InitialValue >= 0)
                {
                    if (generateLastNoEntryNumber == 0)
                    {
                        generateLastNoEntryNumber = pattern.InitialValue;
                        return generateLastNoEntryNumber;
                    }
                }
                // si existe el numero y tiene un valor inicial mayor
                else if (flag && pattern.InitialValue >= 0)
                {
                    if (pattern.InitialValue > generateLastNoEntryNumber)
                    {
                        generateLastNoEntryNumber = pattern.InitialValue;
                        return generateLastNoEntryNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoOrderBLL; Class:CargoOrderDAL; Method:NextEntryNumberPattern; " + ex.Message);
            }
            // si no cumple se aumentara uno. 
            return generateLastNoEntryNumber + 1;
        }

        #endregion

    }
}
