/*
 * Two internal delegate signatures that pair an NPOI ICell with a ConvertionClass value.
 */
using System;
using NPOI.SS.UserModel;

namespace VelroVel.Service
{
    internal delegate void DelSetCellValue(ICell cella, ConvertionClass tipo, object value);

    internal delegate void DelSetDTOProperty(object DTO, string NomeProprieta, ConvertionClass tipo, ICell value, Type TipoDto);
}
