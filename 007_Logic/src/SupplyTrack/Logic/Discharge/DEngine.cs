using System;
using System.Collections.Generic;
using System.Collections;

namespace SupplyTrack.Objects.Discharge
{
	/// <summary>
	/// Descripción breve de DEngine.
	/// </summary>
	public abstract class DEngine
	{
        public string globalMessage = "";

        /// <summary>
        /// Descarga de mercancía contra entradas y, si queda cantidad pendiente, contra su BOM:
        /// Retorna 0 si no hubo error
        /// Retorna >0 si hubo error.
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        protected double system_discharge(DSummary summary, DStockOutput output)
        {
            return system_discharge(summary, output, (DMaterial)new DStockMaterial(output.IdMaterial), output.Quantity, output.IdUnit);
        }

        private double system_discharge(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            double Notdischarged = validate_out_in(summary, output, material, quantity, idUnit);
            if (Notdischarged > 0)
            {
                Notdischarged = validate_bom(summary, output, material, Notdischarged, idUnit);
            }
            return Notdischarged;
        }

        /// <summary>
        /// Descarga de mercancía:
        /// Retorna 0 si no hubo error
        /// Retorna >0 si hubo error.
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        protected double dischargeByPart(DSummary summary, DStockOutput output)
        {
            return dischargeByPart(summary, output, (DMaterial)new DStockMaterial(output.IdMaterial), output.Quantity, output.IdUnit);
        }

        private double dischargeByPart(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            double Notdischarged = validate_out_in(summary, output, material, quantity, idUnit);
            return Notdischarged;
        }

        /// <summary>
        /// Valida una cantidad de salida contra los sustitutos
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="output"></param>
        /// <param name="material"></param>
        /// <param name="quantity"></param>
        /// <param name="idUnit"></param>
        /// <returns></returns>
        private double validate_out_in(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            double remainingQuantity = quantity;

            if (remainingQuantity < 0)
            {
                globalMessage = "Negative quantities detected: " + material.GetPercentageRequired() + "R/" + material.GetPercentageScrap() + "S/" + material.GetPercentageWaste() + "W ";

                //register not discharged
                register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
            }

            IList<DStockInput> lst_inputs = search_inputs(summary, material, output);

            summary.InputsUsedCount += lst_inputs.Count;

            if (lst_inputs.Count > 0)
            {
                //intenta descargar cada una de las entradas encontradas
                remainingQuantity = validate_quantity(summary, output, material, remainingQuantity, idUnit, lst_inputs);
            }
            else
            {
                globalMessage = "No balance available";
                //register not discharged
                register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
            }

            // ya no hubo forma de retomarlo, intenta con los sustitutos
            if (remainingQuantity > 0 && material is DElement)
            {
                //verifica sustitutos
                IList<DSubstitute> substitutes = get_element_substitutes(summary, (DElement)material, output.EffectiveDate);
                summary.SubstitutesUsedCount += substitutes.Count;

                foreach (DSubstitute substitute in substitutes)
                {
                    //cae recursiv
                    remainingQuantity = validate_out_in(summary, output, substitute, remainingQuantity, substitute.IdUnit);

                    //si la cantidad fué satisfecha entonces sale del ciclo
                    if (remainingQuantity <= 0)
                    {
                        break;
                    }
                }
            }

            return remainingQuantity;
        }

        /// <summary>
        /// Valida una cantidad de salida contra las entradas
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="output"></param>
        /// <param name="material"></param>
        /// <param name="quantity"></param>
        /// <param name="idUnit"></param>
        /// <param name="inputs"></param>
        /// <returns></returns>
        private double validate_quantity(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit, IList<DStockInput> inputs)
        {
            double remainingQuantity = quantity;

            if (remainingQuantity < 0)
            {
                globalMessage = "Negative quantities detected: " + material.GetPercentageRequired() + "R/" + material.GetPercentageScrap() + "S/" + material.GetPercentageWaste() + "W ";
                //register not discharged
                register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
            }

            //Comienza la descarga de cada una de las entradas encontradas, mientras la cantidad
            //restante sea >0
            foreach (DStockInput input in inputs)
            {
                DInputExpired dInputExpired = get_expiration_date(input.IdPedimento);

                if (dInputExpired.ExpiredDate <= DateTime.Today && dInputExpired.ExpiredDate != DateTime.MinValue)
                {
                    globalMessage = "There is balance but expired";
                    //register not discharged
                    register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
                }

                else
                {
                    //realiza la descarga contra una entrada en particular
                    remainingQuantity = perform_discharge(summary, output, material, remainingQuantity, idUnit, input);
                }

                if (remainingQuantity <= 0)
                {
                    break;
                }
            }

            return remainingQuantity;
        }

