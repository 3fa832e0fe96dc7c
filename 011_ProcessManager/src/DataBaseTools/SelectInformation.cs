using System.Collections.Generic;

namespace ProcessManager.DataBaseTools
{
    /// <summary>
    /// BLock of Informaion that represent a Select of a Data Base
    /// </summary>
    public class SelectInformation : OperationInformation
    {
        /// <summary>
        /// Name of the Table where the rows are searched
        /// </summary>
        protected string PNombreTabla;

        /// <summary>
        /// List of the name of the fields of the Table that be used as a Filter to select the registry
        /// </summary>
        protected List<string> PCampos;

        /// <summary>
        /// List of Values that work as a Filter to select the registry
        /// </summary>
        protected List<string> PValores;

        /// <summary>
        /// Constructor of the SelectInformation class
        /// </summary>
        /// <param name="pNombreTabla">Name of the Table where the rows are searched</param>
        /// <param name="pCampos">List of the name of the fields of the Table that be used as a Filter to select the registry</param>
        /// <param name="pValores">List of Values that work as a Filter to select the registry</param>
        public SelectInformation(string pNombreTabla, List<string> pCampos, List<string> pValores)
        {
            PNombreTabla = pNombreTabla;
            PCampos = pCampos;
            PValores = pValores;
        }

        /// <summary>
        /// Instruction that will be used in order to select the rows that match every field with its value.
        /// The values are already SQL literals, as the callers build them
        /// </summary>
        public string Comando
        {
            get
            {
                string comando = ComandoSelectAll + " WHERE ";

                for (int i = 0; i < PCampos.Count; i++)
                {
                    comando += PCampos[i] + " = " + PValores[i];
                    if (i != PCampos.Count - 1)
                        comando += " AND ";
                }
                return comando;
            }
        }

        /// <summary>
        /// Instruction that will be used in order to select all the rows of the table
        /// </summary>
        public string ComandoSelectAll
        {
            get { return "SELECT * FROM " + PNombreTabla; }
        }
    }
}
