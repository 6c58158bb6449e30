/*
 * Exposes tags from PIZ_tabTag as read-only DTOs, turning the stored color and icon into text.
 * GetAll and GetById read through GetByCondition, and every write method throws
 * NotSupportedException.
 */
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public class TagService : BaseService<DTOTag, PIZ_tabTag, GenericContext>, ITagService
    {
        public TagService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public TagService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOTag source, PIZ_tabTag destination)
        {
            throw new NotSupportedException();
        }

        public override bool FillDTOfromDB(PIZ_tabTag source, DTOTag destination)
        {
            destination.Id = source.id;
            destination.Descrizione = source.Descrizione;
            // Colore is set to null first so that a row without a color yields null. Otherwise the
            // OLE integer, whose low byte is red (for example 0x0000FF for pure red), becomes an
            // HTML color string.
            destination.Colore = null;

            if (source.Colore != null)
                destination.Colore = System.Drawing.ColorTranslator.ToHtml(System.Drawing.ColorTranslator.FromOle(source.Colore.Value));

            var iconbytes = source.FileIcona;
            // The icon bytes are encoded as Base64. When the column is null, Icona is left
            // unchanged.
            if (iconbytes != null)
                destination.Icona = System.Convert.ToBase64String(iconbytes);

            return true;
        }

        public List<DTOTag> GetAll()
        {
            return GetByCondition();
        }

        public DTOTag GetById(int id)
        {
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        public int? Insert(DTOTag dtoEntity)
        {
            throw new System.NotSupportedException();
        }

        public void Remove(int id)
        {
            throw new System.NotSupportedException();
        }

        public void Update(DTOTag dtoEntity)
        {
            throw new System.NotSupportedException();
        }
    }
}
