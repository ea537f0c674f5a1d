using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using RENRENIA.data;

namespace RENRENIA
{
    /// <summary>
    /// To append to, save and show data in common forms.
    /// </summary>
    public class Editor
    {
        #region AppendToFile

        /// <summary>
        /// To append a text to a file. The encoding is "iso-8859-1".
        /// </summary>
        public static void AppendToFile(string text, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(text, "iso-8859-1", fs);
        }

        /// <summary>
        /// To append a text to a file.
        /// </summary>
        public static void AppendToFile(string text, string fileName, string encoding)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(text, encoding, fs);
        }

        /// <summary>
        /// To append a string array to a file. Each string is placed on a new line.
        /// </summary>
        public static void AppendToFile(string[] stringArray, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(stringArray, fs);
        }

        /// <summary>
        /// To append a int array to a file. Each int is placed on a new line.
        /// </summary>
        public static void AppendToFile(int[] intArray, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(intArray, fs);
        }

        /// <summary>
        /// To append a double array to a file. Each double is placed on a new line.
        /// </summary>
        public static void AppendToFile(double[] doubleArray, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(doubleArray, fs);
        }

        /// <summary>
        /// To append a double jagged array to a file. Each element within each array is separated by a tab, and each array is placed on a new line.
        /// </summary>
        public static void AppendToFile(double[][] doubleJaggedArray, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(doubleJaggedArray, fs);
        }

        /// <summary>
        /// To append a string list to a file. Each string is placed on a new line.
        /// </summary>
        public static void AppendToFile(List<string> stringList, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(stringList, fs);
        }

        /// <summary>
        /// To append an int list to a file. Each int is placed on a new line.
        /// </summary>
        public static void AppendToFile(List<int> intList, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(intList, fs);
        }

        /// <summary>
        /// To append a double list to a file. Each double is placed on a new line.
        /// </summary>
        public static void AppendToFile(List<double> doubleList, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(doubleList, fs);
        }

