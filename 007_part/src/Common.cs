/*
 * Supplies the type list used to initialize the editor and the default using block that new
 * scripts start with.
 */
using System;
using System.Collections.Generic;

namespace CSharpScripting
{
    internal class Common
    {
        public static List<Type> NamespaceAndAssemblyTypes { get; } = new List<Type>
        {
        };

        public static string getExternalReferences()
        {
            return @"
using System;
using System.Linq;
using System.Windows.Forms;
using RENRENIA;
";
        }
    }
}
