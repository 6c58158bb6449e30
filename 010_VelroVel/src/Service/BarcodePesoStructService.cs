/*
 * Stores and reads scale-barcode layout rules (tabBarcodePesoStruct rows) and uses them to
 * recognise a scanned barcode. FillDBfromDTO and FillDTOfromDB copy every field between the DTO
 * and the entity, converting the barcode type between int and TipoBarcodeBilancia. Insert, Update,
 * Remove and the selects each open their own context through GetVelroVelModelContextExt, whose
 * connection depends on IsPuntoCassa, so that flag must be set before any data call. GetMatch
 * loads all rules, sorts them by Ordinamento and returns the first whose 1-based field positions
 * fit the barcode and whose prefix matches. GetView and Cast turn a rule into a
 * ViewBarcodePesoStruct with a readable type label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Security;
using VelroVel.DTO;
using VelroVel.ORM;
using LinqKit;
using System.Reflection;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public class BarcodePesoStructService : BaseService<DTOBarcodePesoStruct, tabBarcodePesoStruct, GenericContext>, IBarcodePesoStructService
    {
        /// <summary>
        /// Set only by the two-argument constructor; the other constructors leave it false.
        /// </summary>
        public bool IsPuntoCassa { get; set; }
        public BarcodePesoStructService(OptionManagerIdentifier optionManagerIdentifier, bool isPuntoCassa)
            : base(optionManagerIdentifier)
        {
            IsPuntoCassa = isPuntoCassa;
        }

        public BarcodePesoStructService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            
        }

        public BarcodePesoStructService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {
            
        }

        public override void FillDBfromDTO(DTOBarcodePesoStruct source, tabBarcodePesoStruct destination)
        {
            destination.idRiga = source.idRiga;
            destination.Ordinamento = source.Ordinamento;
            destination.Prefisso_Inizio = source.Prefisso_Inizio;
            destination.Prefisso_Valore = source.Prefisso_Valore;
            destination.prefisso_lunghezza = source.prefisso_lunghezza;
            destination.codiceArticolo_inizio = source.codiceArticolo_inizio;
            destination.codiceArticolo_Lunghezza = source.codiceArticolo_Lunghezza;
            destination.checkDigit_inizio = source.checkDigit_inizio;
            destination.checkDigit_lunghezza = source.checkDigit_lunghezza;
            destination.pesata_inizio = source.pesata_inizio;
            destination.pesata_lunghezza = source.pesata_lunghezza;
            destination.pesata_Um = source.pesata_Um;
            destination.prezzo_inizio = source.prezzo_inizio;
            destination.prezzo_lunghezza = source.prezzo_lunghezza;
            destination.prezzo_numeroCifreDecimali = source.prezzo_numeroCifreDecimali;
            destination.pesata_numeroCifreDecimali = source.pesata_numeroCifreDecimali;
            // The enum is stored as its int value; FillDTOfromDB converts it back.
            destination.TipobcBilancia = (int) source.TipobcBilancia;
        }

        public override bool FillDTOfromDB(tabBarcodePesoStruct source, DTOBarcodePesoStruct destination)
        {
            if (source == null)
            {
                destination = null;
                return false;
            }

            destination.idRiga = source.idRiga;
            destination.Ordinamento = source.Ordinamento;
            destination.Prefisso_Inizio = source.Prefisso_Inizio;
            destination.Prefisso_Valore = source.Prefisso_Valore;
            destination.prefisso_lunghezza = source.prefisso_lunghezza;
            destination.codiceArticolo_inizio = source.codiceArticolo_inizio;
            destination.codiceArticolo_Lunghezza = source.codiceArticolo_Lunghezza;
            destination.checkDigit_inizio = source.checkDigit_inizio;
            destination.checkDigit_lunghezza = source.checkDigit_lunghezza;
            destination.pesata_inizio = source.pesata_inizio;
            destination.pesata_lunghezza = source.pesata_lunghezza;
            destination.pesata_Um = source.pesata_Um;
            destination.prezzo_inizio = source.prezzo_inizio;
            destination.prezzo_lunghezza = source.prezzo_lunghezza;
            destination.prezzo_numeroCifreDecimali = source.prezzo_numeroCifreDecimali;
            destination.pesata_numeroCifreDecimali = source.pesata_numeroCifreDecimali;
            // A stored int that is no member of TipoBarcodeBilancia falls back to Peso, so the DTO
            // never holds an undefined enum value.
            if (Enum.IsDefined(typeof (TipoBarcodeBilancia), source.TipobcBilancia))
            {
                destination.TipobcBilancia = (TipoBarcodeBilancia) source.TipobcBilancia;
            }
            else
            {
                destination.TipobcBilancia = TipoBarcodeBilancia.Peso;
            }
            return true;
        }

        #region INSERT

        public Int32? Insert(DTOBarcodePesoStruct dtoEntity)
        {
            if (dtoEntity == null)
                return null;
            var ormEntity = new tabBarcodePesoStruct();
            using (var ctx = GetVelroVelModelContextExt())
            {
                // An existing row with the same idRiga turns the insert into an update, and the
                // DTO's own id is returned; Update opens a second context while this one is still
                // open.
                if (ctx.tabBarcodePesoStruct.FirstOrDefault(x => x.idRiga== dtoEntity.idRiga) != null)
                {
                    Update(dtoEntity);
                    return dtoEntity.idRiga;
                }
                FillDBfromDTO(dtoEntity, ormEntity);
                // The DTO's idRiga is replaced by the value from GetNewId, so a caller should use
                // the returned id; the passed DTO is not updated with it.
                ormEntity.idRiga= ctx.GetNewId("dbo", "tabBarcodePesoStruct", "idRiga");
                ctx.Entry(ormEntity).State = System.Data.Entity.EntityState.Added;
                ctx.SaveChanges();
            }
            return ormEntity.idRiga;
        }

        #endregion

        #region REMOVE

        public void Remove(Int32 id)
        {
            using (var ctx = GetVelroVelModelContextExt())
            {
                // An id with no row does nothing and does not throw.
                var ormEntity = ctx.tabBarcodePesoStruct.FirstOrDefault(x => x.idRiga== id);
                if (ormEntity != null)
                {
                    ctx.Entry(ormEntity).State = System.Data.Entity.EntityState.Deleted;
                    ctx.SaveChanges();
                }
            }
        }

        #endregion

        #region UPDATE

        public void Update(DTOBarcodePesoStruct dtoEntity)
        {
            using (var ctx = GetVelroVelModelContextExt())
            {
                var ormEntity = ctx.tabBarcodePesoStruct.FirstOrDefault(x => x.idRiga == dtoEntity.idRiga);
                // A missing row turns the update into Insert, which assigns a new idRiga from
                // GetNewId; that id is discarded here, so a caller of Update cannot learn it.
                if (ormEntity == null)
                {
                    Insert(dtoEntity);
                    return;
                }
                FillDBfromDTO(dtoEntity, ormEntity);
                ctx.Entry(ormEntity).State = System.Data.Entity.EntityState.Modified;
                ctx.SaveChanges();
            }
        }

        #endregion

        #region SELECT
        public DTOBarcodePesoStruct GetById(Int32 id)
        {
            using (var ctx = GetVelroVelModelContextExt())
            {
                DTOBarcodePesoStruct dtoEntity = new DTOBarcodePesoStruct();
                // With no matching row FillDTOfromDB returns false without filling anything, and
                // the newly built DTO with default field values is still returned, never null.
                var ormEntity = ctx.tabBarcodePesoStruct.FirstOrDefault(x => x.idRiga == id);
                FillDTOfromDB(ormEntity, dtoEntity);
                return dtoEntity;
            }
        }

        public List<DTOBarcodePesoStruct> GetAll()
        {
            List<DTOBarcodePesoStruct> dtoList = new List<DTOBarcodePesoStruct>();
            using (var ctx = GetVelroVelModelContextExt())
            {
                // Iterating the DbSet queries every row; rows keep database order, with no sorting
                // here.
                foreach (var ormEntity in ctx.tabBarcodePesoStruct)
                {
                    DTOBarcodePesoStruct dtoEntity = new DTOBarcodePesoStruct();
                    FillDTOfromDB(ormEntity, dtoEntity);
                    dtoList.Add(dtoEntity);
                }
            }
            return dtoList;
        }

        public List<DTOTipoBcBilancia> GetTipiBarcodePesoStruct()
        {
            // Every member of TipoBarcodeBilancia is listed, in the order Enum.GetValues gives,
            // which follows the underlying values.
            var listVals = Enum.GetValues(typeof(TipoBarcodeBilancia)).Cast<TipoBarcodeBilancia>();
            List<DTOTipoBcBilancia> Output = new List<DTOTipoBcBilancia>();
            foreach (var ormEntity in listVals)
            {
                string desc = "";
                switch (ormEntity)
                {
                    case TipoBarcodeBilancia.Peso:
                        desc = "Peso";
                        break;
                    case TipoBarcodeBilancia.Prezzo:
                        desc = "Prezzo";
                        break;
                    // Members other than Peso and Prezzo use their enum name as the description.
                    default:
                        desc = ormEntity.ToString();
                        break;
                }
                Output.Add(new DTOTipoBcBilancia(){Descrizione = desc, Tipo = ormEntity});
            }
            return Output;
        }

        public DTOBarcodePesoStruct GetMatch(string Barcode)
        {
            // Rules are read fresh from the database on each call; lower Ordinamento values are
            // tried first and the first rule passing every check wins.
            var Lista = GetAll().OrderBy(x => x.Ordinamento);
            foreach (var s in Lista)
            {
                if (string.IsNullOrEmpty(s.Prefisso_Valore))
                    continue;
                // Prefix, item code and check digit must all have a positive 1-based start and
                // length, otherwise the rule is skipped.
                if (s.Prefisso_Inizio <= 0 || s.prefisso_lunghezza <= 0 || s.codiceArticolo_inizio <= 0 || s.codiceArticolo_Lunghezza <= 0 || s.checkDigit_inizio <= 0 || s.checkDigit_lunghezza <= 0)
                    continue;
                // Only the field for the rule's type is required: Peso rules need the weight
                // field, every other type needs the price field.
                if (s.TipobcBilancia == TipoBarcodeBilancia.Peso)
                {
                    if (s.pesata_inizio <= 0 || s.pesata_lunghezza <= 0)
                        continue;
                }
                else
                {
                    if (s.prezzo_inizio <= 0 || s.prezzo_lunghezza <= 0)
                        continue;
                }
                // Positions are 1-based: with Prefisso_Inizio 1 and prefisso_lunghezza 2 the
                // barcode needs at least 1 - 1 + 2 = 2 characters, and Substring(0, 2) is compared
                // with Prefisso_Valore by ordinal, case-sensitive equality.
                if (Barcode.Length < s.Prefisso_Inizio - 1 + s.prefisso_lunghezza)
                    continue;
                if (!String.Equals(Barcode.Substring(s.Prefisso_Inizio - 1, s.prefisso_lunghezza), s.Prefisso_Valore))
                    continue;
                // The item code is only checked to fit inside the barcode; its characters are not
                // read.
                if (Barcode.Length < s.codiceArticolo_inizio - 1 + s.codiceArticolo_Lunghezza)
                    continue;
                string Valore;
                if (s.TipobcBilancia == TipoBarcodeBilancia.Peso)
                {
                    if (Barcode.Length < s.pesata_inizio - 1 + s.pesata_lunghezza)
                        continue;
                    // Example: pesata_inizio 8 and pesata_lunghezza 5 need a barcode of at least
                    // 12 characters and take characters 8 to 12 via Substring(7, 5).
                    Valore = Barcode.Substring(s.pesata_inizio - 1, s.pesata_lunghezza);
                }
                else
                {
                    if (Barcode.Length < s.prezzo_inizio - 1 + s.prezzo_lunghezza)
                        continue;
                    Valore = Barcode.Substring(s.prezzo_inizio - 1, s.prezzo_lunghezza);
                }
                double D;
                // The field must parse as a double under the current culture; the parsed value is
                // not kept and no decimal places are applied, only the matched rule is returned.
                if (!double.TryParse(Valore, out D))
                    continue;
                // The check-digit field is only checked to lie within the barcode; its value is
                // not verified.
                if (Barcode.Length < s.checkDigit_inizio - 1 + s.checkDigit_lunghezza)
                    continue;
                return s;
            }
            // Null means no rule matched, which includes the case of no rules at all.
            return null;
        }

        #endregion

        /// <summary>
        /// The till flag chooses the till connection string; otherwise a null connection string is
        /// passed and GetVelroVelModelContext chooses the connection.
        /// </summary>
        protected VelroVelModelContext GetVelroVelModelContextExt()
        {
            if (IsPuntoCassa)
            {
                return GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa);
            }
            return GetVelroVelModelContext(null);
        }

        /// <summary>
        /// Copies by reflection each public property whose name exists on both DTOBarcodePesoStruct
        /// and ViewBarcodePesoStruct, reading it from the DTO and writing it onto a new view made
        /// with its public parameterless constructor; myobj must not be null.
        /// </summary>
        public ViewBarcodePesoStruct Cast(DTOBarcodePesoStruct myobj)
        {
            var objType = myobj.GetType();
            var returnType = typeof (ViewBarcodePesoStruct);
            var returnObject = Activator.CreateInstance(returnType, false);
            var memberInfos =
                objType.GetMembers()
                    .ToList()
                    .Where(source => source.MemberType == MemberTypes.Property)
                    .ToList();
            var membersInfos2 =
                returnType.GetMembers().ToList().Where(source => source.MemberType == MemberTypes.Property);
            foreach (var memberInfo in membersInfos2.Where(memberInfo => memberInfos.Select(c => c.Name).ToList().Contains(memberInfo.Name)).ToList())
            {
                var prop = typeof (ViewBarcodePesoStruct).GetProperty(memberInfo.Name);
                object val = myobj.GetType().GetProperty(memberInfo.Name).GetValue(myobj, null);
                prop.SetValue(returnObject, val, null);
            }
            
            // The view's TipoBarcodeBilancia text uses the same labels as
            // GetTipiBarcodePesoStruct; the ?. leaves it null if no label matches the type.
            var tipo = myobj.TipobcBilancia;
           ((ViewBarcodePesoStruct)returnObject).TipoBarcodeBilancia = GetTipiBarcodePesoStruct().FirstOrDefault(J => J.Tipo == tipo)?.Descrizione;

            return (ViewBarcodePesoStruct) returnObject;
        }

        /// <summary>
        /// Only forwards to Cast, so the same name-matching and null rules apply.
        /// </summary>
        public ViewBarcodePesoStruct GetView(DTOBarcodePesoStruct bc)
        {
            return Cast(bc);
        }
    }
}
