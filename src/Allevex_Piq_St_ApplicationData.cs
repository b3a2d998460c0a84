using System;
using System.Linq;

namespace BelvoTec
{
    /// <summary>
    /// Contains the application data used in the informational "about box".
    /// </summary>
    public class Allevex_Piq_St_ApplicationData
    {
        /// <summary>
        /// Builds the module full numeric version from the product version numbers in the assembly.
        /// </summary>
        /// <returns>The module full numeric version.</returns>
        public static String ModuleVersion()
        {
            // Reads the version resource of the file the running assembly was loaded from, not the
            // assembly's own version attribute.
            System.Diagnostics.FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

            return fileVersionInfo.ProductMajorPart.ToString() + "." + fileVersionInfo.ProductMinorPart.ToString() + "." + fileVersionInfo.ProductBuildPart.ToString() + "." + fileVersionInfo.ProductPrivatePart.ToString();
        }

        /// <summary>
        /// These values are fixed when the type is initialised, and the private setters allow
        /// changes only from inside this class.
        /// </summary>
        public static String CompanyName { get; private set; } = "TORROBEX";
        public static String PartNumber { get; private set; } = "301359-0001";
        public static String ProductName { get; private set; } = "Torrobex Tool Pack";
        public static String ModuleDate { get; private set; } = "2022APR01";
        public static String ModuleName { get; private set; } = "PulseIQ™ Service Tool";
        public static String ModuleCopyright { get; private set; } = "2021-2022";
        public static String ModuleAuthor { get; private set; } = "TORROBEX/TORVINIA/JDX/2022";
        public static String LegalTrademarks { get; private set; } = "PulseIQ™ is a registered trademark of TORROBEX®";
    }
}
