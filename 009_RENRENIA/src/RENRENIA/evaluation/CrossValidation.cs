using System;
using System.Linq;
using System.Data;
using System.IO;
using RENRENIA.data;

namespace RENRENIA.evaluation
{
    /// <summary>
    /// Builds train/test splits from zero-based row indices and writes them out as DataTables or
    /// CSV files, matching rows through a one-based ID column.
    /// </summary>
    public class CrossValidation
    {
        ///<summary>Create a Training and Test set using the array of indices in the variable 'indices' such as those created by Split8020 method. </summary>
        /////<remarks> 'indices[0]' and 'indices[1]' create the Training and the Test set respectively. The input 'table' must have one row per multilabel observation.</remarks>
        public static void CreateEvalDatasets(DataTable table, int[][] indices, string className, string idName, out DataTable training, out DataTable test, out DataTable testClasses)
        {
            // An empty idName means there is no ID column. A copy with an inserted ID field is
            // used, and every later lookup reads the column "ID".
            if (idName == "") { Datatable.InsertIDFieldandValues(table, out DataTable newtable); table = newtable.Copy(); Datatable.Clear(newtable); idName = "ID"; }
            //TRAINING
            training = table.Clone();
            for (int i = 0; i < table.Rows.Count; i++) //for each row-observation in the big table
            {
                DataRow row = table.Rows[i];
                // IDs are one-based while the indices are zero-based positions, so ID 1 matches
                // index 0. IDs must run 1..n for every selected row to be found.
                if (indices[0].Contains(Convert.ToInt32(row[idName]) - 1)) //if the ID variable of the row is contained in the training indices then do the following
                {
                  training.ImportRow(row);
                }
            }
            //TEST
            test = new DataTable();
            for (int col = 0; col < table.Columns.Count; col++) //first, build the columns of the test dataset
            {
                // The test table omits the class column so test rows carry no outcome. Its columns
                // are added without a type, so they hold strings.
                if (table.Columns[col].ColumnName != className) { test.Columns.Add(table.Columns[col].ColumnName); } //discard the original class variables
            }
            for (int i = 0; i < table.Rows.Count; i++)  //for each row of the big table
            {
                DataRow row = table.Rows[i];
                if (indices[1].Contains(Convert.ToInt32(row[idName]) - 1))  //If it is a row index of the test set, then do the following
                { test.ImportRow(row); } //import the row of the big table into the test table
            }
            //TEST CLASSES (aka the outcome variables in the test set)
            testClasses = new DataTable(); testClasses.Columns.Add(idName); testClasses.Columns.Add(className);
            int classStart = table.Columns.Count;
            // Rows follow the order of indices[1], which Split8020 leaves sorted ascending.
            foreach (int rowIndex in indices[1]) //for each OUTCOME variable index referring to the TEST set
            {
                // b[0] throws IndexOutOfRangeException when no row has this ID.
                DataRow[] b = table.Select(idName + " = '" + (rowIndex + 1).ToString() + "'"); //select the index-observation in the whole dataset
                var row = testClasses.NewRow(); row[0] = b[0][idName].ToString(); row[1] = b[0][className].ToString(); testClasses.Rows.Add(row); //insert is as a new row in the 'testClasses' table/dataset
            }
        }

        ///<summary>Create multiple Training and Test sets using the array of indices in the variable 'folds' such as those created by GetRandomlyFoldIndices method and save them on a folder within the targeted one (such as 'sets'). A new folder (e.g. name: 'kfold') with 3 * K files (training, test, and expectations) is created. </summary>
        /////<remarks> 'folds' creates the Test set and the rest of the observations in each of the K-thesis of the big dataset create the Training set. The input 'table' must have one row per multilabel observation.</remarks>
        public static void CreateEvalDatasets(DataTable table, int[][] folds, int k, string className, string idName, string folder)
        {
            if (!folder.EndsWith("\\")) { folder = folder + "\\"; }
            string folderTest = folder + "kfold\\";//create a new folder within the targeted one (such as 'sets')

            // Any earlier kfold folder is deleted with all its files, so none from a run with a
            // larger K remains.
            if (Directory.Exists(folderTest)) { Directory.Delete(folderTest, true); }//erase directory if any and create a new one
            Directory.CreateDirectory(folderTest);

            if (idName == "") { Datatable.InsertIDFieldandValues(table,  out DataTable newtable); table = newtable.Copy(); Datatable.Clear(newtable); idName = "ID"; }
            //TRAINING AND TEST
            for (int i = 0; i < k; i++) //save the K-thesis as test files and the rest of the dataset as training files (one for each K)
            {
                string number = (i + 1).ToString();
                //TRAINING (every observation not included in the i-kth test set)
                DataTable training = table.Clone(); //Training table
                for (int j = 0; j < table.Rows.Count; j++) //for each row-observation in the big table
                {
                    DataRow row = table.Rows[j];
                    // Fold i trains on every row whose ID is not in folds[i]. With folds from
                    // GetRandomlyFoldIndices, the K test sets are disjoint and the training sets
                    // overlap.
                    if (!folds[i].Contains(Convert.ToInt32(row[idName]) - 1)) //if the ID variable of the row is not contained in the test indices then do the following
                    {
                        training.ImportRow(row);
                    }
                }
                // Files are numbered from 1, so the first fold writes training1.csv, test1.csv and
                // expected1.csv.
                Editor.Save(training, folderTest + "training" + number + ".csv"); //save the training set in the corresponding training file
                //TEST (the i-kth test set)
                DataTable test = new DataTable(); //Test table
                for (int col = 0; col < table.Columns.Count; col++) //first, build the columns of the test dataset
                {
                    if (table.Columns[col].ColumnName != className) { test.Columns.Add(table.Columns[col].ColumnName); } //discard the original class variables
                }
                for (int j = 0; j < table.Rows.Count; j++) //for each row of the big table
                {
                    DataRow row = table.Rows[j];
                    if (folds[i].Contains(Convert.ToInt32(row[idName]) - 1))  //If it is a row index of the i-kth test set, then do the following
                    { 
                        test.ImportRow(row); } //import the row of the big table into the test table
                }
                Editor.Save(test, folderTest + "test" + number + ".csv"); //save the test set in the corresponding test file
                //TEST classes (aka the outcome variables in the test set)
                DataTable testClasses = new DataTable(); testClasses.Columns.Add(idName); testClasses.Columns.Add(className);
                int classStart = table.Columns.Count;
                foreach (int index in folds[i]) //for each OUTCOME variable index referring to the i-kth TEST set
                {
                    DataRow[] b = table.Select(idName + " = '" + (index + 1).ToString() + "'"); //select the index-observation in the whole dataset
                    var row = testClasses.NewRow(); row[0] = b[0][idName].ToString(); row[1] = b[0][className].ToString(); testClasses.Rows.Add(row); //insert is as a new row in the 'testClasses' table/dataset
                }
                Editor.Save(testClasses, folderTest + "expected" + number + ".csv"); //save the expected classes in the corresponding expected file
            }
        }


