using System;
using System.IO;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Tools
{
    /// <summary>
    /// Esta clase representa el objeto que almacena la información de un archivo csv.
    /// </summary>
    [Serializable()]
    public class CsvTable
    {
        /// <summary>
        /// Esta variable contiene la información que se extrae del archivo.
        /// </summary>
        public string[,] Data;

        /// <summary>
        /// Constructor vacío para poder serializar.
        /// </summary>
        public CsvTable() { }

        /// <summary>
        /// Este es el constructor que se utiliza para crear un objeto de CSVReader
        /// Que contiene los datos que tiene el archivo.
        /// </summary>
        /// <param name="reader">TextReader: este parámetro es el reader para obtener el texto del archivo.</param>
        public CsvTable(TextReader reader)
        {
            string strAll, str;
            string[] arryRow, rows, arryData;
            int intRow, intCol;
            strAll = reader.ReadToEnd();
            rows = strAll.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            string dummy = rows[0];

            arryRow = dummy.Split(',');
            this.Data = new string[rows.Length, arryRow.Length];

            intRow = 0;
            foreach (string row in rows)
            {
                arryData = row.Split(',');
                intCol = 0;
                foreach (string sdata in arryData)
                {
                    this.Data[intRow, intCol] = sdata;
                    intCol++;
                }
                intRow++;
            }
        }

        /// <summary>
        /// Esta propiedad devuelve el número de filas del archivo.
        /// </summary>
        public int RowCount
        {
            get
            {
                return this.Data.GetLength(0);
            }
        }

        /// <summary>
        /// Esta propiedad devuelve el número de columnas del archivo.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return this.Data.GetLength(1);
            }
        }

        /// <summary>
        /// Esta función valida si la columna y fila que se está solicitando existen en el array de resultados.
        /// </summary>
        /// <param name="row">Int32: posición en el array de la fila solicitada.</param>
        /// <param name="col">Int32: posición en el array de la columna solicitada.</param>
        /// <returns>Boolean: Si la posiciones están dentro del rango del array, de lo contrario retorna false.</returns>
        private bool validRowColumn(int row, int col)
        {
            if (row < this.RowCount)
            {
                if (col < this.ColumnCount)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Esta función de utiliza para obtener un string de la fila y columna solicitadas.
        /// </summary>
        /// <param name="row">Int32: posición en el array de la fila solicitada.</param>
        /// <param name="col">Int32: posición en el array de la columna solicitada.</param>
        /// <returns>String: Retorna el valor en esa posición.</returns>
        public string GetString(int row, int col)
        {
            if (validRowColumn(row, col))
            {
                return this.Data[row, col].ToString();
            }
            return null;
        }

        /// <summary>
        /// Esta función de utiliza para obtener un DateTime de la fila y columna solicitadas.
        /// </summary>
        /// <param name="row">Int32: posición en el array de la fila solicitada.</param>
        /// <param name="col">Int32: posición en el array de la columna solicitada.</param>
        /// <returns>DateTime: Retorna el valor en esa posición.</returns>
        public DateTime? GetDateTime(int row, int col)
        {
            if (validRowColumn(row, col))
            {
                try
                {
                    return DateTime.Parse(this.Data[row, col].ToString());
                }
                catch
                {
                    return Transform.ToDateTime(this.Data[row, col].ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// Esta función de utiliza para obtener un Boolean de la fila y columna solicitadas.
        /// </summary>
        /// <param name="row">Int32: posición en el array de la fila solicitada.</param>
        /// <param name="col">Int32: posición en el array de la columna solicitada.</param>
        /// <returns>Booleanl: Retorna el valor en esa posición.</returns>
        public bool? GetBoolean(int row, int col)
        {
            if (validRowColumn(row, col))
            {
                try
                {
                    return Boolean.Parse(this.Data[row, col].ToString());
                }
                catch
                {
                    return Transform.ToBoolean(this.Data[row, col].ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// Esta función de utiliza para obtener un Decimal de la fila y columna solicitadas.
        /// </summary>
        /// <param name="row">Int32: posición en el array de la fila solicitada.</param>
        /// <param name="col">Int32: posición en el array de la columna solicitada.</param>
        /// <returns>Decimal: Retorna el valor en esa posición.</returns>
        public decimal? GetDecimal(int row, int col)
        {
            if (validRowColumn(row, col))
            {
                try
                {
                    return Decimal.Parse(this.Data[row, col].ToString());
                }
                catch
                {
                    return Transform.ToDecimal(this.Data[row, col].ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// Esta función de utiliza para obtener un Int32 de la fila y columna solicitadas.
        /// </summary>
        /// <param name="row">Int32: posición en el array de la fila solicitada.</param>
        /// <param name="col">Int32: posición en el array de la columna solicitada.</param>
        /// <returns>Int32: Retorna el valor en esa posición.</returns>
        public int? GetInt32(int row, int col)
        {
            if (validRowColumn(row, col))
            {
                try
                {
                    return Int32.Parse(this.Data[row, col].ToString());
                }
                catch
                {
                    return Transform.ToInt32(this.Data[row, col].ToString());
                }
            }
            return null;
        }
    }
}
