/*
 * Picks the sales price rule (price list, discounts, amounts) for an article and/or a client from
 * tabRegolePrezziVendita. GetRegolaPrezzo checks the given ids through the Entity Framework
 * context, then runs raw SQL over a separate connection. It tries the article rules built by
 * QuerySQLRegoleArticolo first, then the client rules from QuerySQLRegoleCliente, and finally
 * falls back to the default price list. FillOutput turns the first row of whichever query returns
 * rows into the output. The row order, and so which rule wins, depends on the AttivaBestOffer
 * option.
 */
using System;
using System.Linq;
using VelroVel.DTO;
using System.Data.Entity;
using System.Linq.Expressions;
using VelroVel.ORM;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Data.SqlClient;
using System.Data;

namespace VelroVel.Service
{
	/// <summary>
	/// The constructor only passes the option identifier on; GetRegolaPrezzo reuses it to build
	/// PrezzoVenditaRetailService and ListinoVenditaRetailService.
	/// </summary>
	public class RegolaPrezzoVenditaService : BaseDALService
	{
		public RegolaPrezzoVenditaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
		{
		}

            /// <summary>
            /// Resolution order is article rules, then client rules, then the default price list,
            /// and the first row found wins. Info records which source answered. For example, with
            /// IdArticolo null and IdCliente 7, the article step is skipped, client 7's rules are
            /// queried, and if none match the default list is returned. Throws FwkException for
            /// null input, an unknown article or an unknown client.
            /// </summary>
            public DTOOutputGetRegolaPrezzo GetRegolaPrezzo(DTOInputGetRegolaPrezzoVendita dtoInputGetRegolaPrezzoVendita)
            {
				if (dtoInputGetRegolaPrezzoVendita == null)
				{
					throw new FwkException("L'input della funzione non è valorizzato", (int)FwkException.Errors.InputFunzioneGetRegolaPrezzoVenditaNotSet);
				}

                // Filled inside the context block and read after it is disposed, only through
                // their scalar properties when the article query is built.
                int? idFornitoretabArticolo = null;
                tabArticoli tabArticolo = null;
                tabClienti tabCliente = null;

                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
					if (dtoInputGetRegolaPrezzoVendita.IdArticolo != null)
					{
						// A missing article throws, so tabArticolo is non-null whenever
						// QuerySQLRegoleArticolo runs. That method reads tabArticolo.Stagione_Anno
						// without a null check and relies on this.
						tabArticolo = context.tabArticoli.FirstOrDefault(x => x.idArticolo == dtoInputGetRegolaPrezzoVendita.IdArticolo);

						if (tabArticolo == null)
						{
							throw new FwkException("Articolo non trovato. Id/Barcode: {0}", (int)FwkException.Errors.ArticoloNotFound);
						}


						// When no supplier is flagged Predefinito, idFornitore stays null and the
						// query only accepts rules whose supplier is null or -1.
						TabArticoliFornitori tabArticoliFornitori = context.TabArticoliFornitori.FirstOrDefault(x => x.IdArticolo == dtoInputGetRegolaPrezzoVendita.IdArticolo && x.Predefinito == true);

						idFornitoretabArticolo = tabArticoliFornitori?.IdFornitore;
					}



					if (dtoInputGetRegolaPrezzoVendita.IdCliente != null)
					{
						// The client row supplies idCategoriaAttivita and idAttivita for the
						// article query's client-category filters.
						tabCliente = context.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoInputGetRegolaPrezzoVendita.IdCliente);
						if (tabCliente == null)
						{
							throw new FwkException("Il clientId specificato non è stato trovato tra client registrati. [WebApiConnectedClients - clientId: {0}]", (int)FwkException.Errors.InvalidClientId);
						}

					}


				}


