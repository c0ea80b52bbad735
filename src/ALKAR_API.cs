/*
 * Order request and reply shapes. ALKAR_API pairs a contact name with lines of article code and
 * requested quantity, while RootObject carries a header status, an error code and text, and a list
 * of Linea. Each Linea holds the confirmed quantity, unit, gross and net prices, discount, line
 * status, deviation reason and its own error fields.
 */
using System.Collections.Generic;

namespace QUAROVIA
{
    public class ALKAR_API
    {
        public string nombreContacto = "";
        public List<ALKAR_ITEM> lineas = new List<ALKAR_ITEM>();
        /// <summary>
        /// The only constructor, so a new request starts with exactly one line; more can be added
        /// to lineas afterwards.
        /// </summary>
        public ALKAR_API(string nom, ALKAR_ITEM item) 
        {
            nombreContacto = nom;
            lineas.Add(item);
        }
    }
    public class ALKAR_ITEM
    {
        public string codigoArticulo = "";
        public int cantidadSolicitada = 0;
        public ALKAR_ITEM(string code_article, int qte)
        {
            codigoArticulo = code_article;
            cantidadSolicitada = qte;
        }
       
    }
    public class Linea
    {
        public string numLinea { get; set; }
        public string codigoArticulo { get; set; }
        public string codigoArticuloCliente { get; set; }
        public string ean { get; set; }
        public string descripcion { get; set; }
        public int cantidadConfirmada { get; set; }
        public string unidadMedida { get; set; }
        public string esNeto { get; set; }
        public double precioBruto { get; set; }
        public double precioNeto { get; set; }
        public double descuento { get; set; }
        public string estadoLinea { get; set; }
        public string motivoDesviacion { get; set; }
        public string descripcionDesviacion { get; set; }
        public string errorCode { get; set; }
        public string textError { get; set; }
    }

    public class RootObject
    {
        public string estadoCabecera { get; set; }
        public string errorCode { get; set; }
        public string textError { get; set; }
        public List<Linea> lineas { get; set; }
    }
}