        /// <summary>
        /// Valida una cantidad a descargar contra su BOM (estructura de producción)
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="output"></param>
        /// <param name="material"></param>
        /// <param name="quantity"></param>
        /// <param name="idUnit"></param>
        /// <returns></returns>
        private double validate_bom(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            if (quantity < 0)
            {
                globalMessage = "The BOM element has negative quantities" + material.GetPercentageRequired() + "R/" + material.GetPercentageScrap() + "S/" + material.GetPercentageWaste() + "W" + get_unit(idUnit);
                //register not discharged
                register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
            }
            //saca el BOM
            IList<DElement> lst_elements = get_material_elements(summary, material, output.EffectiveDate);

            if (lst_elements.Count > 0)
            {
                summary.ExplosionsCount++;

                //hace la descarga contra cada elemento
                foreach (DElement dElement in lst_elements)
                { 

                     double notDischarged = system_discharge(summary, output, (DMaterial)dElement, (double)quantity, dElement.IdUnit);
                     if (notDischarged > 0 )
                     {
                         if (globalMessage == "")
                         {
                             globalMessage = "No balance available";
                         }
                         register_not_discharged(summary, output, dElement, notDischarged, dElement.IdUnit, globalMessage);
                     }
                }
            }


            //Caso donde no hay estructura sigue descarga con esta partida
            else
            {
                double notDischarged = validate_out_in(summary, output, material, quantity, idUnit);
                if (notDischarged > 0)
                {
                    if (globalMessage == "")
                    {
                        globalMessage = "No balance available";
                    }
                    register_not_discharged(summary, output, material, notDischarged, idUnit, globalMessage);
                }
            }
           
            return 0;
        }

        protected void register_not_discharge(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit, String reason)
        {
            register_not_discharged(summary, output, material, quantity, idUnit, reason);
        }

        /// <summary>
        /// Registra una descarga que no pudo ser realizada + el motivo
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="output"></param>
        /// <param name="material"></param>
        /// <param name="quantity"></param>
        /// <param name="idUnit"></param>
        /// <param name="reason"></param>
        private void register_not_discharged(DSummary summary, DStockOutput output,
            DMaterial material, double quantity, int idUnit, string reason)
        {
            DResultNotDischarged dResultNotDischarged = new DResultNotDischarged();
            dResultNotDischarged.Output = output;
            dResultNotDischarged.Material = material;
            dResultNotDischarged.IdUnit = idUnit;
            dResultNotDischarged.RequiredQuantity = quantity * material.GetPercentageRequired();
            dResultNotDischarged.ScrapQuantity = quantity * material.GetPercentageScrap();
            dResultNotDischarged.WasteQuantity = quantity * material.GetPercentageWaste();
            dResultNotDischarged.Reason = globalMessage;


            persist_not_discharge_result(summary, dResultNotDischarged);
            summary.NotDischargedResults.Add(dResultNotDischarged);
            globalMessage = "";
        }

