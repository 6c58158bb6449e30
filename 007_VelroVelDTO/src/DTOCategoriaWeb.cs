/*
 * Web category node. The nullable Id_parent lets categories nest, Ordine orders them and
 * PubblicaSuEcommerce flags publication. No validation attributes apply.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOCategoriaWeb
    {
        public int Id { get; set; }

        public int? Id_parent { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string ImagePath { get; set; }

        public bool PubblicaSuEcommerce { get; set; }

        public int? NameLocID { get; set; }

        public int? DescriptionLocID { get; set; }

        public int Ordine { get; set; }

        public string RiferimentoImport { get; set; }
    }
}