        ///<summary>Randomly divide (in K folds) an array with a length of 'n', by saving the indices of each 'n' and stored them in the input array 'folds'.</summary>
        /////<remarks>It referes to classifications/prediction tasks of one label or class per observation. Each fold has n/K indices; the last fold also takes the remainder.</remarks>
        public static void GetRandomlyFoldIndices(int length, int k, out int[][] folds)
        {
            // The generator is unseeded, so each call gives a different split and none can be
            // replayed.
            Random rnd = new Random();
            int[] indices = new int[length];
            // Initialize indices
            for (int i = 0; i < length; i++) { indices[i] = i; }
            // Shuffle array
            for (int r = 0; r < 2; r++) //2 rounds are enought to mix up the n
            {
                for (int i = 0; i < length - 1; i++)
                {
                    // j runs from i+1 to length-1, so within a round no element is swapped with
                    // itself.
                    int j = i + 1 + rnd.Next(0, length - i - 1);

                    int temp = indices[i]; //classic swap method
                    indices[i] = indices[j];
                    indices[j] = temp;
                }
            }

            folds = new int[k][];
            // Length 10 with k 3 gives folds of 3, 3 and 4 taken from offsets 0, 3 and 6. A k of 0
            // throws DivideByZeroException. A k larger than length leaves the standard folds empty
            // and puts every index in the last fold.
            int elementsForStandardFold = length / k;
            int elementsForLastFold = length - (k - 1) * elementsForStandardFold;
            for (int j = 0; j < k; j++)//K times
            {
                if (j < k - 1) //if else so that empty arrays are not made
                {
                    folds[j] = new int[elementsForStandardFold]; Array.Copy(indices, j * elementsForStandardFold, folds[j], 0, elementsForStandardFold); 
                }
                else
                {
                    folds[j] = new int[elementsForLastFold]; Array.Copy(indices, j * elementsForStandardFold, folds[j], 0, elementsForLastFold); 
                }
                // Sorting changes only the order inside a fold, because the shuffle already fixed
                // its membership.
                Array.Sort(folds[j]);
            }
        }

        ///<summary>Randomly divide an array with a length of 'n', by saving the indices of each 'n' and stored them in a two dimensional array of two columns and '0.8*n' and '(1-0.8)*n' lenghts. </summary>
        /////<remarks>It referes to classifications/prediction tasks of one label or class per observation. The first index array represents the Training set (80%) and the second the Test set (20%).</remarks>
        public static void Split8020(int length, out int[][] indices)
        {
            Random rnd = new Random();
            int[] arIndices = new int[length];
            // Initialize indices
            for (int i = 0; i < length; i++)
            {arIndices[i] = i;}
            // Shuffle array
            for (int r = 0; r < 2; r++) //2 rounds are enought to mix up the n
            { 
                for (int i = 0; i < length - 1; i++)
                {
                    int j = i + 1 + rnd.Next(0, length - i - 1);

                    int temp = arIndices[i]; //classic swap method
                    arIndices[i] = arIndices[j];
                    arIndices[j] = temp;
                }
            }
            // Copy ar1 to training/test
            int rec0 = length * 80 / 100;
            // rec0 uses integer math, so length 11 gives 8 training and 3 test indices.
            int rec1 = length - rec0;
            indices = new int[2][];
            indices[0] = new int[rec0];
            indices[1] = new int[rec1];
            for (int i = 0; i < length; i++)
            {
                if (i < rec0) { indices[0][i] = arIndices[i]; }
                else { indices[1][i - rec0] = arIndices[i]; }
            }//sort the result
            Array.Sort(indices[0]); 
            Array.Sort(indices[1]);
        }
    }
}
