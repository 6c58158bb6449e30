/*
 * Pairs a stock-movement header id with a user id for locking that movement; no lock logic lives
 * here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.MovimentoMagazzino
{
    public class DTOLockMovimentoMagazzino
    {
        public Int32 IdTestataMovimento { get; set; }

        public Int32 IdUtente { get; set; }


    }
}