				if (dtoInputGetRegolaPrezzoVendita.IdArticolo != null)
				{


					// A plain ADO.NET connection built from the context's connection string runs
					// the hand-written SQL and its parameters.
					using (SqlConnection connection = new SqlConnection(GetVelroVelModelContext(null).Database.Connection.ConnectionString))
					{

						connection.Open();

						using (SqlCommand regoleArticoloCommand = connection.CreateCommand())
						{

							QuerySQLRegoleArticolo(dtoInputGetRegolaPrezzoVendita, regoleArticoloCommand, idFornitoretabArticolo, tabArticolo, tabCliente);

							regoleArticoloCommand.CommandType = CommandType.Text;
							using (SqlDataReader reader = regoleArticoloCommand.ExecuteReader())
							{
								// The loop body always returns on the first row, so the ORDER BY
								// built in QuerySQLRegoleArticolo decides the result.
								while (reader.Read())
								{
									var regolaArticolo = FillOutput(reader, "Vendita - Listino per articolo");



									// The price-list comparison runs only when this option is on,
									// IdArticolo is positive and IdListino is given. Whether the
									// list price is missing, lower, or otherwise, the branch
									// returns the same first rule row.
									if (OptionManagerService.ConsideraPrezzoDiListinoInBestOffer.OptionValue == true)
									{

										if ((dtoInputGetRegolaPrezzoVendita.IdArticolo ?? -1) > 0)
										{
											if (dtoInputGetRegolaPrezzoVendita.IdListino != null)
											{
												var prezzoVenditaRetailService = new PrezzoVenditaRetailService(OptionManagerIdentifier);

												Expression<Func<tabBarcode, bool>> filterForBarcode = x => x.tabArticoli.idArticolo == dtoInputGetRegolaPrezzoVendita.IdArticolo;

												// Looks up the price of the article's barcodes in
												// the requested price list and keeps the first
												// entry.
												DTOPrezzoVenditaRetail prezzoArticoloDaListino = prezzoVenditaRetailService.GetPrezziVenditaBytabBarcodeAndidListino(filterForBarcode, dtoInputGetRegolaPrezzoVendita.IdListino.Value).FirstOrDefault();
												if (prezzoArticoloDaListino == null)
												{
													return regolaArticolo;
												}

												// A lifted comparison on nullables is false if
												// either side is null. For example, Importo 12.5
												// against Prezzo 10 is true.
												if (regolaArticolo.Importo > prezzoArticoloDaListino.Prezzo && regolaArticolo.Importo.HasValue && prezzoArticoloDaListino.Prezzo.HasValue)
												{
													return regolaArticolo;
												}
											}
										}
									}

									return regolaArticolo;
								}
							}
						}

					}
				}

				// Reached only when IdArticolo is null or no article rule matched.
				if (dtoInputGetRegolaPrezzoVendita.IdCliente != null)
				{
					using (SqlConnection connection = new SqlConnection(GetVelroVelModelContext(null).Database.Connection.ConnectionString))
					{

						connection.Open();

						using (SqlCommand regoleClienteCommand = connection.CreateCommand())
						{


							QuerySQLRegoleCliente(dtoInputGetRegolaPrezzoVendita, regoleClienteCommand);

							regoleClienteCommand.CommandType = CommandType.Text;
							using (SqlDataReader reader = regoleClienteCommand.ExecuteReader())
							{
								while (reader.Read())
								{
									return FillOutput(reader, "Vendita - Listino per cliente");
								}
							}
						}

					}
				}

			


