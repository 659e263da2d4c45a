using System;

namespace SupplyTrack.Objects
{
    public class CustomerInventoryFinder
    {
        #region Properties

        /// <summary>
        /// Obtiene o establece parametro de busqueda de un numero.
        /// </summary>
        public string ContainsNumber { get; set; }

        /// <summary>
        /// Obtiene o establece parametro de busqueda de un nombre de cliente.
        /// </summary>
        public string ContainsCustomer { get; set; }

        /// <summary>
        /// Obtiene o establece parametro de busqueda de un modelo en el calendario.
        /// </summary>
        public string ContainsModel { get; set; }

        /// <summary>
        /// Obtiene o establece parametro de busqueda del Identificador del cliente.
        /// </summary>
        public int? IdCustomer { get; set; }

        /// <summary>
        /// Obtiene o establece parametro de busqueda de la fecha de emision del calendario
        /// </summary>
        public DateTime? IssueDateStart { get; set; }

        /// <summary>
        /// Obtiene o establece parametro de busqueda del rango de la fecha de emision del calendario
        /// </summary>
        public DateTime? IssueDateEnd { get; set; }

        /// <summary>
        /// Obtiene o establece parametro de busqueda del Identificador del modelo del calendario
        /// </summary>
        public int? IdModel { get; set; }

        /// <summary>
        /// Obtiene o establece parametro de busqueda del estatus de cerrado del calendario. Si lo busca, es en base a la propiedad Saldo <= 0
        /// de lo contrario lo dejo aparte, porque calcula el estatus de manera diferente
        /// </summary>
        public bool? Closed { get; set; }

        /// <summary>
        /// Obtiene o establece parametro de busqueda del estatus activo o cancelado del calendario.
        /// </summary>
        public bool? Active { get; set; }
        /// <summary>
        /// Obtiene o establece parametro de busqueda del calendario usado especificamente en la ventana de productos, utilizando en el control de calendarios de cliente.
        /// </summary>
        public int? IdCustomerInventory { get; set; }

        /// <summary>
        /// Obtiene o establece parametro de busqueda usado para obtener solo la informacion necesaria en la ventana de productos en el control de calendarios de cliente.
        /// </summary>
        public Guid? CustomerInventoryDetailGuid { get; set; }
        /// <summary>
        /// Obtiene o establece parametro de busqueda usado para obtener solo la informacion necesaria en la ventana de productos en el control de calendarios de cliente.
        /// </summary>
        public Guid? CustomerInventoryGuid { get; set; }
        /// <summary>
        /// Obtiene o establece parametro de busqueda usado para obtener solo la informacion necesaria en la ventana de productos en el control de calendarios de cliente.
        /// </summary>
        public int? IdCustomerInventoryDetail { get; set; }

        #endregion
    }
}
