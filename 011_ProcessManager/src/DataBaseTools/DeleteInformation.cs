using System.Collections.Generic;

namespace ProcessManager.DataBaseTools
{
    /// <summary>
    /// BLock of Informaion that represent a Delete of a Data Base
    /// </summary>
    public class DeleteInformation : OperationInformation
    {
        /// <summary>
        /// Name of the Table that works as a Filter for delete a row
        /// </summary>
        protected string PNombreTabla;

        /// <summary>
        /// List of the name of the fields of the Table that be used as a Filter to delete the registry
        /// </summary>
        protected List<string> PCampos;

        /// <summary>
        /// List of Values that work as a Filter to delete the registry
        /// </summary>
        protected List<string> PValores;

        /// <summary>
        /// Constructor of the DeleteInformation class
        /// </summary>
        /// <param name="pNombreTabla">Name of the Table that works as a Filter for delete a row</param>
        /// <param name="pCampos">List of the name of the fields of the Table that be used as a Filter to delete the registry</param>
        /// <param name="pValores">List of Values that work as a Filter to delete the registry</param>
        public DeleteInformation(string pNombreTabla, List<string> pCampos, List<string> pValores)
        {
            PNombreTabla = pNombreTabla;
            PCampos = pCampos;
            PValores = pValores;
        }

        /// <summary>
        /// Get o set the name of the table cuuse to perform a delete
        /// </summary>
        public string NombreTabla
        {
            get { return PNombreTabla; }
            set { PNombreTabla = value; }
        }

        /// <summary>
        /// List of the fields name of the table cause to perform a delete
        /// </summary>
        public List<string> Campos
        {
            get { return PCampos; }
            set { PCampos = value; }
        }

        /// <summary>
        /// Values that will be read in the table in order search a correct value to performs a delete
        /// </summary>
        public List<string> Valores
        {
            get { return PValores; }
            set { PValores = value; }
        }

        /// <summary>
        /// Instruction that will be used in order to perfomr a delete in the particular table
        /// </summary>
        public string Comando
        {
            get
            {
                string comando = "DELETE FROM " + NombreTabla  + " WHERE ";

                for (int i = 0; i < Campos.Count; i++)
                {
                    comando += Campos[i] + " = " + Valores[i];
                    if (i != Campos.Count - 1)
                        comando += " AND ";
                }
                return comando;
            }
        }


    }
}
