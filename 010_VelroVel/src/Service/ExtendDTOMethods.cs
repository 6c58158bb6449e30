/*
 * Delegate signatures for reporting an operation's start, its steps and its end, a step count
 * against a maximum, and user messages.
 */
using System;

namespace VelroVel.Service
{
    #region Delegate

    public delegate void DelegateOperationStart(string info);

    public delegate void DelegateOperationStep(string info, int step);

    public delegate void DelegateOperationEnd(string info);

    public delegate void StepEvent(int numStep, int maxStep, string description);

    public delegate void UserMessageHandler(string Message);

    #endregion
}
