using System;

namespace ProcessManager
{
    public class CrapwareAlgorithm
    {
        /// <summary>
        /// //static method that returns the int index (value) corresponding to the process and categorie passed in.
        /// compares a process and a selected categ values to each otter once, use weights to get indexes.
        /// </summary>
        /// <param name="process"></param>
        /// <param name="categorie"></param>
        /// <returns></returns>
        public static int GetPercentProcess_Categorie(ProcessManager.Structs.ProcessStruct process, ProcessManager.Categories.Categorie categorie)
        {
            int retornar = 0;
            float sumatoria = 0;
            //Compararemos las características de un proceso con los valores que estan dentro de una categoría
            sumatoria += GetPercentValues(process.CPUUsage, categorie.ValuesStruct.CPUUsage);
            sumatoria += GetPercentValues(process.MemoryUsage, categorie.ValuesStruct.MemoryUsage);
            sumatoria += GetPercentValues(process.StartMenuItemsAssociatedwithProcess, categorie.ValuesStruct.StartMenuItemsAssociatedwithProcess);
            sumatoria += GetPercentValues(process.ProcessAge, categorie.ValuesStruct.ProcessAge);
            sumatoria += GetPercentValues(process.MultipleProcessInstances, categorie.ValuesStruct.MultipleProcessInstances);
            sumatoria += GetPercentValues(process.ProcessLoadsAtStartup, categorie.ValuesStruct.ProcessLoadsAtStartup);
            sumatoria += GetPercentValues(process.ProcessOEMInsztall, categorie.ValuesStruct.ProcessOEMInsztall);
            sumatoria += GetPercentValues(process.TotalInsFootPSize, categorie.ValuesStruct.TotalInsFootPSize);
            sumatoria += GetPercentValues(process.DesktopIconAssociated, categorie.ValuesStruct.DesktopIconAssociated);
            sumatoria += GetPercentValues(process.TryItemsAssociated, categorie.ValuesStruct.TryItemsAssociated);
            sumatoria += GetPercentValues((int)(process.Frequency), (int)(categorie.ValuesStruct.Frequency));
            sumatoria += GetPercentValues(process.ImageFileSize, categorie.ValuesStruct.ImageFileSize);
            //Pondersaremos los valores
            int distribucionDeValores = 4 * (int)process.Frequency;
            int informacionTienposAristartArranque = process.IsProcessLoadAtStartUp ? 0 : 12;
            int consumoAltoDeCPU = process.HighCPUConsumer ? 0 : 5;
            retornar = (int)(sumatoria/(12 + distribucionDeValores + informacionTienposAristartArranque + consumoAltoDeCPU));
            return retornar;
        }
        
        /// <summary>
        /// Static method that compares a categorie value, with another.
        /// </summary>
        /// <param name="firstValue"></param>
        /// <param name="secondValue"></param>
        /// <returns></returns>
        protected static float GetPercentValues(float firstValue, float secondValue)
        {
            float iretval = 0;
            try
            {
                //Encontrar cual es el valor mínimo
                float valorMinimo = Math.Min(firstValue, secondValue);
                //Encuentra cual es el valor máximo
                float valorMaximo = Math.Max(firstValue, secondValue);
                if (valorMinimo > 0)
                {
                    //hacer la operación de conversión a valor de porcentaje
                    iretval = RoundNumber((valorMinimo / valorMaximo) * 100);
                }
                else
                {
                    //colocarlo a 100 si los valores son iguales, sino a 0
                    if (firstValue == secondValue)
                        iretval = 100;
                    else
                        iretval = 0;
                }
            }
            catch
            {
            }
            return iretval;
        }

        /// <summary>
        /// Static method that return a rounded value
        /// </summary>
        /// <param name="numberToRound"></param>
        /// <returns></returns>
        protected static float RoundNumber(float numberToRound)
        {
            float value = 0;

            try
            {
                int increment = 2;

                do
                {
                    value = (float)Math.Round(numberToRound, increment);
                    increment++;
                }
                while (value == 0);
            }
            catch
            {
            }

            return value;
        }
    }
}
