/*
 * Holds one row with an optional AbilitaFatturaElettronica flag, Username, Password, an optional
 * idCliente and a CodiceUnivocoUfficio string, and no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class bollettariFE
    {
        public int ID { get; set; }
        public Nullable<bool> AbilitaFatturaElettronica { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public Nullable<int> idCliente { get; set; }
        public string CodiceUnivocoUfficio { get; set; }
    }
}
