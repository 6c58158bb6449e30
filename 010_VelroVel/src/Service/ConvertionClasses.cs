using System;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace VelroVel.Service
{
    /// <summary>
    ///     Classe che gestisce la lettura e scrittura di un campo di un Excel(colonna) in/da un DTO
    /// </summary>
    internal class ConvertionClass
    {
        /// <summary>
        /// Cell type forced onto the cell before a DTO value is written; converters are matched to
        /// DTO properties through TipoCampo.
        /// </summary>
        public CellType TipoCella { get; set; }
        public Type TipoCampo { get; set; }
        public DelSetCellValue SetCellValue { get; set; }
        public DelSetDTOProperty SetDtoProperty { get; set; }
    }

    /// <summary>
    /// NPOI closes the target stream when writing a workbook; setting AllowClose to false keeps the
    /// buffer open so it can be rewound and returned.
    /// </summary>
    internal class NpoiMemoryStream : MemoryStream
    {
        public NpoiMemoryStream()
        {
            AllowClose = true;
        }

        public bool AllowClose { get; set; }

        /// <summary>
        /// While AllowClose is false, Close does nothing, so the stream stays readable.
        /// </summary>
        public override void Close()
        {
            if (AllowClose)
                base.Close();
        }
    }
}
