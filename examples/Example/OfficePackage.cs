using System;
using System.IO;
using Infragistics.Documents.OfficeOpenXml.Core;

namespace Example
{
    /// <summary>
    /// Opens the .xlsx and .docx packages that the props, sheet, word and drawing modes read.
    /// </summary>
    internal static class OfficePackage
    {
        /// <summary>
        /// Opens the package at <paramref name="path"/> for reading. The file is read into memory, so it stays free
        /// while the package is open.
        /// </summary>
        /// <exception cref="FileNotFoundException">There is no such file.</exception>
        /// <exception cref="InvalidDataException">The file is not an Office Open XML package.</exception>
        public static OfficeDocumentManager Open(string path)
        {
            if (File.Exists(path) == false)
                throw new FileNotFoundException("no such file");

            try
            {
                return OfficeDocumentManager.Open(new MemoryStream(File.ReadAllBytes(path), false));
            }
            catch (Exception ex)
            {
                throw new InvalidDataException("not an Office Open XML package (" + ex.Message + ")");
            }
        }
    }
}