        /// <summary>
        /// Intenta realizar una descarga
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="output"></param>
        /// <param name="material"></param>
        /// <param name="quantity"></param>
        /// <param name="idUnit"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        private double perform_discharge(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit, DStockInput input)
        {
            //cantidades
            double materialQuantity = material.GetTotalQuantity();
            double inputQuantity = input.CurrentQuantity;

            //descarga
            if (quantity > 0 && materialQuantity > 0 && inputQuantity > 0)
            {
                double conversionFactor = get_conversion_factor(summary, material, idUnit, input.IdUnit);

                if (conversionFactor <= 0)
                {
                    //register not discharged
                    globalMessage = "The conversion factor is negative or cero from " + get_unit(input.IdUnit) + " to " + get_unit(output.IdUnit) + " with material " + get_material(material.IdMaterial);
                    register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
                }

                //regla de 3 cantidad * factor materia / factor bom * factor conversion
                double outputQuantity = ((double)quantity * (double)materialQuantity ) * (double)conversionFactor;

                if (outputQuantity < 0)
                {
                    globalMessage = "Negative quantities detected" + material.GetPercentageRequired() + "R/" + material.GetPercentageScrap() + "S/" + material.GetPercentageWaste() + "W" + get_unit(idUnit);
                    //register not discharged
                    register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
                }
                //calcula transform

                double dischargeQuantity = outputQuantity;
                double previousInputQuantity = inputQuantity;

                double newInputQuantity = (double)inputQuantity - outputQuantity;

                if (newInputQuantity > 0)
                {
                    inputQuantity = newInputQuantity;
                    outputQuantity = (double)outputQuantity;
                    dischargeQuantity = 0;
                }
                else
                {
                    //El num absoluto es la cantidad descargada actual pues la última cantidad actual de la entrada
                    dischargeQuantity = (double)Math.Abs(newInputQuantity);
                    outputQuantity = inputQuantity;
                    inputQuantity = 0;
                }

                //re-asigna la cantidad
                input.CurrentQuantity = inputQuantity;

                DResultDischarged dResultDischarged = new DResultDischarged();
                dResultDischarged.Input = input;
                dResultDischarged.Output = output;
                dResultDischarged.Material = material;
                dResultDischarged.IdUnit = input.IdUnit;
                dResultDischarged.PreviousQuantity = previousInputQuantity;
                dResultDischarged.CurrentQuantity = inputQuantity;
                dResultDischarged.RequiredQuantity = outputQuantity * material.GetPercentageRequired();
                dResultDischarged.ScrapQuantity = outputQuantity * material.GetPercentageScrap();
                dResultDischarged.WasteQuantity = outputQuantity * material.GetPercentageWaste();
                dResultDischarged.IdOriginalUnit = idUnit; ;
                dResultDischarged.OriginalQuantity = quantity;
                if (output.DischargeByBOM)
                {
                    dResultDischarged.OriginalQuantity = (quantity * materialQuantity * conversionFactor);
                }

                try
                {
                    //persiste y agrega al resumen
                    persist_discharge_result(summary, dResultDischarged);
                    //persiste la cantidad actual
                    persist_input_current_quantity(summary, input);
                    //add summary
                    summary.DischargedResults.Add(dResultDischarged);

                    //el resultado es la cantidad no descargada
                    return (double)dischargeQuantity / (double)materialQuantity / (double)conversionFactor;

                }
                catch (Exception dischargeNotPersisted)
                {
                    throw new DErrorDischargeNotPersisted(dResultDischarged, dischargeNotPersisted);
                }

            }

            return quantity;
        }

        protected double Automatic_validate_out(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            return Automatic_validate_out_in(summary, output, material, quantity, idUnit);
        }

        private double Automatic_validate_out_in(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            double remainingQuantity = quantity;

            if (remainingQuantity < 0)
            {
                globalMessage = Properties.Resources.NegativeQuantities + ": " + material.GetPercentageRequired() + "R/" + material.GetPercentageScrap() + "S/" + material.GetPercentageWaste() + "W ";

                //register not discharged
                register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
            }

            if (remainingQuantity > 0)
            {
                IList<DStockInput> lst_inputs = new List<DStockInput>();

                lst_inputs = Automatic_search_inputs(summary, material, output);

                if (lst_inputs.Count <= 0)
                {
                    if (output.IdCountryOfOrigin != summary.IdPais)
                    {
                        lst_inputs = search_inputs(summary, material, output);
                    }
                }

                summary.InputsUsedCount += lst_inputs.Count;

                if (lst_inputs.Count > 0)
                {
                    //intenta descargar cada una de las entradas encontradas
                    remainingQuantity = Automatic_validate_quantity(summary, output, material, remainingQuantity, idUnit, lst_inputs);
                }

                // ya no hubo forma de retomarlo, intenta con los sustitutos
                if (remainingQuantity > 0 && material is DElement)
                {
                    //verifica sustitutos
                    IList<DSubstitute> substitutes = get_element_substitutes(summary, (DElement)material, output.EffectiveDate);
                    summary.SubstitutesUsedCount += substitutes.Count;

                    foreach (DSubstitute substitute in substitutes)
                    {
                        //cae recursiv
                        remainingQuantity = Automatic_validate_out_in(summary, output, substitute, remainingQuantity, substitute.IdUnit);

                        //si la cantidad fué satisfecha entonces sale del ciclo
                        if (remainingQuantity <= 0)
                        {
                            break;
                        }
                    }
                }
            }

            return remainingQuantity;
        }

        protected double Automatic_validate_quantity(DSummary summary, DStockOutput output, IList<DStockInput> inputs)
        {
            return Automatic_validate_quantity(summary, output, (DMaterial)new DStockMaterial(output.IdMaterial), output.Quantity, output.IdUnit, inputs);
        }

