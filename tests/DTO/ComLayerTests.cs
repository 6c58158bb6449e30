using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VelroVel.DTO;
using VelroVel.DTO.DtoForCom;
using VelroVel.DTO.Mail;
using Xunit;

namespace VelroVel.Tests.DTO
{
    public class ComLayerTests
    {
        static readonly XNamespace S = "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882";
        static readonly XNamespace Dt = "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882";
        static readonly XNamespace Z = "#RowsetSchema";

        [Fact]
        public void Collection_adds_removes_counts_and_serializes_as_ado_recordset()
        {
            var coll = new ComCollDTOContaMoneteMovimento();
            Assert.True(coll.Add(new DTOContaMoneteMovimento { ID = 1, Taglio = 2, Quantita = 3, Valuta = "EUR" }));
            coll.Add(new DTOContaMoneteMovimento { ID = 2, Taglio = 5, Quantita = 1 });
            coll.Add(new DTOContaMoneteMovimento { ID = 3 });
            Assert.True(coll.RemoveAt(2));
            Assert.Equal(2, coll.Count);
            Assert.Equal(5, coll.GetElement(1).Taglio);

            var doc = XDocument.Parse(coll.SerializeAsRecordset());
            var colonne = doc.Descendants(S + "AttributeType").ToDictionary(x => (string)x.Attribute("name"), x => (string)x.Element(S + "datatype").Attribute(Dt + "type"));
            Assert.Equal("double", colonne["Taglio"]);
            Assert.Equal("string", colonne["Valuta"]);
            var righe = doc.Descendants(Z + "row").ToList();
            Assert.Equal(2, righe.Count);
            Assert.Equal("3", (string)righe[0].Attribute("Quantita"));
            Assert.Equal("EUR", (string)righe[0].Attribute("Valuta"));
            Assert.Null(righe[1].Attribute("Valuta")); // null values are left out of the row
        }

        [Fact]
        public void Serializer_flattens_nested_objects_and_writes_enums_as_numbers()
        {
            var stato = new DTOStatoGeneraleTavolo { IdTavolo = 4, StatoTavolo = EnumeratoriDTO.EnumStatoTavolo.Stato_occupato };
            stato.TipoStatoTavolo.Descrizione = "Occupato";
            var xml = new ComSerializer<DTOStatoGeneraleTavolo>().SerializeAsRecordset(new[] { stato });
            var riga = XDocument.Parse(xml).Descendants(Z + "row").Single();
            Assert.Equal(((int)EnumeratoriDTO.EnumStatoTavolo.Stato_occupato).ToString(), (string)riga.Attribute("StatoTavolo"));
            Assert.Equal("Occupato", (string)riga.Attribute("TipoStatoTavolo_Descrizione"));
            Assert.Contains("<rs:data", new ComSerializer<DTOBollettario>().SerializeAsRecordset(null));
        }

        [Fact]
        public void Com_views_share_the_list_they_wrap()
        {
            var promo = new DTOOffertaPromozione();
            promo.cFiltroClienti.Add(7);
            Assert.Equal(new List<int> { 7 }, promo.FiltroClienti);

            var mail = new DTOMailData();
            mail.crecipients.Add("a@b.it");
            mail.cattachments.Add("f.txt");
            Assert.Equal("a@b.it", mail.recipients.Single());
            Assert.Equal("f.txt", mail.attachments.Single());
            mail.emailNotificheInvio = EnumeratoriDTO.EmailNotificheInvio.OnFailure;
            Assert.Equal(System.Net.Mail.DeliveryNotificationOptions.OnFailure, mail.deliveryNotificationOptions);

            var riga = new DTOStrutturaAcquisizioneBarcode();
            riga.CollDistintaBase.Add(new DTODistintaBaseArticolo());
            Assert.Single(riga.DistintaBase);
            riga.CollDistintaBase = new CollDTODistintaBaseArticolo();
            Assert.Empty(riga.DistintaBase);
        }

        [Fact]
        public void TwoBitNullable_maps_null_to_the_com_placeholder_and_back()
        {
            Assert.Equal(-1, ((int?)null).To2BitNullable());
            Assert.Equal(5, ((int?)5).To2BitNullable());
            Assert.Null((-1).From2BitNullable());
            Assert.Null(0.From2BitNullable());
            Assert.Equal(7, 7.From2BitNullable());

            Assert.Equal(DateTime.MinValue, ((DateTime?)null).To2BitNullable());
            Assert.Null(DateTime.MinValue.From2BitNullable());
            Assert.Equal(new DateTime(2020, 1, 2), new DateTime(2020, 1, 2).From2BitNullable());

            Assert.Equal(0d, ((decimal?)null).To2BitNullable());
            Assert.Equal(2.5m, 2.5d.From2BitNullable());

            var search = new DTOSearchBollettario { NullableidBollettario = -1, NullableidDocumentoPartenza = 12 };
            Assert.Null(search.idBollettario);
            Assert.Equal(12, search.idDocumentoPartenza);
            Assert.Equal(-1, search.NullableidCausaleDocumentoPartenza);
        }
    }
}
