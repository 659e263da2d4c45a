/*
 * Holds the data of a sales invoice as plain get/set properties with no logic of their own, so
 * each getter returns exactly what was last set. The payer id and COVE status start at -1 to mark
 * that no value has been assigned. The detail list starts as null rather than empty, and the
 * original-invoice id is nullable so it can stay null. The class is marked serializable, so its
 * fields travel with it when it is serialized.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
  /// <summary>
  /// Factura de Venta / Salida
  /// </summary>
  [Serializable()]
  public partial class FacturaVenta : Factura, IFlexField
  {
    #region "Campos"

    /// <summary>
    /// Starts as null, not as an empty list, so code that reads Detalles before anything assigns it
    /// must check for null before iterating.
    /// </summary>
    protected IList<FacturaDetalleVenta> detalles = null;

    /// <summary>
    /// Factura con formato completo con veces que aparce en otras Facturas
    /// </summary>
    protected string fullDescription = string.Empty;

    /// <summary>
    /// -1 means no COVE status has been assigned yet; StatusCOVE stores any integer without a range
    /// check.
    /// </summary>
    protected int statusCOVE = -1;

    #endregion

    /// <summary>
    /// Propiedad que contiene los detalles ligados a la Factura
    /// </summary>
    public IList<FacturaDetalleVenta> Detalles
		{
			get { return detalles; }
			set { detalles = value; }
		}

    /// <summary>
    /// Factura en Formato Completo
    /// </summary>
    public string FullDescription
    {
      get { return fullDescription; }
      set { fullDescription = value; }
    }

    /// <summary>
    /// Get the status ofthe COVE
    /// </summary>
    public int StatusCOVE
    {
      get { return statusCOVE; }
      set { statusCOVE = value; }
    }

    /// <summary>
    /// flex filed 1
    /// </summary>
    protected string flexField1 = string.Empty;
    public string FlexField1
    {
        get { return flexField1; }
        set { flexField1 = value; }
    }

    /// <summary>
    /// -1 is the "no payer" value; idPayer hands it back unchanged until a real id is set.
    /// </summary>
    protected int _idPayer = -1;
    public int idPayer
    {
        get { return _idPayer; }
        set { _idPayer = value; }
    }

    #region "Propiedades"
        private string _clavePedimento;
        public string ClavePedimento {
            get => _clavePedimento;
            set => _clavePedimento = value;
        }

        /// <summary>
        /// Nullable so that an invoice with no original keeps null instead of a sentinel id such as
        /// -1.
        /// </summary>
        private Nullable<int> _idFacturaOriginal;
        public Nullable<int> IdFacturaOriginal {
            get => _idFacturaOriginal;
            set => _idFacturaOriginal = value;
        }

        private bool _fungeCertificadoOrigen;
        public bool FungeCertificadoOrigen {
            get => _fungeCertificadoOrigen;
            set => _fungeCertificadoOrigen = value;
        }

        private string _numeroExportadorAutorizado;
        public string NumeroExportadorAutorizado {
            get => _numeroExportadorAutorizado;
            set => _numeroExportadorAutorizado = value;
        }

        /// <summary>
        /// The four Sent flags start false and change only through their own setters; nothing here
        /// links one flag to another.
        /// </summary>
        private bool _sentCity;
        public bool SentCity {
            get => _sentCity;
            set => _sentCity = value;
        }

        private bool _sentState;
        public bool SentState {
            get => _sentState;
            set => _sentState = value;
        }

        private bool _sentCity2;
        public bool SentCity2 {
            get => _sentCity2;
            set => _sentCity2 = value;
        }

        private bool _sentState2;
        public bool SentState2 {
            get => _sentState2;
            set => _sentState2 = value;
        }
      #endregion
  }
}
