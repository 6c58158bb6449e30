/*
 * Builds the list of feature licences that are switched on for this machine. GetAll reads the
 * serial numbers of the local disk volumes, encrypts each one and looks it up in the licence
 * table, decrypts the first value found and reads single characters at fixed positions as on/off
 * flags, producing one DTO per feature. The mapping methods and the other CRUD members all throw
 * NotSupportedException, so GetAll is the only working entry point.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Core.Crypto;
using VelroVel.LogNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;



namespace VelroVel.Service
{
    public class LicenzaService : BaseService<DTOLicenza, PIZ_tabLicenzePDA, GenericContext>, ILicenzaService
    {
        /// <summary>
        /// Source of the local disk volume serial numbers that GetAll matches against the licence
        /// table.
        /// </summary>
        private CommonServices _commonService
        {
            get;
        }
        public LicenzaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _commonService = new CommonServices(optionManagerIdentifier);

        }
        /// <summary>
        /// Passes the context to the base class, but GetAll ignores it and opens its own context
        /// from GlobalSettings.
        /// </summary>
        public LicenzaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _commonService = new CommonServices(optionManagerIdentifier);
        }
        /// <summary>
        /// Licence rows are never written through this service, so mapping in either direction is
        /// refused.
        /// </summary>
        public override void FillDBfromDTO(DTOLicenza source, PIZ_tabLicenzePDA destination)
        {
            throw new NotSupportedException();
        }

        public override bool FillDTOfromDB(PIZ_tabLicenzePDA source, DTOLicenza destination)
        {
            throw new NotSupportedException();

        }

        public int? Insert(DTOLicenza dtoEntity)
        {
            throw new NotSupportedException();
        }

        public void Remove(int id)
        {
            throw new NotSupportedException();
        }

        public void Update(DTOLicenza dtoEntity)
        {
            throw new NotSupportedException();
        }

        public DTOLicenza GetById(int id)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Each returned DTO has a one-based Posizione and an Attivo flag taken from the character
        /// at Posizione - 1 of the trimmed licence string. Attivo is true only when that character
        /// is '1'. The list has nine entries, or ten when the string is long enough.
        /// </summary>
        public List<DTOLicenza> GetAll()
        {
            List<DTOLicenza> licenze = new List<DTOLicenza>();

            // The context is disposed when the block ends, so all reads happen inside it.
            using (var context = GlobalSettings.GetVelroVelModelContext(null))
            {
                // The same manager and key are used to encrypt the lookup value and to decrypt the
                // result.
                Due_CryptographyManager cryptographyManager = new Due_CryptographyManager();
                List<CommonServices.HDVolumeInfo> hdvInfo = _commonService.getHDVolumesSerialNumber();
                string licenza = string.Empty;
                foreach (var volume in hdvInfo)
                {
                    // The serial is encrypted before the lookup, so the stored c values are
                    // compared as ciphertext. A row matches only if encrypting the same serial
                    // gives the same text again.
                    string VolumeSerialNumberDecCrypted = cryptographyManager.Encrypt(volume.VolumeSerialNumberDec, Due_CryptographyManager.CRYPTO_KEY);

                    // Takes m from the first row whose c equals the encrypted serial. The result
                    // is null or empty when no row matches.
                    licenza = context.PIZ_tabLicenzePDA.Where(x =>
                         x.c == VolumeSerialNumberDecCrypted).Select(x => x.m).FirstOrDefault();
                    // The first volume that yields a non-empty value wins, and any remaining
                    // volumes are not checked.
                    if (!string.IsNullOrEmpty(licenza))
                    {
                        break;
                    }
                }

                // Covers both an empty volume list and the case where no volume matched. Both
                // raise the same message and code -25.
                if (string.IsNullOrEmpty(licenza))
                {
                    throw new FwkException("Licenza non trovata, non valida o scaduta.", -25);
                }

                // A stored value that decrypts to null or empty is reported with the same
                // exception as a missing licence.
                licenza = cryptographyManager.Decrypt(licenza, Due_CryptographyManager.CRYPTO_KEY);

                if (string.IsNullOrEmpty(licenza))
                {
                    throw new FwkException("Licenza non trovata, non valida o scaduta.", -25);
                }

                // Drops the first 17 characters, so every index below is relative to the remaining
                // text. For example, Posizione 187 reads index 186 here, which was index 203 of
                // the decrypted string.
                licenza = licenza.Substring(17, licenza.Length - 17); 

                // The entries are added in a fixed order (187, 192, 193, 190, 191, 188, 189, 199,
                // 200), not sorted by position.
                DTOLicenza Mobilelicenza = new DTOLicenza()
                {
                    Applicazione = "EasyPosMobile",
                    Posizione = 187,
                    Modulo = "EasyPosMobile",
                    SottoModulo = "EasyPosMobile",
                    Attivo = (licenza[186] == '1')
                };
                licenze.Add(Mobilelicenza);

                DTOLicenza gestioneCollo = new DTOLicenza()
                {
                    Applicazione = "DueMobileRetail",
                    Posizione = 192,
                    Modulo = "Base",
                    SottoModulo = "Gestione collo",
                    Attivo = (licenza[191] == '1')
                };
                licenze.Add(gestioneCollo);

                DTOLicenza validazioneMovimentoMagazzino = new DTOLicenza()
                {
                    Applicazione = "DueMobileRetail",
                    Posizione = 193,
                    Modulo = "Base",
                    SottoModulo = "Validazione movimento magazzino",
                    Attivo = (licenza[192] == '1')
                };
                licenze.Add(validazioneMovimentoMagazzino);

                DTOLicenza stampaEtichette = new DTOLicenza()
                {
                    Applicazione = "DueMobileRetail",
                    Posizione = 190,
                    Modulo = "Base",
                    SottoModulo = "Stampa etichette",
                    Attivo = (licenza[189] == '1')
                };
                licenze.Add(stampaEtichette);

                DTOLicenza gestioneInventari = new DTOLicenza()
                {
                    Applicazione = "DueMobileRetail",
                    Posizione = 191,
                    Modulo = "Base",
                    SottoModulo = "Gestione inventari",
                    Attivo = (licenza[190] == '1')
                };
                licenze.Add(gestioneInventari);

                DTOLicenza evasioneOrdiniCliente = new DTOLicenza()
                {
                    Applicazione = "DueMobileRetail",
                    Posizione = 188,
                    Modulo = "Evasione Ordini Clienti",
                    SottoModulo = "Evasione Ordini Clienti",
                    Attivo = (licenza[187] == '1')
                };
                licenze.Add(evasioneOrdiniCliente);

                DTOLicenza evasioneOrdiniFornitore = new DTOLicenza()
                {
                    Applicazione = "DueMobileRetail",
                    Posizione = 189,
                    Modulo = "Evasione Ordini Fornitori",
                    SottoModulo = "Evasione Ordini Fornitori",
                    Attivo = (licenza[188] == '1')
                };
                licenze.Add(evasioneOrdiniFornitore);

                DTOLicenza creazioneDocumentiCliente = new DTOLicenza()
                {
                    Applicazione = "DueMobileRetail",
                    Posizione = 199,
                    Modulo = "Creazione documenti cliente",
                    SottoModulo = "Creazione documenti cliente",
                    Attivo = (licenza[198] == '1')
                };
                licenze.Add(creazioneDocumentiCliente);

                DTOLicenza creazioneDocumentiFornitore = new DTOLicenza()
                {
                    Applicazione = "DueMobileRetail",
                    Posizione = 200,
                    Modulo = "Creazione documenti fornitore",
                    SottoModulo = "Creazione documenti fornitore",
                    Attivo = (licenza[199] == '1')
                };
                licenze.Add(creazioneDocumentiFornitore);

                // Index 204 requires at least 205 characters. Shorter strings simply leave this
                // feature out of the list instead of reporting it as inactive.
                if (licenza.Length >= 205)
                {
                    DTOLicenza interrogazioneGiacenze = new DTOLicenza()
                    {
                        Applicazione = "DueMobileRetail",
                        Posizione = 205,
                        Modulo = "Interrogazione giacenze",
                        SottoModulo = "Interrogazione giacenze",
                        Attivo = (licenza[204] == '1')
                    };
                    licenze.Add(interrogazioneGiacenze);
                }
                

            }

            // Reached only when a licence was found and decrypted. Every failure before this point
            // throws instead.
            return licenze;
        }
    }
}
