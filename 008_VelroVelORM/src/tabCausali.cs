/*
 * Plain data class for a document or stock movement cause: its text, type and movement kind, flags
 * for the areas where it applies, three statistics values, default source and target warehouses,
 * and many further options. It also holds two collections, warehouse transfer rules and
 * receipt-book links. The constructor starts both as empty HashSets so they are never null on a
 * new instance.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
	public class tabCausali
	{
		public int IdCausale{get; set;}
		public string Causale{get; set;}
		public string CausaleMovimentoSecondario{get; set;}
		public string TipoCausale{get; set;}
		public string TipoMovimento{get; set;}
		public string Memo{get; set;}
		/// <summary>
		/// The flags from Gestionale to CausaleDiSistema are non-nullable and default to false,
		/// unlike the later bool? options, which stay null when unset.
		/// </summary>
		public bool Gestionale{get; set;}
		public bool Ddt{get; set;}
		public bool Fatture{get; set;}
		public bool RiferimentoDDT{get; set;}
		public bool Magazzino{get; set;}
		public bool Cliente{get; set;}
		public bool FlagVendita{get; set;}
		public bool CausaleDiSistema{get; set;}
		/// <summary>
		/// The statistics fields are nullable shorts; this class gives them no range or meaning.
		/// </summary>
		public short? StatFatturato{get; set;}
		public short? StatVendutoCassa{get; set;}
		public short? StatAcquistato{get; set;}
		public bool? MovimentaDistinta{get; set;}
		public bool? IsMagDestinazionePrincipale{get; set;}
		public bool? AggiornaCosti{get; set;}
		public int? IdMagazzinoPartenza{get; set;}
		public int? IdMagazzinoDestinazione{get; set;}
		public DateTime? dataAgg{get; set;}
		public bool? Preventivo{get; set;}
		public bool? CausalePrincipale{get; set;}
		public string UtenteUltimoAccesso{get; set;}
		public bool? isPredefinita{get; set;}
		public string GestioneVuoti{get; set;}
		public bool? AggiornaPrezziAcquisto{get; set;}
		public bool? Nascosta{get; set;}
		public string CausaleEsterna{get; set;}
		public string CausaleEsternaTrasporto{get; set;}
		public bool? isMovimentaCodiceSN{get; set;}
		public bool? OC{get; set;}
		public string TipoDocumentoPA{get; set;}
		public bool? ConcorrePMA{get; set;}
		/// <summary>
		/// Non-nullable, unlike the options around it, so it reads false unless set.
		/// </summary>
		public bool CausaleDiContoVendita{get; set;}
		public int? DescriptionID{get; set;}
		public bool? IsCausaleDaValidare{get; set;}
		public string ReportPredefinito{get; set;}
		public int? TipoTrasformazione{get; set;}
		public bool? isConcorreAFido{get; set;}
		public long? IdCloud { get; set; }

		public virtual ICollection<tabCausaliTrasferimentoAMagazzino> tabCausaliTrasferimentoAMagazzino { get; set; }
		public virtual ICollection<tabBollettarioMagazzinoCausale> tabBollettarioMagazzinoCausale { get; set; }
		public tabCausali()
		{
			this.tabCausaliTrasferimentoAMagazzino = new HashSet<tabCausaliTrasferimentoAMagazzino>();
			this.tabBollettarioMagazzinoCausale = new HashSet<tabBollettarioMagazzinoCausale>();
		}
	}
}
