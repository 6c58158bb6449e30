namespace VelroVel.DTO.Zefiro.Base
{
    // BUILD OBJs
    public class DTOGenericResponse //Base DTO che risponde fortemente ad un servizio
    {
        public string version { get; set; }
        public string result_code { get; set; }
        public string error_message { get; set; }
    }

}
