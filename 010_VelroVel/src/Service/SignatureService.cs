/*
 * Passes document signatures between a till and the server. A till, known by its web API client
 * id, asks GetSignatureToDo for one document of its own that is waiting for a signature
 * (signatureRequest 1). It later sends the result back through SetSignature, which stores the
 * image and may update the customer's e-mail, or through SetSignatureKO. Both set signatureRequest
 * to a value other than 1, which takes the document out of the pending query. Each method opens
 * and disposes its own context.
 */
#region Using
using System;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Core;

#endregion

namespace VelroVel.Service
{
    /// <summary>
    ///     Service di accesso alle firme elettroniche.
    /// </summary>
    public class SignatureService : BaseDALService
    {
        /// <summary>
        ///     Questo costruttore deve essere chiamato da tutti gli altri servizi
        /// </summary>
        /// <param name="optionManagerIdentifier">Classe con i dati del cliente</param>
        public SignatureService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
        }

        /// <summary>
        ///     Proprietà del servizio che si occupa di gestire i parametri.
        /// </summary>
        private OptionManagerService _optionManagerService { get; }
        
	    /// <summary>
        ///     Recupera una firma da effettuare.
        /// </summary>
        public DTOSignature GetSignatureToDo(DTOWebApiClient connectedClient)
        {
            using (var context = GetVelroVelModelContext())
            {
                // The client must be registered and linked to a till; both checks throw plain
                // exceptions whose messages are meant to be read by people.
                var connectedClientTable =
                    context.WebApiConnectedClients.Where(x => x.ClientId == connectedClient.clientId).FirstOrDefault();

                if (connectedClientTable == null)
                {
                    throw new Exception("Cliente id non valido");
                }
                if (connectedClientTable.idCassa == null)
                {
                    throw new Exception("Non è stata associata nessuna cassa al client analizzato");
                }

                // Only documents of the caller's till are considered. The last OrderByDescending,
                // on DataCreaz, sets the main order, so the most recently created pending document
                // is returned.
                var testataMag = context.tabTestateMagazzino.
                    Where(x => x.signatureRequest == 1 &&
                    x.IdCassa == connectedClientTable.idCassa).OrderByDescending(x => x.DataAgg).OrderByDescending(x => x.DataCreaz).FirstOrDefault();
                if (testataMag == null)
                {
                    return null;
                }
                // A null IdCliente is compared as -1, so the query always has a value to match;
                // cliente is then null when no customer row has that id.
                var cliente = context.tabClienti.Where(x => x.IdCLiente == (testataMag.IdCliente ?? -1)).FirstOrDefault();
                // DataDocumento must have a value, or .Value throws. A null currency is shown as
                // €. inviaMail starts as false, and Email is empty when there is no customer, so
                // the till must set both.
                return new DTOSignature()
                {
                    id = testataMag.IdTestata,
                    InfoDocumento = $"Nr. {testataMag.Bollettario} {testataMag.NumeroDocumento} " + $"del {testataMag.DataDocumento.Value.ToString("MM/dd/yyyy")} " + $"Totale {testataMag.TotIvato}" + $"{(testataMag.valuta ?? "€")}",
                    inviaMail = false,
                    Email = cliente != null ? cliente.Email : ""
                };
            }
        }

        /// <summary>
        ///     Assegna una firma eseguita.
        /// </summary>
        /// <param name="signature"></param>
        public void SetSignature(DTOSignature signature)
        {
            using (var context = GetVelroVelModelContext())
            {
                var testataMag = context.tabTestateMagazzino.
                    Where(x => x.IdTestata == signature.id).FirstOrDefault();
                if (testataMag == null)
                {
                    throw new Exception("Testata magazzino indicata non valida.");
                }
                var cliente = context.tabClienti.Where(x => x.IdCLiente == (testataMag.IdCliente ?? -1)).FirstOrDefault();
                // The customer's e-mail changes only when all of these hold: the customer exists,
                // the address is new and not empty, and inviaMail is set. An empty address never
                // clears a stored one.
                if (cliente != null &&
                    cliente.Email != signature.Email && 
                    !string.IsNullOrEmpty(signature.Email) &&
                    signature.inviaMail)
                {
                    cliente.Email = signature.Email;
                    context.tabClienti.Attach(cliente);
                    context.Entry(cliente).State = System.Data.Entity.EntityState.Modified;
                    // This save happens before the image is checked, so an e-mail change stays
                    // saved even if the signature is then rejected.
                    context.SaveChanges();
                }
                if (signature.Base64Signature == null)
                {
                    throw new Exception("Immagine firma non valida.");
                }

                // Convert.FromBase64String throws a FormatException on malformed input, and the
                // document is then left pending with signatureRequest 1.
                testataMag.signatureImg = Convert.FromBase64String(signature.Base64Signature);
                // A signed document becomes 3 when a mail is requested and 2 otherwise.
                testataMag.signatureRequest = signature.inviaMail ? 3 : 2;

                context.tabTestateMagazzino.Attach(testataMag);
                context.Entry(testataMag).State = System.Data.Entity.EntityState.Modified;
                context.SaveChanges();
            }
        }
        /// <summary>
        ///     Riporto in errore firma
        /// </summary>
        /// <param name="signature"></param>
        public void SetSignatureKO(DTOSignature signature)
        {
            using (var context = GetVelroVelModelContext())
            {
                var testataMag = context.tabTestateMagazzino.
                    Where(x => x.IdTestata == signature.id).FirstOrDefault();
                // signature.id must match an existing document. The value -1 marks the signature
                // as failed and removes the document from the pending query.
                testataMag.signatureRequest = -1;
                context.tabTestateMagazzino.Attach(testataMag);
                context.Entry(testataMag).State = System.Data.Entity.EntityState.Modified;
                context.SaveChanges();
            }
        }
    }
}
