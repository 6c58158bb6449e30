/*
 * Declares dispatch-only COM collection contracts for double, int and string elements, all with
 * the same Add, RemoveAt, Count and GetElement shape. It also declares a generic HasValue/Value
 * wrapper that is kept out of COM.
 */
using VelroVel.DTO.Annotations;
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace VelroVel.DTO.BaseCollections
{
    /// <summary>
    /// InterfaceIsIDispatch means COM clients reach these members only through late-bound IDispatch
    /// calls by name, so renaming a member breaks existing callers.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComCollfloat
    {
        bool Add(double element);
        bool RemoveAt(int index);
        Int32 Count { get; }
        double GetElement(int index);
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComCollInt
    {
        bool Add(int element);
        bool RemoveAt(int index);
        Int32 Count { get; }
        int GetElement(int index);
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComCollstring
    {
        bool Add(string element);
        bool RemoveAt(int index);
        Int32 Count { get; }
        string GetElement(int index);
    }

    /// <summary>
    /// ComVisible(false) keeps this generic interface out of COM export, since generic interfaces
    /// cannot be exposed to COM; the struct constraint limits T to value types.
    /// </summary>
    [ComVisible(false)]
    public interface IComNullable<T> where T : struct
    {
        bool HasValue { get; set; }
        T Value { get; set; }

    }

}
