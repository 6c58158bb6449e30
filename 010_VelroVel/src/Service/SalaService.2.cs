/*
 * Manages sala records stored as PIZ_tabSale rows. It inserts rows with ids taken from a database
 * id generator, and reads rows into DTOs together with their tables through TavoloService. Ids -1
 * and 0 are answered with fixed in-memory records and no query. Reads by id copy nullable columns
 * only when they are set. FillDTOfromDB, used by the base class GetByCondition and by
 * GetAllActive, substitutes defaults for missing values instead. GetAllActive also filters rows
 * through AreaCompetenzaService using the client id given at construction.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service.Exceptions;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace VelroVel.Service
{
    public class SalaService : BaseService<DTOSala, PIZ_tabSale, GenericContext>, ISalaService
    {
        /// <summary>
        /// Static, so one TavoloService is shared by every SalaService instance and each
        /// constructor call replaces it.
        /// </summary>
        private static TavoloService _tavoloService { get; set; }

        private AreaCompetenzaService _areaCompetenzaService;

        /// <summary>
        /// Set only by the constructor that takes a client id; otherwise it is null when passed to
        /// the competence check.
        /// </summary>
        private string _ClientId;

        public SalaService(OptionManagerIdentifier optionManagerIdentifier, string ClientId) : base(optionManagerIdentifier)
        {
            _tavoloService = new TavoloService(optionManagerIdentifier);
            _areaCompetenzaService = new AreaCompetenzaService(optionManagerIdentifier);
            _ClientId = ClientId;
        }

        public SalaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _tavoloService = new TavoloService(optionManagerIdentifier);
            _areaCompetenzaService = new AreaCompetenzaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Resstituisce una istanza pronta all'uso avente un contesto in comune con il chiamante.
        /// Il contesto la disposizione dei lock e l'uso del differimento dei salvataggi è sotto il controllo del chiamante
        /// Nel chiamante evitare di estendere per troppo tempo la vita di un solo context (ad esempio su una sola transazzione batch)
        /// </summary>
        /// <param name="context"></param>

        public SalaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _tavoloService = new TavoloService(optionManagerIdentifier);
            _areaCompetenzaService = new AreaCompetenzaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="dtoSala"></param>
        /// <returns>Restituisce l'Id</returns>

        public int? Insert(DTOSala dtoSala)
        {
            AnnotationValidation(dtoSala);
            using (var context = GetVelroVelModelContext())
            {
                // The id comes from GetNewId through the output parameter newId, called with
                // schema, table and key column names before the row exists.
                ObjectParameter pid = new ObjectParameter("newId", typeof(int));
                context.GetNewId("dbo", "PIZ_tabSale", "idSala", true, pid);
                var newId = (int)pid.Value;
                // An empty description becomes "Sala " plus the id, for example "Sala 12" for id
                // 12; a null description is stored as null.
                var newitem = new PIZ_tabSale
                {
                    idSala = newId,
                    descrizioneSala = dtoSala.Descrizione == "" ? $"Sala {newId.ToString()}" : dtoSala.Descrizione,
                    idListino = (int?)dtoSala.IdListino,
                    pathImmagine = dtoSala.PathImmagine,
                    inserimentoCoperti = dtoSala.IsCopertiObbligatori,
                    idMagazzino = dtoSala.IdMagazzino,
                    percentualeServizio = dtoSala.PercentualeServizio,

                    idAreaCompetenza = dtoSala.IdAreaCompetenza
                };
                context.PIZ_tabSale.Add(newitem);
                context.SaveChanges();
                // The same generated id that was set on the entity is returned.
                return newId;
            }
        }

        public void Update(DTOSala dtoSala)
        {
            throw new System.NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new System.NotImplementedException();
        }

        public DTOSala GetById(int id)
        {
            return LoadDtoSala(id);
        }

        public DTOSala GetByIdNoCaricamentoTavoli(int id)
        {
            return LoadDtoSala(id, false);
        }

        public List<DTOSala> GetAll()
        {
            // Passing only defaultTake selects the base overload with no filter and no limit.
            // Every row then goes through FillDTOfromDB, which runs one table query per sala.
            return GetByCondition(defaultTake: null);
        }

        private DTOSala LoadDtoSala(int id, bool caricaTavoli = true)
        {
            // Ids -1 and 0 never touch the database: -1 is the record named Asporto and 0 the one
            // named Banco, both on price group Prezzo2 with covers not required.
            switch (id)
            {
                //-= Sala speciale per i take away =--
                case -1:
                    return new DTOSala
                    {
                        Id = id,
                        Descrizione = "Asporto",
                        PathImmagine = "",
                        IdListino = EnumGruppoPrezzi.Prezzo2,
                        IsCopertiObbligatori = false
                    };

                case 0:
                    return new DTOSala
                    {
                        Id = id,
                        Descrizione = "Banco",
                        PathImmagine = "",
                        IdListino = EnumGruppoPrezzi.Prezzo2,
                        IsCopertiObbligatori = false
                    };
                default:
                    using (var context = GetVelroVelModelContext())
                    {   
                        // A missing row yields null, not an exception.
                        var sala = context.PIZ_tabSale.FirstOrDefault(x => x.idSala == id);
                        if (sala == null)
                            return null;

                        var salaB = new DTOSala
                        {
                            Id = sala.idSala,
                            Descrizione = sala.descrizioneSala,
                            PathImmagine = sala.pathImmagine
                        };
                        // Nullable columns are copied only when they have a value, so otherwise
                        // the DTO keeps its own defaults; a missing area of competence becomes -1.
                        if (sala.idListino.HasValue)
                            salaB.IdListino = (EnumGruppoPrezzi) sala.idListino.Value;
                        if (sala.inserimentoCoperti.HasValue)
                            salaB.IsCopertiObbligatori = sala.inserimentoCoperti.Value;
                        if (sala.idMagazzino.HasValue)
                            salaB.IdMagazzino = sala.idMagazzino.Value;
                        if (sala.percentualeServizio.HasValue)
                            salaB.PercentualeServizio = sala.percentualeServizio.Value;
                        salaB.IdAreaCompetenza = sala.idAreaCompetenza ?? -1;

                        // Loads every table of this sala, including those marked isTavoloBanco,
                        // with one GetById call each; GetByIdNoCaricamentoTavoli skips this step.
                        if (caricaTavoli)
                            foreach (var t in context.PIZ_tabTavoli.Where(x => x.idSala == id))
                            {
                                salaB.Tavoli.Add(_tavoloService.GetById(t.idTavolo));
                            }

                        return salaB;
                    };

            }
        }

        


        /// <summary>
        /// Iterator: the context stays open until the caller finishes or disposes the enumeration,
        /// and rows are read only as it advances.
        /// </summary>
        internal IEnumerable<DTOSala> GetAllActive()
        {
            using (var context = GetVelroVelModelContext())
            {              
                foreach (var sala in context.PIZ_tabSale)
                {
                    // Only rows for which the competence check passes for this client id are
                    // yielded.
                    if (_areaCompetenzaService.IsCompetenzaValida(TipoAnagraficaEasypos.ta_Sale,sala.idSala,_ClientId))
                    {
                        var salaB = new DTOSala();
                        FillDTOfromDB(sala, salaB);
                        yield return salaB;
                    }

                }
            }
        }

        public override void FillDBfromDTO(DTOSala source, PIZ_tabSale destination)
        {
            // The id is copied too, so the destination row takes the DTO's key.
            destination.idSala = source.Id;
            destination.descrizioneSala = source.Descrizione;
            destination.idListino = (int?)source.IdListino;
            destination.pathImmagine = source.PathImmagine;
            destination.inserimentoCoperti = source.IsCopertiObbligatori;
            destination.idMagazzino = source.IdMagazzino;
            destination.percentualeServizio = source.PercentualeServizio;
            destination.idAreaCompetenza = source.IdAreaCompetenza;
        }

        public override bool FillDTOfromDB(PIZ_tabSale source, DTOSala destination)
        {
            destination.Id = source.idSala;
            destination.Descrizione = source.descrizioneSala;
            // Missing values get defaults: price group 1, covers not required, warehouse from the
            // current-warehouse option, service percentage 0 and area -1.
            destination.IdListino = (EnumGruppoPrezzi)(source.idListino ?? 1);
            destination.PathImmagine = source.pathImmagine;
            destination.IsCopertiObbligatori = source.inserimentoCoperti ?? false;
            if (source.idMagazzino != null)
                destination.IdMagazzino = source.idMagazzino.Value;
            else
                destination.IdMagazzino = this.OptionManagerService.IdMagazzinoCorrente.OptionValue;
            destination.PercentualeServizio = source.percentualeServizio ?? 0;
            destination.IdAreaCompetenza = source.idAreaCompetenza ?? -1;

            using (var context = GetVelroVelModelContext())
            {
                // Adds the sala's tables whose isTavoloBanco is false or null, and adds nothing
                // when Tavoli is null. The method always returns true, so GetByCondition keeps
                // every row.
                foreach (var t in new TavoloService(OptionManagerIdentifier).GetByCondition(x => x.idSala == destination.Id && (x.isTavoloBanco ?? false) == false))
                    destination.Tavoli?.Add(t);
            }
            return true;
        }
    }
}
