using System;


    namespace SupplyTrack.Objects
    {
        public class AdendaInvoiceDetail
        {
            #region Atributos

            private Int32 idAdendaInvoiceDetail;
            private Int32 idAdendaInvoice;
            private Int32 idDetalleFactura;
            private Int32 item;
            private Int32 idParte;
            private String descripcion;
            private Decimal cantidad;
            private Int32 idUnidadMedida = 0;
            private Decimal valorUnitario;
            private Decimal valorTotal;
            private Decimal valorDolares;
            private String accesorios;
            private String marca;
            private String modelo;
            private String subModelo;
            private String serialNumber;
            private String numeroParte;
            private String um;

            #endregion  // End of Atributos
            #region Propiedades
            /// <summary>
            /// Propiedad de la columna IdAdendaInvoiceDetail
            /// </summary>
            public Int32 IdAdendaInvoiceDetail
            {
                get { return idAdendaInvoiceDetail; }
                set { this.idAdendaInvoiceDetail = value; }
            }	

            /// <summary>
            /// Propiedad de la columna IdAdendaInvoice
            /// </summary>
            public Int32 IdAdendaInvoice
            {
                get { return idAdendaInvoice; }
                set { this.idAdendaInvoice = value; }
            }	

            /// <summary>
            /// Propiedad de la columna IdDetalleFactura
            /// </summary>
            public Int32 IdDetalleFactura
            {
                get { return idDetalleFactura; }
                set { this.idDetalleFactura = value; }
            }	

            /// <summary>
            /// Propiedad de la columna Item
            /// </summary>
            public Int32 Item
            {
                get { return item; }
                set { this.item = value; }
            }	

            /// <summary>
            /// Propiedad de la columna IdParte
            /// </summary>
            public Int32 IdParte
            {
                get { return idParte; }
                set { this.idParte = value; }
            }	

            /// <summary>
            /// Propiedad de la columna Descripcion
            /// </summary>
            public String Descripcion
            {
                get { return descripcion; }
                set { this.descripcion = value; }
            }	

            /// <summary>
            /// Propiedad de la columna Cantidad
            /// </summary>
            public Decimal Cantidad
            {
                get { return cantidad; }
                set { this.cantidad = value; }
            }	

            /// <summary>
            /// Propiedad de la columna IdUnidadMedida
            /// </summary>
            public Int32 IdUnidadMedida
            {
                get { return idUnidadMedida; }
                set { this.idUnidadMedida = value; }
            }	

            /// <summary>
            /// Propiedad de la columna ValorUnitario
            /// </summary>
            public Decimal ValorUnitario
            {
                get { return valorUnitario; }
                set { this.valorUnitario = value; }
            }	

            /// <summary>
            /// Propiedad de la columna ValorTotal
            /// </summary>
            public Decimal ValorTotal
            {
                get { return valorTotal; }
                set { this.valorTotal = value; }
            }	

            /// <summary>
            /// Propiedad de la columna ValorDolares
            /// </summary>
            public Decimal ValorDolares
            {
                get { return valorDolares; }
                set { this.valorDolares = value; }
            }	

            /// <summary>
            /// Propiedad de la columna Accesorios
            /// </summary>
            public String Accesorios
            {
                get { return accesorios; }
                set { this.accesorios = value; }
            }	

            /// <summary>
            /// Propiedad de la columna Marca
            /// </summary>
            public String Marca
            {
                get { return marca; }
                set { this.marca = value; }
            }	

            /// <summary>
            /// Propiedad de la columna Modelo
            /// </summary>
            public String Modelo
            {
                get { return modelo; }
                set { this.modelo = value; }
            }	

            /// <summary>
            /// Propiedad de la columna Submodelo
            /// </summary>
            public String Submodelo
            {
                get { return subModelo; }
                set { this.subModelo = value; }
            }	

            /// <summary>
            /// Propiedad de la columna SerialNumber
            /// </summary>
            public String SerialNumber
            {
                get { return serialNumber; }
                set { this.serialNumber = value; }
            }	

            /// <summary>
            /// Propiedad de la columna NumeroParte
            /// </summary>
            public String NumeroParte
            {
                get { return numeroParte; }
                set { this.numeroParte = value; }
            }	

            /// <summary>
            /// Propiedad de la columna UM
            /// </summary>
            public String UM
            {
                get { return um; }
                set { this.um = value; }
            }	

            #endregion  // End of Propiedades
        }
    }
