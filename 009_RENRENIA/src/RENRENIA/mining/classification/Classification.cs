using Accord.Statistics.Filters;
using System.Collections.Generic;
using System;
using System.Data;
using System.Linq;
using RENRENIA.data;
using Accord.MachineLearning;

namespace RENRENIA.mining.classification
{
    /// <summary>
    /// Reduces a training table and a test set to the fields they have in common.
    /// </summary>
    public class Classification
    {
        /// <summary>
        /// newTraining gets columns [ID, shared fields in ordinal order, class]. Each newTest entry
        /// holds ID plus the shared fields in the same order, without the class. Fields present on
        /// one side only are dropped. test must not be empty, because First() defines the test
        /// fields from its first observation.
        /// </summary>
        public static void AlignDatasets(DataTable training, string idName, string className, List<Dictionary<string, string>> test, out DataTable newTraining, out List<Dictionary<string, string>> newTest)
        {
            string[] trainingFields;

            // Obtener el conjunto de campos del training (encabezados)
            Datatable.GetFieldNames(training, out trainingFields);

            // Solo considerar los campos input que no son ID ni Class
            trainingFields = trainingFields.Where(o => o != idName && o != className).ToArray();


            // Convertir el listado de campos de test (desde su primera observación "Diccionario",
            // puesto que todos comparten la misma estructura de campos) a un array
            string[] testFields = test.First().Keys.ToArray();

            // Eliminar el campo ID del conjunto de campos de test
            // (para poder aplicar compararlo con los campos input del training, 
            // que tampoco consideran el campo ID)
            testFields = testFields.Where(o => o != idName).ToArray();

            // Ahora si se compara el conjunto de los campos de training con el de test para identificar los comunes
            string[] sharedFields = trainingFields.Intersect(testFields).ToArray();

            if (sharedFields.Length == 0)
            {
                throw new ArgumentException("There is no common vocabulary between the training and test datasets.\n\n" +
                    "Please, increase the number of texts in the training corpus and generate the doc-ngram matrix again.");
            }

            // Preparar los campos en forma definitiva (incluyendo ID y class)
            sharedFields = prepareArray(sharedFields, idName, className);

            // Crear un datatable (de training) que considera los campos comunes/compartidos antes determinados (en formato definitivo)
            Datatable.Create(sharedFields, out newTraining);

            foreach (DataRow row in training.Rows)
            {
                // Crear una nueva instancia a partir del datatable preparado
                DataRow newInstance = newTraining.NewRow();

                // Copiar los valores de cada campo disponible en la nueva instancia desde el dataset original
                foreach (string sharedfield in sharedFields)
                {
                    // training must have columns named idName and className, since they are copied
                    // along with the shared fields.
                    newInstance[sharedfield] = row[sharedfield];
                }

                // Añadir la nueva instancia al training set final
                newTraining.Rows.Add(newInstance);
            }

            newTest = new List<Dictionary<string, string>>();

            // Cada elemento de test es un documento (con características)
            foreach (Dictionary<string, string> testObservation in test)
            {
                Dictionary<string, string> newObservation = new Dictionary<string, string>();

                // The loop stops before the last element, className, so test observations carry
                // the ID and features only. Every observation must contain every shared key, or
                // the indexer throws KeyNotFoundException.
                for (int i = 0; i < sharedFields.Length - 1; i++)
                {
                    string sharedfield = sharedFields[i];

                    newObservation.Add(sharedfield, testObservation[sharedfield]);
                }

                newTest.Add(newObservation);
            }
        }

        /// <summary>
        /// Sorts the input array in place. Example: {"b", "a"} with "id" and "class" gives {"id",
        /// "a", "b", "class"}.
        /// </summary>
        private static string[] prepareArray(string[] array, string idName, string className)
        {
            string[] newArray = new string[array.Length + 2];

            // Ordenación alfabética
            Array.Sort(array, StringComparer.Ordinal);

            newArray[0] = idName; // Incluir en el primer campo el nombre elegido para el ID

            for (int n = 0; n < array.Length; n++)
            {
                newArray[n + 1] = array[n];
            }

            newArray[newArray.Length - 1] = className; // Incluir en el último el nombre de la class

            return newArray;
        }
    }
}
