/*
 * Reads and writes rows of tabTestateLotto. Insert asks the database for the next ID through
 * GetNewId before adding the row, and Update edits an existing row in place. Reads go through
 * GetByCondition, which maps each row with FillDTOfromDB.
 */
using VelroVel.DTO;
using VelroVel.DTO.Lotti;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;


namespace VelroVel.Service
{
    public class TestataLottoService : BaseService<DTOTestataLotto, tabTestateLotto, GenericContext>, ITestataLottoService
    {
        private OptionManagerService _optManager { get; }
        public TestataLottoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optManager = new OptionManagerService(optionManagerIdentifier);
        }

        public TestataLottoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _optManager = new OptionManagerService(optionManagerIdentifier);
        }

        public override void FillDBfromDTO(DTOTestataLotto source, tabTestateLotto destination)
        {
            destination.ID = source.ID;
            destination.CodiceLotto = source.CodiceLotto;
            destination.DataCreazione = source.DataCreazione;
            destination.Attivo = source.Attivo;
            destination.IdTestataMagazzino = source.IdTestataMagazzino;
            destination.IdModalitaProduzione = source.IdModalitaProduzione;
        }

        public override bool FillDTOfromDB(tabTestateLotto source, DTOTestataLotto destination)
        {
            destination.ID = source.ID;
            destination.CodiceLotto = source.CodiceLotto;
            destination.DataCreazione = source.DataCreazione;
            destination.Attivo = source.Attivo;
            // Calling .Value on these two nullable columns throws InvalidOperationException when
            // either is null, so such a row cannot be read through this service.
            destination.IdTestataMagazzino = source.IdTestataMagazzino.Value;
            destination.IdModalitaProduzione = source.IdModalitaProduzione.Value;
            return true;
        }

        public int? Insert(DTOTestataLotto dtoEntity)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                ObjectParameter id = new ObjectParameter("newId", typeof(int));
                // GetNewId writes the allocated number into the newId output parameter, which is
                // read only after the call returns. The ID is then set on both the entity and the
                // DTO passed in, so the caller's DTO carries the new key as well as the return
                // value.
                ctx.GetNewId("dbo", "tabTestateLotto", "ID", true, id);

                var ormObj = new ORM.tabTestateLotto() { ID = (int)id.Value};
                dtoEntity.ID = ormObj.ID;
                FillDBfromDTO(dtoEntity, ormObj);
                ctx.tabTestateLotto.Add(ormObj);
                ctx.SaveChanges();
                return ormObj.ID;
            }

        }

        public void Remove(int id)
        {
            throw new System.NotSupportedException();
        }

        public void Update(DTOTestataLotto dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var ctx = GetVelroVelModelContext())
            {
                // When no row has the DTO's ID, nothing is changed and SaveChanges has nothing to
                // write; no error is raised.
                var ormObj = ctx.tabTestateLotto.SingleOrDefault(x => x.ID == dtoEntity.ID);
                if (ormObj != null) FillDBfromDTO(dtoEntity, ormObj);
                ctx.SaveChanges();
            }
        }
        public DTOTestataLotto GetById(int id)
        {
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }
        public List<DTOTestataLotto> GetAll()
        {
            return GetByCondition();
        }
    }
}
