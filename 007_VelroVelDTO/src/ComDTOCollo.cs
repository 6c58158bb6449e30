/*
 * Makes a parcel and its detail lines available to COM by keeping its own list of
 * ComDTOColloDettaglio wrappers beside the wrapped DTOCollo. Each read of DTOCollo rebuilds the
 * inner detail list from those wrappers, and each write rebuilds the wrappers from the incoming
 * DTO, so the wrapper list is the one that counts. Nullable ids cross COM as int, with -1 standing
 * for null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComDTOCollo : IDTOCollo
    {

        private DTOCollo _Dtocollo;
        public DTOCollo DTOCollo
        {
            get
            {
                // The inner DTO is created on first use, or again after null was assigned, with
                // IsElaborato already false.
                if (_Dtocollo == null)
                {
                    _Dtocollo = new DTOCollo()
                    {
                        IsElaborato = false
                    };
                }
                // This runs on every read, including each property below that goes through
                // DTOCollo. Edits made directly to the inner DTO's detail list are therefore
                // replaced by the wrappers' contents.
                _Dtocollo.DTOColloDettagli = DTOColloDettagli.Select(x => x.DTOColloDettaglio).ToList();
                return _Dtocollo;
            }
            set
            {
                _Dtocollo = value;
                DTOColloDettagli = value?.DTOColloDettagli?.Select(x => new ComDTOColloDettaglio() { DTOColloDettaglio = x }).ToList();
                // This covers both a null DTO and a DTO with no detail list. Assigning null also
                // clears _Dtocollo, so the next read builds a fresh DTOCollo.
                if (DTOColloDettagli == null)
                {
                    DTOColloDettagli = new List<ComDTOColloDettaglio>();
                }
            }
        }


        private List<ComDTOColloDettaglio> _DTOColloDettagli = new List<ComDTOColloDettaglio>();
        public List<ComDTOColloDettaglio> DTOColloDettagli
        {
            get
            {
                if (_DTOColloDettagli == null)
                {
                    _DTOColloDettagli = new List<ComDTOColloDettaglio>();
                }
                return _DTOColloDettagli;
            }
            set
            {
                _DTOColloDettagli = value;
            }
        }

        public int IdListino
        {
            get
            {
                return DTOCollo.IdListino ?? -1;
            }
            set
            {
                // Writing -1 stores null, and reading null returns -1. Any other value, even
                // another negative, is stored unchanged.
                DTOCollo.IdListino = value == -1 ? (int?)null : value;
            }
        }

        public int IdMagazzinoPartenza
        {
            get
            {
                return DTOCollo.IdMagazzinoPartenza ?? -1;
            }
            set
            {
                DTOCollo.IdMagazzinoPartenza = value == -1 ? (int?)null : value;
            }
        }

        public bool IsElaborato
        {
            get
            {
                return DTOCollo.IsElaborato ?? false;
            }
            set
            {
                DTOCollo.IsElaborato = value;
            }
        }

        public string IdentificativoCliente
        {
            get
            {
                return DTOCollo.IdentificativoCliente;
            }
            set
            {
                DTOCollo.IdentificativoCliente = value;
            }
        }

        public int Id
        {
            get
            {
                return DTOCollo.Id ?? -1;
            }
            set
            {
                DTOCollo.Id = value == -1 ? (int?)null : value;
            }
        }

        public ComCollDTOColloDettaglio ComDtoColloDettagli
        {
            get
            {
                // A new collection object is made on every read and handed the current detail
                // list.
                return new ComCollDTOColloDettaglio() { ListaOggetti = this.DTOColloDettagli };
            }
        }

        public string NumeroCollo
        {
            get
            {
                return DTOCollo.NumeroCollo;
            }
        }

    }
}
