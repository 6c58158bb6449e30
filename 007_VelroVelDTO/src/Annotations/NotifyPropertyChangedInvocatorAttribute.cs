using System;

namespace VelroVel.DTO.Annotations
{
    /// <summary>
    /// Marca il metodo che solleva PropertyChanged (OnPropertyChanged): solo indicazione per gli strumenti di analisi.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