				// Fallback: only IdListino and Info are set, so the discounts and amounts keep the
				// DTO defaults.
				return new DTOOutputGetRegolaPrezzo() { IdListino = new ListinoVenditaRetailService(OptionManagerIdentifier).GetListinoPredefinito(), Info = "Vendita - Listino Predefinito" };


        }

		/// <summary>
		/// Selects only rules bound to this exact client with TipoRegola 'C', excluding idListino
		/// -999. A null IdCliente would become DBNull and match nothing, but the caller only calls
		/// this when it is set.
		/// </summary>
		private static void QuerySQLRegoleCliente(DTOInputGetRegolaPrezzoVendita dtoInputGetRegolaPrezzoVendita, SqlCommand regoleClienteCommand)
		{
			regoleClienteCommand.CommandText = @"  SELECT  idListino, idScontoListini, Sconto1, Sconto2, Sconto3, Sconto4
                                                                FROM tabRegolePrezziVendita
                                                                WHERE idCliente= @idCliente and TipoRegola='C' and idListino <> -999";

			regoleClienteCommand.Parameters.Add("@idCliente", SqlDbType.Int);
			regoleClienteCommand.Parameters["@idCliente"].Value = (object)dtoInputGetRegolaPrezzoVendita.IdCliente ?? DBNull.Value;
		}

		/// <summary>
		/// Copies the current reader row. A column is copied only when it is not DBNull, so absent
		/// values keep the DTO defaults. The unboxing casts need SQL int for the ids and float for
		/// the amounts, or they throw InvalidCastException.
		/// </summary>
		private static DTOOutputGetRegolaPrezzo FillOutput(SqlDataReader reader, string info)
		{

			var dtoOutputGetRegoleSconto = new DTOOutputGetRegolaPrezzo();
			dtoOutputGetRegoleSconto.Info = info;

			var idListino = reader["idListino"];
			if (idListino != DBNull.Value)
				dtoOutputGetRegoleSconto.IdListino = (int)idListino;

			var idScontoListini = reader["idScontoListini"];
			if (idScontoListini != DBNull.Value)
				dtoOutputGetRegoleSconto.ScontoRicarico = ((int)idScontoListini == 1) ? ScontoRicarico.Sconto : ScontoRicarico.Ricarico;

			var Sconto1 = reader["Sconto1"];
			if (Sconto1 != DBNull.Value)
				dtoOutputGetRegoleSconto.Sconto1 = (double)Sconto1;

			var Sconto2 = reader["Sconto2"];
			if (Sconto2 != DBNull.Value)
				dtoOutputGetRegoleSconto.Sconto2 = (double)Sconto2;

			var Sconto3 = reader["Sconto3"];
			if (Sconto3 != DBNull.Value)
				dtoOutputGetRegoleSconto.Sconto3 = (double)Sconto3;

			var Sconto4 = reader["Sconto4"];
			if (Sconto4 != DBNull.Value)
				dtoOutputGetRegoleSconto.Sconto4 = (double)Sconto4;

			var Importo = reader["Importo"];
			if (Importo != DBNull.Value)
				dtoOutputGetRegoleSconto.Importo = (double)Importo;

			var Imponibile = reader["Imponibile"];
			if (Imponibile != DBNull.Value)
				dtoOutputGetRegoleSconto.Imponibile = (double)Imponibile;
		
			return dtoOutputGetRegoleSconto;
		}


		/// <summary>
		/// Each dimension column either equals the value taken from the article, its default
		/// supplier or the client, or is a wildcard (null or -1). For example, a rule with
		/// idReparto -1 and idArticolo 42 matches article 42 in any department. Filters for
		/// fidelity, quantity, season, activity and date are appended, then an ORDER BY.
		/// </summary>
		private void QuerySQLRegoleArticolo(DTOInputGetRegolaPrezzoVendita dtoInputGetRegolaPrezzoVendita, SqlCommand regoleArticoloCommand, int? idFornitorePredefinitoArticolo, tabArticoli tabArticolo, tabClienti tabCliente)
		{
			regoleArticoloCommand.CommandText = @"  SELECT  ROW_NUMBER() OVER (ORDER BY idListino) AS RowNumber, idListino, IdScontoListini, 
                                                                        Sconto1, Sconto2, Sconto3, Sconto4, TipoRegola, 
                                                                        DataInizio, DataFine, Importo, Imponibile
                                                                FROM tabRegolePrezziVendita 
                                                                WHERE   idListino <> -999
                                                                        and (IdCliente= @idCliente or IdCliente =-1 or IdCliente Is Null)
                                                                        and (idFornitore = @idFornitorePredefinito  or idFornitore Is Null or idFornitore =-1)
                                                                        and (idReparto = @idReparto or idReparto Is Null or idReparto =-1)
                                                                        and (IdSottoReparto = @idSottoReparto or IdSottoReparto Is Null or IdSottoReparto =-1)
                                                                        and (IdCategoria = @idCategoria or IdCategoria Is Null OR IdCategoria =-1)
                                                                        and (IdSottoCategoria = @idSottoCategoria  or IdSottoCategoria Is Null or IdSottoCategoria = -1)
                                                                        and (idProduttore = @idProduttore or idProduttore Is Null or idProduttore =-1)
                                                                        and (idArticolo = @idArticolo or idArticolo Is Null or idArticolo =-1)
                                                                        and (idCli_Categoria = @idCategoriaAttivita or idCli_Categoria Is Null or idCli_Categoria =-1)
                                                                        and (idCli_Settore = @idAttivita or idCli_Settore Is Null or idCli_Settore =-1)";

			regoleArticoloCommand.Parameters.Add("@idCliente", SqlDbType.Int);
			// A DBNull parameter makes the equality unknown in SQL, so with no client only rules
			// whose IdCliente is null or -1 pass.
			regoleArticoloCommand.Parameters["@idCliente"].Value = (object)dtoInputGetRegolaPrezzoVendita.IdCliente ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@idFornitorePredefinito", SqlDbType.Int);
			regoleArticoloCommand.Parameters["@idFornitorePredefinito"].Value = (object)idFornitorePredefinitoArticolo ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@idReparto", SqlDbType.Int);
			regoleArticoloCommand.Parameters["@idReparto"].Value = (object)tabArticolo?.idFamiglia ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@idSottoReparto", SqlDbType.Int);
			regoleArticoloCommand.Parameters["@idSottoReparto"].Value = (object)tabArticolo?.idSottoFamiglia ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@idCategoria", SqlDbType.Int);
			regoleArticoloCommand.Parameters["@idCategoria"].Value = (object)tabArticolo?.IdCategoria ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@idSottoCategoria", SqlDbType.Int);
			regoleArticoloCommand.Parameters["@idSottoCategoria"].Value = (object)tabArticolo?.IdSottoCategoria ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@idProduttore", SqlDbType.Int);
			regoleArticoloCommand.Parameters["@idProduttore"].Value = (object)tabArticolo?.IdProduttore ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@idArticolo", SqlDbType.Int);
			regoleArticoloCommand.Parameters["@idArticolo"].Value = (object)dtoInputGetRegolaPrezzoVendita.IdArticolo ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@idCategoriaAttivita", SqlDbType.Int);
			regoleArticoloCommand.Parameters["@idCategoriaAttivita"].Value = (object)tabCliente?.idCategoriaAttivita ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@idAttivita", SqlDbType.Int);
			regoleArticoloCommand.Parameters["@idAttivita"].Value = (object)tabCliente?.idAttivita ?? DBNull.Value;

			// With IsApplyFidelity true, only fidelity rules qualify; otherwise, only rules not
			// flagged as fidelity qualify.
			if (dtoInputGetRegolaPrezzoVendita.IsApplyFidelity == true)
			{
				regoleArticoloCommand.CommandText += " and isClienteFidelity=1";
			}
			else
			{
				regoleArticoloCommand.CommandText += " and (isClienteFidelity is null or isClienteFidelity=0)";
			}

			// quantita is a minimum, and null or negative means no minimum; quantitaMassima is a
			// maximum, and null or -1 means no maximum. For example, qta 5 matches a rule with
			// quantita 3 and quantitaMassima 10, but not one with quantita 6. A null Quantity only
			// matches rules with neither bound.
			regoleArticoloCommand.CommandText += @"    and (quantita <= @qta or Isnull(quantita,-1)<0 )
                                                            and (quantitaMassima >= @qta or ISNULL(quantitaMassima,-1) = -1 )
                                                            and (Stagione_Anno= @anno or Stagione_Anno=@anno_empty  or Stagione_Anno is null)
                                                            and (Stagione_Periodicita= @periodicita or Stagione_Periodicita=@periodicita_empty  or Stagione_Periodicita is null)";
			regoleArticoloCommand.Parameters.Add("@qta", SqlDbType.Decimal);
			regoleArticoloCommand.Parameters["@qta"].Value = (object)dtoInputGetRegolaPrezzoVendita.Quantity ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@anno", SqlDbType.NVarChar);
			// tabArticolo is guaranteed non-null by the caller's not-found check.
			regoleArticoloCommand.Parameters["@anno"].Value = (object)tabArticolo.Stagione_Anno ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@anno_empty", SqlDbType.NVarChar);
			// Besides null, an empty season value in a rule also means any season.
			regoleArticoloCommand.Parameters["@anno_empty"].Value = "";


			regoleArticoloCommand.Parameters.Add("@periodicita", SqlDbType.NVarChar);
			regoleArticoloCommand.Parameters["@periodicita"].Value = (object)tabArticolo.Stagione_Periodicita ?? DBNull.Value;

			regoleArticoloCommand.Parameters.Add("@periodicita_empty", SqlDbType.NVarChar);
			regoleArticoloCommand.Parameters["@periodicita_empty"].Value = "";

			// Both window bounds are compared with the same document date, so a rule applies when
			// DataInizio <= date <= DataFine, with null meaning open-ended.
			regoleArticoloCommand.CommandText += @"    and (isAttiva = 1) 
                                                            and (DataInizio is null or DataInizio <= @dataInizio)
                                                            and (DataFine is null or DataFine >= @dataFine)";

			if (!dtoInputGetRegolaPrezzoVendita.DataDocumento.HasValue)
			{
				// The default is written back into the caller's input DTO, so DataDocumento stays
				// set to today after the call.
				dtoInputGetRegolaPrezzoVendita.DataDocumento = DateTime.Now.Date;
			}

			regoleArticoloCommand.Parameters.Add("@dataInizio", SqlDbType.DateTime);
			regoleArticoloCommand.Parameters["@dataInizio"].Value = dtoInputGetRegolaPrezzoVendita.DataDocumento;

			regoleArticoloCommand.Parameters.Add("@dataFine", SqlDbType.DateTime);
			regoleArticoloCommand.Parameters["@dataFine"].Value = (object)dtoInputGetRegolaPrezzoVendita.DataDocumento ?? DBNull.Value;


			// The sort decides the winning rule. Without best offer, DESC puts specific ids before
			// -1, and SQL Server puts NULLs last, so a rule for article 42 outranks a generic one.
			// With best offer, the highest Importo wins, then Imponibile, then the summed
			// discounts; that sum is NULL if any discount is NULL and sorts last.
			if (OptionManagerService.AttivaBestOffer.OptionValue == false)
			{
				regoleArticoloCommand.CommandText += " ORDER BY idArticolo DESC , Quantita DESC, QuantitaMassima DESC , idCategoria DESC , idSottoCategoria DESC , idReparto DESC , idSottoReparto DESC , idProduttore DESC, idFornitore DESC, Stagione_Anno DESC,Stagione_Periodicita DESC, idCli_Settore DESC, idCli_Categoria DESC , IdCliente DESC,isClienteFidelity DESC";
			}
			else
			{
				regoleArticoloCommand.CommandText += " ORDER BY Importo DESC, Imponibile DESC , (Sconto1 + Sconto2 + Sconto3 + Sconto4) DESC";
			}
		}


	}
}
