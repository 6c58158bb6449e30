/*
 * Selects the row-detail service for a row type. Only point-of-sale sale rows are handled, which
 * get a DettaglioScontrino built from the given option identifier and context.
 */
using VelroVel.DTO;
using VelroVel.MotoreDocumenti.Services;
using VelroVel.ORM;
using System;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.MotoreDocumenti.Factories
{
    public static class DocumentFactory
    {
        public static IDettaglioDocumento GetServiceDettagli(VelroVelModelContext Context, TipoRigaDocumento tipoRighe, OptionManagerIdentifier optionManagerIdentifier)
        {
            switch(tipoRighe)
            {
                case TipoRigaDocumento.VenditaPuntoCassa:
                    return new DettaglioScontrino(optionManagerIdentifier, Context);
            }


            // Every other row type reaches this throw, so callers get an exception and never a
            // null service.
            throw new NotImplementedException("Va implementata IDettaglioDocumento per questo tipo di documento");
        }
    }
}