        private double Automatic_validate_quantity(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit, IList<DStockInput> inputs)
        {
            double remainingQuantity = quantity;

            //check des
            if (remainingQuantity < 0)
            {
                globalMessage = Properties.Resources.NegativeQuantities + ": " + material.GetPercentageRequired() + "R/" + material.GetPercentageScrap() + "S/" + material.GetPercentageWaste() + "W ";
                //register not discharged
                register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
            }

            if (remainingQuantity > 0)
            {
                //Comienza la descarga de cada una de las entradas encontradas, mientras la cantidad
                //restante sea >0
                foreach (DStockInput input in inputs)
                {
                    DInputExpired dInputExpired = get_expiration_date(input.IdPedimento);

                    if (dInputExpired.ExpiredDate <= DateTime.Today && dInputExpired.ExpiredDate != DateTime.MinValue)
                    {
                        globalMessage = Properties.Resources.BalanceExpired;
                        //register not discharged
                        register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
                    }
                    else
                    {
                        //realiza la descarga contra una entrada en particular
                        remainingQuantity = Automatic_perform_discharge(summary, output, material, remainingQuantity, idUnit, input);
                    }

                    if (remainingQuantity <= 0)
                    {
                        break;
                    }
                }
            }

            return remainingQuantity;
        }

        protected double Automatic_validate_bom_(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            return Automatic_validate_bom(summary, output, material, quantity, idUnit);
        }

        private double Automatic_validate_bom(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            output.DischargeByBOM = true;

            double remainingQuantity = quantity;

            if (quantity < 0)
            {
                DUnitMaterial unit = get_unit(idUnit);

                globalMessage = Properties.Resources.BOMNegativeQuantities + ": " + material.GetPercentageRequired() + "R/" + material.GetPercentageScrap() + "S/" + material.GetPercentageWaste() + "W " + unit.Unit;
                //register not discharged
                register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
            }

            if (remainingQuantity > 0)
            {
                //saca el BOM
                IList<DElement> lst_elements = get_material_elements(summary, material, output.EffectiveDate);

                if (lst_elements.Count > 0)
                {
                    summary.ExplosionsCount++;

                    int tmpCountryOfOrigin = output.IdCountryOfOrigin;

                    //hace la descarga contra cada elemento
                    foreach (DElement dElement in lst_elements)
                    {
                        output.IdCountryOfOrigin = dElement.IdCountryOfOriginERP;

                        remainingQuantity = Automatic_System_Discharge(summary, output, dElement, quantity, dElement.IdUnit);
                 
                        if (remainingQuantity > 0)
                        {
                            globalMessage = "BOM: Element " + dElement.IdMaterial + " " + Properties.Resources.NoBalance;
                            register_not_discharged(summary, output, dElement, remainingQuantity, dElement.IdUnit, globalMessage);
                        }
                    }

                    output.IdCountryOfOrigin = tmpCountryOfOrigin;
                }

                //Caso donde no hay estructura sigue descarga con esta partida
                else
                {
                    if (remainingQuantity > 0)
                    {
                        globalMessage = "BOM: " + Properties.Resources.NoBalance;
                        register_not_discharged(summary, output, material, remainingQuantity, idUnit, globalMessage);
                    }
                }
            }

            return remainingQuantity;
        }

