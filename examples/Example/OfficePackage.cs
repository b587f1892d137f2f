using System;
using System.IO;
using Infragistics.Documents.OfficeOpenXml.Core;

namespace Example
{
    /// <summary>
    /// Opens the .xlsx and .docx packages that the props, sheet and word modes read.
    /// </summary>
    internal static class OfficePackage
    {
        /// <summary>
        /// Opens the package at <paramref name="path"/> for reading; returns null and a one-line reason when the file
        /// is missing or is not an Office Open XML package. The file is read into memory, so it stays free while the
        /// package is open.
        /// </summary>
        public static OfficeDocumentManager Open(string path, out string error)
        {
            error = null;

            if (File.Exists(path) == false)
            {
                error = path + ": no such file";
                return null;
            }

            try
            {
                return OfficeDocumentManager.Open(new MemoryStream(File.ReadAllBytes(path), false));
            }
            catch (Exception ex)
            {
                error = path + ": not an Office Open XML package (" + ex.Message + ")";
                return null;
            }
        }
    }
}
