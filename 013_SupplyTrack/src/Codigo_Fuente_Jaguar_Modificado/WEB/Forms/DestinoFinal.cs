/*
 * Serializable holder of one final destination: location id, RFCDestino, business name, address,
 * postal code, and city, state and country, each as string fields.
 */
using System;

namespace SupplyTrack.WEB.Forms
{
    [Serializable]
    public class DestinoFinal
    {
        public string IdUbicacion;
        public string RFCDestino;
        public string RazonSocialDestino;
        public string DomicilioDestino;
        public string CPDestino;
        public string IdCiudadDestino;
        public string CiudadDestino;
        public string IdEstadoDestino;
        public string EstadoDestino;
        public string IdPais;
        public string PaisDestino;
    }
}