        /// <summary>
        /// To append a string-string dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<string, string> stringStringDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(stringStringDict, fs);
        }

        /// <summary>
        /// To append a string-int dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<string, int> stringIntDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(stringIntDict, fs);
        }

        /// <summary>
        /// To append a string-double dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<string, double> stringDoubleDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(stringDoubleDict, fs);
        }

        /// <summary>
        /// To append a string-double array dictionary to a file. The file will contain a pair of numbers on the first line, representing the number of name-data pairs and the data array length,
        /// respectively. Thereafter, each name and data array element is separated by a space, and each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<string, double[]> stringDoubleArrayDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(stringDoubleArrayDict, fs);
        }

        /// <summary>
        /// To append an int-string dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<int, string> intStringDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(intStringDict, fs);
        }

        /// <summary>
        /// To append an int-int dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<int, int> intIntDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(intIntDict, fs);
        }

        /// <summary>
        /// To append an int-double dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<int, double> intDoubleDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(intDoubleDict, fs);
        }

        /// <summary>
        /// To append a double-string dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<double, string> doubleStringDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(doubleStringDict, fs);
        }

        /// <summary>
        /// To append a double-int dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<double, int> doubleIntDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(doubleIntDict, fs);
        }

        /// <summary>
        /// To append a double-double dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void AppendToFile(Dictionary<double, double> doubleDoubleDict, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(doubleDoubleDict, fs);
        }

        /// <summary>
        /// To append the whole DataTable to a file. Each element is separated by a tab, and each row is placed on a new line.
        /// </summary>
        public static void AppendToFile(DataTable dataTable, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
            save(dataTable, fs);
        }

        #endregion

        #region Save

        /// <summary>
        /// To save a text to a file. The encoding is "iso-8859-1".
        /// </summary>
        public static void Save(string text, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(text, "iso-8859-1", fs);
        }

        /// <summary>
        /// To save a string array to a file. Each string is placed on a new line.
        /// </summary>
        public static void Save(string[] stringArray, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(stringArray, fs);
        }

        /// <summary>
        /// To save an int array to a file. Each int is placed on a new line.
        /// </summary>
        public static void Save(int[] intArray, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(intArray, fs);
        }

        /// <summary>
        /// To save a double array to a file. Each double is placed on a new line.
        /// </summary>
        public static void Save(double[] doubleArray, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(doubleArray, fs);
        }

        /// <summary>
        /// To save a double jagged array to a file. Each element within each array is separated by a tab, and each array is placed on a new line.
        /// </summary>
        public static void Save(double[][] doubleJaggedArray, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(doubleJaggedArray, fs);
        }

        /// <summary>
        /// To save a string list to a file. Each string is placed on a new line.
        /// </summary>
        public static void Save(List<string> stringList, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(stringList, fs);
        }

        /// <summary>
        /// To save an int list to a file. Each int is placed on a new line.
        /// </summary>
        public static void Save(List<int> intList, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(intList, fs);
        }

        /// <summary>
        /// To save a double list to a file. Each double is placed on a new line.
        /// </summary>
        public static void Save(List<double> doubleList, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(doubleList, fs);
        }

        /// <summary>
        /// To save a string-string dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<string, string> stringStringDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(stringStringDict, fs);
        }

        /// <summary>
        /// To save a string-int dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<string, int> stringIntDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(stringIntDict, fs);
        }

        /// <summary>
        /// To save a string-double dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<string, double> stringDoubleDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(stringDoubleDict, fs);
        }

        /// <summary>
        /// To save a string-double array dictionary to a file. The file will contain a pair of numbers on the first line, representing the number of name-data pairs and the data array length,
        /// respectively. Thereafter, each name and data array element is separated by a space, and each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<string, double[]> stringDoubleArrayDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(stringDoubleArrayDict, fs);
        }

        /// <summary>
        /// To save an int-string dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<int, string> intStringDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(intStringDict, fs);
        }

        /// <summary>
        /// To save an int-int dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<int, int> intIntDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(intIntDict, fs);
        }

        /// <summary>
        /// To save an int-double dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<int, double> intDoubleDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(intDoubleDict, fs);
        }

        /// <summary>
        /// To save a double-string dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<double, string> doubleStringDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(doubleStringDict, fs);
        }

        /// <summary>
        /// To save a double-int dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<double, int> doubleIntDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(doubleIntDict, fs);
        }

        /// <summary>
        /// To save a double-double dictionary to a file. The name and the data is separated by a tab. Each name-data pair is placed on a new line.
        /// </summary>
        public static void Save(Dictionary<double, double> doubleDoubleDict, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(doubleDoubleDict, fs);
        }

        /// <summary>
        /// To save the whole DataTable to a file. Each element is separated by a tab, and each row is placed on a new line.
        /// </summary>
        public static void Save(DataTable dataTable, string fileName)
        {
            string newFileName; VerifyFileName(fileName, out newFileName); fileName = newFileName;
            FileStream fs = new FileStream(fileName, FileMode.CreateNew);
            save(dataTable, fs);
        }

        #endregion

        #region Show

        /// <summary>
        /// To open a text file and/or to write text to the console. To write to the console, the first 1000 lines only will be shown.
        /// </summary>
        /// <param name="text">If it is a file name, then the text of the file will be loaded and written to the console. Otherwise, the text will simply be written to the console.</param>
        public static void Show(string text)
        {
            string loadedText;
            if (System.IO.File.Exists(text)) Files.ReadText(text, out loadedText);
            else loadedText = text;

            string[] lines = loadedText.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

            int count = 0;
            foreach (string line in lines)
            {
                Console.WriteLine(line);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(int intVar)
        {
            Console.WriteLine(intVar);
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(double doubleVar)
        {
            Console.WriteLine(doubleVar);
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(string[] stringArray)
        {
            int count = 0;
            foreach (string element in stringArray)
            {
                Console.WriteLine(element);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(int[] intArray)
        {
            int count = 0;
            foreach (int element in intArray)
            {
                Console.WriteLine(element);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(double[] doubleArray)
        {
            int count = 0;
            foreach (double element in doubleArray)
            {
                Console.WriteLine(element);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(double[][] doubleJaggedArray)
        {
            for (int i = 0; i < doubleJaggedArray.Length; i++)
            {
                for (int j = 0; j < doubleJaggedArray[i].Length; j++)
                {
                    Console.Write(doubleJaggedArray[i][j] + "\t");
                }

                Console.WriteLine();

                if (i == 999) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(List<string> stringList)
        {
            int count = 0;
            foreach (string element in stringList)
            {
                Console.WriteLine(element);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(List<int> intList)
        {
            int count = 0;
            foreach (int element in intList)
            {
                Console.WriteLine(element);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(List<double> doubleList)
        {
            int count = 0;
            foreach (double element in doubleList)
            {
                Console.WriteLine(element);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(Dictionary<string, string> stringStringDict)
        {
            int count = 0;
            foreach (string key in stringStringDict.Keys)
            {
                Console.WriteLine(key + "\t" + stringStringDict[key]);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(Dictionary<string, int> stringIntDict)
        {
            int count = 0;
            foreach (string key in stringIntDict.Keys)
            {
                Console.WriteLine(key + "\t" + stringIntDict[key]);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(Dictionary<string, double> stringDoubleDict)
        {
            int count = 0;
            foreach (string key in stringDoubleDict.Keys)
            {
                Console.WriteLine(key + "\t" + stringDoubleDict[key]);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(Dictionary<int, string> intStringDict)
        {
            int count = 0;
            foreach (int key in intStringDict.Keys)
            {
                Console.WriteLine(key + "\t" + intStringDict[key]);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(Dictionary<int, int> intIntDict)
        {
            int count = 0;
            foreach (int key in intIntDict.Keys)
            {
                Console.WriteLine(key + "\t" + intIntDict[key]);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(Dictionary<int, double> intDoubleDict)
        {
            int count = 0;
            foreach (int key in intDoubleDict.Keys)
            {
                Console.WriteLine(key + "\t" + intDoubleDict[key]);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(Dictionary<double, string> doubleStringDict)
        {
            int count = 0;
            foreach (double key in doubleStringDict.Keys)
            {
                Console.WriteLine(key + "\t" + doubleStringDict[key]);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(Dictionary<double, int> doubleIntDict)
        {
            int count = 0;
            foreach (double key in doubleIntDict.Keys)
            {
                Console.WriteLine(key + "\t" + doubleIntDict[key]);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(Dictionary<double, double> doubleDoubleDict)
        {
            int count = 0;
            foreach (double key in doubleDoubleDict.Keys)
            {
                Console.WriteLine(key + "\t" + doubleDoubleDict[key]);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        /// <summary>
        /// To write the variable to the console. 
        /// </summary>
        public static void Show(DataTable dataTable)
        {
            string line = "";
            string prefix = "";
            int count = 0;
            int fieldCount = dataTable.Columns.Count;

            for (int i = 0; i < fieldCount; i++)
            {
                if (i > 0) prefix = "\t";
                line = line + prefix + dataTable.Columns[i].ColumnName;
            }

            Console.WriteLine(line);

            foreach (DataRow dataRow in dataTable.Rows)
            {
                line = "";
                prefix = "";

                for (int i = 0; i < fieldCount; i++)
                {
                    if (i > 0) prefix = "\t";
                    line = line + prefix + dataRow[i].ToString();
                }

                Console.WriteLine(line);
                count++;
                if (count == 1000) { Console.WriteLine("[etc...]"); return; }
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// To overwrite the file by deleting it and then re-saving it.
        /// </summary>
        public static void Overwrite(string text, string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    string[] lines = text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

                    foreach (string line in lines)
                    {
                        sw.WriteLine(line);
                    }
                }
            }
        }

        /// <summary>
        /// To see whether the file already exists. If so, a number is appended to the file name, counting up until a free name such as "name2.txt" is found.
        /// </summary>
        /// <param name="fileName">The file name whose file existence should be verified.</param>
        /// <param name="newFileName">The verified (or the same) file name.</param>
        public static void VerifyFileName(string fileName, out string newFileName)
        {
            int count = 1;
            string fileNameOnly = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);
            string path = Path.GetDirectoryName(fileName);
            newFileName = fileName;

            while (File.Exists(newFileName))
            {
                string tempFileName = fileNameOnly + count++;
                newFileName = Path.Combine(path, tempFileName + extension);
            }
        }

        /// <summary>
        /// To verify a folder name. If the given folder name already exists, then the name is changed to "folderName (1)".
        /// </summary>
        /// <param name="folderName">The name of the directory to verify if it already exists.</param>
        /// <param name="newFolderName">The name of the verified folder, with "(1)" appended to its end.</param>
        public static void VerifyFolderName(string folderName, out string newFolderName)
        {
            int count = 1;
            string rootFolderName = Path.GetDirectoryName(folderName);
            string folderNameOnly = string.IsNullOrEmpty(rootFolderName) ? folderName : folderName.Replace(rootFolderName, "");
            newFolderName = folderName;

            while (Directory.Exists(newFolderName))
            {
                string tempFolderName = string.Format("{0} ({1})", folderNameOnly, count++);
                newFolderName = rootFolderName + tempFolderName;
            }
        }

        #endregion

        #region Private Methods

        private static void save(string text, string encoding, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding(encoding)))
                {
                    string[] lines = text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

                    foreach (string line in lines)
                    {
                        sw.WriteLine(line);
                    }
                }
            }
        }

        private static void save(string[] stringArray, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (string element in stringArray)
                    {
                        sw.WriteLine(element);
                    }
                }
            }
        }

        private static void save(int[] intArray, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (int element in intArray)
                    {
                        sw.WriteLine(element.ToString());
                    }
                }
            }
        }

        private static void save(double[] doubleArray, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (double element in doubleArray)
                    {
                        sw.WriteLine(element.ToString());
                    }
                }
            }
        }

        private static void save(double[][] doubleJaggedArray, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    for (int i = 0; i < doubleJaggedArray.Length; i++)
                    {
                        string lineToSave = "";

                        for (int j = 0; j < doubleJaggedArray[i].Length; j++)
                        {
                            lineToSave += doubleJaggedArray[i][j].ToString() + "\t";
                        }

                        sw.WriteLine(lineToSave);
                    }
                }
            }
        }

        private static void save(List<string> stringList, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (string element in stringList)
                    {
                        sw.WriteLine(element);
                    }
                }
            }
        }

        private static void save(List<int> intList, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (int element in intList)
                    {
                        sw.WriteLine(element.ToString());
                    }
                }
            }
        }

        private static void save(List<double> doubleList, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (double element in doubleList)
                    {
                        sw.WriteLine(element.ToString());
                    }
                }
            }
        }

        private static void save(Dictionary<string, string> stringStringDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (var keyValuePair in stringStringDict)
                    {
                        sw.WriteLine(keyValuePair.Key + "\t" + keyValuePair.Value);
                    }
                }
            }
        }

        private static void save(Dictionary<string, int> stringIntDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (var keyValuePair in stringIntDict)
                    {
                        sw.WriteLine(keyValuePair.Key + "\t" + keyValuePair.Value.ToString());
                    }
                }
            }
        }

        private static void save(Dictionary<string, double> stringDoubleDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (var keyValuePair in stringDoubleDict)
                    {
                        sw.WriteLine(keyValuePair.Key + "\t" + keyValuePair.Value.ToString());
                    }
                }
            }
        }

        private static void save(Dictionary<string, double[]> stringDoubleArrayDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    sw.WriteLine(stringDoubleArrayDict.Keys.Count + " " + (stringDoubleArrayDict.Values.FirstOrDefault()?.Length ?? 0));

                    foreach (var keyValuePair in stringDoubleArrayDict)
                    {
                        StringBuilder lineString = new StringBuilder();
                        lineString.Append(keyValuePair.Key);

                        double[] dsa = keyValuePair.Value;
                        for (int h = 0; h < dsa.Length; h++)
                        {
                            lineString.Append(" " + Math.Round(dsa[h], 10));
                        }
                        sw.WriteLine(lineString.ToString().Replace(",", "."));
                    }
                }
            }
        }

        private static void save(Dictionary<int, string> intStringDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (var keyValuePair in intStringDict)
                    {
                        sw.WriteLine(keyValuePair.Key.ToString() + "\t" + keyValuePair.Value);
                    }
                }
            }
        }

        private static void save(Dictionary<int, int> intIntDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (var keyValuePair in intIntDict)
                    {
                        sw.WriteLine(keyValuePair.Key.ToString() + "\t" + keyValuePair.Value.ToString());
                    }
                }
            }
        }

        private static void save(Dictionary<int, double> intDoubleDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (var keyValuePair in intDoubleDict)
                    {
                        sw.WriteLine(keyValuePair.Key.ToString() + "\t" + keyValuePair.Value.ToString());
                    }
                }
            }
        }

        private static void save(Dictionary<double, string> doubleStringDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (var keyValuePair in doubleStringDict)
                    {
                        sw.WriteLine(keyValuePair.Key.ToString() + "\t" + keyValuePair.Value);
                    }
                }
            }
        }

        private static void save(Dictionary<double, int> doubleIntDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (var keyValuePair in doubleIntDict)
                    {
                        sw.WriteLine(keyValuePair.Key.ToString() + "\t" + keyValuePair.Value.ToString());
                    }
                }
            }
        }

        private static void save(Dictionary<double, double> doubleDoubleDict, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    foreach (var keyValuePair in doubleDoubleDict)
                    {
                        sw.WriteLine(keyValuePair.Key.ToString() + "\t" + keyValuePair.Value.ToString());
                    }
                }
            }
        }

        private static void save(DataTable dataTable, FileStream fs)
        {
            using (fs)
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("iso-8859-1")))
                {
                    string[] fieldNames;
                    Datatable.GetFieldNames(dataTable, out fieldNames);
                    string headerLine = "";

                    foreach (string fieldName in fieldNames)
                    {
                        if (headerLine == "")
                            headerLine = fieldName;
                        else
                            headerLine = headerLine + "\t" + fieldName;
                    }
                    sw.WriteLine(headerLine);

                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        string dataLine = "";
                        for (int i = 0; i < dataTable.Columns.Count; i++)
                        {
                            if (i == 0)
                                dataLine = dataRow[i].ToString();
                            else
                                dataLine = dataLine + "\t" + dataRow[i].ToString();
                        }

                        sw.WriteLine(dataLine);
                    }
                }
            }
        }

        #endregion
    }
}