        /// <summary>
        /// Intenta realizar una descarga
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="output"></param>
        /// <param name="material"></param>
        /// <param name="quantity"></param>
        /// <param name="idUnit"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        private double Automatic_perform_discharge(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit, DStockInput input)
        {
            //cantidades
            double materialQuantity = material.GetTotalQuantity();
            double inputQuantity = input.CurrentQuantity;

            //descarga
            if (quantity > 0 && materialQuantity > 0 && inputQuantity > 0)
            {
                double conversionFactor = get_conversion_factor(summary, material, idUnit, input.IdUnit);

                if (conversionFactor <= 0)
                {
                    DUnitMaterial unitSource = get_unit(input.IdUnit);
                    DUnitMaterial unitTarget = get_unit(output.IdUnit);

                    DMaterialName materialName = get_material(material.IdMaterial);

                    globalMessage = Properties.Resources.ConversionFactor0;
                    globalMessage = globalMessage.Replace("{0}", unitSource.Unit);
                    globalMessage = globalMessage.Replace("{1}", unitTarget.Unit);
                    globalMessage = globalMessage.Replace("{2}", materialName.MaterialName);

                    //register not discharged
                    register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
                }
                else
                {
                    //regla de 3 cantidad * factor materia / factor bom * factor conversion
                    double outputQuantity = ((double)quantity * (double)materialQuantity) * (double)conversionFactor;

                    if (outputQuantity < 0)
                    {
                        DUnitMaterial unit = get_unit(idUnit);

                        globalMessage = "Negative quantities detected: " + material.GetPercentageRequired() + "R/" + material.GetPercentageScrap() + "S/" + material.GetPercentageWaste() + "W " + unit.Unit;
                        //register not discharged
                        register_not_discharged(summary, output, material, quantity, idUnit, globalMessage);
                    }
                    //calcula transform

                    double dischargeQuantity = outputQuantity;
                    double previousInputQuantity = inputQuantity;

                    double newInputQuantity = (double)inputQuantity - outputQuantity;

                    if (newInputQuantity > 0)
                    {
                        inputQuantity = newInputQuantity;
                        outputQuantity = (double)outputQuantity;
                        dischargeQuantity = 0;
                    }
                    else
                    {
                        //El num absoluto es la cantidad descargada actual pues la última cantidad actual de la entrada
                        dischargeQuantity = (double)Math.Abs(newInputQuantity);
                        outputQuantity = inputQuantity;
                        inputQuantity = 0;
                    }

                    //re-asigna la cantidad
                    input.CurrentQuantity = inputQuantity;

                    DResultDischarged dResultDischarged = new DResultDischarged();
                    dResultDischarged.Input = input;
                    dResultDischarged.Output = output;
                    dResultDischarged.Material = material;
                    dResultDischarged.IdUnit = input.IdUnit;
                    dResultDischarged.PreviousQuantity = previousInputQuantity;
                    dResultDischarged.CurrentQuantity = inputQuantity;
                    dResultDischarged.RequiredQuantity = outputQuantity * material.GetPercentageRequired();
                    dResultDischarged.ScrapQuantity = outputQuantity * material.GetPercentageScrap();
                    dResultDischarged.WasteQuantity = outputQuantity * material.GetPercentageWaste();
                    dResultDischarged.IdOriginalUnit = idUnit; ;
                    dResultDischarged.OriginalQuantity = quantity;
                    if (output.DischargeByBOM)
                    {
                        dResultDischarged.OriginalQuantity = (quantity * materialQuantity * conversionFactor);
                    }

                    try
                    {
                        //persiste y agrega al resumen
                        persist_discharge_result(summary, dResultDischarged);
                        //persiste la cantidad actual
                        persist_input_current_quantity(summary, input);                                
                        //add summary
                        summary.DischargedResults.Add(dResultDischarged);

                        //el resultado es la cantidad no descargada
                        return (double)dischargeQuantity / (double)materialQuantity / (double)conversionFactor;

                    }
                    catch (Exception dischargeNotPersisted)
                    {
                        throw new DErrorDischargeNotPersisted(dResultDischarged, dischargeNotPersisted);
                    }
                }
            }

            return quantity;
        }

	    #region Abstracts Methods

        /// <summary>
        /// Retorna la lista de entradas que satisfacen el material y su información
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="material"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        protected abstract IList<DStockInput> search_inputs(DSummary summary, DMaterial material, DStockOutput output);

        
        /// <summary>
        /// Retorna la lista de materiales sustitutos que cumplen con la información del elemento
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="element"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        protected abstract IList<DSubstitute> get_element_substitutes(DSummary summary, DElement element, DateTime date);


        /// <summary>
        /// Retorna la lista interna de materiales de un material
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="material"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        protected abstract IList<DElement> get_material_elements(DSummary summary, DMaterial material, DateTime date);


        /// <summary>
        /// Retorna el factor de conversión entre dos unidades contra un material
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="material"></param>
        /// <param name="idUnitSource"></param>
        /// <param name="idUnitTarget"></param>
        /// <returns></returns>
        protected abstract double get_conversion_factor(DSummary summary, DMaterial material, int idUnitSource, int idUnitTarget);


        /// <summary>
        /// Retorna la fecha de vencimiento de un pedimento
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        protected abstract DInputExpired get_expiration_date(int IdPrepedimento);

        /// <summary>
        /// Retorna la unidad
        /// </summary>
        /// <param name="IdUnit"></param>
        /// <returns></returns>
        protected abstract DUnitMaterial get_unit(int IdUnit);


        /// <summary>
        /// Retorna el nombre del material
        /// </summary>
        /// <param name="IdMaterial"></param>
        /// <returns></returns>
        protected abstract DMaterialName get_material(int IdMaterial);


        /// <summary>
        /// Persiste la cantidad actual
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="stockInput"></param>
        /// <returns></returns>
        protected abstract void persist_input_current_quantity(DSummary summary, DStockInput stockInput);


        /// <summary>
        /// Persiste los resultados
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        protected abstract void persist_discharge_result(DSummary summary, DResultDischarged result);


        /// <summary>
        /// Persiste los materiales no descargados
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        protected abstract void persist_not_discharge_result(DSummary summary, DResultNotDischarged result);


        protected abstract IList<DStockInput> Automatic_search_inputs(DSummary summary, DMaterial material, DStockOutput output);

        protected abstract double Automatic_System_Discharge(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit);

      #endregion
    }
}
