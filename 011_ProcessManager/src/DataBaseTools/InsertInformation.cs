using System.Collections.Generic;

namespace ProcessManager.DataBaseTools
{
    /// <summary>
    /// BLock of Informaion that represent a Insertion of a Data Base
    /// </summary>
    public class InsertInformation : OperationInformation
    {
        /// <summary>
        /// Name of the Table where a row will be inserted
        /// </summary>
        protected string PNombreTabla;

        /// <summary>
        /// List of the name of the fields of the Table that receive the inserted values
        /// </summary>
        protected List<string> PCampos;

        /// <summary>
        /// List of Values that will be inserted in the registry
        /// </summary>
        protected List<string> PValores;

        /// <summary>
        /// Constructor of the InsertInformation class
        /// </summary>
        /// <param name="pNombreTabla">Name of the Table where a row will be inserted</param>
        /// <param name="pCampos">List of the name of the fields of the Table that receive the inserted values</param>
        /// <param name="pValores">List of Values that will be inserted in the registry</param>
        public InsertInformation(string pNombreTabla, List<string> pCampos, List<string> pValores)
        {
            PNombreTabla = pNombreTabla;
            PCampos = pCampos;
            PValores = pValores;
        }

        /// <summary>
        /// Get o set the name of the tabla cause to perform a insert
        /// </summary>
        public string NombreTabla
        {
            get { return PNombreTabla; }
            set { PNombreTabla = value; }
        }

        /// <summary>
        /// List of the fields name of the table cause to perform a insert
        /// </summary>
        public List<string> Campos
        {
            get { return PCampos; }
            set { PCampos = value; }
        }

        /// <summary>
        /// Values that will be written in the table when the insert is performed
        /// </summary>
        public List<string> Valores
        {
            get { return PValores; }
            set { PValores = value; }
        }

        public string Comando
        {
            get 
            {
                string comando = "INSERT INTO " + NombreTabla + "(";

                for (int i = 0; i < Campos.Count; i++)
                {
                    comando += Campos[i];
                    if (i != Campos.Count - 1)
                        comando += ", ";
                }
                comando += ") VALUES(";

                for (int i = 0; i < Valores.Count; i++)
                {
                    comando += Valores[i];
                    if (i != Valores.Count - 1)
                        comando += ", ";
                }
                comando += ")";
                return comando;
            }
        }
    }
}
